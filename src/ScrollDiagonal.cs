/*
 * Scrolls the material's texture diagonally; each axis offset is elapsed game time times that
 * axis's multiplier.
 */
using UnityEngine;

public class ScrollDiagonal : MonoBehaviour {



	public float valorMultiplicadox;
	public float valorMultiplicadoy;
	

	// Update is called once per frame
	void Update (){	
	
		GetComponent<Renderer>().material.mainTextureOffset = new Vector2 (Time.time*valorMultiplicadox, Time.time*valorMultiplicadoy);
		
		
		
	}
}
