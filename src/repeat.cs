/*
 * Moves whatever enters this trigger to depth z, keeping its x and y.
 */
using UnityEngine;

public class repeat : MonoBehaviour {

	public float z;
	void OnTriggerEnter(Collider collider){
		print ("Collided");
		collider.transform.position = new Vector3 (collider.transform.position.x,collider.transform.position.y, z);
	}

}
