/*
 * Pauses a running game from a button or the Escape key by clearing the play flag in PlayerPrefs,
 * stopping the character and showing a play image.
 */
using UnityEngine;
using UnityEngine.UI;

public class pause_play : MonoBehaviour {

	public GameObject playimage;

	public GameObject canvas;

	public character character_script;


	// Use this for initialization
	void Start () {
		playimage.SetActive (false);
		GetComponent<Button> ().onClick.AddListener (() => {
			pausegame();
		});

	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown (KeyCode.Escape)) {
			if(PlayerPrefs.GetInt("play",0) == 1){
				pausegame();
			}
		}
	}

	void pausegame(){
		// Only a running, live game pauses: play must be 1, which play.cs writes on start, and
		// Isdead must be 0.
		if (PlayerPrefs.GetInt ("play", 0) == 1 &&PlayerPrefs.GetInt ("Isdead", 0) == 0) {
			PlayerPrefs.SetInt ("play", 0);
			character_script.gamestarted = false;
			playimage.SetActive (true);
			playimage.GetComponent<RectTransform> ().localPosition = new Vector3 (0, 0, 0);
		}
	}
}
