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

        // distancia starts at 0, so the first spawn comes on the first frame. After each spawn the
        // timer resets and distancia takes the next gap, so each wait is one gap.
        if (distancia < tiempo)
        {
                Instantiate(obj[Random.Range(0, obj.Length)], transform.position, Quaternion.identity);

                alterarDistancia = Mathf.Round(Random.Range(alterarMin, alterarMax));
            tiempo = 0;
                distancia = alterarDistancia;
        }
    }
}
