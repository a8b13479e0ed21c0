/*
 * Reports a fixed score to one leaderboard through Unity's Social API, logging success or failure,
 * and opens the leaderboard UI without waiting for that report's callback.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms; 

public class ShowLeaderBoard : MonoBehaviour {

    public void ShowLeaderBoardButton()
    {

        WriteLeaderBoard();
        Social.ShowLeaderboardUI();
    }

    public void WriteLeaderBoard()
    {
        Social.ReportScore(66032, "LEADERBOARD_ID_PLACEHOLDER", (bool success) =>
        {
            if (success)
            {
                DebugLog.PushLog("登録　成功", false);
            }
            else
            {
                DebugLog.PushLog("登録　しっぱい", false); 
            }
        });
    }
}
