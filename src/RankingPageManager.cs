/*
 * Runs the ranking screen as a float state machine held in fadeFlag, and each Update runs the step
 * that its current value selects. Whole values 1 to 3 bind the player-info Text fields of the
 * Easy, Normal or Hard page and request that difficulty's user ranking from RankingManagerOnline.
 * Values 4 to 6 request that difficulty's ranking list. Each request moves the flag to the next .5
 * value, and nothing in this class moves it on from there. At 7 the black overlay fades out and
 * the flag becomes 8; at 10 it fades back in and the scene returns to the main menu.
 */
using UnityEngine;
using UnityEngine.UI;

//ランキングデータ格納
public class RankingData00
{
    /// <summary>
    /// Readonly, so each value is fixed by the constructor and a row cannot change after it is
    /// built.
    /// </summary>
    public readonly int rankNum;
    public readonly string name;
    public readonly int escape_time;
    public readonly string uuid;

    public RankingData00(int rankNum, string name, int escape_time ,string uuid)
    {
        this.rankNum = rankNum;
        this.name = name;
        this.escape_time = escape_time;
        this.uuid = uuid;
    }
}

//リザルトページの表示に必要なGameObject、Text、Imageをインスペクター上で格納
//リザルトページに入ったら、Fadeを実行
public class RankingPageManager : MonoBehaviour
{
    //Sceneのために必要
    private SceneController SC;

    //ランキングのデータを取得、やりとり
    private RankingManagerOnline RMO;

    // ランキングページ
    //CanvasFlick/FlickMenuContent/Hard <自分のランキング情報含む>
    // ├─PlayerInfo
    // │  ├─PlayerRank
    // │  ├─PlayerName
    // │  └─PlayerTime
    // └─ScrollView
    //Easyランキングデータ表示用
    private GameObject Ranking_Easy;

    //Normalランキングデータ表示用
    private GameObject Ranking_Normal;

    //Hardランキングデータ表示用
    private GameObject Ranking_Hard;

    //Easy,Normal,Hard共通
    //自分ランキング情報用
    private GameObject PlayerInfo;
    private GameObject PlayerRank;
    private GameObject PlayerName;
    private GameObject PlayerTime;

    //GameObjectにアクセス
    public Text _PlayerRank;
    /// <summary>
    /// Public, and reassigned in PlayerInfoSetting to the current page's Text components just
    /// before the user ranking request is sent.
    /// </summary>
    public Text _PlayerName;
    public Text _PlayerTime;

    //CanvasFlick/FlickMenuContent/Hard <自分のランキング情報含む>
    // ├─RankingNo
    // ├─UserRank
    // ├─UserName
    // └─UserTime
    //順位縦一列
    private GameObject RankingNo;

    //ユーザー順位
    private GameObject UserRank;

    //ユーザー名、ユーザーベストスコア
    private GameObject UserName;
    private GameObject UserTime;

    //GameObjectにアクセス
    public Text _UserName;
    public Text _UserRank;
    public Text _UserTime;

    //フェードのためのCanvas、GameObject、
    //CanvasFade
    // └─FadeBlack
    private GameObject CanvasFade;
    private GameObject FadeBlack;

    private Image _FadeBlack;

    //フェードアウトのカウント用
    private float InRemainTime;
    /// <summary>
    /// Counted down from fadeOutTime by Time.deltaTime only while the flag is 7; nothing in this
    /// class resets it, so the fade-out runs once per loaded instance.
    /// </summary>
    private float OutRemainTime;

    //ステートのフラグ
    public float fadeFlag;

    //フェードにかかる時間
    private float fadeOutTime = 0.5f;
    private float fadeInTime = 0.3f;

    // Start is called before the first frame update
    void Start()
    {
        //個々のオブジェクトを探す
        SC = FindObjectOfType(typeof(SceneController)) as SceneController;
        // FindObjectOfType returns null when no such active component exists, and the later calls
        // on RMO or SC would then throw.
        RMO = FindObjectOfType(typeof(RankingManagerOnline)) as RankingManagerOnline;

        CanvasFade = GameObject.Find("/CanvasFade").gameObject;
        FadeBlack = CanvasFade.gameObject.transform.Find("FadeBlack").gameObject;
        FadeBlack.gameObject.SetActive(true);

        Ranking_Easy = GameObject.Find("/CanvasFlick/FlickMenuContent/Easy").gameObject;
        Ranking_Normal = GameObject.Find("/CanvasFlick/FlickMenuContent/Normal").gameObject;
        Ranking_Hard = GameObject.Find("/CanvasFlick/FlickMenuContent/Hard").gameObject;

        // Starts the state machine, so the first Update binds the Easy page and sends the Easy
        // user ranking request.
        fadeFlag = 1;

        _FadeBlack = FadeBlack.GetComponent<Image>();

        InRemainTime = fadeInTime;
        OutRemainTime = fadeOutTime;
    }

    // プレイヤーのランキング情報を表示
    void PlayerInfoSetting()
    {
        //フラグがEasyのページに移動したら今の情報で上書き
        if (fadeFlag == 1f)
        {
            PlayerInfo = Ranking_Easy.transform.Find("PlayerInfo").gameObject;
            PlayerRank = PlayerInfo.transform.Find("PlayerRank").gameObject;
            PlayerName = PlayerInfo.transform.Find("PlayerName").gameObject;
            PlayerTime = PlayerInfo.transform.Find("PlayerTime").gameObject;

            _PlayerRank = PlayerRank.GetComponent<Text>();
            _PlayerName = PlayerName.GetComponent<Text>();
            _PlayerTime = PlayerTime.GetComponent<Text>();

            // Moving to 1.5 at once stops the request from being sent again next frame: 1.5 is
            // still inside the 1 to 3 range that Update checks, but it matches no branch here.
            fadeFlag = 1.5f;

            RMO.ClassName = "STORY_EASY";
            RMO.UserRankingInfo();
        }
        //フラグがNormalのページに移動したら今の情報で上書き
        if (fadeFlag == 2f)
        {
            PlayerInfo = Ranking_Normal.transform.Find("PlayerInfo").gameObject;
            PlayerRank = PlayerInfo.transform.Find("PlayerRank").gameObject;
            PlayerName = PlayerInfo.transform.Find("PlayerName").gameObject;
            PlayerTime = PlayerInfo.transform.Find("PlayerTime").gameObject;

            _PlayerRank = PlayerRank.GetComponent<Text>();
            _PlayerName = PlayerName.GetComponent<Text>();
            _PlayerTime = PlayerTime.GetComponent<Text>();

            fadeFlag = 2.5f;

            RMO.ClassName = "STORY_NORMAL";
            RMO.UserRankingInfo();
        }
        //フラグがHardのページに移動したら今の情報で上書き
        if (fadeFlag == 3f)
        {
            PlayerInfo = Ranking_Hard.transform.Find("PlayerInfo").gameObject;
            PlayerRank = PlayerInfo.transform.Find("PlayerRank").gameObject;
            PlayerName = PlayerInfo.transform.Find("PlayerName").gameObject;
            PlayerTime = PlayerInfo.transform.Find("PlayerTime").gameObject;

            _PlayerRank = PlayerRank.GetComponent<Text>();
            _PlayerName = PlayerName.GetComponent<Text>();
            _PlayerTime = PlayerTime.GetComponent<Text>();

            // 3.5 is outside both ranges tested in Update, so no step runs until the flag is set
            // to 4 from outside this class.
            fadeFlag = 3.5f;

            RMO.ClassName = "STORY_HARD";
            RMO.UserRankingInfo();
        }
    }

    //ランキングデータの情報を表示
    public void RankingDataSetting()
    {
        //Easyランキングのデータを探す
        if (fadeFlag == 4f)
        {
            // As in PlayerInfoSetting, the .5 value makes RankingDataGet run once each time the
            // flag reaches 4, 5 or 6, not on every frame.
            fadeFlag = 4.5f;

            RMO.ClassName = "STORY_EASY";
            RMO.RankingDataGet();
        }
        //Normalランキングのデータを探す
        if (fadeFlag == 5f)
        {
            fadeFlag = 5.5f;

            RMO.ClassName = "STORY_NORMAL";
            RMO.RankingDataGet();
        }
        //Hardランキングのデータを探す
        if (fadeFlag == 6f)
        {
            fadeFlag = 6.5f;

            RMO.ClassName = "STORY_HARD";
            RMO.RankingDataGet();
        }
    }

    //フェードアウト、時間経過とともに、設定したカラー、アルファを0にする
    void FadeOut()
    {
        //１秒を基準に何秒カウントダウンしたか(残りカウント)÷全体の秒
        float alpha = OutRemainTime / fadeOutTime;

        //０になったら0をキープする
        if (alpha <= 0) { alpha = 0; }

        //black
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

        //black
        Color panelColor = _FadeBlack.color;
        panelColor.a = alpha;
        _FadeBlack.color = panelColor;
    }

    // Update is called once per frame
    void Update()
    {
        // Read before any fade step runs, so the end checks below see last frame's alpha and act
        // one frame after the fade reaches 0 or 1.
        Color c = _FadeBlack.color;

        //Easy,normal,Hard、一つ目のステート
        if (this.fadeFlag >= 1f && this.fadeFlag <= 3f)
        {
            //プレイヤーのランキング情報
            PlayerInfoSetting();
        }
        //Easy,normal,Hard、二つ目のステート。
        if (this.fadeFlag >= 4f && this.fadeFlag <= 6f)
        {
            //ランキングデータの書き込み
            RankingDataSetting();
        }
        //通信中のwindow削除、フェードアウト
        if (fadeFlag == 7) 
        {
            // Closes RankingManagerOnline's waiting window whenever one is shown; this is checked
            // on every frame of state 7.
            if(RMO.Err_Window_Type == "Wait")
            {
                RMO.ERR_Destroy2();
            }

            OutRemainTime -= Time.deltaTime;

            FadeOut();
            if (c.a <= 0)
            {
                // No branch handles 8, so the page stays idle with the overlay off until the flag
                // is set to 10 from outside.
                fadeFlag += 1;
                FadeBlack.gameObject.SetActive(false);
            }
        }
        //画面の上下どちらかにスワイプでメインメニューへ
        if (fadeFlag == 10)
        {
            FadeBlack.gameObject.SetActive(true);

            InRemainTime -= Time.deltaTime;

            //フェードイン
            FadeIn();

            //フェードインが終わったら
            if (c.a == 1)
            {
                // This branch never changes the flag, so once alpha is 1 the call repeats on every
                // later frame in state 10.
                SC.BackToMainMenu();
            }
        }
    }
}
