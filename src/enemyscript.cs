using UnityEngine;

public class enemyscript : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Pins the enemy to a fixed depth so it shares the player's lane regardless of where it
		// was placed.
		transform.position=new Vector3(transform.position.x,transform.position.y,-13.73f);
	}
	
	// Update is called once per frame
	void Update () {
		// Moves a fixed 0.1 units left per frame, so speed depends on frame rate.
		transform.Translate(new Vector3(-0.1f,0,0));
	}
}
