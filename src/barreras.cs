/*
 * Destroys five kinds of projectile clones that enter this trigger; for poder1 and poder2 it also
 * clears controlador.kameja1, which lets the player fire again.
 */
using UnityEngine;

public class barreras : MonoBehaviour {
	
	void Start () {
	}
	
	
	void Update () {
		
	}

	void OnTriggerEnter2D(Collider2D other) {
		if(other.name == "poder2(Clone)")
		{
			controlador.kameja1=false;
			Destroy(other.gameObject); 
		}
		if(other.name == "poder1(Clone)")
		{
			controlador.kameja1=false;
			Destroy(other.gameObject); 
		}
		if(other.name == "poderg(Clone)")
		{
			Destroy(other.gameObject); 
		}
		if(other.name == "podert(Clone)")
		{
			Destroy(other.gameObject); 
		}
		if(other.name == "podere2(Clone)")
		{
			Destroy(other.gameObject); 
		}
	}
}
