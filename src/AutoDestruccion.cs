using UnityEngine;

/// <summary>
/// Destroys its own GameObject once "tiempo" seconds have accumulated.
/// </summary>
public class AutoDestruccion : MonoBehaviour {

	public float tiempo;
	private float segundo;

	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

		segundo += Time.deltaTime;
		// Strictly greater, so a "tiempo" of zero still lives one frame.
		if (segundo > tiempo) 
		{
			Destroy(gameObject);
		}
	
	}
}
