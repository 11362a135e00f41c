/*
 * Spawns the personajes prefabs in array order, one each time accumulated time exceeds Segundo,
 * and wraps back to the first prefab after the last.
 */
using UnityEngine;

public class GenerarTiempo : MonoBehaviour {

    public float Segundo;
    float Tiempo;
    private int numeroArray;
    public GameObject[] personajes;


	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        Tiempo += Time.deltaTime;
        if (Tiempo > Segundo)
        {
            // Resetting to 0 drops any overshoot beyond Segundo.
            Tiempo = 0;
            Instantiate(personajes[numeroArray], transform.position, Quaternion.identity);
            numeroArray++;
            if (numeroArray==personajes.Length)
            {
                numeroArray = 0;
            }
        }
	}
}
