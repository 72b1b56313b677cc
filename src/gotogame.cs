/*
 * Makes its button reload the level stored under 'levelname', or 'snowarea' when none is saved.
 */
using UnityEngine;
using UnityEngine.UI;

public class gotogame : MonoBehaviour {

	// Use this for initialization
	void Start () {
		GetComponent<Button>().onClick.AddListener(() =>{
			Restartgame();
		});
	}
	void Restartgame(){
		Application.LoadLevel(PlayerPrefs.GetString("levelname","snowarea"));
	}
}
