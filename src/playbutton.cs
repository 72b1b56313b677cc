/*
 * Saves the chosen level name, which welcome reads back at the next launch, then loads that scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class playbutton : MonoBehaviour {

	public string levelname;
	// Use this for initialization
	void Start () {
		GetComponent<Button> ().onClick.AddListener (() => {
			startgamebutton();
		});
	}

	void startgamebutton(){
		PlayerPrefs.SetString ("levelname", levelname);
		Application.LoadLevel (levelname);
	}
}
