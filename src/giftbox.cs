/*
 * Opens a gift box when clicked. OnMouseDown starts two animations, and one second later
 * ClickComplete plays the camera splash, picks a reward and destroys destroyingobject. Start looks
 * up the score text, the camera and the coin-count text by name, so those objects must exist in
 * the scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class giftbox : MonoBehaviour {
	public GameObject weather;
	public GameObject coins,cameraobj,destroyingobject;
	public Text coinsnumber;
	public Text numberofcoinsadded;
	public Animator giftboxanimator,camerasplash,giftbox1;

	// Use this for initialization
	void Start () {
		Time.timeScale = 1;
		coinsnumber=GameObject.Find ("score").GetComponent<Text>();
		cameraobj=GameObject.Find ("Camera");
		numberofcoinsadded=GameObject.Find("numberofcoinsadded").GetComponent<Text>();

	}
	
	void OnMouseDown () {
		giftboxanimator.SetBool ("clicked",true);
		giftbox1.SetBool ("clicked",true);
		Invoke ("ClickComplete",1);
	}
	void ClickComplete (){
			camerasplash.SetBool("clicked",true);
			// Range(0,4) returns 0 to 3, so weather appears 3 times in 4 and coins 1 time in 4.
			int random=Random.Range (0,4);
			if (random < 3) {
				GameObject a = Instantiate (weather, transform.position, Quaternion.identity) as GameObject;
				a.transform.parent=cameraobj.transform;
				a.transform.localPosition=new Vector3(-38.83f,18.63f,28.92f);
				}
			else{
				GameObject b=Instantiate(coins,transform.position,Quaternion.identity)as GameObject;
				b.transform.parent=cameraobj.transform;
				// Range(2,6) returns 2 to 5, so the award is 20, 30, 40 or 50 coins.
				int acoins=Random.Range(2,6)*10;
				int cu=PlayerPrefs.GetInt ("coins",0)+acoins;
				PlayerPrefs.SetInt ("coins",cu);
				numberofcoinsadded.GetComponent<RectTransform>().localPosition= new Vector3 (0,0,0);
				numberofcoinsadded.text=""+acoins+"c";
				coinsnumber.text=""+cu+"c";
			}
		Destroy (destroyingobject);
	}
}
