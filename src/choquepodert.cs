/*
 * Removes any poder1, poderg or poders clone that enters this trigger.
 */
using UnityEngine;

public class choquepodert : MonoBehaviour {
	
	void Start () {
	}
	
	
	void Update () {
		
	}
	void OnTriggerEnter2D(Collider2D other) {
		if(other.name == "poder1(Clone)")
		{
			Destroy(other.gameObject); 
		}
		if(other.name == "poderg(Clone)")
		{
			Destroy(other.gameObject); 
		}
		if(other.name == "poders(Clone)")
		{
			Destroy(other.gameObject); 
		}
	}
}
