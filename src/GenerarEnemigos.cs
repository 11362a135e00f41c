/*
 * Spawns obstacles as this object moves right, drawing from one of three prefab pools picked by
 * the puntuacion score. The shared distancia threshold is pushed forward by a rounded random gap
 * after each spawn. Because distancia is shared, the spacing carries on smoothly when the score
 * crosses a tier boundary.
 */
using UnityEngine;

public class GenerarEnemigos : MonoBehaviour {
    public float alterarMin;
    public float alterarMax;
    public float alterarMin2;
    public float alterarMax2;
    public float alterarMin3;
    public float alterarMax3;
    float alterarDistancia;
    float distancia;
    public GameObject[] obj;
    public GameObject[] obj2;
    public GameObject[] obj3;


    // Use this for initialization
    void Start () {
        // The first spawn waits until the object is 8 units past its start.
        distancia = transform.position.x + 8;
    }
	
	// Update is called once per frame
	void Update () {
        // Tiers are below 200, 200 to 599, and 600 or more.
        if (PlayerPrefs.GetInt("puntuacion")<200)
        {

      
        if (distancia < transform.position.x)
        {
            Instantiate(obj[Random.Range(0, obj.Length)], transform.position, Quaternion.identity);
            // Example: a random draw of 5.4 rounds to a gap of 5, so with distancia at 8 the next
            // spawn waits until x passes 13.
            alterarDistancia = Mathf.Round(Random.Range(alterarMin, alterarMax));
            distancia += alterarDistancia;
        }
        }

        if (PlayerPrefs.GetInt("puntuacion") >= 200 &&PlayerPrefs.GetInt("puntuacion") < 600)
        {
            if (distancia < transform.position.x)
            {
                Instantiate(obj2[Random.Range(0, obj2.Length)], transform.position, Quaternion.identity);
                alterarDistancia = Mathf.Round(Random.Range(alterarMin2, alterarMax2));
                distancia += alterarDistancia;
            }
        }
        if (PlayerPrefs.GetInt("puntuacion") >= 600)
        {
            if (distancia < transform.position.x)
            {
                Instantiate(obj3[Random.Range(0, obj3.Length)], transform.position, Quaternion.identity);
                alterarDistancia = Mathf.Round(Random.Range(alterarMin3, alterarMax3));
                distancia += alterarDistancia;
            }
        }
    }
}
