/*
 * On a click, sets play on both animators and, 1.6 seconds later, enables the character and
 * camerascript components on the given objects.
 */
using UnityEngine;

public class start : MonoBehaviour {

	public Animator anim1;
	public Animator anim2;

	public GameObject gameobject;

	public GameObject camobject;
	// Update is called once per frame
	void Update () {
		if (Input.GetMouseButtonDown (0)) {
			print ("Clicked");
			anim1.SetBool("play" , true);
			anim2.SetBool("play" , true);
			Invoke("run" , 1.6f);
		}
	}

	void run(){

		gameobject.GetComponent<character>().enabled = true;
		camobject.GetComponent<camerascript>().enabled = true;
	}
}
