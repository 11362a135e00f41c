using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shop label with the stored coin total, refreshed every frame.
/// </summary>
public class TiendaCoin : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
		GetComponent<Text>().text = ": " + PlayerPrefs.GetInt ("totalcoins").ToString();
		
	}
}
