/*
 * Flashes and then runs a pause-menu action, branching on the name of the object this script is
 * attached to: Resume, Restart or Exit. Start finds the GameManager and all three button Images
 * under /Canvas2/PauseMenu and loads the pause-menu sprites. OnClick plays a sound if enabled and
 * sets Flag to 1, and while Flag is 1 Update calls ButtonFlash every frame. ButtonFlash flashes
 * the matching button for two cycles, clears Flag and hands control to GameManager:
 * PauseMenuDispOFF for Resume, RestartMenuDisp for Restart and ExitMenuDisp for Exit.
 */
using UnityEngine;
using UnityEngine.UI;

public class PauseMenu : MonoBehaviour
{
    GameManager GM;
    /*ボタン*/
    private GameObject Resume;
    private GameObject Restart;
    private GameObject Exit;
    /*ボタン格納場所*/
    private Image _Resume;
    private Image _Restart;
    private Image _Exit;

    Sprite[] Pause_Menu;
    /*ボタン点滅処理*/
    int FlashEnd = 2;
    int FlashCount = 0;
    int FlashEndCounter = 0;
    int FlashSpeed = 4;
    /// <summary>
    /// OnClick sets this to 1, and ButtonFlash sets it back to 0 when the flash ends.
    /// </summary>
    int Flag = 0;

    /// <summary>
    /// Base sprite indices in Pause_Menu, each with its alternate at index + 1: Exit uses 0/1,
    /// Restart 2/3 and Resume 4/5.
    /// </summary>
    int RestartNO = 2;
    int ResumeNO = 4;
    int ExitNO = 0;

    // Use this for initialization
    void Start()
    {
        GM = FindObjectOfType(typeof(GameManager)) as GameManager;

        // All three buttons are looked up whichever object this script is on, because ButtonFlash
        // uses the Image that matches this object's name.
        Resume = GameObject.Find("/Canvas2/PauseMenu").transform.Find("Resume").gameObject;
        Restart = GameObject.Find("/Canvas2/PauseMenu").transform.Find("Restart").gameObject;
        Exit = GameObject.Find("/Canvas2/PauseMenu").transform.Find("Exit").gameObject;

        _Resume = Resume.GetComponent<Image>();
        _Restart = Restart.GetComponent<Image>();
        _Exit = Exit.GetComponent<Image>();

        Pause_Menu = Resources.LoadAll<Sprite>("UI/PauseMenu/");
    }

    public void OnClick()
    {
        // If the object has any other name, Flag stays unchanged.
        if (gameObject.name == "Resume")
        {
            if (AudioManager.SE)
            {
                AudioCenter.playSound(AudioManager.SE_00);
            }
            Flag = 1;
        }

        else if (gameObject.name == "Restart" && SaveManager.PlayerLeft != 0 && SaveManager.FreeMode_Flag != 1)
        {
            // Together with the next branch, Restart is accepted when PlayerLeft is not 0 outside
            // free mode, or at any time when FreeMode_Flag is 1. It is ignored only when
            // FreeMode_Flag is not 1 and PlayerLeft is 0.
            if (AudioManager.SE)
            {
                AudioCenter.playSound(AudioManager.SE_00);
            }
            Flag = 1;
        }

        else if (gameObject.name == "Restart" && SaveManager.FreeMode_Flag == 1)
        {
            if (AudioManager.SE)
            {
                AudioCenter.playSound(AudioManager.SE_00);
            }
            Flag = 1;
        }

        else if (gameObject.name == "Exit")
        {
            if (AudioManager.SE)
            {
                AudioCenter.playSound(AudioManager.SE_00);
            }
            Flag = 1;
        }
    }

    /*1度押したら点滅１回する*/
    void ButtonFlash()
    {
        if (gameObject.name == "Resume")
        {
            // The sprite checks gate each switch, and the count ranges do not overlap, so at most
            // one sprite change happens per frame.
            if (_Resume.sprite == Pause_Menu[ResumeNO]
                       && FlashCount <= FlashSpeed)           //点滅速度調整
            {
                _Resume.sprite = Pause_Menu[ResumeNO + 1];
            }

            if (_Resume.sprite == Pause_Menu[ResumeNO + 1]
                  && FlashCount > FlashSpeed)
            {
                _Resume.sprite = Pause_Menu[ResumeNO];
            }


            // With FlashSpeed 4, counts 0 to 4 show the alternate sprite and 5 to 9 the base.
            // Count 9 resets to 0 and is raised to 1 below, so later cycles run 1 to 9.
            if (FlashCount > (FlashSpeed * 2))
            {
                FlashCount = 0;
                FlashEndCounter += 1;

            }

            FlashCount += 1;

            // The counters and Flag are cleared before calling GameManager, so a later click
            // starts a fresh two-cycle flash.
            if (FlashEndCounter >= FlashEnd)
            {
                FlashCount = 0;
                FlashEndCounter = 0;

                Flag = 0;

                GM.PauseMenuDispOFF();
            }


        }

        else if (gameObject.name == "Restart")
        {
            if (_Restart.sprite == Pause_Menu[RestartNO]
                       && FlashCount <= FlashSpeed)           //点滅速度調整
            {
                _Restart.sprite = Pause_Menu[RestartNO + 1];
            }

            if (_Restart.sprite == Pause_Menu[RestartNO + 1]
                  && FlashCount > FlashSpeed)
            {
                _Restart.sprite = Pause_Menu[RestartNO];
            }


            if (FlashCount > (FlashSpeed * 2))
            {
                FlashCount = 0;
                FlashEndCounter += 1;

            }

            FlashCount += 1;

            // Same timing as Resume; after two cycles Restart hands over to RestartMenuDisp.
            if (FlashEndCounter >= FlashEnd)
            {
                FlashCount = 0;
                FlashEndCounter = 0;

                Flag = 0;

                GM.RestartMenuDisp();
            }
        }

        else if (gameObject.name == "Exit")
        {
            if (_Exit.sprite == Pause_Menu[ExitNO]
                       && FlashCount <= FlashSpeed)           //点滅速度調整
            {
                _Exit.sprite = Pause_Menu[ExitNO + 1];
            }

            if (_Exit.sprite == Pause_Menu[ExitNO + 1]
                  && FlashCount > FlashSpeed)
            {
                _Exit.sprite = Pause_Menu[ExitNO];
            }


            if (FlashCount > (FlashSpeed * 2))
            {
                FlashCount = 0;
                FlashEndCounter += 1;

            }

            FlashCount += 1;

            // Same timing as Resume; after two cycles Exit hands over to ExitMenuDisp.
            if (FlashEndCounter >= FlashEnd)
            {
                FlashCount = 0;
                FlashEndCounter = 0;

                Flag = 0;

                GM.ExitMenuDisp();
            }
        }
    }


    // Update is called once per frame
    void Update()
    {
        // ButtonFlash runs once per frame, so the flash length is counted in frames, not seconds.
        if (Flag == 1)
        {
            ButtonFlash();
        }
    }


}
