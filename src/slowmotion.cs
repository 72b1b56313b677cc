/*
 * When Player enters this trigger, it zooms the player animator and briefly slows time, unless
 * Isdead is set.
 */
using UnityEngine;

public class slowmotion : MonoBehaviour {

	private GameObject maincam;

	private Animator cameranaim;

	private Animator playeranim;

	// Use this for initialization
	void Start () {
		playeranim = GameObject.Find("rotatetingplayer").GetComponent<Animator>();
	}
	void OnTriggerEnter(Collider collider){
		if (collider.gameObject.name == "Player"){
			Invoke("Animatecam",0.3f);
		}
	}

	void Animatecam(){

		if (PlayerPrefs.GetInt ("Isdead", 0) == 0) {
			playeranim.SetBool ("zoom", true);

			Invoke ("Slowtime", 0.1f);
		
		}
		
	}

	void exitanimation(){
		Invoke ("correcttimescale", 0.2f);
	}

	/// <summary>
	/// Invoke delays run on scaled time, so the 0.2 + 0.2 seconds until correcttimescale last about
	/// 1.33 real seconds at scale 0.3.
	/// </summary>
	void Slowtime (){
		Time.timeScale = 0.3f;

		Invoke ("exitanimation", 0.2f);
	}
	void correcttimescale(){
		playeranim.SetBool ("zoom", false);
		Time.timeScale = 1f;

	}

}
