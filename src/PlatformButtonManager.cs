/*
 * Drives the quit-confirmation dialog. On a Windows build, holding Escape freezes game time and
 * shows CanvasQuit, and the Yes and No handlers start a short sprite flash on the pressed button.
 * ButtonFlashFlag is the state they all share: 0 is idle, 1 or 2 means Yes or No is flashing, and
 * adding FlashFlagADD marks the flash as finished so Update acts on it. A finished Yes runs a
 * scene-dependent exit on SceneController and then quits the application, while a finished No only
 * logs and closes the dialog, restoring time.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class PlatformButtonManager : MonoBehaviour {

    private DebugFlagManager DFM = null;

    private SceneController SC = null;

    [SerializeField] GameObject CanvasQuit = null;

    [SerializeField] GameObject Yes = null;
    [SerializeField] GameObject No = null;

    private Sprite[] CommonMenu = null;
    private int FlashSpeed = 4;

    private Sprite FlashImage1;
    private Sprite FlashImage2;

    private int FlashEnd = 2;

    private int FlashEnd_Value1 = 3;
    private int FlashEnd_Value2 = 2;

    private Image _image;

    /// <summary>
    /// 0 is idle, 1 or 2 means Yes or No is flashing (Update calls ButtonFlash only for values 1 to
    /// 9), and 101 or 102 means the flash is done and waiting to be handled.
    /// </summary>
    private int ButtonFlashFlag = 0;

    private int FlashFlagADD = 100;

    private int FlashFlag_Yes = 1;
    private int FlashFlag_No = 2;

    private int FlashCount = 0;
    private int FlashEndCounter = 0;

    string sceneName;


    void Start () {

        DFM = GameObject.FindObjectOfType(typeof(DebugFlagManager)) as DebugFlagManager;

        SC = GameObject.FindObjectOfType(typeof(SceneController)) as SceneController;

        // Replaces any serialized reference by looking up CanvasQuit as a child of the root
        // GameMaster object, and Yes and No are then found beneath it.
        CanvasQuit = GameObject.Find("/GameMaster").transform.Find("CanvasQuit").gameObject;

        Yes = CanvasQuit.transform.Find("Yes").gameObject;
        No = CanvasQuit.transform. Find("No").gameObject;

        // The Yes and No handlers index into these sprites with a base index and the one after it
        // as the two flash frames.
        CommonMenu = Resources.LoadAll<Sprite>("UI/Common/");
    }
	

	void Update () {

        if(ButtonFlashFlag >0 && ButtonFlashFlag <10)
        {
            ButtonFlash();
        }

        // GetKey is true on every frame the key is held, so the dialog is shown again each frame,
        // and time stays frozen until the No path sets timeScale back to 1.
        if (Application.platform == RuntimePlatform.WindowsPlayer && Input.GetKey(KeyCode.Escape))
        {
            Time.timeScale = 0;
            CanvasQuit.gameObject.SetActive(true);
        }

        // Update still runs while timeScale is 0, so the flash and this handling advance by frames
        // even with the game paused.
        if (ButtonFlashFlag == FlashFlag_Yes + FlashFlagADD)
        {
            ButtonFlashFlag = 0;

            sceneName = SceneManager.GetActiveScene().name;

            // In free mode no SceneController exit is called before quitting.
            if (SaveManager.FreeMode_Flag == 1)
            {
                
            }
            else if (sceneName == "Stage_Results")
            {
                if (SaveManager.GameOver == 1)
                {
                    SC.ExitScene3B();
                }
                else {
                    if (SC.Next != 1)
                    {
                        SC.ExitSceneB();
                    }
                    else {
                        SC.ExitSceneB();
                    }

                }
            }
            else if (sceneName.Substring(0, 6) == "Stage_")
            {
                if (sceneName.Substring(8, 1) == "A")
                {
                    //シーンモード時の処理があったけど、シーンモード無くなったので通過
                }
                else if (sceneName.Substring(8, 1) == "B")
                {
                    SC.ExitScene2B();
                }
            }

            Application.Quit();

        }

        // Debug logs are written only when DFM.PushLogDisp2 is set, then the flag is cleared, the
        // dialog hidden and time unfrozen.
        if (ButtonFlashFlag == FlashFlag_No + FlashFlagADD)
        {
            sceneName = SceneManager.GetActiveScene().name;
            if (SaveManager.FreeMode_Flag == 1)
            {
                if (DFM.PushLogDisp2)
                {
                    DebugLog.PushLog("-------　フリーモード時", false);
                }
            }
            else if (sceneName == "Stage_Results")
            {
                if (SaveManager.GameOver == 1)
                {
                    if (DFM.PushLogDisp2)
                    {
                        DebugLog.PushLog("-------　ゲームオーバー後、ステージリザルトから", false);
                    }
                }
                else {
                    if (SC.Next != 1)
                    {
                        if (DFM.PushLogDisp2)
                        {
                            DebugLog.PushLog("-------　ステージクリア失敗後、ステージリザルトから", false);
                        }
                    }
                    else
                    {
                        if (DFM.PushLogDisp2)
                        {
                            DebugLog.PushLog("-------　ステージクリア後、ステージリザルトから", false);
                        }
                    }

                }
            }
            else if (sceneName.Substring(0, 6) == "Stage_")
            {
                if (sceneName.Substring(8, 1) == "A")
                {
                    if (DFM.PushLogDisp2)
                    {
                        DebugLog.PushLog("-------　導入シーン", false);
                    }
                }
                else if (sceneName.Substring(8, 1) == "B")
                {
                    if (DFM.PushLogDisp2)
                    {
                        DebugLog.PushLog("-------　ゲーム中", false);
                    }
                }
            }


            ButtonFlashFlag = 0;

            CanvasQuit.gameObject.SetActive(false);
            Time.timeScale = 1;
        }
    }

    /// <summary>
    /// Alternates _image between the two flash sprites by frame count. With FlashSpeed 4, counts 0
    /// to 4 show FlashImage2 and counts 5 to 8 show FlashImage1, and at count 9 the cycle wraps and
    /// FlashEndCounter rises. Nothing advances unless the current sprite is one of the pair. When
    /// FlashEndCounter reaches FlashEnd the counters reset and the flag gains FlashFlagADD, so Yes
    /// (3 wraps) ends after 28 frames and No (2 wraps) after 19.
    /// </summary>
    void ButtonFlash()
    {
        if (_image.sprite == FlashImage1 || _image.sprite == FlashImage2)
        {
            if (_image.sprite == FlashImage1 && FlashCount <= FlashSpeed)
            {
                _image.sprite = FlashImage2;

            }
            if (_image.sprite == FlashImage2 && FlashCount > FlashSpeed)
            {
                _image.sprite = FlashImage1;

            }
            if (FlashCount > FlashSpeed * 2)
            {
                // The count is reset to 0 and then incremented below, so every cycle after the
                // first starts at count 1.
                FlashCount = 0;

                FlashEndCounter++;
            }

            FlashCount++;

            if (FlashEndCounter >= FlashEnd)
            {
                FlashCount = 0;
                FlashEndCounter = 0;

                ButtonFlashFlag = ButtonFlashFlag + FlashFlagADD;

            }
        }
    }

    public void YesQuit()
    {
        // Presses are ignored while any flash is running or waiting to be handled.
        if (ButtonFlashFlag == 0)
        {
            //押したときBGMが止まる
            BgmManager.Instance.Stop();

            if (AudioManager.SE)
            {
                AudioCenter.playSound(AudioManager.SE_00);
            }
            // The button's current sprite must be one of these two for ButtonFlash to advance.
            FlashImage1 = CommonMenu[GameManager.YesNO];
            FlashImage2 = CommonMenu[GameManager.YesNO + 1];

            FlashEnd = FlashEnd_Value1;

            _image = Yes.GetComponent<Image>();

            ButtonFlashFlag = FlashFlag_Yes;
        }
    }

    /// <summary>
    /// Works like YesQuit but leaves the BGM playing and flashes for two cycles.
    /// </summary>
    public void NoQuit()
    {
        if (ButtonFlashFlag == 0)
        {

            if (AudioManager.SE)
            {
                AudioCenter.playSound(AudioManager.SE_00);
            }
            FlashImage1 = CommonMenu[GameManager.NoNO];
            FlashImage2 = CommonMenu[GameManager.NoNO+1];

            FlashEnd = FlashEnd_Value2;

            _image = No.GetComponent<Image>();

            ButtonFlashFlag = FlashFlag_No;
        }

    }


    private void OnApplicationFocus(bool hasFocus)
    {
    }

    private void OnApplicationPause(bool pauseStatus)
    {
    }

    private void OnApplicationQuit()
    {
    }
}
