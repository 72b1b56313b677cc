/*
 * Loads the choose scene when this object is clicked.
 */
using UnityEngine;

public class buy : MonoBehaviour {

	void OnMouseDown () {
		Application.LoadLevel("choose");
	}
}
