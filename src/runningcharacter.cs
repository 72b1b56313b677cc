/*
 * Drives the running player once gamestarted is set: a small hop whenever jump is armed, a big
 * jump on Space or on a click while canjump holds, and a downward push on a click in mid-air.
 * Floor contact re-arms both flags and a jumpbox re-arms canjump. An enemy ends the run by showing
 * the game-over screen, setting Isdead and destroying the player.
 */
using UnityEngine;
using UnityEngine.UI;

public class runningcharacter : MonoBehaviour {



	public Text scoretext1;



	public GameObject  deadparticles;

	public bool gamestarted;

	public GameObject gameoverscreen;
	public GameObject gamestartscreen;

	private bool jump = true;

	private bool canjump = true;


	// Use this for initialization
	void Start () {
		// Type 0 tells play.cs to start this script rather than character.
		PlayerPrefs.SetInt ("Isdead", 0);
		PlayerPrefs.SetInt ("type", 0);
	}

	// Update is called once per frame
	void Update () {
		if (gamestarted) {
			if (jump) {
				jump = false;
				GetComponent<Rigidbody> ().AddForce (new Vector3 (0, 100f, 0f));
			}


			// Space ignores canjump, so it can jump again in mid-air.
			if (Input.GetKeyDown (KeyCode.Space) || (Input.GetMouseButtonDown (0) && canjump )) {
				GetComponent<Rigidbody> ().AddForce (new Vector3 (0, 12800f, 0f));
				jump = false;
				print ("jump");
				canjump = false;
			
			}else if( Input.GetMouseButtonDown (0) && !canjump){
				GetComponent<Rigidbody>().AddForce(new Vector3(0,-16000f,0f));
			}
		}
	}

	void OnTriggerEnter(Collider collider){

		if (gamestarted) {
			if (collider.gameObject.name == "floor") {
				jump = true;
			}

			if (collider.gameObject.name == "enemy") {
				GameObject particles = Instantiate (deadparticles, transform.position, Quaternion.identity) as GameObject;
				// The spawn already uses the current position.
				particles.transform.position = new Vector3 (GetComponent<Rigidbody> ().transform.position.x, GetComponent<Rigidbody> ().transform.position.y, GetComponent<Rigidbody> ().transform.position.z);

				GetComponent<Rigidbody> ().transform.position = new Vector3 (98.83192f, 0, 0);
				gameoverscreen.GetComponent<RectTransform>().localPosition = new Vector3(0,0,0);
				gamestartscreen.GetComponent<RectTransform>().localPosition = new Vector3(0,10000,0);
				PlayerPrefs.SetInt("Isdead",1);
				// Destroy takes effect at the end of the frame, so the checks below still run for
				// this contact.
				Destroy(this.gameObject);


			}
			if (collider.gameObject.name == "coins") {
				Destroy (collider.gameObject);
			}

			if (collider.gameObject.name == "jumpbox" || collider.gameObject.name == "floor" ) {
				canjump = true;
			}
		}
	}
}
