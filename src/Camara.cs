/*
 * Makes the camera follow the chosen character along x and z. Start picks, from thirty
 * Inspector-assigned transforms, the one whose name matches the nombres key, using the same
 * mapping ActivarPersonajes uses to switch that character on. Update then sets the camera to that
 * transform's x plus posicionX, a y of 0, and its z plus ajusteProfundidad.
 */
using UnityEngine;

public class Camara : MonoBehaviour {

	/// <summary>
	/// Assigned only in Start. A name that matches no case leaves it unassigned, and both Start and
	/// Update read it directly.
	/// </summary>
	Transform Personaje;	//objeto a seguir
	public Transform Principal; public Transform Super;	public Transform Saltarin;
	public Transform Veloz;		public Transform Valentina;	public Transform Cool;
	public Transform Trex;		public Transform Celular;	public Transform HuevoRey;
	public Transform Barquilla;	public Transform Rosky;		public Transform Galleta;
	public Transform Pastelado;	public Transform Ejecutivo;	public Transform Nerd;
	public Transform Convicto;	public Transform Bat;		public Transform Gota;
	public Transform Patilla;	public Transform SraCupCake;	public Transform SrCupCake;
	public Transform Zanahori;	public Transform Morita;	public Transform Limon;
	public Transform Fantasmita;	public Transform Policia;	public Transform Salvavida;
	public Transform Arbitro;	public Transform Duraznim;	public Transform HotDog;

	/// <summary>
	/// With the character at z 0, the camera sits at z -10.
	/// </summary>
	public float ajusteProfundidad = -10f;	//sumado al personaje, en la Z por lo tanto

	/// <summary>
	/// This is added to the character's x. For example, a character at x 12 with posicionX 3 puts
	/// the camera at x 15.
	/// </summary>
	public float posicionX;
	public float posisionY;

	// Use this for initialization
	void Start () {

		switch (PlayerPrefs.GetString ("nombres")) 
		{
		case "principal": Personaje = Principal; break;
		case "super": Personaje = Super; break;
		case "saltarin": Personaje = Saltarin; break;
		case "veloz": Personaje = Veloz; break;
		case "valentina": Personaje = Valentina; break;
		case "cool": Personaje = Cool; break;
		case "trex": Personaje = Trex; break;
		case "celular": Personaje = Celular; break;
		case "huevorey": Personaje = HuevoRey; break;
		case "barquilla": Personaje = Barquilla; break;
		case "rosky": Personaje = Rosky; break;
		case "galleta": Personaje = Galleta; break;
		case "pastelado": Personaje = Pastelado; break;
		case "ejecutivo": Personaje = Ejecutivo; break;
		case "nerd": Personaje = Nerd; break;
		case "convicto": Personaje = Convicto; break;
		case "bat": Personaje = Bat; break;
		case "gota": Personaje = Gota; break;
		case "patilla": Personaje = Patilla; break;
		case "sracupcake": Personaje = SraCupCake; break;
		case "srcupcake": Personaje = SrCupCake; break;
		case "zanahori": Personaje = Zanahori; break;
		case "morita": Personaje = Morita; break;
		case "limon": Personaje = Limon; break;
		case "fantasmita": Personaje = Fantasmita; break;
		case "policia": Personaje = Policia; break;
		case "salvavida": Personaje = Salvavida; break;
		case "arbitro": Personaje = Arbitro; break;
		case "duraznim": Personaje = Duraznim; break;
		case "hotdog": Personaje = HotDog; break;
		}
		// Records the character's starting height in posisionY. The camera's own y is set to 0 in
		// Update.
		posisionY = Personaje.position.y;

	}
	
	// Update is called once per frame
	void Update () {
		// Only x and z track the character, so jumps do not move the camera vertically.
		transform.position = new Vector3 (Personaje.position.x + posicionX, 0,
		                                  Personaje.position.z + ajusteProfundidad);	//incrementa la coordenada de profundidad, Z, para alejare de los objetos en relacion a
		//la camara

	}
}
