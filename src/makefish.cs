/*
 * Spawns a fish under a scene object whenever this trigger meets an object named fishpath.
 */
using UnityEngine;

public class makefish : MonoBehaviour {
	public GameObject fish;

	public GameObject sceneobject;

	private Vector3 position;

	void OnTriggerEnter (Collider collider){
		if (collider.gameObject.name == "fishpath") {
			print ("came");
			// Destroying the path object means each fishpath spawns at most one fish.
			Destroy(collider.gameObject);
			position = new Vector3 (transform.position.x -2.852f,transform.position.y + 0.377f, transform.position.z -2.786238f);
			GameObject fishobject = Instantiate (fish, position, Quaternion.identity) as GameObject;
			fishobject.transform.parent = sceneobject.transform;
			// Set again after parenting, with the same offset of (-2.852, +0.377, -2.786238) from
			// this object.
			fishobject.transform.position = new Vector3 (transform.position.x -2.852f,transform.position.y + 0.377f, transform.position.z -2.786238f);

		}
	}
	
}
