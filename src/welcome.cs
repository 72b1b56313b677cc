/*
 * Runs at launch: it initialises ads and Play Games and seeds the character tables in PlayerPrefs
 * on the first run only. After 3.5 seconds it fades in, and 1.4 seconds later it starts sign-in
 * and loads the saved level. The welcome key gates the seeding, so later launches keep whatever
 * values the game has changed since.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using GooglePlayGames;

public class welcome : MonoBehaviour {

	public Animator anim;

	// Use this for initialization
	void Start () {

		Advertisement.Initialize ("UNITY_ADS_GAME_ID");

		// Activate makes Play Games the Social platform, so the Social calls here and in
		// leaderboard go to it.
		PlayGamesPlatform.Activate ();

		// Each table below covers ids 0 to 22, 23 entries apiece, keyed by the id appended to the
		// key name.
		if (PlayerPrefs.GetInt ("welcome", 0) == 0) {

			// Initial states: ids 0–6 get 0, ids 12, 19, 21 and 22 get 1, and all the others get
			// 2.
			PlayerPrefs.SetInt ("characterstate0", 0);
			PlayerPrefs.SetInt ("characterstate1", 0);
			PlayerPrefs.SetInt ("characterstate2", 0);
			PlayerPrefs.SetInt ("characterstate3", 0);
			PlayerPrefs.SetInt ("characterstate4", 0);
		    PlayerPrefs.SetInt ("characterstate5", 0);
			PlayerPrefs.SetInt ("characterstate6", 0);

			PlayerPrefs.SetInt ("characterstate7", 2);

			PlayerPrefs.SetInt ("characterstate8", 2);

			PlayerPrefs.SetInt ("characterstate9", 2);

			PlayerPrefs.SetInt ("characterstate10", 2);

			PlayerPrefs.SetInt ("characterstate11", 2);

			PlayerPrefs.SetInt ("characterstate12", 1);

			PlayerPrefs.SetInt ("characterstate13", 2);
	
			PlayerPrefs.SetInt ("characterstate14", 2);
		
			PlayerPrefs.SetInt ("characterstate15", 2);
	
			PlayerPrefs.SetInt ("characterstate16", 2);
		
			PlayerPrefs.SetInt ("characterstate17", 2);

			PlayerPrefs.SetInt ("characterstate18", 2);
		
			PlayerPrefs.SetInt ("characterstate19", 1);
		
			PlayerPrefs.SetInt ("characterstate20", 2);

			PlayerPrefs.SetInt ("characterstate21", 1);

			PlayerPrefs.SetInt ("characterstate22", 1);




			// Display names per id; the name for id 21 matches the default scene name used when
			// loading below.
			PlayerPrefs.SetString ("levelnameid0", "Chinese Boy");	

			PlayerPrefs.SetString ("levelnameid1", "Chinese Girl");	

			PlayerPrefs.SetString ("levelnameid2", "HipHop Boy");

			PlayerPrefs.SetString ("levelnameid3", "HipHop Girl");
	
			PlayerPrefs.SetString ("levelnameid4", "Bboy");

			PlayerPrefs.SetString ("levelnameid5", "Cowboy");

			PlayerPrefs.SetString ("levelnameid6", "Cowgirl");

			PlayerPrefs.SetString ("levelnameid7", "Dragon");

			PlayerPrefs.SetString ("levelnameid8", "Eagle");

			PlayerPrefs.SetString ("levelnameid9", "Golden Eagle");

			PlayerPrefs.SetString ("levelnameid10", "Albatross");
		
			PlayerPrefs.SetString ("levelnameid11", "Seagull");

			PlayerPrefs.SetString ("levelnameid12", "Hummingbird");

			PlayerPrefs.SetString ("levelnameid13", "Parrot");

			PlayerPrefs.SetString ("levelnameid14", "Macaw");

			PlayerPrefs.SetString ("levelnameid15", "Kingfisher");

			PlayerPrefs.SetString ("levelnameid16", "Owl");

			PlayerPrefs.SetString ("levelnameid17", "Bat");

			PlayerPrefs.SetString ("levelnameid18", "White Bat");

			PlayerPrefs.SetString ("levelnameid19", "Goldfinch");

			PlayerPrefs.SetString ("levelnameid20", "Cockatiel");

			PlayerPrefs.SetString ("levelnameid21", "Cafechoo");

			PlayerPrefs.SetString ("levelnameid22", "Pelican");
		

			//character id` cost

			PlayerPrefs.SetInt ("characteridcost0", 1500);		
			
			// Costs fall from 1500 for ids 0 and 1 to 300 for ids 19–22, with ids 15–17 back up at
			// 600, 800 and 700.
			PlayerPrefs.SetInt ("characteridcost1", 1500);		
			
			PlayerPrefs.SetInt ("characteridcost2", 1300);		
			
			PlayerPrefs.SetInt ("characteridcost3", 1300);

			PlayerPrefs.SetInt ("characteridcost4", 1300);		
			
			PlayerPrefs.SetInt ("characteridcost5", 1000);		
			
			PlayerPrefs.SetInt ("characteridcost6", 1000);

			PlayerPrefs.SetInt ("characteridcost7", 800);		
			
			PlayerPrefs.SetInt ("characteridcost8", 800);		
			
			PlayerPrefs.SetInt ("characteridcost9", 800);

			PlayerPrefs.SetInt ("characteridcost10", 600);		
			
			PlayerPrefs.SetInt ("characteridcost11", 600);		
			
			PlayerPrefs.SetInt ("characteridcost12", 600);

			PlayerPrefs.SetInt ("characteridcost13", 400);
		
			PlayerPrefs.SetInt ("characteridcost14", 400);
		
			PlayerPrefs.SetInt ("characteridcost15", 600);
			
			PlayerPrefs.SetInt ("characteridcost16", 800);

			PlayerPrefs.SetInt ("characteridcost17", 700);
		
			PlayerPrefs.SetInt ("characteridcost18", 400);
		
			PlayerPrefs.SetInt ("characteridcost19", 300);

			PlayerPrefs.SetInt ("characteridcost20", 300);
	
			PlayerPrefs.SetInt ("characteridcost21", 300);

			PlayerPrefs.SetInt ("characteridcost22", 300);

			// Written after all the tables, so the flag is set only once every key above has been
			// assigned.
			PlayerPrefs.SetInt ("welcome", 1);

		}

		// Invoke works by method name, so renaming animfadein or startgame breaks this chain
		// without a compile error.
		Invoke ("animfadein", 3.5f);

	}

	void animfadein(){
		anim.SetBool ("fadein",true);
		Invoke ("startgame", 1.4f);
	}

	void startgame(){

		// Sign-in runs asynchronously, and the level load below does not wait for it.
		if (PlayGamesPlatform.Instance.IsAuthenticated ()) {
		} else {
			Social.localUser.Authenticate ((bool success) => {
				if (success) {
					Invoke("leaderboardscreen",0);
				}
			});
		}

		// Levelname is written by playbutton; if none is stored, Cafechoo is loaded.
		Application.LoadLevel (PlayerPrefs.GetString("levelname","Cafechoo"));
	}
}
