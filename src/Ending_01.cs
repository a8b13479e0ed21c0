/*
 * Runs an ending credits sequence as a frame-driven state machine. Start caches the credit UI
 * objects, makes the screen fully black and picks one of two closing lines from save data, and
 * Update advances Step_flag each frame. The steps fade the black overlay out, fade in three groups
 * of credit images one after another, fade in four text lines, then fade the overlay back to black
 * and hand over to the scene controller. Pauses come from DelayMethod coroutines counted in
 * frames, while fades are counted in seconds through Time.deltaTime. alpha, InRemainTime and the
 * text field are shared between Update and the fade helpers, so each helper is called after its
 * timer is decremented.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Ending_01 : MonoBehaviour
{
    DebugFlagManager DFM;
    SceneController SC;

    GameObject Fade;
    GameObject Char_Player;


    GameObject Credits;
    GameObject BLOCK_00;
    GameObject BLOCK_01;
    GameObject BLOCK_00_00;
    GameObject BLOCK_00_01;
    GameObject BLOCK_00_02;
    GameObject BLOCK_00_03;
    GameObject BLOCK_00_04;
    GameObject BLOCK_00_05;
    GameObject BLOCK_00_06;
    GameObject BLOCK_00_07;
    GameObject BLOCK_00_08;
    GameObject BLOCK_00_09;
    GameObject BLOCK_00_10;
    GameObject BLOCK_00_11;
    GameObject BLOCK_00_12;
    GameObject BLOCK_00_13;
    GameObject BLOCK_00_14;
    GameObject BLOCK_00_15;
    GameObject BLOCK_01_00;
    GameObject BLOCK_01_01;
    GameObject BLOCK_01_02A;
    GameObject BLOCK_01_02B;
    GameObject BLOCK_01_03;
    Image image;
    Text text;
    Text text2;

    /// <summary>
    /// Current phase: 0 wait, 1 overlay fade-out, 2 image credits, 3 wait, 4 text lines, 5 fade to
    /// black, 99 finished.
    /// </summary>
    int Step_flag = 0;
    /// <summary>
    /// Which credit group is active: 0 to 2 are image groups in phase 2, 3 to 6 are text lines in
    /// phase 4, and 99 waits for the exit.
    /// </summary>
    int Block_flag = 0;

    float waitTimer = 0f;
    /// <summary>
    /// Minimum seconds each image group stays before the next begins; it counts down from the start
    /// of that group's fade, so a 0.5 s fade leaves about 1.5 s at full opacity.
    /// </summary>
    float waitTimerValue = 2f;
    /// <summary>
    /// Opacity computed by FadeInText and FadeInText2 and applied either by MainText to images or
    /// directly to text.
    /// </summary>
    float alpha = 0f;

    float fadeOutTime = 1.0f;
    float fadeInTime = 0.5f;
    /// <summary>
    /// Seconds left in the current fade-in; reused by the image, text and final black fades, and
    /// reset to fadeInTime before each.
    /// </summary>
    float InRemainTime = 0f;
    float OutRemainTime = 0f;

    SpriteRenderer spRenderer_Fade;
    SpriteRenderer spRenderer_Char;
    Sprite[] Player;

    /// <summary>
    /// The sprite changes once every TitleAnimationRate + 1 frames, because w counts 0 to 8 and the
    /// call that advances the index also resets w.
    /// </summary>
    int TitleAnimationRate = 8;
    int TitleAnimIndex = 0;
    int w = 0;

    // Start is called before the first frame update
    void Start()
    {
        DFM = FindObjectOfType(typeof(DebugFlagManager)) as DebugFlagManager;
        SC = FindObjectOfType(typeof(SceneController)) as SceneController;
        Fade = GameObject.Find("/Main Camera/Fade").gameObject;
        Char_Player = GameObject.Find("/Player").gameObject;

        Credits = GameObject.Find("/Canvas/Credit").gameObject;
        BLOCK_00 = Credits.transform.Find("Block_00").gameObject;
        BLOCK_01 = Credits.transform.Find("Block_01").gameObject;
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
        BLOCK_00_15 = BLOCK_00.transform.Find("15").gameObject;
        BLOCK_01_00 = BLOCK_01.transform.Find("00").gameObject;
        BLOCK_01_01 = BLOCK_01.transform.Find("01").gameObject;
        BLOCK_01_03 = BLOCK_01.transform.Find("03").gameObject;
        BLOCK_01_02A = BLOCK_01.transform.Find("02A").gameObject;
        BLOCK_01_02B = BLOCK_01.transform.Find("02B").gameObject;

        spRenderer_Char = Char_Player.GetComponent<SpriteRenderer>();
        spRenderer_Fade = Fade.GetComponent<SpriteRenderer>();
        // The overlay starts opaque black so the scene stays hidden until phase 1 fades it out.
        spRenderer_Fade.color = new Color(0f, 0f, 0f, 1f);
        OutRemainTime = fadeOutTime;
        InRemainTime = fadeInTime;

        // PlayerRunAnimation reads sprites 4 to 7 of this set, so it must load at least eight.
        Player = Resources.LoadAll<Sprite>("Char/Player01/Move/");

        // Default closing line; replaced by 02B below when the other two difficulties are already
        // cleared.
        text2 = BLOCK_01_02A.GetComponent<Text>();

        // && binds tighter than ||, so this is three cases: the level just played plus clear flags
        // of 1 on both other levels, e.g. Normal with Easy and Hard cleared.
        if (SaveManager.Story_GameLevel == ("Easy") && SaveManager.StoryModeClear_Normal == 1 && SaveManager.StoryModeClear_Hard == 1 ||
            SaveManager.Story_GameLevel == ("Normal") && SaveManager.StoryModeClear_Easy == 1 && SaveManager.StoryModeClear_Hard == 1 ||
            SaveManager.Story_GameLevel == ("Hard") && SaveManager.StoryModeClear_Easy == 1 && SaveManager.StoryModeClear_Normal == 1)
        {
            BLOCK_01_02A.gameObject.SetActive(false);
            BLOCK_01_02B.gameObject.SetActive(true);

            text2 = BLOCK_01_02B.GetComponent<Text>();
        }
        // Arms the display timer for the first image group.
        waitTimer = waitTimerValue;

        if (AudioManager.BGM == true)
        {
            BgmManager.Instance.Play2(AudioManager.BGM_09);
        }
    }



    /// <summary>
    /// Applies the current alpha to every image of the group chosen by Block_flag: 0 covers 00 to
    /// 05, 1 covers 06 to 09, 2 covers 10 to 15; earlier groups keep the alpha they reached, and
    /// other Block_flag values change nothing.
    /// </summary>
    void MainText()
    {
        if (Block_flag == 0)
        {
            image = BLOCK_00_00.GetComponent<Image>();
            image.color = new Color(1f, 1f, 1f, alpha);
            image = BLOCK_00_01.GetComponent<Image>();
            image.color = new Color(1f, 1f, 1f, alpha);
            image = BLOCK_00_02.GetComponent<Image>();
            image.color = new Color(1f, 1f, 1f, alpha);
            image = BLOCK_00_03.GetComponent<Image>();
            image.color = new Color(1f, 1f, 1f, alpha);
            image = BLOCK_00_04.GetComponent<Image>();
            image.color = new Color(1f, 1f, 1f, alpha);
            image = BLOCK_00_05.GetComponent<Image>();
            image.color = new Color(1f, 1f, 1f, alpha);
        }

        if (Block_flag == 1)
        {
            image = BLOCK_00_06.GetComponent<Image>();
            image.color = new Color(1f, 1f, 1f, alpha);
            image = BLOCK_00_07.GetComponent<Image>();
            image.color = new Color(1f, 1f, 1f, alpha);
            image = BLOCK_00_08.GetComponent<Image>();
            image.color = new Color(1f, 1f, 1f, alpha);
            image = BLOCK_00_09.GetComponent<Image>();
            image.color = new Color(1f, 1f, 1f, alpha);
        }

        if (Block_flag == 2)
        {
            image = BLOCK_00_10.GetComponent<Image>();
            image.color = new Color(1f, 1f, 1f, alpha);
            image = BLOCK_00_11.GetComponent<Image>();
            image.color = new Color(1f, 1f, 1f, alpha);
            image = BLOCK_00_12.GetComponent<Image>();
            image.color = new Color(1f, 1f, 1f, alpha);
            image = BLOCK_00_13.GetComponent<Image>();
            image.color = new Color(1f, 1f, 1f, alpha);
            image = BLOCK_00_14.GetComponent<Image>();
            image.color = new Color(1f, 1f, 1f, alpha);
            image = BLOCK_00_15.GetComponent<Image>();
            image.color = new Color(1f, 1f, 1f, alpha);
        }
    }

    void FadeOut()
    {
        // Alpha follows the remaining fraction: with fadeOutTime 1 and 0.25 s left the overlay is
        // 0.25 opaque, and a negative remainder is held at 0.
        float sin = OutRemainTime / fadeOutTime;

        if (sin <= 0f) 
        {
            sin = 0f;
        }

        Color color = spRenderer_Fade.color;
        color.a = sin;
        spRenderer_Fade.color = color;
    }

    void FadeIn()
    {

        // Clamping first makes the last frame land exactly on alpha 1: a 0.5 s fade with 0.1 s
        // left gives 0.8, and any overshoot gives 1.
        if (InRemainTime <= 0f) { InRemainTime = 0f; }
        float sin = 1f - (InRemainTime / fadeInTime);

        Color color = spRenderer_Fade.color;
        color.a = sin;
        spRenderer_Fade.color = color;
    }

    void FadeInText()
    {
        // Clamping InRemainTime to exactly 0 is what lets phase 2 see alpha >= 1 and phase 4 test
        // InRemainTime == 0.
        if (InRemainTime <= 0f) { InRemainTime = 0f; }

        alpha = 1f - (InRemainTime / fadeInTime);

        // Only the phase 2 groups are images; MainText is skipped from phase 4 on.
        if (Step_flag < 4)
        {
            MainText();
        }
    }

    void FadeInText2()
    {
        if (InRemainTime <= 0f) { InRemainTime = 0f; }

        alpha = 1f - (InRemainTime / fadeInTime);

        // Writes only to whichever Text Update last assigned to text, so text must be set before
        // this is called.
        text.color = new Color(1f, 1f, 1f, alpha);
    }

    void PlayerRunAnimation()
    {
        if (w < TitleAnimationRate)
        {
            w++;
        }
        else
        {
            TitleAnimIndex++;

            w = 0;
        }


        if (TitleAnimIndex >= 4)
        {
            TitleAnimIndex = 0;
        }

        // Offset by 4: with the index in 0 to 3, this shows sprites 4 to 7 of the loaded set.
        spRenderer_Char.sprite = Player[TitleAnimIndex + 4];
    }

    // Update is called once per frame
    void Update()
    {
        // Captured before this frame's fade, so the alpha checks in phases 1 and 5 see last
        // frame's value and trigger one frame after the fade completes.
        Color color = spRenderer_Fade.color;

        PlayerRunAnimation();



        if (Step_flag == 0)
        {
            // A new delayed call is started on every frame this phase lasts; the first to finish
            // moves to phase 1 after about 30 frames.
            StartCoroutine(DelayMethod(30, () =>
            {
                Step_flag = 1;
            }));
        }

        if (Step_flag == 1)
        {
            OutRemainTime -= Time.deltaTime;
            FadeOut();

            // Once the overlay is clear, waits 180 frames before the image credits and restores
            // OutRemainTime.
            if (color.a <= 0)
            {
                StartCoroutine(DelayMethod(180, () =>
                {
                    OutRemainTime = fadeOutTime;
                    Step_flag = 2;
                }));
            }
        }

        if (Step_flag == 2)
        {
            InRemainTime -= Time.deltaTime;
            FadeInText();

            // Advances only when the fade is complete and the 2 s timer has run out; otherwise the
            // timer keeps counting, including during the fade.
            if (alpha >= 1f && waitTimer <= 0f)
            {
                InRemainTime = fadeInTime;
                waitTimer = waitTimerValue;

                if (Block_flag == 0)
                {
                    Block_flag = 1;
                }
                else if (Block_flag == 1)
                {
                    Block_flag = 2;
                }
                else if (Block_flag == 2)
                {
                    // After the third group both flags move on together, and Block_flag 3 selects
                    // the first text line in phase 4.
                    Step_flag = 3;
                    Block_flag = 3;
                }

            }
            else
            {
                waitTimer -= Time.deltaTime;
            }
        }

        if (Step_flag == 3)
        {
            StartCoroutine(DelayMethod(90, () =>
            {
                Step_flag = 4;
            }));
        }

        if (Step_flag == 4)
        {

            if (Block_flag == 3)
            {
                text = BLOCK_01_00.GetComponent<Text>();
                InRemainTime -= Time.deltaTime;
                FadeInText2();

                // Exact comparison works because FadeInText2 has just clamped a negative remainder
                // to 0.
                if (InRemainTime == 0)
                {
                    // 2秒後に実行
                    StartCoroutine(DelayMethod(120, () =>
                    {
                        InRemainTime = fadeInTime;
                        Block_flag = 4;
                    }));
                }
            }

            if (Block_flag == 4)
            {
                text = BLOCK_01_01.GetComponent<Text>();
                InRemainTime -= Time.deltaTime;
                FadeInText2();

                if (InRemainTime == 0)
                {
                    StartCoroutine(DelayMethod(150, () =>
                    {
                        InRemainTime = fadeInTime;
                        Block_flag = 5;
                    }));
                }
            }

            if (Block_flag == 5)
            {
                text = BLOCK_01_03.GetComponent<Text>();
                InRemainTime -= Time.deltaTime;
                FadeInText2();

                if (InRemainTime == 0)
                {
                    // 2秒後に実行
                    StartCoroutine(DelayMethod(120, () =>
                    {
                        InRemainTime = fadeInTime;
                        Block_flag = 6;
                    }));
                }
            }

            if (Block_flag == 6)
            {
                // text2 was set in Start to either 02A or 02B.
                text = text2;
                InRemainTime -= Time.deltaTime;
                FadeInText2();

                if (InRemainTime == 0)
                {
                    // 2秒後に実行
                    StartCoroutine(DelayMethod(120, () =>
                    {
                        InRemainTime = fadeInTime;
                        Block_flag = 99;
                    }));
                }
            }

            if (Block_flag == 99)
            {
                // Leaves automatically after 300 frames, or at once on a left mouse click.
                StartCoroutine(DelayMethod(300, () =>
                {
                    Step_flag = 5;
                }));

                if (Input.GetKeyDown(KeyCode.Mouse0))
                {
                    Step_flag = 5;
                }
            }
        }

        if (Step_flag == 5)
        {
            InRemainTime -= Time.deltaTime;
            FadeIn();

            // Once the overlay is fully black, records 17 as StartStage and sets phase 99, which
            // no branch handles, so ContinueScene is reached once while the player animation keeps
            // running.
            if (color.a >= 1f)
            {
                SaveManager.StartStage = 17;

                Step_flag = 99;
                SC.ContinueScene();
            }
        }
    }

    /// <summary>
    /// 指定したフレーム数後にactionを実行する（IEnumeratorを返す）
    /// </summary>
    /// <param name="delayFrameCount">待機フレーム数</param>
    /// <param name="action">実行する処理</param>
    private IEnumerator DelayMethod(int delayFrameCount, System.Action action)
    {
        // Each yield null waits one frame, so a count of 120 is about two seconds at 60 fps; a
        // count of 0 or less runs action as soon as the coroutine starts.
        for (var i = 0; i < delayFrameCount; i++)
        {
            yield return null;
        }
        action();
    }
}
