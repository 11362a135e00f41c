/*
 * Escape saves MenuPrincipal under the escena key and loads the Cargando scene. irJuego plays the
 * button sound and loads Juego once the clip's length has passed.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class GoMenuPrincipal : MonoBehaviour {
    public AudioSource sonidoBoton;

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        if (Input.GetKeyUp(KeyCode.Escape))
        {
            PlayerPrefs.SetString("escena", "MenuPrincipal");
            SceneManager.LoadScene("Cargando");
        }
	}

    public void irJuego()
    {
        sonidoBoton.GetComponent<AudioSource>().Play();
        // The delay equals the clip length, so the sound finishes before the scene changes.
        Invoke("cargarJuego", sonidoBoton.clip.length);
    }

    void cargarJuego()
    {

        SceneManager.LoadScene("Juego");

    }
    }
