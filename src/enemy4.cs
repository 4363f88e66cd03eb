/*
 * Controls a computer-controlled fighter against the object named Boxer1, exchanging state with
 * controlador4 and vidaenemy through static flags. Every frame it fixes its height and keeps a
 * minimum gap. It then handles a kameja signal, subtracts damage, updates its timers and chooses
 * random moves by distance. Public statics like x, y, cubrio and ataque are common to all
 * instances and visible to other scripts. When vida reaches zero it plays mareado, raises
 * controlador4.victoria and loads scene 6 after five seconds.
 */
using UnityEngine;

public class enemy4 : MonoBehaviour {

	private Animator animacion;
	private GameObject positionenemy;
	public GameObject golpe;
	public GameObject golpebase;
	public GameObject podertbase;
	private GameObject golper;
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
	/// Finds the Animator and the object named Boxer1, which must be present since Update reads its
	/// position every frame, and opens the fight with vida at 1200.
	/// </summary>
	void Start () {
		animacion = GetComponent<Animator>();
		positionenemy = GameObject.Find("Boxer1");
		vida=1200;
		animacion.SetBool("nuevo",true);
	}
	
	// Update is called once per frame
	void Update () {
		// The fighter's height is overwritten every frame, leaving x as the only moving
		// coordinate.
		transform.position = new Vector3(transform.position.x,-1.29f,0); 
		if (vida>0){
			if(!victoria){
				// Uses last frame's x and xg, since they are refreshed below. Within 2 units,
				// walking stops and limite prevents the walk roll.
				if (x<xg +2){
					limite = true;
					animacion.SetBool("camina", false);
					
				}
				else{
					limite =false;
				}
				// Within 1 unit, this fighter jumps 1 unit right per frame; for example, xg -1 and
				// x -0.5 give 0.5.
				if (x<xg +1){
					transform.position = new Vector3(transform.position.x+1,transform.position.y,0); 
					limite = true;
				}
						
 				// Reaction to controlador4.kameja: below 0.3 blocks, 0.4 to 0.8 crouches, and 0.8
 				// to 0.9 shoots when the cooldown is off. Only those outcomes clear the flag, so
 				// other rolls retry next frame.
 				if (controlador4.kameja){
					accion = Random.value;
					if (accion <0.3f){
						animacion.SetBool("cubrir",true);
						cubrio = true;
						controlador4.kameja = false;
						
					}
					if(accion >=0.4f && accion< 0.8f){
						animacion.SetBool("agachar", true);
						cubrio = true;
						controlador4.kameja = false;
					}
					
					if(accion >=0.8f && accion<0.9f && kameja == false){
						animacion.SetBool("kameja", true);
						kameja = true;
						// The projectile starts 1 unit left and 4 units up and is pushed left with
						// a force of 500.
						podert1=Instantiate(podert,new Vector3(transform.position.x-1,transform.position.y +4,0),podertbase.transform.rotation) as GameObject;
						podert1.rigidbody2D.AddForce(new Vector2(-500,0));
						controlador4.kameja = false;
						}
				}
				
				// Raised by the especial roll; 1.5 seconds later it sets controlador4.caido once
				// and resets itself.
				if (concaido){
					tiempocaido = tiempocaido + 1*Time.deltaTime;
					if (tiempocaido > 1.5f)
						{
						controlador4.caido = true;
						concaido = false;
						tiempocaido =0;
					}
				}
				
				// Each time this flag is found set it costs 20 vida, and vidaenemy.cadena is
				// updated with every vida change.
				if (golpeadopoder == true){
					golpeadopoder = false;
					animacion.SetBool("golpeado", true);
					vida = vida-20;
					vidaenemy.cadena = vida;
				}
				
				tiempoatras = tiempoatras + 1*Time.deltaTime;
				// A retreat (vaatras) holds for one second from the roll that chose it.
				if (tiempoatras >1){
					vaatras=false;
				}
				
				// Every half second any live hit effect is removed and golpeefecto cleared, so
				// only one exists at a time.
				Tiempo1 = Tiempo1 + 1*Time.deltaTime;
			 if (Tiempo1 >0.5){
					if (golpedestruido == false){
						Destroy(golper);
						golpedestruido = true;
						golpeefecto =false;
							
					}
					Tiempo1 =0;
				}
				
				// About every 0.2 seconds action flags, cubrio and ataque are all cleared, so a
				// chosen move stays active only briefly.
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
				
				// The one-second tick permits a new close-range roll and a new projectile.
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
				// A positive dx means Boxer1 is to the left; for example, x 3 and xg 0 give 3,
				// which falls in the close-range roll.
				dx = x - xg;
				
				// This happens once per second at most and not during a retreat, and terminado is
				// consumed even if controlador4.especial skips the roll. Bands: to 0.2 atras, 0.4
				// especial, 0.5 low kick, 0.6 crouch, 0.7 punch, 0.8 one-second retreat, 0.9
				// block, and above that patada.
				if(dx<4 && terminado == true && vaatras == false){
					terminado = false;
					if(!controlador4.especial)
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
							controlador4.golpesimple = true;
							
						}
						if(accion3>0.5 && accion3<=0.6){
							animacion.SetBool("agachar",true);
							cubrio = true;
						}
						if(accion3>0.6 && accion3<=0.7){
							animacion.SetBool("puño", true);
							ataque = true;
							controlador4.golpesimple = true;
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
				
				// A fresh roll every frame: below 0.4 walks unless on cooldown or limited, and 0.7
				// to 0.9 shoots unless it walked this second. At dx exactly 4 neither range branch
				// runs.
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
				
				// At even odds per frame, this either takes 2 damage and clears
				// controlador4.especial, or plays atras and keeps the flag for next frame.
				if (dx<3 && controlador4.especial == true && cubrio == false){
					trespecial = Random.value;
					if (trespecial<0.5f){
						animacion.SetBool("noqueado", true);
						controlador4.especial = false;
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
				
				// An uncovered fighter loses 1 vida each frame that controlador4.golpe stays up;
				// the hit effect spawns regardless of cover.
				if(dx<2 && controlador4.golpe == true){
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
				if(dx<2 && controlador4.patadaabajo == true && cubrio == false){
					
					animacion.SetBool("golpeado",true);
					vida = vida-6;
					vidaenemy.cadena = vida;
					// Consuming the flag makes the 6-point kick count once.
					controlador4.patadaabajo = false;
					if (golpeefecto == false){
							golper = Instantiate(golpe, new Vector3(transform.position.x,transform.position.y+4.5f,-4),golpebase.transform.rotation)as GameObject;
							golpeefecto = true;
							golpedestruido = false;
					}
				}		
			}
			else{
				// While victoria is set, the fighter only holds the win pose.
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
				// Tiempo3 counts only in this branch. A 20-point hit on vida 15 leaves -5, and
				// scene 6 loads five seconds later.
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
				controlador4.victoria = true;
				Tiempo3 = Tiempo3 + 1*Time.deltaTime;
				if(Tiempo3 > 5){
					Application.LoadLevel(6);
				}
			
		}
		
		
	
		
	
	}
}
