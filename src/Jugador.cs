/*
 * Holds one player's name and score, both kept as strings.
 */
using UnityEngine;

public class Jugador{

	public string puntuacion;
	public string nombre;

	public Jugador(string nombreJugador, string puntuacionJugador){
		puntuacion = puntuacionJugador;
		nombre = nombreJugador;

	}


}
