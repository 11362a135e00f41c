using UnityEngine;

public class InstantiateWithOutMove : MonoBehaviour {
    public float alterarMin;
    public float alterarMax;
    float alterarDistancia;
    float tiempo;
    float distancia;
    public GameObject[] obj;
        // Use this for initialization
        void Start () {
        
    }

    // Update is called once per frame
    void Update () {
        // Spacing is in seconds here, not distance.
        tiempo += Time.deltaTime;

        // distancia starts at 0, so the first spawn comes on the first frame. It then grows by
        // each gap while the timer resets, so waits lengthen. With gaps of 2, the waits are 2, 4,
        // then 6 s.
        if (distancia < tiempo)
        {
                Instantiate(obj[Random.Range(0, obj.Length)], transform.position, Quaternion.identity);

                alterarDistancia = Mathf.Round(Random.Range(alterarMin, alterarMax));
            tiempo = 0;
                distancia += alterarDistancia;
        }
    }
}
