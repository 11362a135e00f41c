using UnityEngine;

public class Rotacion : MonoBehaviour {


	public float velocidad;


	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {

		// Spins around -Z at velocidad degrees per second, independent of frame rate.
		transform.Rotate (Vector3.back * Time.deltaTime*velocidad);
	
	
	}
}
