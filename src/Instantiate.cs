/*
 * Spawns a random prefab from obj each time this object passes the distancia threshold, then moves
 * that threshold forward by a rounded random gap.
 */
using UnityEngine;

public class Instantiate : MonoBehaviour {
    public float alterarMin;
    public float alterarMax;
    float alterarDistancia;
    float distancia;
    public GameObject[] obj;
    // Use this for initialization
    void Start () {
        // The first spawn comes once the object is 2 units past its start.
        distancia = transform.position.x + 2;

    }


    // Update is called once per frame
    void Update () {
      if(distancia < transform.position.x)
        {
            Instantiate(obj[Random.Range(0, obj.Length)], transform.position, Quaternion.identity);
            alterarDistancia = Mathf.Round(Random.Range(alterarMin, alterarMax));
            distancia += alterarDistancia;
        }
	}
}
