/*
 * Moves a player left each frame, hops it on floor contact, pushes it down while input is held,
 * resets it on enemies, and counts collected coins on screen.
 */
using UnityEngine;
using UnityEngine.UI;

public class startgame : MonoBehaviour {

	private int score;

	public Text scoretext1;

	public GameObject  deadparticles;

	public GameObject coinparticles;

	private Vector3 startPosition;
	private Vector3 endPosition;

	private bool jump = true;
	
	// Use this for initialization
	void Start () {
		scoretext1.text = "0" ;

		// The Lerp runs once, so it moves only the fraction Time.deltaTime*5 of the way to y 1.2.
		GetComponent<Rigidbody> ().transform.position = Vector3.Lerp (transform.position, new Vector3 (transform.position.x, 1.2f, transform.position.z), Time.deltaTime * 5f );
	}
	
	// Update is called once per frame
	void Update () {

		// The step is per frame and not scaled by deltaTime, so the speed follows the frame rate.
		transform.Translate (new Vector3(-0.09f,0,0));
		if (jump) {
			jump = false;
			GetComponent<Rigidbody> ().AddForce (new Vector3 (0, 100f, 0f));
		}

		// GetMouseButton is true on every frame the button is held, adding 1500 of downward force
		// each of those frames.
		if (Input.GetKeyDown (KeyCode.Space) || Input.GetMouseButton (0)) {
			GetComponent<Rigidbody>().AddForce(new Vector3(0,-1500f,0f));
			jump = false;
			
		}

	}
	

	
	void OnCollisionEnter(Collision collider){

		if (collider.gameObject.name == "floor") {
			jump = true;
		}

		if (collider.gameObject.name == "enemy") {
			GameObject particles = Instantiate (deadparticles, transform.position, Quaternion.identity) as GameObject;
			particles.transform.position =

				new Vector3(GetComponent<Rigidbody>().transform.position.x,GetComponent<Rigidbody>().transform.position.y,GetComponent<Rigidbody>().transform.position.z);

			GetComponent<Rigidbody>().transform.position = new Vector3(98.83192f,0,0);



		}


		if (collider.gameObject.name == "coins") {
			Destroy(collider.gameObject );

			scoretext1.text =   "" + (score += 1 );

		}
	}




}
