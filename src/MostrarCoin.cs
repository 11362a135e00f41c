using UnityEngine;

/// <summary>
/// Shows the stored coin total; rereads the preference every frame.
/// </summary>
public class MostrarCoin : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

		this.GetComponent<TextMesh> ().text = ": " + PlayerPrefs.GetInt ("totalcoins").ToString ();

	}
}
