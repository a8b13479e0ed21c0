/*
 * Shows which free-mode difficulty is selected and lets the player change it, keeping the visible
 * indicator and SaveManager.FreeMode_GameLevel in step. Start finds the three indicator objects
 * under the root CanvasDiff and turns on the one that matches the saved string. Each click handler
 * plays the select sound when sound effects are on, leaves exactly one indicator active and writes
 * "Easy", "Normal" or "Hard" back. The handlers use the fields set in Start, so Start must run
 * before any click.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;     // <<< UnityEngine.SceneManagement

public class DifficultySelect : MonoBehaviour {
    GameObject Easy_ON;
    GameObject Normal_ON;
    GameObject Hard_ON;

    void Start () {
        Easy_ON = GameObject.Find("/CanvasDiff").transform.Find("Easy_ON").gameObject;
        Normal_ON = GameObject.Find("/CanvasDiff").transform.Find("Normal_ON").gameObject;
        Hard_ON = GameObject.Find("/CanvasDiff").transform.Find("Hard_ON").gameObject;
        // A saved level matching none of the three strings leaves every indicator in the active
        // state the scene gave it.
        if (SaveManager.FreeMode_GameLevel=="Easy") {
            Easy_ON.gameObject.SetActive(true);
            Normal_ON.gameObject.SetActive(false);
            Hard_ON.gameObject.SetActive(false);
        }
        else if (SaveManager.FreeMode_GameLevel=="Normal") {
            Easy_ON.gameObject.SetActive(false);
            Normal_ON.gameObject.SetActive(true);
            Hard_ON.gameObject.SetActive(false);   
        }
        else if (SaveManager.FreeMode_GameLevel=="Hard") {
            Easy_ON.gameObject.SetActive(false);
            Normal_ON.gameObject.SetActive(false);
            Hard_ON.gameObject.SetActive(true);
        }         
    }

    public void OnClickEasy() {
        if(AudioManager.SE) { AudioCenter.playSound(AudioManager.SE_00); }
        Easy_ON.gameObject.SetActive(true);
        Normal_ON.gameObject.SetActive(false);
        Hard_ON.gameObject.SetActive(false);
        SaveManager.FreeMode_GameLevel = "Easy";
    }

    public void OnClickNormal() {
        if(AudioManager.SE) { AudioCenter.playSound(AudioManager.SE_00); }
        Easy_ON.gameObject.SetActive(false);
        Normal_ON.gameObject.SetActive(true);
        Hard_ON.gameObject.SetActive(false);
        SaveManager.FreeMode_GameLevel = "Normal";
    }
	
    public void OnClickHard() {
        // Hard can be picked only once StoryModeClear_Normal is 1; otherwise the click does
        // nothing, with no sound and no change to the saved level.
        if (SaveManager.StoryModeClear_Normal==1) {
            if(AudioManager.SE) { AudioCenter.playSound(AudioManager.SE_00); }
            Easy_ON.gameObject.SetActive(false);
            Normal_ON.gameObject.SetActive(false);
            Hard_ON.gameObject.SetActive(true);
            SaveManager.FreeMode_GameLevel = "Hard";
        }
    }	
}
