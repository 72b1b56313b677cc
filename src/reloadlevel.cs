/*
 * Reloads the current scene when this object's collider is clicked.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class reloadlevel : MonoBehaviour {

	void OnMouseDown(){
	
		Application.LoadLevel (Application.loadedLevel);

	}

}
