/*
 * Plays the assigned particle system 1.28 seconds after the object starts.
 */
using UnityEngine;

public class happiness : MonoBehaviour {
	public GameObject particles;
	// Use this for initialization
	void Start () {
	Invoke ("PlayParticle",1.28f);
	}

	void PlayParticle(){
		particles.GetComponent<ParticleSystem> ().Play ();
	}
	}
