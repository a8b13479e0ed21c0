/*
 * Writes "Ver " plus Application.version into the title's Ver text at start, or "Sample" when the
 * debug manager's Sample_Ver_Disp flag is set.
 */
using UnityEngine;
using UnityEngine.UI;

public class VersionDisp : MonoBehaviour
{
    private DebugFlagManager DFM;
    private GameObject Ver;
    private Text _Ver;
    string version;
    int bundleVersionCode;
    string Disp_Ver;

    // 言語
    private string startText = string.Empty;
    private string langStr;

    void Start()
    {
        DFM = FindObjectOfType(typeof(DebugFlagManager)) as DebugFlagManager;
        Ver = GameObject.Find("/Canvas2/Title/Ver").gameObject;
        _Ver = Ver.GetComponent<Text>();
        version = Application.version;
        bundleVersionCode = 9;
        Disp_Ver = "Ver " + version;
        _Ver.text = Disp_Ver;

        //サンプルバージョン
        if(DFM.Sample_Ver_Disp){
            // Assigned after the version text, so the Sample label replaces it.
            _Ver.text = "Sample";
        }
    }
}
