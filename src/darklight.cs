using UnityEngine;

public class darklight : MonoBehaviour {
	public Light light;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// The light is at 0.8 before play starts or after death, and off while playing.
		if(PlayerPrefs.GetInt("play",0)==0||PlayerPrefs.GetInt("Isdead",0)==1){
			light.intensity=0.8f;
					}
		else{
			light.intensity=0f;
		}
	}
}
