/*
 * Scrolls the texture horizontally, but only while the saved "correr" flag equals 1.
 */
using UnityEngine;

public class ScrollWithOutPlayer : MonoBehaviour {


	public float valorMultiplicado;
	private float tiempo;
	private bool inicio;

	void Update(){

		if (PlayerPrefs.GetInt ("correr") == 1) {
			// Run time is accumulated, so after a pause scrolling resumes from where it stopped
			// instead of jumping ahead.
			tiempo+=Time.deltaTime;
			GetComponent<Renderer>().material.mainTextureOffset = new Vector2(tiempo*valorMultiplicado,0);
		}


	}






}
