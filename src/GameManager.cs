/*
 * Runs a single scene's round. On start it finds the scene's helper components and reads the
 * active scene's name to decide which barrier, timer UI, pause UI and stage content to set up.
 * Each frame it counts the remaining time down and draws it as digit sprites. Other scripts end
 * the round through GameOver, TimeOver or GameClear, which set string flags that Update reads.
 * After a clear, Update formats the elapsed counter once and stores it in SaveManager's static
 * fields, and after any ending it waits sceneDelay seconds and then asks the SceneController for
 * the next scene. The pause, restart and exit methods swap which pause UI objects are active and
 * set Time.timeScale to 0 while paused and back to 1 on leaving.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using Firebase.Analytics;

/// <summary>
/// Sits on the same GameObject as the scene's Camera, because Start takes its Camera component to
/// set the orthographic size.
/// </summary>
public class GameManager : MonoBehaviour
{
 
    /// <summary>
    /// These scene components are found once by type in Start. Each is null if the scene has none.
    /// LD is called for every scene that gets past the early returns in Start, so those scenes need
    /// a LevelDesign.
    /// </summary>
    private Pause PAUSE;
    private PlayerControlFlick PLAYER;
    private SceneController SC;
    private SaveManager SM;
    private LevelDesign LD;
    private Key KEY;
    private string sceneName;

    public GameObject Prefab_Enemy;
    public GameObject Enemy001;
    private GameObject Prefab_Barrier;

    public int ChaseModeRunflag;
    /// <summary>
    /// Static, so these values are shared across instances and kept across scene loads. This class
    /// never assigns them, so here they keep their default of 0.
    /// </summary>
    public static int FreeNO;
    public static int BackNO;
    public static int ContinueNO;
    public static int CreditsNO;
    public static int NumberNO;
    public static int Type00;//類似実験


    private Camera CameraSize;
    /// <summary>
    /// Applied once to the camera's orthographic size in Start. Being public, it can be set per
    /// scene on the component.
    /// </summary>
    public float CameraSizeDef = 165; //カメラのサイズ定義 ステージによってサイズ変更
    private GameObject ObjKey2;
    private GameObject Barrier; //バリア
    private GameObject MSG;
    private GameObject MSG_Disp;
    private GameObject TIME_DISP_MM;
    private GameObject TIME_DISP_MM_10;
    private GameObject TIME_DISP_MM_01;
    private GameObject TIME_DISP_SS;
    private GameObject TIME_DISP_SS_10;
    private GameObject TIME_DISP_SS_01;
    private GameObject TIME_DISP_SSS;
    private GameObject TIME_DISP_SSS_100;
    private GameObject TIME_DISP_SSS_10;
    private GameObject TIME_DISP_SSS_01;
    private GameObject PauseMenu;
    private GameObject RESUME;
    private GameObject RESTART;
    private GameObject EXIT;
    private GameObject MenuBG;
    private Image _RESTART;
    private GameObject RestartMenu;
    private GameObject FRAME;
    private GameObject TEXT;
    private GameObject TEXT2;
    private GameObject TEXT3;
    private GameObject YES;
    private GameObject NO;
    private Text _TEXT;
    private Text _TEXT2;
    private Text _TEXT3;
    private GameObject ExitMenu;
    private GameObject EX_FRAME;
    private GameObject EX_TEXT;
    private GameObject EX_TEXT2;
    private GameObject EX_TEXT3;
    private GameObject EX_YES;
    private GameObject EX_NO;
    private Text _EX_TEXT;
    private Text _EX_TEXT2;
    private Text _EX_TEXT3;

    /// <summary>
    /// Remaining minutes and seconds, copied from LD in Start. GameTime counts TIME_ss down and
    /// borrows a minute into it whenever it drops below zero.
    /// </summary>
    private float TIME_mm;
    private float TIME_ss;
    /// <summary>
    /// Zero-padded strings rebuilt by GameTime each frame. The TimeSprite methods split them into
    /// the single-character digit strings that follow.
    /// </summary>
    private string mm;
    private string mm_10;
    private string mm_01;
    private string ss;
    private string ss_10;
    private string ss_01;
    private string sss;
    private string sss_100;
    private string sss_10;
    private string sss_01;
    /// <summary>
    /// Renderers of the seven timer digits. GameTime tints them for the low-time blink and sets
    /// them back to white when time runs out.
    /// </summary>
    private SpriteRenderer _mm_10;
    private SpriteRenderer _mm_01;
    private SpriteRenderer _ss_10;
    private SpriteRenderer _ss_01;
    private SpriteRenderer _sss_100;
    private SpriteRenderer _sss_10;
    private SpriteRenderer _sss_01;
    private string ClearTime_MM = "00"; //タイム保存用 分
    private string ClearTime_SS = "00"; //タイム保存用　秒
    private string ClearTime_SSS = "000"; //タイム保存用 少数
    /// <summary>
    /// ColorChange is the 0 to 1 amount of green and blue in the blinking digits. ColorChangeSpeed
    /// multiplies Time.time and so sets how fast the blink cycles.
    /// </summary>
    private float ColorChange;
    private float ColorChangeSpeed;
    /// <summary>
    /// Holds the formatted clear time: "MMmSSsSSS" for stages or "MM:SS:SSS" in free mode, just
    /// before it is stored.
    /// </summary>
    private string ClearTime;


    private Sprite[] GameTimeSprite; //数字画像
    private Sprite[] MsgValue; //メッセージ
    /// <summary>
    /// Map-object sprites, loaded only for the B stages that get a barrier. ObjKeyDisp puts index 0
    /// of this array onto the barrier.
    /// </summary>
    private Sprite[] _Barrier;


    /// <summary>
    /// Round state is held as the strings "true" and "false". Update compares them by exact text,
    /// so any other spelling would not count as set.
    /// </summary>
    public string gameOver = "false";
    public string gameClear = "false";
    public string timeOver = "false";
    /// <summary>
    /// Holds "On" while the pause menu is open and "Off" after it closes, restarts or exits.
    /// </summary>
    public string PauseFlag = "Off";
    /// <summary>
    /// Set to 1 once the clear time has been written, so Update stores it only once per scene
    /// instance.
    /// </summary>
    public int SaveFinishFlag = 0;
    /// <summary>
    /// Seconds left before the next scene loads once the round has ended. Being static, it is
    /// shared across instances, so it is reset to sceneDelayValue in Start and again after each
    /// load request.
    /// </summary>
    public static float sceneDelay;
    /// <summary>
    /// Static numbers shared with other scripts. This class never reads them.
    /// </summary>
    public static int OptionNO = 3;
    public static int MM_RankingNO = 5;
    public static int MM_RecordNO = 7;
    public static int StoryNO = 9;
    public static int SurvivalNO = 11;
    public static int TitleAnimNO = 14;
    public static int EasyNO = 2;
    public static int ExitNO = 4;
    public static int GoNO = 6;
    public static int HardNO = 8;
    public static int NoNO = 10;
    public static int NormalNO = 12;
    public static int CM_Ok_NO = 14;
    public static int YesNO = 16;
    public static int NewGameNO = 2;
    public static int SM_TitleNO = 4;
    public static int FM_StageXX = 7;
    public static int FM_StageImageXX = 24;
    public static int FM_Tab_Easy = 42; //TAB
    public static int EscapeRunNO = 2;
    public static int HighScoreNO = 4;
    public static int OP_Rename_NO = 6;
    public static int BgmNO = 8;
    public static int SeNO = 10;
    public static int OM_TitleNO = 12;
    public static int AD_1upNO = 10;

    public static int ClearNO = 12;
    public static int SR_ContinueNO = 13;
    public static int SR_ExitNO = 15;
    public static int FailedNO = 17;
    public static int GameOverNO = 18;
    public static int NewRecordNO = 19;
    public static int SR_PracticeNO = 20;
    public static int RetryNO = 21;
    public static int SR_FrameNO = 23;
    public static int StageNO = 25;
    public static int Type01 = 3;
    public static int Type02 = 6;
    public static int Type03 = 9;
    public static int Type04 = 12;
    public static int Type05 = 15;
    public static int Type06 = 18;
    public static int Type07 = 22;
    public static int Type08 = 25;
    public static int Lever_ON = 21;

    public static int UI_Type00 = 28;
    public static int UI_Type01 = 29;
    public static int UI_Type02 = 30;
    public static int UI_Type03 = 31;
    public static int UI_Type04 = 32;
    public static int UI_Type05 = 33;
    public static int UI_Type06 = 34;
    public static int UI_Type07 = 35;
    public static int UI_Type08 = 36;

    //0.1 = 100ms
    public static float sceneDelayValue = 3.5f;

    /// <summary>
    /// Runs once when the scene starts, and the order of its steps matters. Components are found
    /// first, the scene name then chooses which UI to look up, the camera is set for every scene,
    /// and LD stage setup runs last.
    /// </summary>
    void Start()
    {

        // The scene name drives every branch in Start and Update, so it is read once here and
        // compared as exact text.
        sceneName = SceneManager.GetActiveScene().name;

        // 2022/02/11 スクリプト呼び出し変更
        PAUSE = FindObjectOfType(typeof(Pause)) as Pause;
        PLAYER = FindObjectOfType(typeof(PlayerControlFlick)) as PlayerControlFlick;
        SC = FindObjectOfType(typeof(SceneController)) as SceneController;
        SM = FindObjectOfType(typeof(SaveManager)) as SaveManager;
        LD = FindObjectOfType(typeof(LevelDesign)) as LevelDesign;
        KEY = FindObjectOfType(typeof(Key)) as Key;

        // Restores the full end-of-round delay, because the static value may have been counted
        // down in an earlier scene.
        sceneDelay = sceneDelayValue;

        // Scenes are sorted by name in this order: the named menu scenes, then a "Movie" prefix,
        // then the character at index 8. For "Stage_05A" that character is 'A', so A-variant
        // stages only get a barrier here and skip the timer and pause UI setup.
        if (sceneName == "MainMenu")
        {
        }
        else if
            (sceneName == "FreeMode")
        {
        }
        else if (sceneName.Substring(0, 5) == "Movie")
        {
        }
        else if (sceneName.Substring(8, 1) == "A")
        {
            // Within the A branch, only these stages get a barrier. It is placed at LD.BARRIER_POS
            // with z fixed at 0.
            if (sceneName == "Stage_05A" || sceneName == "Stage_06A" || sceneName == "Stage_07A" || sceneName == "Stage_08A" || sceneName == "Stage_09A" || sceneName == "Stage_10A" || sceneName == "Stage_12A")
            {
                Prefab_Barrier = Resources.Load("Prefab/Barrier") as GameObject;
                Barrier = (GameObject)Instantiate(Prefab_Barrier, new Vector3(LD.BARRIER_POS.x, LD.BARRIER_POS.y, 0), Quaternion.identity);
            }
        }
        else if ( sceneName == "HighScore" ||
                sceneName == "Stage_Results" ||
                sceneName == "Name_Entry" ||
                sceneName == "Ending_00"||
                sceneName == "Ending_01")
        {
        }
        else
        {
            // Any scene not matched above is treated as a timed stage. Digit and message sprites
            // are loaded, and the timer, message, pause, restart and exit objects are found by
            // their paths under Canvas and Canvas2, so those objects must exist under exactly
            // these names.
            GameTimeSprite = Resources.LoadAll<Sprite>("Game/Number/");
            MsgValue = Resources.LoadAll<Sprite>("Game/Common/");

            MSG = GameObject.Find("/Canvas2");
            MSG_Disp = MSG.transform.Find("MSG").gameObject;

            TIME_DISP_MM = GameObject.Find("/Canvas/TIME_mm");
            TIME_DISP_MM_10 = TIME_DISP_MM.transform.Find("10").gameObject;
            TIME_DISP_MM_01 = TIME_DISP_MM.transform.Find("01").gameObject;

            TIME_DISP_SS = GameObject.Find("/Canvas/TIME_ss");
            TIME_DISP_SS_10 = TIME_DISP_SS.transform.Find("10").gameObject;
            TIME_DISP_SS_01 = TIME_DISP_SS.transform.Find("01").gameObject;

            TIME_DISP_SSS = GameObject.Find("/Canvas/TIME_sss");
            TIME_DISP_SSS_100 = TIME_DISP_SSS.transform.Find("100").gameObject;
            TIME_DISP_SSS_10 = TIME_DISP_SSS.transform.Find("10").gameObject;
            TIME_DISP_SSS_01 = TIME_DISP_SSS.transform.Find("01").gameObject;

            // Cached so GameTime can change the digit colors every frame.
            _mm_10 = TIME_DISP_MM_10.GetComponent<SpriteRenderer>();
            _mm_01 = TIME_DISP_MM_01.GetComponent<SpriteRenderer>();
            _ss_10 = TIME_DISP_SS_10.GetComponent<SpriteRenderer>();
            _ss_01 = TIME_DISP_SS_01.GetComponent<SpriteRenderer>();
            _sss_100 = TIME_DISP_SSS_100.GetComponent<SpriteRenderer>();
            _sss_10 = TIME_DISP_SSS_10.GetComponent<SpriteRenderer>();
            _sss_01 = TIME_DISP_SSS_01.GetComponent<SpriteRenderer>();

            // 2022/02/11 下記指定方法修正


            ObjKey2 = GameObject.Find("/Canvas").transform.Find("OBJ_Key").gameObject;

            // The matching B stages also get the barrier, named "Barrier", together with the
            // MapObj sprites that ObjKeyDisp later swaps onto it.
            if (sceneName == "Stage_05B" || sceneName == "Stage_06B" || sceneName == "Stage_07B" || sceneName == "Stage_08B" || sceneName == "Stage_09B" || sceneName == "Stage_10B" || sceneName == "Stage_12B")
            {
                Prefab_Barrier = Resources.Load("Prefab/Barrier") as GameObject;
                Barrier = (GameObject)Instantiate(Prefab_Barrier, new Vector3(LD.BARRIER_POS.x, LD.BARRIER_POS.y, 0), Quaternion.identity);
                Barrier.name = "Barrier";

                _Barrier = Resources.LoadAll<Sprite>("Game/MapObj/");
            }

            // The pause buttons are only looked up here. The pause methods below switch them on
            // and off.
            PauseMenu = GameObject.Find("/Canvas2/PauseMenu");
            RESUME = PauseMenu.transform.Find("Resume").gameObject;
            RESTART = PauseMenu.transform.Find("Restart").gameObject;
            EXIT = PauseMenu.transform.Find("Exit").gameObject;
            MenuBG = PauseMenu.transform.Find("BG").gameObject;

            RestartMenu = GameObject.Find("/Canvas2/RestartMessage");
            FRAME = RestartMenu.transform.Find("Frame").gameObject;
            TEXT = RestartMenu.transform.Find("Text").gameObject;
            TEXT2 = RestartMenu.transform.Find("Text2").gameObject;
            TEXT3 = RestartMenu.transform.Find("Text3").gameObject;
            YES = RestartMenu.transform.Find("Yes").gameObject;
            NO = RestartMenu.transform.Find("No").gameObject;

            // The restart prompt texts come from LanguageList. Each font size is a fixed base plus
            // a per-language offset, and TEXT2 and TEXT3 share the same offset.
            _TEXT = TEXT.GetComponent<Text>();
            _TEXT2 = TEXT2.GetComponent<Text>();
            _TEXT3 = TEXT3.GetComponent<Text>();

            _TEXT.text = LanguageList.PauseMenu_Restart_001;
            _TEXT2.text = LanguageList.PauseMenu_Restart_002;
            _TEXT3.text = LanguageList.PauseMenu_Restart_003;

            _TEXT.fontSize = 60 + LanguageList.PauseMenu_Restart_size1;
            _TEXT2.fontSize = 40 + LanguageList.PauseMenu_Restart_size2;
            _TEXT3.fontSize = 40 + LanguageList.PauseMenu_Restart_size2;


            // Exit prompt: EX_TEXT and EX_TEXT2 both use base 60 plus the first offset, while
            // EX_TEXT3 uses base 40 plus the second.
            ExitMenu = GameObject.Find("/Canvas2/ExitMessage");
            EX_FRAME = ExitMenu.transform.Find("Frame").gameObject;
            EX_TEXT = ExitMenu.transform.Find("Text").gameObject;
            EX_TEXT2 = ExitMenu.transform.Find("Text2").gameObject;
            EX_TEXT3 = ExitMenu.transform.Find("Text3").gameObject;
            EX_YES = ExitMenu.transform.Find("Yes").gameObject;
            EX_NO = ExitMenu.transform.Find("No").gameObject;

            _EX_TEXT = EX_TEXT.GetComponent<Text>();
            _EX_TEXT2 = EX_TEXT2.GetComponent<Text>();
            _EX_TEXT3 = EX_TEXT3.GetComponent<Text>();

            _EX_TEXT.text = LanguageList.PauseMenu_Exit_001;
            _EX_TEXT2.text = LanguageList.PauseMenu_Exit_002;
            _EX_TEXT3.text = LanguageList.PauseMenu_Exit_003;


            _EX_TEXT.fontSize = 60 + LanguageList.PauseMenu_Exit_size1;
            _EX_TEXT2.fontSize = 60 + LanguageList.PauseMenu_Exit_size1;
            _EX_TEXT3.fontSize = 40 + LanguageList.PauseMenu_Exit_size2;

            // Kept so PauseMenuDisp can grey out the Restart button.
            _RESTART = RESTART.GetComponent<Image>();
        }

        // Runs for every scene, so this GameObject must carry a Camera.
        CameraSize = GetComponent<Camera>();
        CameraSize.orthographicSize = CameraSizeDef;

        // Any scene whose name starts with "Stage", the results scene included, takes its camera
        // position from LD.
        if (sceneName.Substring(0, 5) == "Stage")
        {
            transform.position = LD.CAMERA_POS;


        }

        // These three scenes and Movie_09 stop here, with no level setup or timer values. All
        // other scenes continue into LD setup below, including the menus, other Movie scenes and A
        // stages.
        if (sceneName == "Name_Entry")
        {
            return;


        }
        else if (sceneName == "Ending_00")
        {
            return;

        }
        else if(sceneName == "Ending_01")
        {
            return;

        }
        else if(sceneName == "Movie_09")
        {
            return;

        }

        // Level settings are applied before the per-stage spawns that follow.
        LD.GameLevel_Setting();

        // Each B stage spawns its own enemies and items through LD, except Stage_00B, which only
        // spawns items. A scene name not listed here gets no spawns.
        if (sceneName == "Stage_00B")
        {
            LD.Stage_00_Items();
        }

        if (sceneName == "Stage_01B")
        {
            LD.Stage_01_Enemys();
            LD.Stage_01_Items();
        }

        if (sceneName == "Stage_02B")
        {
            LD.Stage_02_Enemys();
            LD.Stage_02_Items();
        }

        if (sceneName == "Stage_03B")
        {
            LD.Stage_03_Enemys();
            LD.Stage_03_Items();
        }

        if (sceneName == "Stage_04B")
        {
            LD.Stage_04_Enemys();
            LD.Stage_04_Items();
        }

        if (sceneName == "Stage_05B")
        {
            LD.Stage_05_Enemys();
            LD.Stage_05_Items();
        }

        if (sceneName == "Stage_06B")
        {
            LD.Stage_06_Enemys();
            LD.Stage_06_Items();
        }

        if (sceneName == "Stage_07B")
        {
            LD.Stage_07_Enemys();
            LD.Stage_07_Items();
        }

        if (sceneName == "Stage_08B")
        {
            LD.Stage_08_Enemys();
            LD.Stage_08_Items();
        }

        if (sceneName == "Stage_09B")
        {
            LD.Stage_09_Enemys();
            LD.Stage_09_Items();
        }

        if (sceneName == "Stage_10B")
        {
            LD.Stage_10_Enemys();
            LD.Stage_10_Items();
        }

        if (sceneName == "Stage_11B")
        {
            LD.Stage_11_Enemys();
            LD.Stage_11_Items();
        }

        if (sceneName == "Stage_12B")
        {
            LD.Stage_12_Enemys();
            LD.Stage_12_Items();
        }

        if (sceneName == "Stage_13B")
        {
            LD.Stage_13_Enemys();
            LD.Stage_13_Items();
        }

        if(sceneName == "Stage_14B")
        {
            LD.Stage_14_Enemys();
            LD.Stage_14_Items();
        }

        if(sceneName == "Stage_15B")
        {
            LD.Stage_15_Enemys();
            LD.Stage_15_Items();
        }

        if(sceneName == "Stage_16B")
        {
            LD.Stage_16_Enemys();
            LD.Stage_16_Items();
        }

        // Starting values for the countdown run by GameTime.
        TIME_mm = LD.TIME_MM;
        TIME_ss = LD.TIME_SS;

        // The elapsed clear-time counter is static in SaveManager, so it is zeroed here for B
        // stages before Update starts adding to it.
        if (sceneName.Substring(0, 5) == "Stage" && sceneName.Substring(8, 1) == "B")
        {
            SaveManager.NowClearTimeCounter = 0.0f;
        }
    }

    //=============================================================================================
    // ポーズメニュー出現
    //=============================================================================================
    public void PauseMenuDisp()
    {
        // With timeScale at 0, Time.deltaTime is zero. That freezes both the countdown in GameTime
        // and the elapsed counter in Update while the menu is open.
        PauseFlag = "On";
        Time.timeScale = 0; // time停止
        RESUME.gameObject.SetActive(true);
        RESTART.gameObject.SetActive(true);
        EXIT.gameObject.SetActive(true);
        MenuBG.gameObject.SetActive(true);

        SM.PlayerLeftLoadData(); //残機更新 2020.2.8

        //2020/03/21 残機がゼロならボタンをグレー表示 (フリーモード以外限定)
        if (SaveManager.PlayerLeft == 0 && SaveManager.FreeMode_Flag != 1 )
        {
            // Only the color is dimmed. The button itself stays active.
            _RESTART.color = new Color(0.4f, 0.4f, 0.4f);
        }
    }

    public void PauseMenuDispOFF()
    {
        // Also tells Pause to leave its paused state. Setting timeScale back to 1 lets both timers
        // run again.
        PauseFlag = "Off";
        Time.timeScale = 1; // time停止解除
        PAUSE.PauseOFF();
        RESUME.gameObject.SetActive(false);
        RESTART.gameObject.SetActive(false);
        EXIT.gameObject.SetActive(false);
        MenuBG.gameObject.SetActive(false);
    }

    //=============================================================================================
    // リスタート確認メニュー出現
    //=============================================================================================
    public void RestartMenuDisp()
    {
        // Replaces the three pause buttons with the restart prompt and keeps the menu background.
        // Free mode shows TEXT3 and other modes show TEXT2, both under the shared TEXT line.
        RESUME.gameObject.SetActive(false);
        RESTART.gameObject.SetActive(false);
        EXIT.gameObject.SetActive(false);
        FRAME.gameObject.SetActive(true);
        TEXT.gameObject.SetActive(true);
        if (SaveManager.FreeMode_Flag == 1)
        {
            TEXT3.gameObject.SetActive(true);
        }
        else
        {
            TEXT2.gameObject.SetActive(true);
        }
        YES.gameObject.SetActive(true);
        NO.gameObject.SetActive(true);
    }

    public void RestartMenuDispOFF()
    {
        // Hides every prompt element, whichever text was shown, and then brings the pause buttons
        // back.
        FRAME.gameObject.SetActive(false);
        TEXT.gameObject.SetActive(false);
        TEXT2.gameObject.SetActive(false);
        TEXT3.gameObject.SetActive(false);
        YES.gameObject.SetActive(false); ;
        NO.gameObject.SetActive(false);
        RESUME.gameObject.SetActive(true);
        RESTART.gameObject.SetActive(true);
        EXIT.gameObject.SetActive(true);
    }

    //=============================================================================================
    // タイトルに戻る確認メニュー出現
    //=============================================================================================
    public void ExitMenuDisp()
    {
        // Replaces the pause buttons with the exit prompt. Free mode shows only EX_TEXT2; other
        // modes show EX_TEXT and EX_TEXT3.
        RESUME.gameObject.SetActive(false);
        RESTART.gameObject.SetActive(false);
        EXIT.gameObject.SetActive(false);
        EX_FRAME.gameObject.SetActive(true);
        if (SaveManager.FreeMode_Flag == 1)
        {
            EX_TEXT2.gameObject.SetActive(true);
        }
        else
        {
            EX_TEXT.gameObject.SetActive(true);
            EX_TEXT3.gameObject.SetActive(true);
        }
        EX_YES.gameObject.SetActive(true);
        EX_NO.gameObject.SetActive(true);
    }

    public void ExitMenuDispOFF()
    {
        // Hides all exit prompt elements, whichever were shown, and restores the three pause
        // buttons.
        EX_FRAME.gameObject.SetActive(false);
        EX_TEXT.gameObject.SetActive(false);
        EX_TEXT2.gameObject.SetActive(false);
        EX_TEXT3.gameObject.SetActive(false);
        EX_YES.gameObject.SetActive(false); ;
        EX_NO.gameObject.SetActive(false);
        RESUME.gameObject.SetActive(true);
        RESTART.gameObject.SetActive(true);
        EXIT.gameObject.SetActive(true);
    }

    //=============================================================================================
    // リスタート
    //=============================================================================================
    public void Restart()
    {
        // Time.timeScale is global and persists across scene loads, so it goes back to 1 before
        // reloading. Free mode reloads through FreeModePlayScene and other modes through
        // RetryScene.
        PauseFlag = "Off";
        Time.timeScale = 1; // time停止解除

        if (SaveManager.FreeMode_Flag == 1)
        {
            SC.FreeModePlayScene();
        }
        else
        {
            SC.RetryScene();
        }
    }
    //=============================================================================================
    // ゲーム終了
    //=============================================================================================
    public void Exit()
    {
        // Outside free mode the save data is written before leaving. Free mode returns to the
        // selector without saving here.
        PauseFlag = "Off";
        Time.timeScale = 1; // time停止解除
        if (SaveManager.FreeMode_Flag == 1)
        {
            SC.FreeModeSelector2();
        }
        else
        {
            SM.SaveData();
            SC.ExitScene2();
        }
            
    }

    //=============================================================================================
    // KEY表示
    //=============================================================================================
    public void ObjKeyDisp ()
    {
        // Shows the key icon, using the Key sprite chosen by LD.UI_KEY_TYPE.
        ObjKey2.gameObject.SetActive(true);
        ObjKey2.GetComponent<SpriteRenderer>().sprite = KEY.Keys[LD.UI_KEY_TYPE];

        // Barrier is set only in stages where Start created it. Its sprite is swapped, it moves to
        // the Default layer and its collider is turned off, so it no longer takes part in
        // collisions.
        if (Barrier != null)
        {
            Barrier.GetComponent<SpriteRenderer>().sprite = _Barrier[0];
            Barrier.layer = LayerMask.NameToLayer("Default");
            Barrier.GetComponent<PolygonCollider2D>().enabled = false;
        }

    }

    //=============================================================================================
    // ゲームオーバー
    //=============================================================================================
    public void GameOver()
    {
        // Setting gameOver stops the countdown in GameTime and sends Update into its end-of-round
        // branch. That branch zeroes the elapsed counter and later loads the next scene.
        gameOver = "true";
        // Each ending method shows its own MsgValue entry: 0 here, 1 in TimeOver and 2 in
        // GameClear.
        MSG_Disp.GetComponent<SpriteRenderer>().sprite = MsgValue[0];
        PLAYER.Caught();

        if (AudioManager.SE)
        {
            AudioCenter.playSound(AudioManager.SE_02);
        }
        // The BGM stops whether or not music is enabled. The new track plays only when
        // AudioManager.BGM is set.
        BgmManager.Instance.StopImmediately();
        if (AudioManager.BGM)
        {
            BgmManager.Instance.Play2(AudioManager.BGM_08);
        }
    }

    //=============================================================================================
    // タイムオーバー
    //=============================================================================================
    public void TimeOver()
    {
        // Called by GameTime once both counters reach zero. Unlike GameOver, it plays no sound
        // effect.
        timeOver = "true";
        MSG_Disp.GetComponent<SpriteRenderer>().sprite = MsgValue[1];
        PLAYER.Caught();

        BgmManager.Instance.StopImmediately();
        if (AudioManager.BGM)
        {
            BgmManager.Instance.Play2(AudioManager.BGM_08);
        }
    }

    //=============================================================================================
    // ゲームクリア
    //=============================================================================================
    public void GameClear()
    {
        // Of the three endings, only a clear makes Update store the elapsed time.
        gameClear = "true";
        MSG_Disp.GetComponent<SpriteRenderer>().sprite = MsgValue[2];

        BgmManager.Instance.StopImmediately();
        if (AudioManager.SE)
        {
            AudioCenter.playSound(AudioManager.SE_05);
        }
        if (AudioManager.BGM)
        {
            BgmManager.Instance.Play2(AudioManager.BGM_07);
        }
    }

    //=============================================================================================
    // 数字読み込み
    //=============================================================================================
    private void GameTime()
    {
        // The digit strings are built from the values before this frame's decrement. The three
        // sub-second digits come from the elapsed counter, not from TIME_ss: a counter of 12.25
        // has a fraction of 250 ms, so the display shows 1000 - 250 = 750.
        mm = ((int)TIME_mm).ToString();
        ss = ((int)TIME_ss).ToString();
        sss = (1000 - Mathf.Round((SaveManager.NowClearTimeCounter - Mathf.Floor(SaveManager.NowClearTimeCounter)) * 1000)).ToString();

        // On the last minute, below 30 seconds the blink speed is 0.75. The next check raises it
        // to 6 below 10 seconds, and being later, it wins.
        if ((int)TIME_mm == 0 && (int)TIME_ss < 30)
        {
            ColorChangeSpeed = 0.75f;
        }

        if ((int)TIME_mm == 0 && (int)TIME_ss < 10)
        {
            ColorChangeSpeed = 6;
        }

        //残り時間が30秒以内になったら赤く点滅する。ゼロなら点滅は無し。
        if ((int)TIME_mm == 0 && (int)TIME_ss < 30)
        {
            // |cos| swings between 0 and 1. Green and blue follow it while red stays at 1, so the
            // digits pulse between white and red; a ColorChange of 0.5 gives (1, 0.5, 0.5).
            ColorChange = Mathf.Abs(Mathf.Cos(Time.time * ColorChangeSpeed));
            _mm_10.color = new Color(1, 1 * ColorChange, 1 * ColorChange, 1);
            _mm_01.color = new Color(1, 1 * ColorChange, 1 * ColorChange, 1);
            _ss_10.color = new Color(1, 1 * ColorChange, 1 * ColorChange, 1);
            _ss_01.color = new Color(1, 1 * ColorChange, 1 * ColorChange, 1);
            _sss_100.color = new Color(1, 1 * ColorChange, 1 * ColorChange, 1);
            _sss_10.color = new Color(1, 1 * ColorChange, 1 * ColorChange, 1);
            _sss_01.color = new Color(1, 1 * ColorChange, 1 * ColorChange, 1);
        }


        // Just after a minute rolls over, TIME_ss is 60, and it is shown as 00 rather than 60.
        if (ss == "60") { ss = "0"; }

        // Padding gives fixed widths so the digit methods can read positions 0 to 1 or 0 to 2. For
        // example, 5 seconds becomes "05" and 4 ms becomes "004".
        mm = mm.PadLeft(2, '0');
        ss = ss.PadLeft(2, '0');
        sss = sss.PadLeft(3, '0');

        // The countdown advances only while gameOver is "false". Update also stops calling this
        // method once any ending flag is set.
        if (gameOver == "false")
        {
            TIME_ss -= Time.deltaTime;
        }

        // Borrows a minute when the seconds go negative: 1:00 dropping to -0.02 becomes 0 minutes
        // with TIME_ss reset to 60. On the last minute there is nothing to borrow, so TIME_ss
        // stays negative and the check below ends the round.
        if (TIME_ss < 0.0f && TIME_mm >= 1)
        {
            TIME_ss = 60;
            TIME_mm--;
        }


        TimeSprite_MM();
        TimeSprite_SS();
        TimeSprite_SSS();

        // On expiry the sub-second digits are forced to 0 and the blink tint is cleared before
        // TimeOver. TimeOver sets timeOver, so Update no longer calls this method.
        if (TIME_mm <= 0.0f && TIME_ss <= 0.0f)
        {
            TIME_DISP_SSS_100.GetComponent<SpriteRenderer>().sprite = GameTimeSprite[0];
            TIME_DISP_SSS_10.GetComponent<SpriteRenderer>().sprite = GameTimeSprite[0];
            TIME_DISP_SSS_01.GetComponent<SpriteRenderer>().sprite = GameTimeSprite[0];


            _mm_10.color = new Color(1, 1, 1, 1);
            _mm_01.color = new Color(1, 1, 1, 1);
            _ss_10.color = new Color(1, 1, 1, 1);
            _ss_01.color = new Color(1, 1, 1, 1);
            _sss_100.color = new Color(1, 1, 1, 1);
            _sss_10.color = new Color(1, 1, 1, 1);
            _sss_01.color = new Color(1, 1, 1, 1);

            TimeOver();
        }

    }
    //=============================================================================================
    // TIME_MM
    //=============================================================================================
    private void TimeSprite_MM ()
    {

        // Splits the two-character minute string and gives each digit the GameTimeSprite entry at
        // the same index. The tens digit handles only 0 to 6, with 6 drawn as 0. Any other
        // character leaves that sprite unchanged.
        mm_10 = mm.Substring(0, 1);
        mm_01 = mm.Substring(1, 1);
        if (mm_10 == "0")
        {
            TIME_DISP_MM_10.GetComponent<SpriteRenderer>().sprite = GameTimeSprite[0];
        }
        else if (mm_10 == "1")
        {
            TIME_DISP_MM_10.GetComponent<SpriteRenderer>().sprite = GameTimeSprite[1];
        }
        else if (mm_10 == "2")
        {
            TIME_DISP_MM_10.GetComponent<SpriteRenderer>().sprite = GameTimeSprite[2];
        }
        else if (mm_10 == "3")
        {
            TIME_DISP_MM_10.GetComponent<SpriteRenderer>().sprite = GameTimeSprite[3];
        }
        else if (mm_10 == "4")
        {
            TIME_DISP_MM_10.GetComponent<SpriteRenderer>().sprite = GameTimeSprite[4];
        }
        else if (mm_10 == "5")
        {
            TIME_DISP_MM_10.GetComponent<SpriteRenderer>().sprite = GameTimeSprite[5];
        }
        else if (mm_10 == "6")
        {
            TIME_DISP_MM_10.GetComponent<SpriteRenderer>().sprite = GameTimeSprite[0];
        }

        // The ones digit maps the characters 0 to 9 to sprites 0 to 9.
        if (mm_01 == "0")
        {
            TIME_DISP_MM_01.GetComponent<SpriteRenderer>().sprite = GameTimeSprite[0];
        }
        else if (mm_01 == "1")
        {
            TIME_DISP_MM_01.GetComponent<SpriteRenderer>().sprite = GameTimeSprite[1];
        }
        else if (mm_01 == "2")
        {
            TIME_DISP_MM_01.GetComponent<SpriteRenderer>().sprite = GameTimeSprite[2];
        }
        else if (mm_01 == "3")
        {
            TIME_DISP_MM_01.GetComponent<SpriteRenderer>().sprite = GameTimeSprite[3];
        }
        else if (mm_01 == "4")
        {
            TIME_DISP_MM_01.GetComponent<SpriteRenderer>().sprite = GameTimeSprite[4];
        }
        else if (mm_01 == "5")
        {
            TIME_DISP_MM_01.GetComponent<SpriteRenderer>().sprite = GameTimeSprite[5];
        }
        else if (mm_01 == "6")
        {
            TIME_DISP_MM_01.GetComponent<SpriteRenderer>().sprite = GameTimeSprite[6];
        }
        else if (mm_01 == "7")
        {
            TIME_DISP_MM_01.GetComponent<SpriteRenderer>().sprite = GameTimeSprite[7];
        }
        else if (mm_01 == "8")
        {
            TIME_DISP_MM_01.GetComponent<SpriteRenderer>().sprite = GameTimeSprite[8];
        }
        else if (mm_01 == "9")
        {
            TIME_DISP_MM_01.GetComponent<SpriteRenderer>().sprite = GameTimeSprite[9];
        }
        else if (mm_01 == "10")
        {
            TIME_DISP_MM_01.GetComponent<SpriteRenderer>().sprite = GameTimeSprite[0];
        }

    }
    //=============================================================================================
    // TIME_SS
    //=============================================================================================
    private void TimeSprite_SS()
    {

        // Seconds use the same mapping as minutes, so a tens digit of 6 is also drawn as 0.
        ss_10 = ss.Substring(0, 1);
        ss_01 = ss.Substring(1, 1);
        if (ss_10 == "0")
        {
            TIME_DISP_SS_10.GetComponent<SpriteRenderer>().sprite = GameTimeSprite[0];
        }
        else if (ss_10 == "1")
        {
            TIME_DISP_SS_10.GetComponent<SpriteRenderer>().sprite = GameTimeSprite[1];
        }
        else if (ss_10 == "2")
        {
            TIME_DISP_SS_10.GetComponent<SpriteRenderer>().sprite = GameTimeSprite[2];
        }
        else if (ss_10 == "3")
        {
            TIME_DISP_SS_10.GetComponent<SpriteRenderer>().sprite = GameTimeSprite[3];
        }
        else if (ss_10 == "4")
        {
            TIME_DISP_SS_10.GetComponent<SpriteRenderer>().sprite = GameTimeSprite[4];
        }
        else if (ss_10 == "5")
        {
            TIME_DISP_SS_10.GetComponent<SpriteRenderer>().sprite = GameTimeSprite[5];
        }
        else if (ss_10 == "6")
        {
            TIME_DISP_SS_10.GetComponent<SpriteRenderer>().sprite = GameTimeSprite[0];
        }

        if (ss_01 == "0")
        {
            TIME_DISP_SS_01.GetComponent<SpriteRenderer>().sprite = GameTimeSprite[0];
        }
        else if (ss_01 == "1")
        {
            TIME_DISP_SS_01.GetComponent<SpriteRenderer>().sprite = GameTimeSprite[1];
        }
        else if (ss_01 == "2")
        {
            TIME_DISP_SS_01.GetComponent<SpriteRenderer>().sprite = GameTimeSprite[2];
        }
        else if (ss_01 == "3")
        {
            TIME_DISP_SS_01.GetComponent<SpriteRenderer>().sprite = GameTimeSprite[3];
        }
        else if (ss_01 == "4")
        {
            TIME_DISP_SS_01.GetComponent<SpriteRenderer>().sprite = GameTimeSprite[4];
        }
        else if (ss_01 == "5")
        {
            TIME_DISP_SS_01.GetComponent<SpriteRenderer>().sprite = GameTimeSprite[5];
        }
        else if (ss_01 == "6")
        {
            TIME_DISP_SS_01.GetComponent<SpriteRenderer>().sprite = GameTimeSprite[6];
        }
        else if (ss_01 == "7")
        {
            TIME_DISP_SS_01.GetComponent<SpriteRenderer>().sprite = GameTimeSprite[7];
        }
        else if (ss_01 == "8")
        {
            TIME_DISP_SS_01.GetComponent<SpriteRenderer>().sprite = GameTimeSprite[8];
        }
        else if (ss_01 == "9")
        {
            TIME_DISP_SS_01.GetComponent<SpriteRenderer>().sprite = GameTimeSprite[9];
        }
        else if (ss_01 == "10")
        {
            TIME_DISP_SS_01.GetComponent<SpriteRenderer>().sprite = GameTimeSprite[0];
        }
    }

    //=============================================================================================
    // TIME_SSS
    //=============================================================================================
    private void TimeSprite_SSS()
    {

        // Splits the three-character sub-second string. Each position maps 0 to 9 to the sprite at
        // the same index, and an unmatched character keeps the previous sprite.
        sss_100 = sss.Substring(0, 1);
        sss_10 = sss.Substring(1, 1);
        sss_01 = sss.Substring(2, 1);

        if (sss_100 == "0")
        {
            TIME_DISP_SSS_100.GetComponent<SpriteRenderer>().sprite = GameTimeSprite[0];
        }
        else if (sss_100 == "1")
        {
            TIME_DISP_SSS_100.GetComponent<SpriteRenderer>().sprite = GameTimeSprite[1];
        }
        else if (sss_100 == "2")
        {
            TIME_DISP_SSS_100.GetComponent<SpriteRenderer>().sprite = GameTimeSprite[2];
        }
        else if (sss_100 == "3")
        {
            TIME_DISP_SSS_100.GetComponent<SpriteRenderer>().sprite = GameTimeSprite[3];
        }
        else if (sss_100 == "4")
        {
            TIME_DISP_SSS_100.GetComponent<SpriteRenderer>().sprite = GameTimeSprite[4];
        }
        else if (sss_100 == "5")
        {
            TIME_DISP_SSS_100.GetComponent<SpriteRenderer>().sprite = GameTimeSprite[5];
        }
        else if (sss_100 == "6")
        {
            TIME_DISP_SSS_100.GetComponent<SpriteRenderer>().sprite = GameTimeSprite[6];
        }
        else if (sss_100 == "7")
        {
            TIME_DISP_SSS_100.GetComponent<SpriteRenderer>().sprite = GameTimeSprite[7];
        }
        else if (sss_100 == "8")
        {
            TIME_DISP_SSS_100.GetComponent<SpriteRenderer>().sprite = GameTimeSprite[8];
        }
        else if (sss_100 == "9")
        {
            TIME_DISP_SSS_100.GetComponent<SpriteRenderer>().sprite = GameTimeSprite[9];
        }

        if (sss_10 == "0")
        {
            TIME_DISP_SSS_10.GetComponent<SpriteRenderer>().sprite = GameTimeSprite[0];
        }
        else if (sss_10 == "1")
        {
            TIME_DISP_SSS_10.GetComponent<SpriteRenderer>().sprite = GameTimeSprite[1];
        }
        else if (sss_10 == "2")
        {
            TIME_DISP_SSS_10.GetComponent<SpriteRenderer>().sprite = GameTimeSprite[2];
        }
        else if (sss_10 == "3")
        {
            TIME_DISP_SSS_10.GetComponent<SpriteRenderer>().sprite = GameTimeSprite[3];
        }
        else if (sss_10 == "4")
        {
            TIME_DISP_SSS_10.GetComponent<SpriteRenderer>().sprite = GameTimeSprite[4];
        }
        else if (sss_10 == "5")
        {
            TIME_DISP_SSS_10.GetComponent<SpriteRenderer>().sprite = GameTimeSprite[5];
        }
        else if (sss_10 == "6")
        {
            TIME_DISP_SSS_10.GetComponent<SpriteRenderer>().sprite = GameTimeSprite[6];
        }
        else if (sss_10 == "7")
        {
            TIME_DISP_SSS_10.GetComponent<SpriteRenderer>().sprite = GameTimeSprite[7];
        }
        else if (sss_10 == "8")
        {
            TIME_DISP_SSS_10.GetComponent<SpriteRenderer>().sprite = GameTimeSprite[8];
        }
        else if (sss_10 == "9")
        {
            TIME_DISP_SSS_10.GetComponent<SpriteRenderer>().sprite = GameTimeSprite[9];
        }

        if (sss_01 == "0")
        {
            TIME_DISP_SSS_01.GetComponent<SpriteRenderer>().sprite = GameTimeSprite[0];
        }
        else if (sss_01 == "1")
        {
            TIME_DISP_SSS_01.GetComponent<SpriteRenderer>().sprite = GameTimeSprite[1];
        }
        else if (sss_01 == "2")
        {
            TIME_DISP_SSS_01.GetComponent<SpriteRenderer>().sprite = GameTimeSprite[2];
        }
        else if (sss_01 == "3")
        {
            TIME_DISP_SSS_01.GetComponent<SpriteRenderer>().sprite = GameTimeSprite[3];
        }
        else if (sss_01 == "4")
        {
            TIME_DISP_SSS_01.GetComponent<SpriteRenderer>().sprite = GameTimeSprite[4];
        }
        else if (sss_01 == "5")
        {
            TIME_DISP_SSS_01.GetComponent<SpriteRenderer>().sprite = GameTimeSprite[5];
        }
        else if (sss_01 == "6")
        {
            TIME_DISP_SSS_01.GetComponent<SpriteRenderer>().sprite = GameTimeSprite[6];
        }
        else if (sss_01 == "7")
        {
            TIME_DISP_SSS_01.GetComponent<SpriteRenderer>().sprite = GameTimeSprite[7];
        }
        else if (sss_01 == "8")
        {
            TIME_DISP_SSS_01.GetComponent<SpriteRenderer>().sprite = GameTimeSprite[8];
        }
        else if (sss_01 == "9")
        {
            TIME_DISP_SSS_01.GetComponent<SpriteRenderer>().sprite = GameTimeSprite[9];
        }
    }

    //=============================================================================================
    // クリアタイム保存
    //=============================================================================================
    private void ClearTimeSave()
    {
        // Builds, for example, "01m05s250" for 1 minute 5.25 seconds, then stores it in the field
        // for the stage just cleared.
        ClearTime = ClearTime_MM + "m" + ClearTime_SS + "s" + ClearTime_SSS;

        if (sceneName == "Stage_00B")
        {
            // StartStage becomes one above the cleared stage's number. After stages 11, 14 and 16
            // it takes the half values 11.5, 14.5 and 16.5 instead.
            SaveManager.StartStage = 1;
            SaveManager.ClearTime_Stage00 = ClearTime;
        }
        else if (sceneName == "Stage_01B")
        {
            SaveManager.StartStage = 2;
            SaveManager.ClearTime_Stage01 = ClearTime;
        }
        else if (sceneName == "Stage_02B")
        {
            SaveManager.StartStage = 3;
            SaveManager.ClearTime_Stage02 = ClearTime;
        }
        else if (sceneName == "Stage_03B")
        {
            SaveManager.StartStage = 4;
            SaveManager.ClearTime_Stage03 = ClearTime;
        }
        else if (sceneName == "Stage_04B")
        {
            SaveManager.StartStage = 5;
            SaveManager.ClearTime_Stage04 = ClearTime;
        }
        else if (sceneName == "Stage_05B")
        {
            SaveManager.StartStage = 6;
            SaveManager.ClearTime_Stage05 = ClearTime;
        }
        else if (sceneName == "Stage_06B")
        {
            SaveManager.StartStage = 7;
            SaveManager.ClearTime_Stage06 = ClearTime;
        }
        else if (sceneName == "Stage_07B")
        {
            SaveManager.StartStage = 8;
            SaveManager.ClearTime_Stage07 = ClearTime;
        }
        else if (sceneName == "Stage_08B")
        {
            SaveManager.StartStage = 9;
            SaveManager.ClearTime_Stage08 = ClearTime;
        }
        else if (sceneName == "Stage_09B")
        {
            SaveManager.StartStage = 10;
            SaveManager.ClearTime_Stage09 = ClearTime;
        }
        else if (sceneName == "Stage_10B")
        {
            SaveManager.StartStage = 11;
            SaveManager.ClearTime_Stage10 = ClearTime;
        }
        else if (sceneName == "Stage_11B")
        {
            SaveManager.StartStage = 11.5f;
            SaveManager.ClearTime_Stage11 = ClearTime;
        }
        else if (sceneName == "Stage_12B")
        {
            SaveManager.StartStage = 13;
            SaveManager.ClearTime_Stage12 = ClearTime;
        }
        else if (sceneName == "Stage_13B")
        {
            SaveManager.StartStage = 14;
            SaveManager.ClearTime_Stage13 = ClearTime;
        }
        else if (sceneName == "Stage_14B")
        {
            SaveManager.StartStage = 14.5f;
            SaveManager.ClearTime_Stage14 = ClearTime;
        }
        else if (sceneName == "Stage_15B")
        {
            SaveManager.StartStage = 16;
            SaveManager.ClearTime_Stage15 = ClearTime;
        }
        else if (sceneName == "Stage_16B")
        {
            SaveManager.StartStage = 16.5f;
            SaveManager.ClearTime_Stage16 = ClearTime;
        }

        // Marks the save as done so Update does not repeat it while waiting for the scene change.
        // A scene name not in the list still sets this flag without storing a time.
        SaveFinishFlag = 1;
    }

    private void  FreeModeClearTimeSave ()
    {
        // Free mode stores a single time in colon form, such as "01:05:250", instead of a
        // per-stage field.
        ClearTime = ClearTime_MM + ":" + ClearTime_SS + ":" + ClearTime_SSS;
        SaveManager.FreeMode_ClearTime = ClearTime;
        SaveFinishFlag = 1;
    }

    //=============================================================================================
    // アップデート
    //=============================================================================================
    void Update()
    {

        // HighScore, MainMenu, Stage_Results, FreeMode, Name_Entry and both Ending scenes return
        // at once. Movie scenes and A stages continue but skip the timer below.
        if (sceneName == "HighScore")
        {
            return;
        }
        else if
               (sceneName == "MainMenu")
        {
            return;
        }
        else if (sceneName == "Stage_Results")
        {
            return;
        }
        else if (sceneName == "FreeMode")
        {
            return;
        }
        else if (sceneName == "Name_Entry" || sceneName == "Ending_00" || sceneName == "Ending_01")
        {
            return;
        }

        // While the round runs, the countdown is drawn before the elapsed counter grows, so
        // GameTime reads the previous frame's total.
        if (gameOver != "true" && gameClear != "true" && timeOver != "true")
        {
            // Movie and A-variant scenes do no timing, but they still reach the end-of-round
            // branch if an ending flag is set.
            if (sceneName.Substring(0, 5) == "Movie")
            {
            }
            else if (sceneName.Substring(8, 1) == "A")
            {
            }
            else
            {
                GameTime();
                SaveManager.NowClearTimeCounter += Time.deltaTime;
            }
        }
        else
        {
            //シーン固有のゲームオーバー処理を終わらせてからタイムを保存する
            if (SaveFinishFlag == 0 && gameClear == "true")
            {
                //第4位以下の場合タイムが保存されないため、第4位以下を表示させないために省く。
                SaveManager.NowClearTimeCounter = Mathf.Round(SaveManager.NowClearTimeCounter * 1000);
                // Together with the rounding above, this keeps three decimals: 65.2504 becomes
                // 65250, then 65.25.
                SaveManager.NowClearTimeCounter /= 1000;

                // Splits the total into parts. For 65.25, the minutes are floor(65.25 / 60) = 1,
                // giving "01"; the seconds are (int)(65.25 % 60) = 5, giving "05"; and the
                // fraction is 0.25 × 1000 = 250, giving "250".
                ClearTime_MM = Mathf.FloorToInt(SaveManager.NowClearTimeCounter / 60f).ToString();
                ClearTime_MM = ClearTime_MM.PadLeft(2, '0');
                ClearTime_SS = ((int)(SaveManager.NowClearTimeCounter % 60f)).ToString();
                ClearTime_SS = ClearTime_SS.PadLeft(2, '0');
                ClearTime_SSS = (Mathf.Round((SaveManager.NowClearTimeCounter - Mathf.Floor(SaveManager.NowClearTimeCounter)) * 1000)).ToString();
                ClearTime_SSS = ClearTime_SSS.PadLeft(3, '0');

                // Free mode keeps one shared clear time. Other modes store the time per stage and
                // set the next start stage.
                if (SaveManager.FreeMode_Flag == 1)
                {
                    FreeModeClearTimeSave();
                }
                else
                {
                    ClearTimeSave();
                }

            }
            else if//ミスの時はセーブの処理無し。
            (gameOver == "true" || timeOver == "true")
            {
                // A failed round discards the elapsed time. This runs every frame until the scene
                // changes.
                SaveManager.NowClearTimeCounter = 0.0f;
            }

            // Counts down in scaled time after every kind of ending. With the default 3.5, the
            // next scene is requested about 3.5 seconds after the end.
            sceneDelay -= Time.deltaTime;

            if (sceneDelay <= 0.0f)
            {
                // The static delay is reset before loading so the next scene starts from the full
                // value. Both modes call LoadScript and then NextScene.
                sceneDelay = sceneDelayValue;
                if (SaveManager.FreeMode_Flag == 1)
                    {
                    SC.LoadScript(); SC.NextScene();//フリーモードロード開始
                }
                else
                {
                    SC.LoadScript(); SC.NextScene();
                }
            }
        }


    }

}
