/*
 * Hides the tutorial by moving it off screen, and records it as shown and no longer showing.
 */
using UnityEngine;
using UnityEngine.UI;

public class close : MonoBehaviour {
	public GameObject tutorial;
	// Use this for initialization
	void Start () {
	
		GetComponent<Button>().onClick.AddListener(()=>{closebutton();});

	}
	void closebutton(){
		tutorial.GetComponent<RectTransform>().localPosition=new Vector3(10000,0,0);
		PlayerPrefs.SetInt("istutshowed",1);
		PlayerPrefs.SetInt("isshowing",0);
	}
	}
