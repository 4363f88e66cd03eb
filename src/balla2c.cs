/*
 * Keeps this trigger two units above controlador2 and reacts to each poder2(Clone) projectile that
 * enters it: a hit is flagged or the projectile is removed, depending on controlador2's state, and
 * at most one explosion exists at a time.
 */
using UnityEngine;

public class balla2c : MonoBehaviour {

	public GameObject explotar;
	public GameObject explotarbase;
	GameObject explota;
	private float Tiempo = 0;
	private bool  explosiondestruida = true;
	
	void Start () {}
	void Update () {
		transform.position = new Vector2 (controlador2.x, controlador2.y+2f);
		Tiempo = Tiempo + 1f*Time.deltaTime;
		
		// Once a second, any current explosion is destroyed and the timer restarts, so an
		// explosion lasts under one second whenever it spawned.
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
		if (other.name == "poder2(Clone)") 
		{
			// If controlador2.salto is set and cubrio is not, neither branch runs and the
			// projectile stays; the explosion below still spawns.
			if (!controlador2.salto && !controlador2.cubrio)
			{
				controlador2.golpeadopoder=true;
				Destroy(other.gameObject);
			}
			if (controlador2.cubrio)
			{
				Destroy(other.gameObject);
			}
			
			
			if (explosiondestruida)
			{
				explota = (GameObject)Instantiate (explotar, new Vector3(transform.position.x+1, transform.position.y+2.5f, 0), explotarbase.transform.rotation);
				explosiondestruida=false;
			}
		}
	}
}
