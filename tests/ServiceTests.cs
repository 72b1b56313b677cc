/*
 * Exercises the sign-in, achievement, leaderboard, share and store-demo services through the Game
 * and Engine helpers. Each test seeds PlayerPrefs and the Social stub's authenticated and refuse
 * flags, then checks the captured log output and the Social achievements and scores dictionaries.
 * Each test starts with Game.Boot or a scene load, and clears Social.achievements itself wherever
 * a later check needs it empty.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class ServiceTests {
	[Fact]
	public void AchievementsReportReachedMilestonesAndSignInFirstWhenNeeded() {
		Game.Boot();
		PlayerPrefs.SetInt("10m", 1);
		PlayerPrefs.SetInt("50m", 1);
		// Cleared after Boot because Boot already reports a character achievement, as the next
		// test shows, and that entry would otherwise break the emptiness checks.
		Social.achievements.Clear();
		Assert.Contains("Achievements: ACHIEVEMENT_ID_10M 100%, ACHIEVEMENT_ID_50M 100%", Game.Output(() => Game.Click("achievements")));
		// 25m was never set, so only the two milestones that were set may be reported.
		Assert.False(Social.achievements.ContainsKey("ACHIEVEMENT_ID_25M"));

		Social.achievements.Clear();
		Social.localUser.authenticated = false;
		Social.localUser.refuse = true;
		// With sign-in refused, neither the click nor the extra frame after it may report
		// anything.
		Assert.DoesNotContain("Achievements:", Game.Output(() => { Game.Click("achievements"); Engine.Frame(0.02f); }));
		Assert.Empty(Social.achievements);
		Social.localUser.refuse = false;
		// Once sign-in is allowed, the same click logs the sign-in before the achievements line
		// and reports both set milestones, giving a count of 2.
		Assert.Matches("signed in\\n(.|\\n)*Achievements: ", Game.Output(() => Game.Click("achievements")));
		Assert.Equal(2, Social.achievements.Count);
	}

	[Fact]
	public void GoogleUpdateReportsTheCharacterOnceAndTheScores() {
		Game.Boot();
		// Boot alone leaves character 21 selected, reports its achievement at 100 and sets
		// updategoogle21 to 1.
		Assert.Equal(21, PlayerPrefs.GetInt("currentcharacterid"));
		Assert.Equal(100, Social.achievements["ACHIEVEMENT_ID_CHARACTER_21"]);
		Assert.Equal(1, PlayerPrefs.GetInt("updategoogle21"));
		Assert.False(Social.scores.ContainsKey("LEADERBOARD_ID_50M"));
		PlayerPrefs.SetInt("Highest_distance3", 42);
		PlayerPrefs.SetInt("50m", 1);
		PlayerPrefs.SetInt("50mleaderboard", 7);
		Social.achievements.Clear();
		// With updategoogle21 already 1, Replay sends no character achievement again, but it does
		// report scores from the values stored just above.
		Game.Replay();
		Assert.Empty(Social.achievements);
		Assert.Equal(42, Social.scores["LEADERBOARD_ID_LEVEL_3"]);
		// A level with no best stored here is reported as 0.
		Assert.Equal(0, Social.scores["LEADERBOARD_ID_LEVEL_5"]);
		Assert.Equal(7, Social.scores["LEADERBOARD_ID_50M"]);
	}

	[Fact]
	public void LeaderboardReportsTheFiveLevelBestsAfterSignIn() {
		Game.Boot();
		Social.localUser.authenticated = false;
		PlayerPrefs.SetInt("Highest_distance5", 77);
		// Starting signed out, the click signs in first and then reports the level bests,
		// including the 77 just stored for level 5.
		Assert.Matches("signed in\\n(.|\\n)*LEADERBOARD_ID_5 77", Game.Output(() => Game.Click("leaderboard")));
		Assert.Equal(0, Social.scores["LEADERBOARD_ID_1"]);
		PlayerPrefs.SetInt("Highest_distance1", 12);
		// A second click while signed in reports again and picks up the new level 1 best of 12.
		Assert.Contains("Leaderboards:", Game.Output(() => Game.Click("leaderboard")));
		Assert.Equal(12, Social.scores["LEADERBOARD_ID_1"]);
	}

	[Fact]
	public void ShareSavesAScreenshotAndStartsTheIntentOnAndroidOnly() {
		Game.Boot();
		// Old PNGs are deleted first so that the file checks are exact. On a non-Android platform,
		// share must log nothing and write no file.
		Application.platform = RuntimePlatform.LinuxPlayer;
		foreach (string old in Directory.GetFiles(Application.persistentDataPath, "*.png")) File.Delete(old);
		Assert.Equal("", Game.Output(() => Game.Click("share")));
		Assert.Empty(Directory.GetFiles(Application.persistentDataPath, "*.png"));
		Application.platform = RuntimePlatform.Android;
		string log = Game.Output(() => Game.Click("share"));
		Assert.DoesNotContain("inside drawing frame", log);
		string shot = Assert.Single(Directory.GetFiles(Application.persistentDataPath, "*.png"));
		// Checks the saved file's first four bytes against a fixed header.
		Assert.Equal(new byte[] { 137, 80, 78, 71 }, File.ReadAllBytes(shot)[..4]);
		Assert.Contains("startActivity: android.content.Intent setAction(ACTION_SEND) putExtra(EXTRA_TEXT, Play Odyssey with me..", log);
		Assert.Contains("putExtra(EXTRA_STREAM, file://" + shot + ") putExtra(EXTRA_SUBJECT, Play all new Journey) setType(image/*)", log);
		File.Delete(shot);
	}

	[Fact]
	public void TheStoreDemoOpensItsWindowOnce() {
		Assert.Contains("Store demo window opened", Game.Output(() => Game.Scene("newscene")));
		// Reloading the scene and running a frame must not open the window a second time.
		Assert.DoesNotContain("Store demo window opened", Game.Output(() => { Engine.Load("newscene"); Engine.Frame(0.02f); }));
	}
}
