/*
 * Runs the computer opponent. Each frame it pins its height at -2.21, keeps its distance from the
 * object BB_t-pose, picks random actions and takes damage from the static flags on controlador.
 * Its attacks reach the player by setting controlador.golpesimple, or controlador.caido after a
 * 1.5 s delay, and its guard is exposed through the static cubrio. A 0.2 s timer clears animations
 * and the guard, a 0.5 s timer removes the hit effect, and a 1 s timer re-enables the close-range
 * choice and the projectile. At zero health it sets controlador.victoria and loads scene 2 after
 * five seconds.
 */
using UnityEngine;

public class enemy : MonoBehaviour {
	private Animator animacion;
	private GameObject positionenemy,golper,podert1;
	public GameObject golpe,golpebase,podertbase,podert;
	public static float x=0;
	public static float y;
	private float xg;
	private float dx,Tiempo,trespecial,Tiempo1,Tiempo3;
	/// <summary>
	/// golpedestruido starts true, so nothing is destroyed before the first effect spawns.
	/// </summary>
	private bool golpeefecto,golpedestruido=true;
	public static bool golpeadopoder;
	private float accion;
	public static bool salto;
	public static bool cubrio;
	private float accion2,accion3,accion4,Tiempo2;
	public static bool ataque;
	/// <summary>
	/// kameja starts true, so no projectile is fired before the first 1 s reset.
	/// </summary>
	private bool kameja=true,adelante,limite;
	/// <summary>
	/// Starting health; Start overwrites this 10000 with 1200.
	/// </summary>
	private int vida = 10000;
	public static bool patadaabajo,victoria;
	private bool vaatras,terminado=true;
	private float tiempoatras,tiempocaido;
	private bool concaido;
	// Use this for initialization
	void Start () {
		animacion=GetComponent<Animator>();
		positionenemy=GameObject.Find("BB_t-pose");
		vida = 1200;
		animacion.SetBool("nuevo",true);
		
	}
	
	// Update is called once per frame
	void Update () {
		this.transform.position=new Vector3(this.transform.position.x,-2.21f,0);
		if(vida>0){
		if(!victoria){
		
		// x and xg still hold the previous frame's values here, since they are refreshed further
		// down. Within 2 units, limite stops walking; within 1 unit, the opponent steps right by
		// 1.
		if(x<xg+2){
			limite=true;
			animacion.SetBool("camina",false);
		}else{
			limite=false;
		}
		if(x<xg+1){
			this.transform.position=new Vector3(this.transform.position.x+1,this.transform.position.y,0);
			limite=true;
		}





		// Reacts to the player's projectile flag. A roll below 0.3 guards, 0.4 to 0.8 crouches,
		// and 0.8 to 0.9 fires back if allowed. Only these branches clear controlador.kameja, so
		// any other roll is repeated on the next frame.
		if(controlador.kameja){
			accion=Random.value;
			if(accion<0.3f){
				animacion.SetBool("cubrir",true);
				cubrio=true;
				controlador.kameja=false;

			}
			if(accion>=0.4f&&accion<0.8f){
				animacion.SetBool("agachar",true);
				cubrio=true;
				controlador.kameja=false;
			}
			if(accion>=0.8f&&accion<0.9f&&!kameja){
				animacion.SetBool("kameja",true);
				kameja=true;
				podert1=(GameObject)Instantiate(podert,new Vector3(this.transform.position.x-1,this.transform.position.y+4,0),podertbase.transform.rotation);
				podert1.rigidbody2D.AddForce(new Vector2(-500,0));
				controlador.kameja=false;
			}
		}
		// Delayed knockdown: 1.5 s after the especial choice, controlador.caido is set.
		if(concaido){
			tiempocaido+=1*Time.deltaTime;
			if(tiempocaido>1.5f){
				controlador.caido=true;
				concaido=false;
				tiempocaido=0;
			}
			
		}
		
		if(golpeadopoder){
			golpeadopoder=false;
			animacion.SetBool("golpeado",true);
			vida=vida-20;
			vidaenemy.cadena=vida;
		}

			// tiempoatras is reset only by the 0.7 to 0.8 choice, so a retreat lasts about 1 s.
			tiempoatras+=1*Time.deltaTime;
			if(tiempoatras>1){
				vaatras=false;
			}

		Tiempo1=Tiempo1+1*Time.deltaTime;
		if(Tiempo1>0.5f){
			if(!golpedestruido){
				Destroy(golper);
				golpedestruido=true;
				golpeefecto=false;

				
				
				
			}
			Tiempo1=0;
		}
		Tiempo2+=1*Time.deltaTime;
		if(Tiempo2>=0.2f&&Tiempo2<2){
			
			animacion.SetBool("patada",false);
			animacion.SetBool("noqueado",false);
			animacion.SetBool("golpeado",false);
			animacion.SetBool("agachar",false);
			animacion.SetBool("cubrir",false);
			animacion.SetBool("kameja",false);
			animacion.SetBool("especial",false);
			animacion.SetBool("patada",false);
			animacion.SetBool("puño",false);
			animacion.SetBool("patadaabajo",false);
			animacion.SetBool("atras",false);
			cubrio=false;
			ataque=false;
			Tiempo2=0;
		}
		Tiempo=Tiempo+1*Time.deltaTime;

		if(Tiempo>=1){
			terminado=true;
			Tiempo=0;
			kameja=false;
			salto=false;
			adelante=false;
		}
		
		 x=this.transform.position.x;
		 y=this.transform.position.y;

		if(x>6){
			this.transform.position=new Vector3(6,this.transform.position.y,0);
		}
		xg=positionenemy.transform.position.x;
		dx=x-xg;
		
		// With dx under 4, one choice is made per second and none while retreating. terminado is
		// consumed even when controlador.especial skips the roll. For example, 0.65 falls in (0.6,
		// 0.7]: punch, with ataque and controlador.golpesimple set.
		if(dx<4&&terminado&&!vaatras){
			terminado=false;
			if(!controlador.especial){
			accion3=Random.value;
			if(accion3<=0.2){
				animacion.SetBool("atras",true);
			}
			if(accion3>0.2&&accion3<=0.4){
				animacion.SetBool("especial",true);
				concaido=true;
			}
			if(accion3>0.4&&accion3<=0.5){
				animacion.SetBool("patadaabajo",true);
				ataque=true;
				controlador.golpesimple=true;
			}
			if(accion3>0.5&&accion3<=0.6){
				animacion.SetBool("agachar",true);
				cubrio=true;
			}
			if(accion3>0.6&&accion3<=0.7){
				animacion.SetBool("puño",true);
				ataque=true;
				controlador.golpesimple=true;
			}
			if(accion3>0.7&&accion3<=0.8){
				animacion.SetBool("atras",true);
				vaatras=true;
				tiempoatras=0;
			}
			if(accion3>0.8&&accion3<=0.9){
				animacion.SetBool("cubrir",true);
				cubrio=true;
				}
			if(accion3>0.9&&accion3<=1.0){
				animacion.SetBool("patada",true);
				ataque=true;
			}
			}
			
		}
		// At long range this rolls every frame: walk forward unless blocked, idle, or fire a
		// projectile when not advancing.
		if(dx>4&&!vaatras){
			accion4=Random.value;
			if(accion4<0.4f&&kameja==false&&!limite){
				animacion.SetBool("camina",true);
				adelante=true;
			}
			if(accion4>=0.4f&&accion4<0.7f){
				animacion.SetBool("camina",false);
				animacion.SetBool("kameja",false);
			}
			if(accion4>=0.7f&&accion4<=0.9f&&kameja==false&&!adelante){
				animacion.SetBool("kameja",true);
				kameja=true;
				podert1=(GameObject)Instantiate(podert,new Vector3(this.transform.position.x-1,this.transform.position.y+4,0),podertbase.transform.rotation);
				podert1.rigidbody2D.AddForce(new Vector2(-500,0));
			}
		}
		// An unguarded active especial within 3 units either costs 2 health and is consumed, or is
		// left set and rolled again next frame.
		if(dx<3&&controlador.especial&&!cubrio){
			trespecial=Random.value;
			if(trespecial<0.5f){
			animacion.SetBool("noqueado",true);
			controlador.especial=false;
			vida=vida-2;
			vidaenemy.cadena=vida;
			if(!golpeefecto){
				
				golper=(GameObject)Instantiate(golpe,new Vector3(this.transform.position.x,this.transform.position.y+4.5f,-4),golpebase.transform.rotation);
				golpeefecto=true;
				golpedestruido=false;

				
				
			}
			}else{
				animacion.SetBool("atras",true);
			}
		}
		// controlador.golpe is not cleared here, so every frame it stays set costs 1 health unless
		// guarded; the effect spawns even when guarded.
		if(dx<2&&controlador.golpe){

			if(!cubrio){
			animacion.SetBool("golpeado",true);
			vida=vida-1;
			vidaenemy.cadena=vida;
			}
			if(!golpeefecto){
				
				golper=(GameObject)Instantiate(golpe,new Vector3(this.transform.position.x,this.transform.position.y+4.5f,-4),golpebase.transform.rotation);
				golpeefecto=true;
				golpedestruido=false;
				
				
			}
			
		}
		if(dx<2&&controlador.patadaabajo&&!cubrio){
			animacion.SetBool("golpeado",true);
			vida=vida-6;
			vidaenemy.cadena=vida;
			controlador.patadaabajo=false;
			if(!golpeefecto){
				
				golper=(GameObject)Instantiate(golpe,new Vector3(this.transform.position.x,this.transform.position.y+4.5f,-4),golpebase.transform.rotation);
				golpeefecto=true;
				golpedestruido=false;
				
				
			}
		}
	

	}else{
			animacion.SetBool("patada",false);
			animacion.SetBool("noqueado",false);
			animacion.SetBool("golpeado",false);
			animacion.SetBool("agachar",false);
			animacion.SetBool("cubrir",false);
			animacion.SetBool("kameja",false);
			animacion.SetBool("especial",false);
			animacion.SetBool("patada",false);
			animacion.SetBool("puño",false);
			animacion.SetBool("patadaabajo",false);
			animacion.SetBool("atras",false);
			animacion.SetBool("win",true);
		}
	}else{
			// Defeat: after 5 s of mareado, scene index 2 is loaded.
			animacion.SetBool("patada",false);
			animacion.SetBool("noqueado",false);
			animacion.SetBool("golpeado",false);
			animacion.SetBool("agachar",false);
			animacion.SetBool("cubrir",false);
			animacion.SetBool("kameja",false);
			animacion.SetBool("especial",false);
			animacion.SetBool("patada",false);
			animacion.SetBool("puño",false);
			animacion.SetBool("patadaabajo",false);
			animacion.SetBool("atras",false);
			animacion.SetBool("mareado",true);
			controlador.victoria=true;
			Tiempo3=Tiempo3+1*Time.deltaTime;
			if(Tiempo3>5.0f){
				Application.LoadLevel(2);
			}
		}
	}
}
