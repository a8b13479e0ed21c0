/*
 * Builds a horizontally paged stage-select strip and snaps it between pages in response to drag
 * gestures. Start places the content at the page for the last played stage. PageCreate then clones
 * one page prefab for each shown stage after the first, fills each page's stage sprites and three
 * stored times from SaveManager, records the last page index and the drag limits, and can mark a
 * new record on the played stage's page. The drag handlers move the object, with more resistance
 * near the ends, and on release choose the next page, the previous one or the current one. The
 * chosen move runs as an iTween value tween whose per-frame callback writes the content's x, while
 * iTweenMoving, cleared by the tween's completion callback, keeps a next or previous snap from
 * starting while one runs; Update makes an active record mark bob up and down.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

/// <summary>
/// Implementing the three drag interfaces makes the UI event system call OnBeginDrag, OnDrag and
/// OnEndDrag on this component, in that order, for a pointer drag over its object.
/// </summary>
public class FlickMenuController2 : MonoBehaviour, IDragHandler, IBeginDragHandler, IEndDragHandler
{
    /// <summary>
    /// Strip that holds the pages. Its local x is what the snap tweens write and what the drag
    /// limits and OnEndDrag read. Start locates it by an absolute scene path and throws if nothing
    /// is found there.
    /// </summary>
    private GameObject FlickContent;    //フリックパネル
    /// <summary>
    /// Template for pages 2 to 16; it is loaded from Resources again before each clone.
    /// </summary>
    private GameObject Prefab_FreeMode_Page;    //フリックパネル
    /// <summary>
    /// StageNo, StageNo_Shadow and StageImage are scratch handles that are reassigned for each
    /// cloned page; after PageCreate they point at the last page's children.
    /// </summary>
    private GameObject StageNo;
    private GameObject StageNo_Shadow;
    private GameObject StageImage;
    /// <summary>
    /// Top3 child of the page being filled; after PageCreate it refers to the last page built.
    /// </summary>
    private GameObject PageXX;
    /// <summary>
    /// Score_01 to Score_03, and their Text components below, are reassigned the same way for each
    /// page, which shows three time strings read from the SaveManager fields for its stage.
    /// </summary>
    private GameObject Score_01;
    private GameObject Score_02;
    private GameObject Score_03;
    /// <summary>
    /// Stays null unless PageCreate reaches the page of the just-played stage with a Ranking_Flag
    /// of 1 or more; Update animates it only when it is non-null. In one PageCreate run at most one
    /// page sets it, since FreeMode_PlayStage equals only one stage number.
    /// </summary>
    private GameObject NewRecord_Mark;

    /// <summary>
    /// Text components that receive the stored time strings; they are overwritten page by page.
    /// </summary>
    private Text _Score_01;
    private Text _Score_02;
    private Text _Score_03;
    //-----------------------
    // 各文字の座標
    private Vector2 NewRecordPos = new Vector2();
    //-----------------------
    // 文字が動く速さ
    private float MoveSpeed = 10f;
    //-----------------------
    // 文字の上下移動の値
    private float Value = 0.8f;
    /// <summary>
    /// Offset added to the mark's y each frame: sin(Time.time * MoveSpeed) * Value, so between -0.8
    /// and 0.8 with the field defaults.
    /// </summary>
    private float NewRecordPosY;
    //-----------------------

    private Sprite[] _StageNo;
    /// <summary>
    /// Screen position where the current drag began; it is compared with touchEndPos to get
    /// direction, distance and vertical drift.
    /// </summary>
    private Vector2 touchStartPos;  //スワイプチェック用の変数 開始抑え位置
    /// <summary>
    /// Screen position where the drag ended, set in OnEndDrag.
    /// </summary>
    private Vector2 touchEndPos;    //スワイプチェック用の変数 開始終わり抑え位置
    /// <summary>
    /// Last known content position. Every snap tween starts from its x, and OnUpdatePos keeps its
    /// y, so OnEndDrag refreshes it before starting any snap.
    /// </summary>
    private Vector2 FlickContent_pos;//フリックパネルの位置
    /// <summary>
    /// Content position read on each OnDrag call to test against the drag limits.
    /// </summary>
    private Vector2 FlickContent_pos2;
    /// <summary>
    /// x holds the signed horizontal movement (positive when the finger moved right); y holds the
    /// vertical movement as an absolute value.
    /// </summary>
    private Vector2 SabunPos = new Vector2();   //終わりと始まりの差分Pos

    /// <summary>
    /// Zero-based index of the centred page: 0 is Page01 and PanelMax is the last page built. Start
    /// sets it to FreeMode_PlayStage minus one without clamping, and the next/previous snaps change
    /// it by one when their tween starts.
    /// </summary>
    public int nowPanel; // 現在表示中のパネル
    /// <summary>
    /// Index of the last page built, set by PageCreate to the number of pages minus one; it stays 0
    /// when only Page01 exists.
    /// </summary>
    private int PanelMax;   //表示する文字の数
    /// <summary>
    /// Content x that centres each page: pageNN_posX = -400 - (NN - 1) * 950, e.g. page03_posX =
    /// -400 - 2 * 950 = -2300. Cloned pages are placed at local x = -pageNN_posX, so when the
    /// content sits at pageNN_posX that page's x relative to the content's parent is 0.
    /// </summary>
    private float page01_posX = -400;
    private float page02_posX = -1350;
    private float page03_posX = -2300;
    private float page04_posX = -3250;
    private float page05_posX = -4200;
    private float page06_posX = -5150;
    private float page07_posX = -6100;
    private float page08_posX = -7050;
    private float page09_posX = -8000;
    private float page10_posX = -8950;
    private float page11_posX = -9900;
    private float page12_posX = -10850;
    private float page13_posX = -11800;
    private float page14_posX = -12750;
    private float page15_posX = -13700;
    private float page16_posX = -14650;
    /// <summary>
    /// Spacing between adjacent page positions. It has to equal the steps in the table above,
    /// because the next/previous snaps compute targets as page01_posX - index * page_Width while
    /// ScrollPanelToBack reads the table directly.
    /// </summary>
    private float page_Width =  950;
    /// <summary>
    /// Target chosen by ScrollPanelToBack; it keeps its previous value when nowPanel is outside
    /// 0..15.
    /// </summary>
    private float page_posX;
    /// <summary>
    /// Content x of the last page built, set by PageCreate. It is the target of ScrollPanelToLeft2
    /// and the base of the left drag limit.
    /// </summary>
    private float page_Right_Max;
    /// <summary>
    /// Drag limits set at the end of PageCreate. Beyond page_Flick_Limiter_Right (first page + 200)
    /// or below page_Flick_Limiter_Left (last page - 200), OnDrag moves the content at a lower
    /// ratio.
    /// </summary>
    private float page_Flick_Limiter_Right = 0;
    private float page_Flick_Limiter_Left = 0;
    /// <summary>
    /// True from the start of a snap tween until OnCompleteHandler runs; while it is set, OnEndDrag
    /// starts no next, previous or end-return snap.
    /// </summary>
    private bool iTweenMoving;  // iTween実行中かどうか
    /// <summary>
    /// Time.time when the drag began.
    /// </summary>
    private float starttime;
    /// <summary>
    /// Drag duration in seconds, from OnBeginDrag to OnEndDrag, not a timestamp.
    /// </summary>
    private float endtime;
    /// <summary>
    /// Straight-line screen distance of the drag, vertical movement included.
    /// </summary>
    private float FlickDistance = 0;

    // Use this for initialization
    void Start()
    {
        // A name beginning with a slash is looked up from a root object, here CanvasFlick. If that
        // path does not exist, reading .gameObject from the null result throws, so Start stops
        // here.
        FlickContent = GameObject.Find("/CanvasFlick/FlickMenuContent").gameObject;
        // Every sprite under that Resources folder goes into one array. PageCreate indexes it with
        // offsets from GameManager.FM_StageXX and FM_StageImageXX, so the array must reach the
        // highest offset used: FM_StageXX + 16 when all sixteen pages are shown.
        _StageNo = Resources.LoadAll<Sprite>("UI/FreeMode/");

        // Opens on the last played stage: stage 3 gives nowPanel 2. With no clamp, a stage number
        // of 0, or one beyond the shown pages, leaves nowPanel outside 0..PanelMax.
        nowPanel = SaveManager.FreeMode_PlayStage - 1;
        //最初の位置をステージの初期位置にする
        FlickContent_pos = FlickContent.transform.localPosition;
        // Shifts the content one page width per index, e.g. nowPanel 2 moves x by -1900. This
        // reaches the table entry for that page only if the content starts at page01_posX.
        FlickContent_pos.x -= nowPanel * page_Width;
        FlickContent.transform.localPosition = FlickContent_pos;

        // Runs after the content is positioned; besides building pages it sets PanelMax and the
        // drag limits that the input handlers depend on.
        PageCreate();

        // Prepares iTween on this object, which later receives the ValueTo tweens and their
        // callbacks.
        iTween.Init(this.gameObject);   // iTweenを初期化
    }

    /// <summary>
    /// Builds the pages in stage order. Each section runs when FreeMode_DispStage reaches its stage
    /// number, so the value works as a count: 5 builds Page01 through Page05 and leaves PanelMax at
    /// 4 and page_Right_Max at -4200. Every section overwrites PanelMax, page_Right_Max and the
    /// shared handles, so the last section that runs decides them. A value of 0 or 1 builds only
    /// Page01; a negative value builds nothing and leaves PanelMax and page_Right_Max at their zero
    /// defaults.
    /// </summary>
    public void PageCreate()
    {
        //ステージ選択ページを作る
        if (SaveManager.FreeMode_DispStage >= 0)
        {
            // Page01 is expected to exist already under this object, so this section only fills
            // its times and record mark; its stage sprites are not set here.
            page_Right_Max = page01_posX;
            PanelMax = 0;
            // Top3 is searched by path from this component's own object.
            PageXX = gameObject.transform.Find("Page01/Top3").gameObject;

            // Top3 holds the three Text children for the three stored times of the stage.
            Score_01 = PageXX.transform.Find("Score_01").gameObject;
            Score_02 = PageXX.transform.Find("Score_02").gameObject;
            Score_03 = PageXX.transform.Find("Score_03").gameObject;
            _Score_01 = Score_01.GetComponent<Text>();
            _Score_02 = Score_02.GetComponent<Text>();
            _Score_03 = Score_03.GetComponent<Text>();
            // The stored strings are shown as they are; no formatting is applied here.
            _Score_01.text = SaveManager.Stage01_Time_01;
            _Score_02.text = SaveManager.Stage01_Time_02;
            _Score_03.text = SaveManager.Stage01_Time_03;

            // Only the page of the stage that was just played can show the mark, and only when
            // Ranking_Flag is 1 or more.
            if (SaveManager.FreeMode_PlayStage == 1 && SaveManager.Ranking_Flag >= 1)
            {
                // Assigning the mark also makes Update's null check pass, which starts the bobbing
                // animation.
                NewRecord_Mark = PageXX.transform.Find("NewRecord").gameObject;
                NewRecord_Mark.gameObject.SetActive(true);

                // Ranks 1, 2 and 3 put the mark at y 40, -25 and -90, 65 units apart, at the same
                // x of 190. A Ranking_Flag above 3 activates the mark without moving it.
                if (SaveManager.Ranking_Flag == 1)
                {
                //1位
                    NewRecord_Mark.transform.localPosition = new Vector2(190f, 40f);
                }
                else if (SaveManager.Ranking_Flag == 2)
                {
                    //2位
                        NewRecord_Mark.transform.localPosition = new Vector2(190f, -25f);
                }
                else if (SaveManager.Ranking_Flag == 3)
                {
                    //3位
                        NewRecord_Mark.transform.localPosition = new Vector2(190f, -90f);
                }
            }
        }
    	// From here each section clones the page prefab for one stage; this one runs when at least
    	// two stages are shown.
    	if (SaveManager.FreeMode_DispStage >= 2)
    	{
    	    // The prefab is reloaded before each clone in this and every later section.
    	    Prefab_FreeMode_Page = (GameObject)Resources.Load("Prefab/FreeMode_Page");
    	    // Created at the origin, then reparented and placed explicitly, so the position passed
    	    // here does not last.
    	    GameObject Page02 = GameObject.Instantiate(Prefab_FreeMode_Page, new Vector3(0, 0, 0), Quaternion.identity);
    	    Page02.name = "Page02";
    	    // SetParent keeps the world position by default, which is why localPosition and
    	    // localScale are set right after.
    	    Page02.transform.SetParent(FlickContent.transform);
    	    // Negating page02_posX gives local x 1350, so the page is centred when the content x
    	    // is -1350 (-1350 + 1350 = 0). Every cloned page uses y -70.
    	    Page02.transform.localPosition = new Vector3(-page02_posX, -70, 0);
    	    // Reparenting can change local scale to keep the world scale, so scale is reset; z
    	    // scale is 0 on every cloned page.
    	    Page02.transform.localScale = new Vector3(1, 1, 0);
    	    // The number and its shadow get the same sprite index.
    	    StageNo = Page02.transform.Find("StageNo").gameObject;
            StageNo_Shadow = Page02.transform.Find("StageNo_Shadow").gameObject;
            // The number sprite index is FM_StageXX + page number (2 here), and the stage image
            // below uses FM_StageImageXX + page number - 1; both depend on the order of the loaded
            // sprite array.
            StageNo.GetComponent<Image>().sprite = _StageNo[GameManager.FM_StageXX + 2];
            StageNo_Shadow.GetComponent<Image>().sprite = _StageNo[GameManager.FM_StageXX + 2];
            StageImage = Page02.transform.Find("BG/Stage_Image").gameObject;
            StageImage.GetComponent<Image>().sprite = _StageNo[GameManager.FM_StageImageXX + 1];
            // Per-page placement of the stage image inside BG; it differs on each page that sets
            // it.
            StageImage.transform.localPosition = new Vector3(340, -100, 0);

            // Marks this page as the current last one: left snaps stop here and the left drag
            // limit is derived from it unless a later section runs.
            page_Right_Max = page02_posX;
            PanelMax = 1;
            // This search starts at this component's object, while the clone was parented to
            // FlickContent, so the path resolves to the clone when this component sits on
            // FlickContent.
            PageXX = gameObject.transform.Find("Page02/Top3").gameObject;

            Score_01 = PageXX.transform.Find("Score_01").gameObject;
            Score_02 = PageXX.transform.Find("Score_02").gameObject;
            Score_03 = PageXX.transform.Find("Score_03").gameObject;
            _Score_01 = Score_01.GetComponent<Text>();
            _Score_02 = Score_02.GetComponent<Text>();
            _Score_03 = Score_03.GetComponent<Text>();
            // Three stored times for stage 2.
            _Score_01.text = SaveManager.Stage02_Time_01;
            _Score_02.text = SaveManager.Stage02_Time_02;
            _Score_03.text = SaveManager.Stage02_Time_03;

            // The mark goes on this page only when the just-played stage is 2.
            if (SaveManager.FreeMode_PlayStage == 2 && SaveManager.Ranking_Flag >= 1)
            { 
                NewRecord_Mark = PageXX.transform.Find("NewRecord").gameObject;
                NewRecord_Mark.gameObject.SetActive(true);

                if (SaveManager.Ranking_Flag == 1)
                {
                //1位
                    NewRecord_Mark.transform.localPosition = new Vector2(190f, 40f);
                }
                else if (SaveManager.Ranking_Flag == 2)
                {
                    //2位
                        NewRecord_Mark.transform.localPosition = new Vector2(190f, -25f);
                }
                else if (SaveManager.Ranking_Flag == 3)
                {
                    //3位
                        NewRecord_Mark.transform.localPosition = new Vector2(190f, -90f);
                }
            }
        }
    	// Stage 3 page, built when at least three stages are shown: local x 2300, number sprite
    	// FM_StageXX + 3, image FM_StageImageXX + 2 at (350, -170), then PanelMax 2 and
    	// page_Right_Max -2300 unless a later section overwrites them.
    	if (SaveManager.FreeMode_DispStage >= 3)
    	{
    	    Prefab_FreeMode_Page = (GameObject)Resources.Load("Prefab/FreeMode_Page");
    	    GameObject Page03 = GameObject.Instantiate(Prefab_FreeMode_Page, new Vector3(0, 0, 0), Quaternion.identity);
    	    Page03.name = "Page03";
    	    Page03.transform.SetParent(FlickContent.transform);
    	    Page03.transform.localPosition = new Vector3(-page03_posX, -70, 0);
    	    Page03.transform.localScale = new Vector3(1, 1, 0);
    	    StageNo = Page03.transform.Find("StageNo").gameObject;
            StageNo_Shadow = Page03.transform.Find("StageNo_Shadow").gameObject;
            StageNo.GetComponent<Image>().sprite = _StageNo[GameManager.FM_StageXX + 3];
            StageNo_Shadow.GetComponent<Image>().sprite = _StageNo[GameManager.FM_StageXX + 3];
            StageImage = Page03.transform.Find("BG/Stage_Image").gameObject;
            StageImage.GetComponent<Image>().sprite = _StageNo[GameManager.FM_StageImageXX + 2];
            StageImage.transform.localPosition = new Vector3(350, -170, 0);

            page_Right_Max = page03_posX;
            PanelMax = 2;
            // Found by the name assigned just above, so that name and this path must stay
            // identical.
            PageXX = gameObject.transform.Find("Page03/Top3").gameObject;

            Score_01 = PageXX.transform.Find("Score_01").gameObject;
            Score_02 = PageXX.transform.Find("Score_02").gameObject;
            Score_03 = PageXX.transform.Find("Score_03").gameObject;
            _Score_01 = Score_01.GetComponent<Text>();
            _Score_02 = Score_02.GetComponent<Text>();
            _Score_03 = Score_03.GetComponent<Text>();
            // Three stored times for stage 3.
            _Score_01.text = SaveManager.Stage03_Time_01;
            _Score_02.text = SaveManager.Stage03_Time_02;
            _Score_03.text = SaveManager.Stage03_Time_03;

            // The mark goes on this page only for a just-played stage 3.
            if (SaveManager.FreeMode_PlayStage == 3 && SaveManager.Ranking_Flag >= 1)
            {
                NewRecord_Mark = PageXX.transform.Find("NewRecord").gameObject;
                NewRecord_Mark.gameObject.SetActive(true);

                if (SaveManager.Ranking_Flag == 1)
                {
                //1位
                    NewRecord_Mark.transform.localPosition = new Vector2(190f, 40f);
                }
                else if (SaveManager.Ranking_Flag == 2)
                {
                    //2位
                        NewRecord_Mark.transform.localPosition = new Vector2(190f, -25f);
                }
                else if (SaveManager.Ranking_Flag == 3)
                {
                    //3位
                        NewRecord_Mark.transform.localPosition = new Vector2(190f, -90f);
                }
            }
        }
        // Stage 4 page: local x 3250, number sprite FM_StageXX + 4, image FM_StageImageXX + 3 at
        // (-30, -175), then PanelMax 3 and page_Right_Max -3250.
        if (SaveManager.FreeMode_DispStage >= 4)
    	{
    	    Prefab_FreeMode_Page = (GameObject)Resources.Load("Prefab/FreeMode_Page");
    	    GameObject Page04 = GameObject.Instantiate(Prefab_FreeMode_Page, new Vector3(0, 0, 0), Quaternion.identity);
    	    Page04.name = "Page04";
    	    Page04.transform.SetParent(FlickContent.transform);
    	    Page04.transform.localPosition = new Vector3(-page04_posX, -70, 0);
    	    Page04.transform.localScale = new Vector3(1, 1, 0);
    	    StageNo = Page04.transform.Find("StageNo").gameObject;
            StageNo_Shadow = Page04.transform.Find("StageNo_Shadow").gameObject;
            StageNo.GetComponent<Image>().sprite = _StageNo[GameManager.FM_StageXX + 4];
            StageNo_Shadow.GetComponent<Image>().sprite = _StageNo[GameManager.FM_StageXX + 4];
            StageImage = Page04.transform.Find("BG/Stage_Image").gameObject;
            StageImage.GetComponent<Image>().sprite = _StageNo[GameManager.FM_StageImageXX + 3];
            StageImage.transform.localPosition = new Vector3(-30, -175, 0);

            page_Right_Max = page04_posX;
            PanelMax = 3;
            PageXX = gameObject.transform.Find("Page04/Top3").gameObject;

            Score_01 = PageXX.transform.Find("Score_01").gameObject;
            Score_02 = PageXX.transform.Find("Score_02").gameObject;
            Score_03 = PageXX.transform.Find("Score_03").gameObject;
            _Score_01 = Score_01.GetComponent<Text>();
            _Score_02 = Score_02.GetComponent<Text>();
            _Score_03 = Score_03.GetComponent<Text>();
            // Three stored times for stage 4.
            _Score_01.text = SaveManager.Stage04_Time_01;
            _Score_02.text = SaveManager.Stage04_Time_02;
            _Score_03.text = SaveManager.Stage04_Time_03;

            if (SaveManager.FreeMode_PlayStage == 4 && SaveManager.Ranking_Flag >= 1)
            {
                NewRecord_Mark = PageXX.transform.Find("NewRecord").gameObject;
                NewRecord_Mark.gameObject.SetActive(true);

                if (SaveManager.Ranking_Flag == 1)
                {
                //1位
                    NewRecord_Mark.transform.localPosition = new Vector2(190f, 40f);
                }
                else if (SaveManager.Ranking_Flag == 2)
                {
                    //2位
                        NewRecord_Mark.transform.localPosition = new Vector2(190f, -25f);
                }
                else if (SaveManager.Ranking_Flag == 3)
                {
                    //3位
                        NewRecord_Mark.transform.localPosition = new Vector2(190f, -90f);
                }
            }
        }
        // Stage 5 page: local x 4200, number sprite FM_StageXX + 5, image FM_StageImageXX + 4,
        // then PanelMax 4 and page_Right_Max -4200.
        if (SaveManager.FreeMode_DispStage >= 5)
    	{
    	    Prefab_FreeMode_Page = (GameObject)Resources.Load("Prefab/FreeMode_Page");
    	    GameObject Page05 = GameObject.Instantiate(Prefab_FreeMode_Page, new Vector3(0, 0, 0), Quaternion.identity);
    	    Page05.name = "Page05";
    	    Page05.transform.SetParent(FlickContent.transform);
    	    Page05.transform.localPosition = new Vector3(-page05_posX, -70, 0);
    	    Page05.transform.localScale = new Vector3(1, 1, 0);
    	    StageNo = Page05.transform.Find("StageNo").gameObject;
            StageNo_Shadow = Page05.transform.Find("StageNo_Shadow").gameObject;
            StageNo.GetComponent<Image>().sprite = _StageNo[GameManager.FM_StageXX + 5];
            StageNo_Shadow.GetComponent<Image>().sprite = _StageNo[GameManager.FM_StageXX + 5];
            StageImage = Page05.transform.Find("BG/Stage_Image").gameObject;
            // No localPosition is set for this image, so it keeps the prefab's placement.
            StageImage.GetComponent<Image>().sprite = _StageNo[GameManager.FM_StageImageXX + 4];

            page_Right_Max = page05_posX;
            PanelMax = 4;
            PageXX = gameObject.transform.Find("Page05/Top3").gameObject;

            Score_01 = PageXX.transform.Find("Score_01").gameObject;
            Score_02 = PageXX.transform.Find("Score_02").gameObject;
            Score_03 = PageXX.transform.Find("Score_03").gameObject;
            _Score_01 = Score_01.GetComponent<Text>();
            _Score_02 = Score_02.GetComponent<Text>();
            _Score_03 = Score_03.GetComponent<Text>();
            _Score_01.text = SaveManager.Stage05_Time_01;
            _Score_02.text = SaveManager.Stage05_Time_02;
            _Score_03.text = SaveManager.Stage05_Time_03;

            // The mark goes on this page only for a just-played stage 5.
            if (SaveManager.FreeMode_PlayStage == 5 && SaveManager.Ranking_Flag >= 1)
            {
                NewRecord_Mark = PageXX.transform.Find("NewRecord").gameObject;
                NewRecord_Mark.gameObject.SetActive(true);

                if (SaveManager.Ranking_Flag == 1)
                {
                //1位
                    NewRecord_Mark.transform.localPosition = new Vector2(190f, 40f);
                }
                else if (SaveManager.Ranking_Flag == 2)
                {
                    //2位
                        NewRecord_Mark.transform.localPosition = new Vector2(190f, -25f);
                }
                else if (SaveManager.Ranking_Flag == 3)
                {
                    //3位
                        NewRecord_Mark.transform.localPosition = new Vector2(190f, -90f);
                }
            }
        }
        // Stage 6 page: local x 5150, number sprite FM_StageXX + 6, image FM_StageImageXX + 5 at
        // (0, -75), then PanelMax 5 and page_Right_Max -5150.
        if (SaveManager.FreeMode_DispStage >= 6)
    	{
    	    Prefab_FreeMode_Page = (GameObject)Resources.Load("Prefab/FreeMode_Page");
    	    GameObject Page06 = GameObject.Instantiate(Prefab_FreeMode_Page, new Vector3(0, 0, 0), Quaternion.identity);
    	    Page06.name = "Page06";
    	    Page06.transform.SetParent(FlickContent.transform);
    	    Page06.transform.localPosition = new Vector3(-page06_posX, -70, 0);
    	    Page06.transform.localScale = new Vector3(1, 1, 0);
    	    StageNo = Page06.transform.Find("StageNo").gameObject;
            StageNo_Shadow = Page06.transform.Find("StageNo_Shadow").gameObject;
            StageNo.GetComponent<Image>().sprite = _StageNo[GameManager.FM_StageXX + 6];
            StageNo_Shadow.GetComponent<Image>().sprite = _StageNo[GameManager.FM_StageXX + 6];
            StageImage = Page06.transform.Find("BG/Stage_Image").gameObject;
            StageImage.GetComponent<Image>().sprite = _StageNo[GameManager.FM_StageImageXX + 5];
            StageImage.transform.localPosition = new Vector3(0, -75, 0);

            page_Right_Max = page06_posX;
            PanelMax = 5;
            PageXX = gameObject.transform.Find("Page06/Top3").gameObject;

            Score_01 = PageXX.transform.Find("Score_01").gameObject;
            Score_02 = PageXX.transform.Find("Score_02").gameObject;
            Score_03 = PageXX.transform.Find("Score_03").gameObject;
            _Score_01 = Score_01.GetComponent<Text>();
            _Score_02 = Score_02.GetComponent<Text>();
            _Score_03 = Score_03.GetComponent<Text>();
            // Three stored times for stage 6.
            _Score_01.text = SaveManager.Stage06_Time_01;
            _Score_02.text = SaveManager.Stage06_Time_02;
            _Score_03.text = SaveManager.Stage06_Time_03;

            if (SaveManager.FreeMode_PlayStage == 6 && SaveManager.Ranking_Flag >= 1)
            {
                NewRecord_Mark = PageXX.transform.Find("NewRecord").gameObject;
                NewRecord_Mark.gameObject.SetActive(true);

                if (SaveManager.Ranking_Flag == 1)
                {
                //1位
                    NewRecord_Mark.transform.localPosition = new Vector2(190f, 40f);
                }
                else if (SaveManager.Ranking_Flag == 2)
                {
                    //2位
                        NewRecord_Mark.transform.localPosition = new Vector2(190f, -25f);
                }
                else if (SaveManager.Ranking_Flag == 3)
                {
                    //3位
                        NewRecord_Mark.transform.localPosition = new Vector2(190f, -90f);
                }
            }
        }
        // Stage 7 page: local x 6100, number sprite FM_StageXX + 7, image FM_StageImageXX + 6 at
        // (205, -365), then PanelMax 6 and page_Right_Max -6100.
        if (SaveManager.FreeMode_DispStage >= 7)
    	{
    	    Prefab_FreeMode_Page = (GameObject)Resources.Load("Prefab/FreeMode_Page");
    	    GameObject Page07 = GameObject.Instantiate(Prefab_FreeMode_Page, new Vector3(0, 0, 0), Quaternion.identity);
    	    Page07.name = "Page07";
    	    Page07.transform.SetParent(FlickContent.transform);
    	    Page07.transform.localPosition = new Vector3(-page07_posX, -70, 0);
    	    Page07.transform.localScale = new Vector3(1, 1, 0);
    	    StageNo = Page07.transform.Find("StageNo").gameObject;
            StageNo_Shadow = Page07.transform.Find("StageNo_Shadow").gameObject;
            StageNo.GetComponent<Image>().sprite = _StageNo[GameManager.FM_StageXX + 7];
            StageNo_Shadow.GetComponent<Image>().sprite = _StageNo[GameManager.FM_StageXX + 7];
            StageImage = Page07.transform.Find("BG/Stage_Image").gameObject;
            StageImage.GetComponent<Image>().sprite = _StageNo[GameManager.FM_StageImageXX + 6];
            StageImage.transform.localPosition = new Vector3(205, -365, 0);

            page_Right_Max = page07_posX;
            PanelMax = 6;
            PageXX = gameObject.transform.Find("Page07/Top3").gameObject;

            Score_01 = PageXX.transform.Find("Score_01").gameObject;
            Score_02 = PageXX.transform.Find("Score_02").gameObject;
            Score_03 = PageXX.transform.Find("Score_03").gameObject;
            _Score_01 = Score_01.GetComponent<Text>();
            _Score_02 = Score_02.GetComponent<Text>();
            _Score_03 = Score_03.GetComponent<Text>();
            // Three stored times for stage 7.
            _Score_01.text = SaveManager.Stage07_Time_01;
            _Score_02.text = SaveManager.Stage07_Time_02;
            _Score_03.text = SaveManager.Stage07_Time_03;

            if (SaveManager.FreeMode_PlayStage == 7 && SaveManager.Ranking_Flag >= 1)
            {
                NewRecord_Mark = PageXX.transform.Find("NewRecord").gameObject;
                NewRecord_Mark.gameObject.SetActive(true);

                if (SaveManager.Ranking_Flag == 1)
                {
                //1位
                    NewRecord_Mark.transform.localPosition = new Vector2(190f, 40f);
                }
                else if (SaveManager.Ranking_Flag == 2)
                {
                    //2位
                        NewRecord_Mark.transform.localPosition = new Vector2(190f, -25f);
                }
                else if (SaveManager.Ranking_Flag == 3)
                {
                    //3位
                        NewRecord_Mark.transform.localPosition = new Vector2(190f, -90f);
                }
            }
        }
        // Stage 8 page: local x 7050, number sprite FM_StageXX + 8, image FM_StageImageXX + 7 at
        // (-15, -120), then PanelMax 7 and page_Right_Max -7050.
        if (SaveManager.FreeMode_DispStage >= 8)
    	{
    	    Prefab_FreeMode_Page = (GameObject)Resources.Load("Prefab/FreeMode_Page");
    	    GameObject Page08 = GameObject.Instantiate(Prefab_FreeMode_Page, new Vector3(0, 0, 0), Quaternion.identity);
    	    Page08.name = "Page08";
    	    Page08.transform.SetParent(FlickContent.transform);
    	    Page08.transform.localPosition = new Vector3(-page08_posX,  -70, 0);
    	    Page08.transform.localScale = new Vector3(1, 1, 0);
    	    StageNo = Page08.transform.Find("StageNo").gameObject;
            StageNo_Shadow = Page08.transform.Find("StageNo_Shadow").gameObject;
            StageNo.GetComponent<Image>().sprite = _StageNo[GameManager.FM_StageXX + 8];
            StageNo_Shadow.GetComponent<Image>().sprite = _StageNo[GameManager.FM_StageXX + 8];
            StageImage = Page08.transform.Find("BG/Stage_Image").gameObject;
            StageImage.GetComponent<Image>().sprite = _StageNo[GameManager.FM_StageImageXX + 7];
            StageImage.transform.localPosition = new Vector3(-15, -120, 0);

            page_Right_Max = page08_posX;
            PanelMax = 7;
            PageXX = gameObject.transform.Find("Page08/Top3").gameObject;

            Score_01 = PageXX.transform.Find("Score_01").gameObject;
            Score_02 = PageXX.transform.Find("Score_02").gameObject;
            Score_03 = PageXX.transform.Find("Score_03").gameObject;
            _Score_01 = Score_01.GetComponent<Text>();
            _Score_02 = Score_02.GetComponent<Text>();
            _Score_03 = Score_03.GetComponent<Text>();
            _Score_01.text = SaveManager.Stage08_Time_01;
            _Score_02.text = SaveManager.Stage08_Time_02;
            _Score_03.text = SaveManager.Stage08_Time_03;

            // The mark goes on this page only for a just-played stage 8.
            if (SaveManager.FreeMode_PlayStage == 8 && SaveManager.Ranking_Flag >= 1)
            {
                NewRecord_Mark = PageXX.transform.Find("NewRecord").gameObject;
                NewRecord_Mark.gameObject.SetActive(true);

                if (SaveManager.Ranking_Flag == 1)
                {
                //1位
                    NewRecord_Mark.transform.localPosition = new Vector2(190f, 40f);
                }
                else if (SaveManager.Ranking_Flag == 2)
                {
                    //2位
                        NewRecord_Mark.transform.localPosition = new Vector2(190f, -25f);
                }
                else if (SaveManager.Ranking_Flag == 3)
                {
                    //3位
                        NewRecord_Mark.transform.localPosition = new Vector2(190f, -90f);
                }
            }
        }
        // Stage 9 page: local x 8000, number sprite FM_StageXX + 9, image FM_StageImageXX + 8 at
        // (60, -430), then PanelMax 8 and page_Right_Max -8000.
        if (SaveManager.FreeMode_DispStage >= 9)
    	{
    	    Prefab_FreeMode_Page = (GameObject)Resources.Load("Prefab/FreeMode_Page");
    	    GameObject Page09 = GameObject.Instantiate(Prefab_FreeMode_Page, new Vector3(0, 0, 0), Quaternion.identity);
    	    Page09.name = "Page09";
    	    Page09.transform.SetParent(FlickContent.transform);
    	    Page09.transform.localPosition = new Vector3(-page09_posX,  -70, 0);
    	    Page09.transform.localScale = new Vector3(1, 1, 0);
    	    StageNo = Page09.transform.Find("StageNo").gameObject;
            StageNo_Shadow = Page09.transform.Find("StageNo_Shadow").gameObject;
            StageNo.GetComponent<Image>().sprite = _StageNo[GameManager.FM_StageXX + 9];
            StageNo_Shadow.GetComponent<Image>().sprite = _StageNo[GameManager.FM_StageXX + 9];
            StageImage = Page09.transform.Find("BG/Stage_Image").gameObject;
            StageImage.GetComponent<Image>().sprite = _StageNo[GameManager.FM_StageImageXX + 8];
            StageImage.transform.localPosition = new Vector3(60, -430, 0);

            page_Right_Max = page09_posX;
            PanelMax = 8;
            PageXX = gameObject.transform.Find("Page09/Top3").gameObject;

            Score_01 = PageXX.transform.Find("Score_01").gameObject;
            Score_02 = PageXX.transform.Find("Score_02").gameObject;
            Score_03 = PageXX.transform.Find("Score_03").gameObject;
            _Score_01 = Score_01.GetComponent<Text>();
            _Score_02 = Score_02.GetComponent<Text>();
            _Score_03 = Score_03.GetComponent<Text>();
            // Three stored times for stage 9.
            _Score_01.text = SaveManager.Stage09_Time_01;
            _Score_02.text = SaveManager.Stage09_Time_02;
            _Score_03.text = SaveManager.Stage09_Time_03;

            if (SaveManager.FreeMode_PlayStage == 9 && SaveManager.Ranking_Flag >= 1)
            {
                NewRecord_Mark = PageXX.transform.Find("NewRecord").gameObject;
                NewRecord_Mark.gameObject.SetActive(true);

                if (SaveManager.Ranking_Flag == 1)
                {
                //1位
                    NewRecord_Mark.transform.localPosition = new Vector2(190f, 40f);
                }
                else if (SaveManager.Ranking_Flag == 2)
                {
                    //2位
                        NewRecord_Mark.transform.localPosition = new Vector2(190f, -25f);
                }
                else if (SaveManager.Ranking_Flag == 3)
                {
                    //3位
                        NewRecord_Mark.transform.localPosition = new Vector2(190f, -90f);
                }
            }
        }
        // Stage 10 page: local x 8950, number sprite FM_StageXX + 10, image FM_StageImageXX + 9 at
        // (-30, 140), then PanelMax 9 and page_Right_Max -8950.
        if (SaveManager.FreeMode_DispStage >= 10)
    	{
    	    Prefab_FreeMode_Page = (GameObject)Resources.Load("Prefab/FreeMode_Page");
    	    GameObject Page10 = GameObject.Instantiate(Prefab_FreeMode_Page, new Vector3(0, 0, 0), Quaternion.identity);
    	    Page10.name = "Page10";
    	    Page10.transform.SetParent(FlickContent.transform);
    	    Page10.transform.localPosition = new Vector3(-page10_posX,  -70, 0);
    	    Page10.transform.localScale = new Vector3(1, 1, 0);
    	    StageNo = Page10.transform.Find("StageNo").gameObject;
            StageNo_Shadow = Page10.transform.Find("StageNo_Shadow").gameObject;
            StageNo.GetComponent<Image>().sprite = _StageNo[GameManager.FM_StageXX + 10];
            StageNo_Shadow.GetComponent<Image>().sprite = _StageNo[GameManager.FM_StageXX + 10];
            StageImage = Page10.transform.Find("BG/Stage_Image").gameObject;
            StageImage.GetComponent<Image>().sprite = _StageNo[GameManager.FM_StageImageXX + 9];
            StageImage.transform.localPosition = new Vector3(-30, 140, 0);

            page_Right_Max = page10_posX;
            PanelMax = 9;
            PageXX = gameObject.transform.Find("Page10/Top3").gameObject;

            Score_01 = PageXX.transform.Find("Score_01").gameObject;
            Score_02 = PageXX.transform.Find("Score_02").gameObject;
            Score_03 = PageXX.transform.Find("Score_03").gameObject;
            _Score_01 = Score_01.GetComponent<Text>();
            _Score_02 = Score_02.GetComponent<Text>();
            _Score_03 = Score_03.GetComponent<Text>();
            // Three stored times for stage 10.
            _Score_01.text = SaveManager.Stage10_Time_01;
            _Score_02.text = SaveManager.Stage10_Time_02;
            _Score_03.text = SaveManager.Stage10_Time_03;

            if (SaveManager.FreeMode_PlayStage == 10 && SaveManager.Ranking_Flag >= 1)
            {
                NewRecord_Mark = PageXX.transform.Find("NewRecord").gameObject;
                NewRecord_Mark.gameObject.SetActive(true);

                if (SaveManager.Ranking_Flag == 1)
                {
                //1位
                    NewRecord_Mark.transform.localPosition = new Vector2(190f, 40f);
                }
                else if (SaveManager.Ranking_Flag == 2)
                {
                    //2位
                        NewRecord_Mark.transform.localPosition = new Vector2(190f, -25f);
                }
                else if (SaveManager.Ranking_Flag == 3)
                {
                    //3位
                        NewRecord_Mark.transform.localPosition = new Vector2(190f, -90f);
                }
            }
        }
        // Stage 11 page: local x 9900, number sprite FM_StageXX + 11, image FM_StageImageXX + 10
        // at (-30, 340), then PanelMax 10 and page_Right_Max -9900.
        if (SaveManager.FreeMode_DispStage >= 11)
    	{
    	    Prefab_FreeMode_Page = (GameObject)Resources.Load("Prefab/FreeMode_Page");
    	    GameObject Page11 = GameObject.Instantiate(Prefab_FreeMode_Page, new Vector3(0, 0, 0), Quaternion.identity);
    	    Page11.name = "Page11";
    	    Page11.transform.SetParent(FlickContent.transform);
    	    Page11.transform.localPosition = new Vector3(-page11_posX,  -70, 0);
    	    Page11.transform.localScale = new Vector3(1, 1, 0);
    	    StageNo = Page11.transform.Find("StageNo").gameObject;
            StageNo_Shadow = Page11.transform.Find("StageNo_Shadow").gameObject;
            StageNo.GetComponent<Image>().sprite = _StageNo[GameManager.FM_StageXX + 11];
            StageNo_Shadow.GetComponent<Image>().sprite = _StageNo[GameManager.FM_StageXX + 11];
            StageImage = Page11.transform.Find("BG/Stage_Image").gameObject;
            StageImage.GetComponent<Image>().sprite = _StageNo[GameManager.FM_StageImageXX + 10];
            StageImage.transform.localPosition = new Vector3(-30, 340, 0);

            page_Right_Max = page11_posX;
            PanelMax = 10;
            PageXX = gameObject.transform.Find("Page11/Top3").gameObject;

            Score_01 = PageXX.transform.Find("Score_01").gameObject;
            Score_02 = PageXX.transform.Find("Score_02").gameObject;
            Score_03 = PageXX.transform.Find("Score_03").gameObject;
            _Score_01 = Score_01.GetComponent<Text>();
            _Score_02 = Score_02.GetComponent<Text>();
            _Score_03 = Score_03.GetComponent<Text>();
            _Score_01.text = SaveManager.Stage11_Time_01;
            _Score_02.text = SaveManager.Stage11_Time_02;
            _Score_03.text = SaveManager.Stage11_Time_03;

            // The mark goes on this page only for a just-played stage 11.
            if (SaveManager.FreeMode_PlayStage == 11 && SaveManager.Ranking_Flag >= 1)
            {
                NewRecord_Mark = PageXX.transform.Find("NewRecord").gameObject;
                NewRecord_Mark.gameObject.SetActive(true);

                if (SaveManager.Ranking_Flag == 1)
                {
                //1位
                    NewRecord_Mark.transform.localPosition = new Vector2(190f, 40f);
                }
                else if (SaveManager.Ranking_Flag == 2)
                {
                    //2位
                        NewRecord_Mark.transform.localPosition = new Vector2(190f, -25f);
                }
                else if (SaveManager.Ranking_Flag == 3)
                {
                    //3位
                        NewRecord_Mark.transform.localPosition = new Vector2(190f, -90f);
                }
            }
        }
        // Stage 12 page: local x 10850, number sprite FM_StageXX + 12, image FM_StageImageXX + 11
        // at (410, -610), then PanelMax 11 and page_Right_Max -10850.
        if (SaveManager.FreeMode_DispStage >= 12)
    	{
    	    Prefab_FreeMode_Page = (GameObject)Resources.Load("Prefab/FreeMode_Page");
    	    GameObject Page12 = GameObject.Instantiate(Prefab_FreeMode_Page, new Vector3(0, 0, 0), Quaternion.identity);
    	    Page12.name = "Page12";
    	    Page12.transform.SetParent(FlickContent.transform);
    	    Page12.transform.localPosition = new Vector3(-page12_posX,  -70, 0);
    	    Page12.transform.localScale = new Vector3(1, 1, 0);
    	    StageNo = Page12.transform.Find("StageNo").gameObject;
            StageNo_Shadow = Page12.transform.Find("StageNo_Shadow").gameObject;
            StageNo.GetComponent<Image>().sprite = _StageNo[GameManager.FM_StageXX + 12];
            StageNo_Shadow.GetComponent<Image>().sprite = _StageNo[GameManager.FM_StageXX + 12];
            StageImage = Page12.transform.Find("BG/Stage_Image").gameObject;
            StageImage.GetComponent<Image>().sprite = _StageNo[GameManager.FM_StageImageXX + 11];
            StageImage.transform.localPosition = new Vector3(410, -610, 0);

            page_Right_Max = page12_posX;
            PanelMax = 11;
            PageXX = gameObject.transform.Find("Page12/Top3").gameObject;

            Score_01 = PageXX.transform.Find("Score_01").gameObject;
            Score_02 = PageXX.transform.Find("Score_02").gameObject;
            Score_03 = PageXX.transform.Find("Score_03").gameObject;
            _Score_01 = Score_01.GetComponent<Text>();
            _Score_02 = Score_02.GetComponent<Text>();
            _Score_03 = Score_03.GetComponent<Text>();
            // Three stored times for stage 12.
            _Score_01.text = SaveManager.Stage12_Time_01;
            _Score_02.text = SaveManager.Stage12_Time_02;
            _Score_03.text = SaveManager.Stage12_Time_03;

            if (SaveManager.FreeMode_PlayStage == 12 && SaveManager.Ranking_Flag >= 1)
            {
                NewRecord_Mark = PageXX.transform.Find("NewRecord").gameObject;
                NewRecord_Mark.gameObject.SetActive(true);

                if (SaveManager.Ranking_Flag == 1)
                {
                //1位
                    NewRecord_Mark.transform.localPosition = new Vector2(190f, 40f);
                }
                else if (SaveManager.Ranking_Flag == 2)
                {
                    //2位
                        NewRecord_Mark.transform.localPosition = new Vector2(190f, -25f);
                }
                else if (SaveManager.Ranking_Flag == 3)
                {
                    //3位
                        NewRecord_Mark.transform.localPosition = new Vector2(190f, -90f);
                }
            }
        }
        // Stage 13 page: local x 11800, number sprite FM_StageXX + 13, image FM_StageImageXX + 12
        // at (-50, 40), then PanelMax 12 and page_Right_Max -11800.
        if (SaveManager.FreeMode_DispStage >= 13)
    	{
    	    Prefab_FreeMode_Page = (GameObject)Resources.Load("Prefab/FreeMode_Page");
    	    GameObject Page13 = GameObject.Instantiate(Prefab_FreeMode_Page, new Vector3(0, 0, 0), Quaternion.identity);
    	    Page13.name = "Page13";
    	    Page13.transform.SetParent(FlickContent.transform);
    	    Page13.transform.localPosition = new Vector3(-page13_posX,  -70, 0);
    	    Page13.transform.localScale = new Vector3(1, 1, 0);
    	    StageNo = Page13.transform.Find("StageNo").gameObject;
            StageNo_Shadow = Page13.transform.Find("StageNo_Shadow").gameObject;
            StageNo.GetComponent<Image>().sprite = _StageNo[GameManager.FM_StageXX + 13];
            StageNo_Shadow.GetComponent<Image>().sprite = _StageNo[GameManager.FM_StageXX + 13];
            StageImage = Page13.transform.Find("BG/Stage_Image").gameObject;
            StageImage.GetComponent<Image>().sprite = _StageNo[GameManager.FM_StageImageXX + 12];
            StageImage.transform.localPosition = new Vector3(-50, 40, 0);

            page_Right_Max = page13_posX;
            PanelMax = 12;
            PageXX = gameObject.transform.Find("Page13/Top3").gameObject;

            Score_01 = PageXX.transform.Find("Score_01").gameObject;
            Score_02 = PageXX.transform.Find("Score_02").gameObject;
            Score_03 = PageXX.transform.Find("Score_03").gameObject;
            _Score_01 = Score_01.GetComponent<Text>();
            _Score_02 = Score_02.GetComponent<Text>();
            _Score_03 = Score_03.GetComponent<Text>();
            // Three stored times for stage 13.
            _Score_01.text = SaveManager.Stage13_Time_01;
            _Score_02.text = SaveManager.Stage13_Time_02;
            _Score_03.text = SaveManager.Stage13_Time_03;

            if (SaveManager.FreeMode_PlayStage == 13 && SaveManager.Ranking_Flag >= 1)
            {
                NewRecord_Mark = PageXX.transform.Find("NewRecord").gameObject;
                NewRecord_Mark.gameObject.SetActive(true);

                if (SaveManager.Ranking_Flag == 1)
                {
                //1位
                    NewRecord_Mark.transform.localPosition = new Vector2(190f, 40f);
                }
                else if (SaveManager.Ranking_Flag == 2)
                {
                    //2位
                        NewRecord_Mark.transform.localPosition = new Vector2(190f, -25f);
                }
                else if (SaveManager.Ranking_Flag == 3)
                {
                    //3位
                        NewRecord_Mark.transform.localPosition = new Vector2(190f, -90f);
                }
            }
        }
        // Stage 14 page: local x 12750, number sprite FM_StageXX + 14, image FM_StageImageXX + 13,
        // then PanelMax 13 and page_Right_Max -12750.
        if (SaveManager.FreeMode_DispStage >= 14)
    	{
    	    Prefab_FreeMode_Page = (GameObject)Resources.Load("Prefab/FreeMode_Page");
    	    GameObject Page14 = GameObject.Instantiate(Prefab_FreeMode_Page, new Vector3(0, 0, 0), Quaternion.identity);
    	    Page14.name = "Page14";
    	    Page14.transform.SetParent(FlickContent.transform);
    	    Page14.transform.localPosition = new Vector3(-page14_posX, -70, 0);
    	    Page14.transform.localScale = new Vector3(1, 1, 0);
    	    StageNo = Page14.transform.Find("StageNo").gameObject;
            StageNo_Shadow = Page14.transform.Find("StageNo_Shadow").gameObject;
            StageNo.GetComponent<Image>().sprite = _StageNo[GameManager.FM_StageXX + 14];
            StageNo_Shadow.GetComponent<Image>().sprite = _StageNo[GameManager.FM_StageXX + 14];
            StageImage = Page14.transform.Find("BG/Stage_Image").gameObject;
            // As on page 5, the stage image keeps the prefab's placement because no localPosition
            // is set.
            StageImage.GetComponent<Image>().sprite = _StageNo[GameManager.FM_StageImageXX + 13];

            page_Right_Max = page14_posX;
            PanelMax = 13;
            PageXX = gameObject.transform.Find("Page14/Top3").gameObject;

            Score_01 = PageXX.transform.Find("Score_01").gameObject;
            Score_02 = PageXX.transform.Find("Score_02").gameObject;
            Score_03 = PageXX.transform.Find("Score_03").gameObject;
            _Score_01 = Score_01.GetComponent<Text>();
            _Score_02 = Score_02.GetComponent<Text>();
            _Score_03 = Score_03.GetComponent<Text>();
            _Score_01.text = SaveManager.Stage14_Time_01;
            _Score_02.text = SaveManager.Stage14_Time_02;
            _Score_03.text = SaveManager.Stage14_Time_03;

            if (SaveManager.FreeMode_PlayStage == 14 && SaveManager.Ranking_Flag >= 1)
            {
                NewRecord_Mark = PageXX.transform.Find("NewRecord").gameObject;
                NewRecord_Mark.gameObject.SetActive(true);

                if (SaveManager.Ranking_Flag == 1)
                {
                //1位
                    NewRecord_Mark.transform.localPosition = new Vector2(190f, 40f);
                }
                else if (SaveManager.Ranking_Flag == 2)
                {
                    //2位
                        NewRecord_Mark.transform.localPosition = new Vector2(190f, -25f);
                }
                else if (SaveManager.Ranking_Flag == 3)
                {
                    //3位
                        NewRecord_Mark.transform.localPosition = new Vector2(190f, -90f);
                }
            }
        }
        // Stage 15 page: local x 13700, number sprite FM_StageXX + 15, image FM_StageImageXX + 14
        // at (410, -60), then PanelMax 14 and page_Right_Max -13700.
        if (SaveManager.FreeMode_DispStage >= 15)
    	{
    	    Prefab_FreeMode_Page = (GameObject)Resources.Load("Prefab/FreeMode_Page");
    	    GameObject Page15 = GameObject.Instantiate(Prefab_FreeMode_Page, new Vector3(0, 0, 0), Quaternion.identity);
    	    Page15.name = "Page15";
    	    Page15.transform.SetParent(FlickContent.transform);
    	    Page15.transform.localPosition = new Vector3(-page15_posX, -70, 0);
    	    Page15.transform.localScale = new Vector3(1, 1, 0);
    	    StageNo = Page15.transform.Find("StageNo").gameObject;
            StageNo_Shadow = Page15.transform.Find("StageNo_Shadow").gameObject;
            StageNo.GetComponent<Image>().sprite = _StageNo[GameManager.FM_StageXX + 15];
            StageNo_Shadow.GetComponent<Image>().sprite = _StageNo[GameManager.FM_StageXX + 15];
            StageImage = Page15.transform.Find("BG/Stage_Image").gameObject;
            StageImage.GetComponent<Image>().sprite = _StageNo[GameManager.FM_StageImageXX + 14];
            StageImage.transform.localPosition = new Vector3(410, -60, 0);

            page_Right_Max = page15_posX;
            PanelMax = 14;
            PageXX = gameObject.transform.Find("Page15/Top3").gameObject;

            Score_01 = PageXX.transform.Find("Score_01").gameObject;
            Score_02 = PageXX.transform.Find("Score_02").gameObject;
            Score_03 = PageXX.transform.Find("Score_03").gameObject;
            _Score_01 = Score_01.GetComponent<Text>();
            _Score_02 = Score_02.GetComponent<Text>();
            _Score_03 = Score_03.GetComponent<Text>();
            _Score_01.text = SaveManager.Stage15_Time_01;
            _Score_02.text = SaveManager.Stage15_Time_02;
            _Score_03.text = SaveManager.Stage15_Time_03;

            // The mark goes on this page only for a just-played stage 15.
            if (SaveManager.FreeMode_PlayStage == 15 && SaveManager.Ranking_Flag >= 1)
            {
                NewRecord_Mark = PageXX.transform.Find("NewRecord").gameObject;
                NewRecord_Mark.gameObject.SetActive(true);

                if (SaveManager.Ranking_Flag == 1)
                {
                //1位
                    NewRecord_Mark.transform.localPosition = new Vector2(190f, 40f);
                }
                else if (SaveManager.Ranking_Flag == 2)
                {
                    //2位
                        NewRecord_Mark.transform.localPosition = new Vector2(190f, -25f);
                }
                else if (SaveManager.Ranking_Flag == 3)
                {
                    //3位
                        NewRecord_Mark.transform.localPosition = new Vector2(190f, -90f);
                }
            }
        }
        // Stage 16 page, the highest built: local x 14650, number sprite FM_StageXX + 16, image
        // FM_StageImageXX + 15 at (-540, 325), then PanelMax 15 and page_Right_Max -14650. A
        // FreeMode_DispStage above 16 builds the same sixteen pages.
        if (SaveManager.FreeMode_DispStage >= 16)
    	{
    	    Prefab_FreeMode_Page = (GameObject)Resources.Load("Prefab/FreeMode_Page");
    	    GameObject Page16 = GameObject.Instantiate(Prefab_FreeMode_Page, new Vector3(0, 0, 0), Quaternion.identity);
    	    Page16.name = "Page16";
    	    Page16.transform.SetParent(FlickContent.transform);
    	    Page16.transform.localPosition = new Vector3(-page16_posX,  -70, 0);
    	    Page16.transform.localScale = new Vector3(1, 1, 0);
    	    StageNo = Page16.transform.Find("StageNo").gameObject;
            StageNo_Shadow = Page16.transform.Find("StageNo_Shadow").gameObject;
            StageNo.GetComponent<Image>().sprite = _StageNo[GameManager.FM_StageXX + 16];
            StageNo_Shadow.GetComponent<Image>().sprite = _StageNo[GameManager.FM_StageXX + 16];
            StageImage = Page16.transform.Find("BG/Stage_Image").gameObject;
            StageImage.GetComponent<Image>().sprite = _StageNo[GameManager.FM_StageImageXX + 15];
            StageImage.transform.localPosition = new Vector3(-540, 325, 0);

            page_Right_Max = page16_posX;
            PanelMax = 15;
            PageXX = gameObject.transform.Find("Page16/Top3").gameObject;

            Score_01 = PageXX.transform.Find("Score_01").gameObject;
            Score_02 = PageXX.transform.Find("Score_02").gameObject;
            Score_03 = PageXX.transform.Find("Score_03").gameObject;
            _Score_01 = Score_01.GetComponent<Text>();
            _Score_02 = Score_02.GetComponent<Text>();
            _Score_03 = Score_03.GetComponent<Text>();
            // Three stored times for stage 16.
            _Score_01.text = SaveManager.Stage16_Time_01;
            _Score_02.text = SaveManager.Stage16_Time_02;
            _Score_03.text = SaveManager.Stage16_Time_03;

            if (SaveManager.FreeMode_PlayStage == 16 && SaveManager.Ranking_Flag >= 1)
            {
                NewRecord_Mark = PageXX.transform.Find("NewRecord").gameObject;
                NewRecord_Mark.gameObject.SetActive(true);

                if (SaveManager.Ranking_Flag == 1)
                {
                //1位
                    NewRecord_Mark.transform.localPosition = new Vector2(190f, 40f);
                }
                else if (SaveManager.Ranking_Flag == 2)
                {
                    //2位
                        NewRecord_Mark.transform.localPosition = new Vector2(190f, -25f);
                }
                else if (SaveManager.Ranking_Flag == 3)
                {
                    //3位
                        NewRecord_Mark.transform.localPosition = new Vector2(190f, -90f);
                }
            }
        }

        // Right limit = -400 + 200 = -200, so the content can move 200 units right of the first
        // page at normal drag speed before the slower ratio applies.
        page_Flick_Limiter_Right = page01_posX + 200;
        // Left limit lies 200 beyond the last page; with five pages it is -4200 - 200 = -4400.
        page_Flick_Limiter_Left = page_Right_Max - 200;
    }

    //フリックパネル操作中
    public void OnBeginDrag(PointerEventData eventData)
    {
        //滑り開始位置 取得
        touchStartPos = eventData.position;
        // Start time for the drag duration that OnEndDrag uses to recognise quick flicks.
        starttime = Time.time;
    }

    //フリックパネル操作終了
    public void OnEndDrag(PointerEventData eventData)
    {
        //Content座標取得
        touchEndPos = eventData.position;
        // Snapshot of where the drag left the content; every snap tween started below begins from
        // this x.
        FlickContent_pos = FlickContent.transform.localPosition;

        // Drag duration; for example a flick lasting 0.08 s passes the 0.1 s test below.
        endtime = Time.time - starttime;
        // Vertical movement counts too: a drag of 100 across and 80 down measures about 128.
        FlickDistance = Vector2.Distance(touchStartPos, touchEndPos);
        SabunPos.x = touchEndPos.x - touchStartPos.x;
        // Vertical drift is kept unsigned, because only its size matters in the test below.
        SabunPos.y = Mathf.Abs(touchEndPos.y - touchStartPos.y);

        //スワイプの判定をする（左右）
        //横のスワイプをした時に縦もスワイプしてしまった時の処理
        if (Mathf.Abs(SabunPos.x) < SabunPos.y)
        {
            // A mostly vertical drag returns to the current page; this path has no iTweenMoving
            // check, so it runs even during another tween.
            ScrollPanelToBack();
            return;
        }

      //スワイプの処理
      if ( SabunPos.x > 0 )   //スワイプの移動距離を取得する 中心点から右側
      {
          // On the first page a rightward drag has no previous page, so the content returns to
          // page01_posX and nowPanel stays 0.
          if(iTweenMoving == false && nowPanel == 0)
          {
              ScrollPanelToRight2();
          }
          else if(iTweenMoving == false)
          {
              // A drag of 150 units or more turns the page; a shorter one turns it only as a quick
              // flick. Example: 60 units in 0.05 s turns, 60 units in 0.3 s snaps back, and
              // anything under 20 snaps back.
              if (FlickDistance >= 150)
              {
                ScrollPanelToRight();
              }
              else if(FlickDistance >= 20 && endtime <= 0.1f)   // 指が画面から離れてから0.1秒以下じゃないと遷移しない
              {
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
          // A horizontal movement of exactly 0 also lands in this branch. On the last page the
          // content returns to page_Right_Max instead of advancing.
          if(iTweenMoving == false && nowPanel == PanelMax)
          {
              ScrollPanelToLeft2();
          }
          else if(iTweenMoving == false )
          {
              // Same thresholds as the rightward case, but moving to the next page.
              if (FlickDistance >= 150)
              {
              ScrollPanelToLeft();
              }
              else if(FlickDistance >= 20 && endtime <= 0.1f)   // 指が画面から離れてから0.1秒以下じゃないと遷移しない
              {
              ScrollPanelToLeft();
              }
              else
              {
              // Too short and too slow to count as a flick, so the content returns to the current
              // page.
              ScrollPanelToBack();
              }
          }
      }
    }

  /// <summary>
  /// Moves this object's RectTransform by the pointer's horizontal delta: half the delta inside the
  /// limits and a fifth beyond them. Example: a delta of 40 moves the content 20 units, or 8 past a
  /// limit. The limit test reads FlickContent, so it reflects this movement when this script sits
  /// on FlickContent. Vertical delta is ignored.
  /// </summary>
  public void OnDrag(PointerEventData eventData)
  {
  // The position is read before this event's movement is added, so a single event can carry the
  // content slightly past a limit before the slower ratio takes over.
  FlickContent_pos2 = FlickContent.transform.localPosition;

  if ( FlickContent_pos2.x >= page_Flick_Limiter_Right ) {
    //Prefabインスタンス化したオブジェクトのデータ(RectTransform)取得
      RectTransform FlickContentRect = this.GetComponent<RectTransform>();
      //移動量を加算
      FlickContentRect.localPosition += new Vector3(eventData.delta.x * 0.2f, 0.0f, 0.0f);
  }
  else if ( FlickContent_pos2.x <= page_Flick_Limiter_Left  ) {
    //Prefabインスタンス化したオブジェクトのデータ(RectTransform)取得
      RectTransform FlickContentRect = this.GetComponent<RectTransform>();
      //移動量を加算
      FlickContentRect.localPosition += new Vector3(eventData.delta.x * 0.2f, 0.0f, 0.0f);
  }
  else {
      //Prefabインスタンス化したオブジェクトのデータ(RectTransform)取得
      RectTransform FlickContentRect = this.GetComponent<RectTransform>();
      //移動量を加算
      FlickContentRect.localPosition += new Vector3(eventData.delta.x * 0.5f, 0.0f, 0.0f);
  }
}

    /// <summary>
    /// Named in each tween's oncomplete entry; iTween calls it by name on this object when the 0.3
    /// s tween finishes.
    /// </summary>
    private void OnCompleteHandler()
    {
        // 行動終了したらフラグを戻す
        iTweenMoving = false;
    }

    /// <summary>
    /// Next page: target = page01_posX - (nowPanel + 1) * page_Width. From nowPanel 2 the target is
    /// -400 - 3 * 950 = -3250 (page04_posX) and nowPanel becomes 3. On the last page it returns
    /// before touching the flag or starting a tween.
    /// </summary>
    public void ScrollPanelToLeft()
    {
        //パネル番号が最大なら実行しない
        if (nowPanel == PanelMax) return;

        iTweenMoving = true;    // 行動中フラグを立てる
        // ValueTo tweens a plain float; OnUpdatePos receives each interpolated value and writes it
        // to the content. easeOutBack overshoots the target slightly before settling at 0.3 s.
        iTween.ValueTo(this.gameObject, iTween.Hash(
            "from", FlickContent_pos.x,
            "to", page01_posX + (nowPanel + 1) *-page_Width,    // ポジションが指定の場所まで 1基といている
            "delay", 0,
            "time", 0.3f,
               "easeType", iTween.EaseType.easeOutBack, // 動きの指定AA
            "onupdatetarget", this.gameObject,
            "oncomplete", "OnCompleteHandler",
            "onupdate", "OnUpdatePos")
        );
        // nowPanel changes when the tween starts, not when it ends, so a ScrollPanelToBack started
        // during the tween aims at the new page.
        nowPanel += 1;
    }

    /// <summary>
    /// Previous page: from nowPanel 3 the target is -400 - 2 * 950 = -2300 (page03_posX) and
    /// nowPanel becomes 2. On the first page no tween starts.
    /// </summary>
    public void ScrollPanelToRight()
    {
        //パネル番号が最小(0=最初のパネル)なら実行しない
        if (nowPanel == 0) return;

        iTweenMoving = true;    // 行動中フラグを立てる
        iTween.ValueTo(this.gameObject, iTween.Hash(
            "from", FlickContent_pos.x,
            "to", page01_posX + (nowPanel - 1) * -page_Width,  // ポジションが指定の場所まで1基といている
            "delay", 0,
            "time", 0.3f,
               "easeType", iTween.EaseType.easeOutBack, // 動きの指定
            "onupdatetarget", this.gameObject,
            "oncomplete", "OnCompleteHandler",
            "onupdate", "OnUpdatePos")
        );
        // Also updated at tween start, as in ScrollPanelToLeft.
        nowPanel -= 1;
    }

    /// <summary>
    /// Returns the content to the last page after a drag past it. nowPanel is unchanged, and the
    /// target is the x that PageCreate stored for the last page it built.
    /// </summary>
    public void ScrollPanelToLeft2()
    {
        iTweenMoving = true;    // 行動中フラグを立てる
        iTween.ValueTo(this.gameObject, iTween.Hash(
            "from", FlickContent_pos.x,
            "to", page_Right_Max,    // ポジションが指定の場所まで 1基といている
            "delay", 0,
            "time", 0.3f,
               "easeType", iTween.EaseType.easeOutBack, // 動きの指定AA
            "onupdatetarget", this.gameObject,
            "oncomplete", "OnCompleteHandler",
            "onupdate", "OnUpdatePos")
        );
    }
    
    /// <summary>
    /// Returns the content to page01_posX after a drag past the first page, without changing
    /// nowPanel.
    /// </summary>
    public void ScrollPanelToRight2()
    {
        iTweenMoving = true;    // 行動中フラグを立てる
        iTween.ValueTo(this.gameObject, iTween.Hash(
            "from", FlickContent_pos.x,
            "to", page01_posX,  // ポジションが指定の場所まで1基といている
            "delay", 0,
            "time", 0.3f,
               "easeType", iTween.EaseType.easeOutBack, // 動きの指定
            "onupdatetarget", this.gameObject,
            "oncomplete", "OnCompleteHandler",
            "onupdate", "OnUpdatePos")
        );
    }

    /// <summary>
    /// Returns the content to the current page. The chain maps nowPanel 0..15 onto the table, which
    /// equals page01_posX - nowPanel * 950; nowPanel 4 gives -4200. For an index outside 0..15 no
    /// branch matches and the previous page_posX is used, which is 0 before any assignment.
    /// </summary>
    public void ScrollPanelToBack()
    {
        if (nowPanel == 0)
        {
            page_posX = page01_posX;
        }
        else if (nowPanel == 1)
        {
            page_posX = page02_posX;
        }
        else if (nowPanel == 2)
        {
            page_posX = page03_posX;
        }
        else if (nowPanel == 3)
        {
            page_posX = page04_posX;
        }
        else if (nowPanel == 4)
        {
            page_posX = page05_posX;
        }
        else if (nowPanel == 5)
        {
            page_posX = page06_posX;
        }
        else if (nowPanel == 6)
        {
            page_posX = page07_posX;
        }
        else if (nowPanel == 7)
        {
            page_posX = page08_posX;
        }
        else if (nowPanel == 8)
        {
            page_posX = page09_posX;
        }
        else if (nowPanel == 9)
        {
            page_posX = page10_posX;
        }
        else if (nowPanel == 10)
        {
            page_posX = page11_posX;
        }
        else if (nowPanel == 11)
        {
            page_posX = page12_posX;
        }
        else if (nowPanel == 12)
        {
            page_posX = page13_posX;
        }
        else if (nowPanel == 13)
        {
            page_posX = page14_posX;
        }
        else if (nowPanel == 14)
        {
            page_posX = page15_posX;
        }
        else if (nowPanel == 15)
        {
            page_posX = page16_posX;
        }


        // The flag is set here without being checked first, so this snap can start while another
        // tween runs.
        iTweenMoving = true;    // 行動中フラグを立てる
        iTween.ValueTo(this.gameObject, iTween.Hash(
            "from", FlickContent_pos.x,
            "to", page_posX,  // ポジションが指定の場所まで1基といている
            "delay", 0,
            "time", 0.3f,
               "easeType", iTween.EaseType.easeOutBack, // 動きの指定
            "onupdatetarget", this.gameObject,
            "oncomplete", "OnCompleteHandler",
            "onupdate", "OnUpdatePos")
        );
    }

    /// <summary>
    /// Per-frame callback of every snap tween: iTween passes the current tweened x. y comes from
    /// FlickContent_pos, so the strip slides only horizontally; z becomes 0 because a Vector2 is
    /// assigned.
    /// </summary>
    private void OnUpdatePos(float pos)
    {
        FlickContent.transform.localPosition = new Vector2(pos, FlickContent_pos.y);
        // Keeps FlickContent_pos in step with the tween, so later reads of it match where the
        // content actually is.
        FlickContent_pos = FlickContent.transform.localPosition;

    }

    /// <summary>
    /// Moves the mark by this frame's sine sample added to its current y, not to a fixed base, so
    /// its y follows a running sum of samples. That sum swings within a band roughly 0.16 divided
    /// by the frame time tall, about 10 units at 60 frames per second, and the band grows at higher
    /// frame rates.
    /// </summary>
    private void NewRecord()
    {
        //新記録マークをふわふわさせる
        NewRecordPos = NewRecord_Mark.transform.localPosition;
        //-----------------------
        // sin関数を使って、文字を移動させるポジションを算出()
        NewRecordPosY = Mathf.Sin(Time.time * MoveSpeed) * Value;
        //-----------------------
        // ポジションに移動量を足す
        NewRecordPos.y += NewRecordPosY;
        //-----------------------
        // シーン内のゲームオブジェクトのポジションに反映
        NewRecord_Mark.transform.localPosition = NewRecordPos;
    }
  // Update is called once per frame
  void Update()
  {
      // NewRecord_Mark is null unless PageCreate activated a mark, so the animation runs only for
      // the record page.
      if(NewRecord_Mark != null)
      {
          NewRecord();
      }
  }
}
