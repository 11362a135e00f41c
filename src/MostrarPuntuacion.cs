using UnityEngine;

public class MostrarPuntuacion : MonoBehaviour {

	// Use this for initialization
	void Awake () 
	{
		// Each time this object loads, the current score and the new-record flag are reset to 0.
		PlayerPrefs.SetInt ("puntuacion", 0);
		PlayerPrefs.SetInt ("nuevorecord", 0);
	}
	
	// Update is called once per frame
	void Update () 
	{

		// The comparison is strict, so tying the record neither rewrites it nor sets the flag.
		if (PlayerPrefs.GetInt ("puntuacion") > (PlayerPrefs.GetInt ("record"))) 
		{
			PlayerPrefs.SetInt ("record", PlayerPrefs.GetInt ("puntuacion"));
			PlayerPrefs.SetInt ("nuevorecord", 1);
		}

		GetComponent<TextMesh> ().text = PlayerPrefs.GetInt ("puntuacion").ToString();
	
	}
}
