// The host's scenes, built from the scripts' components with the inspector values they imply, as
// the editor's scene files would. Art and sound are blank placeholders.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Escenas
{
	/// <summary>
	/// Layer given to Suelo; the character's ground mask is 1 &lt;&lt; 8 = 256, so OverlapCircle
	/// with that mask only finds colliders on this layer.
	/// </summary>
	const int capaSuelo = 8;

	/// <summary>
	/// Motor.Cargar looks builders up by these names, so Main calls this before its first load, and
	/// loading a name missing here throws from the dictionary indexer.
	/// </summary>
	public static void Registrar()
	{
		Motor.Escenas["MenuPrincipal"] = MenuPrincipal;
		Motor.Escenas["Cargando"] = Cargando;
		Motor.Escenas["Juego"] = Juego;
		Motor.Escenas["Tienda"] = Tienda;
		Motor.Escenas["Ranking"] = Ranking;
	}

	static void MenuPrincipal()
	{
		Objeto("Main Camera", 0, 0, -10, tag: "MainCamera").Con<Camera>();
		var fondo = Objeto("Fondo", 0, 0, 10);
		fondo.Con<Renderer>();
		fondo.Con<ScrollDiagonal>().valorMultiplicadox = 0.05f;
		var menu = Objeto("ControlMenu").Con<ControlMenu>();
		menu.sonidoBoton = Sonido("SonidoBoton");
		menu.MM = Objeto("BotonJugar");
		menu.Tienda = Objeto("BotonTienda");
		menu.Rank = Objeto("BotonRanking");
		var datos = Objeto("CuadroInicial").Con<RellenarDatos>();
		// The component's own object is its cuadroinicial, so TextoNombre becomes a child of the
		// same object that carries RellenarDatos.
		datos.cuadroinicial = datos.gameObject;
		datos.textonombre = Objeto("TextoNombre", padre: datos.cuadroinicial).Con<Text>();
		var volumen = Objeto("Volumen", 7, 4);
		Caja(volumen, 1, 1, true);
		volumen.Con<AudioSource>().clip = Clip();
		volumen.Con<Volumen>().X = Objeto("X", padre: volumen);
		Objeto("Monedas", -7, 4).Con<TextMesh>().gameObject.Con<MostrarCoin>();
		Objeto("Record", -7, 3).Con<TextMesh>().gameObject.Con<MostrarRecord>();
		var espejo = Objeto("Vitrina", 0, -1).Con<EspejoVitrina>();
		// Each public GameObject field of EspejoVitrina gets an inactive child named after the
		// field, whose SeleccionarNombres holds that name in lower case: a field X gets child X
		// with nombres "x".
		Llenar(espejo, nombre =>
		{
			var skin = Objeto(nombre, padre: espejo.gameObject, activo: false);
			skin.Con<SeleccionarNombres>().nombres = nombre.ToLower();
			return skin;
		});
		var desfile = Objeto("Desfile", -9, -3).Con<GenerarTiempo>();
		desfile.Segundo = 4;
		// Pasajero takes both objects out of the scene list, so they exist only as originals that
		// Instantiate copies.
		desfile.personajes = new[] { Pasajero("Nube"), Pasajero("Pajaro") };
	}

	static void Cargando()
	{
		Objeto("Cargador").Con<CargarBackground>().TextProgreso = Objeto("Progreso").Con<Text>();
	}

	static void Tienda()
	{
		var vitrina = Objeto("Vitrina").Con<Vitrina>();
		// Fields named "comprado" or "rechazado" get an object with an AudioSource and a clip;
		// every other GameObject field gets a bare object. textoInformacion is a Text, so Llenar
		// leaves it alone.
		Llenar(vitrina, nombre => nombre == "comprado" || nombre == "rechazado" ? Sonido(nombre).gameObject : Objeto(nombre));
		vitrina.textoInformacion = Objeto("Informacion").Con<Text>();
		Objeto("MonedasTienda").Con<Text>().gameObject.Con<TiendaCoin>();
		Objeto("GoMenuPrincipal").Con<GoMenuPrincipal>().sonidoBoton = Sonido("SonidoBoton");
		Objeto("Purchaser").Con<Purchaser>();
	}

	/// <summary>One row, filled with the player's name and record.</summary>
	static void Ranking()
	{
		Objeto("GoMenuPrincipal").Con<GoMenuPrincipal>().sonidoBoton = Sonido("SonidoBoton");
		var fila = Objeto("Fila").Con<SetScore>();
		// Each public GameObject field of SetScore becomes a child of the row, named after the
		// field and carrying a Text.
		Llenar(fila, nombre => Objeto(nombre, padre: fila.gameObject).Con<Text>().gameObject);
		// With no saved keys PlayerPrefs reads "" and 0, so a new player shows an empty name and
		// the record "0".
		var jugador = new Jugador(PlayerPrefs.GetString("nombre"), PlayerPrefs.GetInt("record").ToString());
		// This runs while the scene is being built, so it comes before any Awake or Start of
		// SetScore, which Cargar only calls after the builder returns.
		fila.setScore(jugador.nombre, jugador.puntuacion, 1);
	}

	/// <summary>The camera carries what stays on screen: the click area, the start overlay, the
	/// shot button, the backdrops, the spawners ahead and the destructor behind.</summary>
	static void Juego()
	{
		var camara = Objeto("Main Camera", 4, 0, -10, tag: "MainCamera");
		camara.Con<Camera>();
		var sigue = camara.Con<Camara>();
		sigue.posicionX = 4;
		// Children of the camera take local positions and follow it. BotonShot (z 8) is nearer
		// than HojaInformativa (9) and AreaDeJuego (15), and Raycast keeps the lowest z, so it
		// wins where they overlap.
		Caja(Objeto("AreaDeJuego", 0, 0, 15, camara), 17, 10, true);
		var hoja = Objeto("HojaInformativa", 0, 0, 9, camara, "HojaInformativa");
		Caja(hoja, 17, 10, true);
		hoja.Con<DetenerPersonaje>().Detener = hoja;
		// On the 800 by 480 screen one unit is 10 / 480 pixels wide, so this button sits at about
		// pixel (400 + 7 × 48, 240 − 3.5 × 48) = (736, 72): "clic 736 72" hits it.
		var gatillo = Objeto("BotonShot", 7, -3.5f, 8, camara, "BotonShot");
		Caja(gatillo, 1.5f, 1.5f, true);
		var cielo = Objeto("Cielo", 0, 0, 20, camara);
		cielo.Con<Renderer>();
		cielo.Con<ScrollWithOutPlayer>().valorMultiplicado = 0.1f;
		// Behind the view. Obstacles have no body and Tocan needs a body on one side, so only this
		// kinematic body lets the destructor touch them; being kinematic, gravity leaves it where
		// it is.
		var destructor = Objeto("Destructor", -11, 10, 10, camara, "Destructor");
		Caja(destructor, 1, 19, true);
		destructor.Con<Rigidbody2D>().isKinematic = true;
		destructor.Con<Destructor>();
		var enemigos = Objeto("GenerarEnemigos", 10, 0.5f, 10, camara).Con<GenerarEnemigos>();
		enemigos.alterarMin = 6; enemigos.alterarMax = 10;
		enemigos.alterarMin2 = 5; enemigos.alterarMax2 = 8;
		enemigos.alterarMin3 = 4; enemigos.alterarMax3 = 7;
		// One roca object is shared by all three pools; virus joins from the second pool and
		// VirusReyPantano only in the third.
		var roca = Obstaculo("Roca", "Enemigo");
		var virus = Obstaculo("Virus", "Virus");
		enemigos.obj = new[] { roca };
		enemigos.obj2 = new[] { roca, virus };
		enemigos.obj3 = new[] { roca, virus, Obstaculo("VirusReyPantano", "VirusReyPantano") };
		var objetos = Objeto("Instantiate", 10, 1, 10, camara).Con<Instantiate>();
		objetos.alterarMin = 3; objetos.alterarMax = 6;
		objetos.obj = new[] { "VitaminaB", "VitaminaC", "VitaminaD", "Antidoto", "RojoInmune", "Estrella", "Moneda" }.Select(PickUp).ToArray();
		var nubes = Objeto("Nubes", 10, 3.5f, 10, camara).Con<InstantiateWithOutMove>();
		nubes.alterarMin = 2; nubes.alterarMax = 4;
		nubes.obj = new[] { Pasajero("Nube") };
		var montanas = Objeto("Montanas", 0, 0, 19, camara);
		montanas.Con<Renderer>();
		var avance = montanas.Con<ScrollWithPlayer>();
		avance.avancePersonaje = camara;
		avance.valorDividido = 20;
		Llenar(Objeto("HoraMundos").Con<HoraMundos>(), nombre => Objeto(nombre, activo: false));
		Objeto("ActivarAdG").Con<ActivarAdG>().GoogleAds = Objeto("GoogleAds", activo: false);
		// A 100000-wide solid box centred at y −0.5, so its top is y 0, where the 1 by 1 character
		// placed at y 0.5 has its feet.
		var suelo = Objeto("Suelo", 0, -0.5f, tag: "suelo");
		suelo.layer = capaSuelo;
		Caja(suelo, 100000, 1, false);

		// Built once, before the characters, so every character receives references to these same
		// objects.
		var efectoPantano = Objeto("EfectoPantano", activo: false);
		var camaraLoca = Objeto("CamaraLoca", activo: false);
		var musicaNivel = Sonido("MusicaNivel");
		var musicaLoca = Sonido("MusicaLoca", false);
		var sonidoMoneda = Sonido("SonidoMoneda");
		var marcador = Objeto("Marcador", -6, 4, padre: camara).Con<TextMesh>();
		var disparo = Recogible("Disparo", 0.2f);
		// Field values are copied when the prefab is instantiated, so every shot starts at speed
		// 12 along x; gravityScale 0 keeps it level.
		disparo.GetComponent<Rigidbody2D>().velocity = new Vector2(12, 0);
		disparo.Con<AutoDestruccion>().tiempo = 2;
		var polvo = Objeto("Polvo");
		polvo.Con<AutoDestruccion>().tiempo = 0.5f;
		Motor.Prefab(polvo);

		// Each public GameObject field gets its own object, always named "Personaje". Camara's
		// public field of the same name then gets its transform; if Camara has no such field,
		// GetField gives null and SetValue throws, ending the build.
		Llenar(Objeto("ActivarPersonajes").Con<ActivarPersonajes>(), nombre =>
		{
			var personaje = Objeto("Personaje", 0, 0.5f, tag: "Personaje");
			personaje.Con<Rigidbody2D>();
			Caja(personaje, 1, 1, false);
			personaje.Con<Animator>();
			personaje.Con<AudioSource>().clip = Clip();
			var control = personaje.Con<ControlandoPersonaje>();
			// Two probes under the back and front edges, at the bottom of the 1 by 1 box.
			control.comprobandoSueloPosterior = Objeto("SueloPosterior", -0.3f, -0.5f, padre: personaje).transform;
			control.comprobandoSueloAnterior = Objeto("SueloAnterior", 0.3f, -0.5f, padre: personaje).transform;
			control.comprobadorS = new[] { control.comprobandoSueloPosterior, control.comprobandoSueloAnterior };
			control.mascaraSuelo = 1 << capaSuelo;
			control.botonshot = gatillo;
			control.EfectoPantano = efectoPantano;
			control.objetoDisparar = disparo;
			control.particle = polvo;
			var colision = personaje.Con<ColisionPersonaje>();
			colision.camaraLoca = camaraLoca;
			colision.audioLevel = musicaNivel.gameObject;
			colision.audioLoco = musicaLoca.gameObject;
			colision.coinAudio = sonidoMoneda.gameObject;
			colision.TMMarcador = marcador;
			// Deactivated only after everything is wired, so until set active it takes no physics
			// step, no Awake and no Update.
			personaje.SetActive(false);
			typeof(Camara).GetField(nombre).SetValue(sigue, personaje.transform);
			return personaje;
		});

		var comenzar = Objeto("Comenzar").Con<Comenzar>();
		comenzar.TextoComenzar = Objeto("TextoComenzar").Con<Text>();
		comenzar.nuevoRecord = Objeto("NuevoRecord").Con<Text>();
		comenzar.positivo = Objeto("Positivo", activo: false);
		comenzar.cuadroSalir = Objeto("CuadroSalir", activo: false);
		// Plain children: they only show and hide together with cuadroSalir.
		foreach (var boton in new[] { "BotonReiniciar", "BotonTienda", "BotonRanking" }) { Objeto(boton, padre: comenzar.cuadroSalir); }
		Objeto("Compartir", padre: comenzar.cuadroSalir).Con<EnviarCompartir>();
		comenzar.sonidoBoton = Sonido("SonidoBoton");
		Objeto("Puntuacion", 0, 4, padre: camara).Con<TextMesh>().gameObject.Con<MostrarPuntuacion>();
	}

	// Piezas

	static GameObject Objeto(string nombre, float x = 0, float y = 0, float z = 0, GameObject padre = null, string tag = "Untagged", bool activo = true)
	{
		// Parent is set before localPosition, so x, y and z are offsets from padre when one is
		// given. Activation comes last.
		var go = new GameObject(nombre) { tag = tag };
		if (padre != null) { go.transform.parent = padre.transform; }
		go.transform.localPosition = new Vector3(x, y, z);
		go.SetActive(activo);
		return go;
	}

	static T Con<T>(this GameObject go) where T : Component, new()
	{
		return go.AddComponent<T>();
	}

	/// <summary>
	/// disparador true gives OnTriggerEnter2D and no push-out; false gives a solid box that pushes
	/// dynamic bodies out of it.
	/// </summary>
	static void Caja(GameObject go, float ancho, float alto, bool disparador)
	{
		var caja = go.Con<BoxCollider2D>();
		caja.size = new Vector2(ancho, alto);
		caja.isTrigger = disparador;
	}

	static AudioClip Clip()
	{
		return new AudioClip { name = "clip en blanco", length = 0.2f };
	}

	/// <summary>
	/// Each call makes a new root object, so several SonidoBoton objects in one scene are separate
	/// sources.
	/// </summary>
	static AudioSource Sonido(string nombre, bool activo = true)
	{
		var sonido = Objeto(nombre, activo: activo).Con<AudioSource>();
		sonido.clip = Clip();
		return sonido;
	}

	/// <summary>Sets every GameObject field of the component to the object made for its name.</summary>
	static void Llenar(MonoBehaviour componente, Func<string, GameObject> crear)
	{
		// Only public instance fields whose type is exactly GameObject are filled, inherited ones
		// included; arrays and non-public fields are skipped, and crear runs once for each such
		// field.
		foreach (var campo in componente.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
		{
			if (campo.FieldType == typeof(GameObject)) { campo.SetValue(componente, crear(campo.Name)); }
		}
	}

	/// <summary>An obstacle prefab: a trigger sitting on the ground.</summary>
	static GameObject Obstaculo(string nombre, string tag)
	{
		// No body, so only a collider with a body (the character, the shot, the destructor) can
		// touch it.
		var obstaculo = Objeto(nombre, tag: tag);
		Caja(obstaculo, 1, 1, true);
		return Motor.Prefab(obstaculo);
	}

	/// <summary>A prefab with a trigger and a body that gravity leaves alone.</summary>
	static GameObject Recogible(string nombre, float lado)
	{
		// The tag equals the name, so scripts can tell pick-ups apart by tag.
		var recogible = Objeto(nombre, tag: nombre);
		Caja(recogible, lado, lado, true);
		recogible.Con<Rigidbody2D>().gravityScale = 0;
		return Motor.Prefab(recogible);
	}

	/// <summary>A pick-up prefab that an enemy over it removes; the coin adds its rising text.</summary>
	static GameObject PickUp(string nombre)
	{
		var pickUp = Recogible(nombre, 0.6f);
		pickUp.Con<DetectedEnemy>();
		if (nombre == "Estrella") { pickUp.Con<Rotacion>().velocidad = 90; }
		// Every other pick-up has no children, so the Prefab call inside Recogible has already
		// taken it out of the scene.
		if (nombre != "Moneda") { return pickUp; }
		pickUp.Con<AudioSource>().clip = Clip();
		var moneda = pickUp.Con<ScriptCoin>();
		moneda.texto = Objeto("TextoCoin", 0, 0.5f, padre: pickUp, activo: false);
		moneda.texto.Con<TextMesh>().text = "+1";
		moneda.texto.Con<TextoCoin>();
		moneda.coin = Objeto("coin", padre: pickUp);
		// Recogible took the object out before TextoCoin and coin existed; this second call
		// removes those two children from the scene list as well.
		return Motor.Prefab(pickUp);
	}

	/// <summary>A prefab that passes by and goes after a while.</summary>
	static GameObject Pasajero(string nombre)
	{
		var pasajero = Objeto(nombre);
		pasajero.Con<AutoDestruccion>().tiempo = 8;
		return Motor.Prefab(pasajero);
	}
}
