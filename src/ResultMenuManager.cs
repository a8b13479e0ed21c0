/*
 * Runs the stage-result screen shown after a stage ends, with SC.Next == 1 taking the cleared path
 * and any other value the failed path. Start gathers the scene's manager objects and Canvas
 * children, chooses the stage number, result sprite and clear time to show from SaveManager's
 * static state, greys out options that do not apply and logs the outcome to analytics. Update then
 * runs a small state machine on MenuStepFlag. State 1 flashes the selected button through
 * ButtonFlash, which hands over to 2 (fade to black, save, story high-score ranking, then
 * ContinueScene), 3 (retry dialog) or 4 (exit dialog); state 5 opens the reward-movie dialog. The
 * public Disp/DispOFF and MovieReward methods toggle those dialogs over the shared FadeBlack2
 * backdrop and apply the reward, while free mode (SaveManager.FreeMode_Flag == 1) swaps dialog
 * texts and hides the Continue, lives and stock elements.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using Firebase;
using Firebase.Analytics;


public class ResultMenuManager : MonoBehaviour {

    /// <summary>
    /// Scene objects found once in Start with FindObjectOfType; later code uses them without null
    /// checks, so each must exist in the scene when this screen loads.
    /// </summary>
    private SceneController SC;
    private SaveManager SM;
    private RankingManager Ranking;
    private AdManager ADM;
    private FireBaseAnalyticsManager FBAnalytics;
    private RankingManagerOnline RMO;
    private DebugFlagManager DFM;
    /// <summary>
    /// Canvas children looked up by name in Start; Transform.Find returns null for a missing or
    /// renamed child, and the following .gameObject access then throws, so scene names and these
    /// lookups must stay in step.
    /// </summary>
    private GameObject Continue;
    private GameObject Retry;
    private GameObject Exit;
    private GameObject Text1;
    private GameObject StageTime_m;      //Clear時間　分
    private GameObject StageTime_s;      //Clear時間　秒
    private GameObject StageTime_ms;     //Clear時間　１／１０００秒
    private GameObject FadeBlack;
    private GameObject Stage_No;
    private GameObject StageResult;
    private GameObject TimeFrame;
    private GameObject GameOver;
    private GameObject FadeBlack2;
    private GameObject PlayerLeft;
    private GameObject Batu;
    private GameObject Claire;
    private GameObject AD_1up;
    private GameObject Stock_AD;
    private GameObject Batu2;
    /// <summary>
    /// Parts of the retry confirmation dialog; which child becomes TEXT depends on free mode, so
    /// RetryMenuDisp shows whichever text was chosen in Start.
    /// </summary>
    private GameObject RetryMenu;
    private GameObject FRAME;
    private GameObject TEXT;
    private GameObject TEXT2;
    private GameObject YES;
    private GameObject NO;
    private Text _TEXT;
    private Text _TEXT2;
    private GameObject ExitMenu;
    private GameObject EX_FRAME;
    private GameObject EX_TEXT;
    private GameObject EX_YES;
    private GameObject EX_NO;
    private Text _EX_TEXT;
    /// <summary>
    /// Reward-movie dialog parts, assigned only when free mode is off; in free mode they stay null,
    /// so any access must first check FreeMode_Flag.
    /// </summary>
    private GameObject AD_FRAME;
    private GameObject AD_TEXT;
    private GameObject AD_TEXT2;
    private GameObject AD_TEXT3;
    private GameObject AD_TEXT4;
    private GameObject AD_TEXT5;
    private GameObject AD_YES;
    private GameObject AD_NO;
    private Text _AD_TEXT;
    private Text _AD_TEXT2;
    private Text _AD_TEXT3;
    private Text _AD_TEXT4;
    private Text _AD_TEXT5;
    private Image _Continue;
    private Image _Retry;
    private Image _Exit;
    private Image _FadeBlack;
    private Image _Stage_No;
    private Image _StageResult;
    private Image _AD_1up;
    private Text StageNameText;
    private Text StageTime_m_Text;
    private Text StageTime_s_Text;
    private Text StageTime_ms_Text;
    private Text PlayerLeftText;
    private Text Stock_AD_Text;
    /// <summary>
    /// Stage_Number holds the sprites under UI/FreeMode and ResultsMenu those under
    /// UI/StageResults; both are indexed by offsets taken from GameManager.
    /// </summary>
    private Sprite[] Stage_Number;
    private Sprite[] ResultsMenu;
    /// <summary>
    /// Frame counter inside one blink cycle of ButtonFlash; reset to 0 each time a cycle ends or
    /// the flash finishes.
    /// </summary>
    private int FlashCount;
    /// <summary>
    /// Number of completed blink cycles after which ButtonFlash stops and moves MenuStepFlag on.
    /// </summary>
    private int FlashEnd = 2;
    private int FlashEndCounter;
    /// <summary>
    /// Frames per blink half: the highlight sprite is set while FlashCount is at most this value
    /// and the normal sprite once it is above it, and a cycle ends above twice this value.
    /// </summary>
    private int FlashSpeed = 4;

    /// <summary>
    /// Chooses which button ButtonFlash animates and so which next step runs; only "Continue",
    /// "Retry" and "Exit" are handled, and any other value leaves ButtonFlash doing nothing while
    /// MenuStepFlag stays 1.
    /// </summary>
    public string SelectMenu;
    /// <summary>
    /// State for Update: 0 idle, 1 flash the selected button, 2 fade out and continue, 3 open the
    /// retry dialog, 4 open the exit dialog, 5 open the reward-movie dialog. Nothing in this class
    /// assigns 1 or 5.
    /// </summary>
    public float MenuStepFlag;
    /// <summary>
    /// Stage number shown on the result screen; it may hold a half value before being cast, and
    /// every use truncates it with (int).
    /// </summary>
    public float StageNo;
    /// <summary>
    /// Total run time in seconds used for ranking, copied from SaveManager.NowHighScore by
    /// HighScoreCheck1.
    /// </summary>
    public float ClearTimeCounter;
    /// <summary>
    /// Clear time text read by fixed positions 0, 3 and 6, so it needs the nine-character MMxSSxSSS
    /// shape, for example "01m23s457".
    /// </summary>
    public string ClearTime = "--  --  ---";
    /// <summary>
    /// Stored top-five times for the current difficulty, parsed back into seconds so
    /// HighScoreCheck_EASY, _NORMAL and _HARD can compare numbers rather than strings.
    /// </summary>
    public float HS_ClearTime_01;
    public float HS_ClearTime_02;
    public float HS_ClearTime_03;
    public float HS_ClearTime_04;
    public float HS_ClearTime_05;
    /// <summary>
    /// Scratch strings used while formatting and parsing times in HighScoreCheck1.
    /// </summary>
    string ClearTime_MM = "00";
    string ClearTime_SS = "00";
    string ClearTime_SSS = "000";
    string HS_ClearTime_MM = "00";
    string HS_ClearTime_SS = "00";
    string HS_ClearTime_SSS = "000";

    //
    // フェードアウトに要する時間（秒）
    //
    float fadeInTime = 0.5f;

    //
    // フェード完了までの残り時間（秒）
    //
    float InRemainTime;

    // Use this for initialization
    void Start() {
        // Scene lookups come first because later steps in Start call SC, SM, Ranking, ADM and
        // FBAnalytics.
        SC = FindObjectOfType(typeof(SceneController)) as SceneController;
        SM = FindObjectOfType(typeof(SaveManager)) as SaveManager;
        Ranking = FindObjectOfType(typeof(RankingManager)) as RankingManager;
        ADM = FindObjectOfType(typeof(AdManager)) as AdManager;
        FBAnalytics = FindObjectOfType(typeof(FireBaseAnalyticsManager)) as FireBaseAnalyticsManager;
        RMO = FindObjectOfType(typeof(RankingManagerOnline)) as RankingManagerOnline;
        DFM = FindObjectOfType(typeof(DebugFlagManager)) as DebugFlagManager;

        Continue = GameObject.Find("/Canvas").transform.Find("Continue").gameObject;
        Retry = GameObject.Find("/Canvas").transform.Find("Retry").gameObject;
        Exit = GameObject.Find("/Canvas").transform.Find("Exit").gameObject;
        StageTime_m = GameObject.Find("/Canvas").transform.Find("StageTime_m").gameObject;
        StageTime_s = GameObject.Find("/Canvas").transform.Find("StageTime_s").gameObject;
        StageTime_ms = GameObject.Find("/Canvas").transform.Find("StageTime_ms").gameObject;
        FadeBlack = GameObject.Find("/Canvas").transform.Find("FadeBlack").gameObject;
        Stage_No = GameObject.Find("/Canvas").transform.Find("StageNo").gameObject;
        StageResult = GameObject.Find("/Canvas").transform.Find("StageResult").gameObject;
        TimeFrame = GameObject.Find("/Canvas").transform.Find("TimeFrame").gameObject;
        GameOver = GameObject.Find("/Canvas").transform.Find("GameOver").gameObject;
        FadeBlack2 = GameObject.Find("/Canvas").transform.Find("FadeBlack2").gameObject;
        PlayerLeft = GameObject.Find("/Canvas").transform.Find("PlayerLeft").gameObject;
        Stock_AD = GameObject.Find("/Canvas").transform.Find("Stock_AD").gameObject;

        // The retry dialog is found by absolute path; the free-mode and normal versions use
        // different text children and strings, and only the normal one gets a language-dependent
        // font-size offset added to 58.
        RetryMenu = GameObject.Find("/Canvas/RetryMessage");
        FRAME = RetryMenu.transform.Find("Frame").gameObject;
        if (SaveManager.FreeMode_Flag == 1)
        {
            TEXT = RetryMenu.transform.Find("Text3").gameObject;
            _TEXT = TEXT.GetComponent<Text>();
            _TEXT.text = LanguageList.PauseMenu_Restart_001;
        }
        else
        {
            TEXT = RetryMenu.transform.Find("Text").gameObject;
            _TEXT = TEXT.GetComponent<Text>();
            _TEXT.text = LanguageList.PauseMenu_Restart_000;
            _TEXT.fontSize = 58 + LanguageList.PauseMenu_Restart_size1;
        }
        TEXT2 = RetryMenu.transform.Find("Text2").gameObject;
        _TEXT2 = TEXT2.GetComponent<Text>();
        _TEXT2.text = LanguageList.PauseMenu_Restart_004;
        YES = RetryMenu.transform.Find("Yes").gameObject;
        NO = RetryMenu.transform.Find("No").gameObject;

        // Same pattern for the exit dialog: free mode shows child Text2 with one string, otherwise
        // child Text with another.
        ExitMenu = GameObject.Find("/Canvas/ExitMessage");
        EX_FRAME = ExitMenu.transform.Find("Frame").gameObject;
        if (SaveManager.FreeMode_Flag == 1)
        {
            EX_TEXT = ExitMenu.transform.Find("Text2").gameObject;
            _EX_TEXT = EX_TEXT.GetComponent<Text>();
            _EX_TEXT.text = LanguageList.PauseMenu_Exit_002;
        }
        else
        {
            EX_TEXT = ExitMenu.transform.Find("Text").gameObject;
            _EX_TEXT = EX_TEXT.GetComponent<Text>();
            _EX_TEXT.text = LanguageList.PauseMenu_Exit_001;
        }
        EX_YES = ExitMenu.transform.Find("Yes").gameObject;
        EX_NO = ExitMenu.transform.Find("No").gameObject;

        // The reward-movie dialog is wired only outside free mode, which is why the AD_ fields are
        // null in free mode. Text5 gets no text here, so it keeps whatever the scene gives it.
        if (SaveManager.FreeMode_Flag != 1)
        {
            AD_FRAME = GameObject.Find("/Canvas/MovieRewardMessage").transform.Find("Frame").gameObject;
            AD_TEXT = GameObject.Find("/Canvas/MovieRewardMessage").transform.Find("Text").gameObject;
            AD_TEXT2 = GameObject.Find("/Canvas/MovieRewardMessage").transform.Find("Text2").gameObject;
            AD_TEXT3 = GameObject.Find("/Canvas/MovieRewardMessage").transform.Find("Text3").gameObject;
            AD_TEXT4 = GameObject.Find("/Canvas/MovieRewardMessage").transform.Find("Text4").gameObject;
            AD_TEXT5 = GameObject.Find("/Canvas/MovieRewardMessage").transform.Find("Text5").gameObject;
            AD_YES = GameObject.Find("/Canvas/MovieRewardMessage").transform.Find("Yes").gameObject;
            AD_NO = GameObject.Find("/Canvas/MovieRewardMessage").transform.Find("No").gameObject;
            AD_1up = GameObject.Find("/Canvas").transform.Find("AD_1up").gameObject;
            _AD_TEXT = AD_TEXT.GetComponent<Text>();
            _AD_TEXT2 = AD_TEXT2.GetComponent<Text>();
            _AD_TEXT3 = AD_TEXT3.GetComponent<Text>();
            _AD_TEXT4 = AD_TEXT4.GetComponent<Text>();
            _AD_TEXT5 = AD_TEXT5.GetComponent<Text>();
            _AD_TEXT.text = LanguageList.AD_text_001;
            _AD_TEXT2.text = LanguageList.AD_text_002;
            _AD_TEXT3.text = LanguageList.AD_text_003;
            _AD_TEXT4.text = LanguageList.AD_text_004;
            // With no ad stock left, the AD_1up image is tinted grey; MovieRewardGet applies the
            // same tint when stock reaches 0.
            if (SaveManager.Stock_AD1 == 0)
            {
                _AD_1up = AD_1up.GetComponent<Image>();
                Color tmp = _AD_1up.color;
                tmp = new Color(0.4f, 0.4f, 0.4f);
                _AD_1up.color = tmp;
            }
        }

        _Continue = Continue.GetComponent<Image>();
        _Retry = Retry.GetComponent<Image>();
        _Exit = Exit.GetComponent<Image>();
        _FadeBlack = FadeBlack.GetComponent<Image>();
        _Stage_No = Stage_No.GetComponent<Image>();
        _StageResult = StageResult.GetComponent<Image>();
        StageTime_m_Text = StageTime_m.GetComponent<Text>();
        StageTime_s_Text = StageTime_s.GetComponent<Text>();
        StageTime_ms_Text = StageTime_ms.GetComponent<Text>();
        PlayerLeftText = PlayerLeft.GetComponent<Text>();
        Stock_AD_Text = Stock_AD.GetComponent<Text>();

        // LoadAll reads every sprite in each Resources folder; the indexes used later come from
        // GameManager constants, so those constants must match what these folders hold.
        Stage_Number = Resources.LoadAll<Sprite>(@"UI/FreeMode/");
        ResultsMenu = Resources.LoadAll<Sprite>(@"UI/StageResults/");

        // The fade countdown starts full here and is never reset in this class, so the continue
        // fade can run once per load of this screen.
        InRemainTime = fadeInTime;

        // Continue is greyed when the stage was not cleared. The grey tint is the only change;
        // nothing in this class blocks pressing the button.
        if (SC.Next != 1)
        {
            Color tmp = _Continue.color;
            tmp = new Color(0.4f, 0.4f, 0.4f);
            _Continue.color = tmp;
        }
        // Exit is greyed for these stage and difficulty pairs; the same condition in Update
        // decides when the story high-score ranking runs.
        if (SaveManager.StartStage == 16.5f || 
            (SaveManager.StartStage == 5 && SaveManager.Story_GameLevel == "Easy") || (SaveManager.StartStage == 9 && SaveManager.Story_GameLevel == "Normal"))
        {
            Color tmp = _Exit.color;
            tmp = new Color(0.4f, 0.4f, 0.4f);
            _Exit.color = tmp;
        }

        // Lives must be loaded before the checks below read SaveManager.PlayerLeft; without this
        // the checks would see an older value.
        SM.PlayerLeftLoadData();
        // Outside free mode, Retry is greyed when no lives remain; MovieRewardGet restores the
        // colour after a rewarded life.
        if (SaveManager.PlayerLeft == 0 && SaveManager.FreeMode_Flag != 1)
        {
            Color tmp = _Retry.color;
            tmp = new Color(0.4f, 0.4f, 0.4f);
            _Retry.color = tmp;
        }

        // A failed stage with no lives left outside free mode is game over: the GameOver graphic
        // replaces the time display and the GameOver flag is saved at once through
        // PlayerLeftSaveData.
        if (SC.Next != 1 && SaveManager.PlayerLeft == 0 && SaveManager.FreeMode_Flag != 1)
        {
            GameOver.gameObject.SetActive(true);
            TimeFrame.gameObject.SetActive(false);
            StageTime_m.gameObject.SetActive(false);
            StageTime_s.gameObject.SetActive(false);
            StageTime_ms.gameObject.SetActive(false);
            SaveManager.GameOver = 1;
            SM.PlayerLeftSaveData();
        }


        // Picks the saved clear time for the stage that was just played, one stage below
        // StartStage: StartStage 5 reads ClearTime_Stage04, 11.5 reads Stage11, 14.5 reads
        // Stage14, and both 16.5 and 17 read Stage16. Whole and half values are exact in float, so
        // the == tests match. StartStage values with no branch, such as 12 or 15, keep the default
        // ClearTime.
        if (SaveManager.StartStage == 1)
        {
            ClearTime = SaveManager.ClearTime_Stage00;
        }
        else if (SaveManager.StartStage == 2)
        {
            ClearTime = SaveManager.ClearTime_Stage01;
        }
        else if (SaveManager.StartStage == 3)
        {
            ClearTime = SaveManager.ClearTime_Stage02;
        }
        else if (SaveManager.StartStage == 4)
        {
            ClearTime = SaveManager.ClearTime_Stage03;
        }
        else if (SaveManager.StartStage == 5)
        {
            ClearTime = SaveManager.ClearTime_Stage04;
        }
        else if (SaveManager.StartStage == 6)
        {
            ClearTime = SaveManager.ClearTime_Stage05;
        }
        else if (SaveManager.StartStage == 7)
        {
            ClearTime = SaveManager.ClearTime_Stage06;
        }
        else if (SaveManager.StartStage == 8)
        {
            ClearTime = SaveManager.ClearTime_Stage07;
        }
        else if (SaveManager.StartStage == 9)
        {
            ClearTime = SaveManager.ClearTime_Stage08;
        }
        else if (SaveManager.StartStage == 10)
        {
            ClearTime = SaveManager.ClearTime_Stage09;
        }
        else if (SaveManager.StartStage == 11)
        {
            ClearTime = SaveManager.ClearTime_Stage10;
        }
        else if (SaveManager.StartStage == 11.5f)
        {
            ClearTime = SaveManager.ClearTime_Stage11;
        }
        else if (SaveManager.StartStage == 13)
        {
            ClearTime = SaveManager.ClearTime_Stage12;
        }
        else if (SaveManager.StartStage == 14)
        {
            ClearTime = SaveManager.ClearTime_Stage13;
        }
        else if (SaveManager.StartStage == 14.5f)
        {
            ClearTime = SaveManager.ClearTime_Stage14;
        }
        else if (SaveManager.StartStage == 16)
        {
            ClearTime = SaveManager.ClearTime_Stage15;
        }
        else if (SaveManager.StartStage == 17 ||
            SaveManager.StartStage == 16.5f)
        {
            ClearTime = SaveManager.ClearTime_Stage16;
        }



        // Free mode replaces whatever the story mapping picked with its own clear time.
        if (SaveManager.FreeMode_Flag == 1)
        {
            ClearTime = SaveManager.FreeMode_ClearTime;
        }



        // Cleared path: StageNo is derived from StartStage. For half stages it is StartStage minus
        // 0.5 (11.5 gives 11); otherwise it is StartStage minus 1 (5 gives 4).
        if (SC.Next == 1)
        {
            if (SaveManager.StartStage == 11.5f || 
                SaveManager.StartStage == 14.5f || SaveManager.StartStage == 16.5f)
            {
                StageNo = SaveManager.StartStage - 0.5f;
            }
            else
            {
                StageNo = SaveManager.StartStage - 1;
            }
            // In free mode the played stage is taken directly and overrides the value just
            // derived.
            if (SaveManager.FreeMode_Flag == 1)
            {
                StageNo = SaveManager.FreeMode_PlayStage;
            }
            // Stage 0 shows a sprite from ResultsMenu; any other stage indexes Stage_Number at
            // FM_StageXX plus the stage, so stage 4 uses FM_StageXX + 4.
            if ((int)StageNo == 0)
            {
                _Stage_No.sprite = ResultsMenu[GameManager.SR_PracticeNO];
            }
            else
            {
                _Stage_No.sprite = Stage_Number[GameManager.FM_StageXX + (int)StageNo];
            }
            _StageResult.sprite = ResultsMenu[GameManager.ClearNO];
            // Splits ClearTime by fixed positions: for "01m23s457" this shows 01, 23 and 457. A
            // string shorter than nine characters makes Substring throw.
            StageTime_m_Text.text = ClearTime.Substring(0, 2);
            StageTime_s_Text.text = ClearTime.Substring(3, 2);
            StageTime_ms_Text.text = ClearTime.Substring(6, 3);
            PlayerLeftText.text = SaveManager.PlayerLeft.ToString();
            Stock_AD_Text.text = SaveManager.Stock_AD1.ToString();
            // FreeMode_DispStage only grows: it is raised to the cleared stage and never lowered
            // here.
            if (SaveManager.FreeMode_DispStage < (int)StageNo)
            {
                SaveManager.FreeMode_DispStage = (int)StageNo;
            }

            //クリアステージのログ記録
            FBAnalytics.StageClearLog((int)StageNo);
        }
        else
        {
            // Failed path: StartStage is the stage that was played, so no offset is applied; (int)
            // truncates a half value, so 11.5 displays and logs as 11.
            StageNo = SaveManager.StartStage;
            if (SaveManager.FreeMode_Flag == 1)
            {
                StageNo = SaveManager.FreeMode_PlayStage;
            }
            if ((int)StageNo == 0)
            {
                _Stage_No.sprite = ResultsMenu[GameManager.SR_PracticeNO];
            }
            else
            {
                _Stage_No.sprite = Stage_Number[GameManager.FM_StageXX + (int)StageNo];
            }
            _StageResult.sprite = ResultsMenu[GameManager.FailedNO];
            // No time is shown for a failed stage, only dash placeholders.
            StageTime_m_Text.text = "--";
            StageTime_s_Text.text = "--";
            StageTime_ms_Text.text = "---";
            PlayerLeftText.text = SaveManager.PlayerLeft.ToString();
            Stock_AD_Text.text = SaveManager.Stock_AD1.ToString();

            //失敗ステージのログ記録
            FBAnalytics.StageFailedLog((int)StageNo);
        }

        // Free mode hides Continue, the lives and ad-stock displays and their icons. AD_1up is
        // looked up here because the lookup in the ad block above runs only outside free mode.
        if (SaveManager.FreeMode_Flag == 1)
        {
            Claire = GameObject.Find("/Canvas").transform.Find("Claire").gameObject;
            Batu = GameObject.Find("/Canvas").transform.Find("Batu").gameObject;
            AD_1up = GameObject.Find("/Canvas").transform.Find("AD_1up").gameObject;
            Batu2 = GameObject.Find("/Canvas").transform.Find("Batu2").gameObject;
            Continue.gameObject.SetActive(false);
            Claire.gameObject.SetActive(false);
            Batu.gameObject.SetActive(false);
            PlayerLeft.gameObject.SetActive(false);
            AD_1up.gameObject.SetActive(false);
            Batu2.gameObject.SetActive(false);
            Stock_AD.gameObject.SetActive(false);
        }

        // Ranking data is set up only after a clear; the banner ad is shown in both cases and
        // hidden again when Continue finishes its fade.
        if (SC.Next == 1)
        {
            Ranking.DataSetting();
        }
        ADM.AdBannerDispON();
    }

    /// <summary>
    /// Called once per frame while MenuStepFlag is 1. It toggles the selected button between sprite
    /// N and N+1 by frame count. Trace with FlashSpeed 4: counts 0–4 show N+1, 5–8 show N, and at 9
    /// the cycle resets and counts one finished blink. After FlashEnd (2) blinks the button is back
    /// on sprite N and the next state is set. The flip only happens when the current sprite is
    /// exactly one of the two, so a button holding another sprite stays still while timing
    /// continues.
    /// </summary>
    void ButtonFlash()
    {
        if (SelectMenu == "Continue")
        {
            if (_Continue.sprite == ResultsMenu[GameManager.SR_ContinueNO] && FlashCount <= FlashSpeed)
            {
                _Continue.sprite = ResultsMenu[GameManager.SR_ContinueNO + 1];
            }
            if (_Continue.sprite == ResultsMenu[GameManager.SR_ContinueNO + 1] && FlashCount > FlashSpeed)
            {
                _Continue.sprite = ResultsMenu[GameManager.SR_ContinueNO];
            }
            if (FlashCount > FlashSpeed * 2)
            {
                FlashCount = 0;
                FlashEndCounter++;
            }
            // The increment comes after the reset, so after the first cycle counting restarts at 1
            // and later cycles last 9 frames instead of 10.
            FlashCount++;
            if (FlashEndCounter >= FlashEnd)
            {
                // Only Continue turns on FadeBlack, because state 2 fades that image in; Retry and
                // Exit go straight to their dialogs.
                FadeBlack.SetActive(true);
                FlashCount = 0;
                FlashEndCounter = 0;
                MenuStepFlag = 2;
            }
        }
        else if (SelectMenu == "Retry")
        {
            if (_Retry.sprite == ResultsMenu[GameManager.RetryNO] && FlashCount <= FlashSpeed)
            {
                _Retry.sprite = ResultsMenu[GameManager.RetryNO + 1];
            }
            if (_Retry.sprite == ResultsMenu[GameManager.RetryNO + 1] && FlashCount > FlashSpeed)
            {
                _Retry.sprite = ResultsMenu[GameManager.RetryNO];
            }
            if (FlashCount > FlashSpeed * 2)
            {
                FlashCount = 0;
                FlashEndCounter++;
            }
            FlashCount++;
            if (FlashEndCounter >= FlashEnd)
            {
                FlashCount = 0;
                FlashEndCounter = 0;
                MenuStepFlag = 3;
            }
        }
        else if (SelectMenu == "Exit")
        {
            if (_Exit.sprite == ResultsMenu[GameManager.SR_ExitNO] && FlashCount <= FlashSpeed)
            {
                _Exit.sprite = ResultsMenu[GameManager.SR_ExitNO + 1];
            }
            if (_Exit.sprite == ResultsMenu[GameManager.SR_ExitNO + 1] && FlashCount > FlashSpeed)
            {
                _Exit.sprite = ResultsMenu[GameManager.SR_ExitNO];
            }
            if (FlashCount > FlashSpeed * 2)
            {
                FlashCount = 0;
                FlashEndCounter++;
            }
            FlashCount++;
            if (FlashEndCounter >= FlashEnd)
            {
                FlashCount = 0;
                FlashEndCounter = 0;
                MenuStepFlag = 4;
            }
        }
        
    }

    /// <summary>
    /// Opens the retry dialog over the FadeBlack2 backdrop. The second text line is shown only
    /// after a clear outside free mode; the other cases show only the main text.
    /// </summary>
    public void RetryMenuDisp()
    {

        FadeBlack2.gameObject.SetActive(true);
        FRAME.gameObject.SetActive(true);
        TEXT.gameObject.SetActive(true);
        if (SC.Next == 1 && SaveManager.FreeMode_Flag != 1)//CLEAR
        {
            TEXT2.gameObject.SetActive(true);
        }
        YES.gameObject.SetActive(true);
        NO.gameObject.SetActive(true);
    }

    /// <summary>
    /// Closes the retry dialog and re-shows the result buttons. Continue is left out in free mode
    /// because Start hid it there.
    /// </summary>
    public void RetryMenuDispOFF()
    {
        FadeBlack2.gameObject.SetActive(false);
        FRAME.gameObject.SetActive(false);
        TEXT.gameObject.SetActive(false);
        TEXT2.gameObject.SetActive(false);
        YES.gameObject.SetActive(false);
        NO.gameObject.SetActive(false);
        // Free mode must not reactivate Continue, which Start deactivated for that mode.
        if (SaveManager.FreeMode_Flag == 1)
        {
            Retry.gameObject.SetActive(true);
            Exit.gameObject.SetActive(true);
        }
        else
        {
            Continue.gameObject.SetActive(true);
            Retry.gameObject.SetActive(true);
            Exit.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Opens the exit dialog over the same FadeBlack2 backdrop used by the retry and reward
    /// dialogs.
    /// </summary>
    public void ExitMenuDisp()
    {

        FadeBlack2.gameObject.SetActive(true);
        EX_FRAME.gameObject.SetActive(true);
        EX_TEXT.gameObject.SetActive(true);
        EX_YES.gameObject.SetActive(true);
        EX_NO.gameObject.SetActive(true);
    }

    /// <summary>
    /// Closes the exit dialog and re-shows the result buttons, with the same free-mode rule as
    /// RetryMenuDispOFF.
    /// </summary>
    public void ExitMenuDispOFF()
    {
        FadeBlack2.gameObject.SetActive(false);
        EX_FRAME.gameObject.SetActive(false);
        EX_TEXT.gameObject.SetActive(false);
        EX_YES.gameObject.SetActive(false);
        EX_NO.gameObject.SetActive(false);
        if (SaveManager.FreeMode_Flag == 1)
        {
            Retry.gameObject.SetActive(true);
            Exit.gameObject.SetActive(true);
        }
        else
        {
            Continue.gameObject.SetActive(true);
            Retry.gameObject.SetActive(true);
            Exit.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Shows the opening state of the reward-movie dialog: frame, first two texts and yes/no. The
    /// result texts 3–5 stay hidden until MovieRewardGet or MovieRewardFailure. This uses AD_
    /// fields, which are null in free mode.
    /// </summary>
    public void AdMenuDisp()
    {
        FadeBlack2.gameObject.SetActive(true);
        AD_FRAME.gameObject.SetActive(true);
        AD_TEXT.gameObject.SetActive(true);
        AD_TEXT2.gameObject.SetActive(true);
        AD_YES.gameObject.SetActive(true);
        AD_NO.gameObject.SetActive(true);
    }

    /// <summary>
    /// Hides every part of the reward dialog, including the result texts, so whichever state it was
    /// in is fully cleared. Update calls this on a click while Text5 is visible.
    /// </summary>
    public void AdMenuDispOFF()
    {
        FadeBlack2.gameObject.SetActive(false);
        AD_FRAME.gameObject.SetActive(false);
        AD_TEXT.gameObject.SetActive(false);
        AD_TEXT2.gameObject.SetActive(false);
        AD_TEXT3.gameObject.SetActive(false);
        AD_TEXT4.gameObject.SetActive(false);
        AD_TEXT5.gameObject.SetActive(false);
        AD_YES.gameObject.SetActive(false);
        AD_NO.gameObject.SetActive(false);
    }

    /// <summary>
    /// Applies a rewarded movie: the dialog switches to the success text plus Text5, one life is
    /// added and one ad stock used, and both values are saved. Example: 0 lives and 2 stock become
    /// 1 life and 1 stock.
    /// </summary>
    public void MovieRewardGet()
    {
        AD_TEXT3.gameObject.SetActive(true);
        AD_TEXT5.gameObject.SetActive(true);
        AD_TEXT.gameObject.SetActive(false);
        AD_TEXT2.gameObject.SetActive(false);
        AD_TEXT4.gameObject.SetActive(false);
        AD_YES.gameObject.SetActive(false);
        AD_NO.gameObject.SetActive(false);
        SaveManager.PlayerLeft += 1;
        SaveManager.Stock_AD1 -= 1;
        SM.PlayerLeftSaveData();
        SM.ItemSaveData();
        // When this use empties the stock, the ad icon gets the same grey tint Start applies.
        if (SaveManager.Stock_AD1 == 0)
        {
            _AD_1up = AD_1up.GetComponent<Image>();
            Color tmp = _AD_1up.color;
            tmp = new Color(0.4f, 0.4f, 0.4f);
            _AD_1up.color = tmp;
        }
        PlayerLeftText.text = SaveManager.PlayerLeft.ToString();
        Stock_AD_Text.text = SaveManager.Stock_AD1.ToString();
        // Clears the game-over flag and sets Retry back to full white, undoing the grey Start
        // gives when no lives remain.
        SaveManager.GameOver = 0;
        Color tmp2 = _Retry.color;
        tmp2 = new Color(1, 1, 1);
        _Retry.color = tmp2;
    
    }

    /// <summary>
    /// Shows the failure state of the reward dialog: frame, Text4 and Text5, with the prompt and
    /// buttons hidden. Lives and stock are left unchanged.
    /// </summary>
    public void MovieRewardFailure()
    {
        FadeBlack2.gameObject.SetActive(true);
        AD_FRAME.gameObject.SetActive(true);
        AD_TEXT4.gameObject.SetActive(true);
        AD_TEXT5.gameObject.SetActive(true);
        AD_TEXT.gameObject.SetActive(false);
        AD_TEXT2.gameObject.SetActive(false);
        AD_TEXT3.gameObject.SetActive(false);
        AD_YES.gameObject.SetActive(false);
        AD_NO.gameObject.SetActive(false);
    }

    /// <summary>
    /// Builds the run time and files it into the top five for the current difficulty. It loads
    /// data, formats NowHighScore into ClearTime, parses the five stored entries into seconds, lets
    /// the difficulty's check place the new time, then saves. A Story_GameLevel other than Easy,
    /// Normal or Hard skips the ranking but still saves.
    /// </summary>
    void HighScoreCheck1()
    {
        SM.LoadData2();

        // Formatting example: 83.4567 s gives minutes floor(83.4567/60) = 1 → "01", seconds
        // (int)(83.4567 % 60) = 23 → "23", and milliseconds round(0.4567 × 1000) = 457 → "457", so
        // ClearTime becomes "01m23s457".
        ClearTimeCounter = SaveManager.NowHighScore;
        ClearTime_MM = Mathf.FloorToInt(ClearTimeCounter / 60f).ToString();
        ClearTime_MM = ClearTime_MM.PadLeft(2, '0');
        ClearTime_SS = ((int)(ClearTimeCounter % 60f)).ToString();   // 秒
        ClearTime_SS = ClearTime_SS.PadLeft(2, '0');
        ClearTime_SSS = Mathf.Round((ClearTimeCounter - Mathf.Floor(ClearTimeCounter)) * 1000).ToString();
        ClearTime_SSS = ClearTime_SSS.PadLeft(3, '0');
        ClearTime = ClearTime_MM + "m" + ClearTime_SS + "s" + ClearTime_SSS;

        // Each stored entry is read with the same fixed positions, so "01m23s457" becomes 1×60 +
        // 23 + 457/1000 = 83.457 s. int.Parse throws if an entry has non-digits at those places.
        if (SaveManager.Story_GameLevel == "Easy")
        {
            HS_ClearTime_MM = SaveManager.Easy_HighScore_01.Substring(0, 2);
            HS_ClearTime_SS = SaveManager.Easy_HighScore_01.Substring(3, 2);
            HS_ClearTime_SSS = SaveManager.Easy_HighScore_01.Substring(6, 3);
            HS_ClearTime_01 = int.Parse(HS_ClearTime_MM) * 60 + int.Parse(HS_ClearTime_SS) + float.Parse(HS_ClearTime_SSS) / 1000;

            HS_ClearTime_MM = SaveManager.Easy_HighScore_02.Substring(0, 2);
            HS_ClearTime_SS = SaveManager.Easy_HighScore_02.Substring(3, 2);
            HS_ClearTime_SSS = SaveManager.Easy_HighScore_02.Substring(6, 3);
            HS_ClearTime_02 = int.Parse(HS_ClearTime_MM) * 60 + int.Parse(HS_ClearTime_SS) + float.Parse(HS_ClearTime_SSS) / 1000;

            HS_ClearTime_MM = SaveManager.Easy_HighScore_03.Substring(0, 2);
            HS_ClearTime_SS = SaveManager.Easy_HighScore_03.Substring(3, 2);
            HS_ClearTime_SSS = SaveManager.Easy_HighScore_03.Substring(6, 3);
            HS_ClearTime_03 = int.Parse(HS_ClearTime_MM) * 60 + int.Parse(HS_ClearTime_SS) + float.Parse(HS_ClearTime_SSS) / 1000;

            HS_ClearTime_MM = SaveManager.Easy_HighScore_04.Substring(0, 2);
            HS_ClearTime_SS = SaveManager.Easy_HighScore_04.Substring(3, 2);
            HS_ClearTime_SSS = SaveManager.Easy_HighScore_04.Substring(6, 3);
            HS_ClearTime_04 = int.Parse(HS_ClearTime_MM) * 60 + int.Parse(HS_ClearTime_SS) + float.Parse(HS_ClearTime_SSS) / 1000;

            HS_ClearTime_MM = SaveManager.Easy_HighScore_05.Substring(0, 2);
            HS_ClearTime_SS = SaveManager.Easy_HighScore_05.Substring(3, 2);
            HS_ClearTime_SSS = SaveManager.Easy_HighScore_05.Substring(6, 3);
            HS_ClearTime_05 = int.Parse(HS_ClearTime_MM) * 60 + int.Parse(HS_ClearTime_SS) + float.Parse(HS_ClearTime_SSS) / 1000;

            HighScoreCheck_EASY();
        }
        else if (SaveManager.Story_GameLevel == "Normal")
        {
            HS_ClearTime_MM = SaveManager.Normal_HighScore_01.Substring(0, 2);
            HS_ClearTime_SS = SaveManager.Normal_HighScore_01.Substring(3, 2);
            HS_ClearTime_SSS = SaveManager.Normal_HighScore_01.Substring(6, 3);
            HS_ClearTime_01 = int.Parse(HS_ClearTime_MM) * 60 + int.Parse(HS_ClearTime_SS) + float.Parse(HS_ClearTime_SSS) / 1000;

            HS_ClearTime_MM = SaveManager.Normal_HighScore_02.Substring(0, 2);
            HS_ClearTime_SS = SaveManager.Normal_HighScore_02.Substring(3, 2);
            HS_ClearTime_SSS = SaveManager.Normal_HighScore_02.Substring(6, 3);
            HS_ClearTime_02 = int.Parse(HS_ClearTime_MM) * 60 + int.Parse(HS_ClearTime_SS) + float.Parse(HS_ClearTime_SSS) / 1000;

            HS_ClearTime_MM = SaveManager.Normal_HighScore_03.Substring(0, 2);
            HS_ClearTime_SS = SaveManager.Normal_HighScore_03.Substring(3, 2);
            HS_ClearTime_SSS = SaveManager.Normal_HighScore_03.Substring(6, 3);
            HS_ClearTime_03 = int.Parse(HS_ClearTime_MM) * 60 + int.Parse(HS_ClearTime_SS) + float.Parse(HS_ClearTime_SSS) / 1000;

            HS_ClearTime_MM = SaveManager.Normal_HighScore_04.Substring(0, 2);
            HS_ClearTime_SS = SaveManager.Normal_HighScore_04.Substring(3, 2);
            HS_ClearTime_SSS = SaveManager.Normal_HighScore_04.Substring(6, 3);
            HS_ClearTime_04 = int.Parse(HS_ClearTime_MM) * 60 + int.Parse(HS_ClearTime_SS) + float.Parse(HS_ClearTime_SSS) / 1000;

            HS_ClearTime_MM = SaveManager.Normal_HighScore_05.Substring(0, 2);
            HS_ClearTime_SS = SaveManager.Normal_HighScore_05.Substring(3, 2);
            HS_ClearTime_SSS = SaveManager.Normal_HighScore_05.Substring(6, 3);
            HS_ClearTime_05 = int.Parse(HS_ClearTime_MM) * 60 + int.Parse(HS_ClearTime_SS) + float.Parse(HS_ClearTime_SSS) / 1000;

            HighScoreCheck_NORMAL();
        }
        else if (SaveManager.Story_GameLevel == "Hard")
        {
            HS_ClearTime_MM = SaveManager.Hard_HighScore_01.Substring(0, 2);
            HS_ClearTime_SS = SaveManager.Hard_HighScore_01.Substring(3, 2);
            HS_ClearTime_SSS = SaveManager.Hard_HighScore_01.Substring(6, 3);
            HS_ClearTime_01 = int.Parse(HS_ClearTime_MM) * 60 + int.Parse(HS_ClearTime_SS) + float.Parse(HS_ClearTime_SSS) / 1000;

            HS_ClearTime_MM = SaveManager.Hard_HighScore_02.Substring(0, 2);
            HS_ClearTime_SS = SaveManager.Hard_HighScore_02.Substring(3, 2);
            HS_ClearTime_SSS = SaveManager.Hard_HighScore_02.Substring(6, 3);
            HS_ClearTime_02 = int.Parse(HS_ClearTime_MM) * 60 + int.Parse(HS_ClearTime_SS) + float.Parse(HS_ClearTime_SSS) / 1000;

            HS_ClearTime_MM = SaveManager.Hard_HighScore_03.Substring(0, 2);
            HS_ClearTime_SS = SaveManager.Hard_HighScore_03.Substring(3, 2);
            HS_ClearTime_SSS = SaveManager.Hard_HighScore_03.Substring(6, 3);
            HS_ClearTime_03 = int.Parse(HS_ClearTime_MM) * 60 + int.Parse(HS_ClearTime_SS) + float.Parse(HS_ClearTime_SSS) / 1000;

            HS_ClearTime_MM = SaveManager.Hard_HighScore_04.Substring(0, 2);
            HS_ClearTime_SS = SaveManager.Hard_HighScore_04.Substring(3, 2);
            HS_ClearTime_SSS = SaveManager.Hard_HighScore_04.Substring(6, 3);
            HS_ClearTime_04 = int.Parse(HS_ClearTime_MM) * 60 + int.Parse(HS_ClearTime_SS) + float.Parse(HS_ClearTime_SSS) / 1000;

            HS_ClearTime_MM = SaveManager.Hard_HighScore_05.Substring(0, 2);
            HS_ClearTime_SS = SaveManager.Hard_HighScore_05.Substring(3, 2);
            HS_ClearTime_SSS = SaveManager.Hard_HighScore_05.Substring(6, 3);
            HS_ClearTime_05 = int.Parse(HS_ClearTime_MM) * 60 + int.Parse(HS_ClearTime_SS) + float.Parse(HS_ClearTime_SSS) / 1000;

            HighScoreCheck_HARD();
        }

        SM.SaveData_for_HighScore();
    }

    /// <summary>
    /// Inserts the new time at the first slot whose stored time is strictly greater and moves the
    /// lower entries down one, dropping slot 5. Example: stored 60, 70, 80, 90, 100 and new 75 →
    /// slot 3, giving 60, 70, 75, 80, 90 with NewRecord 3. An equal time never displaces an entry.
    /// NewRecord is 1–5 for the slot, or 0 when unranked.
    /// </summary>
    void HighScoreCheck_EASY()
    {
        // Rank 1 checks the fastest slot first; the else-if chain makes sure only one slot is
        // written.
        if (HS_ClearTime_01 > ClearTimeCounter)
        {
            if (DFM.DebugDisp) Debug.Log(" ----- NO 1 ----- ");
            SaveManager.Easy_HighScore_05 = SaveManager.Easy_HighScore_04;
            SaveManager.Easy_HighScore_04 = SaveManager.Easy_HighScore_03;
            SaveManager.Easy_HighScore_03 = SaveManager.Easy_HighScore_02;
            SaveManager.Easy_HighScore_02 = SaveManager.Easy_HighScore_01;
            SaveManager.Easy_HighScore_01 = ClearTime;
            SM.NewRecord = 1;
        }
        else if (HS_ClearTime_02 > ClearTimeCounter)
        {
            if (DFM.DebugDisp) Debug.Log(" ----- NO 2 ----- ");
            SaveManager.Easy_HighScore_05 = SaveManager.Easy_HighScore_04;
            SaveManager.Easy_HighScore_04 = SaveManager.Easy_HighScore_03;
            SaveManager.Easy_HighScore_03 = SaveManager.Easy_HighScore_02;
            SaveManager.Easy_HighScore_02 = ClearTime;
            SM.NewRecord = 2;
        }
        else if (HS_ClearTime_03 > ClearTimeCounter)
        {
            if (DFM.DebugDisp) Debug.Log(" ----- NO 3 ----- ");
            SaveManager.Easy_HighScore_05 = SaveManager.Easy_HighScore_04;
            SaveManager.Easy_HighScore_04 = SaveManager.Easy_HighScore_03;
            SaveManager.Easy_HighScore_03 = ClearTime;
            SM.NewRecord = 3;
        }
        else if (HS_ClearTime_04 > ClearTimeCounter)
        {
            if (DFM.DebugDisp) Debug.Log(" ----- NO 4 ----- ");
            SaveManager.Easy_HighScore_05 = SaveManager.Easy_HighScore_04;
            SaveManager.Easy_HighScore_04 = ClearTime;
            SM.NewRecord = 4;
        }
        else if (HS_ClearTime_05 > ClearTimeCounter)
        {
            if (DFM.DebugDisp) Debug.Log(" ----- NO 5 ----- ");
            SaveManager.Easy_HighScore_05 = ClearTime;
            SM.NewRecord = 5;
        }
        else
        {
            if (DFM.DebugDisp) Debug.Log(" ----- ランキング外 ----- ");
            SM.NewRecord = 0;
        }
    }

    /// <summary>
    /// Same insertion as HighScoreCheck_EASY on the Normal table, but NewRecord is offset by 10
    /// (11–15) so callers can tell the difficulty from the value.
    /// </summary>
    void HighScoreCheck_NORMAL()
    {
        if (HS_ClearTime_01 > ClearTimeCounter)
        {
            if (DFM.DebugDisp) Debug.Log(" ----- NO 1 ----- ");
            SaveManager.Normal_HighScore_05 = SaveManager.Normal_HighScore_04;
            SaveManager.Normal_HighScore_04 = SaveManager.Normal_HighScore_03;
            SaveManager.Normal_HighScore_03 = SaveManager.Normal_HighScore_02;
            SaveManager.Normal_HighScore_02 = SaveManager.Normal_HighScore_01;
            SaveManager.Normal_HighScore_01 = ClearTime;
            SM.NewRecord = 11;
        }
        else if (HS_ClearTime_02 > ClearTimeCounter)
        {
            if (DFM.DebugDisp) Debug.Log(" ----- NO 2 ----- ");
            SaveManager.Normal_HighScore_05 = SaveManager.Normal_HighScore_04;
            SaveManager.Normal_HighScore_04 = SaveManager.Normal_HighScore_03;
            SaveManager.Normal_HighScore_03 = SaveManager.Normal_HighScore_02;
            SaveManager.Normal_HighScore_02 = ClearTime;
            SM.NewRecord = 12;
        }
        else if (HS_ClearTime_03 > ClearTimeCounter)
        {
            if (DFM.DebugDisp) Debug.Log(" ----- NO 3 ----- ");
            SaveManager.Normal_HighScore_05 = SaveManager.Normal_HighScore_04;
            SaveManager.Normal_HighScore_04 = SaveManager.Normal_HighScore_03;
            SaveManager.Normal_HighScore_03 = ClearTime;
            SM.NewRecord = 13;
        }
        else if (HS_ClearTime_04 > ClearTimeCounter)
        {
            if (DFM.DebugDisp) Debug.Log(" ----- NO 4 ----- ");
            SaveManager.Normal_HighScore_05 = SaveManager.Normal_HighScore_04;
            SaveManager.Normal_HighScore_04 = ClearTime;
            SM.NewRecord = 14;
        }
        else if (HS_ClearTime_05 > ClearTimeCounter)
        {
            if (DFM.DebugDisp) Debug.Log(" ----- NO 5 ----- ");
            SaveManager.Normal_HighScore_05 = ClearTime;
            SM.NewRecord = 15;
        }
        else
        {
            if (DFM.DebugDisp) Debug.Log(" ----- ランキング外 ----- ");
            SM.NewRecord = 0;
        }
    }

    /// <summary>
    /// Same insertion on the Hard table with NewRecord offset by 20 (21–25); 0 still means
    /// unranked.
    /// </summary>
    void HighScoreCheck_HARD()
    {
        if (HS_ClearTime_01 > ClearTimeCounter)
        {
            if (DFM.DebugDisp) Debug.Log(" ----- NO 1 ----- ");
            SaveManager.Hard_HighScore_05 = SaveManager.Hard_HighScore_04;
            SaveManager.Hard_HighScore_04 = SaveManager.Hard_HighScore_03;
            SaveManager.Hard_HighScore_03 = SaveManager.Hard_HighScore_02;
            SaveManager.Hard_HighScore_02 = SaveManager.Hard_HighScore_01;
            SaveManager.Hard_HighScore_01 = ClearTime;
            SM.NewRecord = 21;
        }
        else if (HS_ClearTime_02 > ClearTimeCounter)
        {
            if (DFM.DebugDisp) Debug.Log(" ----- NO 2 ----- ");
            SaveManager.Hard_HighScore_05 = SaveManager.Hard_HighScore_04;
            SaveManager.Hard_HighScore_04 = SaveManager.Hard_HighScore_03;
            SaveManager.Hard_HighScore_03 = SaveManager.Hard_HighScore_02;
            SaveManager.Hard_HighScore_02 = ClearTime;
            SM.NewRecord = 22;
        }
        else if (HS_ClearTime_03 > ClearTimeCounter)
        {
            if (DFM.DebugDisp) Debug.Log(" ----- NO 3 ----- ");
            SaveManager.Hard_HighScore_05 = SaveManager.Hard_HighScore_04;
            SaveManager.Hard_HighScore_04 = SaveManager.Hard_HighScore_03;
            SaveManager.Hard_HighScore_03 = ClearTime;
            SM.NewRecord = 23;
        }
        else if (HS_ClearTime_04 > ClearTimeCounter)
        {
            if (DFM.DebugDisp) Debug.Log(" ----- NO 4 ----- ");
            SaveManager.Hard_HighScore_05 = SaveManager.Hard_HighScore_04;
            SaveManager.Hard_HighScore_04 = ClearTime;
            SM.NewRecord = 24;
        }
        else if (HS_ClearTime_05 > ClearTimeCounter)
        {
            if (DFM.DebugDisp) Debug.Log(" ----- NO 5 ----- ");
            SaveManager.Hard_HighScore_05 = ClearTime;
            SM.NewRecord = 25;
        }
        else
        {
            if (DFM.DebugDisp) Debug.Log(" ----- ランキング外 ----- ");
            SM.NewRecord = 0;
        }
    }

    //
    // フェードイン制御
    //
    void FadeIn()
    {
        // Clamping at 0 keeps val at exactly 1.0 once time runs out, which the exact color.a == 1
        // test in Update depends on.
        if (InRemainTime <= 0.0f)
        {
            InRemainTime = 0.0f;
        }

        // フェード値に変換
        float val = 1.0f - (InRemainTime / fadeInTime);

        // 画面暗転のためRGB値はそのまま、アルファ値を残り時間から割り出して指定（フェードイン制御）
        Color color = _FadeBlack.color;

        // アルファ値を変更してフェードイン
        color.a = val;

        // 変更した値をもとにもどす
        _FadeBlack.color = color;
    }

    //
    // 状態制御本体
    //
    void Update() {

        // The colour is read before FadeIn changes it this frame, so both checks below act on the
        // previous frame's alpha.
        Color color = _FadeBlack.color;

        if (MenuStepFlag == 1)
        {
            ButtonFlash();
        }

        // Continue fade. The save block runs only while the read alpha is still exactly 0; once
        // FadeIn has raised it after a frame in which time advanced, the block does not run again.
        if (MenuStepFlag == 2)  //CONTINUE
        {
            if (color.a == 0)
            {
                // Stage 0 is left out of the accumulated run time; every other cleared stage adds
                // its own time to NowHighScore.
                if ((int)StageNo != 0)
                {
                    SaveManager.NowHighScore += SaveManager.NowClearTimeCounter;
                }
                
                SM.SaveData();

                // Same stage and difficulty condition that greys out Exit in Start; only these
                // clears run the story ranking and StoryModeClearSave.
                if (SaveManager.StartStage == 16.5f
                    || (SaveManager.StartStage == 5 && SaveManager.Story_GameLevel == "Easy")
                    || (SaveManager.StartStage == 9 && SaveManager.Story_GameLevel == "Normal"))
                {
                    HighScoreCheck1();
                    // Only a new first place is sent online, with its table chosen by the
                    // NewRecord code: 1 Easy, 11 Normal, 21 Hard. RMO gets the total seconds, not
                    // the formatted string.
                    if (SM.NewRecord == 1)
                    {
                        RMO.ClassName = "STORY_EASY";
                        RMO.ClearTimeCounter = ClearTimeCounter;
                        RMO.Story_Rank_In();
                    }
                    if (SM.NewRecord == 11)
                    {
                        RMO.ClassName = "STORY_NORMAL";
                        RMO.ClearTimeCounter = ClearTimeCounter;
                        RMO.Story_Rank_In();
                    }
                    if (SM.NewRecord == 21)
                    {
                        RMO.ClassName = "STORY_HARD";
                        RMO.ClearTimeCounter = ClearTimeCounter;
                        RMO.Story_Rank_In();
                    }
                    SM.StoryModeClearSave();
                }
            }

            //-- 残り時間を減らしてフェード効果を強くする

            InRemainTime -= Time.deltaTime;

            // フェードインを制御する
            FadeIn();

            // フェード状態を監視して、フェード完了時に次の画面へ遷移する
            if (color.a == 1)
            {
                SC.ContinueScene();
                MenuStepFlag = 0;
                ADM.AdBannerDispOFF();
            }
        }
        // States 3, 4 and 5 open their dialog once and drop back to 0, so the dialog is not
        // re-shown every frame.
        if (MenuStepFlag == 3)  //Retryメニューの表示
        {
            RetryMenuDisp();
            MenuStepFlag = 0;
        }
        if (MenuStepFlag == 4)  //Exitメニューの表示
        {
            ExitMenuDisp();
            MenuStepFlag = 0;
        }
        if (MenuStepFlag == 5)  //BattleStockメニューの表示
        {
            AdMenuDisp();
            MenuStepFlag = 0;
        }

        // The free-mode test must come first: in free mode AD_TEXT5 is null, and the short-circuit
        // keeps activeSelf from being read.
        if (SaveManager.FreeMode_Flag != 1 && AD_TEXT5.activeSelf)
        {
            // Alpha follows |sin(2t)|, so Text5 pulses from clear to opaque and back about every
            // 1.57 seconds (π/2).
            _AD_TEXT5.color = new Color(1, 1, 1, Mathf.Abs(Mathf.Sin(Time.time * 2.0f)));
            // Any left click or tap closes the whole reward dialog while Text5 is visible,
            // whichever result it is showing.
            if (Input.GetKeyDown(KeyCode.Mouse0))
            {
                AdMenuDispOFF();
            }
        }
    }
}
