/*
 * Pause button: a click is accepted only while timeOver, gameClear and gameOver all equal "false".
 * It then plays a sound if enabled, shows the ON sprite and opens the pause menu, and PauseOFF
 * restores the OFF sprite.
 */
using UnityEngine;
using UnityEngine.UI;

public class Pause : MonoBehaviour
{
    GameManager GM;

    public Sprite _PauseOFF;
    public Sprite _PauseON;
    public Image _image;

    // Use this for initialization
    void Start()
    {
        GM = FindObjectOfType(typeof(GameManager)) as GameManager;
        _image.sprite = _PauseOFF;
    }

    public void OnClick()
    {
        if (GM.timeOver == "false" && GM.gameClear == "false" && GM.gameOver == "false")
        {  
            {
                if (AudioManager.SE)
                {
                    AudioCenter.playSound(AudioManager.SE_00);
                }

                _image.sprite = _PauseON;

                GM.PauseMenuDisp();
            }
        }
    }

    public void PauseOFF()
    {
        _image.sprite = _PauseOFF;
    }
}
