/*
 * On Start, configures and activates Google Play Games as Unity's Social platform, then starts
 * local user authentication with a callback that ignores the result.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms; 

public class SignIn : MonoBehaviour {

    private void Start()
    {

        var config = new GooglePlayGames.BasicApi.PlayGamesClientConfiguration.Builder().Build();
        GooglePlayGames.PlayGamesPlatform.InitializeInstance(config);
        GooglePlayGames.PlayGamesPlatform.Activate();
        Social.localUser.Authenticate((bool success) =>
        {
        });
    }
}
