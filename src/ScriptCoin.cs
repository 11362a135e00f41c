/*
 * When a collider tagged Personaje touches it, it shows the text, hides the coin, adds one to
 * totalcoins and removes only this script.
 */
using UnityEngine;

public class ScriptCoin : MonoBehaviour {

	public GameObject texto;
	public GameObject coin;


	void OnTriggerEnter2D(Collider2D other)
	{
		if (other.tag == "Personaje") 
		{
			texto.SetActive (true);
			coin.SetActive (false);	
			PlayerPrefs.SetInt ("totalcoins", PlayerPrefs.GetInt ("totalcoins") + 1);

			this.GetComponent<AudioSource>().Play();
			Destroy (this);
		}
	}
}
