/*
 * Drives one Yes or No button of a confirmation dialog; the object's tag says which dialog
 * (restart, retry, exit or ad) and its name which answer. Start finds the dialog buttons under
 * Canvas on the Stage_Results scene and under Canvas2 elsewhere. OnClick picks the Yes/No images
 * for the tag and starts a flash. When the flash ends, No closes the dialog through GameManager or
 * ResultMenuManager. Yes sets FadeFlag, and Update then fades to black before restarting, retrying
 * or exiting, or requests an ad.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class YESorNO : MonoBehaviour
{
    private GameManager GM;
    private ResultMenuManager ResultMM;
    private SceneController SC;
    private SaveManager SM;
    private AdManager ADM;
    private GameObject Restart_Y;
    private GameObject Restart_N;
    private GameObject Retry_Y;
    private GameObject Retry_N;
    private GameObject Exit_Y;
    private GameObject Exit_N;
    private GameObject Ad_Y;
    private GameObject Ad_N;
    private GameObject FadeBlack;
    private Image _Yes;
    private Image _No;
    private Image _FadeBlack;
    private int FlashCount;
    private int FlashEnd = 2;
    private int FlashEndCounter;
    private int FlashSpeed = 4;
    /// <summary>
    /// 1 while the pressed button is flashing.
    /// </summary>
    private int Flag;
    /// <summary>
    /// Action after the flash: 1 restart, 2 retry, 3 exit from results, 4 exit from a stage, 5 ad,
    /// 0 none.
    /// </summary>
    private int FadeFlag;
    private int SE_Flag;
    private string sceneName;
    private float fadeInTime = 0.75f;
    private float InRemainTime;
    /// <summary>
    /// The fade moves a fixed 0.015 per frame rather than by elapsed time, so the 0.75 budget takes
    /// about 50 frames at any frame rate.
    /// </summary>
    private float MinusTime = 0.015f;

    private Sprite[]YesNo;

        // Start is called before the first frame update
    void Start()
    {
        GM = FindObjectOfType(typeof(GameManager)) as GameManager;
        ResultMM = FindObjectOfType(typeof(ResultMenuManager)) as ResultMenuManager;
        SC = FindObjectOfType(typeof(SceneController)) as SceneController;
        SM = FindObjectOfType(typeof(SaveManager)) as SaveManager;
        ADM =  FindObjectOfType(typeof(AdManager)) as AdManager;

        sceneName = SceneManager.GetActiveScene().name;
        //Resultシーンか否か
        if(sceneName == "Stage_Results"){
            Retry_Y = GameObject.Find("/Canvas/RetryMessage").transform.Find("Yes").gameObject;
            Retry_N = GameObject.Find("/Canvas/RetryMessage").transform.Find("No").gameObject;
            Exit_Y = GameObject.Find("/Canvas/ExitMessage").transform.Find("Yes").gameObject;
            Exit_N = GameObject.Find("/Canvas/ExitMessage").transform.Find("No").gameObject;
            Ad_Y = GameObject.Find("/Canvas/MovieRewardMessage").transform.Find("Yes").gameObject;
            Ad_N = GameObject.Find("/Canvas/MovieRewardMessage").transform.Find("No").gameObject;
            FadeBlack = GameObject.Find("/Canvas").transform.Find("FadeBlack").gameObject;
        }else{
            Restart_Y = GameObject.Find("/Canvas2/RestartMessage").transform.Find("Yes").gameObject;
            Restart_N = GameObject.Find("/Canvas2/RestartMessage").transform.Find("No").gameObject;
            Exit_Y = GameObject.Find("/Canvas2/ExitMessage").transform.Find("Yes").gameObject;
            Exit_N = GameObject.Find("/Canvas2/ExitMessage").transform.Find("No").gameObject;
            FadeBlack = GameObject.Find("/Canvas2").transform.Find("FadeBlack").gameObject;
        }

        _FadeBlack = FadeBlack.GetComponent<Image>();

        //　メニュー画像の読み込み
        YesNo = Resources.LoadAll<Sprite>("UI/Common/"); 

        InRemainTime = fadeInTime;
    }

    /// <summary>
    /// Must run before the flash, since ButtonFlash reads the _Yes and _No images chosen here by
    /// tag.
    /// </summary>
    public void OnClick()
    {
        if (gameObject.tag == "RestartMenu")
        {
            _Yes = Restart_Y.GetComponent<Image>();
            _No = Restart_N.GetComponent<Image>();
        }
        if (gameObject.tag == "RetryMenu")
        {
            _Yes = Retry_Y.GetComponent<Image>();
            _No = Retry_N.GetComponent<Image>();
        }
        if (gameObject.tag == "ExitMenu")
        {
            _Yes = Exit_Y.GetComponent<Image>();
            _No = Exit_N.GetComponent<Image>();
        }
        if (gameObject.tag == "AdMenu")
        {
            _Yes = Ad_Y.GetComponent<Image>();
            _No = Ad_N.GetComponent<Image>();
        }
        Flag = 1;
    }

    /// <summary>
    /// Maps the remaining time to overlay alpha; clamping at 0 makes the final alpha exactly 1,
    /// which the equality checks in Update rely on.
    /// </summary>
    void FadeIn()
    {
        if (InRemainTime <= 0)
        {
            InRemainTime = 0;
        }
        float alphaValue = 1.0f - InRemainTime / fadeInTime;
        var Set_col1 = _FadeBlack.color;
        Set_col1.a = alphaValue;
        _FadeBlack.color = Set_col1;
    }

    /// <summary>
    /// Uses the same flash timing as the story menu: highlight while FlashCount is 0 to 4, normal
    /// while 5 to 9, with two cycles ending on the 19th frame. SE_Flag makes the button's sound
    /// play once per press.
    /// </summary>
    void ButtonFlash()
    {
        if (name == "Yes"){  

            //サウンド
            if (SE_Flag == 0){
                if ( AudioManager.SE ) AudioCenter.playSound(AudioManager.SE_00);
                SE_Flag = 1;
            }

            //輪郭の色が黄色（Common[GameManager.YesNO]）と一致してたら
            if (_Yes.sprite == YesNo[GameManager.YesNO] && FlashCount <= FlashSpeed)
            {
                _Yes.sprite = YesNo[GameManager.YesNO + 1];
            }
            //輪郭の色がピンク（Common[GameManager.YesNO + 1]）と一致してたら
            if (_Yes.sprite == YesNo[GameManager.YesNO + 1] && FlashCount > FlashSpeed)
            {
                _Yes.sprite = YesNo[GameManager.YesNO];
            }
            //超えたら
            if (FlashCount > FlashSpeed * 2)
            {
                FlashCount = 0;
                FlashEndCounter++;
            }

            FlashCount++;

            if (FlashEndCounter >= FlashEnd)
            {
                FlashCount = 0;
                FlashEndCounter = 0;
                Flag = 0;
                SE_Flag = 0;

                // Yes shows the black overlay before fading; the ad dialog hides it again because
                // it does not fade.
                FadeBlack.SetActive(true);

                if (gameObject.tag == "RestartMenu")
                {
                    FadeFlag = 1;
                }
                if (gameObject.tag == "RetryMenu")
                {
                    FadeFlag = 2;
                }
                if (gameObject.tag == "ExitMenu")
                {
                    if(sceneName == "Stage_Results")
                    {
                        FadeFlag = 3;
                    }else{
                        FadeFlag = 4;
                    }
                }
                if (gameObject.tag == "AdMenu")
                {
                    FadeBlack.SetActive(false);
                    FadeFlag = 5;
                }
            }
        }

        if (name == "No"){

            //サウンド
            if (SE_Flag == 0){
                if ( AudioManager.SE ) AudioCenter.playSound(AudioManager.SE_01);
                SE_Flag = 1;
            }

            //輪郭の色が黄色（Common[GameManager.NoNO]）と一致してたら
            if (_No.sprite == YesNo[GameManager.NoNO] && FlashCount <= FlashSpeed)
            {
                _No.sprite = YesNo[GameManager.NoNO + 1];
            }
            //輪郭の色がピンク（Common[GameManager.NoNO + 1]）と一致してたら
            if (_No.sprite == YesNo[GameManager.NoNO + 1] && FlashCount > FlashSpeed)
            {
                _No.sprite = YesNo[GameManager.NoNO];
            }
            //超えたら
            if (FlashCount > FlashSpeed * 2)
            {
                FlashCount = 0;
                FlashEndCounter++;
            }

            FlashCount++;

            if (FlashEndCounter >= FlashEnd)
            {
                FlashCount = 0;
                FlashEndCounter = 0;
                Flag = 0;
                SE_Flag = 0;

                // No answers only close their dialog; the exit dialog closes through
                // ResultMenuManager on the results scene and through GameManager elsewhere.
                if (gameObject.tag == "RestartMenu")
                {
                    GM.RestartMenuDispOFF();
                }
                if (gameObject.tag == "RetryMenu")
                {
                    ResultMM.RetryMenuDispOFF();
                }
                if (gameObject.tag == "ExitMenu")
                {
                    if(sceneName == "Stage_Results")
                    {
                        ResultMM.ExitMenuDispOFF();
                    }else{
                        GM.ExitMenuDispOFF();
                    }
                }
                if (gameObject.tag == "AdMenu")
                {
                    ResultMM.AdMenuDispOFF();
                }
            }
        }
    }

    // Update is called once per frame
    void Update()
    {
        //点滅開始
        if (Flag == 1)
        {
            ButtonFlash();
        }

        if(FadeFlag == 1){
            // The alpha is read before this frame's FadeIn, so the action runs on the frame after
            // the overlay becomes fully opaque.
            var Col1 = _FadeBlack.color;
            InRemainTime -= MinusTime;
            FadeIn();
            if(Col1.a == 1){
                FadeFlag = 0;
                InRemainTime = fadeInTime;
                // Outside free mode a restart costs one life, which is saved before the stage
                // restarts.
                if(SaveManager.FreeMode_Flag != 1){
                    SaveManager.PlayerLeft--;
                    SM.PlayerLeftSaveData();        
                }
                GM.Restart();
            }
        }else if(FadeFlag == 2){
            // Stop2 is called on every frame of the fade, not just once.
            BgmManager.Instance.Stop2();
            var Col1 = _FadeBlack.color;
            InRemainTime -= MinusTime;
            FadeIn();

            if(Col1.a == 1){
                FadeFlag = 0;
                InRemainTime = fadeInTime;
                // Free mode replays without spending a life; otherwise one life is spent and saved
                // before the retry scene.
                if(SaveManager.FreeMode_Flag == 1){  
                    SC.FreeModePlayScene();
                }else{
                    SaveManager.PlayerLeft--;
                    SM.PlayerLeftSaveData();                
                    SC.RetryScene();
                }
                ADM.AdBannerDispOFF();
            }
        }else if(FadeFlag == 3){
            BgmManager.Instance.Stop2();
            var Col1 = _FadeBlack.color;
            InRemainTime -= MinusTime;
            FadeIn();
            if(Col1.a == 1){
                FadeFlag = 0;
                InRemainTime = fadeInTime;
                // Chooses where to exit: free mode is checked first, then game over, otherwise the
                // normal exit scene.
                if(SaveManager.FreeMode_Flag == 1){
                    SC.ExitScene4();
                }else if(SaveManager.GameOver == 1){
                    SC.ExitScene3();
                }else{
                    SC.ExitScene();
                }
                ADM.AdBannerDispOFF();
            }
        }else if(FadeFlag == 4){
            BgmManager.Instance.Stop2();
            var Col1 = _FadeBlack.color;
            InRemainTime -= MinusTime;
            FadeIn();
            if(Col1.a == 1){
                FadeFlag = 0;
                InRemainTime = fadeInTime;
                GM.Exit();
                ADM.AdBannerDispOFF();
            }
        }else if(FadeFlag == 5){
            // Requests the ad and clears the action in the same frame, with no fade.
            ADM.PushAdsense();
            FadeFlag = 0;
        }

    }
}
