// Stand-in for the Google Play Games sign-in and leaderboard service, which can't be had here:
// the local player always signs in, and the leaderboards live in this process.
using System;
using System.Collections.Generic;
using GooglePlayGames.BasicApi;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
    public class PlayGamesPlatform : ISocialPlatform
    {
        static PlayGamesPlatform instance;
        readonly LocalPlayer player = new LocalPlayer();
        readonly Dictionary<string, long> boards = new Dictionary<string, long>();

        public static PlayGamesPlatform Instance => instance ??= new PlayGamesPlatform();

        public static void InitializeInstance(PlayGamesClientConfiguration configuration) => instance = new PlayGamesPlatform();

        /// <summary>Makes Play Games the platform that Social calls.</summary>
        public static PlayGamesPlatform Activate()
        {
            Social.Active = Instance;
            return Instance;
        }

        public ILocalUser localUser => player;

        /// <summary>Keeps the highest score per leaderboard while signed in; answers false when not.</summary>
        public void ReportScore(long score, string board, Action<bool> callback)
        {
            if (player.authenticated)
                boards[board] = Math.Max(score, boards.GetValueOrDefault(board));
            callback(player.authenticated);
        }

        public void ShowLeaderboardUI()
        {
            Console.WriteLine("Leaderboards:");
            foreach (var board in boards) Console.WriteLine($"  {board.Key}: {board.Value}");
        }

        class LocalPlayer : ILocalUser
        {
            public bool authenticated { get; private set; }

            public void Authenticate(Action<bool> callback)
            {
                authenticated = true;
                callback(true);
            }
        }
    }
}

namespace GooglePlayGames.BasicApi
{
    public class PlayGamesClientConfiguration
    {
        public class Builder
        {
            public PlayGamesClientConfiguration Build() => new PlayGamesClientConfiguration();
        }
    }
}
