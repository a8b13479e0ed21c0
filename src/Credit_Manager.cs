/*
 * Plays the credit sequence once Movie09 raises flag_C. A state number in Block_flag steps through
 * scrolling blocks and fading text lines, and each exit hands off to FadeInOut by setting its Step
 * to 3. Start caches the UI objects under /Canvas/Credit and picks the final line from the story
 * clear flags. Every seventh frame the fifteen images of Block_00 are recoloured with random hues.
 * The pos, waitTimer and InRemainTime fields are shared by all states, so each state reloads or
 * resets them before handing over to the next.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Credit_Manager : MonoBehaviour {

    // ゲームモード
    private DebugFlagManager DFM;
    /// <summary>
    /// Setting its Step to 3 is how every exit path requests the scene change.
    /// </summary>
    private FadeInOut FIO;
    private Movie09 MV09;

    /// <summary>
    /// Root of the credit UI; every block is looked up under it in Start, and a missing child
    /// throws there because .gameObject is read from a null Find result.
    /// </summary>
    private GameObject Credits;

    private GameObject BLOCK_00;
    private GameObject BLOCK_01;
    private GameObject BLOCK_02;
    private GameObject BLOCK_03;
    private GameObject BLOCK_04;
    private GameObject BLOCK_05;
    private GameObject BLOCK_06;
    private GameObject BLOCK_07;

    private GameObject BLOCK_00_00;
    private GameObject BLOCK_00_01;
    private GameObject BLOCK_00_02;
    private GameObject BLOCK_00_03;
    private GameObject BLOCK_00_04;
    private GameObject BLOCK_00_05;
    private GameObject BLOCK_00_06;
    private GameObject BLOCK_00_07;
    private GameObject BLOCK_00_08;
    private GameObject BLOCK_00_09;
    private GameObject BLOCK_00_10;
    private GameObject BLOCK_00_11;
    private GameObject BLOCK_00_12;
    private GameObject BLOCK_00_13;
    private GameObject BLOCK_00_14;

    private GameObject BLOCK_07_00;
    private GameObject BLOCK_07_01;
    /// <summary>
    /// 02A and 02B are alternative final lines; Start shows one of them and points text2 at it.
    /// </summary>
    private GameObject BLOCK_07_02A;
    private GameObject BLOCK_07_02B;

    private Image image;
    private Text text;
    private Text text2;

    /// <summary>
    /// Local position of the block that is currently scrolling; each state writes it back to that
    /// block's transform every frame.
    /// </summary>
    private Vector2 pos;
    private Vector2 pos_00;
    private Vector2 pos_01;
    private Vector2 pos_02;
    private Vector2 pos_03;
    private Vector2 pos_04;
    private Vector2 pos_05;
    private Vector2 pos_06;

    
    /// <summary>
    /// Sequence state: 0 scrolls Block_00, 1 to 6 scroll Blocks 01 to 06, 10 to 12 fade in the
    /// three Block_07 lines, and 99 waits for the scene change.
    /// </summary>
    private int Block_flag;

    /// <summary>
    /// Seconds left for the current block to hold at waitPos; it is reset to waitTimerValue (3 s)
    /// for each new block.
    /// </summary>
    private float waitTimer;
    private float waitTimerValue = 3.0f;
    /// <summary>
    /// A block stops at y 75 for the hold and is switched off once it rises past y 700.
    /// </summary>
    private float waitPos = 75.0f;
    private float fadePos = 700.0f;

    /// <summary>
    /// Frames counted between recolours of Block_00.
    /// </summary>
    private int delayCount;

    /// <summary>
    /// Scratch values shared by the five colour groups in RainbowText.
    /// </summary>
    private float r;
	private float g;
	private float b;
    private float value1;

    // フェードインの時間.
	private float fadeInTime = 0.5f;
	// フェードインの残り時間.
	private float InRemainTime;


    // Use this for initialization
    void Start () {
        DFM = FindObjectOfType(typeof(DebugFlagManager)) as DebugFlagManager;

        FIO = FindObjectOfType(typeof(FadeInOut)) as FadeInOut;

        MV09 = FindObjectOfType(typeof(Movie09)) as Movie09;


        Credits = GameObject.Find("/Canvas/Credit").gameObject;

        BLOCK_00 = Credits.transform.Find("Block_00").gameObject;
        BLOCK_01 = Credits.transform.Find("Block_01").gameObject;
        BLOCK_02 = Credits.transform.Find("Block_02").gameObject;
        BLOCK_03 = Credits.transform.Find("Block_03").gameObject;
        BLOCK_04 = Credits.transform.Find("Block_04").gameObject;
        BLOCK_05 = Credits.transform.Find("Block_05").gameObject;
        BLOCK_06 = Credits.transform.Find("Block_06").gameObject;
        BLOCK_07 = Credits.transform.Find("Block_07").gameObject;

        BLOCK_00_00 = BLOCK_00.transform.Find("00").gameObject;
        BLOCK_00_01 = BLOCK_00.transform.Find("01").gameObject;
        BLOCK_00_02 = BLOCK_00.transform.Find("02").gameObject;
        BLOCK_00_03 = BLOCK_00.transform.Find("03").gameObject;
        BLOCK_00_04 = BLOCK_00.transform.Find("04").gameObject;
        BLOCK_00_05 = BLOCK_00.transform.Find("05").gameObject;
        BLOCK_00_06 = BLOCK_00.transform.Find("06").gameObject;
        BLOCK_00_07 = BLOCK_00.transform.Find("07").gameObject;
        BLOCK_00_08 = BLOCK_00.transform.Find("08").gameObject;
        BLOCK_00_09 = BLOCK_00.transform.Find("09").gameObject;
        BLOCK_00_10 = BLOCK_00.transform.Find("10").gameObject;
        BLOCK_00_11 = BLOCK_00.transform.Find("11").gameObject;
        BLOCK_00_12 = BLOCK_00.transform.Find("12").gameObject;
        BLOCK_00_13 = BLOCK_00.transform.Find("13").gameObject;
        BLOCK_00_14 = BLOCK_00.transform.Find("14").gameObject;

        BLOCK_07_00 = BLOCK_07.transform.Find("00").gameObject;
        BLOCK_07_01 = BLOCK_07.transform.Find("01").gameObject;
        BLOCK_07_02A = BLOCK_07.transform.Find("02A").gameObject;
        BLOCK_07_02B = BLOCK_07.transform.Find("02B").gameObject;
        // Default final line; it is replaced by 02B below when the condition holds.
        text2 = BLOCK_07_02A.GetComponent<Text>();

        // 02B is chosen when both story levels other than the one being played are marked cleared;
        // the played level's own flag is not checked.
        if(
            (SaveManager.Story_GameLevel == "Easy" && SaveManager.StoryModeClear_Normal == 1 && SaveManager.StoryModeClear_Hard == 1) ||
            (SaveManager.Story_GameLevel == "Normal" && SaveManager.StoryModeClear_Easy == 1 && SaveManager.StoryModeClear_Hard == 1) ||
            (SaveManager.Story_GameLevel == "Hard" && SaveManager.StoryModeClear_Easy == 1 && SaveManager.StoryModeClear_Normal == 1)
        )
        {
            BLOCK_07_02A.gameObject.SetActive(false);
            BLOCK_07_02B.gameObject.SetActive(true);
            text2 = BLOCK_07_02B.GetComponent<Text>();
        }


        // Both timers start full, so the first fade and the first hold run their whole length.
        InRemainTime = fadeInTime;
        waitTimer = waitTimerValue;

        pos = BLOCK_00.transform.localPosition;
    }


    private void RainbowText()
    {
        // (2π·3)·value1/3 reduces to 2π·value1, so each group picks a random point on one cosine
        // cycle; the +2 and +4 radian offsets spread the channels apart. Example: value1 = 0 gives
        // r = 1, g ≈ -0.42 and b ≈ -0.65; since r > 0 and g < 0, g becomes 0.1, so the first image
        // gets (2, 0.2, -1.31).
        value1 = Random.Range(0.0f, 1.0f);
        r = Mathf.Cos((2 * Mathf.PI * 3) * value1 / 3);
		g = Mathf.Cos((2 * Mathf.PI * 3) * value1 / 3 + 2);
		b = Mathf.Cos((2 * Mathf.PI * 3) * value1 / 3 + 4);
		// A negative red or green is replaced by a small fixed value; blue is left as computed.
		if ( r < 0 && g > 0 ) { r = 0.1f; }
		if ( r > 0 && g < 0 ) { g = 0.1f; }
		if ( r < 0 && g < 0 ) { r = 0.4f; g = 0.4f; }
        image = BLOCK_00_00.GetComponent<Image>();
        // The three images in a group use the same channels rotated (rgb, gbr, brg), so they show
        // different hues; each channel is doubled.
        image.color = new Color( 2.0f * r, 2.0f * g, 2.0f * b);
        image = BLOCK_00_01.GetComponent<Image>();
        image.color = new Color( 2.0f * g, 2.0f * b, 2.0f * r);
        image = BLOCK_00_02.GetComponent<Image>();
        image.color = new Color( 2.0f * b, 2.0f * r, 2.0f * g);


        // Each later group draws its own random value, shifts the phases by one radian and uses
        // its own replacement values.
        value1 = Random.Range(0.0f, 1.0f);
        r = Mathf.Cos((2 * Mathf.PI * 3) * value1 / 3 + 1);
		g = Mathf.Cos((2 * Mathf.PI * 3) * value1 / 3 + 3);
		b = Mathf.Cos((2 * Mathf.PI * 3) * value1 / 3 + 5);
		if ( r < 0 && g > 0 ) { r = 0.05f; }
		if ( r > 0 && g < 0 ) { g = 0.05f; }
		if ( r < 0 && g < 0 ) { r = 0.2f; g = 0.4f; }
        image = BLOCK_00_03.GetComponent<Image>();
        image.color = new Color( 2.0f * r, 2.0f * g, 2.0f * b);
        image = BLOCK_00_04.GetComponent<Image>();
        image.color = new Color( 2.0f * g, 2.0f * b, 2.0f * r);
        image = BLOCK_00_05.GetComponent<Image>();
        image.color = new Color( 2.0f * b, 2.0f * r, 2.0f * g);


        value1 = Random.Range(0.0f, 1.0f);
        r = Mathf.Cos((2 * Mathf.PI * 3) * value1 / 3 + 2);
		g = Mathf.Cos((2 * Mathf.PI * 3) * value1 / 3 + 4);
		b = Mathf.Cos((2 * Mathf.PI * 3) * value1 / 3 + 6);
		if ( r < 0 && g > 0 ) { r = 0.15f; }
		if ( r > 0 && g < 0 ) { g = 0.25f; }
		if ( r < 0 && g < 0 ) { r = 0.4f; g = 0.2f; }
        image = BLOCK_00_06.GetComponent<Image>();
        image.color = new Color( 2.0f * r, 2.0f * g, 2.0f * b);
        image = BLOCK_00_07.GetComponent<Image>();
        image.color = new Color( 2.0f * g, 2.0f * b, 2.0f * r);
        image = BLOCK_00_08.GetComponent<Image>();
        image.color = new Color( 2.0f * b, 2.0f * r, 2.0f * g);


        value1 = Random.Range(0.0f, 1.0f);
        r = Mathf.Cos((2 * Mathf.PI * 3) * value1 / 3);
		g = Mathf.Cos((2 * Mathf.PI * 3) * value1 / 3 + 2);
		b = Mathf.Cos((2 * Mathf.PI * 3) * value1 / 3 + 4);
		if ( r < 0 && g > 0 ) { r = 0.15f; }
		if ( r > 0 && g < 0 ) { g = 0.18f; }
		if ( r < 0 && g < 0 ) { r = 0.5f; g = 0.4f; }
        image = BLOCK_00_09.GetComponent<Image>();
        image.color = new Color( 2.0f * r, 2.0f * g, 2.0f * b);
        image = BLOCK_00_10.GetComponent<Image>();
        image.color = new Color( 2.0f * g, 2.0f * b, 2.0f * r);
        image = BLOCK_00_11.GetComponent<Image>();
        image.color = new Color( 2.0f * b, 2.0f * r, 2.0f * g);


        value1 = Random.Range(0.0f, 1.0f);
        r = Mathf.Cos((2 * Mathf.PI * 3) * value1 / 3 + 1);
		g = Mathf.Cos((2 * Mathf.PI * 3) * value1 / 3 + 3);
		b = Mathf.Cos((2 * Mathf.PI * 3) * value1 / 3 + 5);
		if ( r < 0 && g > 0 ) { r = 0.25f; }
		if ( r > 0 && g < 0 ) { g = 0.35f; }
		if ( r < 0 && g < 0 ) { r = 0.3f; g = 0.5f; }
        image = BLOCK_00_12.GetComponent<Image>();
        image.color = new Color( 2.0f * r, 2.0f * g, 2.0f * b);
        image = BLOCK_00_13.GetComponent<Image>();
        image.color = new Color( 2.0f * g, 2.0f * b, 2.0f * r);
        image = BLOCK_00_14.GetComponent<Image>();
        image.color = new Color( 2.0f * b, 2.0f * r, 2.0f * g);
    

        // After a recolour, Update counts 1 to 6 on the next six frames and calls again on the
        // seventh, so the colours change every seventh frame.
        delayCount = 0;
    }


    private void FadeIn()
    {
		// This clamp at zero is what lets the callers' InRemainTime == 0.0f test become true;
		// unclamped, the value would step past zero and never equal it.
		if ( InRemainTime <= 0.0f ) { InRemainTime = 0.0f; }
		// Alpha rises linearly with elapsed time: with fadeInTime 0.5 and 0.3 s left, alpha is 1 -
		// 0.3/0.5 = 0.4. text must be assigned before this is called.
		float FIalpha = 1.0f - InRemainTime / fadeInTime;
		var textColor = text.color;
		textColor.a = FIalpha;
		text.color = textColor;
	}


    // Update is called once per frame
    void Update () {

        // Recolouring runs whether or not flag_C is set, from the seventh frame on.
        if(delayCount > 5)
        {
            RainbowText();
        }
        else
        {
            delayCount += 1;
        }

        // Nothing in the sequence advances until Movie09 sets flag_C to 1.
        if(MV09.flag_C == 1)
        {
            // With the debug skip flag on, the scene change is requested every frame while the
            // states keep running.
            if(DFM.Debug_CreditSkip)
            {
                FIO.Step = 3;   // シーン遷移
            }


            if(Block_flag == 0)
            {
                // Blocks rise 3 units per frame, so the scroll speed follows the frame rate rather
                // than time.
                pos.y += 3.0f;
                BLOCK_00.transform.localPosition = pos;
                // Once past 75, the block is pushed back to 75 each frame while the hold timer
                // counts down; when the timer runs out, the clamp stops.
                if(pos.y > waitPos)
                {
                    if(waitTimer > 0f)
                    {
                        pos.y = waitPos;

                        waitTimer -= Time.deltaTime;
                        BLOCK_00.transform.localPosition = pos;
                    }
                }
                

                // Block_00 is not switched off: it stays at y 75, and the sequence moves to the
                // text fades in state 10 with pos already loaded for Block_01.
                if(waitTimer <= 0f)
                {
                    pos.y = waitPos;
                    Block_flag = 10;

                    pos = BLOCK_01.transform.localPosition;
                    waitTimer = waitTimerValue;
                }
            }


            // States 1 to 6 repeat the same scroll, hold and exit pattern for Blocks 01 to 06.
            if(Block_flag == 1)
            {
                pos.y += 3.0f;
                BLOCK_01.transform.localPosition = pos;
                if(pos.y > waitPos)
                {
                    if(waitTimer > 0f)
                    {
                        pos.y = waitPos;

                        waitTimer -= Time.deltaTime;
                        BLOCK_01.transform.localPosition = pos;
                    }
                }

                // After the hold the block rises again from 75 and needs 209 frames to pass 700
                // (75 + 3 × 209 = 702); it is then switched off, and the next block starts from
                // its own position.
                if(pos.y > fadePos && waitTimer <= 0f)
                {
                    Block_flag = 2;
                    BLOCK_01.SetActive(false);

                    pos = BLOCK_02.transform.localPosition;
                    waitTimer = waitTimerValue;
                }
            }

            if(Block_flag == 2)
            {
                pos.y += 3.0f;
                BLOCK_02.transform.localPosition = pos;
                if(pos.y > waitPos)
                {
                    if(waitTimer > 0f)
                    {
                        pos.y = waitPos;

                        waitTimer -= Time.deltaTime;
                        BLOCK_02.transform.localPosition = pos;
                    }
                }


                if(pos.y > fadePos && waitTimer <= 0f)
                {
                    Block_flag = 3;
                    BLOCK_02.SetActive(false);

                    pos = BLOCK_03.transform.localPosition;
                    waitTimer = waitTimerValue;
                }
            }

            if(Block_flag == 3)
            {
                pos.y += 3.0f;
                BLOCK_03.transform.localPosition = pos;
                if(pos.y > waitPos)
                {
                    if(waitTimer > 0f)
                    {
                        pos.y = waitPos;

                        waitTimer -= Time.deltaTime;
                        BLOCK_03.transform.localPosition = pos;
                    }
                }

                if(pos.y > fadePos && waitTimer <= 0f)
                {
                    Block_flag = 4;
                    BLOCK_03.SetActive(false);

                    pos = BLOCK_04.transform.localPosition;
                    waitTimer = waitTimerValue;
                }
            }

            if(Block_flag == 4)
            {
                pos.y += 3.0f;
                BLOCK_04.transform.localPosition = pos;
                if(pos.y > waitPos)
                {
                    if(waitTimer > 0f)
                    {
                        pos.y = waitPos;

                        waitTimer -= Time.deltaTime;
                        BLOCK_04.transform.localPosition = pos;
                    }
                }

                if(pos.y > fadePos && waitTimer <= 0f)
                {
                    Block_flag = 5;
                    BLOCK_04.SetActive(false);

                    pos = BLOCK_05.transform.localPosition;
                    waitTimer = waitTimerValue;
                }
            }


            if(Block_flag == 5)
            {
                pos.y += 3.0f;
                BLOCK_05.transform.localPosition = pos;
                if(pos.y > waitPos)
                {
                    if(waitTimer > 0f)
                    {
                        pos.y = waitPos;

                        waitTimer -= Time.deltaTime;
                        BLOCK_05.transform.localPosition = pos;
                    }
                }

                if(pos.y > fadePos && waitTimer <= 0f)
                {
                    Block_flag = 6;
                    BLOCK_05.SetActive(false);

                    pos = BLOCK_06.transform.localPosition;
                    waitTimer = waitTimerValue;
                }
            }

            if(Block_flag == 6)
            {
                pos.y += 3.0f;
                BLOCK_06.transform.localPosition = pos;

                if(pos.y > waitPos)
                {
                    if(waitTimer > 0f)
                    {
                        pos.y = waitPos;

                        waitTimer -= Time.deltaTime;
                        BLOCK_06.transform.localPosition = pos;
                    }
                }

                // The last scrolling block requests the scene change directly instead of moving on
                // to another state.
                if(pos.y > fadePos && waitTimer <= 0f)
                {
                    Block_flag = 7;
                    BLOCK_06.SetActive(false);

                    waitTimer = waitTimerValue;


                    FIO.Step = 3;   // シーン遷移
                }
            }


            if(Block_flag == 10)
            {
                // Each fade state points text at its own line before FadeIn reads it.
                text = BLOCK_07_00.GetComponent<Text>();

                // InRemainTime drops by the frame time; FadeIn clamps it at zero, and from then on
                // the line stays fully opaque.
                InRemainTime = InRemainTime - Time.deltaTime;
                FadeIn();
                if(InRemainTime == 0.0f)
                {
                    // The next line starts 120 frames after the fade completes, when the lambda
                    // refills the fade time and advances Block_flag.
                    StartCoroutine(DelayMethod(120, () => {
					    InRemainTime = fadeInTime;
                        Block_flag = 11;
                    }));
                }
            }

            if(Block_flag == 11)
            {
                text = BLOCK_07_01.GetComponent<Text>();

                InRemainTime = InRemainTime - Time.deltaTime;
                FadeIn();
                if(InRemainTime == 0.0f)
                {
                    StartCoroutine(DelayMethod(120, () => {
					    InRemainTime = fadeInTime;
                        Block_flag = 12;
                    }));
                }
            }

            if(Block_flag == 12)
            {
                // The final line is whichever of 02A or 02B Start chose.
                text = text2;

                InRemainTime = InRemainTime - Time.deltaTime;
                FadeIn();
                if(InRemainTime == 0.0f)
                {
                    // The last fade does not refill InRemainTime, because state 99 performs no
                    // fade.
                    StartCoroutine(DelayMethod(120, () => {
                        Block_flag = 99;
                    }));
                }
            }

            if(Block_flag == 99)
            {
                // The scene change is requested 300 frames after entering this state, or at once
                // on a left mouse click.
                StartCoroutine(DelayMethod(300, () => {
                    FIO.Step = 3;   // シーン遷移
				}));

                if(Input.GetKeyDown(KeyCode.Mouse0))
                {
                    FIO.Step = 3;   // シーン遷移
                }
            }
        }

    }


    /// <summary>
    /// Waits delayFrameCount frames rather than seconds, by yielding null once per frame, then runs
    /// action; 120 frames is 2 s at 60 fps.
    /// </summary>
    private IEnumerator DelayMethod(int delayFrameCount, System.Action action)
    {
		for (var i = 0; i < delayFrameCount; i++)
		{
			yield return null;
		}
		action();
	}
}
