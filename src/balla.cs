using UnityEngine;

public class balla : MonoBehaviour {

	public GameObject explotar;
	public GameObject explotarbase;
	GameObject explota;
	private float Tiempo = 0;
	private bool  explosiondestruida = true;
	
	void Start () {}
	void Update () {
		// Hit area that follows enemy with no offset. It reacts only to "poder1(Clone)" blasts.
		transform.position = new Vector2 (enemy.x, enemy.y);
		Tiempo = Tiempo + 1f*Time.deltaTime;
		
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
			if (!enemy.salto && !enemy.cubrio)
			{
				enemy.golpeadopoder=true;
				Destroy(other.gameObject);
				// Clearing controlador.kameja1 lets that fighter fire another blast.
				controlador.kameja1=false;
			}
			if (enemy.cubrio)
			{
				Destroy(other.gameObject);
				controlador.kameja1=false;
			}
			
			
			// The explosion spawns on any contact, even when a jump lets the blast pass. Update
			// removes it about once a second.
			if (explosiondestruida)
			{
				explota = (GameObject)Instantiate (explotar, new Vector3(transform.position.x-1, transform.position.y+4, 0), explotarbase.transform.rotation);
				explosiondestruida=false;
			}
		}
	}
}
