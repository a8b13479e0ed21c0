/*
 * Lets the user swipe horizontally between three menu pages by sliding the FlickMenuContent object
 * among fixed x positions: -400, -1300 and -2200. Start infers the current page from the content's
 * exact x position. OnBeginDrag and OnEndDrag record where and when a swipe starts and ends.
 * OnEndDrag then moves to the neighbouring page, bounces back at an end page, or snaps back to the
 * current page. Each result starts a 0.3 second iTween tween whose updates move the content and
 * whose completion clears iTweenMoving.
 */
using UnityEngine;
using UnityEngine.EventSystems;

// ドラッグして Touch に反応するオブジェクト
public class FlickMenuController : MonoBehaviour, IDragHandler, IBeginDragHandler, IEndDragHandler{

    //初期時が0
    private float page0_posX = -400f;

    //ページ0から900離れている
    private float page1_posX = -1300f;

    //ページ0から1800離れている
    private float page2_posX = -2200f;

    private GameObject FlickContent;
    private Vector2 touchStartPos;
    private Vector2 touchEndPos;
    private Vector2 SabunPos = new Vector2();

    private Vector2 FlickContent_pos;
    private Vector2 FlickContent_pos2;
    /// <summary>
    /// Index of the page the content is on or moving to. The guards in the scroll methods keep it
    /// between 0 and 2.
    /// </summary>
    private int nowPanel;

    private float page_posX;
    /// <summary>
    /// Set when a tween starts and cleared by OnCompleteHandler; while it is set, horizontal swipes
    /// are ignored.
    /// </summary>
    private bool iTweenMoving;

    private float starttime;
    private float endtime;
    private float FlickDistance;

    void Start () {
        FlickContent = GameObject.Find("/CanvasFlick/FlickMenuContent").gameObject;

        FlickContent_pos = FlickContent.transform.localPosition;

        //初回アタッチ時は0を想定
        if (FlickContent_pos.x == page0_posX)
        {
            // Exact float equality decides the page here; if the x position matches none of the
            // three, nowPanel keeps its default of 0.
            nowPanel = 0;
        }
        else if (FlickContent_pos.x == page1_posX)
        {
            nowPanel = 1;
        }
        else if (FlickContent_pos.x == page2_posX)
        {
            nowPanel = 2;
        }

        iTween.Init(this.gameObject);
    }

    // フリック開始
    public void OnBeginDrag(PointerEventData eventData)
    {
        touchStartPos = eventData.position;
        starttime = Time.time;
    }

    // フリック終了
    public void OnEndDrag(PointerEventData eventData)
    {
        touchEndPos = eventData.position;
        FlickContent_pos = FlickContent.transform.localPosition;
        endtime = Time.time - starttime;
        FlickDistance = Vector2.Distance(touchStartPos, touchEndPos);
        SabunPos.x = touchEndPos.x - touchStartPos.x;
        SabunPos.y = Mathf.Abs(touchEndPos.y - touchStartPos.y);


        // A mostly vertical drag never changes page: a drag with dx = 30 and dy = 80 snaps back to
        // the current page, and this branch does not check iTweenMoving.
        if (Mathf.Abs(SabunPos.x) < SabunPos.y)
        {
            ScrollPanelToBack();
        }
        else if (SabunPos.x > 0)
        {
            // On the first page there is no previous page, so a rightward swipe bounces the
            // content back to -400 and nowPanel stays 0.
            if ((iTweenMoving == false) && (nowPanel == 0))
            {
                ScrollPanelToRight2();
            }
            else if (iTweenMoving == false)
            { 
                //右向きにフリック
                if (FlickDistance >= 150f) {
                    // Changing page needs either a long drag or a short, quick one. A drag from
                    // (100, 300) to (260, 320) has a distance of about 161, which is enough on its
                    // own; a 40-unit drag counts only if it lasted 0.1 s or less. FlickDistance
                    // includes vertical movement.
                    ScrollPanelToRight();
                }
                else if(FlickDistance >= 20f && endtime <= 0.1f){
                    ScrollPanelToRight();
                }
                else {
                    ScrollPanelToBack();
                }
            }
        }
        else
        {
            // On the last page a leftward swipe bounces back to -2200 instead of advancing.
            if ((iTweenMoving == false)&&(nowPanel == 2))
            {
                ScrollPanelToLeft2();
            }
            else if (iTweenMoving == false)
            {
                //左向きにフリック
                if (FlickDistance >= 150f)
                {
                    ScrollPanelToLeft();
                }
                else if (FlickDistance >= 20f && endtime <= 0.1f)
                {
                    ScrollPanelToLeft();
                }
                else
                {
                    ScrollPanelToBack();
                }
            }
        }
    }

    public void OnDrag(PointerEventData eventData)
    {
        FlickContent_pos2 = FlickContent.transform.localPosition;

        //一番左の時
        if (FlickContent_pos2.x >= page0_posX + 200)
        { 
            // When the content's x is at -200 or above, or at -2400 or below, a drag moves at 0.1
            // of the pointer delta instead of 0.25, which resists movement past the ends. The
            // offset goes to this object's RectTransform, while the limits are read from
            // FlickContent's local x.
            this.GetComponent<RectTransform>().position += new Vector3(eventData.delta.x * 0.1f, 0, 0);
            return;
        }
        else if (FlickContent_pos2.x <= page2_posX - 200)
        {

            this.GetComponent<RectTransform>().position += new Vector3(eventData.delta.x * 0.1f, 0, 0);
            return;
        }
        else
        {
            this.GetComponent<RectTransform>().position += new Vector3(eventData.delta.x * 0.25f, 0, 0);
        }
    }

    private void OnCompleteHandler()
    {
        iTweenMoving = false;
    }

    public void ScrollPanelToLeft()
    {
        if (nowPanel != 2)
        {
            iTweenMoving = true;

            // The target is the next page, 900 further left: from nowPanel 0 it is -400 - 900 =
            // -1300, and from 1 it is -2200. easeOutBack overshoots slightly before it settles.
            iTween.ValueTo(this.gameObject, iTween.Hash(
            "from", FlickContent_pos.x,
            "to", page0_posX + ((nowPanel + 1) * -900),
            "delay", 0,
            "time", 0.3f,
            "easeType", iTween.EaseType.easeOutBack,
            "onupdatetarget", this.gameObject,
            "oncomplete", "OnCompleteHandler",
            "onupdate", "OnUpdatePos"));

            // nowPanel changes as soon as the tween starts, so it already names the destination
            // page while iTweenMoving is still true.
            nowPanel = nowPanel + 1;
        }
    }

    public void ScrollPanelToRight()
    {
        if (nowPanel != 0)
        {
            iTweenMoving = true;

            // From nowPanel 2 the target is -400 + 1 * -900 = -1300, and from 1 it is -400.
            iTween.ValueTo(this.gameObject, iTween.Hash(
            "from", FlickContent_pos.x,
            "to", page0_posX + ((nowPanel - 1) * -900),
            "delay", 0,
            "time", 0.3f,
            "easeType", iTween.EaseType.easeOutBack,
            "onupdatetarget", this.gameObject,
            "oncomplete", "OnCompleteHandler",
            "onupdate", "OnUpdatePos"));

            nowPanel = nowPanel - 1;
        }
    }

    /// <summary>
    /// Same tween as ScrollPanelToLeft, but to the fixed last-page position, and nowPanel is left
    /// unchanged.
    /// </summary>
    public void ScrollPanelToLeft2()
    {
        iTweenMoving = true;

        iTween.ValueTo(this.gameObject, iTween.Hash(
        "from", FlickContent_pos.x,
        "to", -2200,
        "delay", 0,
        "time", 0.3f,
        "easeType", iTween.EaseType.easeOutBack,
        "onupdatetarget", this.gameObject,
        "oncomplete", "OnCompleteHandler",
        "onupdate", "OnUpdatePos"));
    }

    public void ScrollPanelToRight2()
    {
        iTweenMoving = true;
        iTween.ValueTo(this.gameObject, iTween.Hash(
        "from", FlickContent_pos.x,
        "to", -400,
        "delay", 0,
        "time", 0.3f,
        "easeType", iTween.EaseType.easeOutBack,
        "onupdatetarget", this.gameObject,
        "oncomplete", "OnCompleteHandler",
        "onupdate", "OnUpdatePos"));
    }


    public void ScrollPanelToBack()
    {
        if (nowPanel == 0)
        {
            page_posX = page0_posX;
        }
        else if (nowPanel == 1)
        {
            page_posX = page1_posX;
        }
        else if (nowPanel == 2)
        {
            page_posX = page2_posX;
        }

        iTweenMoving = true;

        // The tween starts from FlickContent_pos, which OnEndDrag refreshed, so the content glides
        // from wherever the drag left it.
        iTween.ValueTo(this.gameObject, iTween.Hash(
        "from", FlickContent_pos.x,
        "to",page_posX,
        "delay", 0,
        "time", 0.3f,
        "easeType", iTween.EaseType.easeOutBack,
        "onupdatetarget", this.gameObject,
        "oncomplete", "OnCompleteHandler",
        "onupdate", "OnUpdatePos"));
    }

    private void OnUpdatePos(float pos)
    {
        // Assigning a Vector2 sets the local z position to 0. Copying the result back into
        // FlickContent_pos keeps the next tween's start point current.
        FlickContent.transform.localPosition = new Vector2(pos, FlickContent_pos.y);
        FlickContent_pos = FlickContent.transform.localPosition;
    }
}
