using UnityEngine;
using UnityEngine.UI;

public class continueplayscript : MonoBehaviour {
	public GameObject playimage,countscreen;
	public Text count;
	public character character_script;
	public int countint=3;
	GameObject obj;
	// Use this for initialization
	void Start () {
		GetComponent<Button>().onClick.AddListener(()=>{continuegame();});		
	}
	void continuegame(){
		playimage.GetComponent<RectTransform>().localPosition=new Vector3(0,1700,0);
		countscreen.SetActive(true);
		countscreen.GetComponent<RectTransform>().localPosition=new Vector3(0,0,0);
		countint=3;
		count.text=""+countint;
			Invoke("countfunt",0.5f);
	}
	/// <summary>
	/// Runs every 0.5 s from 3. The text reads 3, 2, 1, and play resumes 1.5 s after the tap.
	/// </summary>
	void countfunt()
	{
		if(countint>=3){
			countint--;count.text=""+countint;
			Invoke("countfunt",0.5f);
		}
		else if (countint>=2)
		{countint--;
			count.text=""+countint;
			Invoke("countfunt",0.5f);
			
		}
		else{
			PlayerPrefs.SetInt("play",1);				
					countscreen.SetActive(false);
			character_script. gamestarted=true;
}
	}
}
