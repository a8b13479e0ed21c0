/*
 * Moves the game between scenes and carries the result of a play from one scene to the next. One
 * instance is kept alive across scene loads and holds the debug-flag, game, level-design and save
 * components it finds when it starts. Its public handlers load the next scene by name, and for
 * stage scenes they also have the level-design component apply that stage's settings. Stage
 * numbers come from static SaveManager values: StartStage is a float that can hold half steps, and
 * FreeMode_PlayStage is an int. The Next field records whether the last play was cleared (1) or
 * not (0); NextScene sets it, and RetryScene and the exit handlers read it and then reset it.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class SceneController : MonoBehaviour {

    /// <summary>
    /// Static, so it is shared by every instance and survives scene loads; the first instance whose
    /// Start runs sets it and keeps itself.
    /// </summary>
    static bool created = false;
    /// <summary>
    /// These four references are looked up once in Start; of them, only GM is looked up again (in
    /// LoadScript).
    /// </summary>
    private DebugFlagManager DFM;
    private GameManager GM;
    private LevelDesign LD;
    private SaveManager SM;

    private string sceneName;
    /// <summary>
    /// Outcome of the last play: 1 when NextScene saw a clear, 0 otherwise. It chooses between the
    /// two paths of RetryScene and whether ExitScene and ExitSceneB add to PlayerLeft.
    /// </summary>
    public int Next;

    public int HighScore;

    // Use this for initialization
    void Start () {

        // The first instance persists across loads; any later copy, such as one in a scene that is
        // loaded again, removes itself.
        if (!created)
        {

            DontDestroyOnLoad(this.gameObject);
            created = true;

        }

        else
        {

            // Destroy takes effect at the end of the frame, so the lookups below still run on the
            // copy being removed.
            Destroy(this.gameObject);

        }

        // FindObjectOfType returns null when no active object of the type is loaded, and the as
        // cast then leaves the field null. Later methods call these references without checks.
        DFM = FindObjectOfType(typeof(DebugFlagManager)) as DebugFlagManager;
        GM = FindObjectOfType(typeof(GameManager)) as GameManager;
        LD = FindObjectOfType(typeof(LevelDesign)) as LevelDesign;
        SM = FindObjectOfType(typeof(SaveManager)) as SaveManager;

    }
    public void LoadScript()
    {
        // Only GM is looked up again here; DFM, LD and SM keep the objects found in Start.
        GM = FindObjectOfType(typeof(GameManager)) as GameManager;
    }

    public void IntroNextScene()
    {
        // The name is read once, before the chain. Loading a scene in one branch therefore cannot
        // make a later branch match, and at most one branch runs.
        sceneName = SceneManager.GetActiveScene().name;

        Next = 0;

        // This runs for every scene name, including names that no branch below handles.
        LD.GameLevel_Setting();

        if (sceneName == "MainMenu")
        {
            // When this debug flag is set, the main menu goes straight to Movie_09 and skips the
            // stage setup.
            if (DFM.IkinariEnding)
                SceneManager.LoadScene("Movie_09");
            else
            {
                // LoadScene finishes on a later frame, so the settings call after it runs while
                // the current scene is still active.
                SceneManager.LoadScene("Stage_00A");
                LD.Stage_00_Setting();
            }
              
        }

        if (sceneName == "Stage_00A")
        {
            // Characters 6 and 7 of the name hold the stage number: "Stage_03A".Substring(6, 2)
            // gives "03".
            SaveManager.IntroSkipFlag = sceneName.Substring(6, 2);
            SceneManager.LoadScene("Stage_00B");
            LD.Stage_00_Setting();
            // Unlike the main-menu branch, each A-to-B branch also calls GameLevelParam after the
            // stage settings.
            LD.GameLevelParam();
        }

        if (sceneName == "Stage_01A")
        {
            SaveManager.IntroSkipFlag = sceneName.Substring(6, 2);
            SceneManager.LoadScene("Stage_01B");
            LD.Stage_01_Setting();
            LD.GameLevelParam();
        }

        if (sceneName == "Stage_02A")
        {
            SaveManager.IntroSkipFlag = sceneName.Substring(6, 2);
            SceneManager.LoadScene("Stage_02B");
            LD.Stage_02_Setting();
            LD.GameLevelParam();
        }

        if (sceneName == "Stage_03A")
        {
            SaveManager.IntroSkipFlag = sceneName.Substring(6, 2);
            SceneManager.LoadScene("Stage_03B");
            LD.Stage_03_Setting();
            LD.GameLevelParam();
        }

        if (sceneName == "Stage_04A")
        {
            SaveManager.IntroSkipFlag = sceneName.Substring(6, 2);
            SceneManager.LoadScene("Stage_04B");
            LD.Stage_04_Setting();
            LD.GameLevelParam();
        }

        if (sceneName == "Stage_05A")
        {
            SaveManager.IntroSkipFlag = sceneName.Substring(6, 2);
            SceneManager.LoadScene("Stage_05B");
            LD.Stage_05_Setting();
            LD.GameLevelParam();
        }

        if (sceneName == "Stage_06A")
        {
            SaveManager.IntroSkipFlag = sceneName.Substring(6, 2);
            SceneManager.LoadScene("Stage_06B");
            LD.Stage_06_Setting();
            LD.GameLevelParam();
        }

        if (sceneName == "Stage_07A")
        {
            SaveManager.IntroSkipFlag = sceneName.Substring(6, 2);
            SceneManager.LoadScene("Stage_07B");
            LD.Stage_07_Setting();
            LD.GameLevelParam();
        }

        if (sceneName == "Stage_08A")
        {
            SaveManager.IntroSkipFlag = sceneName.Substring(6, 2);
            SceneManager.LoadScene("Stage_08B");
            LD.Stage_08_Setting();
            LD.GameLevelParam();
        }

        if (sceneName == "Stage_09A")
        {
            SaveManager.IntroSkipFlag = sceneName.Substring(6, 2);
            SceneManager.LoadScene("Stage_09B");
            LD.Stage_09_Setting();
            LD.GameLevelParam();
        }

        if (sceneName == "Stage_10A")
        {
            SaveManager.IntroSkipFlag = sceneName.Substring(6, 2);
            SceneManager.LoadScene("Stage_10B");
            LD.Stage_10_Setting();
            LD.GameLevelParam();
        }

        if (sceneName == "Stage_11A")
        {
            SaveManager.IntroSkipFlag = sceneName.Substring(6, 2);
            SceneManager.LoadScene("Stage_11B");
            LD.Stage_11_Setting();
            LD.GameLevelParam();
        }

        if (sceneName == "Stage_12A")
        {
            SaveManager.IntroSkipFlag = sceneName.Substring(6, 2);
            SceneManager.LoadScene("Stage_12B");
            LD.Stage_12_Setting();
            LD.GameLevelParam();
        }

        if (sceneName == "Stage_13A")
        {
            SaveManager.IntroSkipFlag = sceneName.Substring(6, 2);
            SceneManager.LoadScene("Stage_13B");
            LD.Stage_13_Setting();
            LD.GameLevelParam();
        }

        if (sceneName == "Stage_14A")
        {
            SaveManager.IntroSkipFlag = sceneName.Substring(6, 2);
            SceneManager.LoadScene("Stage_14B");
            LD.Stage_14_Setting();
            LD.GameLevelParam();
        }

        if (sceneName == "Stage_15A")
        {
            SaveManager.IntroSkipFlag = sceneName.Substring(6, 2);
            SceneManager.LoadScene("Stage_15B");
            LD.Stage_15_Setting();
            LD.GameLevelParam();
        }

        if (sceneName == "Stage_16A")
        {
            SaveManager.IntroSkipFlag = sceneName.Substring(6, 2);
            SceneManager.LoadScene("Stage_16B");
            LD.Stage_16_Setting();
            LD.GameLevelParam();
        }

        
    }
    public void OptionNextScene()
    {
    }

    public void NextScene()
    {
        // The flags are strings and are compared with "true". If none of them is "true", Next
        // keeps whatever value it had before.
        if (GM.gameClear == "true")
            Next = 1;

        // This check runs after the clear check, so game over or time over wins when both are set.
        // Example: gameClear and timeOver both "true" gives Next = 0.
        if (GM.gameOver == "true" || GM.timeOver == "true")
            Next = 0;

        SceneManager.LoadScene("Stage_Results");

    }
    public void ContinueScene()
    {
        Next = 0;

        LD.GameLevel_Setting();


        /*Main Story*/
        if (SaveManager.StartStage == (float)00)
        {
            // Each branch compares the float StartStage exactly. Whole numbers and the .5 values
            // are exact in float, so 11.5 matches. A value no branch matches, such as 17.5, loads
            // nothing after GameLevel_Setting.
            SceneManager.LoadScene("Stage_00A");
            LD.Stage_00_Setting();
            LD.GameLevelParam();
        }
        else if (SaveManager.StartStage == (float)01)
        {
            SceneManager.LoadScene("Stage_01A");
            LD.Stage_01_Setting();
            LD.GameLevelParam();
        }
        else if (SaveManager.StartStage == (float)02)
        {
            SceneManager.LoadScene("Stage_02A");
            LD.Stage_02_Setting();
            LD.GameLevelParam();
        }
        else if (SaveManager.StartStage == (float)03)
        {
            SceneManager.LoadScene("Stage_03A");
            LD.Stage_03_Setting();
            LD.GameLevelParam();
        }
        else if (SaveManager.StartStage == (float)04)
        {
            SceneManager.LoadScene("Stage_04A");
            LD.Stage_04_Setting();
            LD.GameLevelParam();
        }
        else if (SaveManager.StartStage == (float)05)
        {
            // On the Easy level, reaching StartStage 5 loads Ending_00 instead of stage 5, and no
            // stage settings are applied.
            if(SaveManager.Story_GameLevel == "Easy")
                SceneManager.LoadScene("Ending_00");
            else
            {
                SceneManager.LoadScene("Stage_05A");
                LD.Stage_05_Setting();
                LD.GameLevelParam();
            }
        }
        else if (SaveManager.StartStage == (float)06)
        {
            SceneManager.LoadScene("Stage_06A");
            LD.Stage_06_Setting();
            LD.GameLevelParam();
        }
        else if (SaveManager.StartStage == (float)07)
        {
            SceneManager.LoadScene("Stage_07A");
            LD.Stage_07_Setting();
            LD.GameLevelParam();
        }
        else if (SaveManager.StartStage == (float)08)
        {
            // With the Sample_Rom debug flag set, StartStage 8 loads HighScore instead of stage 8.
            if(DFM.Sample_Rom)
                SceneManager.LoadScene("HighScore");
            else
            {
                SceneManager.LoadScene("Stage_08A");
                LD.Stage_08_Setting();
                LD.GameLevelParam();
            }
        }
        else if (SaveManager.StartStage == (float)09)
        {
            // On the Normal level, StartStage 9 loads Ending_01 instead of stage 9.
            if (SaveManager.Story_GameLevel == "Normal")
                SceneManager.LoadScene("Ending_01");
            else
            {
                SceneManager.LoadScene("Stage_09A");
                LD.Stage_09_Setting();
                LD.GameLevelParam();
            }
        }
        else if (SaveManager.StartStage == (float)10)
        {
            SceneManager.LoadScene("Stage_10A");
            LD.Stage_10_Setting();
            LD.GameLevelParam();
        }
        else if (SaveManager.StartStage == (float)11)
        {
            SceneManager.LoadScene("Stage_11A");
            LD.Stage_11_Setting();
            LD.GameLevelParam();
        }
        else if (SaveManager.StartStage == (float)11.5)
            SceneManager.LoadScene("Movie_02");
        else if (SaveManager.StartStage == (float)12)
        {
            SceneManager.LoadScene("Stage_12A");
            LD.Stage_12_Setting();
            LD.GameLevelParam();
        }
        else if (SaveManager.StartStage == (float)13)
        {
            SceneManager.LoadScene("Stage_13A");
            LD.Stage_13_Setting();
            LD.GameLevelParam();
        }
        else if (SaveManager.StartStage == (float)14)
        {
            SceneManager.LoadScene("Stage_14A");
            LD.Stage_14_Setting();
            LD.GameLevelParam();
        }
        else if (SaveManager.StartStage == (float)14.5)
            SceneManager.LoadScene("Movie_03");
        else if (SaveManager.StartStage == (float)15)
        {
            SceneManager.LoadScene("Stage_15A");
            LD.Stage_15_Setting();
            LD.GameLevelParam();
        }
        else if (SaveManager.StartStage == (float)16)
        {
            SceneManager.LoadScene("Stage_16A");
            LD.Stage_16_Setting();
            LD.GameLevelParam();
        }
        else if (SaveManager.StartStage == (float)16.5)
            SceneManager.LoadScene("Movie_09");
        else if (SaveManager.StartStage == (float)17)
            SceneManager.LoadScene("HighScore");
    }

    public void RetryScene()
    {
        /*Main Story*/
        LD.GameLevel_Setting();

        // Next 0 replays the stage that StartStage names. Next 1 replays the stage just cleared,
        // which is one below StartStage. Any other value skips both paths and only reaches the
        // save at the end.
        if (Next == 0)
        {
            // This path applies no per-stage settings. A half-step StartStage matches no branch
            // here, but GameLevelParam still runs.
            if (SaveManager.StartStage == (float)00)
            {
                SceneManager.LoadScene("Stage_00A");
            }
            else if (SaveManager.StartStage == (float)01)
            {
                SceneManager.LoadScene("Stage_01A");
            }
            else if (SaveManager.StartStage == (float)02)
            {
                SceneManager.LoadScene("Stage_02A");
            }
            else if (SaveManager.StartStage == (float)03)
            {
                SceneManager.LoadScene("Stage_03A");
            }
            else if (SaveManager.StartStage == (float)04)
            {
                SceneManager.LoadScene("Stage_04A");
            }
            else if (SaveManager.StartStage == (float)05)
            {
                SceneManager.LoadScene("Stage_05A");
            }
            else if (SaveManager.StartStage == (float)06)
            {
                SceneManager.LoadScene("Stage_06A");
            }
            else if (SaveManager.StartStage == (float)07)
            {
                SceneManager.LoadScene("Stage_07A");
            }
            else if (SaveManager.StartStage == (float)08)
            {
                SceneManager.LoadScene("Stage_08A");
            }
            else if (SaveManager.StartStage == (float)09)
            {
                SceneManager.LoadScene("Stage_09A");
            }
            else if (SaveManager.StartStage == (float)10)
            {
                SceneManager.LoadScene("Stage_10A");
            }
            else if (SaveManager.StartStage == (float)11)
            {
                SceneManager.LoadScene("Stage_11A");
            }
            else if (SaveManager.StartStage == (float)12)
            {
                SceneManager.LoadScene("Stage_12A");
            }
            else if (SaveManager.StartStage == (float)13)
            {
                SceneManager.LoadScene("Stage_13A");
            }
            else if (SaveManager.StartStage == (float)14)
            {
                SceneManager.LoadScene("Stage_14A");
            }
            else if (SaveManager.StartStage == (float)15)
            {
                SceneManager.LoadScene("Stage_15A");
            }
            else if (SaveManager.StartStage == (float)16)
            {
                SceneManager.LoadScene("Stage_16A");
            }
            LD.GameLevelParam();
        }

        else if (Next == 1)
        {
            Next = 0;
            // A clear of stage 11, 14 or 16 leaves a half step (11.5, 14.5, 16.5); the stage that
            // follows it is the one the branches below replay from.
            SaveManager.StartStage = Mathf.Ceil(SaveManager.StartStage);

            if (SaveManager.StartStage == (float)01)
            {
                // StartStage N replays stage N-1 and deletes its ClearTime_Stage key. Example: 12
                // deletes ClearTime_Stage11 and loads Stage_11A.
                PlayerPrefs.DeleteKey("ClearTime_Stage00");
                SceneManager.LoadScene("Stage_00A");
            }
            else if (SaveManager.StartStage == (float)02)
            {
                PlayerPrefs.DeleteKey("ClearTime_Stage01");
                SceneManager.LoadScene("Stage_01A");
            }
            else if (SaveManager.StartStage == (float)03)
            {
                PlayerPrefs.DeleteKey("ClearTime_Stage02");
                SceneManager.LoadScene("Stage_02A");
            }
            else if (SaveManager.StartStage == (float)04)
            {
                PlayerPrefs.DeleteKey("ClearTime_Stage03");
                SceneManager.LoadScene("Stage_03A");
            }
            else if (SaveManager.StartStage == (float)05)
            {
                PlayerPrefs.DeleteKey("ClearTime_Stage04");
                SceneManager.LoadScene("Stage_04A");
            }
            else if (SaveManager.StartStage == (float)06)
            {
                PlayerPrefs.DeleteKey("ClearTime_Stage05");
                SceneManager.LoadScene("Stage_05A");
            }
            else if (SaveManager.StartStage == (float)07)
            {
                PlayerPrefs.DeleteKey("ClearTime_Stage06");
                SceneManager.LoadScene("Stage_06A");
            }
            else if (SaveManager.StartStage == (float)08)
            {
                PlayerPrefs.DeleteKey("ClearTime_Stage07");
                SceneManager.LoadScene("Stage_07A");
            }
            else if (SaveManager.StartStage == (float)09)
            {
                PlayerPrefs.DeleteKey("ClearTime_Stage08");
                SceneManager.LoadScene("Stage_08A");
            }
            else if (SaveManager.StartStage == (float)10)
            {
                PlayerPrefs.DeleteKey("ClearTime_Stage09");
                SceneManager.LoadScene("Stage_09A");
            }
            else if (SaveManager.StartStage == (float)11)
            {
                PlayerPrefs.DeleteKey("ClearTime_Stage10");
                SceneManager.LoadScene("Stage_10A");
            }
            else if (SaveManager.StartStage == (float)12)
            {
                PlayerPrefs.DeleteKey("ClearTime_Stage11");
                SceneManager.LoadScene("Stage_11A");
            }
            else if (SaveManager.StartStage == (float)13)
            {
                PlayerPrefs.DeleteKey("ClearTime_Stage12");
                SceneManager.LoadScene("Stage_12A");
            }
            else if (SaveManager.StartStage == (float)14)
            {
                PlayerPrefs.DeleteKey("ClearTime_Stage13");
                SceneManager.LoadScene("Stage_13A");
            }
            else if (SaveManager.StartStage == (float)15)
            {
                PlayerPrefs.DeleteKey("ClearTime_Stage14");
                SceneManager.LoadScene("Stage_14A");
            }
            else if (SaveManager.StartStage == (float)16)
            {
                PlayerPrefs.DeleteKey("ClearTime_Stage15");
                SceneManager.LoadScene("Stage_15A");
            }
            else if (SaveManager.StartStage == (float)17)
            {
                PlayerPrefs.DeleteKey("ClearTime_Stage16");
                SceneManager.LoadScene("Stage_16A");
            }

            // After the decrement, StartStage names the stage being replayed. Example: 12 becomes
            // 11.
            SaveManager.StartStage--;

            LD.GameLevelParam();
        }

        // Both paths reach this step. It clears the per-play timer before the save, and the save
        // runs after any StartStage change.
        SaveManager.NowClearTimeCounter = 0;
        SM.SaveData_for_Retry();
    }
    public void FreeModePlayScene()
    {
        LD.GameLevel_Setting();

        /*Main Story*/
        if (SaveManager.FreeMode_PlayStage == (int)01)
        {
            // Free mode covers stages 1 to 16, with no stage 0. It leaves StartStage and Next
            // untouched, so it does not affect story progress.
            SceneManager.LoadScene("Stage_01A");
            LD.Stage_01_Setting();
        }
        else if (SaveManager.FreeMode_PlayStage == (int)02)
        {
            SceneManager.LoadScene("Stage_02A");
            LD.Stage_02_Setting();
        }
        else if (SaveManager.FreeMode_PlayStage == (int)03)
        {
            SceneManager.LoadScene("Stage_03A");
            LD.Stage_03_Setting();
        }
        else if (SaveManager.FreeMode_PlayStage == (int)04)
        {
            SceneManager.LoadScene("Stage_04A");
            LD.Stage_04_Setting();
        }
        else if (SaveManager.FreeMode_PlayStage == (int)05)
        {
            SceneManager.LoadScene("Stage_05A");
            LD.Stage_05_Setting();
        }
        else if (SaveManager.FreeMode_PlayStage == (int)06)
        {
            SceneManager.LoadScene("Stage_06A");
            LD.Stage_06_Setting();
        }
        else if (SaveManager.FreeMode_PlayStage == (int)07)
        {
            SceneManager.LoadScene("Stage_07A");
            LD.Stage_07_Setting();
        }
        else if (SaveManager.FreeMode_PlayStage == (int)08)
        {
            SceneManager.LoadScene("Stage_08A");
            LD.Stage_08_Setting();
        }
        else if (SaveManager.FreeMode_PlayStage == (int)09)
        {
            SceneManager.LoadScene("Stage_09A");
            LD.Stage_09_Setting();
        }
        else if (SaveManager.FreeMode_PlayStage == (int)10)
        {
            SceneManager.LoadScene("Stage_10A");
            LD.Stage_10_Setting();
        }
        else if (SaveManager.FreeMode_PlayStage == (int)11)
        {
            SceneManager.LoadScene("Stage_11A");
            LD.Stage_11_Setting();
        }
        else if (SaveManager.FreeMode_PlayStage == (int)12)
        {
            SceneManager.LoadScene("Stage_12A");
            LD.Stage_12_Setting();
        }
        else if (SaveManager.FreeMode_PlayStage == (int)13)
        {
            SceneManager.LoadScene("Stage_13A");
            LD.Stage_13_Setting();
        }
        else if (SaveManager.FreeMode_PlayStage == (int)14)
        {
            SceneManager.LoadScene("Stage_14A");
            LD.Stage_14_Setting();
        }
        else if (SaveManager.FreeMode_PlayStage == (int)15)
        {
            SceneManager.LoadScene("Stage_15A");
            LD.Stage_15_Setting();
        }
        else if (SaveManager.FreeMode_PlayStage == (int)16)
        {
            SceneManager.LoadScene("Stage_16A");
            LD.Stage_16_Setting();
        }

        // This runs even when FreeMode_PlayStage matches no branch.
        LD.GameLevelParam();
    }

    public void ExitScene()
    {

        // A cleared play adds 1 to PlayerLeft before Next is reset. The order matters: with Next
        // reset first, the increment would never happen.
        if (Next == 1)
        {
            SaveManager.PlayerLeft += 1;
        }

        Next = 0;

        // The score is added before SaveData, so the saved data includes this play's clear-time
        // counter.
        SaveManager.NowHighScore += SaveManager.NowClearTimeCounter;

        SM.SaveData();

        SceneManager.LoadScene("MainMenu");
    }
    public void ExitScene2()
    {
        // This exit resets Next and does not save.
        Next = 0;
        SceneManager.LoadScene("MainMenu");
    }
    public void ExitScene3()
    {
        Next = 0;
        // The game-over count is reset before StoryDeleteData runs.
        SaveManager.GameOver = 0;
        SM.StoryDeleteData();
        SceneManager.LoadScene("MainMenu");
    }
    public void ExitScene4()
    {
        // This goes to the free-mode scene without changing Next or saving.
        SceneManager.LoadScene("FreeMode");
    }


    /// <summary>
    /// ExitSceneB does the same work as ExitScene but loads no scene, so the caller must change
    /// scenes itself.
    /// </summary>
    public void ExitSceneB()
    {

        if (Next == 1)
        {
            SaveManager.PlayerLeft += 1;
        }

        Next = 0;

        SaveManager.NowHighScore += SaveManager.NowClearTimeCounter;

        SM.SaveData();
    }
    /// <summary>
    /// Unlike ExitScene2, this variant saves.
    /// </summary>
    public void ExitScene2B()
    {
        Next = 0;
        SM.SaveData();
    }
    /// <summary>
    /// ExitScene3B does the same work as ExitScene3 but loads no scene.
    /// </summary>
    public void ExitScene3B()
    {
        Next = 0;
        SaveManager.GameOver = 0;
        SM.StoryDeleteData();
    }
    /// <summary>
    /// FreeModeSelector, FreeModeSelector2 and ExitScene4 all load the FreeMode scene and nothing
    /// else.
    /// </summary>
    public void FreeModeSelector()
    {
        SceneManager.LoadScene("FreeMode");
    }
    public void RankingPage()
    {
        SceneManager.LoadScene("Ranking");
    }
    public void FreeModeSelector2()
    {
        SceneManager.LoadScene("FreeMode");
    }
    public void RecordSelector()
    {
        SceneManager.LoadScene("Record");
    }
    public void BackToMainMenu()
    {
        SceneManager.LoadScene("MainMenu");
    }
}
