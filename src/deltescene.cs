/*
 * Destroys any object that enters this trigger.
 */
using UnityEngine;

public class deltescene : MonoBehaviour {

	void OnTriggerEnter(Collider collider)
	{
		Destroy (collider.gameObject);
	}
}
