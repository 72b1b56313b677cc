/*
 * One button toggles the chooser. The first click clears play, spawns the chooser under the camera
 * and removes screen1; the next sets play and moves it up to y 100.
 */
using UnityEngine;
using UnityEngine.UI;

public class choosecharacter : MonoBehaviour {
	public GameObject choosecharactergameobject;
	public GameObject screen1;
	public GameObject cameraobject,canvas;
	int flag;
	GameObject sd;
	
	// Use this for initialization
	void Start () {
		GetComponent<Button>().onClick.AddListener(()=>{ChooseCharacters();});
	}
	void ChooseCharacters()
	{
		if(flag==0)
		{PlayerPrefs.SetInt("play",0);
			sd=Instantiate(choosecharactergameobject,transform.position,Quaternion.identity)as GameObject;
			sd.transform.parent=cameraobject.transform;
			
				sd.transform.localPosition=new Vector3(-136,39.6f,44.5f);
			Destroy(screen1);
			flag=1;
		}
		else
		{PlayerPrefs.SetInt("play",1);
			// Unity reports a destroyed chooser as null, so this skips one removed elsewhere.
			if(sd!=null)
				sd.transform.position=new Vector3(sd.transform.position.x,100,0);
		flag=0;
		}
	}
}
