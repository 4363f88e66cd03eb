/*
 * Keeps a hit area on enemy2 and reacts to player blasts entering it: unless enemy2 is jumping or
 * covering, it raises enemy2.golpeadopoder, and a blast that lands or is covered is destroyed. It
 * also spawns one explosion 4 units up, if none is alive, which the timer in Update later removes.
 */
using UnityEngine;

public class balla2 : MonoBehaviour {

	public GameObject explotar;
	public GameObject explotarbase;
	GameObject explota;
	private float Tiempo = 0;
	private bool  explosiondestruida = true;
	
	void Start () {}
	void Update () {
		// Hit area that follows enemy2 with no offset. It reacts only to "poder1(Clone)" blasts.
		transform.position = new Vector2 (enemy2.x, enemy2.y);
		Tiempo = Tiempo + 1f*Time.deltaTime;
		
		// Tiempo restarts every second whether or not an explosion exists, so an explosion lasts
		// anywhere from just over 0 to 1 second, depending on when in the cycle it spawned.
		if (Tiempo >= 1f && Tiempo < 2f)
		{
			if (!explosiondestruida)
			{
				Destroy(explota);
				explosiondestruida = true;
			}
			
			Tiempo = 0;
		}
		
	}
	void OnTriggerEnter2D(Collider2D other) {
		if (other.name == "poder1(Clone)") 
		{
			if (!enemy2.salto && !enemy2.cubrio)
			{
				enemy2.golpeadopoder=true;
				Destroy(other.gameObject);
				// Clearing controlador2.kameja1 lets that fighter fire another blast.
				controlador2.kameja1=false;
			}
			if (enemy2.cubrio)
			{
				Destroy(other.gameObject);
				controlador2.kameja1=false;
			}
			
			
			if (explosiondestruida)
			{
				explota = (GameObject)Instantiate (explotar, new Vector3(transform.position.x-1, transform.position.y+4, 0), explotarbase.transform.rotation);
				explosiondestruida=false;
			}
		}
	}
}
