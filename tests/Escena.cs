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
		return Motor.Objetos.Where(o => o.activeInHierarchy).Select(o => o.GetComponent<T>()).First(c => c != null);
	}
}
