/*
 * Loops a particle burst: the first start comes after 0.35 s, each burst plays 0.65 s and then
 * stops for 1.75 s, so a cycle repeats every 2.4 s.
 */
using UnityEngine;

public class sprinkle : MonoBehaviour {

	public GameObject particles;

	// Use this for initialization
	void Start () {
		Invoke ("sprinkleparticles", 0.35f);		
	}

	void sprinkleparticles(){
		particles.GetComponent<ParticleSystem> ().Play ();
		Invoke ("stopsprinkle", 0.65f);
	}

	void stopsprinkle(){
		particles.GetComponent<ParticleSystem> ().Stop ();
		Invoke ("sprinkleparticles", 1.75f);
	}

}
