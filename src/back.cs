using UnityEngine;
using UnityEngine.UI;

public class back : MonoBehaviour {
	public GameObject buycanvas;
	public GameObject choosecharacters;
	public character character_script;
	public GameObject characterobj;
	// Use this for initialization
	void Start () {
		choosecharacters=GameObject.Find("choosecharactergameobject(Clone)");
		GetComponent<Button>().onClick.AddListener(()=>{choose_character();});
		characterobj=GameObject.Find("Player");
		character_script=characterobj.GetComponent<character>();
	}
	
	// Update is called once per frame
	void Update () {
		// Escape closes the chooser and buy canvas and resumes play. Setting play to 1 lets
		// camerascript schedule speed steps again.
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			Destroy(choosecharacters);
			Destroy(buycanvas);
			character_script.gamestarted=true;
			PlayerPrefs.SetInt("play",1);
		}
	}
	void choose_character()
	{
		print("clicked");
		// Loads the scene of the character last previewed, or chineseboy if none was.
		Application.LoadLevel(PlayerPrefs.GetString("chosenlevel","chineseboy"));
	}
}
