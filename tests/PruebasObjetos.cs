/*
 * Checks a run's objects and the menu's: shots and ammo, bonus mode, growth and swamps, coins,
 * spawner spacing, the destroyer, scrolling, the hour's backdrop and the ad. Tests place triggers
 * or clone prefabs from the Instantiate spawner, advance frames and count objects by name.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class PruebasObjetos
{
	/// <summary>
	/// Counts objects by exact name; clones carry a (Clone) suffix.
	/// </summary>
	static int Cuantos(string nombre) { return Motor.Objetos.Count(o => o.name == nombre); }

	[Fact]
	public void ElAntidotoDaMunicionYElClicDerechoDispara()
	{
		Escena.Correr();
		// Without ammo a right click fires nothing; the Antidoto gives one round, the next shot
		// spends it and travels over 1 unit in 5 frames.
		Motor.Clic(1, Escena.centro);
		Assert.Equal(0, Cuantos("Disparo(Clone)"));
		Escena.Poner("Antidoto", 0.5f);
		Motor.Cuadros(2);
		Assert.Equal(1, PlayerPrefs.GetInt("municion"));
		Motor.Clic(1, Escena.centro);
		Assert.Equal(1, Cuantos("Disparo(Clone)"));
		Assert.Equal(0, PlayerPrefs.GetInt("municion"));
		var x = GameObject.Find("Disparo(Clone)").transform.position.x;
		Motor.Cuadros(5);
		Assert.True(GameObject.Find("Disparo(Clone)").transform.position.x > x + 1);
	}

	[Fact]
	public void ElBotonDeDisparoSeVeConMunicionEnUnMovilYDispara()
	{
		Escena.Correr();
		PlayerPrefs.SetInt("municion", 2);
		// On a handheld with ammo the shot button shows and a touch fires; on desktop it hides
		// within 80 frames.
		Motor.dispositivo = DeviceType.Handheld;
		Motor.Cuadro();
		Assert.NotNull(Escena.Ver("BotonShot"));
		Motor.Toque(new Vector3(400 + 7 * 48, 240 - 3.5f * 48, 0));
		Assert.Equal(1, PlayerPrefs.GetInt("municion"));
		Assert.Equal(1, Cuantos("Disparo(Clone)"));
		Motor.dispositivo = DeviceType.Desktop;
		Motor.Cuadros(80);
		Assert.Null(Escena.Ver("BotonShot"));
	}

	[Fact]
	public void LaEstrellaDaElModoBonusQueTerminaSolo()
	{
		var colision = Escena.Correr().GetComponent<ColisionPersonaje>();
		Escena.Poner("Estrella", 0.5f);
		Motor.Cuadros(2);
		Assert.NotNull(Escena.Ver("CamaraLoca"));
		Assert.NotNull(Escena.Ver("MusicaLoca"));
		Assert.Null(Escena.Ver("MusicaNivel"));
		// In bonus mode a VitaminaC adds 8; the mode lasts past 962 frames after the star and ends
		// by 982, clearing horaloca and restoring the level music.
		var puntos = colision.puntosPartida;
		Escena.Poner("VitaminaC", 0.5f);
		Motor.Cuadros(60);
		Assert.Equal(puntos + 8, colision.puntosPartida);
		Assert.Contains("vibra", Motor.Registro);
		Motor.Cuadros(900);
		Assert.NotNull(Escena.Ver("CamaraLoca"));
		Motor.Cuadros(20);
		Assert.Null(Escena.Ver("CamaraLoca"));
		Assert.Equal(0, PlayerPrefs.GetInt("horaloca"));
		Assert.NotNull(Escena.Ver("MusicaNivel"));
	}

	[Fact]
	public void EscapeTerminaElModoBonus()
	{
		Escena.Correr();
		Escena.Poner("Estrella", 0.5f);
		Motor.Cuadros(2);
		Motor.Tecla(KeyCode.Escape);
		Assert.Equal(0, PlayerPrefs.GetInt("horaloca"));
	}

	[Fact]
	public void ElRojoHaceCrecerYSeGastaEnUnPantano()
	{
		var personaje = Escena.Correr();
		// RojoInmune grows the character; the first swamp virus only spends that growth, the
		// second shows a swamp effect that ends within 150 frames, and an Antidoto clears the
		// third's.
		Escena.Poner("RojoInmune", 0.5f);
		Motor.Cuadros(20);
		Assert.True(personaje.transform.localScale.x > 1);
		Escena.Poner("VirusReyPantano", 0.5f);
		Motor.Cuadros(2);
		Assert.Equal(0, PlayerPrefs.GetInt("crecio"));
		Assert.Null(Escena.Ver("EfectoPantano"));
		Escena.Poner("VirusReyPantano", 0.5f);
		Motor.Cuadros(2);
		Assert.NotNull(Escena.Ver("EfectoPantano"));
		Motor.Cuadros(150);
		Assert.Null(Escena.Ver("EfectoPantano"));
		Escena.Poner("VirusReyPantano", 0.5f);
		Motor.Cuadros(2);
		Escena.Poner("Antidoto", 0.5f);
		Motor.Cuadros(2);
		Assert.Null(Escena.Ver("EfectoPantano"));
		Assert.True(personaje.corriendos);
	}

	[Fact]
	public void UnaMonedaSumaUnoYSuTextoSubeYSeVa()
	{
		Escena.Correr(true);
		// The spawner's last prefab is a coin: on the character it counts once and logs its sound,
		// its text rises and is gone 52 frames later, and moving it again adds nothing.
		var moneda = UnityEngine.Object.Instantiate(Escena.Componente<Instantiate>().obj.Last(), GameObject.Find("Personaje").transform.position, Quaternion.identity);
		Motor.Cuadros(2);
		Assert.Equal(1, PlayerPrefs.GetInt("totalcoins"));
		Assert.Contains("suena: Moneda(Clone)", Motor.Registro);
		var texto = Escena.Ver("TextoCoin");
		var y = texto.transform.position.y;
		Motor.Cuadros(20);
		Assert.True(texto.transform.position.y > y);
		Assert.Null(Escena.Ver("coin"));
		Motor.Cuadros(30);
		Assert.Null(Escena.Ver("TextoCoin"));
		moneda.transform.position += new Vector3(0.2f, 0, 0);
		Motor.Cuadros(2);
		Assert.Equal(1, PlayerPrefs.GetInt("totalcoins"));
	}

	[Fact]
	public void LosGeneradoresEspacianPorDistanciaYPorTiempo()
	{
		Escena.Correr(true);
		var objetos = Escena.Componente<Instantiate>();
		var nubes = Escena.Componente<InstantiateWithOutMove>();
		var pickUps = new Func<int>(() => Motor.Objetos.Count(o => objetos.obj.Any(p => p.name + "(Clone)" == o.name)));
		var personaje = GameObject.Find("Personaje").transform;
		// Pick-ups follow distance: none at x 1.7, the first by 2.1, still one at 4.7 and a second
		// by 8.1.
		foreach (var (x, cuantos) in new[] { (1.7f, 0), (2.1f, 1), (4.7f, 1), (8.1f, 2) })
		{
			personaje.position = new Vector3(x, 0.5f, 0);
			Motor.Cuadro();
			Assert.Equal(cuantos, pickUps());
		}
		Escena.Cargar("Juego");
		nubes = Escena.Componente<InstantiateWithOutMove>();
		// Clouds follow time: with the interval pinned at 2, one appears on the first frame, none
		// more by frame 91 and two more by frame 251.
		nubes.alterarMin = nubes.alterarMax = 2;
		Motor.Cuadro();
		Assert.Equal(1, Cuantos("Nube(Clone)"));
		Motor.Cuadros(90);
		Assert.Equal(1, Cuantos("Nube(Clone)"));
		Motor.Cuadros(160);
		Assert.Equal(3, Cuantos("Nube(Clone)"));
	}

	[Fact]
	public void ElDesfileDelMenuSacaSusPrefabsPorTurno()
	{
		Escena.Cargar("MenuPrincipal");
		var pasan = new Func<string[]>(() => Motor.Objetos.Where(o => o.name.EndsWith("(Clone)")).Select(o => o.name).ToArray());
		// The menu parade shows a cloud by frame 202, a bird too by 403, and by 613 the list reads
		// bird then cloud.
		Motor.Cuadros(202);
		Assert.Equal(new[] { "Nube(Clone)" }, pasan());
		Motor.Cuadros(201);
		Assert.Equal(new[] { "Nube(Clone)", "Pajaro(Clone)" }, pasan());
		Motor.Cuadros(210);
		Assert.Equal(new[] { "Pajaro(Clone)", "Nube(Clone)" }, pasan());
	}

	[Fact]
	public void ElDestructorQuitaLoQuePasaYLosEnemigosLosPickUps()
	{
		Escena.Correr(true);
		var atras = Escena.Poner("VitaminaB", -5, 1);
		var pickUp = UnityEngine.Object.Instantiate(Escena.Componente<Instantiate>().obj[0], new Vector3(40, 1, 0), Quaternion.identity);
		Escena.Poner("Enemigo", pickUp.transform.position.x - GameObject.Find("Personaje").transform.position.x, 1);
		Motor.Cuadros(40);
		// The implicit bool is false once destroyed: the object behind and the pick-up under the
		// enemy both go, while ground and play area stay.
		Assert.False(atras);
		Assert.False(pickUp);
		Assert.NotNull(Escena.Ver("Suelo"));
		Assert.NotNull(Escena.Ver("AreaDeJuego"));
	}

	[Fact]
	public void ElPaisajeSeDesplazaYLaEstrellaGira()
	{
		Escena.Cargar("Juego");
		Motor.Cuadros(100);
		var cielo = Escena.Ver("Cielo").GetComponent<Renderer>().material;
		// The sky stays still before a run; once running the mountains' offset follows the
		// camera's x over 20 and the spinning star has reached -90 degrees.
		Assert.Equal(0, cielo.mainTextureOffset.x);
		var personaje = Escena.Correr(true);
		personaje.transform.position += new Vector3(40, 0, 0);
		var estrella = UnityEngine.Object.Instantiate(Escena.Componente<Instantiate>().obj[5], new Vector3(0, 5, 0), Quaternion.identity);
		Motor.Cuadros(50);
		Assert.True(Escena.Ver("Cielo").GetComponent<Renderer>().material.mainTextureOffset.x > 0);
		Assert.Equal(Camera.main.transform.position.x / 20, Escena.Ver("Montanas").GetComponent<Renderer>().material.mainTextureOffset.x, 2);
		Assert.Equal(-90, estrella.transform.rotation.eulerAngles.z, 1);
		Escena.Cargar("MenuPrincipal");
		Motor.Cuadros(20);
		// The menu backdrop scrolls at 0.05 per second, lagging one frame behind Time.time.
		Assert.Equal((Time.time - Time.deltaTime) * 0.05f, Escena.Ver("Fondo").GetComponent<Renderer>().material.mainTextureOffset.x, 4);
	}

	[Fact]
	public void ElFondoEsElDeLaHora()
	{
		Escena.Cargar("Juego");
		Motor.Cuadro();
		var hora = DateTime.Now.Hour;
		var fondo = hora < 6 ? "Noche" : hora < 12 ? "Amanecer" : hora < 17 ? "MedioDia" : hora < 19 ? "Atardecer" : hora < 21 ? "Noche" : "Castillo";
		Assert.Equal(new[] { fondo }, new[] { "Amanecer", "MedioDia", "Atardecer", "Noche", "Castillo" }.Where(n => Escena.Ver(n) != null));
	}

	[Fact]
	public void LaPublicidadSaleConUnOchoYDuplicaLaPuntuacionUnaVez()
	{
		for (int i = 0; i < 200; i++)
		{
			Escena.Cargar("Juego");
			Motor.Cuadro();
			// Over 200 loads the ad shows exactly when the log holds 8; with 30 points and the ad
			// bonus, three frames give 60, doubled only once.
			Assert.Equal(Motor.Registro.Contains("log: 8"), Escena.Ver("GoogleAds") != null);
		}
		var colision = Escena.Correr().GetComponent<ColisionPersonaje>();
		colision.puntosPartida = 30;
		colision.bonusPublicidad = true;
		Motor.Cuadros(3);
		Assert.Equal(60, colision.puntosPartida);
	}
}
