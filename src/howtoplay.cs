/*
 * Controls a tutorial panel. Start moves it far off screen when 'istutshowed' is 1 and otherwise
 * sets 'isshowing' to 1. The button brings the panel back to the centre and sets the same flag.
 */
using UnityEngine;
using UnityEngine.UI;

public class howtoplay : MonoBehaviour {
	public GameObject tutorialscreen;

	// Use this for initialization
	void Start () {
		GetComponent<Button>().onClick.AddListener(() =>{
			howtoplaybutton();
		});
		if (PlayerPrefs.GetInt ("istutshowed")==1) {
			tutorialscreen.GetComponent<RectTransform>().localPosition= new Vector3(1000000,0,0);
		}
		else {
			PlayerPrefs.SetInt ("isshowing",1);
		}
	}
	
	void howtoplaybutton () {
		tutorialscreen.GetComponent<RectTransform>().localPosition= new Vector3(0,0,0);
		PlayerPrefs.SetInt ("isshowing",1);
	}
}
