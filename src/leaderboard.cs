/*
 * On a button click, pushes five locally stored best distances to five Play Games leaderboards and
 * opens the leaderboard UI, signing the player in first if needed.
 */
using UnityEngine;
using UnityEngine.UI;
using GooglePlayGames;

public class leaderboard : MonoBehaviour {

	void Start () {
				GetComponent<Button> ().onClick.AddListener (() => {
			leaderboardscreen ();
		});
	}

	void leaderboardscreen(){


		if (PlayGamesPlatform.Instance.IsAuthenticated ()) {
			// Each report reads its PlayerPrefs key with default 0 and ignores the result, and the
			// UI is opened right after without waiting for any callback.
			Social.ReportScore (PlayerPrefs.GetInt ("Highest_distance1", 0), "LEADERBOARD_ID_1", (bool success) => {
			});

			Social.ReportScore (PlayerPrefs.GetInt ("Highest_distance2", 0), "LEADERBOARD_ID_2", (bool success) => {
			});

			Social.ReportScore (PlayerPrefs.GetInt ("Highest_distance3", 0), "LEADERBOARD_ID_3", (bool success) => {
			});

			Social.ReportScore (PlayerPrefs.GetInt ("Highest_distance4", 0), "LEADERBOARD_ID_4", (bool success) => {
			});

			Social.ReportScore (PlayerPrefs.GetInt ("Highest_distance5", 0), "LEADERBOARD_ID_5", (bool success) => {
			});
			Social.ShowLeaderboardUI ();
		} else {
			Social.localUser.Authenticate ((bool success) => {
				if (success) {
					// After a successful sign-in, Invoke reruns this method by name; a failed
					// sign-in does nothing.
					Invoke("leaderboardscreen",0);
				}
			});
		}
	}

}
