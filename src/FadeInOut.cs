/*
 * Steps a fade sprite's alpha through numbered stages in Update. It waits, ramps alpha from 1 to 0
 * over fadeOutTime, waits again, ramps back to 1 over fadeInTime, then fades out once more and
 * keeps calling MsgBoxAnimation. HighScore starts opaque black and stops after the first ramp.
 * Stage_00A, Movie_02, Movie_03 and Movie_09 stop at the second wait, and the first three set
 * their movie's flag. Step 100 is set by no code here; it ramps to 1 and then calls ExitScene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class FadeInOut : MonoBehaviour {

    MysteriousVoice MV; 
    SceneController SC;
    Movie01 MV01;
    Movie02 MV02;
    Movie03 MV03;
    //
    float WaitTimeValue2_Movie;
    float InRemainTime;
    float OutRemainTime;
    float WaitTime1;
    float WaitTime2;
    float WaitTime3;
    float WaitTime4;
    private SpriteRenderer spRenderer;
    public int Step;

    string sceneName;
    float fadeOutTime = 1.0f; //暗転の時間
    float fadeInTime = 0.5f;  //明転の時間
    float WaitTimeValue1 = 0.5f;
    float WaitTimeValue2 = 1.5f;
    float WaitTimeValue3 = 0.3f;
    float WaitTimeValue4 = 0.1f;

    // Use this for initialization
    void Start()
    {
        sceneName = SceneManager.GetActiveScene().name;
        // Substring(0, 5) throws for names shorter than five characters unless the first test
        // already matched. SC is found only for HighScore and "Movie" scenes; the other references
        // are found only outside HighScore.
        if (sceneName == "HighScore" || sceneName.Substring(0, 5) == "Movie")
        { SC = FindObjectOfType(typeof(SceneController)) as SceneController; }
        if (sceneName != "HighScore")
        {
            MV = FindObjectOfType(typeof(MysteriousVoice)) as MysteriousVoice;
            MV01 = FindObjectOfType(typeof(Movie01)) as Movie01;
            MV02 = FindObjectOfType(typeof(Movie02)) as Movie02;
            MV03 = FindObjectOfType(typeof(Movie03)) as Movie03;
        }
        InRemainTime = fadeInTime;
        OutRemainTime = fadeOutTime;
        WaitTime1 = WaitTimeValue1;
        WaitTime3 = WaitTimeValue3;
        WaitTime4 = WaitTimeValue4;
        if (sceneName == "Stage_00A" || sceneName.Substring(0, 5) == "Movie")
        { WaitTime2 = WaitTimeValue2_Movie; }
        else
        { WaitTime2 = WaitTimeValue2; }
        //
        spRenderer = GetComponent<SpriteRenderer>();
        //
        if (sceneName == "HighScore")
        { spRenderer.color = new Color(0f, 0f, 0f, 1f); }
    }

    void FadeOut()
    {
        // Example: half a second into the 1-second ramp gives alpha 0.5; the clamp keeps it from
        // going below 0.
        float alpha = OutRemainTime / fadeOutTime; //暗転
        if (alpha <= 0.0f) { alpha = 0.0f; } // Alphaが0以下な場合は0とする
        // 透明度を変更する
        Color color = spRenderer.color;
        color.a = alpha;
        spRenderer.color = color;
    }

    void FadeIn()
    {
        if (InRemainTime <= 0.0f)
        { InRemainTime = 0.0f; }
        // With fadeInTime 0.5, an InRemainTime of 0.2 gives 1 - 2 × 0.2 = 0.6. The clamp to 0
        // makes the final alpha exactly 1, which the == 1.0f tests in Update rely on.
        float alpha = 1f - ((1f / fadeInTime) * InRemainTime);
        // 透明度を変更する
        Color color = spRenderer.color;
        color.a = alpha;
        spRenderer.color = color;
    }

    // Update is called once per frame
    void Update()
    {
        // Read before this frame's FadeOut or FadeIn, so each ramp's end is seen one frame after
        // alpha reaches 0 or 1. The steps are plain ifs in order, so the next step can start in
        // the frame the previous one ends.
        Color color = spRenderer.color;
        if (Step == 0) //wait only
        {
            WaitTime1 -= Time.deltaTime;
            if (WaitTime1 <= 0.0f)
            {
                Step = 1;
                WaitTime1 = WaitTimeValue1;
            }
        }
        if (Step == 1) //out
        {
            OutRemainTime -= 1f * Time.deltaTime;
            FadeOut();
            if(color.a <= 0.0f)
            {
                if (sceneName == "HighScore")
                { Step = 99; }
                else
                { Step = 2; }
                // Reset so the second fade-out in step 5 again starts from a full second.
                OutRemainTime = fadeOutTime;
            }
        }
        if (Step == 2) //wait only
        {
            WaitTime2 -= Time.deltaTime;
            if (WaitTime2 <= 0.0f)
            {
                Step = 3;
                // Put back to 1.5, so a later wait uses the normal value even in scenes that began
                // with the other one.
                WaitTime2 = WaitTimeValue2;
                //
                if (sceneName == "Stage_00A")
                { MV01.Movie1_Flag = 1; Step = 99; }
                if (sceneName == "Movie_02")
                { MV02.Movie2_Flag = 1; Step = 99; }
                if (sceneName == "Movie_03")
                { MV03.Movie3_Flag = 1; Step = 99; }
                if (sceneName == "Movie_09")
                { Step = 99; }
            }
        }
        if (Step == 3) //IN
        {
            InRemainTime -= Time.deltaTime;
            FadeIn();
            if (color.a == 1.0f)
            {
                Step = 4;
                InRemainTime = fadeInTime;
                //
                if (sceneName == "Movie_02")
                { SaveManager.StartStage = 12; Step = 99; SC.ContinueScene(); }
                if (sceneName == "Movie_03")
                { SaveManager.StartStage = 15; Step = 99; SC.ContinueScene(); }
                if (sceneName == "Movie_09")
                { SaveManager.StartStage = 17; Step = 99; SC.ContinueScene(); }
                //
            }
        }
        if (Step == 4) //wait only
        {
            WaitTime3 -= Time.deltaTime;
            if (WaitTime3 <= 0.0f)
            {
                Step = 5;
                WaitTime3 = WaitTimeValue3;
            }
        }
        if (Step == 5) //out
        {
            OutRemainTime -= Time.deltaTime;
            FadeOut();
            if(color.a <= 0.0f)
            {
                Step = 6;
            }
        }
        // Steps 6 and 7 call MsgBoxAnimation every frame. Step 7 only marks that the 0.1-second
        // wait is over, and nothing here moves past it.
        if (Step == 6 || Step == 7)
        {
            MV.MsgBoxAnimation();
            //
            WaitTime4 -= Time.deltaTime;
            if (WaitTime4 <= 0.0f)
            {
                Step = 7;
            }
        }
        // After the ramp, Step goes back to 0 and InRemainTime is restored, so the sequence
        // restarts from its first wait.
        if (Step == 100)
        {
            InRemainTime -= Time.deltaTime;
            FadeIn();
            if (color.a == 1.0f)
            {
                Step = 0;
                SC.ExitScene();
                InRemainTime = fadeInTime;
            }
        }
    }
}
