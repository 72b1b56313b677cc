/*
 * Runs once at scene start to sync stored progress with Google Play Games. It sets normal time
 * speed and stores characternumber as the current character. If the player is signed in and that
 * number is not yet flagged, it unlocks the matching character achievement, and the callback sets
 * 'updategoogle' plus the number to 1 so later starts skip it. It then reports each level's best
 * distance, and the stored play counter for each milestone already reached, to their leaderboards.
 */
using UnityEngine;

public class googleupdate : MonoBehaviour {
	/// <summary>
	/// Only 0 to 22 match a branch below. Any other value reports no achievement and leaves its
	/// flag unset.
	/// </summary>
	public int characternumber;
	// Use this for initialization
	void Start () {
		Time.timeScale=1;
		// This is written before the sign-in check, so it is stored even when the player is not
		// signed in.
		PlayerPrefs.SetInt ("currentcharacterid",characternumber);
		if (GooglePlayGames.PlayGamesPlatform.Instance.IsAuthenticated ()) {
			// The flag is written inside the callback whatever its success value, so one report
			// attempt that reaches its callback marks the number as done.
			if (PlayerPrefs.GetInt ("updategoogle" + characternumber, 0) == 0) {
				// The branches differ only in the achievement id; for example, characternumber 3
				// reports ACHIEVEMENT_ID_CHARACTER_3 and then sets 'updategoogle3'.
				if (characternumber==0) {
					Social.ReportProgress ("ACHIEVEMENT_ID_CHARACTER_0", 100.0f, (bool success) => {
						PlayerPrefs.SetInt ("updategoogle" + characternumber, 1);
					});
				}
				else if (characternumber==1) {
					Social.ReportProgress ("ACHIEVEMENT_ID_CHARACTER_1", 100.0f, (bool success) => {
						PlayerPrefs.SetInt ("updategoogle" + characternumber, 1);
					});
				}
				else if (characternumber==2) {
					Social.ReportProgress ("ACHIEVEMENT_ID_CHARACTER_2", 100.0f, (bool success) => {
						PlayerPrefs.SetInt ("updategoogle" + characternumber, 1);
					});
				}
				else if (characternumber==3) {
					Social.ReportProgress ("ACHIEVEMENT_ID_CHARACTER_3", 100.0f, (bool success) => {
						PlayerPrefs.SetInt ("updategoogle" + characternumber, 1);
					});
				}
				else if (characternumber==4) {
					Social.ReportProgress ("ACHIEVEMENT_ID_CHARACTER_4", 100.0f, (bool success) => {
						PlayerPrefs.SetInt ("updategoogle" + characternumber, 1);
					});
				}
				else if (characternumber==5) {
					Social.ReportProgress ("ACHIEVEMENT_ID_CHARACTER_5", 100.0f, (bool success) => {
						PlayerPrefs.SetInt ("updategoogle" + characternumber, 1);
					});
				}
				else if (characternumber==6) {
					Social.ReportProgress ("ACHIEVEMENT_ID_CHARACTER_6", 100.0f, (bool success) => {
						PlayerPrefs.SetInt ("updategoogle" + characternumber, 1);
					});
				}
				else if (characternumber==7) {
					Social.ReportProgress ("ACHIEVEMENT_ID_CHARACTER_7", 100.0f, (bool success) => {
						PlayerPrefs.SetInt ("updategoogle" + characternumber, 1);
					});
				}
				else if (characternumber==8) {
					Social.ReportProgress ("ACHIEVEMENT_ID_CHARACTER_8", 100.0f, (bool success) => {
						PlayerPrefs.SetInt ("updategoogle" + characternumber, 1);
					});
				}
				else if (characternumber==9) {
					Social.ReportProgress ("ACHIEVEMENT_ID_CHARACTER_9", 100.0f, (bool success) => {
						PlayerPrefs.SetInt ("updategoogle" + characternumber, 1);
					});
				}
				else if (characternumber==10) {
					Social.ReportProgress ("ACHIEVEMENT_ID_CHARACTER_10", 100.0f, (bool success) => {
						PlayerPrefs.SetInt ("updategoogle" + characternumber, 1);
					});
				}
				else if (characternumber==11) {
					Social.ReportProgress ("ACHIEVEMENT_ID_CHARACTER_11", 100.0f, (bool success) => {
						PlayerPrefs.SetInt ("updategoogle" + characternumber, 1);
					});
				}
				else if (characternumber==12) {
					Social.ReportProgress ("ACHIEVEMENT_ID_CHARACTER_12", 100.0f, (bool success) => {
						PlayerPrefs.SetInt ("updategoogle" + characternumber, 1);
					});
				}
				else if (characternumber==13) {
					Social.ReportProgress ("ACHIEVEMENT_ID_CHARACTER_13", 100.0f, (bool success) => {
						PlayerPrefs.SetInt ("updategoogle" + characternumber, 1);
					});
				}
				else if (characternumber==14) {
					Social.ReportProgress ("ACHIEVEMENT_ID_CHARACTER_14", 100.0f, (bool success) => {
						PlayerPrefs.SetInt ("updategoogle" + characternumber, 1);
					});
				}
				else if (characternumber==15) {
					Social.ReportProgress ("ACHIEVEMENT_ID_CHARACTER_15", 100.0f, (bool success) => {
						PlayerPrefs.SetInt ("updategoogle" + characternumber, 1);
					});
				}
				else if (characternumber==16) {
					Social.ReportProgress ("ACHIEVEMENT_ID_CHARACTER_16", 100.0f, (bool success) => {
						PlayerPrefs.SetInt ("updategoogle" + characternumber, 1);
					});
				}
				else if (characternumber==17) {
					Social.ReportProgress ("ACHIEVEMENT_ID_CHARACTER_17", 100.0f, (bool success) => {
						PlayerPrefs.SetInt ("updategoogle" + characternumber, 1);
					});
				}
				else if (characternumber==18) {
					Social.ReportProgress ("ACHIEVEMENT_ID_CHARACTER_18", 100.0f, (bool success) => {
						PlayerPrefs.SetInt ("updategoogle" + characternumber, 1);
					});
				}
				else if (characternumber==19) {
					Social.ReportProgress ("ACHIEVEMENT_ID_CHARACTER_19", 100.0f, (bool success) => {
						PlayerPrefs.SetInt ("updategoogle" + characternumber, 1);
					});
				}
				else if (characternumber==20) {
					Social.ReportProgress ("ACHIEVEMENT_ID_CHARACTER_20", 100.0f, (bool success) => {
						PlayerPrefs.SetInt ("updategoogle" + characternumber, 1);
					});
				}
				else if (characternumber==21) {
					Social.ReportProgress ("ACHIEVEMENT_ID_CHARACTER_21", 100.0f, (bool success) => {
						PlayerPrefs.SetInt ("updategoogle" + characternumber, 1);
					});
				}
				else if (characternumber==22) {
					Social.ReportProgress ("ACHIEVEMENT_ID_CHARACTER_22", 100.0f, (bool success) => {
						PlayerPrefs.SetInt ("updategoogle" + characternumber, 1);
					});
				}
			}
			
		}
	// The level scores sit outside the sign-in check. Keys Highest_distance1 to Highest_distance5
	// hold the per-level bests that distance writes, and default to 0.
	Social.ReportScore (PlayerPrefs.GetInt ("Highest_distance1",0), "LEADERBOARD_ID_LEVEL_1", (bool success) => {
	});
	Social.ReportScore (PlayerPrefs.GetInt ("Highest_distance2",0), "LEADERBOARD_ID_LEVEL_2", (bool success) => {
	});Social.ReportScore (PlayerPrefs.GetInt ("Highest_distance3",0), "LEADERBOARD_ID_LEVEL_3", (bool success) => {
	});Social.ReportScore (PlayerPrefs.GetInt ("Highest_distance4",0), "LEADERBOARD_ID_LEVEL_4", (bool success) => {
	});
		Social.ReportScore (PlayerPrefs.GetInt ("Highest_distance5",0), "LEADERBOARD_ID_LEVEL_5", (bool success) => {
		});
		// A milestone leaderboard is sent only once distance has set its flag to 1. The value sent
		// is the play counter stored when that milestone was first reached, and the 100000 default
		// applies only when that record is absent.
		if (PlayerPrefs.GetInt("50m",0)==1){
			Social.ReportScore (PlayerPrefs.GetInt ("50mleaderboard",100000), "LEADERBOARD_ID_50M", (bool success) => {
		});
		}
		if (PlayerPrefs.GetInt("100m",0)==1){
			Social.ReportScore (PlayerPrefs.GetInt ("100mleaderboard",100000), "LEADERBOARD_ID_100M", (bool success) => {
		
			});

		}
		if (PlayerPrefs.GetInt("200m",0)==1){
			Social.ReportScore (PlayerPrefs.GetInt ("200mleaderboard",100000), "LEADERBOARD_ID_200M", (bool success) => {
				
						});
				}
		if (PlayerPrefs.GetInt("500m",0)==1){
			Social.ReportScore (PlayerPrefs.GetInt ("500mleaderboard",100000), "LEADERBOARD_ID_500M", (bool success) => {
						});
				}

	}
}
