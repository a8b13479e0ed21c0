using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class SampleScoreBoard : MonoBehaviour
{
    public Text scoreBoardText;

    public Text playerCounter;

    private void Start()
    {
        // on first time, set the ranking text component
        scoreBoardText.text = QuickRanking.Instance.GetRankingByText();

        // fetch the player count, then SetPlayerCounter is called.
        QuickRanking.Instance.FetchPlayerCount(SetPlayerCounter);
    }

    /// <summary>
    /// Callback given to FetchPlayerCount, so PlayerCount is read only after the fetch reports
    /// back.
    /// </summary>
    private void SetPlayerCounter()
    {
        playerCounter.text = "Total Player Count: " + QuickRanking.Instance.PlayerCount;
    }

    //--------------------------------
    //   event method
    //--------------------------------
    public void BackToMainGame()
    {
        SceneManager.LoadScene("SampleGame");
    }
}
