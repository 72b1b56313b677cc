/*
 * Runs a 3-2-1 countdown before play resumes when its button is clicked. continuegame brings the
 * count screen into view and schedules countfunt, which calls itself again every 0.5 s until the
 * count reaches 1. It then sets the play flag, moves the screen off, restarts the character and
 * destroys obj.
 */
using UnityEngine;
using UnityEngine.UI;

public class fromcharactercontinue : MonoBehaviour {
	public GameObject obj,countscreen;
	int countint;
	public Text count;
	public character character_script;
	// Use this for initialization
	void Start () {
		GetComponent<Button>().onClick.AddListener(() =>{
			continuegame();
		});
	}
	void continuegame(){
		countscreen.GetComponent<RectTransform>().localPosition= new Vector3(0,0,0);

		countint=3;
		count.text=""+countint;
		Invoke ("countfunt",.5f);
	}
	
	/// <summary>
	/// Sequence from 3: shows 2, then 1, then resumes.
	/// </summary>
	void countfunt(){
		if (countint>=3) {
			countint--;
			count.text=""+countint;
			Invoke ("countfunt",.5f);

		}
		else if (countint>=2) {
			countint--;
			count.text=""+countint;
			Invoke ("countfunt",.5f);
			
		}
		else {
			PlayerPrefs.SetInt("play",1);
			countscreen.GetComponent<RectTransform>().localPosition= new Vector3(0,1700,0);
			character_script.gamestarted=true;
			Destroy(obj);
		}
	}
}
