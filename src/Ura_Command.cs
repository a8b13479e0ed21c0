/*
 * Counts calls to a hidden command. On the tenth call within the time window it wipes all
 * PlayerPrefs, calls SaveManager.Start again and shows the Reset window through the ranking
 * manager. The 2.5 s countdown runs only while 1 to 9 calls are counted; when it expires, the
 * count and timer reset.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Ura_Command : MonoBehaviour
{
    private SaveManager SM;
    private RankingManagerOnline RMO;

    private int Ura_Command_flag;
    private float RemainTime;
    private float RemainTimeValue = 2.5f;


    void Start()
    {
        SM = FindObjectOfType(typeof(SaveManager)) as SaveManager;
        RMO = FindObjectOfType(typeof(RankingManagerOnline)) as RankingManagerOnline;
        //タイマースタート
        RemainTime = RemainTimeValue;
    }

    //保存データを消す
    public void Ura_Command_DeleteAll()
    {
        Ura_Command_flag++;
        if (Ura_Command_flag >= 10){
            PlayerPrefs.DeleteAll();
            SM.Start();
            Ura_Command_flag = 0;

            //エラー表示
            RMO.Err_No = "No.000";
            RMO.Err_Window_Type = "Reset";
            RMO.ERR_base();
        }
    }

    void Update()
    {
        if (Ura_Command_flag >= 1 && Ura_Command_flag < 10){
            //タイム実行
            RemainTime -= Time.deltaTime;
        }
        //タイムがなくなったら最初から
        if (RemainTime <= 0){
            Ura_Command_flag = 0;
            RemainTime = RemainTimeValue;
        }
    }

    /// <summary>
    /// Coroutine that waits the given number of frames and then invokes the action; a count of zero
    /// or less invokes it on the first step.
    /// </summary>
    private IEnumerator DelayMethod(int delayFrameCount, System.Action action)
    {
        for (var i = 0; i < delayFrameCount; i++){
            yield return null;
        }
        action();
    }
}
