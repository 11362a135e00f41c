// Stand-in for the Unity engine: the frame loop and life cycle, scene loading, Invoke, coroutines,
// Destroy and Instantiate. Motor is not Unity's: it is what the host drives (scenes, frames).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Motor
	{
		/// <summary>The host's builders, one a scene name.</summary>
		public static readonly Dictionary<string, Action> Escenas = new Dictionary<string, Action>();
		/// <summary>Scene loads, sounds, Debug.Log lines and script errors, for the host to print.</summary>
		public static readonly List<string> Registro = new List<string>();
		public static string escena;
		public static int cargas;
		public static bool salir;
		public static DeviceType dispositivo = DeviceType.Desktop;
		/// <summary>Called at the end of each frame, before a pending scene load.</summary>
		public static Action TrasCuadro;

		internal static List<GameObject> objetos = new List<GameObject>();
		internal static readonly List<Object> porDestruir = new List<Object>();
		internal static readonly List<Invocacion> invocaciones = new List<Invocacion>();
		internal static readonly List<Coroutine> corrutinas = new List<Coroutine>();
		internal static AsyncOperation cargaAsincrona;
		static string escenaPendiente;
		static bool construyendo;
		static readonly Dictionary<(Type, string), MethodInfo> metodos = new Dictionary<(Type, string), MethodInfo>();

		internal class Invocacion
		{
			public MonoBehaviour destino;
			public string metodo;
			public float hora;
		}

		public static IReadOnlyList<GameObject> Objetos { get { return objetos; } }

		/// <summary>Replaces every object with the builder's, then wakes the active ones.</summary>
		public static void Cargar(string nombre)
		{
			foreach (var o in objetos) { Marcar(o); }
			objetos = new List<GameObject>();
			invocaciones.Clear();
			corrutinas.Clear();
			cargaAsincrona = null;
			escenaPendiente = null;
			Physics2D.tocando.Clear();
			escena = nombre;
			cargas++;
			Registro.Add("escena: " + nombre);
			construyendo = true;
			Escenas[nombre]();
			construyendo = false;
			foreach (var o in objetos.ToList()) { Despertar(o); }
		}

		internal static void PedirCarga(string nombre) { escenaPendiente = nombre; }

		/// <summary>Takes the object and its children out of the scene: Instantiate copies it.</summary>
		public static GameObject Prefab(GameObject go)
		{
			objetos.Remove(go);
			foreach (var hijo in go.transform.hijos) { Prefab(hijo.gameObject); }
			return go;
		}

		public static void Cuadros(int n)
		{
			for (int i = 0; i < n && !salir; i++) { Cuadro(); }
		}

		public static void Cuadro()
		{
			foreach (var b in Activos<MonoBehaviour>()) { Iniciar(b); }
			foreach (var b in Activos<MonoBehaviour>()) { Llamar(b, "FixedUpdate"); }
			Physics2D.Paso(Time.deltaTime);
			if (Input.GetMouseButtonDown(0) && Camera.main != null)
			{
				var hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
				if (hit.collider != null) { Enviar(hit.collider.gameObject, "OnMouseDown"); }
			}
			foreach (var b in Activos<MonoBehaviour>()) { Llamar(b, "Update"); }
			Time.cuadros++;
			foreach (var i in invocaciones.Where(i => i.hora <= Time.time).ToList())
			{
				invocaciones.Remove(i);
				if (Object.Vivo(i.destino)) { Llamar(i.destino, i.metodo); }
			}
			SeguirCorrutinas();
			Destruir();
			if (TrasCuadro != null) { TrasCuadro(); }
			if (cargaAsincrona != null) { cargaAsincrona.Avanzar(); }
			if (escenaPendiente != null)
			{
				var nombre = escenaPendiente;
				escenaPendiente = null;
				Cargar(nombre);
			}
			Input.Soltar();
		}

		/// <summary>A key pressed for one frame and released in the next.</summary>
		public static void Tecla(KeyCode tecla)
		{
			Input.teclas.Add(tecla);
			Cuadro();
			Input.teclas.Remove(tecla);
			Input.soltadas.Add(tecla);
			Cuadro();
		}

		public static void Clic(int boton, Vector3 posicion)
		{
			Input.mousePosition = posicion;
			Input.botones[boton] = true;
			Cuadro();
		}

		/// <summary>A touch on a handheld: it begins in one frame, also as mouse button 0, and ends
		/// in the next.</summary>
		public static void Toque(Vector3 posicion)
		{
			dispositivo = DeviceType.Handheld;
			Input.toque = new Touch { phase = TouchPhase.Began, position = posicion };
			Clic(0, posicion);
			Input.toque = new Touch { phase = TouchPhase.Ended, position = posicion };
			Cuadro();
			Input.toque = null;
		}

		/// <summary>The components of that type on active objects, in the order they were made.</summary>
		public static List<T> Activos<T>() where T : class
		{
			return objetos.Where(o => o.activeInHierarchy).SelectMany(o => o.GetComponents<T>()).ToList();
		}

		static void Iniciar(MonoBehaviour b)
		{
			if (b.iniciado || !b.gameObject.activeInHierarchy) { return; }
			b.iniciado = true;
			var rutina = Llamar(b, "Start") as IEnumerator;
			if (rutina != null) { b.StartCoroutine(rutina); }
		}

		/// <summary>Awake for each behaviour of the object and its children that is active and has
		/// not woken yet; while a scene is being built, after the builder.</summary>
		internal static void Despertar(GameObject go)
		{
			if (construyendo || !go.activeInHierarchy) { return; }
			foreach (var b in go.GetComponents<MonoBehaviour>().Where(b => !b.despierto))
			{
				b.despierto = true;
				Llamar(b, "Awake");
			}
			foreach (var hijo in go.transform.hijos.ToList()) { Despertar(hijo.gameObject); }
		}

		/// <summary>Sends a message to every behaviour of the object, as SendMessage does.</summary>
		internal static void Enviar(GameObject go, string metodo, params object[] argumentos)
		{
			foreach (var b in go.GetComponents<MonoBehaviour>())
			{
				if (go.activeInHierarchy) { Llamar(b, metodo, argumentos); }
			}
		}

		/// <summary>Calls the method whatever its access; an exception is logged, as Unity does, and
		/// the frame goes on.</summary>
		static object Llamar(MonoBehaviour b, string metodo, params object[] argumentos)
		{
			if (!Object.Vivo(b)) { return null; }
			if (metodo == "Update" || metodo == "FixedUpdate")
			{
				if (!b.iniciado || !b.gameObject.activeInHierarchy) { return null; }
			}
			var clave = (b.GetType(), metodo);
			if (!metodos.TryGetValue(clave, out var mi))
			{
				mi = b.GetType().GetMethod(metodo, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				metodos[clave] = mi;
			}
			if (mi == null) { return null; }
			try
			{
				return mi.Invoke(b, mi.GetParameters().Length == 0 ? null : argumentos);
			}
			catch (TargetInvocationException e)
			{
				Registro.Add("error en " + b.GetType().Name + "." + metodo + ": " + e.InnerException.Message);
				return null;
			}
		}

		/// <summary>A coroutine goes on once what it yielded is done (null: the next frame).</summary>
		static void SeguirCorrutinas()
		{
			foreach (var c in corrutinas.ToList())
			{
				if (!Object.Vivo(c.duenio)) { corrutinas.Remove(c); continue; }
				if (!c.duenio.gameObject.activeInHierarchy) { continue; }
				var espera = c.rutina.Current;
				if (espera is AsyncOperation && !((AsyncOperation)espera).isDone) { continue; }
				if (espera is WWW && !((WWW)espera).isDone) { continue; }
				if (!c.rutina.MoveNext()) { corrutinas.Remove(c); }
			}
		}

		static void Destruir()
		{
			foreach (var o in porDestruir.ToList())
			{
				var go = o as GameObject;
				if (go != null)
				{
					if (go.transform.padre != null) { go.transform.padre.hijos.Remove(go.transform); }
					Marcar(go);
				}
				else if (o is Component) { o.destruido = true; }
			}
			porDestruir.Clear();
			objetos.RemoveAll(o => o.destruido);
		}

		static void Marcar(GameObject go)
		{
			go.destruido = true;
			foreach (var c in go.componentes) { c.destruido = true; }
			foreach (var hijo in go.transform.hijos) { Marcar(hijo.gameObject); }
		}

		/// <summary>Copies the whole hierarchy with every component's fields; references inside it
		/// point at the copy.</summary>
		internal static T Copiar<T>(T original, Vector3 posicion, Quaternion rotacion) where T : Object
		{
			var raiz = original as GameObject ?? ((Component)(Object)original).gameObject;
			var mapa = new Dictionary<Object, Object>();
			var copia = CopiarArbol(raiz.transform, null, mapa);
			foreach (var par in mapa.Where(p => p.Key is Component && !(p.Key is Transform)))
			{
				for (var t = par.Key.GetType(); t != typeof(Component) && t != typeof(MonoBehaviour); t = t.BaseType)
				{
					foreach (var campo in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						campo.SetValue(par.Value, Mapear(campo.GetValue(par.Key), mapa));
					}
				}
			}
			copia.name = raiz.name + "(Clone)";
			copia.transform.position = posicion;
			copia.transform.rotation = rotacion;
			Despertar(copia);
			return (T)mapa[original];
		}

		static GameObject CopiarArbol(Transform origen, Transform padre, Dictionary<Object, Object> mapa)
		{
			var go = origen.gameObject;
			var copia = new GameObject(go.name) { tag = go.tag, layer = go.layer, activo = go.activo };
			copia.transform.parent = padre;
			copia.transform.localPosition = origen.localPosition;
			copia.transform.localScale = origen.localScale;
			copia.transform.rotation = origen.rotation;
			mapa[go] = copia;
			mapa[origen] = copia.transform;
			foreach (var c in go.componentes.Where(c => !(c is Transform)))
			{
				mapa[c] = copia.Unir((Component)Activator.CreateInstance(c.GetType(), true));
			}
			foreach (var hijo in origen.hijos) { CopiarArbol(hijo, copia.transform, mapa); }
			return copia;
		}

		static object Mapear(object valor, Dictionary<Object, Object> mapa)
		{
			var o = valor as Object;
			if (o != null && mapa.ContainsKey(o)) { return mapa[o]; }
			var lista = valor as Object[];
			if (lista == null) { return valor; }
			var nueva = (Object[])Array.CreateInstance(lista.GetType().GetElementType(), lista.Length);
			for (int i = 0; i < lista.Length; i++) { nueva[i] = (Object)Mapear(lista[i], mapa); }
			return nueva;
		}
	}

	public static class Time
	{
		public static float deltaTime { get { return 0.02f; } }
		internal static int cuadros;
		public static float time { get { return cuadros * deltaTime; } }
	}

	public enum KeyCode { Escape, DownArrow }
	public enum TouchPhase { Began, Ended }
	public enum DeviceType { Handheld, Desktop }
	public enum SystemLanguage { English, Spanish }

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 position;
	}

	/// <summary>Set by the host through Motor for one frame at a time.</summary>
	public static class Input
	{
		internal static readonly HashSet<KeyCode> teclas = new HashSet<KeyCode>();
		internal static readonly HashSet<KeyCode> soltadas = new HashSet<KeyCode>();
		internal static readonly bool[] botones = new bool[3];
		internal static Touch? toque;
		public static Vector3 mousePosition = new Vector3(Camera.ancho / 2, Camera.alto / 2, 0);

		public static bool GetKey(KeyCode tecla) { return teclas.Contains(tecla); }
		public static bool GetKeyUp(KeyCode tecla) { return soltadas.Contains(tecla); }
		public static bool GetMouseButtonDown(int boton) { return botones[boton]; }
		public static int touchCount { get { return toque.HasValue ? 1 : 0; } }
		public static Touch GetTouch(int indice) { return toque.Value; }

		internal static void Soltar()
		{
			soltadas.Clear();
			Array.Clear(botones, 0, botones.Length);
		}
	}

	public static class SystemInfo
	{
		public static DeviceType deviceType { get { return Motor.dispositivo; } }
	}

	public static class Handheld
	{
		public static void Vibrate() { Motor.Registro.Add("vibra"); }
	}

	public static class Debug
	{
		public static void Log(object mensaje) { Motor.Registro.Add("log: " + mensaje); }
	}

	public class AsyncOperation
	{
		internal string escena;
		int pasos;
		/// <summary>Rises to 0.9 over three frames; the scene changes at the end of the next.</summary>
		public float progress { get { return Math.Min(pasos, 3) * 0.3f; } }
		public bool isDone { get; private set; }

		internal void Avanzar()
		{
			if (++pasos > 3)
			{
				isDone = true;
				Motor.cargaAsincrona = null;
				Motor.PedirCarga(escena);
			}
		}
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		/// <summary>At the end of the frame.</summary>
		public static void LoadScene(string nombre) { Motor.PedirCarga(nombre); }

		public static AsyncOperation LoadSceneAsync(string nombre)
		{
			Motor.cargaAsincrona = new AsyncOperation { escena = nombre };
			return Motor.cargaAsincrona;
		}
	}
}
