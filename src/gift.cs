/*
 * On start, advances the stored 'playtime' counter and wraps it back to 0 once it goes above 4, so
 * it cycles through 0 to 5; for example, 5 becomes 0. particles loads the 'choose' scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class gift : MonoBehaviour {
	public Animator anim ;
	public Sprite giftimage;
	public Sprite ads;
	public GameObject coins,coinsparticles;


	// Use this for initialization
	void Start () {
		int random=Random.Range (0,5);

		int playtime=PlayerPrefs.GetInt ("playtime",0);
		if (playtime >4) {
			PlayerPrefs.SetInt("playtime",0);
		}
		else {
			PlayerPrefs.SetInt("playtime",playtime+1);
		}

		print (random);

	}

	void particles(){
		Application.LoadLevel ("choose");
	}

	void adsview(){



	}
	void changeposition(){
		coinsparticles.GetComponent<RectTransform>().localPosition= new Vector3(0,100000,0);
	}
}
