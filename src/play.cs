/*
 * Starts the game from a button by enabling whichever character script the stored type selects,
 * setting the shared play flag and removing the start screen; Escape quits the app.
 */
using UnityEngine;
using UnityEngine.UI;

public class play : MonoBehaviour {

	public GameObject GameStartScreen;

	public character character_script;

	public runningcharacter character_script_run;

	public bool Play;

	// Use this for initialization
	void Start () {
		GetComponent<Button> ().onClick.AddListener (() => {
			playgame();
		});
	}

	void Update(){
		if (Input.GetKeyDown (KeyCode.Escape)) {
			Application.Quit();
		}
	}
	

	void playgame(){

		if (PlayerPrefs.GetInt ("isshowing", 0) == 0) {
			// Type 1 starts character; any other value, including the 0 runningcharacter writes,
			// starts runningcharacter.
			if (PlayerPrefs.GetInt ("type", 0) == 1) {
				character_script.gamestarted = true;

			} else {
				character_script_run.gamestarted = true;
			}
			PlayerPrefs.SetInt ("play", 1);
			Play = true;
			Destroy (GameStartScreen);
		}
	}
}
