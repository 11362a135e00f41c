/*
 * Fills one score row's three UI Text labels; setScore takes a name, a score and a position, and
 * shows the position with a trailing dash, so 3 becomes "3-".
 */
using UnityEngine;
using UnityEngine.UI;

public class SetScore : MonoBehaviour {


	public GameObject Nombre;
	public GameObject Puntuacion;
	public GameObject Posicion;




	public void setScore(string nombreJugador, string puntuacionJugador, int posicionJugador){

		Nombre.GetComponent<Text> ().text = nombreJugador;
		Puntuacion.GetComponent<Text> ().text = puntuacionJugador;
		Posicion.GetComponent<Text> ().text = posicionJugador.ToString ()+"-";


	}


}
