/*
 * Scrolls a vertical list of per-stage score labels with mouse or touch flicks, and springs the
 * list back when it goes past its range. Start caches the FlickMenuController3 and the
 * ScrollContent object, then copies three saved time strings per stage from SaveManager into the
 * labels for stages 01 to 16. Each frame, while Move_flag is 0 and FlickMenu3.nowPanel is 0,
 * Update records the press and release positions. A release that is mainly vertical goes to
 * ScrollPanelY, which starts an iTween value tween whose per-frame callback writes the Y of
 * ScrollContent's local position. Content outside -1500..1500 is eased back to the nearer limit,
 * and iTweenMoving and TouchUpFlag are shared by the callbacks, the public methods and Update so
 * that spring-back does not restart during a tween or a press.
 */
using UnityEngine;
using UnityEngine.UI;

public class FlickMenuController4 : MonoBehaviour
{   
    /// <summary>
    /// Update reads its nowPanel and handles input only while it is 0, so a FlickMenuController3
    /// must exist in the scene when Start runs.
    /// </summary>
    FlickMenuController3 FlickMenu3;
    GameObject ScrollContent;
    /// <summary>
    /// These three GameObject and three Text fields are scratch slots reused for every stage in
    /// StageScoreInput; after Start they point at Stage16's labels.
    /// </summary>
    GameObject StageXX_Time_01;
    GameObject StageXX_Time_02;
    GameObject StageXX_Time_03;
    Text _StageXX_Time_01;
    Text _StageXX_Time_02;
    Text _StageXX_Time_03;
    /// <summary>
    /// Screen-space mouse positions of the press and the release; each DragScrollPanelToUpDown call
    /// also resets touchStartPos.
    /// </summary>
    Vector2 touchStartPos;
    Vector2 touchEndPos;
    /// <summary>
    /// Release minus press position in screen pixels; Unity's screen Y grows upward, so a downward
    /// swipe gives a negative y, and ScrollPanelY takes both direction and strength from it.
    /// </summary>
    public Vector2 SabunPos;
    /// <summary>
    /// Cached local position of ScrollContent; the flick tweens use its y as their start value and
    /// the update callbacks keep its x, so it must be refreshed before a tween starts.
    /// </summary>
    Vector2 ScrollContent_pos;
    Vector2 FlickContent_pos2;
    /// <summary>
    /// Update handles input only while this is 0; PosReset sets it back to 0, and any other value
    /// comes from outside this class.
    /// </summary>
    public int Move_flag;
    /// <summary>
    /// Set to 1 by ScrollPanelToStop on each press and to 0 on release; Update springs the content
    /// back only while it is 0.
    /// </summary>
    public int TouchUpFlag;

    /// <summary>
    /// True from the start of any tween until OnCompleteHandler runs or a stop clears it; Update
    /// checks it so spring-back is not relaunched every frame.
    /// </summary>
    public bool iTweenMoving = false;
    /// <summary>
    /// Distance in local units added or subtracted per flick; it is 100 until ScrollPanelY first
    /// replaces it.
    /// </summary>
    int MoveSpeed = 100;
    float starttime;
    float endtime;
    float FlickDistance;
    /// <summary>
    /// ScrollPanelY maps its three swipe strengths onto these; all three are 500, so any flick of 5
    /// pixels or more moves 500 units.
    /// </summary>
    int MoveSpeed_value1 = 500;
    int MoveSpeed_value2 = 500;
    int MoveSpeed_value3 = 500;

    /// <summary>
    /// Drag delta supplied from outside; DragScrollPanelToUpDown moves by a fraction of its y.
    /// </summary>
    public Vector2 EventData;

    void Start()
    {
          // FindObjectOfType returns null when no such component exists, and the as cast keeps
          // that null.
          FlickMenu3 = FindObjectOfType(typeof(FlickMenuController3)) as FlickMenuController3;
          // Assumes the scene has this exact path with a ScrollContent child; a missing step
          // leaves null, and the chained transform or gameObject access throws.
          ScrollContent = GameObject.Find("/CanvasFlick/FlickMenuContent/Free/ScrollView").transform.Find("ScrollContent").gameObject;

          iTween.Init (this.gameObject);
          // This class writes the labels only here, once per Start.
          StageScoreInput();
    }

    /// <summary>
    /// Each block finds Score_01 to Score_03 under StageNN inside ScrollContent, takes their Text
    /// components and copies in the matching SaveManager strings. The 16 blocks differ only in
    /// stage number. A missing child or Text component throws at that point and leaves the later
    /// stages unfilled.
    /// </summary>
    void StageScoreInput()
    {
        //Stage01_Time
        StageXX_Time_01 = ScrollContent.transform.Find("Stage01/Score_01").gameObject;
        StageXX_Time_02 = ScrollContent.transform.Find("Stage01/Score_02").gameObject;
        StageXX_Time_03 = ScrollContent.transform.Find("Stage01/Score_03").gameObject;
        _StageXX_Time_01 = StageXX_Time_01.GetComponent<Text>();
        _StageXX_Time_02 = StageXX_Time_02.GetComponent<Text>();
        _StageXX_Time_03 = StageXX_Time_03.GetComponent<Text>();
        _StageXX_Time_01.text = SaveManager.Stage01_Time_01;
        _StageXX_Time_02.text = SaveManager.Stage01_Time_02;
        _StageXX_Time_03.text = SaveManager.Stage01_Time_03;
        //Stage02_Time
        StageXX_Time_01 = ScrollContent.transform.Find("Stage02/Score_01").gameObject;
        StageXX_Time_02 = ScrollContent.transform.Find("Stage02/Score_02").gameObject;
        StageXX_Time_03 = ScrollContent.transform.Find("Stage02/Score_03").gameObject;
        _StageXX_Time_01 = StageXX_Time_01.GetComponent<Text>();
        _StageXX_Time_02 = StageXX_Time_02.GetComponent<Text>();
        _StageXX_Time_03 = StageXX_Time_03.GetComponent<Text>();
        _StageXX_Time_01.text = SaveManager.Stage02_Time_01;
        _StageXX_Time_02.text = SaveManager.Stage02_Time_02;
        _StageXX_Time_03.text = SaveManager.Stage02_Time_03;
        //Stage03_Time
        StageXX_Time_01 = ScrollContent.transform.Find("Stage03/Score_01").gameObject;
        StageXX_Time_02 = ScrollContent.transform.Find("Stage03/Score_02").gameObject;
        StageXX_Time_03 = ScrollContent.transform.Find("Stage03/Score_03").gameObject;
        _StageXX_Time_01 = StageXX_Time_01.GetComponent<Text>();
        _StageXX_Time_02 = StageXX_Time_02.GetComponent<Text>();
        _StageXX_Time_03 = StageXX_Time_03.GetComponent<Text>();
        _StageXX_Time_01.text = SaveManager.Stage03_Time_01;
        _StageXX_Time_02.text = SaveManager.Stage03_Time_02;
        _StageXX_Time_03.text = SaveManager.Stage03_Time_03;
        //Stage04_Time
        StageXX_Time_01 = ScrollContent.transform.Find("Stage04/Score_01").gameObject;
        StageXX_Time_02 = ScrollContent.transform.Find("Stage04/Score_02").gameObject;
        StageXX_Time_03 = ScrollContent.transform.Find("Stage04/Score_03").gameObject;
        _StageXX_Time_01 = StageXX_Time_01.GetComponent<Text>();
        _StageXX_Time_02 = StageXX_Time_02.GetComponent<Text>();
        _StageXX_Time_03 = StageXX_Time_03.GetComponent<Text>();
        _StageXX_Time_01.text = SaveManager.Stage04_Time_01;
        _StageXX_Time_02.text = SaveManager.Stage04_Time_02;
        _StageXX_Time_03.text = SaveManager.Stage04_Time_03;
        //Stage05_Time
        StageXX_Time_01 = ScrollContent.transform.Find("Stage05/Score_01").gameObject;
        StageXX_Time_02 = ScrollContent.transform.Find("Stage05/Score_02").gameObject;
        StageXX_Time_03 = ScrollContent.transform.Find("Stage05/Score_03").gameObject;
        _StageXX_Time_01 = StageXX_Time_01.GetComponent<Text>();
        _StageXX_Time_02 = StageXX_Time_02.GetComponent<Text>();
        _StageXX_Time_03 = StageXX_Time_03.GetComponent<Text>();
        _StageXX_Time_01.text = SaveManager.Stage05_Time_01;
        _StageXX_Time_02.text = SaveManager.Stage05_Time_02;
        _StageXX_Time_03.text = SaveManager.Stage05_Time_03;
        //Stage06_Time
        StageXX_Time_01 = ScrollContent.transform.Find("Stage06/Score_01").gameObject;
        StageXX_Time_02 = ScrollContent.transform.Find("Stage06/Score_02").gameObject;
        StageXX_Time_03 = ScrollContent.transform.Find("Stage06/Score_03").gameObject;
        _StageXX_Time_01 = StageXX_Time_01.GetComponent<Text>();
        _StageXX_Time_02 = StageXX_Time_02.GetComponent<Text>();
        _StageXX_Time_03 = StageXX_Time_03.GetComponent<Text>();
        _StageXX_Time_01.text = SaveManager.Stage06_Time_01;
        _StageXX_Time_02.text = SaveManager.Stage06_Time_02;
        _StageXX_Time_03.text = SaveManager.Stage06_Time_03;
        //Stage07_Time
        StageXX_Time_01 = ScrollContent.transform.Find("Stage07/Score_01").gameObject;
        StageXX_Time_02 = ScrollContent.transform.Find("Stage07/Score_02").gameObject;
        StageXX_Time_03 = ScrollContent.transform.Find("Stage07/Score_03").gameObject;
        _StageXX_Time_01 = StageXX_Time_01.GetComponent<Text>();
        _StageXX_Time_02 = StageXX_Time_02.GetComponent<Text>();
        _StageXX_Time_03 = StageXX_Time_03.GetComponent<Text>();
        _StageXX_Time_01.text = SaveManager.Stage07_Time_01;
        _StageXX_Time_02.text = SaveManager.Stage07_Time_02;
        _StageXX_Time_03.text = SaveManager.Stage07_Time_03;
        //Stage08_Time
        StageXX_Time_01 = ScrollContent.transform.Find("Stage08/Score_01").gameObject;
        StageXX_Time_02 = ScrollContent.transform.Find("Stage08/Score_02").gameObject;
        StageXX_Time_03 = ScrollContent.transform.Find("Stage08/Score_03").gameObject;
        _StageXX_Time_01 = StageXX_Time_01.GetComponent<Text>();
        _StageXX_Time_02 = StageXX_Time_02.GetComponent<Text>();
        _StageXX_Time_03 = StageXX_Time_03.GetComponent<Text>();
        _StageXX_Time_01.text = SaveManager.Stage08_Time_01;
        _StageXX_Time_02.text = SaveManager.Stage08_Time_02;
        _StageXX_Time_03.text = SaveManager.Stage08_Time_03;
        //Stage09_Time
        StageXX_Time_01 = ScrollContent.transform.Find("Stage09/Score_01").gameObject;
        StageXX_Time_02 = ScrollContent.transform.Find("Stage09/Score_02").gameObject;
        StageXX_Time_03 = ScrollContent.transform.Find("Stage09/Score_03").gameObject;
        _StageXX_Time_01 = StageXX_Time_01.GetComponent<Text>();
        _StageXX_Time_02 = StageXX_Time_02.GetComponent<Text>();
        _StageXX_Time_03 = StageXX_Time_03.GetComponent<Text>();
        _StageXX_Time_01.text = SaveManager.Stage09_Time_01;
        _StageXX_Time_02.text = SaveManager.Stage09_Time_02;
        _StageXX_Time_03.text = SaveManager.Stage09_Time_03;
        //Stage10_Time
        StageXX_Time_01 = ScrollContent.transform.Find("Stage10/Score_01").gameObject;
        StageXX_Time_02 = ScrollContent.transform.Find("Stage10/Score_02").gameObject;
        StageXX_Time_03 = ScrollContent.transform.Find("Stage10/Score_03").gameObject;
        _StageXX_Time_01 = StageXX_Time_01.GetComponent<Text>();
        _StageXX_Time_02 = StageXX_Time_02.GetComponent<Text>();
        _StageXX_Time_03 = StageXX_Time_03.GetComponent<Text>();
        _StageXX_Time_01.text = SaveManager.Stage10_Time_01;
        _StageXX_Time_02.text = SaveManager.Stage10_Time_02;
        _StageXX_Time_03.text = SaveManager.Stage10_Time_03;
        //Stage11_Time
        StageXX_Time_01 = ScrollContent.transform.Find("Stage11/Score_01").gameObject;
        StageXX_Time_02 = ScrollContent.transform.Find("Stage11/Score_02").gameObject;
        StageXX_Time_03 = ScrollContent.transform.Find("Stage11/Score_03").gameObject;
        _StageXX_Time_01 = StageXX_Time_01.GetComponent<Text>();
        _StageXX_Time_02 = StageXX_Time_02.GetComponent<Text>();
        _StageXX_Time_03 = StageXX_Time_03.GetComponent<Text>();
        _StageXX_Time_01.text = SaveManager.Stage11_Time_01;
        _StageXX_Time_02.text = SaveManager.Stage11_Time_02;
        _StageXX_Time_03.text = SaveManager.Stage11_Time_03;
        //Stage12_Time
        StageXX_Time_01 = ScrollContent.transform.Find("Stage12/Score_01").gameObject;
        StageXX_Time_02 = ScrollContent.transform.Find("Stage12/Score_02").gameObject;
        StageXX_Time_03 = ScrollContent.transform.Find("Stage12/Score_03").gameObject;
        _StageXX_Time_01 = StageXX_Time_01.GetComponent<Text>();
        _StageXX_Time_02 = StageXX_Time_02.GetComponent<Text>();
        _StageXX_Time_03 = StageXX_Time_03.GetComponent<Text>();
        _StageXX_Time_01.text = SaveManager.Stage12_Time_01;
        _StageXX_Time_02.text = SaveManager.Stage12_Time_02;
        _StageXX_Time_03.text = SaveManager.Stage12_Time_03;
        //Stage13_Time
        StageXX_Time_01 = ScrollContent.transform.Find("Stage13/Score_01").gameObject;
        StageXX_Time_02 = ScrollContent.transform.Find("Stage13/Score_02").gameObject;
        StageXX_Time_03 = ScrollContent.transform.Find("Stage13/Score_03").gameObject;
        _StageXX_Time_01 = StageXX_Time_01.GetComponent<Text>();
        _StageXX_Time_02 = StageXX_Time_02.GetComponent<Text>();
        _StageXX_Time_03 = StageXX_Time_03.GetComponent<Text>();
        _StageXX_Time_01.text = SaveManager.Stage13_Time_01;
        _StageXX_Time_02.text = SaveManager.Stage13_Time_02;
        _StageXX_Time_03.text = SaveManager.Stage13_Time_03;
        //Stage14_Time
        StageXX_Time_01 = ScrollContent.transform.Find("Stage14/Score_01").gameObject;
        StageXX_Time_02 = ScrollContent.transform.Find("Stage14/Score_02").gameObject;
        StageXX_Time_03 = ScrollContent.transform.Find("Stage14/Score_03").gameObject;
        _StageXX_Time_01 = StageXX_Time_01.GetComponent<Text>();
        _StageXX_Time_02 = StageXX_Time_02.GetComponent<Text>();
        _StageXX_Time_03 = StageXX_Time_03.GetComponent<Text>();
        _StageXX_Time_01.text = SaveManager.Stage14_Time_01;
        _StageXX_Time_02.text = SaveManager.Stage14_Time_02;
        _StageXX_Time_03.text = SaveManager.Stage14_Time_03;
        //Stage15_Time
        StageXX_Time_01 = ScrollContent.transform.Find("Stage15/Score_01").gameObject;
        StageXX_Time_02 = ScrollContent.transform.Find("Stage15/Score_02").gameObject;
        StageXX_Time_03 = ScrollContent.transform.Find("Stage15/Score_03").gameObject;
        _StageXX_Time_01 = StageXX_Time_01.GetComponent<Text>();
        _StageXX_Time_02 = StageXX_Time_02.GetComponent<Text>();
        _StageXX_Time_03 = StageXX_Time_03.GetComponent<Text>();
        _StageXX_Time_01.text = SaveManager.Stage15_Time_01;
        _StageXX_Time_02.text = SaveManager.Stage15_Time_02;
        _StageXX_Time_03.text = SaveManager.Stage15_Time_03;
        //Stage16_Time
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
    /// <summary>
    /// Chooses the flick response from SabunPos and the current content Y. Inside the range, |y| of
    /// 5 or more starts a 500-unit tween in the swipe direction, and less than 5 does nothing.
    /// Beyond the limit on the side being swiped toward, it springs back instead. Exactly -1500 or
    /// 1500 matches neither branch, so nothing happens.
    /// </summary>
    public void ScrollPanelY()
    {
        ScrollContent_pos = this.ScrollContent.transform.localPosition;

            // A negative y means the finger moved down, so the content moves to a lower local Y.
            if(SabunPos.y < 0){
                //Down
                    if(ScrollContent_pos.y > -1500){
                        if(Mathf.Abs(SabunPos.y) >= 150){
                            MoveSpeed = MoveSpeed_value2;
                            ScrollPanelToDown();
                        }else if(Mathf.Abs(SabunPos.y) >= 20){
                            MoveSpeed = MoveSpeed_value3;
                            ScrollPanelToDown();
                        }else if(Mathf.Abs(SabunPos.y) >= 5){
                            MoveSpeed = MoveSpeed_value1;
                            ScrollPanelToDown();
                        }
                    }else if(ScrollContent_pos.y < -1500){
                        ScrollPanelToUp2();
                    }
            }else{
                //Up
                    if(ScrollContent_pos.y < 1500){
                        // This first test uses SabunPos.y directly, which is never negative in
                        // this branch, so it matches the Mathf.Abs tests of the other branches.
                        if(SabunPos.y >= 150){
                            MoveSpeed = MoveSpeed_value2;
                            ScrollPanelToUp();
                        }else if(Mathf.Abs(SabunPos.y) >= 20){
                            MoveSpeed = MoveSpeed_value3;
                            ScrollPanelToUp();
                        }else if(Mathf.Abs(SabunPos.y) >= 5){
                            MoveSpeed = MoveSpeed_value1;
                            ScrollPanelToUp();
                        }
                    }else if(ScrollContent_pos.y > 1500){
                        ScrollPanelToDown2();
                    }
            }
    }

    /// <summary>
    /// iTween calls this by name when a tween finishes; it clears the flag Update waits on.
    /// </summary>
    void OnCompleteHandler()
	{
		this.iTweenMoving = false;
	}

    /// <summary>
    /// Per-frame callback for flick tweens: it writes pos as the local Y and keeps x from the
    /// cached position; assigning a Vector2 sets local z to 0. If the content passes -2000 or 2000,
    /// the flick is cut short and replaced by a spring-back to the nearer 1500 limit.
    /// </summary>
    void OnUpdatePos(float pos)
    {
        this.ScrollContent.transform.localPosition = new Vector2(ScrollContent_pos.x, pos);
        // Re-read so the bound check and the next callback use the position actually applied.
        ScrollContent_pos = this.ScrollContent.transform.localPosition;

        if(ScrollContent_pos.y < -2000){
            // Stops this object's value tweens before the spring-back starts its own, so two
            // ValueTo tweens do not both write the Y.
            iTween.Stop(this.gameObject, "value");
            this.iTweenMoving = false;
            ScrollPanelToUp2();
        }else if(ScrollContent_pos.y > 2000){
            iTween.Stop(this.gameObject, "value");
            this.iTweenMoving = false;
            ScrollPanelToDown2();
        }
    }

     /// <summary>
     /// Callback for spring-back tweens; unlike OnUpdatePos it has no ±2000 check, so easeOutBack's
     /// overshoot around the ±1500 target is applied as it comes.
     /// </summary>
     void OnUpdatePos2(float pos)
    {
        this.ScrollContent.transform.localPosition = new Vector2(ScrollContent_pos.x, pos);
        ScrollContent_pos = this.ScrollContent.transform.localPosition;
    }

    /// <summary>
    /// The start value is the cached ScrollContent_pos.y, so callers must refresh it first, as
    /// ScrollPanelY does; the target is that value minus MoveSpeed, reached in 0.5 s with
    /// easeOutCubic (fast start, slow finish).
    /// </summary>
    public void ScrollPanelToDown()
    {
        this.iTweenMoving = true;
        iTween.ValueTo(this.gameObject, iTween.Hash("from", ScrollContent_pos.y, "to", ScrollContent_pos.y - MoveSpeed, "delay", 0, "time", 0.5f, "easeType", iTween.EaseType.easeOutCubic, "onupdatetarget", this.gameObject, "oncomplete", "OnCompleteHandler", "onupdate",  "OnUpdatePos"));
    }

    /// <summary>
    /// Mirror of ScrollPanelToDown that adds MoveSpeed instead of subtracting it.
    /// </summary>
    public void ScrollPanelToUp()
    {
        this.iTweenMoving = true;
        iTween.ValueTo(this.gameObject, iTween.Hash("from", ScrollContent_pos.y, "to", ScrollContent_pos.y + MoveSpeed, "delay", 0, "time", 0.5f, "easeType", iTween.EaseType.easeOutCubic, "onupdatetarget", this.gameObject, "oncomplete", "OnCompleteHandler", "onupdate",  "OnUpdatePos"));
    }

    /// <summary>
    /// Eases the content down to Y 1500 in 0.4 s; easeOutBack passes the target slightly before it
    /// settles. It reads the position itself, so it can be called without a prior refresh.
    /// </summary>
    public void ScrollPanelToDown2()
    {
        ScrollContent_pos = this.ScrollContent.transform.localPosition;
        this.iTweenMoving = true;
        iTween.ValueTo(this.gameObject, iTween.Hash("from", ScrollContent_pos.y, "to", 1500, "delay", 0, "time", 0.4f, "easeType", iTween.EaseType.easeOutBack, "onupdatetarget", this.gameObject, "oncomplete", "OnCompleteHandler", "onupdate",  "OnUpdatePos2"));
    }

    /// <summary>
    /// Mirror of ScrollPanelToDown2 that eases the content up to -1500.
    /// </summary>
    public void ScrollPanelToUp2()
    {
        ScrollContent_pos = this.ScrollContent.transform.localPosition;
        this.iTweenMoving = true;
        iTween.ValueTo(this.gameObject, iTween.Hash("from", ScrollContent_pos.y, "to", -1500, "delay", 0, "time", 0.4f, "easeType", iTween.EaseType.easeOutBack, "onupdatetarget", this.gameObject, "oncomplete", "OnCompleteHandler", "onupdate",  "OnUpdatePos2"));
    }

    /// <summary>
    /// Update calls this on every press: it halts any running tween where it stands and sets
    /// TouchUpFlag to 1, so the spring-back in Update waits until release.
    /// </summary>
    public void ScrollPanelToStop()
    {
        iTween.Stop(this.gameObject, "value");
        this.iTweenMoving = false;
        TouchUpFlag = 1;
    }

    /// <summary>
    /// Starts the return tween only when the content lies outside ±1500; inside the range it does
    /// nothing. Unlike Update, it does not check iTweenMoving.
    /// </summary>
    public void ScrollPanelToReturn()
    {
        ScrollContent_pos = this.ScrollContent.transform.localPosition;

        if(ScrollContent_pos.y < -1500){
            ScrollPanelToUp2();
        }else if(ScrollContent_pos.y > 1500){
            ScrollPanelToDown2();
        }
    }

    /// <summary>
    /// Picks the drag factor from ScrollContent's Y but moves the RectTransform on this component's
    /// own object, in world space: EventData.y times 0.25 inside ±1500 and times 0.1 outside.
    /// Example: EventData.y 40 moves 10 units inside the range and 4 beyond it.
    /// </summary>
    public void DragScrollPanelToUpDown()
    {
        ScrollContent_pos = this.ScrollContent.transform.localPosition;

        if(ScrollContent_pos.y < -1500){
            RectTransform rTransform = GetComponent<RectTransform>();
            rTransform.position += new Vector3(0, EventData.y * 0.1f, 0);
        }else if(ScrollContent_pos.y > 1500){
            RectTransform rTransform = GetComponent<RectTransform>();
            rTransform.position += new Vector3(0, EventData.y * 0.1f, 0);
        }else{
            RectTransform rTransform = GetComponent<RectTransform>();
            rTransform.position += new Vector3(0, EventData.y * 0.25f, 0);
        }

        // Restarts the press point at the current mouse position, so the SabunPos computed at
        // release covers only the motion since the last drag call; a drag that pauses before
        // release yields a small or zero flick.
        touchStartPos = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
    }

    
    /// <summary>
    /// Clears the displacement and the drag input and sets Move_flag to 0, which lets Update take
    /// input again.
    /// </summary>
    public void PosReset()
    {
          SabunPos = new Vector2(0, 0);
          EventData = new Vector2(0, 0);
          Move_flag=0;
    }
    
    /// <summary>
    /// Press and release are read with Input.GetKeyDown and GetKeyUp on Mouse0.
    /// </summary>
    void Update () {

        // All input and spring-back handling is skipped while Move_flag is nonzero or another
        // panel is current.
        if (this.Move_flag == 0 && FlickMenu3.nowPanel == 0)
        {   
               if (Input.GetKeyDown(KeyCode.Mouse0)) {
                        ScrollPanelToStop();
                        touchStartPos = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
                }

                if (Input.GetKeyUp(KeyCode.Mouse0)) {
                        TouchUpFlag = 0;

                        touchEndPos = new Vector2(Input.mousePosition.x, Input.mousePosition.y);

                        // Example: a press at (100, 600) and a release at (110, 420) give (10,
                        // -180); vertical movement dominates, so ScrollPanelY flicks down with
                        // MoveSpeed_value2.
                        SabunPos = touchEndPos - touchStartPos;

                        // Moves that are mainly horizontal, zero, or with |x| equal to |y| are
                        // ignored.
                        if( Mathf.Abs(SabunPos.x) < Mathf.Abs(SabunPos.y) && Mathf.Abs(SabunPos.y) > 0 )
                        {   
                                ScrollPanelY();
                        }
                }

            // Runs every frame after release. The iTweenMoving check keeps it from launching a new
            // spring-back while any tween, a flick included, is running, so the return starts only
            // after a flick comes to rest outside the range.
            if(TouchUpFlag == 0){
                ScrollContent_pos = this.ScrollContent.transform.localPosition;
                if(ScrollContent_pos.y < -1500 && this.iTweenMoving == false){
                    ScrollPanelToUp2();
                }else if(ScrollContent_pos.y > 1500 && this.iTweenMoving == false){
                    ScrollPanelToDown2();
                }
            }
        }
    }
}
