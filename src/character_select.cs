/*
 * Scales any object colliding with this one to 40; leaving contact only prints.
 */
using UnityEngine;

public class character_select : MonoBehaviour {
	void OnCollisionEnter(Collision collider)
	{
		collider.gameObject.transform.localScale=new Vector3(40f,40,40);
	}
	void OnCollisionExit(Collision collider)
	{
		print("stop rotate");
	}
}
