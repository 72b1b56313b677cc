/*
 * On click, sets weather to 1 for rainscript, then reloads the scene.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class replaygamewithwether : MonoBehaviour {

	void OnMouseDown(){
		PlayerPrefs.SetInt ("weather", 1);
		Application.LoadLevel (Application.loadedLevel);

	}

}
