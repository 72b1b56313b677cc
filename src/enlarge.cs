/*
 * Shows a preview of the character object the selector is touching. On first contact it shows the
 * name, shows or hides the buy button by the stored 'characterstate' for that id, records the
 * chosen level, hides the touched object and spawns a 50x copy of it under positionobj.
 * OnCollisionExit destroys the copy, restores the object's scale to 1.2 and re-arms the preview.
 * Escape skips selection, sets the play flag and starts the game through the character component
 * on 'Player'.
 */
using UnityEngine;
using UnityEngine.UI;
public class enlarge : MonoBehaviour {

	public GameObject charactername,charactercost;
	public GameObject choosecharacter,positionobj;
	GameObject obj;
	/// <summary>
	/// OnCollisionStay runs every physics step during contact, so this gate makes the preview build
	/// only once per contact.
	/// </summary>
	bool isCollisionExit=true;
	public GameObject buybutton;
	public playbutton playgame;
	character character_script;
	// Use this for initialization
	void Start () {
		character_script=GameObject.Find ("Player").GetComponent<character> ();
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown (KeyCode.Escape)) {
			character_script.gamestarted=true;
			PlayerPrefs.SetInt ("play",1);
			Destroy(choosecharacter);
		}
	}
	void OnCollisionStay(Collision collider){

		if (isCollisionExit) {
			isCollisionExit=false;
			playwithcharacter o=collider.gameObject.GetComponent ("playwithcharacter") as playwithcharacter;

			charactername.GetComponent<Text>().text=o.levelname;
			int s=PlayerPrefs.GetInt("characterstate"+o.id,0);
			if (s==1){
				buybutton.SetActive (true);

				charactercost.GetComponent<Text>().text="Play";
				playgame.levelname=PlayerPrefs.GetString ("levelnameid"+o.id,"Goldfinch");
			}

			else {
				buybutton.SetActive(false);
			}
			PlayerPrefs.SetString("chosenlevel",o.levelname);
			collider.transform.localScale= new Vector3(0,0,0);

			obj=Instantiate (collider.gameObject,transform.position,Quaternion.identity) as GameObject;
			Destroy(obj.GetComponent<BoxCollider>());
			obj.transform.parent=positionobj.transform;

			obj.transform.localPosition= new Vector3(0,0,0);
			obj.transform.localScale= new Vector3(50,50,50);
			obj.transform.localRotation= Quaternion.identity;
		}
	}
	void OnCollisionExit(Collision collider){
		Destroy (obj);
		collider.transform.localScale= new Vector3(1.2f,1.2f,1.2f);
		isCollisionExit=true;
	}
}
