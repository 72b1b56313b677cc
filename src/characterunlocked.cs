/*
 * Shows one character slot. It reads the saved state for characterid and places the matching
 * prefab under place with the same offset, rotation and 1.2 scale.
 */
using UnityEngine;

public class characterunlocked : MonoBehaviour {
	public GameObject unlocked;
	public GameObject locked,hidden;
	public GameObject place;
	public int characterid;
	// Use this for initialization
	void Start () {
		// A character with no saved state reads as 0 and shows as hidden.
		int temp=PlayerPrefs.GetInt("characterstate"+characterid,0);
		if(temp==0)
		{
		GameObject sd=Instantiate(hidden,transform.position,Quaternion.identity)as GameObject;
			sd.transform.parent=place.transform;
			sd.transform.localPosition=new Vector3(0,0,0);
			sd.transform.localRotation=new Quaternion(0,90,0,0);
			sd.transform.localScale=new Vector3(1.2f,1.2f,1.2f);
		}
		else if (temp==1)
		{
			GameObject sd=Instantiate(unlocked,transform.position,Quaternion.identity)as GameObject;
			sd.transform.parent=place.transform;
			sd.transform.localPosition=new Vector3(0,0,0);
			sd.transform.localRotation=new Quaternion(0,90,0,0);
			sd.transform.localScale=new Vector3(1.2f,1.2f,1.2f);
			
		}
		else{
			GameObject sd=Instantiate(locked,transform.position,Quaternion.identity)as GameObject;
			sd.transform.parent=place.transform;
			sd.transform.localPosition=new Vector3(0,0,0);
			sd.transform.localRotation=new Quaternion(0,90,0,0);
			sd.transform.localScale=new Vector3(1.2f,1.2f,1.2f);
		}
	}
}
