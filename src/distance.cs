/*
 * Counts collisions as metres of distance while a run is active, shows the count and the per-level
 * best on two UI texts, and keeps records in PlayerPrefs. Start loads the stored overall best, the
 * play counter, the current level and that level's best. Each OnCollisionEnter adds one metre when
 * 'play' is 1 and 'Isdead' is 0, updates the level best and the overall best, and adds to a
 * running total. At fixed counts (10, 25, 50, 100, 200, 500, 1000) it sets a milestone flag,
 * stores the play counter once for some of them, and reports an achievement, plus a leaderboard
 * score for some, to Google Play Games when signed in.
 */
using UnityEngine;
using UnityEngine.UI;


public class distance : MonoBehaviour {
	int levelnumber=1;
	public Text distancetext;
	public Text highest;
	public int distanceint;
	public int max;
	bool calleddistancefuntion;
	int playtime;
	int maximumdistance;
	// Use this for initialization


	void Start () {
		distanceint=0;
		// This is the overall best across all levels. It is separate from max, which is stored per
		// level under 'Highest_distance' plus the level number; for example, level 3 reads
		// 'Highest_distance3'.
		maximumdistance=PlayerPrefs.GetInt ("maxdistance",0);
		playtime=PlayerPrefs.GetInt ("playtime",1);
		levelnumber=PlayerPrefs.GetInt ("levelnumber",1);
		max=PlayerPrefs.GetInt ("Highest_distance"+levelnumber,0);
		highest.text="Max:"+max+"m";
		distancetext.text=""+distanceint+"m";
	}

	void OnCollisionEnter(Collision collider){
		if (PlayerPrefs.GetInt ("play",0) == 1 && PlayerPrefs.GetInt ("Isdead",0) == 0) {
			distanceint++;
			distancetext.text=""+distanceint+"m";
			PlayerPrefs.SetInt ("totaldistance",PlayerPrefs.GetInt ("totaldistance",0) +1);
			if (distanceint>max){
				PlayerPrefs.SetInt ("Highest_distance"+levelnumber,distanceint);
				max=distanceint;
				highest.text="Max:"+max+"m";
			}
			if (maximumdistance<distanceint){
				PlayerPrefs.SetInt ("maxdistance",distanceint);
				maximumdistance=distanceint;
			}
		}
		// Milestones are tested against the count after any increment. Because this is an else-if
		// chain, at most one branch runs per collision; for example, the tenth counted collision
		// makes distanceint 10 and sets '10m'.
		if (distanceint==10){
			PlayerPrefs.SetInt("10m",1);
			if (GooglePlayGames.PlayGamesPlatform.Instance.IsAuthenticated ()) {
				Social.ReportProgress ("ACHIEVEMENT_ID_10M", 100.0f, (bool success) => {
				});
			}
		}
		else if(distanceint==25){
			PlayerPrefs.SetInt("25m",1);
			if (GooglePlayGames.PlayGamesPlatform.Instance.IsAuthenticated ()) {
				Social.ReportProgress ("ACHIEVEMENT_ID_25M", 100.0f, (bool success) => {
				});
			}
		}
		else if(distanceint==50){
			PlayerPrefs.SetInt("50m",1);
			// A stored 0 means the play counter has not yet been recorded for this milestone, so
			// the value is written only the first time it is reached.
			if (PlayerPrefs.GetInt("50mleaderboard",0)==0){
				PlayerPrefs.SetInt("50mleaderboard",playtime);
			}
			if (GooglePlayGames.PlayGamesPlatform.Instance.IsAuthenticated ()) {
				Social.ReportProgress ("ACHIEVEMENT_ID_50M", 100.0f, (bool success) => {
				});
				Social.ReportScore (PlayerPrefs.GetInt ("playtime",1), "LEADERBOARD_ID_50M", (bool success) => {
				});
			}	
		}

		else if(distanceint==100){
			PlayerPrefs.SetInt("100m",1);
			if (PlayerPrefs.GetInt("100mleaderboard",0)==0){
				PlayerPrefs.SetInt("100mleaderboard",playtime);
			}
			if (GooglePlayGames.PlayGamesPlatform.Instance.IsAuthenticated ()) {
				Social.ReportProgress ("ACHIEVEMENT_ID_100M", 100.0f, (bool success) => {
				});
				Social.ReportScore (PlayerPrefs.GetInt ("playtime",1), "LEADERBOARD_ID_100M", (bool success) => {
				});
			}
		}
		else if(distanceint==200){
			PlayerPrefs.SetInt("200m",1);
			if (PlayerPrefs.GetInt("200mleaderboard",0)==0){
				PlayerPrefs.SetInt("200mleaderboard",playtime);
			}
			if (GooglePlayGames.PlayGamesPlatform.Instance.IsAuthenticated ()) {
				Social.ReportProgress ("ACHIEVEMENT_ID_200M", 100.0f, (bool success) => {
				});

				Social.ReportScore (PlayerPrefs.GetInt ("playtime",1), "LEADERBOARD_ID_200M", (bool success) => {
				});
			}
		}
		else if(distanceint==500){
			PlayerPrefs.SetInt("500m",1);
			if (PlayerPrefs.GetInt ("500mleaderboard",0) == 0) {
				PlayerPrefs.SetInt ("500mleaderboard", playtime);
			}

			if (GooglePlayGames.PlayGamesPlatform.Instance.IsAuthenticated ()) {
				Social.ReportProgress ("ACHIEVEMENT_ID_500M", 100.0f, (bool success) => {
				});
				Social.ReportScore (PlayerPrefs.GetInt ("playtime",1), "LEADERBOARD_ID_500M", (bool success) => {
				});
			}	
		}
		else if(distanceint==1000){
			PlayerPrefs.SetInt("1000m",1);
			if (GooglePlayGames.PlayGamesPlatform.Instance.IsAuthenticated ()) {
				Social.ReportProgress ("ACHIEVEMENT_ID_1000M", 100.0f, (bool success) => {
				});
				
			}	
		}

	}
}
