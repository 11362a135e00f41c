/*
 * Drives a side-scrolling runner character. Update pushes it right at velocidadPersonaje once
 * running, raises that speed with distance, reads touch or mouse input to start, jump and shoot,
 * and files screenshots. FixedUpdate refreshes the shot button, the two ground probes and the
 * animator. Much of the state is shared through PlayerPrefs keys (municion, inmortal, vidaPP,
 * crecio, horaloca, perdio), which are read again on each use rather than cached. Trigger contacts
 * end the run or start and clear a timed swamp effect, and landing on ground restores the run
 * speed.
 */
using UnityEngine;

public class ControlandoPersonaje : MonoBehaviour {

    public bool HospSiCorre;
    private float fuerzaSalto = 5.9f;
    private float posicionDedo;
    public int brinco;
    public float comprobandoRadio=0.52f;
    private Vector2 posicionHit;
    /// <summary>
    /// Shot latch. Disparar fires only while this is 0 and then increments it. It goes back to 0
    /// when a touch ends or, on desktop, on every frame the running branch of the input check runs.
    /// </summary>
    private int boom;
    public bool enSuelosPosterior=true;
    private RaycastHit2D hit;
    public bool disparando = true;
    private Touch touchs;
    public GameObject botonshot;
    /// <summary>
    /// Captured in Start. Presses set the scale to this value divided by 1.2 and releases restore
    /// it, so the shrink is never applied twice.
    /// </summary>
    private Vector3 escalaShotInicial;
    float contador;
    public GameObject EfectoPantano;
    private float tiempoPantano;
    private float sPantano;
    public bool pantanoAparecio;
    private Vector3 congelarPosicion;
    private float posicionAnteriorX;
    /// <summary>
    /// Start x for the destello check; it is only set in Start.
    /// </summary>
    private float posicionAnteriorXDestello;
    public float posicionActualX;
    public float velocidadActual;
    public float velocidadPersonaje;
    public bool enSuelosAnterior;
    public bool corriendos;
    /// <summary>
    /// True once the single air jump has been used. FixedUpdate clears it whenever either ground
    /// probe touches ground.
    /// </summary>
    public bool dobleSalto;
    public GameObject objetoDisparar;
    public Vector3 posicionArma;
    Renderer ee;
    public GameObject particle;
    public Vector3 posicionNube;
    /// <summary>
    /// Set in Update every frame and used by the loss handler in OnTriggerEnter2D.
    /// </summary>
    Rigidbody2D rigi;
    public string folderr = "ScreenshotFolder";
    public Transform comprobandoSueloPosterior;
    public Transform comprobandoSueloAnterior;
    public LayerMask mascaraSuelo;
    private Animator animators;
    private AudioSource audios;
    public Transform[] comprobadorS;

    public bool mr;

    public int municiones;
    bool velocidadLoca;
    int foto;
    string archivoFoto;


    //Screenshot

    public bool existeArchivo;

    private void Awake()
    {
        animators = GetComponent<Animator>();
        // horaloca is forced to 0 on every load, so the horaloca checks in the trigger handler
        // start out passing. With no stored ammo the shot button starts hidden.
        PlayerPrefs.SetInt("horaloca", 0);

        if (PlayerPrefs.GetInt("municion") == 0)
        {
            botonshot.SetActive(false);

        }
    }
    // Use this for initialization
    void Start () {


        audios = GetComponent<AudioSource>();
        escalaShotInicial = botonshot.transform.localScale;
        // Both references start at the spawn x, so speed steps and the destello flag are measured
        // from where the character begins.
        posicionAnteriorX = transform.position.x;
        posicionAnteriorXDestello = transform.position.x;


        //Capturar Pantalla
        foto = PlayerPrefs.GetInt("foto");

        congelarPosicion = transform.position;

        velocidadPersonaje = 4.5f;
	}


    public bool perdio;

    /// <summary>
    /// The animator gets PisandoSuelo before the probes are refreshed, so it reflects the previous
    /// physics step. The if/else chain amounts to "either probe touched ground".
    /// </summary>
    private void FixedUpdate()
    {
        ActivarGatillo();
        animators.SetFloat("VelocidadX", GetComponent<Rigidbody2D>().velocity.x);

        //Animacion


        if (enSuelosPosterior)
        {
            animators.SetBool("PisandoSuelo", enSuelosPosterior);

        }
        else if (enSuelosAnterior)
        {
            animators.SetBool("PisandoSuelo", enSuelosAnterior);


        }
        else
        {
            animators.SetBool("PisandoSuelo", false);
        }

        animators.SetBool("Perdedor", perdio);


        // Each probe is a circle of radius 0.2 at its Transform, tested against mascaraSuelo. A
        // hit on either probe counts as grounded and restores the air jump.
        enSuelosPosterior = Physics2D.OverlapCircle(comprobandoSueloPosterior.position, 0.2f, mascaraSuelo);
        enSuelosAnterior = Physics2D.OverlapCircle(comprobandoSueloAnterior.position, 0.2f, mascaraSuelo);

        if (enSuelosPosterior || enSuelosAnterior)
        {
            dobleSalto = false;

        }

    }

    // Update is called once per frame
    public void Update()
    {
        if (PlayerPrefs.GetInt("inmortal")==1)
        {
            // While inmortal is 1, the character is moved 2 units up every frame on top of any
            // physics motion.
            transform.Translate(Vector3.up * 2);

        }
        posicionActualX = transform.position.x;
        rigi = GetComponent<Rigidbody2D>();
        // Spawn points for jump dust (0.5 below centre) and shots (0.6 ahead, 0.12 below).
        posicionNube = new Vector3(transform.position.x, transform.position.y - 0.5f,
       transform.position.z);

        posicionArma = new Vector3(transform.position.x + 0.6f, transform.position.y-0.12f,
       transform.position.z);

        destruirLodo();






        if (corriendos)
        {
            // Overwriting x velocity every frame holds the run at velocidadPersonaje whatever
            // physics did to it, while the current y velocity is kept.
            GetComponent<Rigidbody2D>().velocity = new Vector2(velocidadPersonaje, GetComponent<Rigidbody2D>().velocity.y);

        }

        

        jugarPersonaje();

        capturarPantalla();
    }


    public void destruirLodo()
    {
        if (pantanoAparecio)
        {
            // The timer is reset to 0 when the swamp starts. It hides the effect on the first
            // frame past 3 seconds, about frame 181 at 60 fps.
            tiempoPantano += Time.deltaTime;

            if (tiempoPantano > 3)
            {
                EfectoPantano.SetActive(false);
                pantanoAparecio = false;
            }

        }
    }

    public void capturarPantalla()
    {
        if (Input.GetKeyUp(KeyCode.DownArrow))
        {
            // The counter is loaded from and saved to the foto key, so names keep rising across
            // sessions. For example, a stored 4 gives DralevelPhotos5.png.
            foto++;
            archivoFoto = "DralevelPhotos" + foto + ".png";
            Application.CaptureScreenshot(archivoFoto);
            PlayerPrefs.SetInt("foto", foto);
        }

        // This runs every frame, so the capture is moved into folderr on whichever frame its file
        // is found. Before any capture archivoFoto is null, and File.Exists returns false.
        existeArchivo = System.IO.File.Exists(archivoFoto);
        if (existeArchivo)
        {
            System.IO.Directory.CreateDirectory(folderr);
            System.IO.File.Move(archivoFoto, folderr + "/" + archivoFoto);

        }
    }

    public void ActivarGatillo()
    {

        municiones = PlayerPrefs.GetInt("municion");

        if (PlayerPrefs.GetInt("inmortal")==0)
        {
            if (municiones == 0 || SystemInfo.deviceType.ToString()=="Desktop")
            {
        

    



                // With no ammo, or on any Desktop device, the button stays up for 1.5 s of
                // accumulated time and then hides; with a 0.02 s physics step that is 75 calls.
                // Only the branch that shows the button resets the timer.
                contador = Time.deltaTime + contador;
                if (contador >= 1.5f)
                {

                    botonshot.SetActive(false);

                }
            }
            else
            {
                botonshot.SetActive(true);
                contador = 0;

            }
        }
        else
        {
            botonshot.SetActive(false);

        }
        

    }

    /// <summary>
    /// Acts only while running. The first call with boom at 0 spawns objetoDisparar at posicionArma
    /// and takes one from municion, if municion is above 0. Every running call bumps boom, so later
    /// calls do nothing until input handling resets boom.
    /// </summary>
    public void Disparar(){

        disparando = true;
        if (corriendos)
        { 
     if (boom == 0)
        {
                if (PlayerPrefs.GetInt("municion")>0)
                {

        Instantiate(objetoDisparar, posicionArma, transform.rotation);
                    PlayerPrefs.SetInt("municion", PlayerPrefs.GetInt("municion") - 1);


                }
        }

        boom++;

    }
        
    }

    /// <summary>
    /// Example: starting at x 0 with speed 4.5, passing x 80 gives speed 4.7 and moves the
    /// reference there, so the next step needs another 80 units. At most one step is taken per
    /// call.
    /// </summary>
    public void AumentarVelocidad()
    {
        // Past 320 units from the start, destello is written as 1 on every call, since this
        // reference never moves.
        if (posicionAnteriorXDestello+320<posicionActualX)
        {
            PlayerPrefs.SetInt("destello", 1);

        }


        if (posicionAnteriorX+80 < posicionActualX)
        {
           velocidadPersonaje += 0.2f;
            posicionAnteriorX = posicionActualX;

        }

    }

    public void jugarPersonaje() {

        AumentarVelocidad();

        // The pointer is converted to world space, and a zero-length raycast finds the collider
        // under it; that collider's tag picks the action.
        posicionHit = Camera.main.ScreenToWorldPoint(Input.mousePosition);

        hit = Physics2D.Raycast(posicionHit, Vector2.zero);



        // Loss sets vidaPP to 0, which stops all handheld input here.
        if (SystemInfo.deviceType.ToString() == "Handheld" && PlayerPrefs.GetInt("vidaPP")>0 && Input.touchCount > 0)
        {
            Touch touch = Input.GetTouch(0);
            if (touch.phase == TouchPhase.Began)
            {
                if (hit.collider != null)
                {
           

                    if (hit.collider.tag == "BotonShot" && touch.phase == TouchPhase.Began)
                    {
                        Disparar();
                       

                        botonshot.transform.localScale = escalaShotInicial / 1.2f;

                    }

                
                    // Jumping requires running to be true already, so the tap that starts the run
                    // does not also jump.
                    if (hit.collider.tag != "BotonShot" && hit.collider.tag != "BotonFlecha" && Input.GetMouseButtonDown(0) && corriendos)
                    {
                        // A jump needs either probe to be grounded or the air jump to be unused.
                        // It sets y velocity to fuerzaSalto and keeps the current x speed.
                        if (enSuelosPosterior || enSuelosAnterior || dobleSalto == false)
                        {


                            Instantiate(particle, posicionNube, transform.rotation);
                            if (PlayerPrefs.GetInt("inmortal") == 0)
                            {
                                audios.Play();
                            }
                            GetComponent<Rigidbody2D>().velocity = new Vector2(GetComponent<Rigidbody2D>().velocity.x, fuerzaSalto);


                        // Only a jump taken with both probes off the ground uses up the air jump,
                        // so running off a ledge still leaves one jump.
                        if (enSuelosPosterior==false && enSuelosAnterior==false  && dobleSalto == false)
                        {
                                dobleSalto = true;

                        }

                        }


                    }


                }

                // This comes after the jump check, so a first tap on any collider except
                // HojaInformativa or BotonShot only starts the run.
                if (hit.collider != null && hit.collider.tag != "HojaInformativa" && hit.collider.tag != "BotonShot")
                {
                   

                
                    corriendos = true;
                }



            }
            // Lifting the finger restores the button and clears boom, so the next tap on the
            // button can shoot.
            if (touch.phase == TouchPhase.Ended)
            {
                botonshot.transform.localScale = escalaShotInicial;
                boom = 0;
            }



        }


        // Desktop uses the mouse: left click starts the run or jumps, and right click shoots while
        // running.
        if (SystemInfo.deviceType.ToString() == "Desktop")
        {
            posicionHit = Camera.main.ScreenToWorldPoint(Input.mousePosition);

            hit = Physics2D.Raycast(posicionHit, Vector2.zero);
            if (hit.collider != null)
            {
                if (hit.collider.tag == "BotonShot" && PlayerPrefs.GetInt("inmortal") == 0)
                {
                    if (Input.GetMouseButtonDown(0))
                    {

                        botonshot.transform.localScale = escalaShotInicial / 1.2f;
                    }
                    if (boom == 0)
                    {

                        Disparar();

                    }

                }



                if (hit.collider.tag != "BotonShot")
                {

                    // The button regains its size only when the pointer is over some other
                    // collider.
                    botonshot.transform.localScale = escalaShotInicial;
                }


                if (hit.collider.tag != "HojaInformativa" && PlayerPrefs.GetInt("vidaPP") > 0)
                {
                    if (corriendos )
                    {
                        if (Input.GetMouseButtonDown(1))
                        {
                            Disparar();
                        }

                        // boom is cleared on every running frame, so each right click can fire.
                        boom = 0;

                    }

                    if (Input.GetMouseButtonDown(0))
                    {
                        // When not running, or when over BotonFlecha, a left click falls through
                        // to the else branch and sets running.
                        if (corriendos && Input.GetMouseButtonDown(0) && hit.collider.tag != "BotonFlecha")
                        {
                            if (enSuelosPosterior || enSuelosAnterior || dobleSalto == false)
                            {

                               

                                    Instantiate(particle, posicionNube, transform.rotation);
                                // When generadorInsane is nonzero, the dust still spawns and the
                                // air jump can still be marked, but there is no sound and no
                                // upward velocity.
                                if (PlayerPrefs.GetInt("inmortal") == 0 && PlayerPrefs.GetInt("generadorInsane")==0)
                                {
                                    audios.Play();

                                }

                                if (PlayerPrefs.GetInt("generadorInsane")==0)
                                {
                                    GetComponent<Rigidbody2D>().velocity = new Vector2(GetComponent<Rigidbody2D>().velocity.x, fuerzaSalto);

                                }



                                if (dobleSalto== false && enSuelosAnterior==false && enSuelosPosterior == false)
                                {
                                    dobleSalto = true;

                                }
                            }


                        }
                        else
                        {
                            corriendos = true;

                        }


                    }



                }



            }



        }



    }


    private void OnTriggerEnter2D(Collider2D collider)
    {

        // && binds tighter than ||, so an Enemigo contact always ends the run, while a Virus
        // contact does so only if crecio and horaloca are both 0. A loss stops running, zeroes
        // vidaPP and stores perdio as 1.
        if (collider.gameObject.tag == "Enemigo" || collider.gameObject.tag == "Virus" && PlayerPrefs.GetInt("crecio") == 0 && PlayerPrefs.GetInt("horaloca")==0)
        {
            Debug.Log("FUNCIONA");
            perdio = true;
            PlayerPrefs.SetInt("perdio", 1);
            PlayerPrefs.SetInt("vidaPP", 0);
            corriendos = false;
            // Kinematic and still, physics no longer moves the hero after the loss.
            rigi.isKinematic = true;
            rigi.velocity = Vector2.zero;
        }

        if (collider.gameObject.tag == "VirusReyPantano")
        {
            // The VirusReyPantano is always removed.
            Destroy(collider.gameObject);

          

            // If horaloca is 0, a stored crecio of 1 is spent instead of the swamp; if crecio is
            // 0, the swamp starts and its 3 s timer restarts. If horaloca is nonzero, only the
            // removal happens.
            if (PlayerPrefs.GetInt("crecio") == 1 && PlayerPrefs.GetInt("horaloca") == 0)
            {



                PlayerPrefs.SetInt("crecio", 0);

            }
            else if (PlayerPrefs.GetInt("crecio") == 0 && PlayerPrefs.GetInt("horaloca") == 0)
            {
                pantanoAparecio = true;

                EfectoPantano.SetActive(true);
                tiempoPantano = 0;
            }

        }

        if (collider.gameObject.tag == "Antidoto")
        {

            // An Antidoto ends an active swamp early; otherwise it changes nothing here.
            if (pantanoAparecio)
            {
                EfectoPantano.SetActive(false);
                pantanoAparecio = false;

            }
           



        }



    }

    void OnCollisionEnter2D(Collision2D col)
    {
        if (corriendos)
        {


            // Landing on suelo while running reapplies the run speed at once, rather than waiting
            // for the next Update.
            if (col.gameObject.tag == "suelo")
            {
                GetComponent<Rigidbody2D>().velocity = new Vector2(velocidadPersonaje, GetComponent<Rigidbody2D>().velocity.y);

            }



        }
    }
}
