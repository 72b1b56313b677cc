using UnityEngine;

public class fishjump : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// One-off upward and forward push at spawn; the arc depends on the Rigidbody mass.
		GetComponent<Rigidbody>().AddForce(new Vector3(0,380,170));
	}

}
