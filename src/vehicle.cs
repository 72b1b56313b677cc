using UnityEngine;

/// <summary>
/// Moves forward 8 units per second in local z.
/// </summary>
public class vehicle : MonoBehaviour {

	// Update is called once per frame
	void Update () {
		transform.Translate (new Vector3 (0, 0, Time.deltaTime * 8f));
	}
}
