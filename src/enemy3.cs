/*
 * Drives a computer-controlled fighter that tracks the object named Boxer1 and trades signals with
 * controlador3 and vidaenemy through static flags. Each frame it pins its height and keeps its
 * distance. It then answers a kameja signal, takes damage, ticks its timers and picks random
 * actions depending on how far Boxer1 is. Its public statics (x, y, cubrio, ataque and others) are
 * shared by every instance. Once vida reaches zero it shows mareado, raises controlador3.victoria
 * and loads scene 4 five seconds later.
 */
using UnityEngine;

public class enemy3 : MonoBehaviour {

	private Animator animacion;
	private GameObject positionenemy;
	public GameObject golpe;
	public GameObject golpebase;
	private GameObject golper;
	public GameObject podertbase;
	public GameObject podert;
	private GameObject podert1;
	
	
	public static float x =0;
	public static float y;
	private float xg;
	private float dx;
	private float Tiempo=0;
	private float trespecial;
	private float Tiempo1 =0;
	private float Tiempo3 = 0;
	
	private bool golpeefecto=false;
	public static bool golpeadopoder =false;
	private float accion;
	private bool golpedestruido = true;
	public static bool salto = false;
	public static bool cubrio = false;
	private float accion2;
	private float accion3;
	private float accion4;
	private bool kameja = true;
	private float Tiempo2 =0;
	public static bool ataque = false;
	private bool adelante=false;
	private bool limite = false;
	public static bool patadaabajo=false;
	public static bool victoria=false;
	private bool vaatras = false;
	private float tiempoatras = 0;
	private bool concaido = false;
	private float tiempocaido = 0;
	
	
	private int vida=10000;
	private bool terminado = true;
	
	/// <summary>
	/// Looks up the Animator and the object named Boxer1, which Update needs for every distance
	/// read, and sets vida to 1200 at the start of the fight.
	/// </summary>
	void Start () {
		animacion = GetComponent<Animator>();
		positionenemy = GameObject.Find("Boxer1");
		vida=1200;
		animacion.SetBool("nuevo",true);
	}
	
	// Update is called once per frame
	void Update () {
		// Each frame resets y to a fixed height and z to 0, so only horizontal position changes.
		transform.position = new Vector3(transform.position.x,-1.29f,0); 
		if (vida>0){
			if(!victoria){
				// x and xg still hold last frame's values here, since they are updated later in
				// Update. A gap below 2 halts walking and sets limite.
				if (x<xg +2){
					limite = true;
					animacion.SetBool("camina", false);
					
				}
				else{
					limite =false;
				}
				// A gap below 1 pushes this fighter right by 1 unit per frame; for example, xg 1
				// and x 1.5 give 2.5.
				if (x<xg +1){
					transform.position = new Vector3(transform.position.x+1,transform.position.y,0); 
					limite = true;
				}
						
 				// When controlador3 raises kameja, a roll below 0.3 blocks, 0.4 to 0.8 crouches,
 				// and 0.8 to 0.9 shoots if not on cooldown. Any other outcome leaves the flag up
 				// for another roll next frame.
 				if (controlador3.kameja){
					accion = Random.value;
					if (accion <0.3f){
						animacion.SetBool("cubrir",true);
						cubrio = true;
						controlador3.kameja = false;
						
					}
					if(accion >=0.4f && accion< 0.8f){
						animacion.SetBool("agachar", true);
						cubrio = true;
						controlador3.kameja = false;
					}
					
					if(accion >=0.8f && accion<0.9f && kameja == false){
						animacion.SetBool("kameja", true);
						kameja = true;
						// Spawned 1 unit left and 4 units above this fighter, then given a
						// leftward force of 500.
						podert1=Instantiate(podert,new Vector3(transform.position.x-1,transform.position.y +4,0),podertbase.transform.rotation) as GameObject;
						podert1.rigidbody2D.AddForce(new Vector2(-500,0));
						controlador3.kameja = false;
						}
				}
				
				// Set by the especial action; after 1.5 seconds it signals controlador3.caido
				// once.
				if (concaido){
					tiempocaido = tiempocaido + 1*Time.deltaTime;
					if (tiempocaido > 1.5f)
						{
						controlador3.caido = true;
						concaido = false;
						tiempocaido =0;
					}
				}
				
				// Each raise of this shared flag removes 20 vida, and vidaenemy.cadena receives
				// the new total after every change.
				if (golpeadopoder == true){
					golpeadopoder = false;
					animacion.SetBool("golpeado", true);
					vida = vida-20;
					vidaenemy.cadena = vida;
				}
				
				// A retreat (vaatras) holds for one second from the roll that chose it.
				tiempoatras = tiempoatras + 1*Time.deltaTime;
				if (tiempoatras >1){
					vaatras=false;
				}
				
				// Twice a second a spawned hit effect is destroyed and golpeefecto cleared, so a
				// new one can appear on the next hit.
				Tiempo1 = Tiempo1 + 1*Time.deltaTime;
			 if (Tiempo1 >0.5){
					if (golpedestruido == false){
						Destroy(golper);
						golpedestruido = true;
						golpeefecto =false;
							
					}
					Tiempo1 =0;
				}
				
				// Roughly every 0.2 seconds every action flag is released and cubrio and ataque
				// reset, so blocks and attacks are brief.
				Tiempo2 = Tiempo2 + 1*Time.deltaTime;
				if(Tiempo2 >= 0.2f && Tiempo2<2){
					animacion.SetBool("patada", false);
					animacion.SetBool("noqueado", false);
					animacion.SetBool("golpeado", false);
					animacion.SetBool("agachar",false);
					animacion.SetBool("cubrir", false);
					animacion.SetBool("kameja", false);
					animacion.SetBool("especial", false);
					animacion.SetBool("patada", false);
					animacion.SetBool("puño", false);
					animacion.SetBool("patadaabajo", false);
					animacion.SetBool("atras", false);
					cubrio = false;
					ataque = false;
					Tiempo2 = 0;
				}
				
				// Each second reopens the close-range decision and clears the projectile cooldown.
				Tiempo = Tiempo + 1*Time.deltaTime;
				if (Tiempo >= 1){
					terminado = true;
					Tiempo = 0;
					kameja = false;
					salto = false;
					adelante = false;
					}
				
				
				x = transform.position.x;
				y = transform.position.y;
				
				if (x > 6){
					transform.position = new Vector3(6,transform.position.y,0);	
				}
				xg = positionenemy.transform.position.x;
				// A positive dx means this fighter is right of Boxer1; for example, x 4.5 and xg 1
				// give 3.5, under the close-range limit of 4.
				dx = x - xg;
				
				// This decides at most once a second and not while retreating. terminado drops
				// even if controlador3.especial blocks the roll. Up to 0.2 atras, 0.4 especial,
				// 0.5 low kick, 0.6 crouch, 0.7 punch, 0.8 one-second retreat, 0.9 block, and
				// otherwise patada.
				if(dx<4 && terminado == true && vaatras == false){
					terminado = false;
					if(!controlador3.especial)
					{		
						accion3 = Random.value;
						if (accion3<=0.2){
							animacion.SetBool("atras", true);
							
						}
						if (accion3>0.2 && accion3<=0.4){
							animacion.SetBool("especial", true);
							concaido = true;
							}
						if (accion3>0.4 && accion3<=0.5){
							
							animacion.SetBool("patadaabajo", true);
							ataque = true;
							controlador3.golpesimple = true;
						}
						if(accion3>0.5 && accion3<=0.6){
							animacion.SetBool("agachar",true);
							cubrio = true;
						}
						if(accion3>0.6 && accion3<=0.7){
							animacion.SetBool("puño", true);
							ataque = true;
							controlador3.golpesimple = true;
						}
						if (accion3>0.7 && accion3<=0.8){
							animacion.SetBool("atras", true);
							vaatras = true;
							tiempoatras = 0;
						}
						if(accion3>0.8 && accion3<=0.9){
							animacion.SetBool("cubrir",true);
							cubrio = true;
						}
						if(accion3>0.9 && accion3<=1){
							animacion.SetBool("patada", true);
							ataque = true;
						}
					}
				}
				
				// This decides every frame: below 0.4 walks forward if allowed, 0.4 to 0.7 stops,
				// and 0.7 to 0.9 shoots unless it already advanced this second. A dx of exactly 4
				// triggers neither range.
				if(dx>4 && vaatras == false){
					accion4 = Random.value;
					if (accion4<0.4f && kameja == false && limite == false){
						animacion.SetBool("camina",true);
						adelante = true;
						}
					
					if(accion4 >=0.4f && accion4 <0.7f){
						animacion.SetBool("camina", false);
						animacion.SetBool("kameja",false);
						}
					if(accion4 >=0.7f && accion4<=0.9f && kameja == false && adelante == false){
						animacion.SetBool("kameja", true);
						kameja = true;
						podert1=Instantiate(podert,new Vector3(transform.position.x-1,transform.position.y +4,0),podertbase.transform.rotation) as GameObject;
						podert1.rigidbody2D.AddForce(new Vector2(-500,0));
						
						}
				}
				
				// Each eligible frame either takes 2 damage and consumes controlador3.especial, or
				// plays atras and rolls again, at even odds.
				if (dx<3 && controlador3.especial == true && cubrio == false){
					trespecial = Random.value;
					if (trespecial<0.5f){
						animacion.SetBool("noqueado", true);
						controlador3.especial = false;
						vida = vida-2;
						vidaenemy.cadena = vida;
						if (golpeefecto == false){
							golper = Instantiate(golpe, new Vector3(transform.position.x,transform.position.y+4.5f,-4),golpebase.transform.rotation)as GameObject;
							golpeefecto = true;
							golpedestruido = false;
						}
					}
					else{
						animacion.SetBool("atras", true);
						}
				}
				
				// While controlador3.golpe stays raised, an uncovered fighter loses 1 vida every
				// frame; the effect spawns even when covered.
				if(dx<2 && controlador3.golpe == true){
					if (cubrio == false){
						animacion.SetBool("golpeado",true);
						vida = vida-1;
						vidaenemy.cadena = vida;
					}
					if (golpeefecto == false){
							golper = Instantiate(golpe, new Vector3(transform.position.x,transform.position.y+4.5f,-4),golpebase.transform.rotation)as GameObject;
							golpeefecto = true;
							golpedestruido = false;
					}
				}
				if(dx<2 && controlador3.patadaabajo == true && cubrio == false){
					
					animacion.SetBool("golpeado",true);
					vida = vida-6;
					vidaenemy.cadena = vida;
					// Resetting the flag limits this 6-point hit to one application.
					controlador3.patadaabajo = false;
					if (golpeefecto == false){
							golper = Instantiate(golpe, new Vector3(transform.position.x,transform.position.y+4.5f,-4),golpebase.transform.rotation)as GameObject;
							golpeefecto = true;
							golpedestruido = false;
					}
				}		
			}
			else{
				// With victoria set, all actions stop and the win pose holds.
				animacion.SetBool("patada", false);
				animacion.SetBool("noqueado", false);
				animacion.SetBool("golpeado", false);
				animacion.SetBool("agachar",false);
				animacion.SetBool("cubrir", false);
				animacion.SetBool("kameja", false);
				animacion.SetBool("especial", false);
				animacion.SetBool("patada", false);
				animacion.SetBool("puño", false);
				animacion.SetBool("patadaabajo", false);
				animacion.SetBool("atras", false);
				animacion.SetBool("win", true);
			
			}
		}
		else{
				// Only this branch advances Tiempo3. A 6-point kick on vida 4 leaves -2, and scene
				// 4 loads after five more seconds.
				animacion.SetBool("patada", false);
				animacion.SetBool("noqueado", false);
				animacion.SetBool("golpeado", false);
				animacion.SetBool("agachar",false);
				animacion.SetBool("cubrir", false);
				animacion.SetBool("kameja", false);
				animacion.SetBool("especial", false);
				animacion.SetBool("patada", false);
				animacion.SetBool("puño", false);
				animacion.SetBool("patadaabajo", false);
				animacion.SetBool("atras", false);
				animacion.SetBool("mareado", true);
				controlador3.victoria = true;
				Tiempo3 = Tiempo3 + 1*Time.deltaTime;
				if(Tiempo3 > 5){
					Application.LoadLevel(4);
				}
		}
	
	}
}
