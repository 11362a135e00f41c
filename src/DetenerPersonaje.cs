using UnityEngine;

public class DetenerPersonaje : MonoBehaviour {
    public GameObject Detener;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        // Once "correr" is 1, Detener is hidden. This script never shows it again.
        if (PlayerPrefs.GetInt("correr")==1)
        {
            Detener.SetActive(false);

        }
	}
}
