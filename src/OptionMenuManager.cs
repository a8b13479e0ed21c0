/*
 * Runs the option menu's first screen: Start looks up the MainMenuManager and SaveManager, finds
 * the option buttons under Canvas4, the staff-roll panel under Canvas5 and the Back button under
 * Canvas2, and loads the common and option sprite sheets. While the public OPSubMenuStepFlag is 1,
 * Update shows the buttons, applies saved settings and fades them in over fadeInTime, and the fade
 * sets the flag back to 0 when it finishes. While the flag is 1.25 or 3.25 and SelectSubMenu is
 * "Back", the Back button flashes twice before MainMenuManager.BackProcess is called. Public
 * methods open and close the staff roll and a name-entry window, and HighScore_Data fills fifteen
 * score texts from SaveManager.
 */
using UnityEngine;
using UnityEngine.UI;

/*
オプションメニュー
 */

public class OptionMenuManager : MonoBehaviour
{
    /// <summary>
    /// Its OptionMenuHierarchy is set while step 1 runs, and its BackProcess is called when the
    /// Back flash ends.
    /// </summary>
    MainMenuManager MMM;

    //保存データ取得
    SaveManager SM;

    /*Hierarchy1*/
    private GameObject BGM ;
    private GameObject SE;
    private GameObject EscapeRun;
    private GameObject ReName;
    private GameObject Credit;

    private GameObject StaffRoll;
    private GameObject Back;
    private GameObject FadeBlack;
    /// <summary>
    /// Holds only the most recently created name-entry window, which is the one ReNameWindowDsipOff
    /// destroys.
    /// </summary>
    private GameObject RenameObj;

    private Image _BGM;
    private Image _SE;
    private Image _EscapeRun ;
    private Image _ReName;
    private Image _Back;
    /// <summary>
    /// Indices come from GameManager constants, and the sprite at N+1 is the alternate of the one
    /// at N, used for the flash and for settings saved as "false".
    /// </summary>
    Sprite[] CommonMenu;
    Sprite[] OptionMenu;

    /*Hierarchy2*/
    private GameObject Page1;
    private GameObject Easy_No_01, Easy_No_02, Easy_No_03, Easy_No_04, Easy_No_05;
    private GameObject Page2;
    private GameObject Normal_No_01, Normal_No_02, Normal_No_03, Normal_No_04, Normal_No_05;
    private GameObject Page3;
    private GameObject Hard_No_01, Hard_No_02, Hard_No_03, Hard_No_04, Hard_No_05;

    private Text _Easy_No_01, _Easy_No_02, _Easy_No_03, _Easy_No_04, _Easy_No_05;
    private Text _Normal_No_01, _Normal_No_02, _Normal_No_03, _Normal_No_04, _Normal_No_05;
    private Text _Hard_No_01, _Hard_No_02, _Hard_No_03, _Hard_No_04, _Hard_No_05;


    /// <summary>
    /// Set to 1 at the end of HighScore_Data.
    /// </summary>
    int HighScoreDataGet = 0;

    /// <summary>
    /// Number of full flash cycles before ButtonFlash calls BackProcess.
    /// </summary>
    int Back_FlashEnd = 2;

   /// <summary>
   /// Counts 0 to 4 show the alternate sprite and higher counts show the base sprite.
   /// </summary>
   int FlashSpeed = 4;

    /*ボタン点滅処理*/
    int FlashCount = 0;
    int FlashEndCounter = 0;

    /// <summary>
    /// ButtonFlash only acts when this equals "Back"; any other value leaves the flash counters as
    /// they are.
    /// </summary>
    public string SelectSubMenu;
    /// <summary>
    /// Update reads this step value: 1 runs the fade-in, and 1.25 or 3.25 run the Back flash. Both
    /// values are exact in binary floating point, so the == tests match when those literals are
    /// assigned.
    /// </summary>
    public float OPSubMenuStepFlag;

    float InRemainTime;
    float fadeInTime = 0.15f;

    /*フェードパラメータセット処理*/
    float alphaValue = 0.0f;

    // Use this for initialization
    void Start()
    {
        MMM = FindObjectOfType(typeof(MainMenuManager)) as MainMenuManager;


        //スコア用セーブデータ
        SM = FindObjectOfType(typeof(SaveManager)) as SaveManager;

        // GameObject.Find with a leading slash matches only an active root object, but
        // Transform.Find also returns inactive children, so the buttons can be looked up while
        // hidden and switched on later in Update.
        BGM = GameObject.Find("/Canvas4").transform.Find("BGM").gameObject;
        SE = GameObject.Find("/Canvas4").transform.Find("SE").gameObject;
        EscapeRun = GameObject.Find("/Canvas4").transform.Find("EscRun").gameObject;
        ReName = GameObject.Find("/Canvas4").transform.Find("ReName").gameObject;
        Credit = GameObject.Find("/Canvas4").transform.Find("Credit").gameObject;
 
        StaffRoll = GameObject.Find("/Canvas5").transform.Find("Black").gameObject;

        Back = GameObject.Find("/Canvas2").transform.Find("Back").gameObject;

        _BGM = BGM.GetComponent<Image>();
        _SE = SE.GetComponent<Image>();
        _EscapeRun = EscapeRun.GetComponent<Image>();
        _ReName = ReName.GetComponent<Image>();
        _Back = Back.GetComponent<Image>();

        // LoadAll returns every Sprite in the folder, and the arrays are indexed directly, so the
        // loaded order has to match the GameManager index constants.
        CommonMenu = Resources.LoadAll<Sprite>("UI/Common/");
        OptionMenu = Resources.LoadAll<Sprite>("UI/Option/");

        /*Fade用パラメータセット*/
        InRemainTime = fadeInTime;
    }

    /*Back処理*/
    void ButtonFlash()
    {
        if (SelectSubMenu == "Back")
        {
            // The sprite checks gate each switch, so the flash only runs if Back starts on one of
            // the two sprites, and the count ranges do not overlap, so at most one switch happens
            // per frame.
            if (_Back.sprite == CommonMenu[GameManager.BackNO]
                  && FlashCount <= FlashSpeed)           //点滅速度調整
            {
                _Back.sprite = CommonMenu[GameManager.BackNO + 1];
            }

            if (_Back.sprite == CommonMenu[GameManager.BackNO + 1]
                  && FlashCount > FlashSpeed)
            {
                _Back.sprite = CommonMenu[GameManager.BackNO];
            }


            // Count 9 ends a cycle: it is reset to 0 and then raised to 1 below, so the first
            // cycle spans counts 0 to 9 (10 frames) and later cycles span 1 to 9 (9 frames).
            if (FlashCount > (FlashSpeed * 2))
            {
                FlashCount = 0;
                FlashEndCounter += 1;

            }

            FlashCount += 1;

            // After two cycles the counters are cleared before BackProcess, so the next press
            // starts a new flash from zero.
            if (FlashEndCounter >= Back_FlashEnd)
            {
                FlashCount = 0;
                FlashEndCounter = 0;

                MMM.BackProcess();
            }
        }

    }


    void Hierarchy1_Disp()
    {
        // The remainder is clamped first because a negative value would push alpha above 1.
        // Clamped to 0 it gives exactly 1, and setting the step to 0 ends the fade.
        if (InRemainTime <= 0)
        {
            InRemainTime = 0;

            OPSubMenuStepFlag = 0;
        }

        // With fadeInTime at 0.15, a remainder of 0.15 gives alpha 0, 0.075 gives 0.5 and 0 gives
        // 1.
        alphaValue = 1.0f - InRemainTime / fadeInTime;
        // Back keeps its own RGB, while the next four images all take BGM's RGB with the new
        // alpha. Credit is activated in Update but its alpha is not changed here.
        Color BackColor = _Back.color;
        BackColor.a = alphaValue;
        _Back.color = BackColor;

        Color color = _BGM.color;
        color.a =  alphaValue;
        _BGM.color = color;        
        _SE.color = color;        
        _EscapeRun.color = color;
        _ReName.color = color;

        // The countdown is reloaded once the fade ends, so the next time the step is set to 1 the
        // fade starts from transparent.
        if (OPSubMenuStepFlag == 0)
        {
            InRemainTime = fadeInTime;
        }
    }

    void Hierarchy2_Disp()
    {
        
        //一度処理したらこれで処理しないように設定
        if (HighScoreDataGet == 0)
        {
          
        }
    }


    /*Score*/
    void HighScore_Data()
    {
        // Page1, Page2 and Page3 hold the Easy, Normal and Hard lists, and each has the children
        // Score_01 to Score_05.
        Page1 = GameObject.Find("/CanvasFlick/FlickMenuContent/Page1");
        Page2 = GameObject.Find("/CanvasFlick/FlickMenuContent/Page2");
        Page3 = GameObject.Find("/CanvasFlick/FlickMenuContent/Page3");


        Easy_No_01 = Page1.transform.Find("Score_01").gameObject;
        Easy_No_02 = Page1.transform.Find("Score_02").gameObject;
        Easy_No_03 = Page1.transform.Find("Score_03").gameObject;
        Easy_No_04 = Page1.transform.Find("Score_04").gameObject;
        Easy_No_05 = Page1.transform.Find("Score_05").gameObject;


        Normal_No_01 = Page2.transform.Find("Score_01").gameObject;
        Normal_No_02 = Page2.transform.Find("Score_02").gameObject;
        Normal_No_03 = Page2.transform.Find("Score_03").gameObject;
        Normal_No_04 = Page2.transform.Find("Score_04").gameObject;
        Normal_No_05 = Page2.transform.Find("Score_05").gameObject;

        Hard_No_01 = Page3.transform.Find("Score_01").gameObject;
        Hard_No_02 = Page3.transform.Find("Score_02").gameObject;
        Hard_No_03 = Page3.transform.Find("Score_03").gameObject;
        Hard_No_04 = Page3.transform.Find("Score_04").gameObject;
        Hard_No_05 = Page3.transform.Find("Score_05").gameObject;

        _Easy_No_01 = Easy_No_01.GetComponent<Text>();
        _Easy_No_02 = Easy_No_02.GetComponent<Text>();
        _Easy_No_03 = Easy_No_03.GetComponent<Text>();
        _Easy_No_04 = Easy_No_04.GetComponent<Text>();
        _Easy_No_05 = Easy_No_05.GetComponent<Text>();

        _Normal_No_01 = Normal_No_01.GetComponent<Text>();
        _Normal_No_02 = Normal_No_02.GetComponent<Text>();
        _Normal_No_03 = Normal_No_03.GetComponent<Text>();
        _Normal_No_04 = Normal_No_04.GetComponent<Text>();
        _Normal_No_05 = Normal_No_05.GetComponent<Text>();

        _Hard_No_01 = Hard_No_01.GetComponent<Text>();
        _Hard_No_02 = Hard_No_02.GetComponent<Text>();
        _Hard_No_03 = Hard_No_03.GetComponent<Text>();
        _Hard_No_04 = Hard_No_04.GetComponent<Text>();
        _Hard_No_05 = Hard_No_05.GetComponent<Text>();

        // This has to run before the reads below, which copy the loaded strings from SaveManager's
        // static fields.
        SM.LoadData2();

        _Easy_No_01.text = SaveManager.Easy_HighScore_01;
        _Easy_No_02.text = SaveManager.Easy_HighScore_02;
        _Easy_No_03.text = SaveManager.Easy_HighScore_03;
        _Easy_No_04.text = SaveManager.Easy_HighScore_04;
        _Easy_No_05.text = SaveManager.Easy_HighScore_05;

        _Normal_No_01.text = SaveManager.Normal_HighScore_01;
        _Normal_No_02.text = SaveManager.Normal_HighScore_02;
        _Normal_No_03.text = SaveManager.Normal_HighScore_03;
        _Normal_No_04.text = SaveManager.Normal_HighScore_04;
        _Normal_No_05.text = SaveManager.Normal_HighScore_05;

        _Hard_No_01.text = SaveManager.Hard_HighScore_01;
        _Hard_No_02.text = SaveManager.Hard_HighScore_02;
        _Hard_No_03.text = SaveManager.Hard_HighScore_03;
        _Hard_No_04.text = SaveManager.Hard_HighScore_04;
        _Hard_No_05.text = SaveManager.Hard_HighScore_05;

        HighScoreDataGet = 1;

    }

    /*スタッフロール*/
    public void StaffRoll_Disp()
    {
        // The sound plays only when the SE setting is on, and the panel is shown either way.
        if (AudioManager.SE)
        {
            AudioCenter.playSound(AudioManager.SE_00);
        }

        StaffRoll.gameObject.SetActive(true);
    }

    /*スタッフロールオフ*/
    public void StaffRoll_DispOff()
    {
        if (AudioManager.SE)
        {
            AudioCenter.playSound(AudioManager.SE_01);
        }
        StaffRoll.gameObject.SetActive(false);
    }

    /*ReName表示*/
    public void ReNameWindowDsip()
    {
       
        // The prefab is loaded and instantiated on every call, and each new instance replaces the
        // reference in RenameObj.
        GameObject TillPrefab = (GameObject)Resources.Load("Prefab/NameEntry");

        RenameObj = Instantiate(TillPrefab, new Vector3(0, 0, 0), Quaternion.identity);

        RenameObj.GetComponent<Canvas>().worldCamera = Camera.main;
        RenameObj.name = "NameEntry";

        // The instance has no parent, so localPosition and localScale act in world space, and the
        // z scale is set to 0.
        RenameObj.transform.localPosition = new Vector3(0,100 ,0);
        RenameObj.transform.localScale = new Vector3(1,1,0);



    }

    /*ReNameオフ*/
    public void ReNameWindowDsipOff()
    {
        Destroy(RenameObj);
    }

    // Update is called once per frame
    void Update()
    {
        //Hierarchy1クリックでメインメニュー(初期画面)からHierarchy1に遷移
        if (OPSubMenuStepFlag == 1)
        {
            // This runs every frame while the step is 1, so the buttons are reactivated and the
            // saved toggles reapplied until the fade sets the step to 0.
            MMM.OptionMenuHierarchy = 1;

            /*Hierarchy1*/
            BGM.gameObject.SetActive(true);
            SE.gameObject.SetActive(true);
            EscapeRun.gameObject.SetActive(true);
            ReName.gameObject.SetActive(true);
            Credit.gameObject.SetActive(true);
            Back.gameObject.SetActive(true);
            
            // Only the exact string "false" selects the alternate sprite. Nothing here assigns the
            // base sprite, so any other value leaves the current sprite in place.
            if (SaveManager.BGM == "false")
            {
                _BGM.sprite = OptionMenu[GameManager.BgmNO + 1];
            }
            if (SaveManager.SE == "false")
            {
                _SE.sprite = OptionMenu[GameManager.SeNO + 1];
            }
            if (SaveManager.EscapeRun == "false")
            {
                _EscapeRun.sprite = OptionMenu[GameManager.EscapeRunNO + 1];
            }

            // The countdown is taken before Hierarchy1_Disp so that alpha reflects this frame's
            // elapsed time.
            InRemainTime -= Time.deltaTime;
            Hierarchy1_Disp();
        }

        //クリック後、ボタン点滅
        if (OPSubMenuStepFlag == 1.25 || OPSubMenuStepFlag == 3.25)
        {
            ButtonFlash();
        }


        if (OPSubMenuStepFlag == 4)
        {
            Debug.Log("<color=red>----つかってるやん！！！！</color>");
        }

    }
}
