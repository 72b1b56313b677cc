/*
 * Rewards a tap on this object with a video ad and 30 coins. Start caches the saved coin total. A
 * tap does nothing until an ad is ready; once one is, it shows the ad, swaps this object for the
 * coins and play prefabs, and saves the total plus 30.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

public class adscript : MonoBehaviour
{
	public GameObject coins,play;
	public GameObject place,place2;
	public Text giftytype,totalcoins;
	int score;
	// Use this for initialization
	void Start () {
		Time.timeScale=1f;
		giftytype=GameObject.Find("gifttype").GetComponent<Text>();
			totalcoins=GameObject.Find("score").GetComponent<Text>();
		score=PlayerPrefs.GetInt("coins",0);
		
	}
	
	void OnMouseDown () 
	{
		if(Advertisement.isReady())
		{
			Advertisement.Show();
		// Destroy takes effect at the end of the frame, so the steps below still run.
		Destroy(this.gameObject);		
			GameObject sd=Instantiate(coins,transform.position,Quaternion.identity)as GameObject;
			sd.transform.parent=place.transform;
		GameObject sd1=Instantiate(play,transform.position,Quaternion.identity)as GameObject;
			sd1.transform.parent=place2.transform;
		sd1.transform.localPosition=new Vector3(0,2.62f,0);
		PlayerPrefs.SetInt("coins",score+30);
		totalcoins.text=(score+30)+"c";
		giftytype.text="30 Coins Added";
		}
	}
}
