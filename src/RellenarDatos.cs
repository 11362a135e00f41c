using UnityEngine;
using UnityEngine.UI;

public class RellenarDatos : MonoBehaviour {


	public Text textonombre;
	public string nombre;
	public GameObject cuadroinicial;
	

	// Use this for initialization
	void Awake () 
	{
	
		// An unset "datosrellenados" key reads as 0, so the name box keeps appearing until a
		// non-empty name is saved.
		if (PlayerPrefs.GetInt("datosrellenados") == 0) {
		
			cuadroinicial.SetActive(true);
		} else {
		
			cuadroinicial.SetActive(false);
		}


	}
	
	// Update is called once per frame
	void Update () 
	{
	
	
	}

	public void click(){
		//REGISTRO DE TEXTO INGRESADO

		nombre = textonombre.text;
		PlayerPrefs.SetString ("nombre", nombre);

		// An empty name is still stored under "nombre" but does not mark the data as filled.
		if (PlayerPrefs.GetString ("nombre") != string.Empty) {

			PlayerPrefs.SetInt("datosrellenados", 1);

		}

		// The box closes even on an empty name; it appears again on the next Awake.
		cuadroinicial.SetActive (false);


	}
}
