using UnityEngine;

public class camerascript : MonoBehaviour {
	bool iscalled=false;
	float speed=-9f;
	// Use this for initialization
	void Start () {
		PlayerPrefs.SetInt("play",0);
		Invoke("increasespeed",20);
	}
	
	// Update is called once per frame
	void Update () {
		transform.Translate(new Vector3(speed*Time.deltaTime,0,0));
		// Once play turns 1 and the player is alive, this schedules one speed step in 10 s, in place
		// of the one that Start scheduled.
		// iscalled blocks any further scheduling until it is cleared.
		if( !(iscalled)&&PlayerPrefs.GetInt("Isdead",0)==0){
			if(PlayerPrefs.GetInt("play",0)==1){
			iscalled=true;
			CancelInvoke("increasespeed");
			Invoke("increasespeed",10);
			}
		}
	}
	void increasespeed()
	{
		speed-=1;
		// Steps go -9 to -10 to -11. From -11 on, iscalled is not cleared here, so Update stops
		// scheduling its own steps.
		if(speed>-11){
			iscalled=false;
		}
		PlayerPrefs.SetFloat("speed",speed);
		if(PlayerPrefs.GetInt("Isdead",0)==0){
			if(PlayerPrefs.GetInt("play",0)==1){
			iscalled=true;
			Invoke("increasespeed",20);
			}
		}
	}
}
