/*
 * Ties the horizontal texture offset to a tracked object's x position, so the background moves as
 * that object advances.
 */
using UnityEngine;

public class ScrollWithPlayer : MonoBehaviour {
	
	public GameObject avancePersonaje;
	private float valorRecorrido;
	public float valorDividido;



	// Update is called once per frame
	void Update () {
		
		
		// Example: x = 20 and valorDividido = 10 give an offset of 2.
		valorRecorrido = (avancePersonaje.transform.position.x) / valorDividido;
		GetComponent<Renderer>().material.mainTextureOffset = new Vector2 (valorRecorrido, 0);
		
		
		
	}
}
