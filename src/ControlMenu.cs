/*
 * Runs the main menu. On first launch it stores principal as the chosen character, and Escape
 * quits. Each button plays the click sound, waits for the clip's length, then loads Cargando with
 * the target scene in the escena key.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ControlMenu : MonoBehaviour {

	public AudioSource sonidoBoton;
	public GameObject MM; public GameObject Tienda; public GameObject Rank;

	void Start()
	{
		// The x key marks first launch, so a character chosen later in nombres is not overwritten.
		if (PlayerPrefs.GetInt ("x") == 0) 
		{
			PlayerPrefs.SetString ("nombres", "principal");
			
			PlayerPrefs.SetInt ("x",1);				
		}
	}

	// Update is called once per frame
	void Update () 
	{
		if (Input.GetKeyUp (KeyCode.Escape)) 
		{
			Application.Quit ();
			Debug.Log ("Salir");
		}
	}

	public void irJuego()
	{
		sonidoBoton.GetComponent<AudioSource> ().Play ();
		Invoke ("cargarJuego", sonidoBoton.clip.length);
	}

	public void irTienda()
	{
		sonidoBoton.GetComponent<AudioSource> ().Play ();
		Invoke ("cargarTienda", sonidoBoton.clip.length);
	}

	public void irRanking()
	{
		sonidoBoton.GetComponent<AudioSource> ().Play ();
		Invoke ("cargarRanking", sonidoBoton.clip.length);
	}

	//----

	private void cargarRanking()
	{
		PlayerPrefs.SetString ("escena", "Ranking");
		SceneManager.LoadScene ("Cargando");
	}

	private void cargarTienda()
	{
		PlayerPrefs.SetString ("escena", "Tienda");
		SceneManager.LoadScene ("Cargando");
	}

	private void cargarJuego()
	{
		PlayerPrefs.SetString ("escena", "Juego");
		SceneManager.LoadScene ("Cargando");
	}
	
}
