using UnityEngine;

public class SeleccionarNombres : MonoBehaviour {

	public string nombres;
	// Use this for initialization
	void Awake () 
	{
	
		// On every load, the stored selection is replaced with the value set in the inspector.
		PlayerPrefs.SetString ("nombres", nombres);
	}
	
	
}
