using UnityEngine;

/// <summary>
/// Floating label that rises one unit per second and is gone after 0.8 seconds.
/// </summary>
public class TextoCoin : MonoBehaviour {

	public float time;
	public float subir;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

		transform.Translate (Vector3.up * Time.deltaTime);
		time += Time.deltaTime;

		// The limit is fixed at 0.8 and does not use the inspector values.
		if (time > 0.8f) 
		{
			Destroy(gameObject);
		}
	}
}
