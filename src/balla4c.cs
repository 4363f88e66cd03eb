/*
 * Keeps this trigger two units above controlador4 and reacts to each poder2(Clone) projectile that
 * enters it: a hit is flagged or the projectile is removed, depending on controlador4's state, and
 * at most one explosion exists at a time.
 */
using UnityEngine;

public class balla4c : MonoBehaviour {

	public GameObject explotar;
	public GameObject explotarbase;
	GameObject explota;
	private float Tiempo = 0;
	private bool  explosiondestruida = true;
	
	void Start () {}
	void Update () {
		transform.position = new Vector2 (controlador4.x, controlador4.y+2f);
		Tiempo = Tiempo + 1f*Time.deltaTime;
		
		// Once a second, any current explosion is destroyed and the timer restarts, so an
		// explosion lasts under one second.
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
			// With controlador4.salto set and cubrio clear, the projectile is left alive.
			if (!controlador4.salto && !controlador4.cubrio)
			{
				controlador4.golpeadopoder=true;
				Destroy(other.gameObject);
			}
			if (controlador4.cubrio)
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
