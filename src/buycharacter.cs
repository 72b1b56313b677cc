using UnityEngine;
using UnityEngine.UI;

public class buycharacter : MonoBehaviour {
	public randomgenerator r;
	public Text totalcoins;
	int coins;
	// Use this for initialization
	void Start () {
		GetComponent<Button>().onClick.AddListener(()=>{buycharacterfunt();});
	}
	void buycharacterfunt()
	{
		// A purchase needs the character offer (adnumber 1), a locked state (2, which is also the
		// default) and coins that cover the cost.
		if(r.adnumber==1&&PlayerPrefs.GetInt("characterstate"+r.characternumber,2)==2&&PlayerPrefs.GetInt("coins",0)>=PlayerPrefs.GetInt("characteridcost"+r.characternumber,0))
		{
			int temp=PlayerPrefs.GetInt("characteridcost"+r.characternumber,1);
			PlayerPrefs.SetInt("characterstate"+r.characternumber,1);
			coins=PlayerPrefs.GetInt("coins",0);
			PlayerPrefs.SetInt("coins",coins-temp);
			totalcoins.text=""+(coins-temp)+"c";
			GetComponent<RectTransform>().localPosition=new Vector3(100,1000,1000);
			string name=PlayerPrefs.GetString("levelnameid"+r.characternumber,"Goldfinch");
			PlayerPrefs.SetString("levelname",name);
			Application.LoadLevel(name);
		}
		else
		{
			// An already unlocked character (state 1) skips payment and just loads its scene.
			if(PlayerPrefs.GetInt("characterstate"+r.characternumber,2)==1)
			{
				string name=PlayerPrefs.GetString("levelnameid"+r.characternumber,"Goldfinch");
				PlayerPrefs.SetString("levelname",name);
				Application.LoadLevel(name);
			}
		}
	}
}
