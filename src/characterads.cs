/*
 * On start, restores normal time and places the unlocked prefab under place, raised and scaled by
 * 1.5.
 */
using UnityEngine;

public class characterads : MonoBehaviour {
	public GameObject unlocked;
	public GameObject place;
	public int characterid;
	// Use this for initialization
	void Start () {
		Time.timeScale=1;
		
			GameObject sd=Instantiate(unlocked,transform.position,Quaternion.identity)as GameObject;
			sd.transform.parent=place.transform;
			sd.transform.localPosition=new Vector3(0,2.38f,0);
			sd.transform.localRotation=new Quaternion(0,90,0,0);
			sd.transform.localScale=new Vector3(1.5f,1.5f,1.5f);
	}
}
