/*
 * Each frame shows the saved "record" value on this object's TextMesh, or 0 if it was never saved.
 */
using UnityEngine;

public class MostrarRecord : MonoBehaviour {

	void Update () 
	{

	
		GetComponent<TextMesh> ().text = PlayerPrefs.GetInt ("record").ToString();
	
	}
}
