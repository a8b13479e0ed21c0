/*
 * Holds the build and debug flags that other scripts read from the single DebugFlagManager in the
 * scene. Awake initialises DebugLog. Start writes a full set of defaults, replacing any Inspector
 * values, then applies the preset picked by the first of Master_Rom, Sample_Rom, Gevo_Rom and
 * Dev_Rom that is true. Because Start sets Master_Rom to true just before that choice, the master
 * preset is the one that runs.
 */
using UnityEngine;


/*
*** DebugFlagManager.cs ***

デバッグ用フラグ管理スクリプト


このスクリプトでは、このゲームのロム作成に関係のあるフラグが設定されています。


*/

public class DebugFlagManager : MonoBehaviour
{
    // [Sample_Rom] - サンプルロム作成用設定か否かのフラグ
    public bool Sample_Rom;

    // [Gevo_Rom] - ゲボックスオーバー発生用ロム作成設定か否かのフラグ
    public bool Gevo_Rom;

    // [Dev_Rom] - ログ確認用ロム作成設定か否かのフラグ
    public bool Dev_Rom;

    // [Master_Rom] - マスター用ロム作成設定か否かのフラグ
    public bool Master_Rom;





    // [Debug_UnknownFlag] - 緊急! "タイトル Unknown" 表示のデバッグフラグ
    public bool Debug_UnknownFlag;

    // [Debug_UnknownFlagChange] - 緊急! "タイトル Unknown" 表示のデバッグフラグを変更可否
    public bool Debug_UnknownFlagChange;





    // [RayDebug] - レイ表示デバッグ用フラグ
    public bool RayDebug;

    // [RayDebug2] - レイ表示デバッグ用フラグ(移動地点を探すレイ)
    public bool RayDebug2;

    // [RayDebug3] - レイ表示デバッグ用フラグ(プレーヤー前方の視界円を表示)
    public bool RayDebug3;

    // [RayDebug4] - レイ表示デバッグ用フラグ(サイコキネシスで敵などを見つける場合はこっちで確認)
    public bool RayDebug4;



    // [DebugDisp] - ゲームシーンでログを表示するボタンを出す。
    public bool DebugDisp;

    // [DebugDisp2] - - ゲームシーンでログを表示するボタンを出す。( HIT 特効演出スキップのボタン付き)
    public bool DebugDisp2;

    // [DebugDisp3] - - ゲームシーンでログを表示するボタンを出す。( Touth 特効演出スキップのボタン付き)
    public bool DebugDisp3;


    // [PushLogDisp1] - プッシュする度に発生したログを表示できるようにする(1回のみのログ)
    public bool PushLogDisp1;

    // [PushLogDisp2] - プッシュする度に発生したログを表示できるようにする(毎回のみのログ)
    public bool PushLogDisp2;




    // [FreeMode_Full] - フリーモード開放制御( Gevo_Rom と Master_Rom の設定を優先)
    public bool FreeMode_Full;

    // [StoryModeClear_Normal_Flag] - ノーマルステージをクリアした状態(true : スキップする false : スキップしない)
    public bool StoryModeClear_Normal_Flag;

    // [Ending_Flag_Easy] - Easy の ED クリア制御(true : スキップする false : スキップしない)
    public bool Ending_Flag_Easy;

    // [Ending_Flag_Normal] - Normal の ED クリア制御(true : スキップする false : スキップしない)
    public bool Ending_Flag_Normal;




    // [Debug_CreditSkip] - クレジットをスキップする( true : スキップする　false : しない)
    public bool Debug_CreditSkip;

    // [IkinariEnding] - いきなりエンディングを表示する( true : 表示する　false : しない)
    public bool IkinariEnding;

    // [FreeMode_AD_ON] - フリーモードで広告を表示する( true : 表示する　false : しない)
    public bool FreeMode_AD_ON;

    // [Sample_Ver_Disp] - サンプルバージョン表示する( true : 表示する　false : しない)
    public bool Sample_Ver_Disp;

    // [Lang_Change] - 表記言語切り替え( true : 表示する　false : しない)
    public bool Lang_Change;

    /// <summary>
    /// Static, so the language string is shared by every instance and persists across scene loads;
    /// only Start assigns it here.
    /// </summary>
    public static string Language_type;




    // [ERR_Window_Disp] - エラー発生用ウィンドウ表示( true : 表示する　false : しない)
    public bool ERR_Window_Disp;
    /// <summary>
    /// Also static; Start sets it to "Story_NewGame" and no preset changes it.
    /// </summary>
    public static string ERR_Window_Type;



    // [Tutorial_On] - チュートリアルを毎回表示する( true : 表示する　false : 初回のみ)
    public bool Tutorial_On;



    // [tmpFlag00] - テスト中に適当に設定
    public bool tmpFlag00;




    // Use this for initialization
    void Awake()
    {
        // デバッグログ初期化
        DebugLog.Init();
    }




    void OnGUI()
    {

    }



    /// <summary>
    /// A script that reads these flags in its own Awake sees the Inspector values, because they are
    /// only overwritten here.
    /// </summary>
    void Start()
    {
        // 各ロム共通設定
        Sample_Rom = false;
        // These defaults stay in force for every flag that the chosen preset does not set.
        Gevo_Rom = false;
        Dev_Rom = false;
        Master_Rom = true;

        Debug_UnknownFlag = false;
        Debug_UnknownFlagChange = true;     // 緊急!用デバッグ変数

        RayDebug = false;
        RayDebug2 = false;
        RayDebug3 = false;
        RayDebug4 = false;

        DebugDisp = false;
        DebugDisp2 = false;
        DebugDisp3 = false;

        PushLogDisp1 = false;
        PushLogDisp2 = false;

        FreeMode_Full = true;
        StoryModeClear_Normal_Flag = true;

        Ending_Flag_Easy = false;
        Ending_Flag_Normal = false;

        Debug_CreditSkip = false;
        IkinariEnding = false;

        FreeMode_AD_ON = false;
        Sample_Ver_Disp = true;
        Lang_Change = false;
        Language_type = "English";

        ERR_Window_Disp = false;
        ERR_Window_Type = "Story_NewGame";
        Tutorial_On = false;
        tmpFlag00 = false;



        // 各ロム作成用の設定
        if (Master_Rom)
        {
            // マスター用ロム
            Master_Rom_Setting();
        }
        else if (Sample_Rom)
        {
            // サンプル用ロム
            Sample_Rom_Setting();
        }
        else if (Gevo_Rom)
        {
            // ゲボックスオーバー発生用不具合検証用サンプル版
            Gevo_Rom_Setting();
        }
        else if (Dev_Rom)
        {
            // 不具合検証用サンプル版
            Dev_Rom_Setting();
        }

    }



    // サンプル用ロム
    void Sample_Rom_Setting()
    {
        // Each preset clears the other ROM flags, so after Start only the chosen ROM flag stays
        // true.
        Gevo_Rom = false;
        Dev_Rom = false;

        Debug_UnknownFlag = false;
        Debug_UnknownFlagChange = true;     // 緊急!用デバッグ変数

        RayDebug = false;
        RayDebug2 = false;
        RayDebug3 = false;
        RayDebug4 = false;

        DebugDisp = false;
        DebugDisp2 = false;
        DebugDisp3 = false;

        PushLogDisp1 = false;
        PushLogDisp2 = false;

        // The sample preset keeps free mode locked, unlike the Gevo and Dev presets.
        FreeMode_Full = false;
        StoryModeClear_Normal_Flag = true;

        Ending_Flag_Easy = false;
        Ending_Flag_Normal = false;

        Debug_CreditSkip = false;
        IkinariEnding = false;

        FreeMode_AD_ON = false;
        Sample_Ver_Disp = true;
        Lang_Change = false;

        ERR_Window_Disp = false;
        Tutorial_On = false;
        tmpFlag00 = false;
    }


    // ゲボックスオーバー発生用ロム作成用の設定
    void Gevo_Rom_Setting()
    {
        Sample_Rom = false;
        Dev_Rom = false;

        Debug_UnknownFlag = false;
        Debug_UnknownFlagChange = true;     // 緊急!用デバッグ変数

        RayDebug = false;
        RayDebug2 = false;
        RayDebug3 = false;
        RayDebug4 = false;

        DebugDisp = false;
        DebugDisp2 = false;
        DebugDisp3 = false;

        PushLogDisp1 = false;
        PushLogDisp2 = false;

        FreeMode_Full = true;
        StoryModeClear_Normal_Flag = true;

        Ending_Flag_Easy = false;
        Ending_Flag_Normal = false;

        Debug_CreditSkip = false;
        IkinariEnding = false;

        FreeMode_AD_ON = false;
        Sample_Ver_Disp = true;
        Lang_Change = false;

        ERR_Window_Disp = false;
        Tutorial_On = false;
        tmpFlag00 = false;
    }


    // 不具合検証用サンプル版
    void Dev_Rom_Setting()
    {
        // Only some flags are set here; Debug_UnknownFlagChange, the Ray flags, DebugDisp2/3,
        // PushLogDisp2, Lang_Change, ERR_Window_Disp and Tutorial_On keep the values Start gave
        // them.
        Sample_Rom = false;
        Gevo_Rom = false;

        // The Dev preset starts with the Unknown flag on, and DebugControler can still toggle it
        // because Debug_UnknownFlagChange stays true.
        Debug_UnknownFlag = true;

        DebugDisp = true;
        PushLogDisp1 = true;

        FreeMode_Full = true;
        StoryModeClear_Normal_Flag = true;

        Ending_Flag_Easy = false;
        Ending_Flag_Normal = false;

        Debug_CreditSkip = false;
        IkinariEnding = false;

        FreeMode_AD_ON = false;
        Sample_Ver_Disp = true;

        tmpFlag00 = false;
    }


    // マスター用ロム
    void Master_Rom_Setting()
    {
        Sample_Rom = false;
        Gevo_Rom = false;
        Dev_Rom = false;

        Debug_UnknownFlag = false;
        // False here stops DebugControler.UnknownDisp from toggling Debug_UnknownFlag.
        Debug_UnknownFlagChange = false;        // 緊急!用デバッグ変数は変更不可

        RayDebug = false;
        RayDebug2 = false;
        RayDebug3 = false;
        RayDebug4 = false;

        DebugDisp = false;
        DebugDisp2 = false;
        DebugDisp3 = false;

        PushLogDisp1 = false;
        PushLogDisp2 = false;

        // The master preset turns off FreeMode_Full, StoryModeClear_Normal_Flag and
        // Sample_Ver_Disp, all of which Start had set to true.
        FreeMode_Full = false;
        StoryModeClear_Normal_Flag = false;

        Ending_Flag_Easy = false;
        Ending_Flag_Normal = false;

        Debug_CreditSkip = false;
        IkinariEnding = false;

        FreeMode_AD_ON = false;
        Sample_Ver_Disp = false;
        Lang_Change = false;

        ERR_Window_Disp = false;
        Tutorial_On = false;
        tmpFlag00 = false;
    }
}
