/*
 * Sends Firebase Analytics events for story starts and for stage results, building each event name
 * from an integer argument. StoryLog picks one of two fixed event names. StageClearLog and
 * StageFailedLog map a stage number to a two-digit event name and attach the current
 * SaveManager.Story_GameLevel as a "GameLevel" parameter. The class keeps no state, so each call
 * is independent and calls can come in any order. Arguments outside the handled ranges send
 * nothing.
 */
using Firebase.Analytics;
using UnityEngine;

/// <summary>
/// Derives from MonoBehaviour but defines no Unity callbacks, so nothing is logged until another
/// script or event calls one of its public methods.
/// </summary>
public class FireBaseAnalyticsManager : MonoBehaviour {

    /// <summary>
    /// ストーリーログ
    /// </summary>
    /// <param name="flag">0:はじめから 1:続きから</param>
    public void StoryLog(int flag) {
        // Only 0 and 1 are handled; any other flag, such as 2 or -1, falls through both branches
        // and no event is logged.
        if (flag == 0) {
            //Storyのはじめからスタート
            FirebaseAnalytics.LogEvent("Story_NewStart");
        } else if (flag == 1){
            //Storyの続きからスタート
            FirebaseAnalytics.LogEvent("Story_Continue");
        }
    }

    /// <summary>
    /// Logs the clear event for stages 0 through 16, with the stage number as a two-digit part of
    /// the name: StageNo 7 sends "Stage07_Clear" and StageNo 12 sends "Stage12_Clear". A number
    /// outside 0–16 matches no branch and logs nothing, so a new stage needs a new branch both here
    /// and in StageFailedLog.
    /// </summary>
    public void StageClearLog(int StageNo) {
        // Every branch reads SaveManager.Story_GameLevel at the moment of the call, so that value
        // must already hold the level to report before this method runs.
        if (StageNo == 0) {
            FirebaseAnalytics.LogEvent(
                "Stage00_Clear",
                new Parameter("GameLevel", SaveManager.Story_GameLevel));
        } else if (StageNo == 1) {
            FirebaseAnalytics.LogEvent(
                "Stage01_Clear",
                new Parameter("GameLevel", SaveManager.Story_GameLevel));
        } else if (StageNo == 2) {
            FirebaseAnalytics.LogEvent(
                "Stage02_Clear",
                new Parameter("GameLevel", SaveManager.Story_GameLevel));
        } else if (StageNo == 3) {
            FirebaseAnalytics.LogEvent(
                "Stage03_Clear",
                new Parameter("GameLevel", SaveManager.Story_GameLevel));
        } else if (StageNo == 4) {
            FirebaseAnalytics.LogEvent(
                "Stage04_Clear",
                new Parameter("GameLevel", SaveManager.Story_GameLevel));
        } else if (StageNo == 5) {
            FirebaseAnalytics.LogEvent(
                "Stage05_Clear",
                new Parameter("GameLevel", SaveManager.Story_GameLevel));
        } else if (StageNo == 6) {
            FirebaseAnalytics.LogEvent(
                "Stage06_Clear",
                new Parameter("GameLevel", SaveManager.Story_GameLevel));
        } else if (StageNo == 7) {
            FirebaseAnalytics.LogEvent(
                "Stage07_Clear",
                new Parameter("GameLevel", SaveManager.Story_GameLevel));
        } else if (StageNo == 8) {
            FirebaseAnalytics.LogEvent(
                "Stage08_Clear",
                new Parameter("GameLevel", SaveManager.Story_GameLevel));
        } else if (StageNo == 9) {
            FirebaseAnalytics.LogEvent(
                "Stage09_Clear",
                new Parameter("GameLevel", SaveManager.Story_GameLevel));
        } else if (StageNo == 10) {
            FirebaseAnalytics.LogEvent(
                "Stage10_Clear",
                new Parameter("GameLevel", SaveManager.Story_GameLevel));
        } else if (StageNo == 11) {
            FirebaseAnalytics.LogEvent(
                "Stage11_Clear",
                new Parameter("GameLevel", SaveManager.Story_GameLevel));
        } else if (StageNo == 12) {
            FirebaseAnalytics.LogEvent(
                "Stage12_Clear",
                new Parameter("GameLevel", SaveManager.Story_GameLevel));
        } else if (StageNo == 13) {
            FirebaseAnalytics.LogEvent(
                "Stage13_Clear",
                new Parameter("GameLevel", SaveManager.Story_GameLevel));
        } else if (StageNo == 14) {
            FirebaseAnalytics.LogEvent(
                "Stage14_Clear",
                new Parameter("GameLevel", SaveManager.Story_GameLevel));
        } else if (StageNo == 15) {
            FirebaseAnalytics.LogEvent(
                "Stage15_Clear",
                new Parameter("GameLevel", SaveManager.Story_GameLevel));
        } else if (StageNo == 16) {
            // Stage 16 is the last handled number; 17 or higher leaves the chain without logging.
            FirebaseAnalytics.LogEvent(
                "Stage16_Clear",
                new Parameter("GameLevel", SaveManager.Story_GameLevel));
        }
    }

    /// <summary>
    /// Works like StageClearLog but with a "_Failed" name, the same 0–16 range and the same
    /// "GameLevel" parameter, so StageNo 3 sends "Stage03_Failed". When a stage is added, both
    /// chains need the new branch, or only one of that stage's two events will be sent.
    /// </summary>
    public void StageFailedLog(int StageNo) {
        // Negative stage numbers also match no branch, so the failure is dropped without any
        // event.
        if (StageNo == 0) {
            FirebaseAnalytics.LogEvent(
                "Stage00_Failed",
                new Parameter("GameLevel", SaveManager.Story_GameLevel));
        } else if (StageNo == 1) {
            FirebaseAnalytics.LogEvent(
                "Stage01_Failed",
                new Parameter("GameLevel", SaveManager.Story_GameLevel));
        } else if (StageNo == 2) {
            FirebaseAnalytics.LogEvent(
                "Stage02_Failed",
                new Parameter("GameLevel", SaveManager.Story_GameLevel));
        } else if (StageNo == 3) {
            FirebaseAnalytics.LogEvent(
                "Stage03_Failed",
                new Parameter("GameLevel", SaveManager.Story_GameLevel));
        } else if (StageNo == 4) {
            FirebaseAnalytics.LogEvent(
                "Stage04_Failed",
                new Parameter("GameLevel", SaveManager.Story_GameLevel));
        } else if (StageNo == 5) {
            FirebaseAnalytics.LogEvent(
                "Stage05_Failed",
                new Parameter("GameLevel", SaveManager.Story_GameLevel));
        } else if (StageNo == 6) {
            FirebaseAnalytics.LogEvent(
                "Stage06_Failed",
                new Parameter("GameLevel", SaveManager.Story_GameLevel));
        } else if (StageNo == 7) {
            FirebaseAnalytics.LogEvent(
                "Stage07_Failed",
                new Parameter("GameLevel", SaveManager.Story_GameLevel));
        } else if (StageNo == 8) {
            FirebaseAnalytics.LogEvent(
                "Stage08_Failed",
                new Parameter("GameLevel", SaveManager.Story_GameLevel));
        } else if (StageNo == 9) {
            FirebaseAnalytics.LogEvent(
                "Stage09_Failed",
                new Parameter("GameLevel", SaveManager.Story_GameLevel));
        } else if (StageNo == 10) {
            FirebaseAnalytics.LogEvent(
                "Stage10_Failed",
                new Parameter("GameLevel", SaveManager.Story_GameLevel));
        } else if (StageNo == 11) {
            FirebaseAnalytics.LogEvent(
                "Stage11_Failed",
                new Parameter("GameLevel", SaveManager.Story_GameLevel));
        } else if (StageNo == 12) {
            FirebaseAnalytics.LogEvent(
                "Stage12_Failed",
                new Parameter("GameLevel", SaveManager.Story_GameLevel));
        } else if (StageNo == 13) {
            FirebaseAnalytics.LogEvent(
                "Stage13_Failed",
                new Parameter("GameLevel", SaveManager.Story_GameLevel));
        } else if (StageNo == 14) {
            FirebaseAnalytics.LogEvent(
                "Stage14_Failed",
                new Parameter("GameLevel", SaveManager.Story_GameLevel));
        } else if (StageNo == 15) {
            FirebaseAnalytics.LogEvent(
                "Stage15_Failed",
                new Parameter("GameLevel", SaveManager.Story_GameLevel));
        } else if (StageNo == 16) {
            // Like the clear chain, this one ends at stage 16 with no final else, so there is no
            // fallback event for other numbers.
            FirebaseAnalytics.LogEvent(
                "Stage16_Failed",
                new Parameter("GameLevel", SaveManager.Story_GameLevel));
        }
    }
}
