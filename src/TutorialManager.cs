/*
 * Shows one-time tutorial overlays. The results-scene overlay opens from Start, and the item
 * overlay opens when other code calls Tutorial_AD_Item. Each path first runs
 * Tutorial_Common_Setting to look up the overlay's child objects and item sprites. It then lays
 * out the panel, sets the texts, marks the tutorial as seen and saves. It also wires the message
 * box button to Tutorial_Destroy. While StartText_flag is 1, Update pulses the start text;
 * Tutorial_Destroy clears the flag and hides the overlay.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using Firebase.Analytics;
using Firebase;

public class TutorialManager : MonoBehaviour
{
    private SaveManager SM;
    private DebugFlagManager DFM;
    private PlayerControlFlick PLAYER;

    //親オブジェクト
    GameObject FadeBlack;
    GameObject TutorialBlack;
    GameObject Msgbox;
    GameObject AnyObj;
    GameObject MainText;
    GameObject StartText;

    GameObject Tutorial;

    GameObject Destroy_Object;

    private Text _MainText;
    private Text _StartText;
    private Image _AnyObj;

    private float StartTextAlpha;
    private string sceneName;
    /// <summary>
    /// 1 while an overlay is showing and its start text should blink, 0 otherwise.
    /// </summary>
    private int StartText_flag;
    private Sprite[] AnyImage;


    // Use this for initialization
    void Start()
    {
        sceneName = SceneManager.GetActiveScene().name;
        SM = FindObjectOfType(typeof(SaveManager)) as SaveManager;
        DFM = FindObjectOfType(typeof(DebugFlagManager)) as DebugFlagManager;

        // On "Hard" no results tutorial is shown. Otherwise the saved flag allows it once, and the
        // debug flag forces it again; both need a non-zero stock.
        if (SaveManager.Story_GameLevel != "Hard")
        {
            if (SaveManager.Tutrial_AD1 == 0 && sceneName == "Stage_Results" && SaveManager.Stock_AD1 != 0)
            {
                Tutorial_Results();
            }
            if(DFM.Tutorial_On == true && sceneName == "Stage_Results" && SaveManager.Stock_AD1 != 0)
            {
                Tutorial_Results();
            }
        }
    }

    //チュートリアル共通設定
    void Tutorial_Common_Setting()
    {
        // The Tutorial child is reached through transform.Find because GameObject.Find returns
        // only active objects. It must be activated here before the path lookups below can
        // succeed.
        Tutorial = GameObject.Find("/Canvas_Tutorial").transform.Find("Tutorial").gameObject;
        Tutorial.SetActive(true);

        FadeBlack = GameObject.Find("/Canvas_Tutorial/Tutorial").transform.Find("FadeBlack").gameObject;
        TutorialBlack = GameObject.Find("/Canvas_Tutorial/Tutorial").transform.Find("TutorialBlack").gameObject;
        Msgbox = GameObject.Find("/Canvas_Tutorial/Tutorial").transform.Find("msgbox").gameObject;
        AnyObj = GameObject.Find("/Canvas_Tutorial/Tutorial").transform.Find("AnyObj").gameObject;

        MainText = Msgbox.transform.Find("MainText").gameObject;
        StartText = GameObject.Find("/Canvas_Tutorial/Tutorial").transform.Find("StartText").gameObject;

        _MainText = MainText.GetComponent<Text>();
        _StartText = StartText.GetComponent<Text>();
        _AnyObj = AnyObj.GetComponent<Image>();

        // Both overlays show AnyImage[0], so this folder must hold at least one sprite or the
        // assignment throws.
        AnyImage = Resources.LoadAll<Sprite>("Game/Item/");
    }

    //リザルト画面に遷移した場合
    void Tutorial_Results()
    {
        Tutorial_Common_Setting();
        FadeBlack.gameObject.SetActive(false);

        TutorialBlack.transform.localPosition = new Vector3(-150, -550, 0);

        Msgbox.transform.localPosition = new Vector3(0, -220, 0);
        Msgbox.GetComponent<RectTransform>().sizeDelta = new Vector2(960, 350);

        MainText.transform.localPosition = new Vector3(-375, 100, 0);
        _MainText.lineSpacing = 1.0f;
        _MainText.text = LanguageList.Tutorial_AD_001;

        StartText.transform.localPosition = new Vector3(0, -350, 0);
        _StartText.text = LanguageList.Tutorial_AD_000;

        AnyObj.transform.localPosition = new Vector3(160, -115, 0);
        AnyObj.GetComponent<RectTransform>().sizeDelta = new Vector2(64, 96);
        _AnyObj.GetComponent<Image>().sprite = AnyImage[0];


        // The flag is set before saving so the stored data marks this tutorial as seen.
        SaveManager.Tutrial_AD1 = 1;
        SM.Save_tutorial_data();

        Button button = Msgbox.GetComponent<Button>();
        button.onClick.AddListener(() =>
        {
            Tutorial_Destroy();
        });

        StartText_flag = 1;
    }

    //エイリアン探索の画面に遷移した場合
    public void Tutorial_AD_Item()
    {
        // Skips when the item tutorial was already seen, unless the debug flag forces it.
        if(SaveManager.Tutrial_AD2 != 0 && DFM.Tutorial_On == false)
        {
            return;
        }

        Tutorial_Common_Setting();
        FadeBlack.gameObject.SetActive(false);

        TutorialBlack.transform.localPosition = new Vector3(0, 0, 0);

        Msgbox.transform.localPosition = new Vector3(0, 400, 0);
        Msgbox.GetComponent<RectTransform>().sizeDelta = new Vector2(960, 450);

        MainText.transform.localPosition = new Vector3(-375, 70, 0);
        _MainText.lineSpacing = 1.0f;
        _MainText.text = LanguageList.Tutorial_AD_002;

        StartText.transform.localPosition = new Vector3(0, 220, 0);
        _StartText.text = LanguageList.Tutorial_AD_000;

        AnyObj.transform.localPosition = new Vector3(0, 560, 0);
        AnyObj.GetComponent<RectTransform>().sizeDelta = new Vector2(64, 96);
        _AnyObj.GetComponent<Image>().sprite = AnyImage[0];

        SaveManager.Tutrial_AD2 = 1;
        SM.Save_tutorial_data();

        Button button = Msgbox.GetComponent<Button>();
        button.onClick.AddListener(() =>
        {
            Tutorial_Destroy();
        });

        // Pauses gameplay until the box is tapped; the blink in Update uses real time, so it keeps
        // running at time scale 0.
        Time.timeScale = 0;

        StartText_flag = 1;
    }



    //チュートリアル削除
    void Tutorial_Destroy()
    {
        StartText_flag = 0;

        if (AudioManager.SE)
        {
            AudioCenter.playSound(AudioManager.SE_01);
        }

        // Checks the ninth character of the scene name; names shorter than nine characters throw.
        // "Stage_Results" has 's' there, so the results overlay never unpauses here.
        if (sceneName.Substring(8, 1) == "B")
        {
            Time.timeScale = 1;
            PLAYER = FindObjectOfType(typeof(PlayerControlFlick)) as PlayerControlFlick;
            // Resets the flick start to the tap that closed the box, so the player's next flick is
            // measured from there.
            PLAYER.touchStartPos = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
        }

        Tutorial.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        if (StartText_flag == 1)
        {
            // abs(sin(2t)) cycles alpha 0 to 1 every π/2 seconds; for example t = 0.785 gives
            // sin(1.57) ≈ 1, fully opaque.
            StartTextAlpha = Mathf.Abs(Mathf.Sin(Time.realtimeSinceStartup * 2));
            _StartText.color = new Color(1.0f, 1.0f, 1.0f, StartTextAlpha);
        }
    }
}
