/*
 * Shows the character model whose name is stored under the nombres PlayerPrefs key. Every frame
 * the stored string is matched against eight lowercase names. The matching case activates its own
 * object and deactivates the other seven, so exactly one model is active after a match. A value
 * that matches no case changes nothing, and each object keeps its current state.
 */
using UnityEngine;

public class EspejoVitrina : MonoBehaviour {
    /// <summary>
    /// These are the eight models the switch toggles. Each must be assigned in the Inspector,
    /// because every case calls SetActive on all of them.
    /// </summary>
    public GameObject Principal;
    public GameObject Super;
    public GameObject Saltarin;
    public GameObject Veloz;
    public GameObject Valentina;
   public  GameObject Cool;
    public  GameObject Trex;
    public    GameObject Celular;

    // Update is called once per frame
    void Update()
    {
        // Because the key is read every frame, a choice saved by another script shows up on the
        // next frame with no call into this one. A missing key matches none of the cases.
        switch (PlayerPrefs.GetString("nombres"))
        {
            // Names are compared exactly, so a stored "Principal" with a capital P matches
            // nothing.
            case "principal":
                {
                    Principal.SetActive(true);
                    Super.SetActive(false);
                    Saltarin.SetActive(false);
                    Veloz.SetActive(false);
                    Valentina.SetActive(false);
                    Cool.SetActive(false);
                    Trex.SetActive(false);
                    Celular.SetActive(false);
                    break;
                }
            case "super":
                {
                    Super.SetActive(true);
                    Principal.SetActive(false);
                    Saltarin.SetActive(false);
                    Veloz.SetActive(false);
                    Valentina.SetActive(false);
                    Cool.SetActive(false);
                    Trex.SetActive(false);
                    Celular.SetActive(false);
                    break;
                }
            case "saltarin":
                {
                    Saltarin.SetActive(true);
                    Principal.SetActive(false);
                    Super.SetActive(false);
                    Veloz.SetActive(false);
                    Valentina.SetActive(false);
                    Cool.SetActive(false);
                    Trex.SetActive(false);
                    Celular.SetActive(false);
                    break;
                }
            case "veloz":
                {
                    Veloz.SetActive(true);
                    Principal.SetActive(false);
                    Super.SetActive(false);
                    Saltarin.SetActive(false);
                    Valentina.SetActive(false);
                    Cool.SetActive(false);
                    Trex.SetActive(false);
                    Celular.SetActive(false);
                    break;
                }
            case "valentina":
                {
                    Valentina.SetActive(true);
                    Principal.SetActive(false);
                    Super.SetActive(false);
                    Saltarin.SetActive(false);
                    Veloz.SetActive(false);
                    Cool.SetActive(false);
                    Trex.SetActive(false);
                    Celular.SetActive(false);
                    break;
                }
            case "cool":
                {
                    Cool.SetActive(true);
                    Principal.SetActive(false);
                    Super.SetActive(false);
                    Saltarin.SetActive(false);
                    Veloz.SetActive(false);
                    Valentina.SetActive(false);
                    Trex.SetActive(false);
                    Celular.SetActive(false);
                    break;
                }
            // Each case turns its own object on first and then the rest off. Adding a model means
            // adding a line to every case.
            case "trex":
                {
                    Trex.SetActive(true);
                    Principal.SetActive(false);
                    Super.SetActive(false);
                    Saltarin.SetActive(false);
                    Veloz.SetActive(false);
                    Valentina.SetActive(false);
                    Cool.SetActive(false);
                    Celular.SetActive(false);
                    break;
                }
            case "celular":
                {
                    Celular.SetActive(true);
                    Principal.SetActive(false);
                    Super.SetActive(false);
                    Saltarin.SetActive(false);
                    Veloz.SetActive(false);
                    Valentina.SetActive(false);
                    Cool.SetActive(false);
                    Trex.SetActive(false);
                    // There is no default branch, so an unknown name leaves the display unchanged.
                    break;
                }







        }






    }
    }
