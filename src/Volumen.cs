/*
 * A sound toggle. Each frame it reads "sonido": with 0 the AudioListener is unpaused and X is
 * activated, and with 1 the listener is paused and X is deactivated. Any other value leaves both
 * unchanged. A click plays this object's clip and flips the flag after the clip ends.
 */
using UnityEngine;

public class Volumen : MonoBehaviour {


	private bool interruptor;
	public GameObject X;

	// Use this for initialization
	void Start () 
	{
		
	
	}
	
	// Update is called once per frame
	public void Update () 
	{
		if (PlayerPrefs.GetInt ("sonido") == 0) {
			AudioListener.pause=false;
			X.SetActive(true);
			
		}
		
		if (PlayerPrefs.GetInt ("sonido") == 1) {
			AudioListener.pause=true;
			X.SetActive(false);
			
		}
			
	
	}


	
	public void OnMouseDown(){
		
		GetComponent<AudioSource>().Play ();
		// The delay equals the clip length, so the click sound finishes before the flag change can
		// pause all audio.
		Invoke("eventoBoton", GetComponent<AudioSource>().clip.length);
		
	}
	
	public void eventoBoton(){
		
		// Flips 0 and 1; any other stored value is left unchanged.
		switch (PlayerPrefs.GetInt("sonido")) {
		case 0:
			PlayerPrefs.SetInt("sonido",1);
			break;
		case 1:
			PlayerPrefs.SetInt("sonido",0);
			break;
		
		}
	}




}
