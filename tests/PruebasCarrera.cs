/*
 * Drives the game scene frame by frame through Motor and Escena and checks countdown, jumps,
 * camera, speed, scoring, losing, restarting and obstacle tiers. Each test reloads the scene from
 * empty prefs, then reads prefs, component fields and on-screen texts.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class PruebasCarrera
{
	[Fact]
	public void LaCuentaAtrasDejaCorrerSoloTrasGO()
	{
		Escena.Cargar("Juego");
		PlayerPrefs.SetString("nombres", "principal");
		PlayerPrefs.SetString("nombre", "Ana");
		// Two frames in, the greeting already uses the stored name; fifty more bring the countdown
		// to 3.
		Motor.Cuadros(2);
		Assert.Equal("¡Welcome\n Ana", Escena.Texto("TextoComenzar"));
		Motor.Cuadros(50);
		Assert.Equal("3", Escena.Texto("TextoComenzar"));
		Motor.Clic(0, Escena.centro);
		Motor.Cuadro();
		Assert.False(Escena.Componente<ControlandoPersonaje>().corriendos);
		Motor.Cuadros(125);
		Assert.Equal("GO!", Escena.Texto("TextoComenzar"));
		// Once GO shows, correr is 1 and the info sheet is gone, so the next click runs at 4.5
		// across.
		Assert.Equal(1, PlayerPrefs.GetInt("correr"));
		Assert.Null(Escena.Ver("HojaInformativa"));
		Motor.Clic(0, Escena.centro);
		Motor.Cuadros(2);
		Assert.Equal(4.5f, Escena.Ver("Personaje").GetComponent<Rigidbody2D>().velocity.x);
	}

	[Fact]
	public void SaltaUnaVezEnElAireYNoUnaTerceraYCadaAterrizajePuntua()
	{
		var personaje = Escena.Correr();
		var cuerpo = personaje.GetComponent<Rigidbody2D>();
		var puntos = int.Parse(Escena.Texto("Puntuacion"));
		// The first click jumps at 5.9, a click 10 frames later in the air jumps again at 5.9, and
		// a third leaves the speed below 5.9.
		Motor.Clic(0, Escena.centro);
		Assert.Equal(5.9f, cuerpo.velocity.y);
		Motor.Cuadros(10);
		Motor.Clic(0, Escena.centro);
		Assert.Equal(5.9f, cuerpo.velocity.y);
		Motor.Cuadros(10);
		Motor.Clic(0, Escena.centro);
		Assert.True(cuerpo.velocity.y < 5.9f);
		Motor.Cuadros(120);
		Assert.Equal(puntos + 1, int.Parse(Escena.Texto("Puntuacion")));
	}

	[Fact]
	public void CorreElPersonajeElegidoYLaCamaraLoSigue()
	{
		Escena.Cargar("Juego");
		PlayerPrefs.SetString("nombres", "super");
		Motor.Cuadros(2);
		var elegido = Escena.Componente<ActivarPersonajes>().Super;
		Assert.Same(elegido, GameObject.Find("Personaje"));
		elegido.transform.position += new Vector3(30, 0, 0);
		Motor.Cuadro();
		// After one frame the camera sits 4 units ahead of the chosen character.
		Assert.Equal(elegido.transform.position.x + 4, Camera.main.transform.position.x);
	}

	[Fact]
	public void ElPanelLlevaALaTiendaYEscapeAlMenu()
	{
		Escena.Correr();
		Escena.Componente<Comenzar>().irTienda();
		// Twelve frames after irTienda the loading scene stores Tienda as its target; Escape
		// switches at once, to the menu.
		Motor.Cuadros(12);
		Assert.Equal("Cargando", Motor.escena);
		Assert.Equal("Tienda", PlayerPrefs.GetString("escena"));
		Motor.Cargar("Juego");
		Motor.Tecla(KeyCode.Escape);
		Assert.Equal("Cargando", Motor.escena);
		Assert.Equal("MenuPrincipal", PlayerPrefs.GetString("escena"));
	}

	[Fact]
	public void LaVelocidadSubeCadaOchentaUnidades()
	{
		var personaje = Escena.Correr();
		// Moving 81 units passes the first 80-unit mark, so the speed rises one step to 4.7,
		// checked to 3 decimals.
		personaje.transform.position += new Vector3(81, 0, 0);
		Motor.Cuadro();
		Assert.Equal(4.7f, personaje.velocidadPersonaje, 3);
	}

	[Fact]
	public void VitaminasYEstrellaPuntuanYSubenElRecord()
	{
		var personaje = Escena.Correr();
		var colision = personaje.GetComponent<ColisionPersonaje>();
		var antes = colision.puntosPartida;
		Escena.Poner("VitaminaB", 0.5f);
		Escena.Poner("VitaminaC", 0.5f);
		Escena.Poner("VitaminaD", 0.5f);
		Motor.Cuadros(2);
		// The three vitamins add 12 together and the star 50, so 62; from empty prefs that total
		// is also both record keys and the score text.
		Assert.Equal(antes + 12, colision.puntosPartida);
		Escena.Poner("Estrella", 0.5f);
		Motor.Cuadros(2);
		Assert.Equal(antes + 62, PlayerPrefs.GetInt("puntuacion"));
		Assert.Equal(antes + 62, PlayerPrefs.GetInt("record"));
		Assert.Equal(antes + 62, PlayerPrefs.GetInt("Record"));
		Assert.Equal((antes + 62).ToString(), Escena.Texto("Puntuacion"));
	}

	[Fact]
	public void UnEnemigoTerminaLaCarreraConNuevoRecord()
	{
		var personaje = Escena.Correr();
		Escena.Poner("Enemigo", 0.8f);
		// An enemy 0.8 ahead is hit within three frames; the run stops dead and a click does not
		// restart it.
		Motor.Cuadros(3);
		Assert.Equal(1, PlayerPrefs.GetInt("perdio"));
		Assert.False(personaje.corriendos);
		Assert.Equal(Vector2.zero, personaje.GetComponent<Rigidbody2D>().velocity);
		Motor.Clic(0, Escena.centro);
		Motor.Cuadro();
		Assert.False(personaje.corriendos);
		Assert.Equal("Game Over", Escena.Texto("TextoComenzar"));
		Assert.NotNull(Escena.Ver("CuadroSalir"));
		Assert.Equal("nuevo record: " + PlayerPrefs.GetInt("record"), Escena.Texto("NuevoRecord"));
		Assert.NotNull(Escena.Ver("Positivo"));
	}

	[Fact]
	public void SinRecordNuevoNoHayLineaDeRecord()
	{
		Escena.Correr();
		// A record of 500 is out of reach and nuevorecord is cleared, so no Positivo shows.
		PlayerPrefs.SetInt("record", 500);
		PlayerPrefs.SetInt("nuevorecord", 0);
		Escena.Poner("Enemigo", 0.8f);
		Motor.Cuadros(3);
		Assert.Equal("Game Over", Escena.Texto("TextoComenzar"));
		Assert.Null(Escena.Ver("Positivo"));
	}

	[Fact]
	public void UnVirusSoloTerminaLaCarreraSinCrecer()
	{
		var personaje = Escena.Correr();
		// With crecio at 1 a virus leaves the run going; at 0 the next virus ends it.
		PlayerPrefs.SetInt("crecio", 1);
		Escena.Poner("Virus", 0.8f);
		Motor.Cuadros(3);
		Assert.True(personaje.corriendos);
		PlayerPrefs.SetInt("crecio", 0);
		Escena.Poner("Virus", 0.8f);
		Motor.Cuadros(3);
		Assert.Equal(1, PlayerPrefs.GetInt("perdio"));
	}

	[Fact]
	public void ReiniciarEmpiezaOtraCuentaAtras()
	{
		Escena.Correr();
		Escena.Poner("Enemigo", 0.8f);
		Motor.Cuadros(3);
		Escena.Componente<Comenzar>().reiniciar();
		Motor.Cuadros(2);
		Assert.Equal(0, PlayerPrefs.GetInt("perdio"));
		Assert.StartsWith("¡Welcome", Escena.Texto("TextoComenzar"));
		Assert.NotNull(Escena.Ver("HojaInformativa"));
	}

	[Theory]
	[InlineData(200, new[] { "Roca(Clone)", "Virus(Clone)" })]
	[InlineData(600, new[] { "Roca(Clone)", "Virus(Clone)", "VirusReyPantano(Clone)" })]
	public void CadaTramoDePuntosSacaSusObstaculos(int puntos, string[] tramo)
	{
		var personaje = Escena.Correr(true);
		// The score is set to the tier's threshold and the character moved 11 units five times,
		// two frames each; every enemy or virus present must belong to the tier.
		personaje.GetComponent<ColisionPersonaje>().puntosPartida = puntos;
		var antes = Motor.Objetos.Count(o => tramo.Contains(o.name));
		for (int i = 0; i < 5; i++)
		{
			personaje.transform.position += new Vector3(11, 0, 0);
			Motor.Cuadros(2);
		}
		var nuevos = Motor.Objetos.Where(o => o.tag == "Enemigo" || o.tag.StartsWith("Virus")).ToList();
		Assert.True(Motor.Objetos.Count(o => tramo.Contains(o.name)) > antes);
		Assert.All(nuevos, o => Assert.Contains(o.name, tramo));
	}
}
