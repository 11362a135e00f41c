// The host's scenes, built from the scripts' components with the inspector values they imply, as
// the editor's scene files would. Art and sound are blank placeholders.
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Escenas
{
	const int capaSuelo = 8;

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
		var datos = Objeto("RellenarDatos").Con<RellenarDatos>();
		datos.cuadroinicial = Objeto("CuadroInicial");
		datos.textonombre = Objeto("TextoNombre", padre: datos.cuadroinicial).Con<Text>();
		var volumen = Objeto("Volumen", 7, 4);
		Caja(volumen, 1, 1, true);
		volumen.Con<AudioSource>().clip = Clip();
		volumen.Con<Volumen>().X = Objeto("X", padre: volumen);
		Objeto("Monedas", -7, 4).Con<TextMesh>().gameObject.Con<MostrarCoin>();
		Objeto("Record", -7, 3).Con<TextMesh>().gameObject.Con<MostrarRecord>();
		var espejo = Objeto("Vitrina", 0, -1).Con<EspejoVitrina>();
		Llenar(espejo, nombre =>
		{
			var skin = Objeto(nombre, padre: espejo.gameObject, activo: false);
			skin.Con<SeleccionarNombres>().nombres = nombre.ToLower();
			return skin;
		});
		var desfile = Objeto("Desfile", -9, -3).Con<GenerarTiempo>();
		desfile.Segundo = 4;
		desfile.personajes = new[] { Pasajero("Nube"), Pasajero("Pajaro") };
	}

	static void Cargando()
	{
		Objeto("Cargador").Con<CargarBackground>().TextProgreso = Objeto("Progreso").Con<Text>();
	}

	static void Tienda()
	{
		var vitrina = Objeto("Vitrina").Con<Vitrina>();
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
		Llenar(fila, nombre => Objeto(nombre, padre: fila.gameObject).Con<Text>().gameObject);
		var jugador = new Jugador(PlayerPrefs.GetString("nombre"), PlayerPrefs.GetInt("record").ToString());
		fila.setScore(jugador.nombre, jugador.puntuacion, 1);
	}

	static void Juego()
	{
	}

	// Piezas

	static GameObject Objeto(string nombre, float x = 0, float y = 0, float z = 0, GameObject padre = null, string tag = "Untagged", bool activo = true)
	{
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

	static AudioSource Sonido(string nombre, bool activo = true)
	{
		var sonido = Objeto(nombre, activo: activo).Con<AudioSource>();
		sonido.clip = Clip();
		return sonido;
	}

	/// <summary>Sets every GameObject field of the component to the object made for its name.</summary>
	static void Llenar(MonoBehaviour componente, Func<string, GameObject> crear)
	{
		foreach (var campo in componente.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
		{
			if (campo.FieldType == typeof(GameObject)) { campo.SetValue(componente, crear(campo.Name)); }
		}
	}

	/// <summary>A prefab that passes by and goes after a while.</summary>
	static GameObject Pasajero(string nombre)
	{
		var pasajero = Objeto(nombre);
		pasajero.Con<AutoDestruccion>().tiempo = 8;
		return Motor.Prefab(pasajero);
	}
}
