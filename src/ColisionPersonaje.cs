/*
 * Keeps the player's run score, growth and timed bonus mode, using PlayerPrefs to share state with
 * other scripts. Ground hits and tagged pickups call the adder methods. Each adder raises
 * puntosPartida and the stored totalScore and sumarVida keys by the same amount, and the bonus
 * variants pay more while horaLoca is set. A star sets the horaloca key, and Update then swaps the
 * camera and audio, runs cronometro and ends the mode after about twenty seconds. Every frame,
 * Update also applies growth, writes the score keys and refreshes the text.
 */
using UnityEngine;

public class ColisionPersonaje : MonoBehaviour
{
	
	//Cronometro:
	float tiempoCrono;
	float sR;
	float mR;
	float hR;
	public bool horaLoca;
	public GameObject camaraLoca;
	public GameObject audioLevel;
	public GameObject audioLoco;
	public GameObject coinAudio;
	public int restarAVida = 8;
	/// <summary>
	/// Points per hit: a ground block gives 1 (2 in bonus). Vitamins B, D and C give 2, 4 and 6
	/// normally, and 4, 6 and 8 in bonus mode.
	/// </summary>
	private int puntosBloque = 1;
	private int puntosBloqueBonus = 2;
	private int puntosNormalesVitaminasB = 2;
	private int puntosNormalesVitaminasD = 4;
	private int puntosNormalesVitaminasC = 6;
	public int puntosEstrella = 50;
	private int puntosBonusVitaminasB = 4;
	private int puntosBonusVitaminasD = 6;
	private int puntosBonusVitaminasC = 8;

	public bool crecer;
	[SerializeField] 
	public Vector3 tamañoInicial;
	

	public int vida = 8;
	public float tiempo = 2f;
	public int puntajeVida;
	public int puntosPartida;
	public int historiaPuntaje;
	public int Record;
	public bool murio;
	public string EsteNivelEs = string.Empty;
	/// <summary>
	/// Set by a scored ground hit. Update clears it only once both ground checks of
	/// ControlandoPersonaje are false, so one landing scores once.
	/// </summary>
	private bool colisionoConSuelo = false;

	public TextMesh TMMarcador;

	ControlandoPersonaje controlandopersonaje;

	public static ColisionPersonaje estadoJuego;
	private string rutaArchivo;

	public bool bonusPublicidad;
	private int contadorPublicidad = 0;
	
	void Start()
	{
		// Captured once, because Crecer divides it by 1.1 every frame while the crecio key is 0.
		tamañoInicial = transform.localScale;
		PlayerPrefs.SetInt ("vidaPP", vida);	//la vida habilita los toques y clics de ControlandoPersonaje
	}

	void mostrarPuntuacion()
	{
		TMMarcador.text = puntosPartida.ToString ();		//casteamos el int a string para poder mostrar esa posicion en el textmesh
	}

	void Update()
	{

		// contadorPublicidad becomes 1 after the first doubling, so the score doubles once per run
		// even though bonusPublicidad stays true. For example, 37 becomes 74 and then keeps
		// growing normally.
		if (bonusPublicidad && contadorPublicidad <= 0) 		//publicidad duplica la puntuacion
		{
			puntosPartida *= 2;
			contadorPublicidad ++;
		}
		
		Crecer (); //Llama a la condicion de crecer al iniciar el update

		// Looked up by object name every frame. The scene needs an object named Personaje that
		// carries ControlandoPersonaje.
		controlandopersonaje = GameObject.Find ("Personaje").GetComponent<ControlandoPersonaje> ();

		if (!controlandopersonaje.enSuelosPosterior && !controlandopersonaje.enSuelosAnterior) 
		{
			colisionoConSuelo = false;
		}

		// cronometro runs here, before the end check below. When a new star sets the key, the old
		// sR from the last bonus is therefore replaced (by 0 on the first frame) instead of ending
		// the mode at once.
		if (PlayerPrefs.GetInt ("horaloca") == 1)
		{
			camaraLoca.SetActive (true);
			audioLoco.SetActive (true);
			horaLoca = true;
			audioLevel.SetActive (false);
			cronometro ();
			// sR is rounded, so this window means sR equals 1: vibration happens while the timer
			// is between about 0.5 and 1.5 seconds.
			if (sR > 0 && sR < 2) {
				Handheld.Vibrate();
			}
		} 


		// sR above 19 means the unrounded timer has reached about 19.5 seconds. sR keeps that
		// value afterwards, so this block repeats every frame until a new star runs cronometro
		// again.
		if (sR > 19 || Input.GetKey (KeyCode.Escape)) 
		{
			camaraLoca.SetActive (false);
			horaLoca = false;
			audioLoco.SetActive (false);
			audioLevel.SetActive (true);
			PlayerPrefs.SetInt ("horaloca", 0);
			tiempoCrono = 0;
		}

		// Written every frame so MostrarPuntuacion and GenerarEnemigos read the current run score.
		PlayerPrefs.SetInt ("puntuacion", puntosPartida);

		nuevoRecord (); //Puntuacion maxima del jugador (disparado en Update)
		mostrarPuntuacion (); //Puntuacion actual en el juego
	}


	//Metodos

	public void Crecer()		///Dentro del script de Colision del Personaje, ya que es  la Masa Sangre que crece
	{			
		// At 0 the scale is reset every frame to tamañoInicial / 1.1; for example, a scale of 1
		// becomes about 0.909.
		if (PlayerPrefs.GetInt ("crecio") == 0) 
		{
			transform.localScale = tamañoInicial / 1.1f;
		}

		if (PlayerPrefs.GetInt ("crecio") == 1) 
		{
			// Grows all axes by deltaTime each frame while x is below 1.09. At 60 fps that is
			// about 0.0167 per frame, so going from 0.909 takes roughly 11 frames, and the last
			// step can go slightly past 1.09.
			if (transform.localScale.x < 1.09f) 
			{
				transform.localScale += Vector3.one * Time.deltaTime;
			}
		}
	}

	public void nuevoRecord()
	{
		// Writes only a higher score, so this key never decreases here.
		if (PlayerPrefs.GetInt ("Record") < puntosPartida) 
		{
			PlayerPrefs.SetInt ("Record", puntosPartida);
		}
	}

	//Aqui empiezan los sumadores de puntos


	public void pNormalesSuelo () 
	{
		// Only the two ground adders set this flag; the vitamin and star adders leave it
		// unchanged.
		colisionoConSuelo = true;
		puntosPartida += puntosBloque;
		PlayerPrefs.SetInt ("totalScore", PlayerPrefs.GetInt ("totalScore") + puntosBloque); 
		PlayerPrefs.SetInt ("sumarVida", PlayerPrefs.GetInt ("sumarVida") + puntosBloque);
	}

	public void pBonusSuelo () 
	{
		colisionoConSuelo = true;
		puntosPartida += puntosBloqueBonus;
		PlayerPrefs.SetInt ("totalScore", PlayerPrefs.GetInt ("totalScore") + puntosBloqueBonus);
		PlayerPrefs.SetInt ("sumarVida", PlayerPrefs.GetInt ("sumarVida") + puntosBloqueBonus);
	}

	public void pNormalesVitaminasB()
	{
		puntosPartida += puntosNormalesVitaminasB;
		PlayerPrefs.SetInt ("totalScore", PlayerPrefs.GetInt ("totalScore") + puntosNormalesVitaminasB);
		PlayerPrefs.SetInt ("sumarVida", PlayerPrefs.GetInt ("sumarVida") + puntosNormalesVitaminasB);
	}

	public void pBonusVitaminasB()
	{
		puntosPartida += puntosBonusVitaminasB;
		PlayerPrefs.SetInt ("totalScore", PlayerPrefs.GetInt ("totalScore") + puntosBonusVitaminasB);
		PlayerPrefs.SetInt ("sumarVida", PlayerPrefs.GetInt ("sumarVida") + puntosBonusVitaminasB);
	}

	public void pNormalesVitaminasD()
	{
		puntosPartida += puntosNormalesVitaminasD;
		PlayerPrefs.SetInt ("totalScore", PlayerPrefs.GetInt ("totalScore") + puntosNormalesVitaminasD);
		PlayerPrefs.SetInt ("sumarVida", PlayerPrefs.GetInt ("sumarVida") + puntosNormalesVitaminasD);
	}

	public void pBonusVitaminasD()
	{		
		puntosPartida += puntosBonusVitaminasD;
		PlayerPrefs.SetInt ("totalScore", PlayerPrefs.GetInt ("totalScore") + puntosBonusVitaminasD);
		PlayerPrefs.SetInt ("sumarVida", PlayerPrefs.GetInt ("sumarVida") + puntosBonusVitaminasD);
	}

	public void pNormalesVitaminasC()
	{
		puntosPartida += puntosNormalesVitaminasC;
		PlayerPrefs.SetInt ("totalScore", PlayerPrefs.GetInt ("totalScore") + puntosNormalesVitaminasC);
		PlayerPrefs.SetInt ("sumarVida", PlayerPrefs.GetInt ("sumarVida") + puntosNormalesVitaminasC);
	}

	public void pBonusVitaminasC()
	{
		puntosPartida += puntosBonusVitaminasC;
		PlayerPrefs.SetInt ("totalScore", PlayerPrefs.GetInt ("totalScore") + puntosBonusVitaminasC);
		PlayerPrefs.SetInt ("sumarVida", PlayerPrefs.GetInt ("sumarVida") + puntosBonusVitaminasC);
	}

	public void pEstrella()
	{
		puntosPartida += puntosEstrella;
		PlayerPrefs.SetInt ("totalScore", PlayerPrefs.GetInt ("totalScore") + puntosEstrella);
		PlayerPrefs.SetInt ("sumarVida", PlayerPrefs.GetInt ("sumarVida") + puntosEstrella);
	}

	//Aqui Termina Sumadores

	public void cronometro()
	{
		tiempoCrono += Time.deltaTime;
		// Rounded seconds: 19.4 gives 19 and 19.6 gives 20. Once sR passes 59, the minute count
		// goes up and tiempoCrono restarts at 0.
		sR = Mathf.Round (tiempoCrono);
		if (sR > 59f) 
		{
			mR++;
			tiempoCrono = 0;
		}
		if (mR > 59f)
		{
			hR++;
			mR = 0;
		}
		Debug.Log ("Tiempo: " + mR + ":" + sR);
	}


	void OnCollisionEnter2D(Collision2D collision)
	{
		// Scores a ground hit only while the flag is clear, paying 1 normally or 2 in bonus mode.
		if (colisionoConSuelo == false) 
		{
			if (collision.gameObject.tag == "suelo") {
			
				if (horaLoca == false) 
				{
					pNormalesSuelo ();
				} 
				else {
					pBonusSuelo ();
				}
			}
		}
	}

	void OnTriggerEnter2D(Collider2D collider)
	{
		// Each tag block destroys the pickup and plays coinAudio, and every block except
		// RojoInmune pays points. The colores key stores the last vitamin picked up: 1 for B, 2
		// for C and 3 for D.
		if (collider.gameObject.tag == "VitaminaB") 
		{
			Destroy (collider.gameObject);
			PlayerPrefs.SetInt ("colores", 1);

			coinAudio.GetComponent<AudioSource>().Play();

			if (horaLoca == false) 
			{
				pNormalesVitaminasB();
			}
			else
			{
				pBonusVitaminasB();
			}
			
			Destroy (collider.gameObject);
		}

		if (collider.gameObject.tag == "VitaminaC") 
		{
			Destroy (collider.gameObject);
			PlayerPrefs.SetInt ("colores", 2);

			coinAudio.GetComponent<AudioSource>().Play();

			if (horaLoca == false) 
			{
				pNormalesVitaminasC();
			}
			else
			{
				pBonusVitaminasC();
			}
		}

		if (collider.gameObject.tag == "VitaminaD") 
		{
			Destroy (collider.gameObject);
			PlayerPrefs.SetInt ("colores", 3);

			coinAudio.GetComponent<AudioSource>().Play();
			
			if (horaLoca == false) 
			{
				pNormalesVitaminasD();
			}
			else
			{
				pBonusVitaminasD();
			}
		}
		// An antidote adds one to the municion key and pays the same points as vitamin B.
		if (collider.gameObject.tag == "Antidoto") 
		{
			Destroy (collider.gameObject);			
			coinAudio.GetComponent<AudioSource>().Play();
			PlayerPrefs.SetInt ("municion", PlayerPrefs.GetInt ("municion") + 1);


			if (horaLoca == false) 
			{
				pNormalesVitaminasB();
			}
			else
			{
				pBonusVitaminasB();
			}
		}
		if (collider.gameObject.tag == "RojoInmune") 
		{
			Destroy (collider.gameObject);
			coinAudio.GetComponent<AudioSource>().Play();
			// Switches Crecer from the shrunk scale to gradual growth.
			PlayerPrefs.SetInt ("crecio", 1);
		}
		if (collider.gameObject.tag == "Estrella") 
		{
			Destroy (collider.gameObject);
			pEstrella();
			coinAudio.GetComponent<AudioSource>().Play();
			// The 50 star points are paid first and do not depend on horaLoca. Bonus mode begins
			// on the next Update.
			PlayerPrefs.SetInt ("horaloca", 1);
		}
	}

}
