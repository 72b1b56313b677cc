using UnityEngine;

public class destroy : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Removes this object one second after it starts.
		Invoke("destroyobj",1);
	}
	void destroyobj()
	{
		Destroy(this.gameObject);
	}
}
