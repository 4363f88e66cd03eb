/*
 * Runs one computer-controlled fighter each frame from its distance to the object named Boxer1 and
 * from static flags on controlador2 and vidaenemy. Update fixes the height and keeps a gap to
 * Boxer1. It then reacts to a kameja signal, applies damage, advances its timers and rolls random
 * actions by distance. Public static fields such as x, y, cubrio and ataque are shared by all
 * instances and readable by other scripts. At zero vida it plays mareado, sets
 * controlador2.victoria and loads scene 3 after five seconds.
 */
using UnityEngine;

public class enemy2 : MonoBehaviour {

	private Animator animacion;
	private GameObject positionenemy;
	public GameObject golpe;
	public GameObject golpebase;
	private GameObject golper;
	private GameObject podert1;
	public GameObject podertbase;
	public GameObject podert;
	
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
	/// Caches the Animator and the object named Boxer1, which must exist in the scene because every
	/// distance check reads its position, and starts each fight with vida at 1200.
	/// </summary>
	void Start () {
		animacion = GetComponent<Animator>();
		positionenemy = GameObject.Find("Boxer1");
		vida=1200;
		animacion.SetBool("nuevo",true);
	}
	
	// Update is called once per frame
	void Update () {
		// Height is forced every frame, so only x ever moves.
		transform.position = new Vector3(transform.position.x,-0.9571241f,0); 
		if (vida>0){
			if(!victoria){
				// These checks read x and xg from the previous frame, because both are refreshed
				// further down. Under 2 units apart, walking stops and limite blocks the walk roll
				// at range.
				if (x<xg +2){
					limite = true;
					animacion.SetBool("camina", false);
					
				}
				else{
					limite =false;
				}
				// Under 1 unit apart, this fighter is shoved 1 unit right each frame; for example,
				// xg 0 and x 0.5 give 1.5.
				if (x<xg +1){
					transform.position = new Vector3(transform.position.x+1,transform.position.y,0); 
					limite = true;
				}
						
 				// Reaction roll: below 0.3 blocks, 0.4 to 0.8 crouches, and 0.8 to 0.9 fires a
 				// projectile if the local kameja cooldown is off. Only these outcomes clear
 				// controlador2.kameja, so any other roll repeats next frame.
 				if (controlador2.kameja){
					accion = Random.value;
					if (accion <0.3f){
						animacion.SetBool("cubrir",true);
						cubrio = true;
						controlador2.kameja = false;
						
					}
					if(accion >=0.4f && accion< 0.8f){
						animacion.SetBool("agachar", true);
						cubrio = true;
						controlador2.kameja = false;
					}
					
					if(accion >=0.8f && accion<0.9f && kameja == false){
						animacion.SetBool("kameja", true);
						kameja = true;
						// The projectile spawns 1 unit left and 4 units up, then is pushed left by
						// a force of 500.
						podert1=Instantiate(podert,new Vector3(transform.position.x-1,transform.position.y +4,0),podertbase.transform.rotation) as GameObject;
						podert1.rigidbody2D.AddForce(new Vector2(-500,0));
						controlador2.kameja = false;
						}
				}
				
				// The especial roll sets concaido; 1.5 seconds later controlador2.caido is raised
				// once.
				if (concaido){
					tiempocaido = tiempocaido + 1*Time.deltaTime;
					if (tiempocaido > 1.5f)
						{
						controlador2.caido = true;
						concaido = false;
						tiempocaido =0;
					}
				}
				
				// This flag is only cleared here, and each raise costs 20 vida. vidaenemy.cadena
				// mirrors every change to vida in this method.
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
				
				// Every half second a live hit effect is destroyed and golpeefecto is cleared, so
				// at most one effect exists at a time.
				Tiempo1 = Tiempo1 + 1*Time.deltaTime;
			 if (Tiempo1 >0.5){
					if (golpedestruido == false){
						Destroy(golper);
						golpedestruido = true;
						golpeefecto =false;
							
					}
					Tiempo1 =0;
				}
				
				// About every 0.2 seconds all action flags drop and cubrio and ataque reset, so a
				// chosen block or attack lasts at most that long.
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
				
				// Once per second terminado reopens the close-range roll and kameja is cleared,
				// which allows one projectile per second from either path.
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
				// dx is positive when this fighter is right of Boxer1; for example, x 5 and xg 2
				// give 3, which takes the close-range roll.
				dx = x - xg;
				
				// This runs at most once per second and never during a retreat. terminado is
				// cleared even when controlador2.especial skips the roll. Bands: up to 0.2 atras,
				// 0.4 especial, 0.5 low kick, 0.6 crouch, 0.7 punch, 0.8 one-second retreat, 0.9
				// block, and above that patada.
				if(dx<4 && terminado == true && vaatras == false){
					terminado = false;
					if(!controlador2.especial)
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
							controlador2.golpesimple = true;
							
						}
						if(accion3>0.5 && accion3<=0.6){
							animacion.SetBool("agachar",true);
							cubrio = true;
						}
						if(accion3>0.6 && accion3<=0.7){
							animacion.SetBool("puño", true);
							ataque = true;
							controlador2.golpesimple = true;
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
				
				
				// This rolls every frame: below 0.4 it walks unless on cooldown or limite is set,
				// and 0.7 to 0.9 fires unless it walked forward this second. A dx of exactly 4
				// matches neither this branch nor the close one.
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
				
				// Each frame in range has an even chance to take 2 damage and clear
				// controlador2.especial, or to play atras and try again next frame.
				if (dx<3 && controlador2.especial == true && cubrio == false){
					trespecial = Random.value;
					if (trespecial<0.5f){
						animacion.SetBool("noqueado", true);
						controlador2.especial = false;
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
				
				// Costs 1 vida per frame while controlador2.golpe stays up and cubrio is false;
				// the hit effect spawns even through a block.
				if(dx<2 && controlador2.golpe == true){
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
				// Clearing controlador2.patadaabajo makes this 6-point hit land once.
				if(dx<2 && controlador2.patadaabajo == true && cubrio == false){
					
					animacion.SetBool("golpeado",true);
					vida = vida-6;
					vidaenemy.cadena = vida;
					controlador2.patadaabajo = false;
					if (golpeefecto == false){
							golper = Instantiate(golpe, new Vector3(transform.position.x,transform.position.y+4.5f,-4),golpebase.transform.rotation)as GameObject;
							golpeefecto = true;
							golpedestruido = false;
					}
				}			
			}
			else{
				// While victoria is set, only the win pose plays; no movement, damage or timer
				// runs.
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
				// Tiempo3 advances only here. A 20-point hit on vida 2 leaves -18, and scene 3
				// loads five seconds later.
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
				controlador2.victoria = true;
				Tiempo3 = Tiempo3 + 1*Time.deltaTime;
				if(Tiempo3 > 5){
					Application.LoadLevel(3);
				}
			
		}
		
		
	
		
	
	}
}
