/*
 * Toggles the Unknown debug flag on the DebugFlagManager found at Start, but only while that
 * manager's Debug_UnknownFlagChange allows it.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


/*
*** DebugControler.cs ***

デバッグ用フラグセット制御スクリプト

*/


public class DebugControler : MonoBehaviour {

     // デバッグ用フラグ管理スクリプトとの連携用
    private DebugFlagManager DFM;


    // Use this for initialization
    void Start () {

        // デバッグ用フラグ管理スクリプトとの連携用
        DFM = FindObjectOfType(typeof(DebugFlagManager)) as DebugFlagManager;

    }


    public void UnknownDisp()
    {
        // The master preset turns this permission off, which makes the call do nothing.
        if(DFM.Debug_UnknownFlagChange == false)
        {
            return;
        }

        if(DFM.Debug_UnknownFlag == true)
        {
            DFM.Debug_UnknownFlag = false;
        }
        else
        {
            DFM.Debug_UnknownFlag = true;
        }
    }

}
