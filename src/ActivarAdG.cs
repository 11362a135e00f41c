using UnityEngine;
using UnityEngine.SceneManagement;

public class ActivarAdG : MonoBehaviour {
    float numeroRandom;
    public GameObject GoogleAds;
	// Use this for initialization
	void Start () {

        // With int arguments the upper bound is excluded, giving 0 to 9. Only an 8 turns the ad
        // on, about 1 start in 10.
        numeroRandom = Random.Range(0, 10);
            
           if(numeroRandom == 8)
            {
                GoogleAds.SetActive(true);
            }
        Debug.Log(numeroRandom);


            
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
