/*
 * Drives the player fighter from on-screen buttons and settles damage that other scripts report
 * through public static flags. Update runs its timers first, then, while alive and not victorious,
 * publishes its position in x and y, keeps a gap to the enemy object, samples input and subtracts
 * health for each pending hit flag. A 0.2 second tick resets every animator bool and reopens
 * input, and a one-second tick clears the action flags that other scripts read. Once victoria is
 * set the win pose plays; at zero health the dazed pose plays, enemy.victoria is set and scene 5
 * loads after five seconds.
 */
using UnityEngine;
using UnityEngine.UI;


public class controlador : MonoBehaviour {

	/// <summary>
	/// Found by name in Start; Update reads its x every frame, so it must stay in the scene.
	/// </summary>
	private GameObject positionenemy;
	public static float y;
	/// <summary>
	/// xg holds the enemy's x for the spacing check.
	/// </summary>
	private float xg,dx;
	/// <summary>
	/// Counts toward the one-second reset of the shared action flags.
	/// </summary>
	private float Tiempo =0;
	public  GameObject egolper;
	public  GameObject egolperbase;
	/// <summary>
	/// The single hit effect alive at a time; the 0.2 second tick destroys it.
	/// </summary>
	private GameObject egolpe;
	public  GameObject balla;
    /// <summary>
    /// Each button needs a BoxCollider2D, read in Start and tested with OverlapPoint during input.
    /// </summary>
    public GameObject botoncubrir;
    public GameObject botoncaminar;
    public GameObject botonsaltar;
    public GameObject botonatras;
    public GameObject bpatadaabajo;
    public GameObject botonbloquear;
    public GameObject botonpuño;
    public GameObject botonataquee;
    public GameObject botonpoder;
    public GameObject poderk;
    public GameObject poderbase;
    /// <summary>
    /// Last projectile fired; it receives a rightward force when created.
    /// </summary>
    private GameObject poder1;
    private BoxCollider2D presionocubrir;
    private BoxCollider2D presionocaminar;
    private BoxCollider2D presionosaltar;
    private BoxCollider2D presionoatras;
    private BoxCollider2D presionopatadabajo;
    private BoxCollider2D presionobloquear;
    private BoxCollider2D presionopuño;
    private BoxCollider2D presionoataquee;
    private BoxCollider2D presionopoder;
	/// <summary>
	/// Set by the botoncubrir kick; while true, kick, punch and special cannot start. The
	/// one-second tick clears it.
	/// </summary>
	public static bool golpe = false;
	/// <summary>
	/// Set by the low-kick button or 0.5 seconds after a punch; blocks another low kick until the
	/// one-second tick.
	/// </summary>
	public static bool patadaabajo = false;
	private Animator animacion;
	private bool cubrir = false;
     public static bool salto = false;
     /// <summary>
     /// While true, golpeadopoder, caido and golpesimple are cleared without costing health. The
     /// cover and low buttons set it.
     /// </summary>
     public static bool cubrio = false;
     public static bool especial = false;
        /// <summary>
        /// Raised by ballac when a projectile lands; Update consumes it and costs 3 health.
        /// </summary>
        public static bool golpeadopoder = false;
        public static bool kameja = false;
        public static bool caido = false;
     /// <summary>
     /// When set, Update stops gameplay and shows the win animation instead.
     /// </summary>
     public static bool victoria = false;
       private float Tiempo3 = 0;
        /// <summary>
        /// Costs 1 health when consumed; it is cleared on consumption or at the one-second tick.
        /// </summary>
        public static bool golpesimple = false;
        private bool golpeefecto = false;
        /// <summary>
        /// Together these keep at most one hit effect: golpeefecto blocks spawning and
        /// golpedestruido marks that egolpe needs destroying.
        /// </summary>
        private bool golpedestruido = false;
        /// <summary>
        /// Drives the 0.2 second tick that resets animations and reopens input.
        /// </summary>
        private float Tiempo1 = 0;
        /// <summary>
        /// While true no new projectile can be fired; barreras or the one-second tick clears it.
        /// </summary>
        public static bool kameja1 = false;
        /// <summary>
        /// Once true, input is ignored until the next 0.2 second tick clears it.
        /// </summary>
        private bool tocada = false;
    private bool animapatada = false;
    private float tiempopatada =0;
    private bool animacaido = false;
    private float tiempocaido =0;
    /// <summary>
    /// vaespecial waits just over one second before raising especial.
    /// </summary>
    private bool vaespecial = false;
    private float tiempoespe = 0;
	/// <summary>
	/// Public copy of this fighter's x, refreshed each frame while alive; ballac reads it.
	/// </summary>
	public static float x =0;
	private int vida = 1000;

	void Start () {
		// Health actually starts at 700 here, replacing the field's initial 1000.
		vida = 700;
        presionocubrir = botoncubrir.GetComponent<BoxCollider2D>();
        presionocaminar = botoncaminar.GetComponent<BoxCollider2D>();
        presionosaltar = botonsaltar.GetComponent<BoxCollider2D>();
        presionoatras = botonatras.GetComponent<BoxCollider2D>();
        presionopatadabajo = bpatadaabajo.GetComponent<BoxCollider2D>();
        presionobloquear = botonbloquear.GetComponent<BoxCollider2D>();
        presionopuño = botonpuño.GetComponent<BoxCollider2D>();
        presionoataquee = botonataquee.GetComponent<BoxCollider2D>();
        presionopoder = botonpoder.GetComponent<BoxCollider2D>();
        // An active object with exactly this name must exist, or Update fails on every frame that
        // reads it.
        positionenemy = GameObject.Find("Boxer_01d");
		animacion = GetComponent<Animator> ();
		// Start throws if any button or the Animator is unassigned.
		animacion.SetBool("nuevo",true);
        
	}
	void Update(){


        // Raises especial just over a second after the special button; the one-second tick may
        // clear it soon after.
        if (vaespecial)
        {
            tiempoespe = tiempoespe + 1f * Time.deltaTime;
            if (tiempoespe > 1f)
            {
                especial = true;
                vaespecial = false;
                tiempoespe = 0f;
            }
        }

        // Knockdown lock: for 1.5 seconds, kicks, punches, specials and shots are refused.
        if (animacaido)
        {
            tiempocaido = tiempocaido + 1f * Time.deltaTime;
            if (tiempocaido > 1.5f)
            {
                animacaido = false;
                tiempocaido = 0f;
            }
        }
        // A punch raises patadaabajo half a second later instead of at once.
        if (animapatada)
        {
            tiempopatada = tiempopatada + 1f * Time.deltaTime;
            if (tiempopatada > 0.5f)
            {
                patadaabajo = true;
                tiempopatada = 0f;
                animapatada = false;
            }
        }
        // Every 0.2 s: remove a pending hit effect, drop every animation bool and allow input
        // again. Each pressed pose therefore shows for at most about 0.2 s.
        Tiempo1 = Tiempo1 + 1f * Time.deltaTime;
        if (Tiempo1 > 0.2f)
        {
            if (!golpedestruido)
            {
                Destroy(egolpe);
                golpedestruido = true;
                golpeefecto = false;
            }
            animacion.SetBool("patada", false);
            animacion.SetBool("evento", false);
            animacion.SetBool("camina", false);
            animacion.SetBool("agachar", false);
            animacion.SetBool("atras", false);
            animacion.SetBool("patadaabajo", false);
            animacion.SetBool("cubrir", false);
            animacion.SetBool("puño", false);
            animacion.SetBool("especial", false);
            animacion.SetBool("kameja", false);
            animacion.SetBool("golpeado", false);
            animacion.SetBool("noqueado", false);
            tocada = false;
            Tiempo1 = 0f;
        }

        // Health at or below zero skips all gameplay, including the position export and the
        // one-second flag reset.
        if (vida > 0) {
            if (!victoria)
            {
                x = transform.position.x;
                y = transform.position.y;
                xg = positionenemy.transform.position.x;
                dx = xg - x;
                // Keeps the player at least half a unit left of the enemy; with the enemy at 3 and
                // the player at 2.8, the player moves back to 2.3.
                if (x > xg - 0.5f)
                {
                    transform.position = new Vector3(transform.position.x - 0.5f, transform.position.y, 0f);
                }
                // This check uses x from before the push above, so a player at -6.2 goes to -5.
                if (x < -6)
                {
                    transform.position = new Vector3(-5f, transform.position.y, 0f);
                }


                // Input runs after the position checks, so the back button's -6 clamp can override
                // the -5 one.
                tocandopantalla();

                // Each damage flag is cleared every frame, whether or not it cost health, so a
                // blocked hit is not saved for later.
                if (golpeadopoder && !cubrio)
                {
                    animacion.SetBool("golpeado", true);
                    vida = vida - 3;
                    // Every health change is copied into vidacontroles.cadena.
                    vidacontroles.cadena = vida;
                }
                golpeadopoder = false;
                // A knockdown costs 6 health, starts the 1.5 second lock and spawns a hit effect
                // 4.5 units up if none exists.
                if (caido && !cubrio)
                {
                    animacion.SetBool("noqueado", true);
                    animacaido = true;
                    vida = vida - 6;
                    vidacontroles.cadena = vida;
                    if (!golpeefecto)
                    {
                        egolpe = (GameObject)Instantiate(egolper, new Vector3(transform.position.x, transform.position.y + 4.5f, -6), egolperbase.transform.rotation);
                        golpeefecto = true;
                        golpedestruido = false;
                    }
                }
                caido = false;
                if (golpesimple && !cubrio)
                {
                    animacion.SetBool("golpeado", true);
                    vida = vida - 1;
                    vidacontroles.cadena = vida;
                    caido = false;
                    golpesimple = false;
                    if (!golpeefecto)
                    {
                        egolpe = (GameObject)Instantiate(egolper, new Vector3(transform.position.x, transform.position.y + 4.5f, -6), egolperbase.transform.rotation);
                        golpeefecto = true;
                        golpedestruido = false;
                    }
                }


                // Once a second, all shared action flags drop, which lets new attacks and shots
                // start and removes cover.
                Tiempo = Tiempo + 1f * Time.deltaTime;
                if (Tiempo >= 1f)
                {
                    Tiempo = 0;
                    golpe = false;
                    patadaabajo = false;
                    cubrir = false;
                    kameja1 = false;
                    especial = false;
                    cubrio = false;
                    salto = false;
                    golpesimple = false;
                }
            }
            else
            {
                // Victory branch: clears every action animation and keeps win set while victoria
                // stays true.
                animacion.SetBool("patada", false);
                animacion.SetBool("evento", false);
                animacion.SetBool("camina", false);
                animacion.SetBool("agachar", false);
                animacion.SetBool("atras", false);
                animacion.SetBool("patadaabajo", false);
                animacion.SetBool("cubrir", false);
                animacion.SetBool("puño", false);
                animacion.SetBool("especial", false);
                animacion.SetBool("kameja", false);
                animacion.SetBool("golpeado", false);
                animacion.SetBool("noqueado", false);
                animacion.SetBool("win", true);
            }
        }
        else
        {
            // Defeat: dazed animation, enemy.victoria set, then build index 5 loads once more than
            // five seconds have accumulated here.
            animacion.SetBool("patada", false);
            animacion.SetBool("evento", false);
            animacion.SetBool("camina", false);
            animacion.SetBool("agachar", false);
            animacion.SetBool("atras", false);
            animacion.SetBool("patadaabajo", false);
            animacion.SetBool("cubrir", false);
            animacion.SetBool("puño", false);
            animacion.SetBool("especial", false);
            animacion.SetBool("kameja", false);
            animacion.SetBool("golpeado", false);
            animacion.SetBool("noqueado", false);
            animacion.SetBool("mareado", true);
            enemy.victoria = true;
            Tiempo3 = Tiempo3 + 1f * Time.deltaTime;
            if (Tiempo3>5)
            {
                Application.LoadLevel(5);
            }
        }



}
    /// <summary>
    /// Reads the buttons at most once per 0.2 second window and sets animations and shared flags
    /// for every button under the point, so several can trigger together.
    /// </summary>
    public void tocandopantalla() { 
        if (!tocada)
        {
            // Counts touches that are still active; ended or canceled ones do not count.
            int fingers = 0;
            foreach (Touch touch in Input.touches)
            {
                if (touch.phase != TouchPhase.Ended && touch.phase != TouchPhase.Canceled)
                {
                    fingers++;
                }
            }
            if (fingers > 0 || Input.GetMouseButtonDown(0))
            {
                // The world point always comes from Input.mousePosition, for touch and mouse input
                // alike.
                Vector3 worldpoint = Camera.main.ScreenToWorldPoint(Input.mousePosition);
                Vector2 touchpos = new Vector2(worldpoint.x, worldpoint.y);
                // tocopatada comes from botoncubrir's collider and starts the kick.
                bool tocopatada = presionocubrir.OverlapPoint(touchpos);
                bool tococaminar = presionocaminar.OverlapPoint(touchpos);
                bool tocosaltar = presionosaltar.OverlapPoint(touchpos);
                bool tocopatras = presionoatras.OverlapPoint(touchpos);
                bool tocopatadabajo = presionopatadabajo.OverlapPoint(touchpos);
                bool tococubrir = presionobloquear.OverlapPoint(touchpos);
                bool tocopunio = presionopuño.OverlapPoint(touchpos);
                bool tocoataque = presionoataquee.OverlapPoint(touchpos);
                bool tocopoder = presionopoder.OverlapPoint(touchpos);
                if (tocopatada && !golpe && !animacaido)
                {
                    animacion.SetBool("patada", true);
                    golpe = true;
                }
                if (tococaminar)
                {
                    animacion.SetBool("camina", true);
                }
                // The salto button plays agachar and sets cubrio, so it protects like the cover
                // button.
                if (tocosaltar)
                {
                    animacion.SetBool("agachar", true);
                    cubrio = true;
                    cubrir = true;

                }
                if (tocopatras)
                {

                    animacion.SetBool("atras", true);
                    // Uses the x exported before the position checks; below -6 the player is set
                    // to exactly -6.
                    if (x < -6)
                    {
                        transform.position = new Vector3(-6f, transform.position.y, 0f);
                    }
                }
                if (tocopatadabajo && !animacaido && !patadaabajo)
                {
                    animacion.SetBool("patadaabajo", true);
                    patadaabajo = true;
                }
                if (tococubrir)
                {
                    animacion.SetBool("cubrir", true);
                    cubrir = true;
                    cubrio = true;
                }
                // The punch only sets animapatada; its effect on patadaabajo arrives half a second
                // later.
                if (tocopunio && !animacaido && !golpe)
                {
                    animacion.SetBool("puño", true);
                    animapatada = true;
                }
                if (tocoataque && !animacaido && !golpe)
                {
                    animacion.SetBool("especial", true);
                    vaespecial = true;
                }
                // Spawns poderk 2 units right and 4 up, pushed with a force of 500 along +x;
                // kameja1 blocks a second shot until cleared.
                if (tocopoder && !animacaido && !kameja1)
                {
                    animacion.SetBool("kameja", true);
                    kameja = true;
                    kameja1 = true;
                    poder1 = (GameObject)Instantiate(poderk, new Vector3(transform.position.x + 2.0f, transform.position.y + 4f, 0), poderbase.transform.rotation);
                    poder1.rigidbody2D.AddForce(new Vector2(500,0));
                }

            }

            // Set even when nothing was pressed, so input is sampled only on the frame right after
            // each 0.2 second reset.
            tocada = true;
        
        }
    }

}
