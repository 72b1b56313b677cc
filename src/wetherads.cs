/*
 * A click plays an ad when one is ready, sets weather for the next load, places the play prefab
 * under place2 and removes this object; with no ad ready, a click does nothing.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

public class wetherads : MonoBehaviour {

	private Text gifttype;

	public GameObject play;

	public GameObject place2;

	// Use this for initialization
	void Start () {
		// Time.timeScale persists across scene loads, so this restores normal speed.
		Time.timeScale = 1f;
		gifttype = GameObject.Find ("gifttype").GetComponent<Text> ();

	}


	void OnMouseDown(){
		if (Advertisement.isReady ()) {
			Advertisement.Show();
			PlayerPrefs.SetInt("weather",1);
			GameObject newgameobject = Instantiate (play, transform.position, Quaternion.identity) as GameObject;
			newgameobject.transform.parent = place2.transform;
			newgameobject.transform.localPosition = new Vector3(0,1.73f,0);
			gifttype.text = "";
			Destroy (this.gameObject);
		}
	}

}
