/*
 * Stores and shows online clear times in NCMB data classes. Each player has one record per class,
 * keyed by UUID: the stage classes STAGE_00 to STAGE_16 and the story classes STORY_EASY,
 * STORY_NORMAL and STORY_HARD. A caller sets StageNo or ClassName and the time fields, then calls
 * one public method. That method checks reachability, runs an async FindAsync on the UUID, treats
 * zero or two-or-more matches as errors, and writes millisecond times only on exactly one match.
 * Errors and status go through ERR_base, which builds or reuses one ERR_Message popup laid out by
 * Err_Window_Type and Err_No. A button press starts a frame-driven flash in Update that later
 * destroys the popup, and some window types then change scene or the story menu step.
 */
using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using NCMB;
using Firebase.Analytics;

/// <summary>
/// Reads uuid, user_name, game level and error flags from SaveManager statics. It finds its
/// collaborators in the scene by type or by hierarchy path, so those objects must exist whenever
/// the matching method runs.
/// </summary>
public class RankingManagerOnline : MonoBehaviour
{
    // プライベート
    private SaveManager SM;
    /// <summary>
    /// Looked up again by type inside each ranking method before use. Its fadeFlag is how results
    /// are reported back: 7 on failure, 4 when the player has no record, and +0.5 for each finished
    /// step.
    /// </summary>
    private RankingPageManager RPM;
    private NameEntryManager NEM;
    private AudioManager AudioM;
    private DebugFlagManager DFM;
    private StoryMenuManager StoryMM;
    private GameObject Destroy_Object;
    private GameObject PlayerRank;// プレイヤーの順位表示用オブジェクト
    /// <summary>
    /// The popup button currently flashing. ERR_Destroy and its Yes and No variants set it, and
    /// ButtonFlash reads it every frame while the flash runs.
    /// </summary>
    private GameObject Button;
    private Text _PlayerRank;
    /// <summary>
    /// Scratch strings reused by TimeConvert; every call overwrites all three, so their starting
    /// values never reach the output.
    /// </summary>
    private string RankingTime_MM = "00";
    private string RankingTime_SS = "00";
    private string RankingTime_SSS = "000";

    /// <summary>
    /// Passed as query.Limit in RankingDataGet, so only the 50 fastest records are downloaded, and
    /// the player's own rank is found only when it is within them.
    /// </summary>
    private int count = 50;   // ランキング表示数上限

    // リストは配列のようなイメージ
    List<RankingData00> rankingDataList00 = new List<RankingData00>();　

    // パブリック
    public String ClassName;
    /// <summary>
    /// Story clear time in seconds, set by the caller before Story_Rank_In; it is stored as
    /// milliseconds after an int cast.
    /// </summary>
    public float ClearTimeCounter;
    /// <summary>
    /// Float stage selector. ClassName_Setting maps 0–16 to STAGE_xx and 17–19 to the story
    /// classes, while Check_NCMB_Valid2 sets offline flags only for 1–16. ReNameProcessing reuses
    /// it as its loop counter and leaves it at 20.
    /// </summary>
    public float StageNo;
    /// <summary>
    /// Stage clear time in seconds used by Stage_Rank_In and Stage_Rank_Out; it is multiplied by
    /// 1000 before being compared or stored.
    /// </summary>
    public float NowClearTime;
    /// <summary>
    /// Holds the stored time read inside the async callbacks; it keeps its previous value when
    /// GameLevel matches none of Easy, Normal or Hard.
    /// </summary>
    int STAGE_TIME;
    /// <summary>
    /// Filled by GameLevel_Setting and compared against the exact strings Easy, Normal and Hard, so
    /// any other spelling selects no column.
    /// </summary>
    string GameLevel;
    public string info_UserName;
    public string info_UserNo;
    public string info_UserTime;
    /// <summary>
    /// Code text shown in the popup's message1 label; each call site sets it together with
    /// Err_Window_Type just before calling ERR_base.
    /// </summary>
    public string Err_No = "No.000";
    /// <summary>
    /// Chooses the popup layout in ERR_base and the follow-up action in ButtonFlash; it is reset to
    /// empty whenever the popup is destroyed.
    /// </summary>
    public string Err_Window_Type = String.Empty;
    /// <summary>
    /// The player's rank per story difficulty, kept as a string. RankingDataGet writes it when the
    /// player's UUID is among the fetched rows, and GetEscapeRanking compares it with each row's
    /// rank text to colour that row. Otherwise it keeps any earlier value.
    /// </summary>
    string Easy_RankNo;
    string Normal_RankNo;
    string Hard_RankNo;
    string RankingTime;
    /// <summary>
    /// True only during the synchronous part of ReNameProcessing. ERR_base reads it to pick the
    /// in-progress Re_Name layout and to disable the OK button.
    /// </summary>
    bool ReNameFlag;
    /// <summary>
    /// Number of frames in each half of one flash cycle; ButtonFlash swaps sprites when FlashCount
    /// passes it and ends the cycle after twice this count.
    /// </summary>
    private int FlashSpeed = 4;
    public string YourReName;
    /// <summary>
    /// All sprites under Resources/UI/Common, indexed with GameManager constants. Each button's
    /// flash pair is the sprite at the constant and the one after it.
    /// </summary>
    private Sprite[] CommonMenu;
    private Sprite FlashImage1;
    private Sprite FlashImage2;
    private Image _image;
    /// <summary>
    /// Set to 1 while a button flash runs; Update calls ButtonFlash only in that state.
    /// </summary>
    private int ButtonFlashFlag;
    private int FlashCount;
    /// <summary>
    /// Completed flash cycles after which the popup closes; every button handler sets it to
    /// FlashEnd_Value2, which is 2.
    /// </summary>
    private int FlashEnd = 2;
    private int FlashEnd_Value1 = 3;
    private int FlashEnd_Value2 = 2;
    private int FlashEndCounter;
    /// <summary>
    /// Whether the ERR_Message popup exists now. ERR_base instantiates a new one only when this is
    /// false, and otherwise finds the existing one at the scene root.
    /// </summary>
    private bool Err_Window_Disp;

    static NCMBQueryCallback<NCMBObject> td;

    void Start()
    {
        // Start needs a DebugFlagManager in the scene, because DFM is dereferenced right away;
        // FindObjectOfType returns null when none exists.
        AudioM = GameObject.FindObjectOfType(typeof(AudioManager)) as AudioManager;
        DFM = GameObject.FindObjectOfType(typeof(DebugFlagManager)) as DebugFlagManager;
        // The three button handlers index this array, so they depend on Start having run on this
        // object first.
        CommonMenu = Resources.LoadAll<Sprite>("UI/Common/");

        // With the debug flag on, the popup opens at startup, using the debug window type as both
        // the shown code and the layout selector.
        if (DFM.ERR_Window_Disp)
        {
            Err_No = DebugFlagManager.ERR_Window_Type;
            Err_Window_Type = DebugFlagManager.ERR_Window_Type;
            ERR_base();
        }
    }

    void GameLevel_Setting()
    {
        // Only a FreeMode_Flag of exactly 1 picks the free-mode level; every other value uses the
        // story level. Callers run this before sending a query, so the callback reads the right
        // level.
        if (SaveManager.FreeMode_Flag == 1)
        {
            GameLevel = SaveManager.FreeMode_GameLevel;
        }
        else
        {
            GameLevel = SaveManager.Story_GameLevel;
        }
    }

    /// <summary>
    /// Checks reachability only, with no side effects. It is used where no per-class offline flag
    /// applies, that is, renaming and creating the initial records.
    /// </summary>
    bool Check_NCMB_Valid0()
    {
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Offline check for story registration. With no network it sets the ERR_Story_Ranking_* flag
    /// matching ClassName to 1 and saves the flags through Save_ERR_info, which needs a SaveManager
    /// in the scene. A ClassName that is not a story class sets no flag, but it still saves and
    /// returns false.
    /// </summary>
    bool Check_NCMB_Valid1()
    {
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            SM = GameObject.FindObjectOfType(typeof(SaveManager)) as SaveManager;
            if (ClassName == "STORY_EASY")
            {
                SaveManager.ERR_Story_Ranking_Easy = 1;
            }
            if (ClassName == "STORY_NORMAL")
            {
                SaveManager.ERR_Story_Ranking_Normal = 1;
            }
            if (ClassName == "STORY_HARD")
            {
                SaveManager.ERR_Story_Ranking_Hard = 1;
            }
            SM.Save_ERR_info();
            return false;
        }
        return true;
    }

    /// <summary>
    /// Offline check keyed by StageNo; with no network it sets the ERR_Stage_Ranking_* flag for
    /// stages 1–16 and saves. StageNo 0, 17–19 or a fractional value sets no flag but still returns
    /// false. UserRankingInfo and RankingDataGet use it too, so their offline handling depends on
    /// StageNo rather than ClassName.
    /// </summary>
    bool Check_NCMB_Valid2()
    {
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            SM = GameObject.FindObjectOfType(typeof(SaveManager)) as SaveManager;
            if (StageNo == 1)
            {
                SaveManager.ERR_Stage_Ranking_Stage01 = 1;
            }
            if (StageNo == 2)
            {
                SaveManager.ERR_Stage_Ranking_Stage02 = 1;
            }
            if (StageNo == 3)
            {
                SaveManager.ERR_Stage_Ranking_Stage03 = 1;
            }
            if (StageNo == 4)
            {
                SaveManager.ERR_Stage_Ranking_Stage04 = 1;
            }
            if (StageNo == 5)
            {
                SaveManager.ERR_Stage_Ranking_Stage05 = 1;
            }
            if (StageNo == 6)
            {
                SaveManager.ERR_Stage_Ranking_Stage06 = 1;
            }
            if (StageNo == 7)
            {
                SaveManager.ERR_Stage_Ranking_Stage07 = 1;
            }
            if (StageNo == 8)
            {
                SaveManager.ERR_Stage_Ranking_Stage08 = 1;
            }
            if (StageNo == 9)
            {
                SaveManager.ERR_Stage_Ranking_Stage09 = 1;
            }
            if (StageNo == 10)
            {
                SaveManager.ERR_Stage_Ranking_Stage10 = 1;
            }
            if (StageNo == 11)
            {
                SaveManager.ERR_Stage_Ranking_Stage11 = 1;
            }
            if (StageNo == 12)
            {
                SaveManager.ERR_Stage_Ranking_Stage12 = 1;
            }
            if (StageNo == 13)
            {
                SaveManager.ERR_Stage_Ranking_Stage13 = 1;
            }
            if (StageNo == 14)
            {
                SaveManager.ERR_Stage_Ranking_Stage14 = 1;
            }
            if (StageNo == 15)
            {
                SaveManager.ERR_Stage_Ranking_Stage15 = 1;
            }
            if (StageNo == 16)
            {
                SaveManager.ERR_Stage_Ranking_Stage16 = 1;
            }
            SM.Save_ERR_info();
            return false;
        }
        return true;
    }

    //====================================================================
    //
    // ストーリーランキングの登録
    //
    //====================================================================
    public void Story_Rank_In()
    {
        // Uses ClassName exactly as the caller left it, without ClassName_Setting, so it must
        // already name a story class for the offline flag to be recorded.
        if (Check_NCMB_Valid1() == false)
        {
            Err_No = "No.001";
            Err_Window_Type = "No_Network";
            ERR_base();
            return;
        }

        // FindAsync returns at once, and the callback runs later. The callback writes the shared
        // Err_* fields whenever it fires, which can be after other popups have been shown.
        NCMBQuery<NCMBObject> query = new NCMBQuery<NCMBObject>(ClassName);
        query.WhereEqualTo("UUID", SaveManager.uuid);
        query.FindAsync((List<NCMBObject> Record, NCMBException e) =>
            {
                if (e != null)
                {
                    Err_No = "No.002";
                    Err_Window_Type = "Search_Err";
                    ERR_base();
                }
                else
                {
                    int num = Record.Count;
                    if (num == 0)
                    {
                        // No record for this UUID means InitialPlayerRecordGenerate never ran for
                        // it; the error is shown and nothing is written.
                        Err_No = "No.003";
                        Err_Window_Type = "No_UUID";
                        ERR_base();
                    }
                    else if (num >= 2)
                    {
                        Err_No = "No.004";
                        Err_Window_Type = "Overlap_UUID";
                        ERR_base();
                    }
                    else if (num == 1)
                    {
                        // Stored unconditionally, with no comparison against the earlier time, and
                        // truncated by the int cast. For example, 83.4567 s becomes 83456.7 and is
                        // stored as 83456 ms.
                        Record[0]["TIME"] = (int)(ClearTimeCounter * 1000);
                        // No callback is passed, so a failed save is not reported through
                        // ERR_base.
                        Record[0].Save();
                    }
                }
            });
    }

    //====================================================================
    //
    // ステージランキングの登録
    //
    //====================================================================
    public void Stage_Rank_In()
    {
        if (Check_NCMB_Valid2() == false)
        {
            Err_No = "No.101";
            Err_Window_Type = "No_Network";
            ERR_base();
            return;
        }

        // ClassName_Setting must run before the query is built, and GameLevel_Setting before the
        // callback reads GameLevel. A StageNo outside 0–19 leaves ClassName at whatever it held
        // before.
        ClassName_Setting();
        GameLevel_Setting();
        NCMBQuery<NCMBObject> query = new NCMBQuery<NCMBObject>(ClassName);
        query.WhereEqualTo("UUID", SaveManager.uuid);
        query.FindAsync((List<NCMBObject> Record, NCMBException e) =>
        {
            if (e != null)
            {
                Err_No = "No.102";
                Err_Window_Type = "Search_Err";
                ERR_base();
            }
            else
            {
                int num = Record.Count;
                if (num == 0)
                {
                    Err_No = "No.103";
                    Err_Window_Type = "No_UUID";
                    ERR_base();
                }
                else if (num >= 2)
                {
                    Err_No = "No.104";
                    Err_Window_Type = "Overlap_UUID";
                    ERR_base();
                }
                else if (num == 1)
                {
                    // The column for the current difficulty is overwritten with the latest time on
                    // every call, even a slower one. Convert.ToInt32 rounds to the nearest
                    // integer, so 12.3456 s becomes 12345.6 and then 12346, whereas Story_Rank_In
                    // truncates.
                    if (GameLevel == "Easy")
                    {
                        Record[0]["TIME_EASY"] = Convert.ToInt32(NowClearTime * 1000);
                    }
                    if (GameLevel == "Normal")
                    {
                        Record[0]["TIME_NORMAL"] = Convert.ToInt32(NowClearTime * 1000);
                    }
                    if (GameLevel == "Hard")
                    {
                        Record[0]["TIME_HARD"] = Convert.ToInt32(NowClearTime * 1000);
                    }

                    // With exactly one record the loop runs once, so STAGE_TIME ends up holding
                    // that record's overall TIME.
                    foreach (NCMBObject obj in Record)
                    {
                        STAGE_TIME = Convert.ToInt32(obj["TIME"]);
                    }
                    // TIME keeps the fastest time across all difficulties, because it is replaced
                    // only when the new value is equal or smaller. With 60000 stored, a 61.5 s
                    // clear (61500) leaves 60000; starting from 9999999, the first clear below
                    // that replaces it.
                    if (STAGE_TIME >= Convert.ToInt32(NowClearTime * 1000))
                    {
                        Record[0]["TIME"] = Convert.ToInt32(NowClearTime * 1000);
                    }
                    // Saved even when only the difficulty column changed.
                    Record[0].Save();
                }
            }
        });
    }


    //====================================================================
    //
    // ステージランキング（時系列データ用）の登録
    //
    //====================================================================
    public void Stage_Rank_Out()
    {
        // Unlike Stage_Rank_In, this touches only the current difficulty's column, only when the
        // new time is equal or better, and never touches TIME.
        if (Check_NCMB_Valid2() == false)
        {
            Err_No = "No.201";
            Err_Window_Type = "No_Network";
            ERR_base();
            return;
        }

        ClassName_Setting();
        GameLevel_Setting();
        NCMBQuery<NCMBObject> query = new NCMBQuery<NCMBObject>(ClassName);
        query.WhereEqualTo("UUID", SaveManager.uuid);
        query.FindAsync((List<NCMBObject> Record, NCMBException e) =>
        {
            if (e != null)
            {
                Err_No = "No.202";
                Err_Window_Type = "Search_Err";
                ERR_base();
            }
            else
            {
                int num = Record.Count;
                if (num == 0)
                {
                    Err_No = "No.203";
                    Err_Window_Type = "No_UUID";
                    ERR_base();
                }
                else if (num >= 2)
                {
                    Err_No = "No.204";
                    Err_Window_Type = "Overlap_UUID";
                    ERR_base();
                }
                else if (num == 1)
                {
                    // With exactly one record the loop runs once, reading that record's stored
                    // time for the current difficulty into STAGE_TIME.
                    foreach (NCMBObject obj in Record)
                    {
                        if (GameLevel == "Easy")
                        {
                            STAGE_TIME = Convert.ToInt32(obj["TIME_EASY"]);
                        }
                        if (GameLevel == "Normal")
                        {
                            STAGE_TIME = Convert.ToInt32(obj["TIME_NORMAL"]);
                        }
                        if (GameLevel == "Hard")
                        {
                            STAGE_TIME = Convert.ToInt32(obj["TIME_HARD"]);
                        }
                    }

                    // The comparison converts the new time with an int cast (truncation), while
                    // the write uses Convert.ToInt32 (rounding). For 12.3456 s the comparison sees
                    // 12345 and the write stores 12346.
                    if (STAGE_TIME >= (int)(NowClearTime * 1000))
                    {
                        if (GameLevel == "Easy")
                        {
                            Record[0]["TIME_EASY"] = Convert.ToInt32(NowClearTime * 1000);
                        }
                        if (GameLevel == "Normal")
                        {
                            Record[0]["TIME_NORMAL"] = Convert.ToInt32(NowClearTime * 1000);
                        }
                        if (GameLevel == "Hard")
                        {
                            Record[0]["TIME_HARD"] = Convert.ToInt32(NowClearTime * 1000);
                        }
                    }
                    // Saved on every single-record result, whether or not a column changed.
                    Record[0].Save();
                }
            }
        });
    }

    /// <summary>
    /// Fills the player row of the ranking page. When offline it shows No_Network2 and sets
    /// fadeFlag to 7 without querying. Otherwise it shows the Wait popup first and then looks up
    /// the player's record in ClassName.
    /// </summary>
    public void UserRankingInfo()
    {
        if (Check_NCMB_Valid2() == false)
        {
            Err_No = "No.301";
            Err_Window_Type = "No_Network2";
            ERR_base();
            RPM = GameObject.FindObjectOfType(typeof(RankingPageManager)) as RankingPageManager;
            RPM.fadeFlag = 7;
            return;
        }

        // The Wait layout has no button, so the user cannot close it. It lasts until a later
        // ERR_base call changes its layout or the popup is destroyed, and the one-record success
        // path below does neither.
        Err_No = "No.305";
        Err_Window_Type = "Wait";
        ERR_base();
        RPM = GameObject.FindObjectOfType(typeof(RankingPageManager)) as RankingPageManager;
        NCMBQuery<NCMBObject> query = new NCMBQuery<NCMBObject>(ClassName);
        query.WhereEqualTo("UUID", SaveManager.uuid);
        query.FindAsync((List<NCMBObject> Record, NCMBException e) =>
        {
            if (e != null)
            {
                Err_No = "No.302";
                Err_Window_Type = "Search_Err2";
                ERR_base();
                // Search failures end the page with fadeFlag 7, the same value used for the
                // offline case.
                RPM.fadeFlag = 7;
            }
            else
            {
                int num = Record.Count;
                if (num == 0)
                {
                    // A missing record still fills placeholder name, rank and time text, and sets
                    // fadeFlag to 4 rather than 7.
                    Err_No = "No.303";
                    Err_Window_Type = "No_UUID";
                    ERR_base();
                    RPM._PlayerName.text = SaveManager.user_name;
                    RPM._PlayerRank.text = "---";
                    RPM._PlayerTime.text = "--m--s---";
                    RPM.fadeFlag = 4;
                }
                else if (num >= 2)
                {
                    Err_No = "No.304";
                    Err_Window_Type = "Overlap_UUID";
                    ERR_base();
                    RPM.fadeFlag = 7;
                }
                else if (num == 1)
                {
                    // The rank stays --- here because RankingDataGet supplies ranks separately.
                    // fadeFlag rises by 0.5, and GetEscapeRanking adds another 0.5, so the two
                    // together add 1.
                    foreach (NCMBObject obj in Record)
                    {
                        RPM._PlayerName.text = SaveManager.user_name;
                        RPM._PlayerRank.text = "---";
                        // TimeConvert turns stored milliseconds into text, for example 83456 into
                        // 01m23s456.
                        RPM._PlayerTime.text = TimeConvert( Convert.ToInt32(obj["TIME"]) ); //m--s---
                        RPM.fadeFlag += 0.5f;
                    }
                }
            }
        });
    }

    //====================================================================
    //
    // ランキングデータのダウンロード（ロード）処理
    //
    //====================================================================
    public void RankingDataGet()
    {
        // Downloads the top records of ClassName and hands them to GetEscapeRanking. The offline
        // path matches UserRankingInfo: a No_Network2 popup and fadeFlag 7.
        if (Check_NCMB_Valid2() == false)
        {
            Err_No = "No.401";
            Err_Window_Type = "No_Network2";
            ERR_base();
            RPM = GameObject.FindObjectOfType(typeof(RankingPageManager)) as RankingPageManager;
            RPM.fadeFlag = 7;
            return;
        }

        RPM = GameObject.FindObjectOfType(typeof(RankingPageManager)) as RankingPageManager;
        NCMBQuery<NCMBObject> query = new NCMBQuery<NCMBObject>(ClassName);
        // Ascending TIME puts the fastest first, and a record's rank is its position in this list,
        // so equal times still get consecutive distinct ranks.
        query.OrderByAscending("TIME");
        query.Limit = count;
        query.FindAsync((List<NCMBObject> RankingRecord, NCMBException e) =>
        {
            if (e != null)
            {
                Err_No = "No.402";
                Err_Window_Type = "Search_Err2";
                ERR_base();
                RPM.fadeFlag = 7;
            }
            else
            {
                // num starts at 1 and is post-incremented inside Add, so after each Add num-1 is
                // the rank of the row just added. The first record gets rank 1 and leaves num at
                // 2.
                int num = 1;
                // Clearing first keeps rows from an earlier fetch out of the rows GetEscapeRanking
                // builds.
                rankingDataList00.Clear();
                foreach (NCMBObject obj in RankingRecord)
                {
                    rankingDataList00.Add(new RankingData00(num++, obj["NAME"] as string, Convert.ToInt32( obj["TIME"] ), obj["UUID"] as string));
                    // A UUID match is acted on only for the three story classes; for stage classes
                    // it changes nothing here.
                    if ((obj["UUID"] as string)== SaveManager.uuid)
                    {
                        if (ClassName == "STORY_EASY")
                        {
                            // Relies on this exact hierarchy path under CanvasFlick;
                            // GameObject.Find returns null if any part of it is missing or
                            // inactive.
                            PlayerRank = GameObject.Find("/CanvasFlick/FlickMenuContent/Easy/PlayerInfo").transform.Find("PlayerRank").gameObject;
                            _PlayerRank = PlayerRank.GetComponent<Text>();
                            _PlayerRank.text = (num - 1).ToString();
                            Easy_RankNo = (num - 1).ToString();
                        }
                        else if (ClassName == "STORY_NORMAL")
                        {
                            PlayerRank = GameObject.Find("/CanvasFlick/FlickMenuContent/Normal/PlayerInfo").transform.Find("PlayerRank").gameObject;
                            _PlayerRank = PlayerRank.GetComponent<Text>();
                            _PlayerRank.text = (num - 1).ToString();
                            Normal_RankNo = (num - 1).ToString();
                        }
                        else if (ClassName == "STORY_HARD")
                        {
                            PlayerRank = GameObject.Find("/CanvasFlick/FlickMenuContent/Hard/PlayerInfo").transform.Find("PlayerRank").gameObject;
                            _PlayerRank = PlayerRank.GetComponent<Text>();
                            _PlayerRank.text = (num - 1).ToString();
                            Hard_RankNo = (num - 1).ToString();
                        }
                    }
                }
                // Runs only after a successful fetch, building the visible rows from the list just
                // filled.
                GetEscapeRanking();
            }
        });
    }


    //====================================================================
    //
    // ダウンロード情報から順位情報を埋め込む
    //
    //====================================================================
    public void GetEscapeRanking()
    {
        // Instantiates one prefab row per downloaded record under the scroll content for the
        // current difficulty; the loop does nothing on an empty list.
        foreach (RankingData00 data in rankingDataList00)
        {
            GameObject ScrollContentM;

            // Any ClassName other than STORY_EASY or STORY_NORMAL, stage classes included, puts
            // its rows into the Hard content.
            if (ClassName == "STORY_EASY")
            {
                ScrollContentM = GameObject.Find("/CanvasFlick/FlickMenuContent/Easy/RankingPlate/ScrollContentE").gameObject;
            }
            else if (ClassName == "STORY_NORMAL")
            {
                ScrollContentM = GameObject.Find("/CanvasFlick/FlickMenuContent/Normal/RankingPlate/ScrollContentN").gameObject;
            }
            else
            {
                ScrollContentM = GameObject.Find("/CanvasFlick/FlickMenuContent/Hard/RankingPlate/ScrollContentH").gameObject;
            }

            GameObject rankingData = (GameObject)Resources.Load("Prefab/RankingData");
            GameObject rankingIns = Instantiate(rankingData, new Vector3(0, 0, 0), Quaternion.identity);
            // Rows are named with a two-digit rank, so rank 1 becomes No_01 and rank 50 becomes
            // No_50.
            rankingIns.name = "No_" + data.rankNum.ToString("00");
            // The parent is set before localPosition and localScale so that both values are
            // relative to the scroll content.
            rankingIns.transform.SetParent(ScrollContentM.transform);

            // Rows step 70 units down from 1450: rank 1 sits at 1450, rank 2 at 1380 and rank 50
            // at -1980.
            rankingIns.transform.localPosition = new Vector3(0, (data.rankNum - 1) * -70 + 1450, 0);    // 位置情報の設定
            rankingIns.transform.localScale = new Vector3(1.0f, 1.0f, 0);   // 拡縮スケール情報の設定

            GameObject UserRank = rankingIns.transform.Find("UserRank").gameObject;
            GameObject UserName = rankingIns.transform.Find("UserName").gameObject;
            GameObject UserTime = rankingIns.transform.Find("UserTime").gameObject;

            Text _ranking_rank = UserRank.GetComponent<Text>();
            Text _ranking_name = UserName.GetComponent<Text>();
            Text _ranking_time = UserTime.GetComponent<Text>();

            _ranking_rank.text = (data.rankNum).ToString();
            _ranking_name.text = data.name;
            _ranking_time.text = TimeConvert(data.escape_time);

            // The player's row is found by matching its rank text against the stored rank string
            // for the current class, and only its colour changes, to pure red.
            if (_ranking_rank.text == Easy_RankNo && ClassName == "STORY_EASY")
            {
                _ranking_rank.color = new Color(1.0f, 0.0f, 0.0f);
                _ranking_name.color = new Color(1.0f, 0.0f, 0.0f);
                _ranking_time.color = new Color(1.0f, 0.0f, 0.0f);
            }
            else if (_ranking_rank.text == Normal_RankNo && ClassName == "STORY_NORMAL")
            {
                _ranking_rank.color = new Color(1.0f, 0.0f, 0.0f);
                _ranking_name.color = new Color(1.0f, 0.0f, 0.0f);
                _ranking_time.color = new Color(1.0f, 0.0f, 0.0f);
            }
            else if (_ranking_rank.text == Hard_RankNo && ClassName == "STORY_HARD")
            {
                _ranking_rank.color = new Color(1.0f, 0.0f, 0.0f);
                _ranking_name.color = new Color(1.0f, 0.0f, 0.0f);
                _ranking_time.color = new Color(1.0f, 0.0f, 0.0f);
            }
        }
        // Reports completion to RankingPageManager even when no rows were built.
        RPM.fadeFlag += 0.5f;
    }

    /// <summary>
    /// Formats milliseconds as MMmSSsMMM. AnyTime / 1000 is integer division done before the float
    /// conversion, so second holds whole seconds only. For example, 83456 gives second 83, minutes
    /// "01", seconds "23" and millis "456", which is 01m23s456.
    /// </summary>
    string TimeConvert(int AnyTime)
    {   //convert      1msecは0.001秒
        float second = (AnyTime / 1000);
        RankingTime_MM = Mathf.FloorToInt(second / 60).ToString();
        RankingTime_MM = RankingTime_MM.PadLeft(2, '0');
        RankingTime_SS = ((int)(second % 60)).ToString();
        RankingTime_SS = RankingTime_SS.PadLeft(2, '0');
        // The millis part is what remains after removing the whole seconds, 83456 - 83000 = 456,
        // padded to three digits so that 5 ms shows as 005.
        RankingTime_SSS = ((int)(AnyTime - Mathf.FloorToInt(second) * 1000)).ToString();
        RankingTime_SSS = RankingTime_SSS.PadLeft(3,'0');
        // Times of 99 minutes or more are clamped. The initial 9999999 ms is 9999 s, or 166
        // minutes, so it shows as 99m99s999.
        if (float.Parse(RankingTime_MM) >= 99)
        {
            RankingTime_MM = "99";
            RankingTime_SS = "99";
            RankingTime_SSS = "999";
        }
        RankingTime = RankingTime_MM + "m" + RankingTime_SS + "s" + RankingTime_SSS;
        return RankingTime;
    }

    /// <summary>
    /// Renames the player in all twenty classes. Offline it shows No_Network2 and stops. Otherwise
    /// it shows the in-progress popup and sends one query per class, and a fixed delay later shows
    /// the finished popup and calls NEM.Go_Button.
    /// </summary>
    public void ReNameProcessing()
    {
        if (Check_NCMB_Valid0() == false)
        {
            Err_No = "No.501";
            Err_Window_Type = "No_Network2";
            ERR_base();
            return;
        }

        // The delayed action calls Go_Button on NEM, so a NameEntryManager must exist in the
        // scene.
        NEM = GameObject.FindObjectOfType(typeof(NameEntryManager)) as NameEntryManager;
        // ReNameFlag must be true during this ERR_base call so that the Re_Name layout shows the
        // in-progress texts with OK disabled.
        ReNameFlag = true;
        Err_No = "No.000";
        Err_Window_Type = "Re_Name";
        ERR_base();

        // StageNo serves as the loop counter from 0 to 19, so ClassName_Setting walks all twenty
        // classes, one async query each. Afterwards StageNo is 20 and ClassName is STORY_HARD. The
        // callbacks don't know which class they answer; each one only renames the single record it
        // got.
        for (StageNo = 0; StageNo < 20; StageNo++)
        {
            ClassName_Setting();
            NCMBQuery<NCMBObject> query = new NCMBQuery<NCMBObject>(ClassName);
            query.WhereEqualTo("UUID", SaveManager.uuid);
            query.FindAsync((List<NCMBObject> Record, NCMBException e) =>
            {
                if (e != null)
                {
                    Err_No = "No.502";
                    Err_Window_Type = "Search_Err2";
                    ERR_base();
                }
                else
                {
                    int num = Record.Count;
                    if (num == 0)
                    {
                        Err_No = "No.503";
                        Err_Window_Type = "No_UUID";
                        ERR_base();
                    }
                    else if (num >= 2)
                    {
                        Err_No = "No.504";
                        Err_Window_Type = "Overlap_UUID";
                        ERR_base();
                    }
                    else if (num == 1)
                    {
                        // YourReName must be set before this method runs, and the callbacks read
                        // it whenever they fire.
                        Record[0]["NAME"] = YourReName;
                        Record[0].Save();
                    }
                }
            });
        }
        // Cleared as soon as the queries are sent, not when they finish.
        ReNameFlag = false;
        // After 60 frames, about one second at 60 fps, this shows code No.999 with whatever window
        // type is current. That is Re_Name, now in its finished layout with OK enabled, unless a
        // callback has switched it to an error type. The delay counts frames and does not wait for
        // the saves.
        StartCoroutine(DelayMethod(60, () => { Err_No = "No.999"; ERR_base(); NEM.Go_Button();}));
    }

    /// <summary>
    /// Creates the player's record in every class: 17 stage classes with all four time columns, and
    /// 3 story classes with TIME only.
    /// </summary>
    public void InitialPlayerRecordGenerate()
    {       
        if (Check_NCMB_Valid0() == false)
        {
            Err_No = "No.901";
            Err_Window_Type = "No_Network3";
            ERR_base();
            return;
        }

        // Every column starts at 9999999 ms, above the 99-minute clamp of 5940000 ms, so the first
        // real clear always passes the equal-or-smaller test in Stage_Rank_In.
        NCMBObject class000 = new NCMBObject("STAGE_00");
        class000["NAME"] = SaveManager.user_name;
        class000["UUID"] = SaveManager.uuid;
        class000["TIME"] = 9999999;
        class000["TIME_EASY"] = 9999999;
        class000["TIME_NORMAL"] = 9999999;
        class000["TIME_HARD"] = 9999999;
        // SaveAsync is called without a callback, so failures are not reported and the method does
        // not wait for the saves.
        class000.SaveAsync();

        NCMBObject class001 = new NCMBObject("STAGE_01");
        class001["NAME"] = SaveManager.user_name;
        class001["UUID"] = SaveManager.uuid;
        class001["TIME"] = 9999999;
        class001["TIME_EASY"] = 9999999;
        class001["TIME_NORMAL"] = 9999999;
        class001["TIME_HARD"] = 9999999;
        class001.SaveAsync();

        NCMBObject class002 = new NCMBObject("STAGE_02");
        class002["NAME"] = SaveManager.user_name;
        class002["UUID"] = SaveManager.uuid;
        class002["TIME"] = 9999999;
        class002["TIME_EASY"] = 9999999;
        class002["TIME_NORMAL"] = 9999999;
        class002["TIME_HARD"] = 9999999;
        class002.SaveAsync();

        NCMBObject class003 = new NCMBObject("STAGE_03");
        class003["NAME"] = SaveManager.user_name;
        class003["UUID"] = SaveManager.uuid;
        class003["TIME"] = 9999999;
        class003["TIME_EASY"] = 9999999;
        class003["TIME_NORMAL"] = 9999999;
        class003["TIME_HARD"] = 9999999;
        class003.SaveAsync();

        NCMBObject class004 = new NCMBObject("STAGE_04");
        class004["NAME"] = SaveManager.user_name;
        class004["UUID"] = SaveManager.uuid;
        class004["TIME"] = 9999999;
        class004["TIME_EASY"] = 9999999;
        class004["TIME_NORMAL"] = 9999999;
        class004["TIME_HARD"] = 9999999;
        class004.SaveAsync();

        NCMBObject class005 = new NCMBObject("STAGE_05");
        class005["NAME"] = SaveManager.user_name;
        class005["UUID"] = SaveManager.uuid;
        class005["TIME"] = 9999999;
        class005["TIME_EASY"] = 9999999;
        class005["TIME_NORMAL"] = 9999999;
        class005["TIME_HARD"] = 9999999;
        class005.SaveAsync();

        NCMBObject class006 = new NCMBObject("STAGE_06");
        class006["NAME"] = SaveManager.user_name;
        class006["UUID"] = SaveManager.uuid;
        class006["TIME"] = 9999999;
        class006["TIME_EASY"] = 9999999;
        class006["TIME_NORMAL"] = 9999999;
        class006["TIME_HARD"] = 9999999;
        class006.SaveAsync();

        NCMBObject class007 = new NCMBObject("STAGE_07");
        class007["NAME"] = SaveManager.user_name;
        class007["UUID"] = SaveManager.uuid;
        class007["TIME"] = 9999999;
        class007["TIME_EASY"] = 9999999;
        class007["TIME_NORMAL"] = 9999999;
        class007["TIME_HARD"] = 9999999;
        class007.SaveAsync();

        NCMBObject class008 = new NCMBObject("STAGE_08");
        class008["NAME"] = SaveManager.user_name;
        class008["UUID"] = SaveManager.uuid;
        class008["TIME"] = 9999999;
        class008["TIME_EASY"] = 9999999;
        class008["TIME_NORMAL"] = 9999999;
        class008["TIME_HARD"] = 9999999;
        class008.SaveAsync();

        NCMBObject class009 = new NCMBObject("STAGE_09");
        class009["NAME"] = SaveManager.user_name;
        class009["UUID"] = SaveManager.uuid;
        class009["TIME"] = 9999999;
        class009["TIME_EASY"] = 9999999;
        class009["TIME_NORMAL"] = 9999999;
        class009["TIME_HARD"] = 9999999;
        class009.SaveAsync();

        NCMBObject class010 = new NCMBObject("STAGE_10");
        class010["NAME"] = SaveManager.user_name;
        class010["UUID"] = SaveManager.uuid;
        class010["TIME"] = 9999999;
        class010["TIME_EASY"] = 9999999;
        class010["TIME_NORMAL"] = 9999999;
        class010["TIME_HARD"] = 9999999;
        class010.SaveAsync();

        NCMBObject class011 = new NCMBObject("STAGE_11");
        class011["NAME"] = SaveManager.user_name;
        class011["UUID"] = SaveManager.uuid;
        class011["TIME"] = 9999999;
        class011["TIME_EASY"] = 9999999;
        class011["TIME_NORMAL"] = 9999999;
        class011["TIME_HARD"] = 9999999;
        class011.SaveAsync();

        NCMBObject class012 = new NCMBObject("STAGE_12");
        class012["NAME"] = SaveManager.user_name;
        class012["UUID"] = SaveManager.uuid;
        class012["TIME"] = 9999999;
        class012["TIME_EASY"] = 9999999;
        class012["TIME_NORMAL"] = 9999999;
        class012["TIME_HARD"] = 9999999;
        class012.SaveAsync();

        NCMBObject class013 = new NCMBObject("STAGE_13");
        class013["NAME"] = SaveManager.user_name;
        class013["UUID"] = SaveManager.uuid;
        class013["TIME"] = 9999999;
        class013["TIME_EASY"] = 9999999;
        class013["TIME_NORMAL"] = 9999999;
        class013["TIME_HARD"] = 9999999;
        class013.SaveAsync();

        NCMBObject class014 = new NCMBObject("STAGE_14");
        class014["NAME"] = SaveManager.user_name;
        class014["UUID"] = SaveManager.uuid;
        class014["TIME"] = 9999999;
        class014["TIME_EASY"] = 9999999;
        class014["TIME_NORMAL"] = 9999999;
        class014["TIME_HARD"] = 9999999;
        class014.SaveAsync();

        NCMBObject class015 = new NCMBObject("STAGE_15");
        class015["NAME"] = SaveManager.user_name;
        class015["UUID"] = SaveManager.uuid;
        class015["TIME"] = 9999999;
        class015["TIME_EASY"] = 9999999;
        class015["TIME_NORMAL"] = 9999999;
        class015["TIME_HARD"] = 9999999;
        class015.SaveAsync();

        NCMBObject class016 = new NCMBObject("STAGE_16");
        class016["NAME"] = SaveManager.user_name;
        class016["UUID"] = SaveManager.uuid;
        class016["TIME"] = 9999999;
        class016["TIME_EASY"] = 9999999;
        class016["TIME_NORMAL"] = 9999999;
        class016["TIME_HARD"] = 9999999;
        class016.SaveAsync();

        // Story classes get only NAME, UUID and TIME; Story_Rank_In writes TIME alone.
        NCMBObject class_easy = new NCMBObject("STORY_EASY");
        class_easy["NAME"] = SaveManager.user_name;
        class_easy["UUID"] = SaveManager.uuid;
        class_easy["TIME"] = 9999999;
        class_easy.SaveAsync();

        NCMBObject class_normal = new NCMBObject("STORY_NORMAL");
        class_normal["NAME"] = SaveManager.user_name;
        class_normal["UUID"] = SaveManager.uuid;
        class_normal["TIME"] = 9999999;
        class_normal.SaveAsync();

        NCMBObject class_hard = new NCMBObject("STORY_HARD");
        class_hard["NAME"] = SaveManager.user_name;
        class_hard["UUID"] = SaveManager.uuid;
        class_hard["TIME"] = 9999999;
        class_hard.SaveAsync();

        // Cleared right after the saves are sent, without waiting for them. This must run once per
        // uuid: a second run creates a second row in every class, which the other methods report
        // as Overlap_UUID.
        SaveManager.Initial_flag = String.Empty;
    }

    //====================================================================
    //
    // testdata用
    //
    //====================================================================
    public void testData()
    {
        // Looks up STORY_EASY for this uuid and creates a row only when none exists. Its TIME of
        // 999.999 is a double, unlike the integer milliseconds used elsewhere, and errors are
        // ignored.
        Debug.Log("--------テストデータ作成-------------");


        NCMBQuery<NCMBObject> query = new NCMBQuery<NCMBObject>("STORY_EASY");
        query.WhereEqualTo("UUID", SaveManager.uuid);
        // NCMBクラスのFindAsyncメソッドを非同期で通信実行 
        query.FindAsync((List<NCMBObject> Record, NCMBException e) =>
        {
                // エラーコードがnull＝通信成功
                if (e != null)
            {
                // エラーコードがnull以外＝通信失敗 
            }
            else
            {
                // エラーコードがnullだった場合の処理
                int num = Record.Count;
                // Zero matches is the only case that writes; one match and duplicates are only
                // logged.
                if (num == 0)
                {
                    Debug.Log("--------新規作成-------------");
                    NCMBObject class000 = new NCMBObject("STORY_EASY");
                    class000["NAME"] = SaveManager.user_name;
                    class000["UUID"] = SaveManager.uuid;
                    class000["TIME"] = 999.999;
                    class000.SaveAsync();
                }
                else if (num == 1)
                {
                    Debug.Log("--------更新処理ゾーン-------------");
                }
                else
                {
                    Debug.Log("--------UUID 重複エラー------------- > " + num);
                }
            }
        });
    }

    //====================================================================
    //
    // ClassName変数について、ここでステージ別に振り分けている
    //
    //====================================================================
    public void ClassName_Setting()
    {
        // Exact float comparisons, so a StageNo such as 1.5 or 20 matches no branch and ClassName
        // keeps its previous value.
        if (StageNo == 0)
        {
            ClassName = "STAGE_00";
        }
        else if (StageNo == 1)
        {
            ClassName = "STAGE_01";
        }
        else if (StageNo == 2)
        {
            ClassName = "STAGE_02";
        }
        else if (StageNo == 3)
        {
            ClassName = "STAGE_03";
        }
        else if (StageNo == 4)
        {
            ClassName = "STAGE_04";
        }
        else if (StageNo == 5)
        {
            ClassName = "STAGE_05";
        }
        else if (StageNo == 6)
        {
            ClassName = "STAGE_06";
        }
        else if (StageNo == 7)
        {
            ClassName = "STAGE_07";
        }
        else if (StageNo == 8)
        {
            ClassName = "STAGE_08";
        }
        else if (StageNo == 9)
        {
            ClassName = "STAGE_09";
        }
        else if (StageNo == 10)
        {
            ClassName = "STAGE_10";
        }
        else if (StageNo == 11)
        {
            ClassName = "STAGE_11";
        }
        else if (StageNo == 12)
        {
            ClassName = "STAGE_12";
        }
        else if (StageNo == 13)
        {
            ClassName = "STAGE_13";
        }
        else if (StageNo == 14)
        {
            ClassName = "STAGE_14";
        }
        else if (StageNo == 15)
        {
            ClassName = "STAGE_15";
        }
        else if (StageNo == 16)
        {
            ClassName = "STAGE_16";
        }
        else if (StageNo == 17)
        {
            ClassName = "STORY_EASY";
        }
        else if (StageNo == 18)
        {
            ClassName = "STORY_NORMAL";
        }
        else if (StageNo == 19)
        {
            ClassName = "STORY_HARD";
        }
    }

    public void ERR_base()
    {
        GameObject ERR_Message;
        // Only one popup exists at a time. The first call instantiates it under the fixed name
        // ERR_Message, and later calls reuse it until ButtonFlash or ERR_Destroy2 destroys it and
        // clears this flag.
        if (!Err_Window_Disp)
        {
            GameObject rankingERRmes = (GameObject)Resources.Load("Prefab/CanvasERR");
            ERR_Message = Instantiate(rankingERRmes, new Vector3(0, 0, 0), Quaternion.identity);
            // The canvas renders through Camera.main, so a camera tagged MainCamera must exist.
            ERR_Message.GetComponent<Canvas>().worldCamera = Camera.main;
            ERR_Message.name = "ERR_Message";
            Err_Window_Disp = true;
        }
        else
        {
            // Looked up by root path, so the popup must stay at the scene root under its given
            // name.
            ERR_Message = GameObject.Find("/ERR_Message").gameObject;
        }

        // These children must all exist in the prefab, because they are looked up for every window
        // type before any branch runs.
        GameObject ERR_text1 = ERR_Message.transform.Find("ERR_text1").gameObject;
        GameObject ERR_text2 = ERR_Message.transform.Find("ERR_text2").gameObject;
        GameObject ERR_text3 = ERR_Message.transform.Find("ERR_text3").gameObject;
        GameObject ERR_text4 = ERR_Message.transform.Find("ERR_text4").gameObject;
        GameObject ERR_text5 = ERR_Message.transform.Find("ERR_text5").gameObject;
        GameObject ERR_text6 = ERR_Message.transform.Find("ERR_text6").gameObject;
        GameObject ERR_text7 = ERR_Message.transform.Find("ERR_text7").gameObject;
        GameObject Button = ERR_Message.transform.Find("Button").gameObject;
        GameObject message1 = ERR_Message.transform.Find("message1").gameObject;

        GameObject Yes = ERR_Message.transform.Find("YES").gameObject;
        GameObject No = ERR_Message.transform.Find("NO").gameObject;

        Text _ERR_text1 = ERR_text1.GetComponent<Text>();
        Text _ERR_text2 = ERR_text2.GetComponent<Text>();
        Text _ERR_text3 = ERR_text3.GetComponent<Text>();
        Text _ERR_text4 = ERR_text4.GetComponent<Text>();
        Text _ERR_text5 = ERR_text5.GetComponent<Text>();
        Text _ERR_text6 = ERR_text6.GetComponent<Text>();
        Text _ERR_text7 = ERR_text7.GetComponent<Text>();
        Text _message1 = message1.GetComponent<Text>();


        ////////////////////////////////////////////////////////////
        if (Err_Window_Type == "No_UUID" || Err_Window_Type == "Overlap_UUID")
        {
            ERR_text1.gameObject.SetActive(true);
            ERR_text2.gameObject.SetActive(true);
            ERR_text3.gameObject.SetActive(false);
            ERR_text4.gameObject.SetActive(false);
            ERR_text5.gameObject.SetActive(false);
            ERR_text6.gameObject.SetActive(true);
            ERR_text7.gameObject.SetActive(true);
            Button.gameObject.SetActive(true);
            message1.gameObject.SetActive(true);
            Yes.gameObject.SetActive(false);
            No.gameObject.SetActive(false);

            _ERR_text1.transform.localPosition = new Vector3(40, 180, 0);
            _ERR_text2.transform.localPosition = new Vector3(40, 120, 0);
            _ERR_text6.transform.localPosition = new Vector3(40, 30, 0);
            _ERR_text7.transform.localPosition = new Vector3(40, -30, 0);
            _ERR_text1.alignment = TextAnchor.MiddleLeft;
            _ERR_text2.alignment = TextAnchor.MiddleLeft;
            _ERR_text6.alignment = TextAnchor.MiddleLeft;
            _ERR_text7.alignment = TextAnchor.MiddleLeft;
            _ERR_text6.color = new Color(1, 1, 1, 1);
            _ERR_text7.color = new Color(1, 1, 1, 1);

            _ERR_text1.text = LanguageList.Alert_text_002;
            _ERR_text2.text = LanguageList.Alert_text_003;
            _ERR_text6.text = LanguageList.Alert_text_004;
            _ERR_text7.text = LanguageList.Alert_text_005;

            // Bold headings are applied only when the alert language setting is English.
            if (LanguageList.Alert_Type_Setting_On == "English")
            {
                _ERR_text1.fontStyle = FontStyle.Bold;
                _ERR_text2.fontStyle = FontStyle.Bold;
            }
            _message1.text = Err_No;
        }
        ////////////////////////////////////////////////////////////
        if (Err_Window_Type == "No_Network")
        {
            ERR_text1.gameObject.SetActive(true);
            ERR_text2.gameObject.SetActive(false);
            ERR_text3.gameObject.SetActive(false);
            ERR_text4.gameObject.SetActive(false);
            ERR_text5.gameObject.SetActive(false);
            ERR_text6.gameObject.SetActive(true);
            ERR_text7.gameObject.SetActive(true);
            Button.gameObject.SetActive(true);
            message1.gameObject.SetActive(true);
            Yes.gameObject.SetActive(false);
            No.gameObject.SetActive(false);

            _ERR_text1.transform.localPosition = new Vector3(0, 180, 0);
            _ERR_text6.color = new Color(1, 1, 1, 1);
            _ERR_text7.color = new Color(1, 1, 1, 1);

            _ERR_text1.text = LanguageList.Alert_text_006;
            _ERR_text6.text = LanguageList.Alert_text_007;
            _ERR_text7.text = LanguageList.Alert_text_008;

            if (LanguageList.Alert_Type_Setting_On == "English")
            {
                // The English layout also left-aligns the body texts and moves text7 lower with
                // tighter line spacing.
                _ERR_text6.alignment = TextAnchor.MiddleLeft;
                _ERR_text7.alignment = TextAnchor.MiddleLeft;
                _ERR_text7.transform.localPosition = new Vector3(0, -40, 0);
                _ERR_text7.lineSpacing = 0.8f;
                _ERR_text1.fontStyle = FontStyle.Bold;
            }
            _message1.text = Err_No;
        }
        ////////////////////////////////////////////////////////////
        if (Err_Window_Type == "No_Network2")
        {
            ERR_text1.gameObject.SetActive(true);
            ERR_text2.gameObject.SetActive(false);
            ERR_text3.gameObject.SetActive(false);
            ERR_text4.gameObject.SetActive(false);
            ERR_text5.gameObject.SetActive(false);
            ERR_text6.gameObject.SetActive(true);
            ERR_text7.gameObject.SetActive(true);
            Button.gameObject.SetActive(true);
            message1.gameObject.SetActive(true);
            Yes.gameObject.SetActive(false);
            No.gameObject.SetActive(false);

            _ERR_text1.transform.localPosition = new Vector3(0, 180, 0);
            _ERR_text6.color = new Color(1, 1, 1, 1);
            _ERR_text7.color = new Color(1, 1, 1, 1);
            _ERR_text1.text = LanguageList.Alert_text_006;
            _ERR_text6.text = LanguageList.Alert_text_009;
            _ERR_text7.text = LanguageList.Alert_text_008;

            if (LanguageList.Alert_Type_Setting_On == "English")
            {
                _ERR_text6.alignment = TextAnchor.MiddleLeft;
                _ERR_text7.alignment = TextAnchor.MiddleLeft;
                _ERR_text7.transform.localPosition = new Vector3(0, -40, 0);
                _ERR_text7.lineSpacing = 0.8f;
                _ERR_text1.fontStyle = FontStyle.Bold;
            }
            _message1.text = Err_No;
        }
        ////////////////////////////////////////////////////////////
        if (Err_Window_Type == "No_Network3")
        {
            ERR_text1.gameObject.SetActive(true);
            ERR_text2.gameObject.SetActive(false);
            ERR_text3.gameObject.SetActive(false);
            ERR_text4.gameObject.SetActive(false);
            ERR_text5.gameObject.SetActive(false);
            ERR_text6.gameObject.SetActive(true);
            ERR_text7.gameObject.SetActive(true);
            Button.gameObject.SetActive(true);
            message1.gameObject.SetActive(true);
            Yes.gameObject.SetActive(false);
            No.gameObject.SetActive(false);

            _ERR_text1.transform.localPosition = new Vector3(0, 180, 0);
            _ERR_text6.color = new Color(1, 1, 1, 1);
            _ERR_text7.color = new Color(1, 1, 1, 1);

            _ERR_text1.text = LanguageList.Alert_text_006;
            _ERR_text6.text = LanguageList.Alert_text_010;
            _ERR_text7.text = LanguageList.Alert_text_008;

            if (LanguageList.Alert_Type_Setting_On == "English")
            {
                _ERR_text6.alignment = TextAnchor.MiddleLeft;
                _ERR_text7.alignment = TextAnchor.MiddleLeft;
                _ERR_text7.transform.localPosition = new Vector3(0, -40, 0);
                _ERR_text7.lineSpacing = 0.8f;
                _ERR_text1.fontStyle = FontStyle.Bold;
            }
            _message1.text = Err_No;
        }
        ////////////////////////////////////////////////////////////
        if (Err_Window_Type == "Search_Err")
        {
            ERR_text1.gameObject.SetActive(true);
            ERR_text2.gameObject.SetActive(false);
            ERR_text3.gameObject.SetActive(false);
            ERR_text4.gameObject.SetActive(false);
            ERR_text5.gameObject.SetActive(false);
            ERR_text6.gameObject.SetActive(true);
            ERR_text7.gameObject.SetActive(false);
            Button.gameObject.SetActive(true);
            message1.gameObject.SetActive(true);
            Yes.gameObject.SetActive(false);
            No.gameObject.SetActive(false);

            _ERR_text1.transform.localPosition = new Vector3(0, 180, 0);
            _ERR_text6.color = new Color(1, 1, 1, 1);
            _ERR_text1.text = LanguageList.Alert_text_011;
            _ERR_text6.text = LanguageList.Alert_text_012;

            if (LanguageList.Alert_Type_Setting_On == "English")
            {
                _ERR_text1.fontStyle = FontStyle.Bold;
            }
            _message1.text = Err_No;
        }
        ////////////////////////////////////////////////////////////
        if (Err_Window_Type == "Search_Err2")
        {
            ERR_text1.gameObject.SetActive(true);
            ERR_text2.gameObject.SetActive(false);
            ERR_text3.gameObject.SetActive(false);
            ERR_text4.gameObject.SetActive(false);
            ERR_text5.gameObject.SetActive(false);
            ERR_text6.gameObject.SetActive(true);
            ERR_text7.gameObject.SetActive(false);
            Button.gameObject.SetActive(true);
            message1.gameObject.SetActive(true);
            Yes.gameObject.SetActive(false);
            No.gameObject.SetActive(false);
            _ERR_text1.transform.localPosition = new Vector3(0, 180, 0);
            _ERR_text6.color = new Color(1, 1, 1, 1);
            _ERR_text1.text = LanguageList.Alert_text_011;
            _ERR_text6.text = LanguageList.Alert_text_009;

            if (LanguageList.Alert_Type_Setting_On == "English")
            {
                _ERR_text1.fontStyle = FontStyle.Bold;
            }
            _message1.text = Err_No;
        }
        ////////////////////////////////////////////////////////////
        if (Err_Window_Type == "Re_Name")
        {
            // Two layouts: while ReNameFlag is true, texts 013 and 001 appear with OK visible but
            // disabled; after the flag clears, text 014 appears alone with OK enabled.
            if (ReNameFlag)
            {
                ERR_text1.gameObject.SetActive(false);
                ERR_text2.gameObject.SetActive(false);
                ERR_text3.gameObject.SetActive(true);
                ERR_text4.gameObject.SetActive(true);
                ERR_text5.gameObject.SetActive(false);
                ERR_text6.gameObject.SetActive(false);
                ERR_text7.gameObject.SetActive(false);
                Button.gameObject.SetActive(true);
                message1.gameObject.SetActive(false);
                Yes.gameObject.SetActive(false);
                No.gameObject.SetActive(false);

                _ERR_text3.transform.localPosition = new Vector3(0, 145, 0);
                _ERR_text4.transform.localPosition = new Vector3(0, 68, 0);

                _ERR_text3.text = LanguageList.Alert_text_013;
                _ERR_text4.text = LanguageList.Alert_text_001;
            }
            else
            {
                ERR_text1.gameObject.SetActive(false);
                ERR_text2.gameObject.SetActive(false);
                ERR_text3.gameObject.SetActive(false);
                ERR_text4.gameObject.SetActive(false);
                ERR_text5.gameObject.SetActive(true);
                ERR_text6.gameObject.SetActive(false);
                ERR_text7.gameObject.SetActive(false);
                Button.gameObject.SetActive(true);
                message1.gameObject.SetActive(false);
                Yes.gameObject.SetActive(false);
                No.gameObject.SetActive(false);
                _ERR_text5.transform.localPosition = new Vector3(0, 110, 0);
                _ERR_text5.text = LanguageList.Alert_text_014;
            }
        }
        ////////////////////////////////////////////////////////////
        if (Err_Window_Type == "Reset")
        {
            ERR_text1.gameObject.SetActive(true);
            ERR_text2.gameObject.SetActive(false);
            ERR_text3.gameObject.SetActive(false);
            ERR_text4.gameObject.SetActive(false);
            ERR_text5.gameObject.SetActive(false);
            ERR_text6.gameObject.SetActive(true);
            ERR_text7.gameObject.SetActive(false);
            Button.gameObject.SetActive(true);
            message1.gameObject.SetActive(true);
            Yes.gameObject.SetActive(false);
            No.gameObject.SetActive(false);

            _ERR_text1.transform.localPosition = new Vector3(0, 180, 0);
            _ERR_text6.color = new Color(1, 1, 1, 1);
            _ERR_text1.text = LanguageList.Alert_text_015;
            _ERR_text6.text = LanguageList.Alert_text_016;

            if (LanguageList.Alert_Type_Setting_On == "English")
            {
                _ERR_text1.fontStyle = FontStyle.Bold;
            }
            _message1.text = Err_No;
        }
        ////////////////////////////////////////////////////////////
        if(Err_Window_Type == "Wait")
        {
            // The only layout with no button at all, so the user cannot dismiss it.
            ERR_text1.gameObject.SetActive(false);
            ERR_text2.gameObject.SetActive(false);
            ERR_text3.gameObject.SetActive(true);
            ERR_text4.gameObject.SetActive(true);
            ERR_text5.gameObject.SetActive(false);
            ERR_text6.gameObject.SetActive(false);
            ERR_text7.gameObject.SetActive(false);
            Button.gameObject.SetActive(false);
            message1.gameObject.SetActive(false);
            Yes.gameObject.SetActive(false);
            No.gameObject.SetActive(false);

            _ERR_text3.transform.localPosition = new Vector3(0, 145, 0);
            _ERR_text4.transform.localPosition = new Vector3(0, 68, 0);

            _ERR_text3.text = LanguageList.Alert_text_000;
            _ERR_text4.text = LanguageList.Alert_text_001;
        }
        ////////////////////////////////////////////////////////////
        if (Err_Window_Type == "Story_NewGame")
        {
            ERR_text1.gameObject.SetActive(true);
            ERR_text2.gameObject.SetActive(true);
            ERR_text3.gameObject.SetActive(false);
            ERR_text4.gameObject.SetActive(false);
            ERR_text5.gameObject.SetActive(false);
            ERR_text6.gameObject.SetActive(true);
            ERR_text7.gameObject.SetActive(true);
            Button.gameObject.SetActive(false);
            message1.gameObject.SetActive(true);
            Yes.gameObject.SetActive(true);
            No.gameObject.SetActive(true);

            _ERR_text1.transform.localPosition = new Vector3(0, 180, 0);
            _ERR_text2.transform.localPosition = new Vector3(0, 110, 0);
            _ERR_text6.transform.localPosition = new Vector3(0, 0, 0);
            _ERR_text7.transform.localPosition = new Vector3(0, -50, 0);
            // Unlike the other branches, bold and size are set regardless of language.
            _ERR_text1.fontStyle = FontStyle.Bold;
            _ERR_text2.fontStyle = FontStyle.Bold;
            _ERR_text2.fontSize = 45;
            _ERR_text6.color = new Color(1, 1, 1, 1);
            _ERR_text7.color = new Color(1, 1, 1, 1);
            _ERR_text6.alignment = TextAnchor.MiddleLeft;
            _ERR_text7.alignment = TextAnchor.MiddleLeft;

            _ERR_text1.text = LanguageList.Alert_text_017;
            // Half stages are rounded up for display: StartStage 3.5 gives 3.5 % 1 = 0.5 and shows
            // 4, while 3 shows 3.
            if (SaveManager.StartStage % 1 == 0.5f)
            {
                _ERR_text2.text = "( " + SaveManager.Story_GameLevel + "  ：  " + LanguageList.Alert_text_018 + "  " + (SaveManager.StartStage + 0.5f) + " )";
            }
            else
            {
                _ERR_text2.text = "( " + SaveManager.Story_GameLevel + "  ：  " + LanguageList.Alert_text_018 + "  " + SaveManager.StartStage + " )";
            }
            _ERR_text6.text = LanguageList.Alert_text_019;
            _ERR_text7.text = LanguageList.Alert_text_020;
            _message1.text = Err_No;
        }

        // OK is disabled while ReNameFlag is true; otherwise pressing it starts the closing flash
        // through ERR_Destroy.
        UnityEngine.UI.Button Ok = Button.GetComponent<UnityEngine.UI.Button>();
        Ok.onClick.AddListener(() => ERR_Destroy());
        if (ReNameFlag)
        {
            Ok.interactable = false;
        }
        else
        {
            Ok.interactable = true;
        }

        // Yes and No are wired only for Story_NewGame, the only layout that shows them.
        if(Err_Window_Type == "Story_NewGame")
        {
            UnityEngine.UI.Button Yes0 = Yes.GetComponent<UnityEngine.UI.Button>();
            UnityEngine.UI.Button No0 = No.GetComponent<UnityEngine.UI.Button>();
            Yes0.onClick.AddListener(() => ERR_Destroy_story_yes());
            No0.onClick.AddListener(() => ERR_Destroy_story_no());
        }
    }

    /// <summary>
    /// Closes the popup through a flash rather than at once: it plays SE_01, targets OK, loads OK's
    /// sprite pair and sets ButtonFlashFlag. Update then drives ButtonFlash, which destroys the
    /// popup after FlashEnd cycles.
    /// </summary>
    public void ERR_Destroy()
    {
        if (AudioManager.SE) { AudioCenter.playSound(AudioManager.SE_01); }
        Button = GameObject.Find("/ERR_Message").transform.Find("Button").gameObject;
        ButtonFlashFlag = 1;
        FlashImage1 = CommonMenu[GameManager.CM_Ok_NO];
        FlashImage2 = CommonMenu[GameManager.CM_Ok_NO + 1];
        FlashEnd = FlashEnd_Value2;
    }

    /// <summary>
    /// Same as ERR_Destroy but for the NO button; ButtonFlash later recognises NO by its sprite
    /// pair.
    /// </summary>
    public void ERR_Destroy_story_no()
    {
        if (AudioManager.SE) { AudioCenter.playSound(AudioManager.SE_01); }
        Button = GameObject.Find("/ERR_Message").transform.Find("NO").gameObject;
        ButtonFlashFlag = 1;
        FlashImage1 = CommonMenu[GameManager.NoNO];
        FlashImage2 = CommonMenu[GameManager.NoNO + 1];
        FlashEnd = FlashEnd_Value2;
    }

    /// <summary>
    /// Same flow for YES, with the SE_00 sound instead of SE_01.
    /// </summary>
    public void ERR_Destroy_story_yes()
    {
        if (AudioManager.SE) { AudioCenter.playSound(AudioManager.SE_00); }
        Button = GameObject.Find("/ERR_Message").transform.Find("YES").gameObject;
        ButtonFlashFlag = 1;
        FlashImage1 = CommonMenu[GameManager.YesNO];
        FlashImage2 = CommonMenu[GameManager.YesNO + 1];
        FlashEnd = FlashEnd_Value2;
    }

    /// <summary>
    /// Closes the popup immediately, with no flash and none of the follow-up actions, resetting the
    /// same state that the end of ButtonFlash resets.
    /// </summary>
    public void ERR_Destroy2()
    {
        Err_Window_Type = String.Empty;
        Err_Window_Disp = false;

        ButtonFlashFlag = 0;
        FlashCount = 0;
        FlashEndCounter = 0;
        // Find without a leading slash matches any active object named ERR_Message.
        Destroy_Object = GameObject.Find("ERR_Message").gameObject;
        Destroy(Destroy_Object);
    }

    /// <summary>
    /// Called every frame while ButtonFlashFlag is 1. It shows the alternate sprite for
    /// FlashSpeed+1 frames, then the base sprite, and counts a cycle each time FlashCount passes
    /// FlashSpeed*2.
    /// </summary>
    void ButtonFlash()
    {
        _image = Button.GetComponent<Image>();
        // Does nothing when the button's sprite is neither of the pair; in that case the flash
        // never advances and the popup stays open.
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
            // Counting from 0, the first cycle lasts 10 frames, and later ones 9 because
            // FlashCount restarts at 1 after the reset. With FlashEnd at 2, the popup closes on
            // the 19th frame after the press.
            if (FlashCount > (FlashSpeed * 2))
            {
                FlashCount = 0;
                FlashEndCounter += 1;
            }
            FlashCount += 1;

            if (FlashEndCounter >= FlashEnd)
            {
                // Reset always loads the Name_Entry scene once the flash ends, whichever button
                // was pressed.
                if (Err_Window_Type == "Reset")
                {
                    SceneManager.LoadScene("Name_Entry");
                }
                if (Err_Window_Type == "Story_NewGame")
                {
                    StoryMM = GameObject.FindObjectOfType(typeof(StoryMenuManager)) as StoryMenuManager;
                    // The pressed button is read back from its sprite: NO's pair sets
                    // SubMenuStepFlag to 3, and anything else sets 5.
                    if (_image.sprite == CommonMenu[GameManager.NoNO] || _image.sprite == CommonMenu[GameManager.NoNO + 1])
                    {
                        StoryMM.SubMenuStepFlag = 3;
                    }
                    else
                    {
                        StoryMM.SubMenuStepFlag = 5;
                    }
                }
                // Destroy takes effect at the end of the frame; clearing Err_Window_Disp lets the
                // next ERR_base instantiate a fresh popup.
                Err_Window_Type = String.Empty;
                Err_Window_Disp = false;

                ButtonFlashFlag = 0;
                FlashCount = 0;
                FlashEndCounter = 0;
                Destroy_Object = GameObject.Find("ERR_Message").gameObject;
                Destroy(Destroy_Object);
            }
        }
    }

    // Update is called once per frame
    void Update()
    {
        // The flash is the only per-frame work this component does.
        if (ButtonFlashFlag == 1) { ButtonFlash(); }
    }

    /// <summary>
    /// Each yield null waits one frame, so a count of 60 runs the action on the 60th frame that
    /// follows. A count of 0 runs it at once inside StartCoroutine.
    /// </summary>
    private IEnumerator DelayMethod(int delayFrameCount, Action action)
    {
        for (var i = 0; i < delayFrameCount; ++i)
        {
            yield return null;
        }
        action();
    }

}
