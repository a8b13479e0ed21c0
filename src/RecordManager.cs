/*
 * Shows the saved times for sixteen stages on the record page and runs the page's fades. Start
 * looks up the scene objects and fills three Text fields per stage from SaveManager values. It
 * then hides the ad banner. An integer fadeFlag drives Update: it starts at 0, where the black
 * overlay fades out and the flag then becomes 1. At 2, which is set from outside this class, the
 * overlay fades in and the scene returns to the main menu.
 */
using UnityEngine;
using UnityEngine.UI;

//記録ページの表示用
public class RecordManager : MonoBehaviour
{
    //シーン遷移用
    private SceneController SC;

    //広告を非表示にするのに必要
    private AdManager ADM;

    //記録ページに入ったら数秒間フェードを入れる
    private GameObject FadeBlack;    //黒背景
    private GameObject CanvasFade;   //CanvasのGameObect用
    /// <summary>
    /// Parent of the Stage01 to Stage16 rows; every lookup in StageScoreInput is a path relative to
    /// it.
    /// </summary>
    private GameObject ScrollContent;

    /// <summary>
    /// Its color's alpha is written by FadeIn and FadeOut and read back by Update to tell when a
    /// fade has finished.
    /// </summary>
    private Image _FadeBlack;        //色変更用に宣言

    //記録を表示するためのText
    private GameObject StageXX_Time_01;
    /// <summary>
    /// These three GameObject fields and their three Text fields are reused for every stage, so
    /// after StageScoreInput they refer to Stage16's Score objects.
    /// </summary>
    private GameObject StageXX_Time_02;
    private GameObject StageXX_Time_03;

    //記録を表示するためのText用
    private Text _StageXX_Time_01;
    private Text _StageXX_Time_02;
    private Text _StageXX_Time_03;


    /// <summary>
    /// Both countdowns start at fadeInTime and fadeOutTime; nothing in this class resets them, so
    /// each fade runs once per loaded instance.
    /// </summary>
    private float InRemainTime;
    private float OutRemainTime;

    /// <summary>
    /// Public and 0 by default, so the fade-out starts on the first Update; 1 is the idle state,
    /// and 2 must be set from outside to leave the page.
    /// </summary>
    public int fadeFlag;

    //フェードの速度設定
    private float fadeOutTime = 0.5f;
    private float fadeInTime = 0.3f;

    // Start is called before the first frame update
    void Start()
    {
        //個々のオブジェクトを探す
        SC= FindObjectOfType(typeof(SceneController)) as SceneController;
        // FindObjectOfType returns null when no matching active component exists, and the call on
        // ADM in Start or on SC in Update would then throw.
        ADM= FindObjectOfType(typeof(AdManager)) as AdManager;

        // GameObject.Find only finds active objects, so the Free page and its ScrollView must be
        // active when Start runs; Transform.Find then locates ScrollContent below it.
        ScrollContent = GameObject.Find("/CanvasFlick/FlickMenuContent/Free/ScrollView").transform.Find("ScrollContent").gameObject;

        CanvasFade = GameObject.Find("/CanvasFade").gameObject;
        FadeBlack = CanvasFade.gameObject.transform.Find("FadeBlack").gameObject;
        // Switched on so the overlay is drawn until the state-0 fade-out turns it off again.
        FadeBlack.gameObject.SetActive(true);
        _FadeBlack = FadeBlack.GetComponent<Image>();

        //フェードに関する
        InRemainTime = fadeInTime;
        // These are set before StageScoreInput runs; if any stage lookup throws, the rest of
        // Start, including hiding the banner, is skipped.
        OutRemainTime = fadeOutTime;

        //各ステージの記録を表示
        StageScoreInput();

        //広告を非表示にする
        ADM.AdBannerDispOFF();
    }

    //記録を各Textに入れる
    void StageScoreInput()
    {
        //各ステージのGameObjectを格納する

        //stage01
        StageXX_Time_01 = ScrollContent.transform.Find("Stage01/Score_01").gameObject;
        StageXX_Time_02 = ScrollContent.transform.Find("Stage01/Score_02").gameObject;
        StageXX_Time_03 = ScrollContent.transform.Find("Stage01/Score_03").gameObject;

        // GetComponent returns null when a Score object has no Text, and setting text below would
        // then throw.
        _StageXX_Time_01 = StageXX_Time_01.GetComponent<Text>();
        _StageXX_Time_02 = StageXX_Time_02.GetComponent<Text>();
        _StageXX_Time_03 = StageXX_Time_03.GetComponent<Text>();

        // Score_01 to Score_03 take SaveManager's Time_01 to Time_03 of the same stage in that
        // order; the strings are shown exactly as stored.
        _StageXX_Time_01.text = SaveManager.Stage01_Time_01;
        _StageXX_Time_02.text = SaveManager.Stage01_Time_02;
        _StageXX_Time_03.text = SaveManager.Stage01_Time_03;

        //stage02
        StageXX_Time_01 = ScrollContent.transform.Find("Stage02/Score_01").gameObject;
        StageXX_Time_02 = ScrollContent.transform.Find("Stage02/Score_02").gameObject;
        StageXX_Time_03 = ScrollContent.transform.Find("Stage02/Score_03").gameObject;

        _StageXX_Time_01 = StageXX_Time_01.GetComponent<Text>();
        _StageXX_Time_02 = StageXX_Time_02.GetComponent<Text>();
        _StageXX_Time_03 = StageXX_Time_03.GetComponent<Text>();

        _StageXX_Time_01.text = SaveManager.Stage02_Time_01;
        _StageXX_Time_02.text = SaveManager.Stage02_Time_02;
        _StageXX_Time_03.text = SaveManager.Stage02_Time_03;

        //stage03
        StageXX_Time_01 = ScrollContent.transform.Find("Stage03/Score_01").gameObject;
        StageXX_Time_02 = ScrollContent.transform.Find("Stage03/Score_02").gameObject;
        StageXX_Time_03 = ScrollContent.transform.Find("Stage03/Score_03").gameObject;

        _StageXX_Time_01 = StageXX_Time_01.GetComponent<Text>();
        _StageXX_Time_02 = StageXX_Time_02.GetComponent<Text>();
        _StageXX_Time_03 = StageXX_Time_03.GetComponent<Text>();

        _StageXX_Time_01.text = SaveManager.Stage03_Time_01;
        _StageXX_Time_02.text = SaveManager.Stage03_Time_02;
        _StageXX_Time_03.text = SaveManager.Stage03_Time_03;

        //stage04
        StageXX_Time_01 = ScrollContent.transform.Find("Stage04/Score_01").gameObject;
        StageXX_Time_02 = ScrollContent.transform.Find("Stage04/Score_02").gameObject;
        StageXX_Time_03 = ScrollContent.transform.Find("Stage04/Score_03").gameObject;

        _StageXX_Time_01 = StageXX_Time_01.GetComponent<Text>();
        _StageXX_Time_02 = StageXX_Time_02.GetComponent<Text>();
        _StageXX_Time_03 = StageXX_Time_03.GetComponent<Text>();

        _StageXX_Time_01.text = SaveManager.Stage04_Time_01;
        _StageXX_Time_02.text = SaveManager.Stage04_Time_02;
        _StageXX_Time_03.text = SaveManager.Stage04_Time_03;

        //stage05
        StageXX_Time_01 = ScrollContent.transform.Find("Stage05/Score_01").gameObject;
        StageXX_Time_02 = ScrollContent.transform.Find("Stage05/Score_02").gameObject;
        StageXX_Time_03 = ScrollContent.transform.Find("Stage05/Score_03").gameObject;

        _StageXX_Time_01 = StageXX_Time_01.GetComponent<Text>();
        _StageXX_Time_02 = StageXX_Time_02.GetComponent<Text>();
        _StageXX_Time_03 = StageXX_Time_03.GetComponent<Text>();

        _StageXX_Time_01.text = SaveManager.Stage05_Time_01;
        _StageXX_Time_02.text = SaveManager.Stage05_Time_02;
        _StageXX_Time_03.text = SaveManager.Stage05_Time_03;

        //stage06
        StageXX_Time_01 = ScrollContent.transform.Find("Stage06/Score_01").gameObject;
        StageXX_Time_02 = ScrollContent.transform.Find("Stage06/Score_02").gameObject;
        StageXX_Time_03 = ScrollContent.transform.Find("Stage06/Score_03").gameObject;

        _StageXX_Time_01 = StageXX_Time_01.GetComponent<Text>();
        _StageXX_Time_02 = StageXX_Time_02.GetComponent<Text>();
        _StageXX_Time_03 = StageXX_Time_03.GetComponent<Text>();

        _StageXX_Time_01.text = SaveManager.Stage06_Time_01;
        _StageXX_Time_02.text = SaveManager.Stage06_Time_02;
        _StageXX_Time_03.text = SaveManager.Stage06_Time_03;

        //stage07
        StageXX_Time_01 = ScrollContent.transform.Find("Stage07/Score_01").gameObject;
        StageXX_Time_02 = ScrollContent.transform.Find("Stage07/Score_02").gameObject;
        StageXX_Time_03 = ScrollContent.transform.Find("Stage07/Score_03").gameObject;

        _StageXX_Time_01 = StageXX_Time_01.GetComponent<Text>();
        _StageXX_Time_02 = StageXX_Time_02.GetComponent<Text>();
        _StageXX_Time_03 = StageXX_Time_03.GetComponent<Text>();

        _StageXX_Time_01.text = SaveManager.Stage07_Time_01;
        _StageXX_Time_02.text = SaveManager.Stage07_Time_02;
        _StageXX_Time_03.text = SaveManager.Stage07_Time_03;

        //stage08
        StageXX_Time_01 = ScrollContent.transform.Find("Stage08/Score_01").gameObject;
        StageXX_Time_02 = ScrollContent.transform.Find("Stage08/Score_02").gameObject;
        StageXX_Time_03 = ScrollContent.transform.Find("Stage08/Score_03").gameObject;

        _StageXX_Time_01 = StageXX_Time_01.GetComponent<Text>();
        _StageXX_Time_02 = StageXX_Time_02.GetComponent<Text>();
        _StageXX_Time_03 = StageXX_Time_03.GetComponent<Text>();

        _StageXX_Time_01.text = SaveManager.Stage08_Time_01;
        _StageXX_Time_02.text = SaveManager.Stage08_Time_02;
        _StageXX_Time_03.text = SaveManager.Stage08_Time_03;

        //stage09
        StageXX_Time_01 = ScrollContent.transform.Find("Stage09/Score_01").gameObject;
        StageXX_Time_02 = ScrollContent.transform.Find("Stage09/Score_02").gameObject;
        StageXX_Time_03 = ScrollContent.transform.Find("Stage09/Score_03").gameObject;

        _StageXX_Time_01 = StageXX_Time_01.GetComponent<Text>();
        _StageXX_Time_02 = StageXX_Time_02.GetComponent<Text>();
        _StageXX_Time_03 = StageXX_Time_03.GetComponent<Text>();

        _StageXX_Time_01.text = SaveManager.Stage09_Time_01;
        _StageXX_Time_02.text = SaveManager.Stage09_Time_02;
        _StageXX_Time_03.text = SaveManager.Stage09_Time_03;

        //stage10
        StageXX_Time_01 = ScrollContent.transform.Find("Stage10/Score_01").gameObject;
        StageXX_Time_02 = ScrollContent.transform.Find("Stage10/Score_02").gameObject;
        StageXX_Time_03 = ScrollContent.transform.Find("Stage10/Score_03").gameObject;

        _StageXX_Time_01 = StageXX_Time_01.GetComponent<Text>();
        _StageXX_Time_02 = StageXX_Time_02.GetComponent<Text>();
        _StageXX_Time_03 = StageXX_Time_03.GetComponent<Text>();

        _StageXX_Time_01.text = SaveManager.Stage10_Time_01;
        _StageXX_Time_02.text = SaveManager.Stage10_Time_02;
        _StageXX_Time_03.text = SaveManager.Stage10_Time_03;

        //stage11
        StageXX_Time_01 = ScrollContent.transform.Find("Stage11/Score_01").gameObject;
        StageXX_Time_02 = ScrollContent.transform.Find("Stage11/Score_02").gameObject;
        StageXX_Time_03 = ScrollContent.transform.Find("Stage11/Score_03").gameObject;

        _StageXX_Time_01 = StageXX_Time_01.GetComponent<Text>();
        _StageXX_Time_02 = StageXX_Time_02.GetComponent<Text>();
        _StageXX_Time_03 = StageXX_Time_03.GetComponent<Text>();

        _StageXX_Time_01.text = SaveManager.Stage11_Time_01;
        _StageXX_Time_02.text = SaveManager.Stage11_Time_02;
        _StageXX_Time_03.text = SaveManager.Stage11_Time_03;

        //stage12
        StageXX_Time_01 = ScrollContent.transform.Find("Stage12/Score_01").gameObject;
        StageXX_Time_02 = ScrollContent.transform.Find("Stage12/Score_02").gameObject;
        StageXX_Time_03 = ScrollContent.transform.Find("Stage12/Score_03").gameObject;

        _StageXX_Time_01 = StageXX_Time_01.GetComponent<Text>();
        _StageXX_Time_02 = StageXX_Time_02.GetComponent<Text>();
        _StageXX_Time_03 = StageXX_Time_03.GetComponent<Text>();

        _StageXX_Time_01.text = SaveManager.Stage12_Time_01;
        _StageXX_Time_02.text = SaveManager.Stage12_Time_02;
        _StageXX_Time_03.text = SaveManager.Stage12_Time_03;

        //stage13
        StageXX_Time_01 = ScrollContent.transform.Find("Stage13/Score_01").gameObject;
        StageXX_Time_02 = ScrollContent.transform.Find("Stage13/Score_02").gameObject;
        StageXX_Time_03 = ScrollContent.transform.Find("Stage13/Score_03").gameObject;

        _StageXX_Time_01 = StageXX_Time_01.GetComponent<Text>();
        _StageXX_Time_02 = StageXX_Time_02.GetComponent<Text>();
        _StageXX_Time_03 = StageXX_Time_03.GetComponent<Text>();

        _StageXX_Time_01.text = SaveManager.Stage13_Time_01;
        _StageXX_Time_02.text = SaveManager.Stage13_Time_02;
        _StageXX_Time_03.text = SaveManager.Stage13_Time_03;

        //stage14
        StageXX_Time_01 = ScrollContent.transform.Find("Stage14/Score_01").gameObject;
        StageXX_Time_02 = ScrollContent.transform.Find("Stage14/Score_02").gameObject;
        StageXX_Time_03 = ScrollContent.transform.Find("Stage14/Score_03").gameObject;

        _StageXX_Time_01 = StageXX_Time_01.GetComponent<Text>();
        _StageXX_Time_02 = StageXX_Time_02.GetComponent<Text>();
        _StageXX_Time_03 = StageXX_Time_03.GetComponent<Text>();

        _StageXX_Time_01.text = SaveManager.Stage14_Time_01;
        _StageXX_Time_02.text = SaveManager.Stage14_Time_02;
        _StageXX_Time_03.text = SaveManager.Stage14_Time_03;

        //stage15
        StageXX_Time_01 = ScrollContent.transform.Find("Stage15/Score_01").gameObject;
        StageXX_Time_02 = ScrollContent.transform.Find("Stage15/Score_02").gameObject;
        StageXX_Time_03 = ScrollContent.transform.Find("Stage15/Score_03").gameObject;

        _StageXX_Time_01 = StageXX_Time_01.GetComponent<Text>();
        _StageXX_Time_02 = StageXX_Time_02.GetComponent<Text>();
        _StageXX_Time_03 = StageXX_Time_03.GetComponent<Text>();

        _StageXX_Time_01.text = SaveManager.Stage15_Time_01;
        _StageXX_Time_02.text = SaveManager.Stage15_Time_02;
        _StageXX_Time_03.text = SaveManager.Stage15_Time_03;

        //stage16
        StageXX_Time_01 = ScrollContent.transform.Find("Stage16/Score_01").gameObject;
        StageXX_Time_02 = ScrollContent.transform.Find("Stage16/Score_02").gameObject;
        StageXX_Time_03 = ScrollContent.transform.Find("Stage16/Score_03").gameObject;

        _StageXX_Time_01 = StageXX_Time_01.GetComponent<Text>();
        _StageXX_Time_02 = StageXX_Time_02.GetComponent<Text>();
        _StageXX_Time_03 = StageXX_Time_03.GetComponent<Text>();

        _StageXX_Time_01.text = SaveManager.Stage16_Time_01;
        _StageXX_Time_02.text = SaveManager.Stage16_Time_02;
        _StageXX_Time_03.text = SaveManager.Stage16_Time_03;
    }


    //フェードアウト
    void FadeOut()
    {
        //１秒を基準に何秒カウントダウンしたか(残りカウント)÷全体の秒
        float alpha = OutRemainTime / fadeOutTime;

        //０になったら0をキープする
        if (alpha <= 0) { alpha = 0; }
        // Only alpha is replaced, so the overlay keeps the RGB color set on the Image.
        Color panelColor = _FadeBlack.color;
        panelColor.a = alpha;
        _FadeBlack.color = panelColor;
    }

    //フェードイン
    void FadeIn()
    {
        //０になったら0をキープする
        if (InRemainTime <= 0) { InRemainTime = 0; }

        //１秒を基準に何秒カウントダウンしたか(残りカウント)÷全体の秒
        //1秒 - １秒を基準に何秒カウントダウンしたか(残りカウント)÷全体の秒
        float alpha = 1 - (InRemainTime / fadeInTime);
        Color panelColor = _FadeBlack.color;
        panelColor.a = alpha;
        _FadeBlack.color = panelColor;
    }

    /// <summary>
    /// Which block acts depends only on fadeFlag; they test 0 and 2, so at most one acts per frame.
    /// </summary>
    void Update()
    {
        // Captured before this frame's fade step, so the end checks below see the previous frame's
        // alpha and switch one frame after the fade reaches its end.
        Color c = _FadeBlack.color;

        //条件満たしたらフェードアウトする
        if (fadeFlag == 0)
        {
            // The timer only falls while the flag is 0, so any other value freezes the fade-out
            // where it is.
            OutRemainTime -= Time.deltaTime;

            FadeOut();
            if (c.a <= 0)
            {
                // Flag 1 matches no branch, which leaves the page idle with the overlay off until
                // the flag is set to 2.
                fadeFlag = 1;
                FadeBlack.gameObject.SetActive(false);
            }
        }

        //画面の上下どちらかにスワイプでメインメニューへ
        if (fadeFlag == 2)
        {
            // Turned back on because state 0 switched it off; otherwise the fade-in would not be
            // drawn.
            FadeBlack.gameObject.SetActive(true);

            // The flag stays 2, so once alpha reaches 1 the main-menu call below runs again on
            // each later frame of this state.
            InRemainTime -= Time.deltaTime;

            //フェードイン
            FadeIn();

            //フェードインが終わったら
            if (c.a == 1)
            {
                //シーン遷移
                SC.BackToMainMenu();
            }
        }
    }
}
