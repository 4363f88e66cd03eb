/*
 * Drives the player's fighter in the third fight from screen taps and from static flags shared
 * with other scripts. Each Update runs three delayed actions, then every 0.2 s clears the Animator
 * flags and lets input be read again. While alive and not yet winning, it keeps away from
 * "Boxer3", handles one tap per window, subtracts hit damage and shows it through
 * vidacontroles.cadena, and drops its action flags each second. At 0 health it turns dizzy, sets
 * enemy3.victoria and after 5 s loads level 5.
 */
using UnityEngine;
using UnityEngine.UI;
public class controlador3 : MonoBehaviour{
	private GameObject positionenemy;
	private GameObject poder1;
	/// <summary>
	/// x and y are static and rewritten from this fighter's position each frame; like every static
	/// here, they keep their values when a level is built again.
	/// </summary>
	public static float x=0;
	public static float y;
	private float xg;
	private float dx,Tiempo,Tiempo3;
	public GameObject egolper,egolperbase;
	private GameObject egolpe;
	public GameObject balla,botoncubrir,botoncaminar,botonsaltar,botonatras,bpatadaabajo,botonbloquear,botonpuño,botonataquee,botonpoder;
	public GameObject poderk,poderbase;
	private BoxCollider2D presionocubrir,presionocaminar,presionosaltar,presionoatras,presionopatadabajo,presionobloquear,presionopuño,presionoataquee,presionopoder;
	public static bool golpe,golpesimple,patadaabajo;
	private bool golpeefecto,golpedestruido;
	private Animator animacion;
	private bool cubrir;
	public static bool salto,cubrio,especial;
	public static bool golpeadopoder;
	private int vida = 1000;
	public static bool kameja,kameja1;
	private float Tiempo1;
	public static bool caido;
	public static bool victoria;
	/// <summary>
	/// tocada is set once tocandopantalla has looked at input and cleared only by the 0.2-second
	/// block in Update, so input is read at most once per window.
	/// </summary>
	private bool tocada;
	private bool animapatada,animacaido;
	private float tiempopatada,tiempocaido;
	private bool vaespecial;
	private float tiempoespe;
	// Use this for initialization
	void Start () {
		vida = 700;
		presionocubrir=botoncubrir.GetComponent<BoxCollider2D>();
		presionocaminar=botoncaminar.GetComponent<BoxCollider2D>();
		presionosaltar=botonsaltar.GetComponent<BoxCollider2D>();
		presionoatras=botonatras.GetComponent<BoxCollider2D>();
		presionopatadabajo=bpatadaabajo.GetComponent<BoxCollider2D>();
		presionobloquear=botonbloquear.GetComponent<BoxCollider2D>();
		presionopuño=botonpuño.GetComponent<BoxCollider2D>();
		presionoataquee=botonataquee.GetComponent<BoxCollider2D>();
		presionopoder=botonpoder.GetComponent<BoxCollider2D>();
		// Looks the opponent up by object name once; the scene must contain an object called
		// "Boxer3" or the per-frame distance read fails.
		positionenemy=GameObject.Find("Boxer3");
		animacion=GetComponent<Animator>();
		animacion.SetBool("nuevo",true);
		

	}
	
	// Update is called once per frame
	void Update () {
		if(vaespecial){
			tiempoespe+=1*Time.deltaTime;
			if(tiempoespe>1){
				especial=true;
				vaespecial=false;
				tiempoespe=0;
			}
		}
		// After a knockdown, animacaido bars the kick, low kick, punch, special and blast taps for
		// just over 1.5 s.
		if(animacaido){
			tiempocaido+=1*Time.deltaTime;
			if(tiempocaido>1.5f){
				animacaido=false;
				tiempocaido=0;
			}

		}
		// A punch tap raises patadaabajo, not golpe, only once just over 0.5 s has passed.
		if(animapatada){
			tiempopatada+=1*Time.deltaTime;
			if(tiempopatada>0.5f){
				patadaabajo=true;
				tiempopatada=0;
				animapatada=false;
			}
			
		}
		Tiempo1=Tiempo1+1*Time.deltaTime;
		if(Tiempo1>0.2f){
			if(!golpedestruido){
				Destroy(egolpe);
				golpedestruido=true;
				golpeefecto=false;			
								
				
			}
			animacion.SetBool("patada",false);
			animacion.SetBool("evento",false);
			animacion.SetBool("camina",false);
			animacion.SetBool("agachar",false);
			animacion.SetBool("atras",false);
			animacion.SetBool("patadaabajo",false);
			animacion.SetBool("cubrir",false);
			animacion.SetBool("puño",false);
			animacion.SetBool("especial",false);
			animacion.SetBool("kameja",false);
			animacion.SetBool("golpeado",false);
			animacion.SetBool("noqueado",false);
			tocada=false;
			Tiempo1=0;
		}	


		if(vida>0){
		if(!victoria){

		x=this.transform.position.x;
		y=this.transform.position.y;
		xg=positionenemy.transform.position.x;
		dx=xg-x;
		if(x>xg-0.5f){
			this.transform.position=new Vector3(this.transform.position.x-0.5f,this.transform.position.y,0);
			
		}
		// Past -6 the player is put back at -5: from -6.3 it jumps to -5, a full unit inside the
		// limit.
		if(x<-6){
			this.transform.position=new Vector3(-5,this.transform.position.y,0);
		}
		tocandopantalla();

		if(golpeadopoder&&!cubrio){
			animacion.SetBool("golpeado",true);
			vida=vida-9;
			vidacontroles.cadena=vida;
		}
		golpeadopoder=false;
		// A knockdown costs 18 for each frame caido is set, and spawns at most one hit effect, 4.5
		// up at z -6, until the 0.2-second block destroys it.
		if(caido&&!cubrio){
			animacion.SetBool("noqueado",true);
			animacaido=true;
			vida=vida-18;
			vidacontroles.cadena=vida;
			if(!golpeefecto){
				egolpe=(GameObject)Instantiate(egolper,new Vector3(this.transform.position.x,this.transform.position.y+4.5f,-6),egolperbase.transform.rotation);
				golpeefecto=true;
				golpedestruido=false;
				


			}
			
			
		}
		caido=false;
		if(golpesimple&&!cubrio){
			animacion.SetBool("golpeado",true);
			vida=vida-3;
			vidacontroles.cadena=vida;
			caido=false;
			golpesimple=false;
			if(!golpeefecto){
				egolpe=(GameObject)Instantiate(egolper,new Vector3(this.transform.position.x,this.transform.position.y+4.5f,-6),egolperbase.transform.rotation);
				golpeefecto=true;
				golpedestruido=false;
				


			}
			
		}
		Tiempo=Tiempo+1*Time.deltaTime;
		if(Tiempo>=1){
			Tiempo=0;
			golpe=false;
			patadaabajo=false;
			cubrir=false;
			kameja1=false;
			especial=false;
			cubrio=false;
			salto=false;
			golpesimple=false;
			}
		}else{
			animacion.SetBool("patada",false);
			animacion.SetBool("evento",false);
			animacion.SetBool("camina",false);
			animacion.SetBool("agachar",false);
			animacion.SetBool("atras",false);
			animacion.SetBool("patadaabajo",false);
			animacion.SetBool("cubrir",false);
			animacion.SetBool("puño",false);
			animacion.SetBool("especial",false);
			animacion.SetBool("kameja",false);
			animacion.SetBool("golpeado",false);
			animacion.SetBool("noqueado",false);
			animacion.SetBool("win",true);

		}
		}else{
			// At 0 health or below, the win is handed to enemy3, and once Tiempo3 passes 5 s,
			// LoadLevel(5) is called on each frame after that.
			animacion.SetBool("patada",false);
			animacion.SetBool("evento",false);
			animacion.SetBool("camina",false);
			animacion.SetBool("agachar",false);
			animacion.SetBool("atras",false);
			animacion.SetBool("patadaabajo",false);
			animacion.SetBool("cubrir",false);
			animacion.SetBool("puño",false);
			animacion.SetBool("especial",false);
			animacion.SetBool("kameja",false);
			animacion.SetBool("golpeado",false);
			animacion.SetBool("noqueado",false);
			animacion.SetBool("mareado",true);
			enemy3.victoria=true;
			Tiempo3=Tiempo3+1*Time.deltaTime;
			if(Tiempo3>5.0f){
				Application.LoadLevel(5);
			}

		}
	}
	public void tocandopantalla(){
		if(!tocada){
		int count=0;
		foreach(Touch toque in Input.touches){
			if(toque.phase!=TouchPhase.Ended)
				if(toque.phase!=TouchPhase.Canceled)
			count=count+1;
		}
		if(count>0||Input.GetMouseButtonDown(0)){
			// The world point comes from Input.mousePosition, not from a touch's own position.
			Vector3 tPos=Camera.main.ScreenToWorldPoint(Input.mousePosition);
			Vector2 tap = new Vector2(tPos.x, tPos.y);
			// The button boxes are read crosswise to their names: botoncubrir's box gives the
			// kick, botonsaltar's a crouch that sets cubrio, and botonbloquear's the cover.
			bool tocopatada=presionocubrir.OverlapPoint(tap);
			bool tococaminar=presionocaminar.OverlapPoint(tap);
			bool tocosaltar=presionosaltar.OverlapPoint(tap);
			bool tocopatras=presionoatras.OverlapPoint(tap);
			bool tocopatadabajo=presionopatadabajo.OverlapPoint(tap);
			bool tococubrir=presionobloquear.OverlapPoint(tap);
			bool tocopunio=presionopuño.OverlapPoint(tap);
			bool tocoataque=presionoataquee.OverlapPoint(tap);
			bool tocopoder=presionopoder.OverlapPoint(tap);
			// golpe stays set until the one-second reset, so a kick also bars the punch and the
			// special until then.
			if(tocopatada&&!golpe&&!animacaido){
				animacion.SetBool("patada",true);
				golpe=true;
				
			}
			if(tococaminar){
				animacion.SetBool("camina",true);
			}
			if(tocosaltar){
				animacion.SetBool("agachar",true);
				cubrio=true;
				cubrir=true;
			}
			if(tocopatras){
				animacion.SetBool("atras",true);
				if(x<-6){
					this.transform.position=new Vector3(-6,this.transform.position.y,0);
				}
			}
			if(tocopatadabajo&&!animacaido&&!patadaabajo){
				animacion.SetBool("patadaabajo",true);
				patadaabajo=true;	
			}
			if(tococubrir){
				animacion.SetBool("cubrir",true);
				cubrir=true;
				cubrio=true;
			}
			if(tocopunio&&!animacaido&&!golpe){
				animacion.SetBool("puño",true);
				animapatada=true;
			}
			if(tocoataque&&!animacaido&&!golpe){
				animacion.SetBool("especial",true);
				vaespecial=true;

			}
			// The blast is barred while kameja1 is set; a miss re-arms only at the one-second
			// reset, while a hit or a cover re-arms it at once through the hit-area script.
			if(tocopoder&&!animacaido&&!kameja1){
				animacion.SetBool("kameja",true);
				kameja=true;
				kameja1=true;
				poder1=(GameObject)Instantiate(poderk,new Vector3(this.transform.position.x+2,this.transform.position.y+4,0),poderbase.transform.rotation);
				poder1.rigidbody2D.AddForce(new Vector2(500,0));
			}

		}
			
		// tocada is set even when nothing was touched, so a tap that begins later in the same
		// window is missed; Stage holds each tap for a whole window, which spans the next read.
		tocada=true;}
	}
}
