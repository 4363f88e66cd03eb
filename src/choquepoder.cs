/*
 * Removes any poder2, podere2, podert or poders clone that touches this trigger; other objects are
 * ignored.
 */
using UnityEngine;

public class choquepoder : MonoBehaviour {

		void Start () {
		}


		void Update () {

		}
		void OnTriggerEnter2D(Collider2D other) {
				if(other.name == "poder2(Clone)")
				{
					Destroy(other.gameObject); 
				}
		if(other.name == "podere2(Clone)")
		{
			Destroy(other.gameObject); 
		}
		if(other.name == "podert(Clone)")
		{
			Destroy(other.gameObject); 
		}
		if(other.name == "poders(Clone)")
		{
			Destroy(other.gameObject); 
		}
		}
}
