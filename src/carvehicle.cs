using UnityEngine;

public class carvehicle : MonoBehaviour {

	// Update is called once per frame
	void Update () {
		// Moves a fixed 0.1 units per frame, so the on-screen speed depends on frame rate.
		transform.Translate(new Vector3(0.1f,0,0));
	}
}
