/*
 * Keeps the game's saved state in static fields and copies it to and from Unity's PlayerPrefs
 * store, under keys that match the field names. Because the fields are static, every SaveManager
 * instance and every scene reads and writes the same values; an instance supplies only the methods
 * and, in Start, the lookup of a DebugFlagManager. Start loads most groups at once, but the
 * per-difficulty high-score slots wait for LoadData2. Each save method writes one group, and most
 * end with PlayerPrefs.Save to flush it to disk. LoadData and FreeModeLoadData then let debug
 * flags on the DebugFlagManager override what was read.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

//
// スコアセーブフラグクラス
//

public class SaveManager : MonoBehaviour {

	//
	// DebugFlagManagerメンバ変数宣言
	//
	private DebugFlagManager DFM;

	//
	// 初期フラグ文字列宣言
	//
	public static string Initial_flag = string.Empty;

	//
	// ユーザー情報メンバ変数宣言
	//
	public static string uuid;
	public static string user_name;

	/// <summary>
	/// One story ranking int per difficulty. Save_ERR_info writes them and Load_ERR_info reads them
	/// back, with 0 when a key is absent.
	/// </summary>
	public static int ERR_Story_Ranking_Easy;
	public static int ERR_Story_Ranking_Normal;
	public static int ERR_Story_Ranking_Hard;

	/// <summary>
	/// Sixteen per-stage ints, Stage01 to Stage16. They are saved and loaded the same way as the
	/// three story values above, and each defaults to 0.
	/// </summary>
	public static int ERR_Stage_Ranking_Stage01;
	public static int ERR_Stage_Ranking_Stage02;
	public static int ERR_Stage_Ranking_Stage03;
	public static int ERR_Stage_Ranking_Stage04;
	public static int ERR_Stage_Ranking_Stage05;
	public static int ERR_Stage_Ranking_Stage06;
	public static int ERR_Stage_Ranking_Stage07;
	public static int ERR_Stage_Ranking_Stage08;
	public static int ERR_Stage_Ranking_Stage09;
	public static int ERR_Stage_Ranking_Stage10;
	public static int ERR_Stage_Ranking_Stage11;
	public static int ERR_Stage_Ranking_Stage12;
	public static int ERR_Stage_Ranking_Stage13;
	public static int ERR_Stage_Ranking_Stage14;
	public static int ERR_Stage_Ranking_Stage15;
	public static int ERR_Stage_Ranking_Stage16;

	//
	// メンバ変数宣言
	//
	public static string Story_GameLevel;
	public static string IntroSkipFlag;
	/// <summary>
	/// SaveData tests this float for exact equality against whole numbers and against 11.5, 14.5
	/// and 16.5. Those halves are exactly representable in binary floating point, so a comparison
	/// matches whenever the same literal was assigned.
	/// </summary>
	public static float StartStage;
	public static int PlayerLeft;
	/// <summary>
	/// Stored only through PlayerLeftSaveData and PlayerLeftLoadData, and reset to 0 by
	/// StoryDeleteData.
	/// </summary>
	public static int GameOver;
	/// <summary>
	/// 1 once StoryModeClearSave has run for that difficulty; LoadData reads them with 0 as the
	/// default.
	/// </summary>
	public static int StoryModeClear_Easy;
	public static int StoryModeClear_Normal;
	public static int StoryModeClear_Hard;

	/// <summary>
	/// Last clear time for each stage, Stage00 to Stage16. SaveData writes at most one of them per
	/// call, chosen by StartStage. LoadData and StoryDeleteData fill any absent one with
	/// "99m99s999".
	/// </summary>
	public static string ClearTime_Stage00;
	public static string ClearTime_Stage01;
	public static string ClearTime_Stage02;
	public static string ClearTime_Stage03;
	public static string ClearTime_Stage04;
	public static string ClearTime_Stage05;
	public static string ClearTime_Stage06;
	public static string ClearTime_Stage07;
	public static string ClearTime_Stage08;
	public static string ClearTime_Stage09;
	public static string ClearTime_Stage10;
	public static string ClearTime_Stage11;
	public static string ClearTime_Stage12;
	public static string ClearTime_Stage13;
	public static string ClearTime_Stage14;
	public static string ClearTime_Stage15;
	public static string ClearTime_Stage16;
	/// <summary>
	/// NowHighScore is written by SaveData as a float and reset to 0 by StoryDeleteData.
	/// </summary>
	public static float NowHighScore;
	public static float NowClearTimeCounter;

	/// <summary>
	/// Five time strings per difficulty. SaveData_for_HighScore writes them all together, and only
	/// LoadData2 reads them, which Start does not call.
	/// </summary>
	public static string Easy_HighScore_01;
	public static string Easy_HighScore_02;
	public static string Easy_HighScore_03;
	public static string Easy_HighScore_04;
	public static string Easy_HighScore_05;

	public static string Normal_HighScore_01;
	public static string Normal_HighScore_02;
	public static string Normal_HighScore_03;
	public static string Normal_HighScore_04;
	public static string Normal_HighScore_05;

	public static string Hard_HighScore_01;
	public static string Hard_HighScore_02;
	public static string Hard_HighScore_03;
	public static string Hard_HighScore_04;
	public static string Hard_HighScore_05;

	public int NewRecord;

	/// <summary>
	/// Three time slots per stage for free mode. FreeModeLoadData reads Stage00 to Stage16, while
	/// FreeModeSaveData writes Stage01 to Stage16.
	/// </summary>
	public static string Stage00_Time_01;
	public static string Stage00_Time_02;
	public static string Stage00_Time_03;
	public static string Stage01_Time_01;
	public static string Stage01_Time_02;
	public static string Stage01_Time_03;
	public static string Stage02_Time_01;
	public static string Stage02_Time_02;
	public static string Stage02_Time_03;
	public static string Stage03_Time_01;
	public static string Stage03_Time_02;
	public static string Stage03_Time_03;
	public static string Stage04_Time_01;
	public static string Stage04_Time_02;
	public static string Stage04_Time_03;
	public static string Stage05_Time_01;
	public static string Stage05_Time_02;
	public static string Stage05_Time_03;
	public static string Stage06_Time_01;
	public static string Stage06_Time_02;
	public static string Stage06_Time_03;
	public static string Stage07_Time_01;
	public static string Stage07_Time_02;
	public static string Stage07_Time_03;
	public static string Stage08_Time_01;
	public static string Stage08_Time_02;
	public static string Stage08_Time_03;
	public static string Stage09_Time_01;
	public static string Stage09_Time_02;
	public static string Stage09_Time_03;
	public static string Stage10_Time_01;
	public static string Stage10_Time_02;
	public static string Stage10_Time_03;
	public static string Stage11_Time_01;
	public static string Stage11_Time_02;
	public static string Stage11_Time_03;
	public static string Stage12_Time_01;
	public static string Stage12_Time_02;
	public static string Stage12_Time_03;
	public static string Stage13_Time_01;
	public static string Stage13_Time_02;
	public static string Stage13_Time_03;
	public static string Stage14_Time_01;
	public static string Stage14_Time_02;
	public static string Stage14_Time_03;
	public static string Stage15_Time_01;
	public static string Stage15_Time_02;
	public static string Stage15_Time_03;
	public static string Stage16_Time_01;
	public static string Stage16_Time_02;
	public static string Stage16_Time_03;

	/// <summary>
	/// FreeMode_Flag, FreeMode_PlayStage and FreeMode_GameLevel go through FreeModeSelectSaveData
	/// and FreeModeSelectLoadData, with defaults 0, 1 and "Easy". FreeMode_DispStage is set in
	/// FreeModeLoadData and written by SaveData and StoryModeClearSave.
	/// </summary>
	public static int FreeMode_Flag;
	public static int FreeMode_PlayStage;
	public static string FreeMode_GameLevel;
	public static string FreeMode_ClearTime;
	public static int Ranking_Flag;
	public static int FreeMode_DispStage;

	/// <summary>
	/// Stored as strings, not bools. OptionLoadData gives all three the default "true" when absent.
	/// </summary>
	public static string BGM;
	public static string SE;
	public static string EscapeRun;

	/// <summary>
	/// ItemSaveData writes both and ItemLoadData reads both, with 0 as the default. StoryDeleteData
	/// removes the stored Get_AD1 but keeps Stock_AD1.
	/// </summary>
	public static int Stock_AD1;
	public static int Get_AD1;

	/// <summary>
	/// 1 once the results tutorial (AD1) or the stage item tutorial (AD2) has been shown.
	/// </summary>
	public static int Tutrial_AD1;
	/// <summary>
	/// Written together by Save_tutorial_data and read together by Load_tutorial_data.
	/// </summary>
	public static int Tutrial_AD2;

	/// <summary>
	/// In the "Name_Entry" scene nothing is loaded and DFM stays unset, so LoadData and
	/// FreeModeLoadData must not be called from that scene.
	/// </summary>
	public void Start(){
		// シーンの名前取得
		string nowScene = UnityEngine.SceneManagement.SceneManager.GetActiveScene().name; 

		// Compares against the active scene's name exactly, including case.
		if(nowScene != "Name_Entry"){ //Name_Entryの点にき
			// DebugFlagManagerのオブジェクトを探し、DFMに代入
			DFM = FindObjectOfType(typeof(DebugFlagManager)) as DebugFlagManager;
			// Each load call fills its own separate group of static fields, so their order among
			// themselves does not change the result. DFM only has to be assigned before them.
			Load_user_info();
			ItemLoadData();
			Load_tutorial_data();
			LoadData();
			OptionLoadData();
			FreeModeLoadData();
			Load_ERR_info();
			DebugLogDisp();
		}
	}

	//
	// ユーザー情報保存
	//
	public void Save_user_info(){
		PlayerPrefs.SetString("uuid", uuid);
		PlayerPrefs.SetString("user_name", user_name);
		PlayerPrefs.SetString("Initial_flag", Initial_flag);
		PlayerPrefs.Save();
	}

	/// <summary>
	/// A missing key reads as string.Empty.
	/// </summary>
	public void Load_user_info(){
		uuid = PlayerPrefs.GetString("uuid", string.Empty);
		user_name = PlayerPrefs.GetString("user_name", string.Empty);
	}

	/// <summary>
	/// Writes all nineteen ranking ints but does not call PlayerPrefs.Save. They reach disk at the
	/// next Save call from any method, or when Unity saves prefs on quit.
	/// </summary>
	public void Save_ERR_info(){
		// ランキングのデータ保存
		PlayerPrefs.SetInt("ERR_Story_Ranking_Easy", ERR_Story_Ranking_Easy);
		PlayerPrefs.SetInt("ERR_Story_Ranking_Normal", ERR_Story_Ranking_Normal);
		PlayerPrefs.SetInt("ERR_Story_Ranking_Hard", ERR_Story_Ranking_Hard);
		PlayerPrefs.SetInt("ERR_Stage_Ranking_Stage01", ERR_Stage_Ranking_Stage01);
		PlayerPrefs.SetInt("ERR_Stage_Ranking_Stage02", ERR_Stage_Ranking_Stage02);
		PlayerPrefs.SetInt("ERR_Stage_Ranking_Stage03", ERR_Stage_Ranking_Stage03);
		PlayerPrefs.SetInt("ERR_Stage_Ranking_Stage04", ERR_Stage_Ranking_Stage04);
		PlayerPrefs.SetInt("ERR_Stage_Ranking_Stage05", ERR_Stage_Ranking_Stage05);
		PlayerPrefs.SetInt("ERR_Stage_Ranking_Stage06", ERR_Stage_Ranking_Stage06);
		PlayerPrefs.SetInt("ERR_Stage_Ranking_Stage07", ERR_Stage_Ranking_Stage07);
		PlayerPrefs.SetInt("ERR_Stage_Ranking_Stage08", ERR_Stage_Ranking_Stage08);
		PlayerPrefs.SetInt("ERR_Stage_Ranking_Stage09", ERR_Stage_Ranking_Stage09);
		PlayerPrefs.SetInt("ERR_Stage_Ranking_Stage10", ERR_Stage_Ranking_Stage10);
		PlayerPrefs.SetInt("ERR_Stage_Ranking_Stage11", ERR_Stage_Ranking_Stage11);
		PlayerPrefs.SetInt("ERR_Stage_Ranking_Stage12", ERR_Stage_Ranking_Stage12);
		PlayerPrefs.SetInt("ERR_Stage_Ranking_Stage13", ERR_Stage_Ranking_Stage13);
		PlayerPrefs.SetInt("ERR_Stage_Ranking_Stage14", ERR_Stage_Ranking_Stage14);
		PlayerPrefs.SetInt("ERR_Stage_Ranking_Stage15", ERR_Stage_Ranking_Stage15);
		PlayerPrefs.SetInt("ERR_Stage_Ranking_Stage16", ERR_Stage_Ranking_Stage16);
	}

	/// <summary>
	/// Any ranking int whose key is absent reads as 0.
	/// </summary>
	public void Load_ERR_info(){
		// ランキングのデータ読込
		ERR_Story_Ranking_Easy = PlayerPrefs.GetInt("ERR_Story_Ranking_Easy", 0);
		ERR_Story_Ranking_Normal = PlayerPrefs.GetInt("ERR_Story_Ranking_Normal", 0);
		ERR_Story_Ranking_Hard = PlayerPrefs.GetInt("ERR_Story_Ranking_Hard", 0);
		ERR_Stage_Ranking_Stage01 = PlayerPrefs.GetInt("ERR_Stage_Ranking_Stage01", 0);
		ERR_Stage_Ranking_Stage02 = PlayerPrefs.GetInt("ERR_Stage_Ranking_Stage02", 0);
		ERR_Stage_Ranking_Stage03 = PlayerPrefs.GetInt("ERR_Stage_Ranking_Stage03", 0);
		ERR_Stage_Ranking_Stage04 = PlayerPrefs.GetInt("ERR_Stage_Ranking_Stage04", 0);
		ERR_Stage_Ranking_Stage05 = PlayerPrefs.GetInt("ERR_Stage_Ranking_Stage05", 0);
		ERR_Stage_Ranking_Stage06 = PlayerPrefs.GetInt("ERR_Stage_Ranking_Stage06", 0);
		ERR_Stage_Ranking_Stage07 = PlayerPrefs.GetInt("ERR_Stage_Ranking_Stage07", 0);
		ERR_Stage_Ranking_Stage08 = PlayerPrefs.GetInt("ERR_Stage_Ranking_Stage08", 0);
		ERR_Stage_Ranking_Stage09 = PlayerPrefs.GetInt("ERR_Stage_Ranking_Stage09", 0);
		ERR_Stage_Ranking_Stage10 = PlayerPrefs.GetInt("ERR_Stage_Ranking_Stage10", 0);
		ERR_Stage_Ranking_Stage11 = PlayerPrefs.GetInt("ERR_Stage_Ranking_Stage11", 0);
		ERR_Stage_Ranking_Stage12 = PlayerPrefs.GetInt("ERR_Stage_Ranking_Stage12", 0);
		ERR_Stage_Ranking_Stage13 = PlayerPrefs.GetInt("ERR_Stage_Ranking_Stage13", 0);
		ERR_Stage_Ranking_Stage14 = PlayerPrefs.GetInt("ERR_Stage_Ranking_Stage14", 0);
		ERR_Stage_Ranking_Stage15 = PlayerPrefs.GetInt("ERR_Stage_Ranking_Stage15", 0);
		ERR_Stage_Ranking_Stage16 = PlayerPrefs.GetInt("ERR_Stage_Ranking_Stage16", 0);
	}


	//
	// ストーリーモードデータセーブ
	//
	public void SaveData(){
		// StartStage picks which clear time to write. 0 writes only the level, and 1 writes the
		// level plus Stage00. A value n of 2 to 11, 13, 14 or 16 writes ClearTime_Stage(n-1); for
		// example, StartStage 5 writes ClearTime_Stage04. The halves 11.5, 14.5 and 16.5 write
		// Stage11, Stage14 and Stage16. Any other value, such as 12, writes no clear time, only
		// the fields after this chain.
		if(StartStage == 0){
			PlayerPrefs.SetString("Story_GameLevel", Story_GameLevel); //ゲーム難易度
		}
			
		// The difficulty is written only when StartStage is 0 or 1. Saves at later stages keep the
		// level stored at the start of the run.
		if(StartStage == 1){
			PlayerPrefs.SetString("Story_GameLevel", Story_GameLevel); //ゲーム難易度
			PlayerPrefs.SetString("ClearTime_Stage00", ClearTime_Stage00); //最後のクリアタイム
		}

		if(StartStage == 2){
			PlayerPrefs.SetString("ClearTime_Stage01", ClearTime_Stage01); //最後のクリアタイム
		}

		if(StartStage == 3){
			PlayerPrefs.SetString("ClearTime_Stage02", ClearTime_Stage02); //最後のクリアタイム
		}

		if(StartStage == 4){
			PlayerPrefs.SetString("ClearTime_Stage03", ClearTime_Stage03); //最後のクリアタイム
		}

		if(StartStage == 5){
			PlayerPrefs.SetString("ClearTime_Stage04", ClearTime_Stage04); //最後のクリアタイム
		}

		if(StartStage == 6){
			PlayerPrefs.SetString("ClearTime_Stage05", ClearTime_Stage05); //最後のクリアタイム
		}

		if(StartStage == 7){
			PlayerPrefs.SetString("ClearTime_Stage06", ClearTime_Stage06); //最後のクリアタイム
		}

		if(StartStage == 8){
			PlayerPrefs.SetString("ClearTime_Stage07", ClearTime_Stage07); //最後のクリアタイム
		}
 
		if(StartStage == 9){
			PlayerPrefs.SetString("ClearTime_Stage08", ClearTime_Stage08); //最後のクリアタイム
		}

		if(StartStage == 10){
			PlayerPrefs.SetString("ClearTime_Stage09", ClearTime_Stage09); //最後のクリアタイム
		}

		if(StartStage == 11){
			PlayerPrefs.SetString("ClearTime_Stage10", ClearTime_Stage10); //最後のクリアタイム
		}

		if(StartStage == 11.5f){
			PlayerPrefs.SetString("ClearTime_Stage11", ClearTime_Stage11); //最後のクリアタイム
		}

		if(StartStage == 13){
			PlayerPrefs.SetString("ClearTime_Stage12", ClearTime_Stage12); //最後のクリアタイム
		}

		if(StartStage == 14){
			PlayerPrefs.SetString("ClearTime_Stage13", ClearTime_Stage13); //最後のクリアタイム
		}

		if(StartStage == 14.5f){
			PlayerPrefs.SetString("ClearTime_Stage14", ClearTime_Stage14); //最後のクリアタイム
		}

		if(StartStage == 16){
			PlayerPrefs.SetString("ClearTime_Stage15", ClearTime_Stage15); //最後のクリアタイム
		}

		if(StartStage == 16.5f){
			PlayerPrefs.SetString("ClearTime_Stage16", ClearTime_Stage16); //最後のクリアタイム
		}

		// These five keys are written on every call, whatever StartStage is, and then one Save
		// flushes everything.
		PlayerPrefs.SetString("IntroSkipFlag", IntroSkipFlag); //最後にプレイした状態
		PlayerPrefs.SetFloat("StartStage", StartStage); //最後にプレイしたステージ
		PlayerPrefs.SetFloat("NowHighScore", NowHighScore); //ステージの最高得点
		PlayerPrefs.SetInt("PlayerLeft", PlayerLeft); //残機
		// Because this count is stored with every story save, a value forced by FreeModeLoadData's
		// debug flags is persisted here.
		PlayerPrefs.SetInt("FreeMode_DispStage", FreeMode_DispStage); //復調モードで選べるステージ
		PlayerPrefs.Save();
	}

	//
	// 再挑戦用に最後にプレイしたステージをセーブ
	//
	public void SaveData_for_Retry(){
		// Stores only the resume point, IntroSkipFlag and StartStage. Clear times, score and lives
		// stay as last saved.
		PlayerPrefs.SetString("IntroSkipFlag", IntroSkipFlag); //最後にプレイした状態
		PlayerPrefs.SetFloat("StartStage", StartStage); //最後にプレイしたステージ
		PlayerPrefs.Save();
	}

	//
	// 難易度ごとのハイスコアを保存
	//
	public void SaveData_for_HighScore(){
		// Writes all fifteen slots. Call LoadData2 first, since Start does not fill these fields.
		PlayerPrefs.SetString("Easy_HighScore_01", Easy_HighScore_01);
		PlayerPrefs.SetString("Easy_HighScore_02", Easy_HighScore_02);
		PlayerPrefs.SetString("Easy_HighScore_03", Easy_HighScore_03);
		PlayerPrefs.SetString("Easy_HighScore_04", Easy_HighScore_04);
		PlayerPrefs.SetString("Easy_HighScore_05", Easy_HighScore_05);

		PlayerPrefs.SetString("Normal_HighScore_01", Normal_HighScore_01);
		PlayerPrefs.SetString("Normal_HighScore_02", Normal_HighScore_02);
		PlayerPrefs.SetString("Normal_HighScore_03", Normal_HighScore_03);
		PlayerPrefs.SetString("Normal_HighScore_04", Normal_HighScore_04);
		PlayerPrefs.SetString("Normal_HighScore_05", Normal_HighScore_05);

		PlayerPrefs.SetString("Hard_HighScore_01", Hard_HighScore_01);
		PlayerPrefs.SetString("Hard_HighScore_02", Hard_HighScore_02);
		PlayerPrefs.SetString("Hard_HighScore_03", Hard_HighScore_03);
		PlayerPrefs.SetString("Hard_HighScore_04", Hard_HighScore_04);
		PlayerPrefs.SetString("Hard_HighScore_05", Hard_HighScore_05);
		PlayerPrefs.Save();
	}

	//
	// ストーリーモードデータ読込
	//
	public void LoadData(){
		// Absent keys give a fresh story: "Easy", IntroSkipFlag "0", StartStage 0, 0 lives and no
		// clear flags.
		Story_GameLevel = PlayerPrefs.GetString("Story_GameLevel", "Easy");
		IntroSkipFlag = PlayerPrefs.GetString("IntroSkipFlag", "0");
		StartStage = PlayerPrefs.GetFloat("StartStage", 0.0f);
		ClearTime_Stage00 = PlayerPrefs.GetString("ClearTime_Stage00", "99m99s999");
		ClearTime_Stage01 = PlayerPrefs.GetString("ClearTime_Stage01", "99m99s999");
		ClearTime_Stage02 = PlayerPrefs.GetString("ClearTime_Stage02", "99m99s999");
		ClearTime_Stage03 = PlayerPrefs.GetString("ClearTime_Stage03", "99m99s999");
		ClearTime_Stage04 = PlayerPrefs.GetString("ClearTime_Stage04", "99m99s999");
		ClearTime_Stage05 = PlayerPrefs.GetString("ClearTime_Stage05", "99m99s999");
		ClearTime_Stage06 = PlayerPrefs.GetString("ClearTime_Stage06", "99m99s999");
		ClearTime_Stage07 = PlayerPrefs.GetString("ClearTime_Stage07", "99m99s999");
		ClearTime_Stage08 = PlayerPrefs.GetString("ClearTime_Stage08", "99m99s999");
		ClearTime_Stage09 = PlayerPrefs.GetString("ClearTime_Stage09", "99m99s999");
		ClearTime_Stage10 = PlayerPrefs.GetString("ClearTime_Stage10", "99m99s999");
		ClearTime_Stage11 = PlayerPrefs.GetString("ClearTime_Stage11", "99m99s999");
		ClearTime_Stage12 = PlayerPrefs.GetString("ClearTime_Stage12", "99m99s999");
		ClearTime_Stage13 = PlayerPrefs.GetString("ClearTime_Stage13", "99m99s999");
		ClearTime_Stage14 = PlayerPrefs.GetString("ClearTime_Stage14", "99m99s999");
		ClearTime_Stage15 = PlayerPrefs.GetString("ClearTime_Stage15", "99m99s999");
		ClearTime_Stage16 = PlayerPrefs.GetString("ClearTime_Stage16", "99m99s999");

		NowHighScore = PlayerPrefs.GetFloat("NowHighScore", 0.0f);
		PlayerLeft = PlayerPrefs.GetInt("PlayerLeft", 0);
		StoryModeClear_Easy = PlayerPrefs.GetInt("StoryModeClear_Easy", 0);
		StoryModeClear_Normal = PlayerPrefs.GetInt("StoryModeClear_Normal", 0);
		StoryModeClear_Hard = PlayerPrefs.GetInt("StoryModeClear_Hard", 0);

		// DeleteKey followed by GetInt with a default returns that default. This forces
		// StoryModeClear_Normal to 1 in memory while leaving no stored key; it reaches storage
		// only when StoryModeClearSave writes it.
		if(DFM.StoryModeClear_Normal_Flag == true){
			PlayerPrefs.DeleteKey("StoryModeClear_Normal");
			StoryModeClear_Normal = PlayerPrefs.GetInt("StoryModeClear_Normal",1);
		}

		// Replaces the story state with a fixed one. The listed keys are deleted, so each Get
		// returns its default: "Easy", IntroSkipFlag "5", StartStage 5, 10 lives, Easy and Normal
		// cleared, Hard not. IntroSkipFlag and StartStage are given the same number.
		if(DFM.Ending_Flag_Easy == true){
			PlayerPrefs.DeleteKey("Story_GameLevel");
			PlayerPrefs.DeleteKey("StoryModeClear_Easy");
			PlayerPrefs.DeleteKey("StoryModeClear_Normal");
			PlayerPrefs.DeleteKey("StoryModeClear_Hard");
			PlayerPrefs.DeleteKey("PlayerLeft");
			PlayerPrefs.DeleteKey("IntroSkipFlag");
			PlayerPrefs.DeleteKey("StartStage");

			Story_GameLevel = PlayerPrefs.GetString("Story_GameLevel", "Easy");
			IntroSkipFlag = PlayerPrefs.GetString("IntroSkipFlag", "5");
			StartStage = PlayerPrefs.GetFloat("StartStage", 5);
			PlayerLeft = PlayerPrefs.GetInt("PlayerLeft", 10);
			StoryModeClear_Easy = PlayerPrefs.GetInt("StoryModeClear_Easy", 1);
			StoryModeClear_Normal = PlayerPrefs.GetInt("StoryModeClear_Normal", 1);
			StoryModeClear_Hard = PlayerPrefs.GetInt("StoryModeClear_Hard", 0);
		}

		// The same reset, but with "Normal" and stage 9. This block runs after the Easy one, so
		// its values win when both flags are set.
		if(DFM.Ending_Flag_Normal == true){
			PlayerPrefs.DeleteKey("Story_GameLevel");
			PlayerPrefs.DeleteKey("StoryModeClear_Easy");
			PlayerPrefs.DeleteKey("StoryModeClear_Normal");
			PlayerPrefs.DeleteKey("StoryModeClear_Hard");
			PlayerPrefs.DeleteKey("PlayerLeft");
			PlayerPrefs.DeleteKey("IntroSkipFlag");
			PlayerPrefs.DeleteKey("StartStage");

			Story_GameLevel = PlayerPrefs.GetString("Story_GameLevel", "Normal");
			IntroSkipFlag = PlayerPrefs.GetString("IntroSkipFlag", "9");
			StartStage = PlayerPrefs.GetFloat("StartStage", 9);
			PlayerLeft = PlayerPrefs.GetInt("PlayerLeft", 10);
			StoryModeClear_Easy = PlayerPrefs.GetInt("StoryModeClear_Easy", 1);
			StoryModeClear_Normal = PlayerPrefs.GetInt("StoryModeClear_Normal", 1);
			StoryModeClear_Hard = PlayerPrefs.GetInt("StoryModeClear_Hard", 0);
		}
	}

	//
	// ストーリーモードデータ読込2
	//
	public void LoadData2(){
		// Fills the fifteen high-score strings, and each absent slot reads as "99m99s999". Start
		// does not call this, so run it before reading or saving these fields.
		Easy_HighScore_01 = PlayerPrefs.GetString("Easy_HighScore_01", "99m99s999");
		Easy_HighScore_02 = PlayerPrefs.GetString("Easy_HighScore_02", "99m99s999");
		Easy_HighScore_03 = PlayerPrefs.GetString("Easy_HighScore_03", "99m99s999");
		Easy_HighScore_04 = PlayerPrefs.GetString("Easy_HighScore_04", "99m99s999");
		Easy_HighScore_05 = PlayerPrefs.GetString("Easy_HighScore_05", "99m99s999");

		Normal_HighScore_01 = PlayerPrefs.GetString("Normal_HighScore_01", "99m99s999");
		Normal_HighScore_02 = PlayerPrefs.GetString("Normal_HighScore_02", "99m99s999");
		Normal_HighScore_03 = PlayerPrefs.GetString("Normal_HighScore_03", "99m99s999");
		Normal_HighScore_04 = PlayerPrefs.GetString("Normal_HighScore_04", "99m99s999");
		Normal_HighScore_05 = PlayerPrefs.GetString("Normal_HighScore_05", "99m99s999");

		Hard_HighScore_01 = PlayerPrefs.GetString("Hard_HighScore_01", "99m99s999");
		Hard_HighScore_02 = PlayerPrefs.GetString("Hard_HighScore_02", "99m99s999");
		Hard_HighScore_03 = PlayerPrefs.GetString("Hard_HighScore_03", "99m99s999");
		Hard_HighScore_04 = PlayerPrefs.GetString("Hard_HighScore_04", "99m99s999");
		Hard_HighScore_05 = PlayerPrefs.GetString("Hard_HighScore_05", "99m99s999");
	}

	//
	// 復調モードデータセーブ
	//
	public void FreeModeSaveData(){
		// Writes stages 01 to 16, three slots each, which is 48 keys. The Stage00 slots that
		// FreeModeLoadData reads are not written here.
		PlayerPrefs.SetString("Stage01_Time_01", Stage01_Time_01);
		PlayerPrefs.SetString("Stage01_Time_02", Stage01_Time_02);
		PlayerPrefs.SetString("Stage01_Time_03", Stage01_Time_03);
		PlayerPrefs.SetString("Stage02_Time_01", Stage02_Time_01);
		PlayerPrefs.SetString("Stage02_Time_02", Stage02_Time_02);
		PlayerPrefs.SetString("Stage02_Time_03", Stage02_Time_03);
		PlayerPrefs.SetString("Stage03_Time_01", Stage03_Time_01);
		PlayerPrefs.SetString("Stage03_Time_02", Stage03_Time_02);
		PlayerPrefs.SetString("Stage03_Time_03", Stage03_Time_03);
		PlayerPrefs.SetString("Stage04_Time_01", Stage04_Time_01);
		PlayerPrefs.SetString("Stage04_Time_02", Stage04_Time_02);
		PlayerPrefs.SetString("Stage04_Time_03", Stage04_Time_03);
		PlayerPrefs.SetString("Stage05_Time_01", Stage05_Time_01);
		PlayerPrefs.SetString("Stage05_Time_02", Stage05_Time_02);
		PlayerPrefs.SetString("Stage05_Time_03", Stage05_Time_03);
		PlayerPrefs.SetString("Stage06_Time_01", Stage06_Time_01);
		PlayerPrefs.SetString("Stage06_Time_02", Stage06_Time_02);
		PlayerPrefs.SetString("Stage06_Time_03", Stage06_Time_03);
		PlayerPrefs.SetString("Stage07_Time_01", Stage07_Time_01);
		PlayerPrefs.SetString("Stage07_Time_02", Stage07_Time_02);
		PlayerPrefs.SetString("Stage07_Time_03", Stage07_Time_03);
		PlayerPrefs.SetString("Stage08_Time_01", Stage08_Time_01);
		PlayerPrefs.SetString("Stage08_Time_02", Stage08_Time_02);
		PlayerPrefs.SetString("Stage08_Time_03", Stage08_Time_03);
		PlayerPrefs.SetString("Stage09_Time_01", Stage09_Time_01);
		PlayerPrefs.SetString("Stage09_Time_02", Stage09_Time_02);
		PlayerPrefs.SetString("Stage09_Time_03", Stage09_Time_03);
		PlayerPrefs.SetString("Stage10_Time_01", Stage10_Time_01);
		PlayerPrefs.SetString("Stage10_Time_02", Stage10_Time_02);
		PlayerPrefs.SetString("Stage10_Time_03", Stage10_Time_03);
		PlayerPrefs.SetString("Stage11_Time_01", Stage11_Time_01);
		PlayerPrefs.SetString("Stage11_Time_02", Stage11_Time_02);
		PlayerPrefs.SetString("Stage11_Time_03", Stage11_Time_03);
		PlayerPrefs.SetString("Stage12_Time_01", Stage12_Time_01);
		PlayerPrefs.SetString("Stage12_Time_02", Stage12_Time_02);
		PlayerPrefs.SetString("Stage12_Time_03", Stage12_Time_03);
		PlayerPrefs.SetString("Stage13_Time_01", Stage13_Time_01);
		PlayerPrefs.SetString("Stage13_Time_02", Stage13_Time_02);
		PlayerPrefs.SetString("Stage13_Time_03", Stage13_Time_03);
		PlayerPrefs.SetString("Stage14_Time_01", Stage14_Time_01);
		PlayerPrefs.SetString("Stage14_Time_02", Stage14_Time_02);
		PlayerPrefs.SetString("Stage14_Time_03", Stage14_Time_03);
		PlayerPrefs.SetString("Stage15_Time_01", Stage15_Time_01);
		PlayerPrefs.SetString("Stage15_Time_02", Stage15_Time_02);
		PlayerPrefs.SetString("Stage15_Time_03", Stage15_Time_03);
		PlayerPrefs.SetString("Stage16_Time_01", Stage16_Time_01);
		PlayerPrefs.SetString("Stage16_Time_02", Stage16_Time_02);
		PlayerPrefs.SetString("Stage16_Time_03", Stage16_Time_03);
		PlayerPrefs.Save();
	}

	//
	// 復調モードデータ読込
	//
	public void FreeModeLoadData(){
		// Each of the 51 time slots reads as "99m99s999" when its key is absent.
		Stage00_Time_01 = PlayerPrefs.GetString("Stage00_Time_01", "99m99s999");
		Stage00_Time_02 = PlayerPrefs.GetString("Stage00_Time_02", "99m99s999");
		Stage00_Time_03 = PlayerPrefs.GetString("Stage00_Time_03", "99m99s999");
		Stage01_Time_01 = PlayerPrefs.GetString("Stage01_Time_01", "99m99s999");
		Stage01_Time_02 = PlayerPrefs.GetString("Stage01_Time_02", "99m99s999");
		Stage01_Time_03 = PlayerPrefs.GetString("Stage01_Time_03", "99m99s999");
		Stage02_Time_01 = PlayerPrefs.GetString("Stage02_Time_01", "99m99s999");
		Stage02_Time_02 = PlayerPrefs.GetString("Stage02_Time_02", "99m99s999");
		Stage02_Time_03 = PlayerPrefs.GetString("Stage02_Time_03", "99m99s999");
		Stage03_Time_01 = PlayerPrefs.GetString("Stage03_Time_01", "99m99s999");
		Stage03_Time_02 = PlayerPrefs.GetString("Stage03_Time_02", "99m99s999");
		Stage03_Time_03 = PlayerPrefs.GetString("Stage03_Time_03", "99m99s999");
		Stage04_Time_01 = PlayerPrefs.GetString("Stage04_Time_01", "99m99s999");
		Stage04_Time_02 = PlayerPrefs.GetString("Stage04_Time_02", "99m99s999");
		Stage04_Time_03 = PlayerPrefs.GetString("Stage04_Time_03", "99m99s999");
		Stage05_Time_01 = PlayerPrefs.GetString("Stage05_Time_01", "99m99s999");
		Stage05_Time_02 = PlayerPrefs.GetString("Stage05_Time_02", "99m99s999");
		Stage05_Time_03 = PlayerPrefs.GetString("Stage05_Time_03", "99m99s999");
		Stage06_Time_01 = PlayerPrefs.GetString("Stage06_Time_01", "99m99s999");
		Stage06_Time_02 = PlayerPrefs.GetString("Stage06_Time_02", "99m99s999");
		Stage06_Time_03 = PlayerPrefs.GetString("Stage06_Time_03", "99m99s999");
		Stage07_Time_01 = PlayerPrefs.GetString("Stage07_Time_01", "99m99s999");
		Stage07_Time_02 = PlayerPrefs.GetString("Stage07_Time_02", "99m99s999");
		Stage07_Time_03 = PlayerPrefs.GetString("Stage07_Time_03", "99m99s999");
		Stage08_Time_01 = PlayerPrefs.GetString("Stage08_Time_01", "99m99s999");
		Stage08_Time_02 = PlayerPrefs.GetString("Stage08_Time_02", "99m99s999");
		Stage08_Time_03 = PlayerPrefs.GetString("Stage08_Time_03", "99m99s999");
		Stage09_Time_01 = PlayerPrefs.GetString("Stage09_Time_01", "99m99s999");
		Stage09_Time_02 = PlayerPrefs.GetString("Stage09_Time_02", "99m99s999");
		Stage09_Time_03 = PlayerPrefs.GetString("Stage09_Time_03", "99m99s999");
		Stage10_Time_01 = PlayerPrefs.GetString("Stage10_Time_01", "99m99s999");
		Stage10_Time_02 = PlayerPrefs.GetString("Stage10_Time_02", "99m99s999");
		Stage10_Time_03 = PlayerPrefs.GetString("Stage10_Time_03", "99m99s999");
		Stage11_Time_01 = PlayerPrefs.GetString("Stage11_Time_01", "99m99s999");
		Stage11_Time_02 = PlayerPrefs.GetString("Stage11_Time_02", "99m99s999");
		Stage11_Time_03 = PlayerPrefs.GetString("Stage11_Time_03", "99m99s999");
		Stage12_Time_01 = PlayerPrefs.GetString("Stage12_Time_01", "99m99s999");
		Stage12_Time_02 = PlayerPrefs.GetString("Stage12_Time_02", "99m99s999");
		Stage12_Time_03 = PlayerPrefs.GetString("Stage12_Time_03", "99m99s999");
		Stage13_Time_01 = PlayerPrefs.GetString("Stage13_Time_01", "99m99s999");
		Stage13_Time_02 = PlayerPrefs.GetString("Stage13_Time_02", "99m99s999");
		Stage13_Time_03 = PlayerPrefs.GetString("Stage13_Time_03", "99m99s999");
		Stage14_Time_01 = PlayerPrefs.GetString("Stage14_Time_01", "99m99s999");
		Stage14_Time_02 = PlayerPrefs.GetString("Stage14_Time_02", "99m99s999");
		Stage14_Time_03 = PlayerPrefs.GetString("Stage14_Time_03", "99m99s999");
		Stage15_Time_01 = PlayerPrefs.GetString("Stage15_Time_01", "99m99s999");
		Stage15_Time_02 = PlayerPrefs.GetString("Stage15_Time_02", "99m99s999");
		Stage15_Time_03 = PlayerPrefs.GetString("Stage15_Time_03", "99m99s999");
		Stage16_Time_01 = PlayerPrefs.GetString("Stage16_Time_01", "99m99s999");
		Stage16_Time_02 = PlayerPrefs.GetString("Stage16_Time_02", "99m99s999");
		Stage16_Time_03 = PlayerPrefs.GetString("Stage16_Time_03", "99m99s999");

		// Reads the same three keys, with the same defaults, as FreeModeSelectLoadData.
		FreeMode_Flag = PlayerPrefs.GetInt("FreeMode_Flag", 0);
		FreeMode_PlayStage = PlayerPrefs.GetInt("FreeMode_PlayStage", 1);
		FreeMode_GameLevel = PlayerPrefs.GetString("FreeMode_GameLevel", "Easy");
	
		// Sample_Rom is checked before FreeMode_Full. Either flag deletes the stored count, so the
		// GetInt default becomes the value: 7 for Sample_Rom, 16 for FreeMode_Full. Without either
		// flag the stored count is used, or 0 if absent. A forced count is stored only by a later
		// SaveData or StoryModeClearSave.
		if(DFM.Sample_Rom == true){
			PlayerPrefs.DeleteKey("FreeMode_DispStage");
			FreeMode_DispStage = PlayerPrefs.GetInt("FreeMode_DispStage", 7);
		}else if(DFM.FreeMode_Full == true){
			PlayerPrefs.DeleteKey("FreeMode_DispStage");
			FreeMode_DispStage = PlayerPrefs.GetInt("FreeMode_DispStage", 16);
		}else{
			FreeMode_DispStage = PlayerPrefs.GetInt("FreeMode_DispStage", 0);
		}
	}

	//
	// 復調モードのステージ選択
	//
	public void FreeModeSelectSaveData(){
		// Writes the free-mode selection and flushes it. FreeModeSelectLoadData reads the same
		// three keys back.
		PlayerPrefs.SetInt("FreeMode_Flag", FreeMode_Flag);
		PlayerPrefs.SetInt("FreeMode_PlayStage", FreeMode_PlayStage);
		PlayerPrefs.SetString("FreeMode_GameLevel", FreeMode_GameLevel);
		PlayerPrefs.Save();
	}

	//
	// 復調モードのステージ選択情報読込
	//
	public void FreeModeSelectLoadData(){
		// Defaults are flag 0, stage 1 and level "Easy".
		FreeMode_Flag = PlayerPrefs.GetInt("FreeMode_Flag", 0);
		FreeMode_PlayStage = PlayerPrefs.GetInt("FreeMode_PlayStage", 1);
		FreeMode_GameLevel = PlayerPrefs.GetString("FreeMode_GameLevel", "Easy");
	}

	//
	// 残機数保存・ゲームオーバーフラグ
	//
	public void PlayerLeftSaveData(){
		// Writes lives and the GameOver flag together and flushes both.
		PlayerPrefs.SetInt("PlayerLeft", PlayerLeft);
		PlayerPrefs.SetInt("GameOver", GameOver);
		PlayerPrefs.Save();
	}

	//
	// 残機数読込・ゲームオーバーフラグ
	//
	public void PlayerLeftLoadData(){
		// Both read as 0 when absent.
		PlayerLeft = PlayerPrefs.GetInt("PlayerLeft", 0);
		GameOver = PlayerPrefs.GetInt("GameOver", 0);
	}

	//
	// コンティニュー時ストーリー情報削除
	//
	public void StoryDeleteData(){
		// Removes the story progress keys and every ClearTime key. High scores, free-mode times,
		// options, tutorial flags, rankings and Stock_AD1 are kept. No PlayerPrefs.Save follows
		// these deletions in this method.
		PlayerPrefs.DeleteKey("Story_GameLevel");
		PlayerPrefs.DeleteKey("IntroSkipFlag");
		PlayerPrefs.DeleteKey("StartStage");
		PlayerPrefs.DeleteKey("NowHighScore");
		PlayerPrefs.DeleteKey("PlayerLeft");
		PlayerPrefs.DeleteKey("GameOver");
		PlayerPrefs.DeleteKey("Get_AD1");

		PlayerPrefs.DeleteKey("ClearTime_Stage00");
		PlayerPrefs.DeleteKey("ClearTime_Stage01");
		PlayerPrefs.DeleteKey("ClearTime_Stage02");
		PlayerPrefs.DeleteKey("ClearTime_Stage03");
		PlayerPrefs.DeleteKey("ClearTime_Stage04");
		PlayerPrefs.DeleteKey("ClearTime_Stage05");
		PlayerPrefs.DeleteKey("ClearTime_Stage06");
		PlayerPrefs.DeleteKey("ClearTime_Stage07");
		PlayerPrefs.DeleteKey("ClearTime_Stage08");
		PlayerPrefs.DeleteKey("ClearTime_Stage09");
		PlayerPrefs.DeleteKey("ClearTime_Stage10");
		PlayerPrefs.DeleteKey("ClearTime_Stage11");
		PlayerPrefs.DeleteKey("ClearTime_Stage12");
		PlayerPrefs.DeleteKey("ClearTime_Stage13");
		PlayerPrefs.DeleteKey("ClearTime_Stage14");
		PlayerPrefs.DeleteKey("ClearTime_Stage15");
		PlayerPrefs.DeleteKey("ClearTime_Stage16");

		//
		// AD1 ABタイムアタック・ランキングへ行くと消える
		//
		Stock_AD1 = PlayerPrefs.GetInt("Stock_AD1", 0);
		if(Stock_AD1 > 50){
			Stock_AD1 = 50;	
		}

		// Each key was just deleted, so each read returns its default and the fields match a fresh
		// story: "Easy", "0", StartStage 0, score 0, 0 lives, GameOver 0.
		Story_GameLevel = PlayerPrefs.GetString("Story_GameLevel", "Easy");
		IntroSkipFlag = PlayerPrefs.GetString("IntroSkipFlag", "0");
		StartStage = PlayerPrefs.GetFloat("StartStage", 0);
		NowHighScore = PlayerPrefs.GetFloat("NowHighScore", 0.0f);
		PlayerLeft = PlayerPrefs.GetInt("PlayerLeft", 0);
		GameOver = PlayerPrefs.GetInt("GameOver", 0);
		// Stock_AD1 was not deleted, so it comes back as stored. Get_AD1 was deleted, so it reads
		// 0.
		Stock_AD1 = PlayerPrefs.GetInt("Stock_AD1", 0);
		Get_AD1 = PlayerPrefs.GetInt("Get_AD1", 0);

		// Every clear time resets to "99m99s999".
		ClearTime_Stage00 = PlayerPrefs.GetString("ClearTime_Stage00", "99m99s999");
		ClearTime_Stage01 = PlayerPrefs.GetString("ClearTime_Stage01", "99m99s999");
		ClearTime_Stage02 = PlayerPrefs.GetString("ClearTime_Stage02", "99m99s999");
		ClearTime_Stage03 = PlayerPrefs.GetString("ClearTime_Stage03", "99m99s999");
		ClearTime_Stage04 = PlayerPrefs.GetString("ClearTime_Stage04", "99m99s999");
		ClearTime_Stage05 = PlayerPrefs.GetString("ClearTime_Stage05", "99m99s999");
		ClearTime_Stage06 = PlayerPrefs.GetString("ClearTime_Stage06", "99m99s999");
		ClearTime_Stage07 = PlayerPrefs.GetString("ClearTime_Stage07", "99m99s999");
		ClearTime_Stage08 = PlayerPrefs.GetString("ClearTime_Stage08", "99m99s999");
		ClearTime_Stage09 = PlayerPrefs.GetString("ClearTime_Stage09", "99m99s999");
		ClearTime_Stage10 = PlayerPrefs.GetString("ClearTime_Stage10", "99m99s999");
		ClearTime_Stage11 = PlayerPrefs.GetString("ClearTime_Stage11", "99m99s999");
		ClearTime_Stage12 = PlayerPrefs.GetString("ClearTime_Stage12", "99m99s999");
		ClearTime_Stage13 = PlayerPrefs.GetString("ClearTime_Stage13", "99m99s999");
		ClearTime_Stage14 = PlayerPrefs.GetString("ClearTime_Stage14", "99m99s999");
		ClearTime_Stage15 = PlayerPrefs.GetString("ClearTime_Stage15", "99m99s999");
		ClearTime_Stage16 = PlayerPrefs.GetString("ClearTime_Stage16", "99m99s999");
	}

	//
	// オプション情報保存
	//
	public void OptionSaveData(){
		// Writes the three option strings and flushes them. OptionLoadData reads them back with
		// "true" as the default.
		PlayerPrefs.SetString("BGM", BGM);
		PlayerPrefs.SetString("SE", SE);
		PlayerPrefs.SetString("EscapeRun", EscapeRun);
		PlayerPrefs.Save();
	}

	//
	// オプション情報読込
	//
	public void OptionLoadData(){
		BGM = PlayerPrefs.GetString("BGM", "true");
		SE = PlayerPrefs.GetString("SE", "true");
		EscapeRun = PlayerPrefs.GetString("EscapeRun", "true");
	}

	//
	// 広告のストックデータ・壊したABタイムアタックの警官の情報保存
	//
	public void ItemSaveData(){
		// Writes both counters and flushes them.
		PlayerPrefs.SetInt("Stock_AD1", Stock_AD1);
		PlayerPrefs.SetInt("Get_AD1", Get_AD1);
		PlayerPrefs.Save();
	}

	//
	// 広告のストックデータ・壊したABタイムアタックの警官の情報読み込み
	//
	public void ItemLoadData(){
		Stock_AD1 = PlayerPrefs.GetInt("Stock_AD1", 0);
		Get_AD1 = PlayerPrefs.GetInt("Get_AD1", 0);
	}

	//
	// チュートリアル表示済みフラグ保存
	//
	public void Save_tutorial_data(){
		// Writes both flags and flushes them.
		PlayerPrefs.SetInt("Tutrial_AD1", Tutrial_AD1);
		PlayerPrefs.SetInt("Tutrial_AD2", Tutrial_AD2);
		PlayerPrefs.Save();
	}

	//
	// チュートリアル表示済みフラグ読み込み
	//
	public void Load_tutorial_data(){
		// Both flags default to 0 (not shown yet) when absent.
		Tutrial_AD1 = PlayerPrefs.GetInt("Tutrial_AD1", 0);
		Tutrial_AD2 = PlayerPrefs.GetInt("Tutrial_AD2", 0);
	}
		
	//
	// ストーリー最終クリア情報保存
	//
	public void StoryModeClearSave(){
		//
		// クリアした難易度で決まります
		//
		if(Story_GameLevel == "Easy"){
			// Each branch sets the in-memory flag and writes it, then raises FreeMode_DispStage.
			// If the level matches none of the three strings, only the final Save runs.
			StoryModeClear_Easy = 1;
			PlayerPrefs.SetInt("StoryModeClear_Easy", StoryModeClear_Easy); //ストーリーモードEasyクリアフラグ
			// The free-mode stage count is compared with the old value and never lowered. Clearing
			// a difficulty raises it to at least 4 for Easy, 8 for Normal, 16 for Hard.
			FreeMode_DispStage = Mathf.Max(FreeMode_DispStage, 4);
			PlayerPrefs.SetInt("FreeMode_DispStage", FreeMode_DispStage);
		} else if(Story_GameLevel == "Normal"){
			StoryModeClear_Normal = 1;
			PlayerPrefs.SetInt("StoryModeClear_Normal", StoryModeClear_Normal); //ストーリーモードNormalクリアフラグ
			// With 4 left by an Easy clear, Mathf.Max(4, 8) gives 8. With 16 already set,
			// Mathf.Max(16, 8) keeps 16.
			FreeMode_DispStage = Mathf.Max(FreeMode_DispStage, 8);
			PlayerPrefs.SetInt("FreeMode_DispStage", FreeMode_DispStage);
		} else if(Story_GameLevel == "Hard"){
			StoryModeClear_Hard = 1;
			PlayerPrefs.SetInt("StoryModeClear_Hard", StoryModeClear_Hard); //ストーリーモードHardクリアフラグ 
			// Hard assigns 16 directly instead of going through Mathf.Max.
			FreeMode_DispStage = 16;
			PlayerPrefs.SetInt("FreeMode_DispStage", FreeMode_DispStage);
		}
		
		// One flush covers whichever branch ran.
		PlayerPrefs.Save();
	}
	
	//
	// デバッグログ情報
	//
	public void DebugLogDisp(){
	}
}
