/*
 * Drives a two-page horizontal flick menu: dragging moves the content sideways, and on release the
 * direction, distance and duration of the gesture decide whether an iTween animation snaps it to
 * the next page, the previous page or back to the current one. At start it looks up the menu
 * objects, has the SaveManager load data, and writes the stored Easy, Normal and Hard high scores
 * into five text labels under each difficulty of the Story page. OnBeginDrag records where and
 * when the touch began, and OnDrag and OnEndDrag measure the current pointer against that point.
 * nowPanel (0 or 1) and iTweenMoving are the shared state: each scroll method sets iTweenMoving,
 * iTween feeds interpolated x values to OnUpdatePos, and OnCompleteHandler clears the flag when
 * the tween ends.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// The three drag interfaces make the EventSystem call OnBeginDrag, then OnDrag per pointer move,
/// then OnEndDrag, so the start position and time are always set before the other two read them.
/// </summary>
public class FlickMenuController3 : MonoBehaviour, IDragHandler, IBeginDragHandler, IEndDragHandler
{
    #region ゲームオブジェクト・変数

    /// <summary>セーブマネージャー</summary>
    private SaveManager SM;

    /// <summary>演奏シーンオブジェクトコンポーネント（ゲームオブジェクト）</summary>
    private GameObject FlickContent;

    /// <summary>ストーリー演奏シーンオブジェクトコンポーネント（ゲームオブジェクト）</summary>
    private GameObject Page_Story;

    /// <summary>簡単_ストーリー演奏シーンオブジェクトコンポーネント（ゲームオブジェクト）</summary>
    private GameObject Story_Easy;

    /// <summary>普通_ストーリー演奏シーンオブジェクトコンポーネント（ゲームオブジェクト）</summary>
    private GameObject Story_Normal;

    /// <summary>難しい_ストーリー演奏シーンオブジェクトコンポーネント（ゲームオブジェクト）</summary>
    private GameObject Story_Hard;

    /// <summary>
    /// The same five fields are reused for each difficulty in turn, so after StoryScoreInput they
    /// point at the Hard labels.
    /// </summary>
    private GameObject Story_Score_01, Story_Score_02, Story_Score_03, Story_Score_04, Story_Score_05;

    /// <summary>
    /// Text components of the five score objects; like the objects, they end up holding the Hard
    /// labels.
    /// </summary>
    private Text _Story_Score_01, _Story_Score_02, _Story_Score_03, _Story_Score_04, _Story_Score_05;

    /// <summary>画面をタッチした座標</summary>
    private Vector2 touchStartPos, touchEndPos;

    /// <summary>スワイプしていないときのx座標</summary>
    private Vector2 FlickContent_pos, FlickContent_pos2;

    /// <summary>現在表示している画面番号</summary>
    public int nowPanel;

    /// <summary>画面の限界値</summary>
    private int PanelMax;

    /// <summary>見えている画面のx座標</summary>
    private float page_posX;

    /// <summary>現在の移動判定</summary>
    private bool iTweenMoving;

    /// <summary>タッチ時間</summary>
    private float starttime, endtime;

    /// <summary>タッチの反応距離</summary>
    private float FlickDistance;

    /// <summary>タッチの判定角度</summary>
    public float rot;

    /// <summary>
    /// Pointer displacement, end minus start; its x sign picks the swipe direction and its angle
    /// filters out mostly vertical drags.
    /// </summary>
    private Vector2 SabunPos = new Vector2();

    #endregion ゲームオブジェクト・変数

    #region 座標設定

    /// <summary>画面の座標指定</summary>
    private float page01_posX = -400; // 1枚目

    /// <summary>
    /// Equals page01_posX minus page_Width (-400 - 950 = -1350), matching the target that
    /// ScrollPanelToLeft computes for panel 1.
    /// </summary>
    private float page02_posX = -1350; // 2枚目

    /// <summary>1画面の幅</summary>
    private float page_Width = 950;

    /// <summary>最大の復帰ポジション</summary>
    private float page_Right_Max;

    /// <summary>
    /// Set in StoryScoreInput to -200 and -1550; past either, OnDrag moves the content at 0.2 of
    /// the finger movement instead of 0.5.
    /// </summary>
    private float page_Flick_Limiter_Right;
    private float page_Flick_Limiter_Left;

    #endregion 座標設定

    // Use this for initialization
    private void Start()
    {
        // A SaveManager must exist in the scene, since Start calls its load methods right after.
        SM = FindObjectOfType(typeof(SaveManager)) as SaveManager;

        // Both lookups use an absolute hierarchy path, so the canvas and content names must match
        // exactly or Find returns null and the .gameObject access throws.
        FlickContent = GameObject.Find("/CanvasFlick/FlickMenuContent").gameObject;
        Page_Story = GameObject.Find("/CanvasFlick/FlickMenuContent").transform.Find("Story").gameObject;

        Story_Easy = Page_Story.transform.Find("Easy").gameObject;
        Story_Normal = Page_Story.transform.Find("Normal").gameObject;
        Story_Hard = Page_Story.transform.Find("Hard").gameObject;

        // These loads run before StoryScoreInput reads SaveManager's static high-score strings.
        SM.LoadData2();
        SM.FreeModeLoadData();

        StoryScoreInput();

        // Prepares iTween on this object, which every ValueTo call later targets.
        iTween.Init(this.gameObject);
    }

    /// <summary>
    /// Besides filling the score labels, this sets the page bounds and limiters that OnDrag and the
    /// scroll methods rely on, so it has to run before any drag is handled.
    /// </summary>
    private void StoryScoreInput()
    {
        Story_Score_01 = Story_Easy.transform.Find("Score_01").gameObject;
        Story_Score_02 = Story_Easy.transform.Find("Score_02").gameObject;
        Story_Score_03 = Story_Easy.transform.Find("Score_03").gameObject;
        Story_Score_04 = Story_Easy.transform.Find("Score_04").gameObject;
        Story_Score_05 = Story_Easy.transform.Find("Score_05").gameObject;

        _Story_Score_01 = Story_Score_01.GetComponent<Text>();
        _Story_Score_02 = Story_Score_02.GetComponent<Text>();
        _Story_Score_03 = Story_Score_03.GetComponent<Text>();
        _Story_Score_04 = Story_Score_04.GetComponent<Text>();
        _Story_Score_05 = Story_Score_05.GetComponent<Text>();

        // Each difficulty repeats the same three steps: find Score_01..05 under its node, take
        // their Text, and copy the matching static string in.
        _Story_Score_01.text = SaveManager.Easy_HighScore_01;
        _Story_Score_02.text = SaveManager.Easy_HighScore_02;
        _Story_Score_03.text = SaveManager.Easy_HighScore_03;
        _Story_Score_04.text = SaveManager.Easy_HighScore_04;
        _Story_Score_05.text = SaveManager.Easy_HighScore_05;

        Story_Score_01 = Story_Normal.transform.Find("Score_01").gameObject;
        Story_Score_02 = Story_Normal.transform.Find("Score_02").gameObject;
        Story_Score_03 = Story_Normal.transform.Find("Score_03").gameObject;
        Story_Score_04 = Story_Normal.transform.Find("Score_04").gameObject;
        Story_Score_05 = Story_Normal.transform.Find("Score_05").gameObject;

        _Story_Score_01 = Story_Score_01.GetComponent<Text>();
        _Story_Score_02 = Story_Score_02.GetComponent<Text>();
        _Story_Score_03 = Story_Score_03.GetComponent<Text>();
        _Story_Score_04 = Story_Score_04.GetComponent<Text>();
        _Story_Score_05 = Story_Score_05.GetComponent<Text>();

        _Story_Score_01.text = SaveManager.Normal_HighScore_01;
        _Story_Score_02.text = SaveManager.Normal_HighScore_02;
        _Story_Score_03.text = SaveManager.Normal_HighScore_03;
        _Story_Score_04.text = SaveManager.Normal_HighScore_04;
        _Story_Score_05.text = SaveManager.Normal_HighScore_05;

        Story_Score_01 = Story_Hard.transform.Find("Score_01").gameObject;
        Story_Score_02 = Story_Hard.transform.Find("Score_02").gameObject;
        Story_Score_03 = Story_Hard.transform.Find("Score_03").gameObject;
        Story_Score_04 = Story_Hard.transform.Find("Score_04").gameObject;
        Story_Score_05 = Story_Hard.transform.Find("Score_05").gameObject;

        _Story_Score_01 = Story_Score_01.GetComponent<Text>();
        _Story_Score_02 = Story_Score_02.GetComponent<Text>();
        _Story_Score_03 = Story_Score_03.GetComponent<Text>();
        _Story_Score_04 = Story_Score_04.GetComponent<Text>();
        _Story_Score_05 = Story_Score_05.GetComponent<Text>();

        _Story_Score_01.text = SaveManager.Hard_HighScore_01;
        _Story_Score_02.text = SaveManager.Hard_HighScore_02;
        _Story_Score_03.text = SaveManager.Hard_HighScore_03;
        _Story_Score_04.text = SaveManager.Hard_HighScore_04;
        _Story_Score_05.text = SaveManager.Hard_HighScore_05;


        // The rightmost page is page 2 at -1350, and PanelMax 1 means only panels 0 and 1 exist.
        page_Right_Max = page02_posX;

        PanelMax = 1;

        // Limiters sit 200 units beyond each end page: -400 + 200 = -200 and -1350 - 200 = -1550.
        page_Flick_Limiter_Right = page01_posX + 200;
        page_Flick_Limiter_Left = page_Right_Max - 200;
    }

    /// <summary>マウスダウン時（ドラッグ開始）</summary>
    /// <param name="eventData"></param>
    public void OnBeginDrag(PointerEventData eventData)
    {
        //ポジションを取得
        touchStartPos = eventData.position;
        //開始時間を取得
        starttime = Time.time;
    }

    /// <summary>マウスダウン時（ドラッグ終了）</summary>
    /// <param name="eventData"></param>
    public void OnEndDrag(PointerEventData eventData)
    {
        //ポジションを取得
        touchEndPos = eventData.position;
        // The current x is captured here because every scroll method uses FlickContent_pos.x as
        // its tween start.
        FlickContent_pos = FlickContent.transform.localPosition;
        //終了時間を取得
        endtime = Time.time - starttime;
        //動かした距離を計算
        FlickDistance = Vector2.Distance(touchStartPos, touchEndPos);
        //判定用Vector2に右からドラッグした時の距離を入力
        SabunPos.x = (touchEndPos.x) - (touchStartPos.x);
        // Atan2 then gives the angle in degrees, with 0 pointing right and 90 pointing up.
        SabunPos.y = (touchEndPos.y) - (touchStartPos.y);
        //ラジアンを計算して角度に直す
        rot = Mathf.Atan2(SabunPos.y, SabunPos.x) * 180 / Mathf.PI;
        if (rot > 180.0f)
        {
            rot -= 360.0f;
        }
        if (rot < -180.0f)
        {
            rot += 360.0f;
        }
        // A drag between 35 and 145 degrees either way counts as mostly vertical. Setting the
        // distance to 0 keeps the flick thresholds below from ever firing, so it can only snap
        // back or go to an end page.
        if ((rot >= 35 && rot <= 145) || ((rot <= -35 && rot >= -145)))
        {
            FlickDistance = 0;
            // On page 2 at rest, a vertical drag leaves the content where it is and returns
            // without starting any tween.
            if (FlickContent_pos.x == page02_posX)
            {
                SabunPos.x = 0;
                FlickContent.transform.localPosition = new Vector2(FlickContent_pos.x, FlickContent_pos.y);
                return;
            }
        }
        // A positive x difference means the finger moved right, which brings in the page on the
        // left. While a tween is running, neither branch acts.
        if (SabunPos.x > 0)
        {
            //右スワイプ
            if ((!iTweenMoving) && (nowPanel == 0))
            {
                // Already on panel 0, so the content snaps back to -400 and nowPanel does not
                // change.
                ScrollPanelToRight2();
            }
            else if (!iTweenMoving)
            {
                // Two ways to count as a flick: a long drag of at least 150, or a quick one of at
                // least 20 within 0.1 seconds. For example, 60 units in 0.08 s turns the page,
                // while the same 60 in 0.3 s snaps back.
                if (FlickDistance >= 150)
                {
                    //移動距離が150を越したらシーン切り替え
                    ScrollPanelToRight();
                }
                else if (FlickDistance >= 20 && endtime <= 0.1f)
                {
                    // 移動距離 20 以上かつ 0.1秒以下の場合もシーン切り替え
                    ScrollPanelToRight();
                }
                else
                {
                    ScrollPanelToBack();
                }
            }
        }
        else
        {
            //左スワイプ
            if ((!iTweenMoving) && nowPanel == PanelMax)
            {
                // Already on the last panel, so the content returns to page_Right_Max and nowPanel
                // does not change.
                ScrollPanelToLeft2();
            }
            else if (!iTweenMoving)
            {
                if (FlickDistance >= 150)
                {
                    //移動距離が150を越したらシーン切り替え
                    ScrollPanelToLeft();
                }
                else if (FlickDistance >= 20 && endtime <= 0.1f)
                {
                    // 移動距離 20 以上かつ 0.1秒以下の場合もシーン切り替え
                    ScrollPanelToLeft();
                }
                else
                {
                    ScrollPanelToBack();
                }
            }
        }
    }

    /// <summary> ドラッグ中（フリック）</summary>
    /// <param name="eventData"></param>
    public void OnDrag(PointerEventData eventData)
    {
        // Only FlickContent's position is checked against the limiters, but the movement below is
        // applied to this object's own RectTransform.
        FlickContent_pos2 = FlickContent.transform.localPosition;
        /*落差の計算など*/
        endtime = Time.time - starttime;
        //ドラッグした方向によって実行される関数を変更する用Vector2値
        touchEndPos = eventData.position;
        SabunPos.x = (touchEndPos.x) - (touchStartPos.x);
        SabunPos.y = (touchEndPos.y) - (touchStartPos.y);
        // Same angle test as OnEndDrag, so mostly vertical drags do not move the content at all.
        rot = Mathf.Atan2(SabunPos.y, SabunPos.x) * 180 / Mathf.PI;
        if (rot > 180.0f)
        {
            rot -= 360.0f;
        }
        if (rot < -180.0f)
        {
            rot += 360.0f;
        }
        if ((rot >= 35 && rot <= 145) || ((rot <= -35 && rot >= -145)))
        {
            return;
        }
        if ((Mathf.Abs(SabunPos.x) < Mathf.Abs(SabunPos.y)) && nowPanel == 1)
        {
        }
        else if (FlickContent_pos2.x >= page_Flick_Limiter_Right)
        {
            // Beyond the right limiter (x >= -200) the content follows only 20% of the pointer
            // delta, giving resistance past the first page.
            RectTransform myRectTransform = GetComponent<RectTransform>();
            myRectTransform.localPosition += new Vector3(eventData.delta.x * 0.2f, 0f, 0f);
        }
        else if (FlickContent_pos2.x <= page_Flick_Limiter_Left)
        {
            // Beyond the left limiter (x <= -1550) the same 20% damping applies past the last
            // page.
            RectTransform myRectTransform = GetComponent<RectTransform>();
            myRectTransform.localPosition += new Vector3(eventData.delta.x * 0.2f, 0f, 0f);
        }
        else
        {
            RectTransform myRectTransform = GetComponent<RectTransform>();
            // Within the normal range the content moves at half the pointer's speed: a 40-pixel
            // delta moves it 20.
            myRectTransform.localPosition += new Vector3(eventData.delta.x * 0.5f, 0f, 0f);
        }
    }

    /// <summary>
    /// Called by iTween through the "oncomplete" name, which lets OnEndDrag start a new scroll.
    /// </summary>
    private void OnCompleteHandler()
    {
        iTweenMoving = false;
    }

    /// <summary>左の方に画面をスクロールさせる</summary>
    public void ScrollPanelToLeft()
    {
        // No page exists past the last one, so nothing happens and iTweenMoving stays unchanged.
        if (nowPanel == PanelMax)
        {
            return;
        }

        iTweenMoving = true;

        // The target is the next panel's position: from panel 0 it is -400 + 1 × (-950) = -1350.
        // The tween starts from the x captured in OnEndDrag.
        iTween.ValueTo(this.gameObject, iTween.Hash(
            "from", FlickContent_pos.x,
            "to", (page01_posX + ((nowPanel + 1) * (-page_Width))),
            "delay", 0,
            "time", 0.3f,
            "easeType", iTween.EaseType.easeOutBack,
            "onupdatetarget", this.gameObject,
            "oncomplete", "OnCompleteHandler",
            "onupdate", "OnUpdatePos"));
        // nowPanel changes as soon as the tween starts, not when it finishes.
        nowPanel++;
    }

    /// <summary> 右の方に画面をスクロールさせる </summary>
    public void ScrollPanelToRight()
    {
        // Panel 0 is the first page, so there is nothing further right to scroll to.
        if (nowPanel == 0)
        {
            return;
        }

        iTweenMoving = true;

        // From panel 1 the target is -400 + 0 × (-950) = -400, the first page.
        iTween.ValueTo(this.gameObject, iTween.Hash(
            "from", FlickContent_pos.x,
            "to", (page01_posX + ((nowPanel - 1) * (-page_Width))),
            "delay", 0,
            "time", 0.3f,
            "easeType", iTween.EaseType.easeOutBack,
            "onupdatetarget", this.gameObject,
            "oncomplete", "OnCompleteHandler",
            "onupdate", "OnUpdatePos"));
        nowPanel--;
    }

    /// <summary>左の方に最大まで画面をスクロールさせる </summary>
    public void ScrollPanelToLeft2()
    {
        // Unlike ScrollPanelToLeft, this goes straight to page_Right_Max and leaves nowPanel
        // alone. It is used when a left swipe happens on the last page.
        iTweenMoving = true;

        iTween.ValueTo(this.gameObject, iTween.Hash(
            "from", FlickContent_pos.x,
            "to", (page_Right_Max),
            "delay", 0,
            "time", 0.3f,
            "easeType", iTween.EaseType.easeOutBack,
            "onupdatetarget", this.gameObject,
            "oncomplete", "OnCompleteHandler",
            "onupdate", "OnUpdatePos"));
    }

    /// <summary> 右の方に１番目の画面までスクロールさせる </summary>
    public void ScrollPanelToRight2()
    {
        // Returns to -400, the same value as page01_posX, without touching nowPanel.
        iTweenMoving = true;

        iTween.ValueTo(this.gameObject, iTween.Hash(
            "from", FlickContent_pos.x,
            "to", (-400),
            "delay", 0,
            "time", 0.3f,
            "easeType", iTween.EaseType.easeOutBack,
            "onupdatetarget", this.gameObject,
            "oncomplete", "OnCompleteHandler",
            "onupdate", "OnUpdatePos"));
    }

    /// <summary>
    /// Sends the content back to the resting x of the current panel. For a nowPanel other than 0 or
    /// 1, page_posX keeps its previous value.
    /// </summary>
    public void ScrollPanelToBack()
    {
        //nowPanelの値によって帰る座標を変える
        if (nowPanel == 0)
        {
            page_posX = page01_posX;
        }
        else if (nowPanel == 1)
        {
            page_posX = page02_posX;
        }
        //フリックしていない時に戻る方に座標を移動
        iTweenMoving = true;

        iTween.ValueTo(this.gameObject, iTween.Hash(
            "from", FlickContent_pos.x,
            "to", page_posX,
            "delay", 0,
            "time", 0.3f,
            "easeType", iTween.EaseType.easeOutBack,
            "onupdatetarget", this.gameObject,
            "oncomplete", "OnCompleteHandler",
            "onupdate", "OnUpdatePos"));
    }

    /// <summary>
    /// Called each frame by iTween with the eased x. It keeps y as captured in OnEndDrag and
    /// refreshes FlickContent_pos, so the next gesture starts from the latest value. easeOutBack
    /// overshoots the target briefly before settling.
    /// </summary>
    private void OnUpdatePos(float pos)
    {
        FlickContent.transform.localPosition = new Vector2(pos, FlickContent_pos.y);
        FlickContent_pos = FlickContent.transform.localPosition;
    }

    private void Update()
    {
    }
}
