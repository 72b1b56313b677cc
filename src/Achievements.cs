/*
 * When the attached button is clicked, this reports distance achievements and opens the
 * achievements list. If the Play Games user is signed in, it marks each achievement whose
 * PlayerPrefs flag equals 1 as fully complete, then opens the platform achievements list. If the
 * user is not signed in, it starts sign-in, and on success it runs the same method again.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Events;

public class Achievements : MonoBehaviour
{

    void Start()
    {
        // The listener is registered once, so each click reruns the whole report-and-show
        // sequence.
        GetComponent<Button>().onClick.AddListener(() => {
            achievmentsscreen();
        });
    }

    void achievmentsscreen()
    {
        if (GooglePlayGames.PlayGamesPlatform.Instance.IsAuthenticated())
        {
            // A flag counts only when stored as exactly 1. A missing key reads as 0 and is
            // skipped, and the same check repeats for each distance below.
            if(PlayerPrefs.GetInt("10m", 0) == 1)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_10M", 100.0, delegate (bool success)
                {
                    
                });
            }
            if (PlayerPrefs.GetInt("25m", 0) == 1)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_25M", 100.0, delegate (bool success)
                {

                });
            }
            if (PlayerPrefs.GetInt("50m", 0) == 1)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_50M", 100.0, delegate (bool success)
                {

                });
            }
            if (PlayerPrefs.GetInt("100m", 0) == 1)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_100M", 100.0, delegate (bool success)
                {

                });
            }
            if (PlayerPrefs.GetInt("200m", 0) == 1)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_200M", 100.0, delegate (bool success)
                {

                });
            }
            if (PlayerPrefs.GetInt("500m", 0) == 1)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_500M", 100.0, delegate (bool success)
                {

                });
            }
            if (PlayerPrefs.GetInt("1000m", 0) == 1)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_1000M", 100.0, delegate (bool success)
                {

                });
            }
            // The list opens once the report calls are issued, not after their callbacks return.
            Social.ShowAchievementsUI();
        }
        else
        {
			Social.localUser.Authenticate(delegate (bool success)
		      	{
	          		if (success)
	          		{
		            	// With a delay of 0, Invoke runs the method by name on a later frame, so
		            	// the string must match the method name exactly. A failed sign-in leads to
		            	// no retry.
		            	Invoke("achievmentsscreen", 0f);
	          		}
		      	});
        }
    }
}
