// Stand-in for the Google Play Games plug-in and its service (sign-in, leaderboards, achievements):
// sign-in succeeds, reports are kept in memory and the two UIs write them to the console.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
	public class PlayGamesPlatform : ISocialPlatform, ILocalUser
	{
		/// <summary>
		/// The best score reported to each leaderboard ID.
		/// </summary>
		public readonly SortedDictionary<string, long> leaderboards = new SortedDictionary<string, long>();

		/// <summary>
		/// Achievement IDs reported at 100%.
		/// </summary>
		public readonly SortedSet<string> unlocked = new SortedSet<string>();

		public static PlayGamesPlatform Instance { get; } = new PlayGamesPlatform();

		/// <summary>
		/// Makes Instance the engine's active social platform.
		/// </summary>
		public static PlayGamesPlatform Activate()
		{
			Social.Active = Instance;
			return Instance;
		}

		public ILocalUser localUser
		{
			get { return this; }
		}

		public void Authenticate(Action<bool> callback)
		{
			callback(true);
		}

		public void ReportScore(long score, string board, Action<bool> callback)
		{
			if (!leaderboards.TryGetValue(board, out long best) || score > best)
				leaderboards[board] = score;
			callback(true);
		}

		public void ReportProgress(string achievementID, double progress, Action<bool> callback)
		{
			if (progress >= 100)
				unlocked.Add(achievementID);
			callback(true);
		}

		public void ShowLeaderboardUI()
		{
			foreach (KeyValuePair<string, long> board in leaderboards)
				Console.WriteLine("leaderboard " + board.Key + ": " + board.Value);
		}

		public void ShowAchievementsUI()
		{
			foreach (string achievement in unlocked)
				Console.WriteLine("achievement " + achievement + ": unlocked");
		}
	}
}
