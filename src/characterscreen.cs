/*
 * Makes this button load the choose scene when clicked.
 */
using UnityEngine;
using UnityEngine.UI;

public class characterscreen : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
		
		
		GetComponent<Button>().onClick.AddListener(()=>{choose_character();});
	}
	void choose_character(){
		Application.LoadLevel("choose");
	}
	}
