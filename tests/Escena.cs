using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Loads a scene with the host's builder, from empty prefs, and reads what it shows.</summary>
static class Escena
{
	public static void Cargar(string nombre)
	{
		PlayerPrefs.DeleteAll();
		Motor.dispositivo = DeviceType.Desktop;
		Escenas.Registrar();
		Motor.Cargar(nombre);
		Motor.Registro.Clear();
	}

	/// <summary>The game scene with the run started by a click after GO; without the random
	/// obstacles and pick-ups unless asked.</summary>
	public static ControlandoPersonaje Correr(bool generadores = false)
	{
		Cargar("Juego");
		PlayerPrefs.SetString("nombres", "principal");
		if (!generadores)
		{
			Object.Destroy(Ver("GenerarEnemigos"));
			Object.Destroy(Ver("Instantiate"));
		}
		Motor.Cuadros(180);
		Motor.Clic(0, centro);
		Motor.Cuadro();
		return Componente<ControlandoPersonaje>();
	}

	public static readonly Vector3 centro = new Vector3(400, 240, 0);

	/// <summary>A trigger with that tag, that far ahead of the character.</summary>
	public static GameObject Poner(string tag, float adelante, float alto = 0.5f)
	{
		var cosa = new GameObject(tag) { tag = tag };
		cosa.AddComponent<BoxCollider2D>().isTrigger = true;
		cosa.transform.position = GameObject.Find("Personaje").transform.position + new Vector3(adelante, alto - 0.5f, 0);
		return cosa;
	}

	public static GameObject Ver(string nombre)
	{
		return GameObject.Find(nombre);
	}

	public static string Texto(string nombre)
	{
		var go = Ver(nombre);
		return go.GetComponent<Text>() != null ? go.GetComponent<Text>().text : go.GetComponent<TextMesh>().text;
	}

	public static T Componente<T>() where T : MonoBehaviour
	{
		return Motor.Activos<T>().First();
	}
}
