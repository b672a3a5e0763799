// Stand-in for Google Play Games (GooglePlayGames): no sign-in service; sign-in succeeds, reported
// scores are kept under their leaderboard id, and the leaderboard UI writes them.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames {
	public class PlayGamesPlatform : ISocialPlatform, ILocalUser {
		readonly Dictionary<string, long> scores = new Dictionary<string, long> ();

		// Social's calls go through this platform from now on.
		public static PlayGamesPlatform Activate () {
			var platform = new PlayGamesPlatform ();
			Social.Active = platform;
			return platform;
		}

		public ILocalUser localUser => this;
		public void Authenticate (Action<bool> callback) => callback (true);

		public void ReportScore (long score, string board, Action<bool> callback) {
			scores[board] = score;
			callback (true);
		}

		public void ShowLeaderboardUI () {
			foreach (var s in scores) Debug.Log ("Leaderboard " + s.Key + ": " + s.Value);
		}
	}
}
