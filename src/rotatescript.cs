using UnityEngine;

/// <summary>
/// Spins the object at 190 degrees per second about the down axis, frame-rate independent.
/// </summary>
public class rotatescript : MonoBehaviour {
	// Use this for initialization
	void Start () {

	}


		
	// Update is called once per frame
	void Update () {
		transform.Rotate (Vector3.down * Time.deltaTime *190f);
	}
}
