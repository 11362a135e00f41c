using System.Collections;
using System.Collections.Generic;
using UnityEngine;


public class EnviarCompartir : MonoBehaviour {
    WWW direccion;

	// Use this for initialization
	void Start () {

        StartCoroutine(compartir());

    }
	
	// Update is called once per frame
	void Update () {
		
	}

    /// <summary>
    /// Sends one request when this object starts and waits for it to finish.
    /// </summary>
    IEnumerator compartir()
    {

        direccion = new WWW("http://localhost/Clinicos/EnviarCompartir.php");

        yield return direccion;
    }
}
