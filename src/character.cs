/*
 * Controls the player during a run. Start resets the shared play and Isdead flags and counts
 * sessions and level plays. Until gamestarted is set, Update holds the body kinematic; after that,
 * each tap pushes it down. OnTriggerEnter collects coins and, on an enemy hit, saves the coins,
 * sets Isdead, picks a game-over offer by r.adnumber, and replaces the player with death particles
 * and the game-over screen.
 */
using UnityEngine;
using UnityEngine.UI;

public class character : MonoBehaviour {
	/// <summary>
	/// Loaded in Start and raised per coin, but written back to the coins key only on death.
	/// </summary>
	int score;
	public int levelnumber=1;
	float yi;
	float yf;
	AudioSource tapsound;
	public AudioSource coinscollect,diesound;
	public distance d;
	public Text gifttype;
    public Text scoretext,cost,gameoverdetails;
	public GameObject deadparticles,coinsdestroy;
	public GameObject[] charactersads=new GameObject[8];
	public bool gamestarted=false;
	public GameObject gameoverscreen,gamestartscreen,giftbox,camerabox,cameraobject,buycharacter,buybutton,changeweather;
	public bool isdead=false;
	public Image backgroundopacity;
	public randomgenerator r;
	int playtime;
	int state;
	// Use this for initialization
	void Start () {
		PlayerPrefs.SetInt("play",0);
		PlayerPrefs.SetInt("levelnumber",levelnumber);
		score=PlayerPrefs.GetInt("coins",0);
		// Session counter kept across launches; it later decides which characters get locked.
		playtime=PlayerPrefs.GetInt("playtime",0)+1;
		PlayerPrefs.SetInt("playtime",playtime);
		gameoverscreen.SetActive(false);
		// Per-level play count, so the first play stores 2 because the default is 1.
		int temp=PlayerPrefs.GetInt("levelplay"+levelnumber,1);
		PlayerPrefs.SetInt("levelplay"+levelnumber,temp+1);
		
		scoretext.text=""+score+"c";
		PlayerPrefs.SetInt("Isdead",0);
		
		PlayerPrefs.SetInt("type",1);
		
		diesound=GameObject.Find("diesound").GetComponent<AudioSource>();
		tapsound=this.gameObject.GetComponent<AudioSource>();
	}
	
	// Update is called once per frame
	void Update () {
		if(gamestarted){
		
		if(Input.GetMouseButtonDown ( 0 ))
		{tapsound.Play();
		
		GetComponent<Rigidbody>().AddForce(new Vector3(0,-7000,0));
		
		}
		// Clearing isKinematic only once the game starts keeps the player from falling before play
		// begins.
		if(GetComponent<Rigidbody>().isKinematic==true)
		{GetComponent<Rigidbody>().isKinematic=false;
		}
		}
		else
		{GetComponent<Rigidbody>().isKinematic=true;
		}
		if(gameObject.transform.position.y<-4)
		{PlayerPrefs.SetInt("play",0);
			
		}

	}
	
	
	void OnTriggerEnter(Collider collider)
	{
		if(gamestarted)
		{
		// Objects are matched by exact name; isdead stops a second enemy trigger from repeating
		// the game-over path.
		if(collider.gameObject.name=="enemy"&&isdead==false)
		{ diesound.Play();Time.timeScale=1;
		isdead=true;
		PlayerPrefs.SetInt("Isdead",1);
		PlayerPrefs.SetInt("coins",score);
		
			// The offer is 1 for a character, 2 for a gift box, 3 for free coins, 4 for a weather
			// change and 5 for a plain summary.
			if(r.adnumber==1)
			{
				// A character with no stored state reads as 0 and gets only the summary.
				state=PlayerPrefs.GetInt("characterstate"+r.characternumber,0);
				if(state==0)
				{
					gameoverdetails.text="Max Distance:"+PlayerPrefs.GetInt("Highest_distance"+levelnumber,0)+"m\nCoins:"+score+"c";
				buybutton.GetComponent<RectTransform>().localPosition=new Vector3(10000,52,0);
				Color c=backgroundopacity.color;
				c.a=255;				
				backgroundopacity.color=c;
					
					// These checks are not exclusive. With playtime 250, characters 2 to 6 are set
					// to state 2, while 0 and 1 are set only above 300.
					if(playtime>300)
						{
							PlayerPrefs.SetInt("characterstate0",2);
							PlayerPrefs.SetInt("characterstate1",2);
						}
					if(playtime>200)
						{
							PlayerPrefs.SetInt("characterstate2",2);
							PlayerPrefs.SetInt("characterstate3",2);
							PlayerPrefs.SetInt("characterstate4",2);
						}
					if(playtime>100)
						{
							PlayerPrefs.SetInt("characterstate5",2);
							PlayerPrefs.SetInt("characterstate6",2);
							
						}	
				}
				else{
					Invoke("addcharacter",0);
					print("character");
				gifttype.GetComponent<RectTransform>().localPosition=new Vector3(10000,100,100);
				buybutton.GetComponent<RectTransform>().localPosition=new Vector3(0,-220,0);
				// State 1 shows the owned character with a Play label, and state 2 shows the buy
				// prefab with its saved cost.
				if(state==1)
				{
					GameObject new_=Instantiate(charactersads[r.characternumber],transform.position,Quaternion.identity)as GameObject;
				new_.transform.parent=cameraobject.transform;
				new_.transform.localPosition=new Vector3(-19.7f,7.5f,13.52f);
				cost.text="Play";
				}
				else if (state==2)
				{
					GameObject new_=Instantiate(buycharacter,transform.position,Quaternion.identity)as GameObject;
				new_.transform.parent=cameraobject.transform;
				new_.transform.localPosition=new Vector3(-19.7f,7.5f,13.52f);
				cost.text=""+PlayerPrefs.GetInt("characteridcost"+r.characternumber,0)+"c";
				}
				}
				
			}
			else if( r.adnumber==2)
			{
				GameObject new_=Instantiate(giftbox,transform.position,Quaternion.identity)as GameObject;
				new_.transform.parent=cameraobject.transform;
				new_.transform.localPosition=new Vector3(-19.7f,5.8f,12.8f);
				gifttype.text="Your Gift";
			}
			else if(r.adnumber==3)
			{
				GameObject new_=Instantiate(camerabox,transform.position,Quaternion.identity)as GameObject;
				new_.transform.parent=cameraobject.transform;
				new_.transform.localPosition=new Vector3(-19.7f,5.8f,13.65f);
				gifttype.text="Earn Free Coins";
				
			}
		
		else if(r.adnumber==4)
			{
				
				// After a weather change the flag is reset here, so the next death with offer 4
				// offers the change again.
				if(PlayerPrefs.GetInt("weather",0)==0)
				{
				GameObject new_=Instantiate(changeweather,transform.position,Quaternion.identity)as GameObject;
				new_.transform.parent=cameraobject.transform;
				new_.transform.localPosition=new Vector3(-19.7f,5.8f,13.65f);
				gifttype.text="Change weather";
				}
				else
				{PlayerPrefs.SetInt("weather",0);
				gameoverdetails.text="Max Distance:"+PlayerPrefs.GetInt("Highest_distance"+levelnumber,0)+"m\nCoins:"+score+"c";
				buybutton.GetComponent<RectTransform>().localPosition=new Vector3(10000,-240,0);
				Color c=backgroundopacity.color;
				c.a=255;				
				backgroundopacity.color=c;
				}
		}
		
		else if(r.adnumber==5)
		{
				gameoverdetails.text="Max Distance:"+PlayerPrefs.GetInt("Highest_distance"+levelnumber,0)+"m\nCoins:"+score+"c";
				buybutton.GetComponent<RectTransform>().localPosition=new Vector3(10000,-240,0);
				Color c=backgroundopacity.color;
				c.a=255;				
				backgroundopacity.color=c;

		}
		
		// Destroy is deferred, so the particles and screen below still use this object's position.
		Destroy(this.gameObject);
		GameObject particles=Instantiate(deadparticles,this.transform.position,Quaternion.identity)as GameObject;
		particles.transform.position=new Vector3(GetComponent<Rigidbody>().transform.position.x,GetComponent<Rigidbody>().transform.position.y,GetComponent<Rigidbody>().transform.position.z);
				GetComponent<Rigidbody>().transform.position=new Vector3(98.83192f,0,0);
				gameoverscreen.SetActive(true);
				gameoverscreen.GetComponent<RectTransform>().localPosition=new Vector3(0,0,0);
		PlayerPrefs.SetInt("Isdead",1);
		}
		else if(collider.gameObject.name=="coin")
				{
					Destroy(collider.gameObject);
					coinscollect.Play();
					Instantiate (coinsdestroy,this.transform.position,Quaternion.identity);
					coinsdestroy.transform.position=new Vector3(GetComponent<Rigidbody>().transform.position.x,GetComponent<Rigidbody>().transform.position.y,GetComponent<Rigidbody>().transform.position.z);
					// Increments before formatting, so a score of 12 shows as 13c.
					scoretext.text=""+(score+=1)+"c";		
				}
		}
	}
}
