/*
 * Drives the menu buttons of several scenes: each click handler checks a guard, plays a click
 * sound when sound effects are enabled, and either writes a selection into a menu manager or
 * starts a sprite flash. Start looks up the scene's managers and loads the sprite sheets, and
 * buttons are told apart by comparing the Image's current sprite with entries of those sheets. A
 * flash is tracked in ButtonFlashFlag: a start code below 1000 makes Update run ButtonFlash each
 * frame. When the blinks are done ButtonFlash adds FlashFlagADD, and Update matches the resulting
 * end code to hand control to the next manager.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class SelectorButton : MonoBehaviour
{

    /// <summary>
    /// FindObjectOfType returns null when no such object exists in the scene, so each handler
    /// relies on the managers present in the scene it is wired in.
    /// </summary>
    DebugFlagManager DFM;
    MainMenuManager MMM;
    StoryMenuManager StoryMM;
    OptionMenuManager OptionMM;
    ResultMenuManager ResultMM;
    SceneController SC;
    SaveManager SM;
    FadeInOut FIO;
    AudioManager AudioM;
    FreeModeManager FMM;
    FlickMenuController2 FMC2;
    RecordManager RecM;
    RankingPageManager RPM;
    NameEntryManager NameEM;

    /// <summary>
    /// The sprite shown here doubles as the button's identity and state; handlers compare it
    /// against sheet entries rather than keeping a separate id.
    /// </summary>
    Image _image;

    /// <summary>
    /// Captured in Start and used to choose which managers to look up and which branches of OnClick
    /// and Update apply.
    /// </summary>
    string sceneName;

    UnityEngine.Events.UnityAction onClickAction;

    /// <summary>
    /// Sprite sheets loaded from Resources in Start and indexed by GameManager constants; for each
    /// flashing or toggling button the entries at N and N + 1 form its pair of images.
    /// </summary>
    Sprite[] CommonMenu;

    Sprite[] MainMenu;
    Sprite[] StoryMenu;
    Sprite[] OptionMenu;
    Sprite[] ResultsMenu;

    /// <summary>
    /// The two sprites ButtonFlash alternates between; the handler that starts a flash sets them
    /// together with ButtonFlashFlag.
    /// </summary>
    Sprite FlashImage1;
    Sprite FlashImage2;

    /// <summary>
    /// Frames per half blink: while FlashCount is up to this value FlashImage2 is shown, above it
    /// FlashImage1, and past twice this value a cycle ends.
    /// </summary>
    int FlashSpeed = 4;
    /// <summary>
    /// Number of completed blink cycles before a flash finishes; handlers copy FlashEnd_Value1
    /// (three cycles) or FlashEnd_Value2 (two cycles) into it.
    /// </summary>
    int FlashEnd = 2;
    int FlashEnd_Value1 = 3;
    int FlashEnd_Value2 = 2;

    /// <summary>
    /// 0 means idle and lets the guarded handlers start a flash; 1 to 999 is a running flash's
    /// start code; start code plus FlashFlagADD marks that flash as finished.
    /// </summary>
    int ButtonFlashFlag = 0;
    /// <summary>
    /// FlashCount counts frames within the current blink cycle and FlashEndCounter counts completed
    /// cycles; both return to 0 when a flash finishes.
    /// </summary>
    int FlashCount = 0;
    int FlashEndCounter = 0;
    /// <summary>
    /// Added to the start code when a flash completes; being far above 999, it also stops Update
    /// from calling ButtonFlash again.
    /// </summary>
    int FlashFlagADD = 100000;

    /// <summary>
    /// Start codes, one per flashing button; each must be distinct and between 1 and 999 for Update
    /// to run the flash.
    /// </summary>
    int FlashFlag_Number_HIGHSCORE_Exit = 1;
    int FlashFlag_Number_FREE_Back = 100;
    int FlashFlag_Number_RECORD_Back = 110;
    int FlashFlag_Number_Ranking_Back = 120;
    int FlashFlag_Number_NameEntry_Back = 130;
    int FlashFlag_Number_FREE_Go = 200;
    int FlashFlag_Number_1upAD = 300;
    int FlashFlag_Number_Ranking = 400;
    int FlashFlag_Number_NameEntry_Go = 500;
    int FlashFlag_Number_ReName = 600;

    /// <summary>
    /// End codes; Start adds FlashFlagADD to each, so Ranking becomes 400 + 100000 = 100400, the
    /// value ButtonFlashFlag reaches when that flash finishes.
    /// </summary>
    int FlashFlag_End_Number_HIGHSCORE_Exit = 1;
    int FlashFlag_End_Number_FREE_Back = 100;
    int FlashFlag_End_Number_RECORD_Back = 110;
    int FlashFlag_End_Number_Ranking_Back = 120;
    int FlashFlag_End_Number_NameEntry_Back = 130;
    int FlashFlag_End_Number_FREE_Go = 200;
    int FlashFlag_End_Number_1upAD = 300;
    int FlashFlag_End_Number_Ranking = 400;
    int FlashFlag_End_Number_NameEntry_Go = 500;
    int FlashFlag_End_Number_ReName = 600;

    void Start()
    {

        sceneName = SceneManager.GetActiveScene().name;

        DFM = FindObjectOfType(typeof(DebugFlagManager)) as DebugFlagManager;

        FIO = FindObjectOfType(typeof(FadeInOut)) as FadeInOut;
        SC = FindObjectOfType(typeof(SceneController)) as SceneController;
        SM = FindObjectOfType(typeof(SaveManager)) as SaveManager;

        AudioM = FindObjectOfType(typeof(AudioManager)) as AudioManager;

        FMM = FindObjectOfType(typeof(FreeModeManager)) as FreeModeManager;

        FMC2 = FindObjectOfType(typeof(FlickMenuController2)) as FlickMenuController2;

        RecM = FindObjectOfType(typeof(RecordManager)) as RecordManager;

        RPM = FindObjectOfType(typeof(RankingPageManager)) as RankingPageManager;

        NameEM = FindObjectOfType(typeof(NameEntryManager)) as NameEntryManager;

        // The results scene needs only the results manager and the name entry scene none of the
        // menu managers; every other scene gets the main, story and option menu managers.
        if (sceneName == "Stage_Results")
        {
            ResultMM = FindObjectOfType(typeof(ResultMenuManager)) as ResultMenuManager;
        }
        else if (sceneName != "Name_Entry")
        {

            MMM = FindObjectOfType(typeof(MainMenuManager)) as MainMenuManager;
            StoryMM = FindObjectOfType(typeof(StoryMenuManager)) as StoryMenuManager;
            OptionMM = FindObjectOfType(typeof(OptionMenuManager)) as OptionMenuManager;
        }

        _image = GetComponent<Image>();

        // The GameManager index constants are positions in these arrays, so they depend on the
        // order in which LoadAll returns the sprites.
        CommonMenu = Resources.LoadAll<Sprite>("UI/Common/");

        MainMenu = Resources.LoadAll<Sprite>("UI/MainMenu/");
        StoryMenu = Resources.LoadAll<Sprite>("UI/StoryMenu/");
        ResultsMenu = Resources.LoadAll<Sprite>("UI/StageResults/");
        OptionMenu = Resources.LoadAll<Sprite>("UI/Option/");

        // Turns each end code into start code plus FlashFlagADD; this happens in Start, so the end
        // codes hold their final values only after Start has run.
        FlashFlag_End_Number_HIGHSCORE_Exit += FlashFlagADD;
        FlashFlag_End_Number_FREE_Back += FlashFlagADD;
        FlashFlag_End_Number_FREE_Go += FlashFlagADD;
        FlashFlag_End_Number_RECORD_Back += FlashFlagADD;
        FlashFlag_End_Number_1upAD += FlashFlagADD;
        FlashFlag_End_Number_Ranking += FlashFlagADD;
        FlashFlag_End_Number_Ranking_Back += FlashFlagADD;
        FlashFlag_End_Number_ReName += FlashFlagADD;
        FlashFlag_End_Number_NameEntry_Back += FlashFlagADD;
        FlashFlag_End_Number_NameEntry_Go += FlashFlagADD;
    }


    /// <summary>
    /// Serves the results screen and the high score screen; the two blocks are independent ifs
    /// keyed on the scene name.
    /// </summary>
    public void OnClick()
    {


        // MenuStepFlag 0 means no results option has been chosen yet; setting it to 1 below hands
        // the choice to ResultMenuManager and makes later clicks here do nothing.
        if (sceneName == "Stage_Results" && ResultMM.MenuStepFlag == 0)//results
        {

            // Continue needs SC.Next to be 1; it also stops the background music before the
            // results manager takes over.
            if (_image.sprite == ResultsMenu[GameManager.SR_ContinueNO] && SC.Next == 1)
            {
                BgmManager.Instance.Stop();
                if (AudioManager.SE == true)
                {
                    AudioCenter.playSound(AudioManager.SE_00);
                }
                ResultMM.SelectMenu = "Continue";
                ResultMM.MenuStepFlag = 1;

            }
            else if (_image.sprite == ResultsMenu[GameManager.RetryNO] && SaveManager.PlayerLeft != 0)
            {
                // Retry is allowed while PlayerLeft is not 0, or through the next branch in free
                // mode regardless of PlayerLeft.
                if (AudioManager.SE == true)
                {
                    AudioCenter.playSound(AudioManager.SE_00);
                }
                ResultMM.SelectMenu = "Retry";
                ResultMM.MenuStepFlag = 1;
            }
            else if (_image.sprite == ResultsMenu[GameManager.RetryNO] && SaveManager.FreeMode_Flag == 1)//From Free Mode Adjusting
            {
                if (AudioManager.SE == true)
                {
                    AudioCenter.playSound(AudioManager.SE_00);
                }
                ResultMM.SelectMenu = "Retry";
                ResultMM.MenuStepFlag = 1;
            }
            else if (_image.sprite == ResultsMenu[GameManager.SR_ExitNO] && SaveManager.StartStage != 16.5f)
            {

                // On a Sample_Rom build, exiting at StartStage 2 deletes the story save before the
                // exit is handed on.
                if (DFM.Sample_Rom == true && _image.sprite == ResultsMenu[GameManager.SR_ExitNO] && SaveManager.StartStage == 2)
                {
                    SM.StoryDeleteData();
                }

                // && binds tighter than ||, so this reads (stage 5 and Easy) or (stage 9 and
                // Normal); in those two cases Exit does nothing, with no sound and no menu change.
                if (SaveManager.StartStage == 5f && SaveManager.Story_GameLevel == "Easy"
                    || SaveManager.StartStage == 9 && SaveManager.Story_GameLevel == "Normal")
                {
                    return;
                }

                if (AudioManager.SE == true)
                {
                    AudioCenter.playSound(AudioManager.SE_00);
                }
                ResultMM.SelectMenu = "Exit";
                ResultMM.MenuStepFlag = 1;
            }
            else if (_image.sprite == ResultsMenu[GameManager.AD_1upNO] && SaveManager.Stock_AD1 != 0)
            {
                // This option needs a non-zero Stock_AD1, and here it only plays the sound and,
                // with DebugDisp on, writes a log line.
                if (AudioManager.SE == true)
                {
                    AudioCenter.playSound(AudioManager.SE_00);
                }
                if (DFM.DebugDisp == true)
                {
                    Debug.Log("----- AD the Movie --------");
                }

            }

        }

        // Runs only while no flash is active; the Exit flash runs two cycles, and Update then sets
        // FIO.Step to 100.
        if (sceneName == "HighScore" && ButtonFlashFlag == 0)
        {
            BgmManager.Instance.Stop();
            if (AudioManager.SE == true)
            {
                AudioCenter.playSound(AudioManager.SE_00);
            }
            ButtonFlashFlag = FlashFlag_Number_HIGHSCORE_Exit;
            FlashImage1 = CommonMenu[GameManager.ExitNO];
            FlashImage2 = CommonMenu[GameManager.ExitNO + 1];
            FlashEnd = FlashEnd_Value2;
            // The story save deletion and counter resets happen at click time, before the flash
            // finishes.
            SM.StoryDeleteData();
            SaveManager.NowClearTimeCounter = 0;
            AudioManager.PlayFlag_BGM = 0;
        }

    }

    //*****************MMM.SelectMode = "Story"********************ここから
    //MainMenu - Story
    public void OnClick_NewGame()
    {
        if (AudioManager.SE == true)
        {
            AudioCenter.playSound(AudioManager.SE_00);
        }
        // Step 1.25 is the story menu's first level (NewGame, Continue); the difficulty handlers
        // below use 3.25 for the second level, the same two values the back button sends.
        StoryMM.SelectSubMenu = "NewGame";
        StoryMM.SubMenuStepFlag = 1.25f;
    }
    public void OnClick_Continue()
    {
        if (AudioManager.SE == true)
        {
            AudioCenter.playSound(AudioManager.SE_00);
        }
        StoryMM.SelectSubMenu = "Continue";
        StoryMM.SubMenuStepFlag = 1.25f;
    }
    public void OnClick_Easy()
    {
        if (AudioManager.SE == true)
        {
            AudioCenter.playSound(AudioManager.SE_00);
        }
        StoryMM.SelectSubMenu = "Easy";
        StoryMM.SubMenuStepFlag = 3.25f;
    }
    public void OnClick_Normal()
    {
        if (AudioManager.SE == true)
        {
            AudioCenter.playSound(AudioManager.SE_00);
        }
        StoryMM.SelectSubMenu = "Normal";
        StoryMM.SubMenuStepFlag = 3.25f;
    }
    public void OnClick_Hard()
    {
        // Hard stays locked until Normal is cleared; a locked click returns silently, with no
        // sound.
        if (SaveManager.StoryModeClear_Normal != 1) { return; }
        if (AudioManager.SE == true)
        {
            AudioCenter.playSound(AudioManager.SE_00);
        }
        StoryMM.SelectSubMenu = "Hard";
        StoryMM.SubMenuStepFlag = 3.25f;
    }
    //MainMenu - Story
    //*****************MMM.SelectMode = "Story"********************ここまで


    public void OnClick_MainMenu_Button()
    {
        // Ignored while the main menu is already flashing (FlashFlag 1) or a submenu is open. The
        // click sound plays before the sprite is matched, so it sounds even if no branch applies.
        if (MMM.FlashFlag != 1 && MMM.SubMenuFlag == "Off")
        {
            if (AudioManager.SE == true)
            {
                AudioCenter.playSound(AudioManager.SE_00);
            }
            if (_image.sprite == MainMenu[GameManager.StoryNO])
            {
                MMM.FlashFlag = 1;
                MMM.SelectMode = "Story"; //*****************MMM.SelectMode = "Story"*****
                MMM.SubMenuFlag = "On";
            }
            else if (_image.sprite == MainMenu[GameManager.FreeNO])
            {
                MMM.FlashFlag = 1;
                MMM.SelectMode = "Free";
                MMM.SubMenuFlag = "On";
            }
            else if (_image.sprite == MainMenu[GameManager.MM_RecordNO])
            {
                MMM.FlashFlag = 1;
                MMM.SelectMode = "Record";
                MMM.SubMenuFlag = "On";
            }
            else if (_image.sprite == MainMenu[GameManager.MM_RankingNO])
            {
                // Ranking uses this button's own flash instead of MMM.FlashFlag; once it finishes,
                // Update sets MMM.fadeFlag_Ranking to 1.
                ButtonFlashFlag = FlashFlag_Number_Ranking;
                FlashImage1 = MainMenu[GameManager.MM_RankingNO];
                FlashImage2 = MainMenu[GameManager.MM_RankingNO + 1];
                FlashEnd = FlashEnd_Value1;
                MMM.SubMenuFlag = "On";
            }
            else if (_image.sprite == MainMenu[GameManager.OptionNO])
            {
                MMM.FlashFlag = 1;
                MMM.SelectMode = "Option";
                MMM.SubMenuFlag = "On";
            }
        }

    }

    //*****************MMM.SelectMode = "Option"********************ここから
    //MainMenu - Option - BGM
    public void OnClick_BGM()
    {

        // BgmNO shows music on and BgmNO + 1 music off; each click swaps the sprite, switches the
        // music and saves the options. Turning off plays SE_01 and turning on plays SE_00.
        if (_image.sprite == OptionMenu[GameManager.BgmNO])
        {
            if (AudioManager.SE == true)
            {
                AudioCenter.playSound(AudioManager.SE_01);
            }
            _image.sprite = OptionMenu[GameManager.BgmNO + 1];
            AudioM.BgmOFF();
            SM.OptionSaveData();
        }
        else if (_image.sprite == OptionMenu[GameManager.BgmNO + 1])
        {
            if (AudioManager.SE == true)
            {
                AudioCenter.playSound(AudioManager.SE_00);
            }
            _image.sprite = OptionMenu[GameManager.BgmNO];
            AudioM.BgmON();
            SM.OptionSaveData();
        }

    }
    //MainMenu - Option - SE
    public void OnClick_SE()
    {
        // Uses the same on/off sprite pair scheme as BGM. The off path plays no sound, while the
        // on path calls SeON before checking AudioManager.SE.
        if (_image.sprite == OptionMenu[GameManager.SeNO])
        {
            _image.sprite = OptionMenu[GameManager.SeNO + 1];
            AudioM.SeOFF();
            SM.OptionSaveData();
        }
        else if (_image.sprite == OptionMenu[GameManager.SeNO + 1])
        {

            AudioM.SeON();
            if (AudioManager.SE == true)
            {
                AudioCenter.playSound(AudioManager.SE_00);
            }

            _image.sprite = OptionMenu[GameManager.SeNO];
            SM.OptionSaveData();

        }
    }

    //MainMenu - Option - Escape And Run
    public void OnClick_EscapeRun()
    {
        // Any sprite other than EscapeRunNO, not only EscapeRunNO + 1, counts as off and is
        // switched on. The setting is stored as the strings "true" and "false".
        if (_image.sprite == OptionMenu[GameManager.EscapeRunNO])
        {

            if (AudioManager.SE == true)
            {
                AudioCenter.playSound(AudioManager.SE_01);
            }
            SaveManager.EscapeRun = "false";
            _image.sprite = OptionMenu[GameManager.EscapeRunNO + 1];
            SM.OptionSaveData();

        }
        else
        {
            if (AudioManager.SE == true)
            {
                AudioCenter.playSound(AudioManager.SE_00);
            }
            SaveManager.EscapeRun = "true";
            _image.sprite = OptionMenu[GameManager.EscapeRunNO];
            SM.OptionSaveData();
        }
    }

    //MainMenu - Option - ReName
    public void OnClick_ReName()
    {
        // After the two-cycle flash, Update opens the rename window and resets the flag to 0, so
        // the button can be used again.
        if (ButtonFlashFlag == 0)//ReName Window ON
        {
            if (AudioManager.SE == true)
            {
                AudioCenter.playSound(AudioManager.SE_00);
            }
            ButtonFlashFlag = FlashFlag_Number_ReName;
            FlashImage1 = OptionMenu[GameManager.OP_Rename_NO];
            FlashImage2 = OptionMenu[GameManager.OP_Rename_NO + 1];
            FlashEnd = FlashEnd_Value2;
        }
    }
    //*****************MMM.SelectMode = "Option"********************ここまで
    //Back - Option - Story
    public void OnClick_MainMenu_Back_Button()
    {
        // There is no flash guard here, and the back sound plays on every click even when no mode
        // below matches. StoryMenuHierarchy 1 and 2 map to the same step values the forward story
        // handlers use.
        if (AudioManager.SE == true)
        {
            AudioCenter.playSound(AudioManager.SE_01);
        }
        if (MMM.SelectMode == "Story" && MMM.StoryMenuHierarchy == 1)//MMM.SelectMode == "Story" 
        {
            StoryMM.SelectSubMenu = "Back";
            StoryMM.SubMenuStepFlag = 1.25f;
        }
        if (MMM.SelectMode == "Story" && MMM.StoryMenuHierarchy == 2)//MMM.SelectMode == "Story" 
        {
            StoryMM.SelectSubMenu = "Back";
            StoryMM.SubMenuStepFlag = 3.25f;
        }
        if (MMM.SelectMode == "Option")//MMM.SelectMode = "Option"
        {
            OptionMM.SelectSubMenu = "Back";
            OptionMM.OPSubMenuStepFlag = 1.25f;
        }
    }

    //MainMenu - RANKING
    public void OnClick_Ranking_Button()
    {
        // Same flash as the Ranking branch of OnClick_MainMenu_Button, but MMM.SubMenuFlag is left
        // unchanged.
        if (ButtonFlashFlag == 0)
        {
            if (AudioManager.SE == true)
            {
                AudioCenter.playSound(AudioManager.SE_00);
            }
            ButtonFlashFlag = FlashFlag_Number_Ranking;
            FlashImage1 = MainMenu[GameManager.MM_RankingNO];
            FlashImage2 = MainMenu[GameManager.MM_RankingNO + 1];
            FlashEnd = FlashEnd_Value1;
        }

    }

    //RANKING- Back
    public void OnClick_Ranking_Back()
    {
        // When the flash finishes, Update sets RPM.fadeFlag to 10. The end code is kept, so that
        // assignment repeats every frame and further guarded clicks stay blocked.
        if (ButtonFlashFlag == 0)
        {
            if (AudioManager.SE == true)
            {
                AudioCenter.playSound(AudioManager.SE_01);
            }
            ButtonFlashFlag = FlashFlag_Number_Ranking_Back;
            FlashImage1 = CommonMenu[GameManager.BackNO];
            FlashImage2 = CommonMenu[GameManager.BackNO + 1];
            FlashEnd = FlashEnd_Value2;
        }
    }

    //RECORD- Back
    public void OnClick_Record_Back()
    {
        // After two cycles Update sets RecM.fadeFlag to 2, and repeats that on every frame from
        // then on.
        if (ButtonFlashFlag == 0)
        {
            if (AudioManager.SE == true)
            {
                AudioCenter.playSound(AudioManager.SE_01);
            }
            ButtonFlashFlag = FlashFlag_Number_RECORD_Back;
            FlashImage1 = CommonMenu[GameManager.BackNO];
            FlashImage2 = CommonMenu[GameManager.BackNO + 1];
            FlashEnd = FlashEnd_Value2;
        }

    }

    //*****************MMM.SelectMode = "Free"********************ここから
    //MainMenu - Free - Back
    public void OnClick_FreeMode_Back()
    {
        if (ButtonFlashFlag == 0)
        {
            if (AudioManager.SE == true)
            {
                AudioCenter.playSound(AudioManager.SE_01);
            }
            ButtonFlashFlag = FlashFlag_Number_FREE_Back;
            FlashImage1 = CommonMenu[GameManager.BackNO];
            FlashImage2 = CommonMenu[GameManager.BackNO + 1];
            FlashEnd = FlashEnd_Value2;
            // The free mode choices go back to their defaults right away; once the flash finishes,
            // Update saves them with FreeModeSelectSaveData and sets FMM.fadeFlag to 2.
            SaveManager.FreeMode_Flag = 0;
            SaveManager.FreeMode_PlayStage = 1;
            SaveManager.FreeMode_GameLevel = "Easy";
        }
    }
    //MainMenu - Free - Go     
    public void OnClick_FreeMode_Go()
    {

        if (ButtonFlashFlag == 0)
        {
            BgmManager.Instance.Stop();
            if (AudioManager.SE == true)
            {
                AudioCenter.playSound(AudioManager.SE_00);
            }
            ButtonFlashFlag = FlashFlag_Number_FREE_Go;
            FlashImage1 = CommonMenu[GameManager.GoNO];
            FlashImage2 = CommonMenu[GameManager.GoNO + 1];
            FlashEnd = FlashEnd_Value1;
            // Panels are numbered from 0 and stages from 1, so nowPanel 0 selects stage 1 and
            // nowPanel 4 stage 5. FreeMode_Flag 1 is what allows Retry on the results screen in
            // free mode.
            SaveManager.FreeMode_PlayStage = FMC2.nowPanel + 1;
            SaveManager.FreeMode_Flag = 1;
        }

    }
    //*****************MMM.SelectMode = "Free"********************ここまで

    //Results Save 1upAD
    public void OnClick_1upAD()
    {
        // Needs an idle button and a non-zero Stock_AD1, and otherwise plays SE_01 as a refusal.
        // After three cycles Update calls ResultMM.AdMenuDisp and resets the flag.
        if (ButtonFlashFlag == 0 && SaveManager.Stock_AD1 != 0)
        {
            if (AudioManager.SE == true)
            {
                AudioCenter.playSound(AudioManager.SE_00);
            }
            ButtonFlashFlag = FlashFlag_Number_1upAD;
            FlashImage1 = ResultsMenu[GameManager.AD_1upNO];
            FlashImage2 = ResultsMenu[GameManager.AD_1upNO + 1];
            FlashEnd = FlashEnd_Value1;
        }
        else
        {
            if (AudioManager.SE == true)
            {
                AudioCenter.playSound(AudioManager.SE_01);
            }
        }
    }

    //RankingEntry
    public void OnClick_NameEntry_Go()
    {
        // This Go handler serves two scenes; after the three-cycle flash, Update decides by scene
        // name where the finished click goes.
        if (ButtonFlashFlag == 0)
        {
            if (AudioManager.SE == true)
            {
                AudioCenter.playSound(AudioManager.SE_00);
            }
            ButtonFlashFlag = FlashFlag_Number_NameEntry_Go;
            FlashImage1 = CommonMenu[GameManager.GoNO];
            FlashImage2 = CommonMenu[GameManager.GoNO + 1];
            FlashEnd = FlashEnd_Value1;
        }

    }
    /// <summary>
    /// After two cycles Update calls OptionMM.ReNameWindowDsipOff and resets the flag.
    /// </summary>
    public void OnClick_NameEntry_Back()
    {
        if (ButtonFlashFlag == 0)
        {
            if (AudioManager.SE == true)
            {
                AudioCenter.playSound(AudioManager.SE_01);
            }
            ButtonFlashFlag = FlashFlag_Number_NameEntry_Back;
            FlashImage1 = CommonMenu[GameManager.BackNO];
            FlashImage2 = CommonMenu[GameManager.BackNO + 1];
            FlashEnd = FlashEnd_Value2;
        }
    }


    //ButtonActions
    void ButtonFlash()
    {

        // Flashing advances only while the image shows one of the pair; otherwise nothing changes
        // and the flag keeps its start code.
        if (_image.sprite == FlashImage1 || _image.sprite == FlashImage2)
        {

            // This check turns FlashImage1 into FlashImage2 while FlashCount is 0 to FlashSpeed,
            // and the next one turns it back once FlashCount is above FlashSpeed. Both run in the
            // same frame, but they test opposite ranges, so only one can match.
            if (_image.sprite == FlashImage1 && FlashCount <= FlashSpeed)
            {
                _image.sprite = FlashImage2;
            }

            if (_image.sprite == FlashImage2 && FlashCount > FlashSpeed)
            {
                _image.sprite = FlashImage1;
            }

            // With FlashSpeed 4, the frame where FlashCount reaches 9 closes a cycle. The count
            // goes back to 0 and is raised to 1 just below, so the first cycle takes 10 frames (5
            // on FlashImage2, 5 on FlashImage1) and later cycles take 9 frames.
            if (FlashCount > FlashSpeed * 2)
            {
                FlashCount = 0;
                FlashEndCounter++;
            }

            FlashCount++;

            // With FlashEnd 2 the flash ends after the second cycle with FlashImage1 showing;
            // adding FlashFlagADD turns the start code into its end code.
            if (FlashEndCounter >= FlashEnd)
            {
                FlashCount = 0;
                FlashEndCounter = 0;
                ButtonFlashFlag += FlashFlagADD;
            }
        }

    }


    // Update is called once per frame
    void Update()
    {
        // Only start codes 1 to 999 flash; the end codes lie far above this range.
        if (ButtonFlashFlag > 0 && ButtonFlashFlag < 1000)
        {
            ButtonFlash();
        }


        // The checks below compare against end codes. RECORD_Back, Ranking, Ranking_Back,
        // FREE_Back, FREE_Go and HIGHSCORE_Exit keep their end code, so their actions repeat every
        // frame; the others reset ButtonFlashFlag to 0 and run once.
        if (ButtonFlashFlag == FlashFlag_End_Number_RECORD_Back)
        {
            RecM.fadeFlag = 2;
        }

        if (ButtonFlashFlag == FlashFlag_End_Number_Ranking)
        {
            MMM.fadeFlag_Ranking = 1;
        }

        if (ButtonFlashFlag == FlashFlag_End_Number_Ranking_Back)
        {
            RPM.fadeFlag = 10;
        }

        if (ButtonFlashFlag == FlashFlag_End_Number_NameEntry_Go)
        {
            ButtonFlashFlag = 0;

            // In MainMenu a RankingManagerOnline is looked up only at this point and its
            // ReNameProcessing runs; in any other scene NameEM.Go_Button runs instead.
            if (sceneName == "MainMenu")
            {
                RankingManagerOnline RMO = FindObjectOfType(typeof(RankingManagerOnline)) as RankingManagerOnline;
                RMO.ReNameProcessing();
            }
            else
            {
                NameEM.Go_Button();
            }

        }

        if (ButtonFlashFlag == FlashFlag_End_Number_ReName)
        {
            ButtonFlashFlag = 0;
            OptionMM.ReNameWindowDsip();
        }

        if (ButtonFlashFlag == FlashFlag_End_Number_NameEntry_Back)
        {
            ButtonFlashFlag = 0;
            OptionMM.ReNameWindowDsipOff();
        }

        // FREE_Back and FREE_Go both save the free mode selection first, then pass fadeFlag 2 or 3
        // to FreeModeManager.
        if (ButtonFlashFlag == FlashFlag_End_Number_FREE_Back)
        {
            SM.FreeModeSelectSaveData();
            FMM.fadeFlag = 2;
        }

        if (ButtonFlashFlag == FlashFlag_End_Number_FREE_Go)
        {
            SM.FreeModeSelectSaveData();
            FMM.fadeFlag = 3;
        }

        if (ButtonFlashFlag == FlashFlag_End_Number_1upAD)
        {
            ResultMM.AdMenuDisp();
            ButtonFlashFlag = 0;
        }

        if (ButtonFlashFlag == FlashFlag_End_Number_HIGHSCORE_Exit)
        {
            FIO.Step = 100;
        }
    }
}
