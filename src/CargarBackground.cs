/*
 * Loads the scene named in the escena key asynchronously and shows its progress as a percentage;
 * for example, 0.9 is shown as 90%.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class CargarBackground : MonoBehaviour {

	private float progreso;
	public Text TextProgreso;

	private AsyncOperation asyncc;

	IEnumerator Start () {

		asyncc = SceneManager.LoadSceneAsync (PlayerPrefs.GetString ("escena"));

		yield return asyncc;
	}

	private void Update()
	{
		progreso = asyncc.progress;
		TextProgreso.text = progreso.ToString ("00%");

	}
}
