/*
 * Activates one backdrop at start based on the device's local hour.
 */
using UnityEngine;

public class HoraMundos : MonoBehaviour {
    int hora;
   public GameObject Amanecer;
    public GameObject MedioDia;
    public GameObject Atardecer;
    public GameObject Noche;
    public GameObject Castillo;
    // Use this for initialization
        void Start () {
        hora = System.DateTime.Now.Hour;
        // The hour ranges cover 0 to 23 with no overlap, so exactly one object is switched on.
        // Noche covers both 19 to 20 and 0 to 5. The others are not switched off here.
        if (hora >= 6 && hora <= 11)
        {
            Amanecer.SetActive(true);
           
        }
        if (hora >= 12 && hora <= 16)
        {
            MedioDia.SetActive(true);
        }
        if (hora >= 17 && hora <= 18)
        {
            Atardecer.SetActive(true);
        }
        if (hora >= 19 && hora <= 20)
        {
            Noche.SetActive(true);
        }
        if (hora >= 21 && hora <= 23)
        {
            Castillo.SetActive(true);
        }
        if (hora >= 0 && hora <= 5)
        {
            Noche.SetActive(true);
        }

    }
	
	// Update is called once per frame
	void Update () {
		
	}
}
