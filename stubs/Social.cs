// Stand-in for Google Play Games and Unity's Social API, a sign-in and scores service that is not
// rebuilt: sign-in succeeds unless a test refuses it, and reports are kept under their ids.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.SocialPlatforms {
	public interface ISocialPlatform { }

	public class LocalUser {
		public bool authenticated;
		// Only a test's own call sets this.
		public bool refuse;

		public void Authenticate(Action<bool> callback) {
			authenticated = !refuse;
			Debug.Log(authenticated ? "Play Games: signed in" : "Play Games: sign-in refused");
			callback(authenticated);
		}
	}
}

namespace UnityEngine {
	public static class Social {
		public static SocialPlatforms.ISocialPlatform Active;
		public static SocialPlatforms.LocalUser localUser = new SocialPlatforms.LocalUser();
		public static Dictionary<string, double> achievements = new Dictionary<string, double>();
		public static Dictionary<string, long> scores = new Dictionary<string, long>();

		public static void ReportProgress(string achievementID, double progress, Action<bool> callback) {
			achievements[achievementID] = progress;
			callback(true);
		}

		public static void ReportScore(long score, string board, Action<bool> callback) {
			scores[board] = score;
			callback(true);
		}

		public static void ShowAchievementsUI() {
			Debug.Log("Achievements: " + string.Join(", ", achievements.Select(a => a.Key + " " + a.Value + "%")));
		}

		public static void ShowLeaderboardUI() {
			Debug.Log("Leaderboards: " + string.Join(", ", scores.Select(s => s.Key + " " + s.Value)));
		}
	}
}

namespace GooglePlayGames {
	public class PlayGamesPlatform : UnityEngine.SocialPlatforms.ISocialPlatform {
		public static PlayGamesPlatform Instance = new PlayGamesPlatform();

		public static void Activate() {
			UnityEngine.Social.Active = Instance;
			UnityEngine.Debug.Log("Play Games activated");
		}

		public bool IsAuthenticated() { return UnityEngine.Social.localUser.authenticated; }
	}
}
