/*
 * Turns on the one character object whose name matches the nombres key in PlayerPrefs. ControlMenu
 * sets that key to principal on first launch. Each field is assigned in the Inspector to one
 * character object, and the switch in Start maps each lowercase key to its field.
 */
using UnityEngine;

public class ActivarPersonajes : MonoBehaviour {

	/// <summary>
	/// There are thirty character objects, one for each switch case. A field left unassigned only
	/// matters when its own name is the one selected.
	/// </summary>
	public GameObject Principal;	public GameObject Super;	public GameObject Saltarin;
	public GameObject Veloz;		public GameObject Valentina;	public GameObject Cool;
	public GameObject Trex;			public GameObject Celular;		public GameObject HuevoRey;
	public GameObject Barquilla;	public GameObject Rosky;		public GameObject Galleta;
	public GameObject Pastelado;	public GameObject Ejecutivo;	public GameObject Nerd;
	public GameObject Convicto;		public GameObject Bat;			public GameObject Gota;
	public GameObject Patilla;		public GameObject SraCupCake;	public GameObject SrCupCake;
	public GameObject Zanahori;		public GameObject Morita;		public GameObject Limon;
	public GameObject Fantasmita;	public GameObject Policia;		public GameObject Salvavida;
	public GameObject Arbitro;		public GameObject Duraznim;		public GameObject HotDog;

	// Use this for initialization
	private void Start () {
		// Matching is exact and case-sensitive, so principal matches but Principal does not. A
		// stored name that matches no case activates nothing. Nothing here turns the other
		// characters off, so they stay in whatever state the scene gives them.
		switch (PlayerPrefs.GetString ("nombres")) 
		{
		case "principal": Principal.SetActive (true); break;
		case "super": Super.SetActive (true); break;
		case "saltarin": Saltarin.SetActive (true); break;
		case "veloz": Veloz.SetActive (true); break;
		case "valentina": Valentina.SetActive (true); break;
		case "cool": Cool.SetActive (true); break;
		case "trex": Trex.SetActive (true); break;
		case "celular": Celular.SetActive (true); break;
		case "huevorey": HuevoRey.SetActive (true); break;
		case "barquilla": Barquilla.SetActive (true); break;
		case "rosky": Rosky.SetActive (true); break;
		case "galleta": Galleta.SetActive (true); break;
		case "pastelado": Pastelado.SetActive (true); break;
		case "ejecutivo": Ejecutivo.SetActive (true); break;
		case "nerd": Nerd.SetActive (true); break;
		case "convicto": Convicto.SetActive (true); break;
		case "bat": Bat.SetActive (true); break;
		case "gota": Gota.SetActive (true); break;
		case "patilla": Patilla.SetActive (true); break;
		case "sracupcake": SraCupCake.SetActive (true); break;
		case "srcupcake": SrCupCake.SetActive (true); break;
		case "zanahori": Zanahori.SetActive (true); break;
		case "morita": Morita.SetActive (true); break;
		case "limon": Limon.SetActive (true); break;
		case "fantasmita": Fantasmita.SetActive (true); break;
		case "policia": Policia.SetActive (true); break;
		case "salvavida": Salvavida.SetActive (true); break;
		case "arbitro": Arbitro.SetActive (true); break;
		case "duraznim": Duraznim.SetActive (true); break;
		case "hotdog": HotDog.SetActive (true); break;
		}

	}
	

	
}
