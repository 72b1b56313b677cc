/*
 * Plays a reveal sequence. After 0.5 s the home animation starts, 1.1 s later the camera animation
 * starts, and 0.1 s after that destroy spawns the charactersads prefab chosen by the
 * randomgenerator's characternumber. The prefab is placed at a fixed local offset under the object
 * named Camera, and popsound2 is stopped.
 */
using UnityEngine;

public class getcharacter : MonoBehaviour {
	public Animator homeanimator,cameranimator;
	public AudioSource popsound,popsound2;
	public GameObject gameobject,cameraobject;
	public GameObject[] charactersads=new GameObject[23];
	public randomgenerator r;
	// Use this for initialization
	void Start () {
		Invoke ("startanim",.5f);
		r=GameObject.Find ("randomgenerator").GetComponent<randomgenerator> ();
		cameraobject=GameObject.Find ("Camera");
	}
	void startanim(){
		homeanimator.SetBool ("clicked",true);
		Invoke ("camerashutter",1.1f);
	}
	void camerashutter(){
		cameranimator.SetBool ("clicked",true);
		Invoke ("destroy",.1f);
	}

	void destroy(){
		print (charactersads.Length);
		print (r.characternumber);
		GameObject obj=Instantiate (charactersads[r.characternumber],transform.position,Quaternion.identity) as GameObject;
		obj.transform.parent=cameraobject.transform;
		obj.transform.localPosition= new Vector3 (-19.7f,7.5f,13.52f);
		popsound2.Stop ();
	}
}
