// The host: builds the scenes, runs the frames, turns typed lines into input and prints what the
// screen would show after each line.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Programa
{
	/// <summary>
	/// Objects active at the last print; each Imprimir replaces the set, and the difference gives
	/// the "muestra" and "oculta" lines.
	/// </summary>
	static HashSet<GameObject> visibles = new HashSet<GameObject>();
	/// <summary>
	/// The last value seen for each text component, so only actual changes are recorded.
	/// </summary>
	static readonly Dictionary<Component, string> textos = new Dictionary<Component, string>();
	static readonly Dictionary<Component, List<string>> cambios = new Dictionary<Component, List<string>>();
	/// <summary>
	/// Motor.cargas when the sets were last reset; a different value means a new scene.
	/// </summary>
	static int cargas;

	public static void Main()
	{
		Escenas.Registrar();
		PlayerPrefs.Abrir(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "JuegoCorredor", "prefs.txt"));
		// TrasCuadro runs before a pending scene load, so the texts of the old scene's last frame
		// are still recorded.
		Motor.TrasCuadro = MirarTextos;
		Motor.Cargar("MenuPrincipal");
		// One frame before the first print, so every Start of the menu has run.
		Motor.Cuadro();
		Imprimir();
		string linea;
		while (!Motor.salir && (linea = Console.ReadLine()) != null)
		{
			// A failed command, including the exception inside a reflected call, prints its
			// message, and the loop goes on.
			try { Ejecutar(linea.Split(' ', StringSplitOptions.RemoveEmptyEntries)); }
			catch (Exception e) { Console.WriteLine("  no se pudo: " + (e.InnerException ?? e).Message); }
			Imprimir();
		}
		PlayerPrefs.Save();
	}

	static void Ejecutar(string[] orden)
	{
		if (orden.Length == 0) { return; }
		// A number runs that many frames: "50" advances Time.time by 50 × 0.02 = 1 second.
		if (int.TryParse(orden[0], out var cuadros)) { Motor.Cuadros(cuadros); return; }
		switch (orden[0])
		{
			case "tecla": Motor.Tecla(Enum.Parse<KeyCode>(orden[1])); break;
			case "clic": Motor.Clic(0, Punto(orden)); break;
			case "clic-derecho": Motor.Clic(1, Punto(orden)); break;
			case "toque": Motor.Toque(Punto(orden)); break;
			case "boton": Boton(orden); Motor.Cuadro(); break;
			case "escribir": Escribir(orden[1], string.Join(" ", orden.Skip(2))); Motor.Cuadro(); break;
			case "ver": Ver(orden[1]); break;
			default: Console.WriteLine("  ordenes: N, tecla K, clic [x y], clic-derecho [x y], toque [x y], boton C.metodo [args], escribir objeto texto, ver objeto"); break;
		}
	}

	/// <summary>A screen point; the centre when none is given.</summary>
	static Vector3 Punto(string[] orden)
	{
		// 400, 240 is the centre of the 800 by 480 screen; the invariant culture needs a dot as
		// the decimal mark.
		return orden.Length < 3 ? new Vector3(400, 240, 0) : new Vector3(float.Parse(orden[1], CultureInfo.InvariantCulture), float.Parse(orden[2], CultureInfo.InvariantCulture), 0);
	}

	/// <summary>Calls a public method of the active component, as a UI button does.</summary>
	static void Boton(string[] orden)
	{
		var nombre = orden[1].Split('.');
		// Matches the class name alone and takes the first active one in creation order: "boton
		// Purchaser.buy3000". An unknown method or too few arguments throws, and Main prints the
		// message.
		var componente = Motor.Activos<MonoBehaviour>().FirstOrDefault(c => c.GetType().Name == nombre[0]);
		if (componente == null) { Console.WriteLine("  no hay " + nombre[0] + " activo"); return; }
		var metodo = componente.GetType().GetMethod(nombre[1]);
		var argumentos = metodo.GetParameters().Select((p, i) => Convert.ChangeType(orden[2 + i], p.ParameterType, CultureInfo.InvariantCulture));
		metodo.Invoke(componente, argumentos.ToArray());
	}

	static GameObject Buscar(string objeto)
	{
		var go = GameObject.Find(objeto);
		if (go == null) { throw new ArgumentException("no hay " + objeto + " a la vista"); }
		return go;
	}

	static void Escribir(string objeto, string texto)
	{
		Buscar(objeto).GetComponent<Text>().text = texto;
	}

	static void Ver(string objeto)
	{
		var go = Buscar(objeto);
		var cuerpo = go.GetComponent<Rigidbody2D>();
		Console.WriteLine("  " + objeto + ": posicion " + go.transform.position + (cuerpo != null ? ", velocidad " + cuerpo.velocity : ""));
	}

	/// <summary>After each frame: every value a text takes. A new scene starts with nothing seen.</summary>
	static void MirarTextos()
	{
		MirarEscena();
		foreach (var c in Motor.Activos<Component>())
		{
			var texto = c is Text ? ((Text)c).text : c is TextMesh ? ((TextMesh)c).text : null;
			// An unchanged value is skipped. A text never seen before counts only when not empty,
			// so "" at the start is ignored, while a later "" after "Hola" is recorded.
			if (texto == null || (textos.TryGetValue(c, out var antes) ? antes == texto : texto == "")) { continue; }
			textos[c] = texto;
			if (!cambios.ContainsKey(c)) { cambios[c] = new List<string>(); }
			cambios[c].Add("\"" + texto.Replace("\n", "\\n") + "\"");
		}
	}

	static void MirarEscena()
	{
		// After a load, both sets start empty, so the next print lists the whole new scene under
		// "muestra", and nothing of the old scene under "oculta".
		if (Motor.cargas == cargas) { return; }
		cargas = Motor.cargas;
		visibles.Clear();
		textos.Clear();
	}

	static void Imprimir()
	{
		MirarEscena();
		// Equal lines collapse: three "suena: SonidoMoneda" print as one line ending "(x3)".
		foreach (var grupo in Motor.Registro.GroupBy(linea => linea)) { Console.WriteLine("  " + Veces(grupo.Key, grupo.Count())); }
		Motor.Registro.Clear();
		var ahora = new HashSet<GameObject>(Motor.Objetos.Where(o => o.activeInHierarchy));
		foreach (var grupo in ahora.Except(visibles).GroupBy(o => o.name)) { Console.WriteLine("  muestra: " + Veces(grupo.Key, grupo.Count())); }
		foreach (var grupo in visibles.Except(ahora).GroupBy(o => o.name)) { Console.WriteLine("  oculta: " + Veces(grupo.Key, grupo.Count())); }
		visibles = ahora;
		foreach (var cambio in cambios) { Console.WriteLine("  " + cambio.Key.name + ": " + string.Join(" | ", cambio.Value)); }
		cambios.Clear();
	}

	/// <summary>Equal lines as one, with a count.</summary>
	static string Veces(string linea, int veces)
	{
		return linea + (veces > 1 ? " (x" + veces + ")" : "");
	}
}
