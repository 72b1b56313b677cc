/*
 * Reloads the current scene from a button, or from Escape once play is 0 or Isdead is 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class restartgame : MonoBehaviour {

	// Use this for initialization
	void Start () {
		GetComponent<Button> ().onClick.AddListener (() => {
			Restartgame();
		});
	}

	void Restartgame(){
		Application.LoadLevel(Application.loadedLevel);
	}

	void Update(){
		if (Input.GetKeyDown (KeyCode.Escape)) {
			// A missing play key counts as running here.
			if(PlayerPrefs.GetInt("play",1) == 0 || PlayerPrefs.GetInt("Isdead",0) == 1){
				Application.LoadLevel(Application.loadedLevel);
			}
		}
	}

}
