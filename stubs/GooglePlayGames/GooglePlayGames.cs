// Stand-in for the Google Play Games sign-in and leaderboards, and UnityEngine's Social API:
// a sign-in service is not rebuilt, so every call answers "not signed in".
using System;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames.BasicApi
{
    public class PlayGamesClientConfiguration
    {
        public class Builder
        {
            public PlayGamesClientConfiguration Build() { return new PlayGamesClientConfiguration(); }
        }
    }
}

namespace GooglePlayGames
{
    public static class PlayGamesPlatform
    {
        public static void InitializeInstance(BasicApi.PlayGamesClientConfiguration config) { }
        public static void Activate() { }
    }
}

namespace UnityEngine.SocialPlatforms
{
    public interface ILocalUser
    {
        bool authenticated { get; }
        void Authenticate(Action<bool> callback);
    }
}

namespace UnityEngine
{
    public static class Social
    {
        private class NotSignedIn : ILocalUser
        {
            public bool authenticated { get { return false; } }
            public void Authenticate(Action<bool> callback) { callback(false); }
        }

        public static ILocalUser localUser { get; } = new NotSignedIn();
        public static void ShowLeaderboardUI() { }
        public static void ReportScore(long score, string board, Action<bool> callback) { callback(false); }
    }
}
