// Stand-in for the Unity engine: text, sound, renderer, animator and camera components, the web
// request, Application and PlayerPrefs. Nothing is drawn or heard: the host prints what changes.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
	public class TextMesh : Component
	{
		public string text = "";
	}

	public class Material
	{
		public Vector2 mainTextureOffset;
	}

	public class Renderer : Component
	{
		public Material material = new Material();
	}

	/// <summary>A blank placeholder: a length and no samples.</summary>
	public class AudioClip : Object
	{
		public float length;
	}

	public class AudioSource : Component
	{
		public AudioClip clip;
		public void Play() { Motor.Registro.Add("suena: " + name); }
	}

	public static class AudioListener
	{
		public static bool pause;
	}

	public class Animator : Component
	{
		internal readonly Dictionary<string, object> valores = new Dictionary<string, object>();
		public void SetFloat(string nombre, float valor) { valores[nombre] = valor; }
		public void SetBool(string nombre, bool valor) { valores[nombre] = valor; }
	}

	/// <summary>Orthographic, on a screen of 800 by 480 pixels.</summary>
	public class Camera : Component
	{
		internal const float ancho = 800, alto = 480;
		public float orthographicSize = 5;

		public static Camera main
		{
			get { return Motor.Activos<Camera>().FirstOrDefault(c => c.tag == "MainCamera"); }
		}

		public Vector3 ScreenToWorldPoint(Vector3 punto)
		{
			var unidad = 2 * orthographicSize / alto;
			return new Vector3(transform.position.x + (punto.x - ancho / 2) * unidad,
				transform.position.y + (punto.y - alto / 2) * unidad, transform.position.z + punto.z);
		}
	}

	/// <summary>A real HTTP GET in the background; a bad address ends in error, as in Unity.</summary>
	public class WWW
	{
		static readonly HttpClient cliente = new HttpClient();
		readonly Task<string> peticion;

		public WWW(string url)
		{
			peticion = Task.Run(() => cliente.GetStringAsync(url));
		}

		public bool isDone { get { return peticion.IsCompleted; } }
		public string error { get { return peticion.IsFaulted ? peticion.Exception.InnerException.Message : null; } }
		public string text { get { return peticion.IsCompletedSuccessfully ? peticion.Result : ""; } }
	}

	public static class Application
	{
		// No renderer: a blank 1x1 PNG stands in for the screenshot.
		const string pngEnBlanco = "iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAAAAAA6fptVAAAACklEQVR4nGP4DwABAQEAsTj2FAAAAABJRU5ErkJggg==";

		public static SystemLanguage systemLanguage
		{
			get { return CultureInfo.CurrentUICulture.TwoLetterISOLanguageName == "es" ? SystemLanguage.Spanish : SystemLanguage.English; }
		}

		/// <summary>Ends the host.</summary>
		public static void Quit() { Motor.salir = true; }

		public static void CaptureScreenshot(string archivo)
		{
			File.WriteAllBytes(archivo, Convert.FromBase64String(pngEnBlanco));
		}
	}

	/// <summary>Int and string keys; a missing one reads 0 or "". Kept in a file only when the host
	/// opens one.</summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> valores = new Dictionary<string, object>();
		static string archivo;

		public static int GetInt(string clave) { return valores.TryGetValue(clave, out var v) && v is int ? (int)v : 0; }
		public static string GetString(string clave) { return valores.TryGetValue(clave, out var v) && v is string ? (string)v : ""; }
		public static void SetInt(string clave, int valor) { valores[clave] = valor; }
		public static void SetString(string clave, string valor) { valores[clave] = valor; }
		public static void DeleteAll() { valores.Clear(); }

		/// <summary>Reads the keys kept in the file, which Save writes back.</summary>
		public static void Abrir(string ruta)
		{
			archivo = ruta;
			if (!File.Exists(ruta)) { return; }
			foreach (var linea in File.ReadAllLines(ruta))
			{
				var partes = linea.Split('\t', 3);
				if (partes[0] == "i") { SetInt(partes[1], int.Parse(partes[2])); } else { SetString(partes[1], partes[2]); }
			}
		}

		public static void Save()
		{
			if (archivo == null) { return; }
			Directory.CreateDirectory(Path.GetDirectoryName(archivo));
			File.WriteAllLines(archivo, valores.Select(p => (p.Value is int ? "i\t" : "s\t") + p.Key + "\t" + p.Value));
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text = "";
	}
}
