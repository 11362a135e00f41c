/*
 * Runs the in-game countdown, the game-over panel and the buttons that leave the game scene. Awake
 * clears the correr and perdio keys. While perdio is 1, Update shows the game-over box, and it
 * also shows the record when nuevorecord is 1. Leaving the scene goes through Cargando, with the
 * target scene stored in the escena key.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Comenzar : MonoBehaviour {

	private int comenzar = 4;
	private int restarComenzar;
	private int mostrarComenzar;
	private float restarComenzarF;
	private bool correr = false;
	public Text TextoComenzar;
	public Text nuevoRecord;
	public GameObject positivo;
	public GameObject cuadroSalir;
	public AudioSource sonidoBoton;


	void Awake()
	{
		PlayerPrefs.SetInt ("correr", 0);
		PlayerPrefs.SetInt ("perdio", 0);
		PlayerPrefs.SetInt ("juegomusica", 1);
	}


	// Update is called once per frame
	void Update () 
	{
		if (Input.GetKeyUp (KeyCode.Escape)) 
		{
			PlayerPrefs.SetString ("escena", "MenuPrincipal");
			PlayerPrefs.SetInt ("juegomusica", 0);
			SceneManager.LoadScene ("Cargando");
		}

		if (correr == false) 
		{
			restarComenzarF += Time.deltaTime;
			// Rounded elapsed seconds set mostrarComenzar. Below about 0.5 s it is 4 and the
			// welcome text shows. It then counts 3, 2, 1, reaches 0 at about 3.5 s (GO! and correr
			// set to 1), and reaches -1 at about 4.5 s, which clears the text and stops the
			// countdown.
			restarComenzar = (int)Mathf.Round (restarComenzarF);

			mostrarComenzar = comenzar - restarComenzar;

			if (mostrarComenzar == comenzar) 
			{
				TextoComenzar.text = "¡Welcome\n " + PlayerPrefs.GetString ("nombre");
			}

			if (mostrarComenzar > 0 && mostrarComenzar < comenzar) 
			{
				TextoComenzar.text = mostrarComenzar.ToString ();
			}

			if (mostrarComenzar == 0) 
			{
				TextoComenzar.text = "GO!";
				PlayerPrefs.SetInt ("correr", 1);
			}
			
			if (mostrarComenzar < 0) 
			{
				TextoComenzar.text = string.Empty;
				correr = true;
			}
		}
		
		if (PlayerPrefs.GetInt ("perdio") == 1) 
		{
			TextoComenzar.text = "Game Over";
			cuadroSalir.SetActive (true);

			if (PlayerPrefs.GetInt ("nuevorecord") == 1) 
			{
				nuevoRecord.text = "nuevo record: " + PlayerPrefs.GetInt ("record");
				positivo.SetActive (true);
			}
		}
	}

	public void irTienda()
	{
		sonidoBoton.GetComponent<AudioSource> ().Play ();
		// The scene change waits for the length of the click clip so the sound can be heard.
		Invoke ("cargarTienda", sonidoBoton.clip.length);
	}

	public void irRanking()
	{
		sonidoBoton.GetComponent<AudioSource> ().Play ();
		Invoke ("cargarRanking", sonidoBoton.clip.length);
	}

	public void reiniciar()
	{
		// Reloads Juego directly, without going through Cargando; Awake then resets the keys for
		// the new run.
		SceneManager.LoadScene ("Juego");
	}

	private void cargarTienda()
	{
		PlayerPrefs.SetString ("escena", "Tienda");
		PlayerPrefs.SetInt ("juegomusica", 0);
		SceneManager.LoadScene ("Cargando");
	}

	private void cargarRanking()
	{
		PlayerPrefs.SetString ("escena", "Ranking");
		PlayerPrefs.SetInt ("juegomusica", 0);
		SceneManager.LoadScene ("Cargando");
	}

}
