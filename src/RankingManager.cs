/*
 * Updates a stage's local top-three clear times after a run. DataSetting takes the clear time and
 * stage number from ResultMenuManager in story mode or from SaveManager in free mode, loads that
 * stage's three stored times and converts all four strings to seconds. StageScoreCheck inserts the
 * new time where it beats an entry, shifting slower ones down and dropping the third, swaps the
 * result panel and reports to RankingManagerOnline. NewRanking writes the three strings back into
 * SaveManager's per-stage fields and saves.
 */
using UnityEngine;

public class RankingManager : MonoBehaviour
{
	private ResultMenuManager ResultMM;
	private SaveManager SM;
	private RankingManagerOnline RMO;
	private GameObject TimeFrame__1;
	private GameObject TimeFrame__2;

	/// <summary>
	/// Compared with the integer literals 0 to 16 in DataSetting and NewRanking; a fractional value
	/// would match none of them.
	/// </summary>
	private float StageNo;
	private string ClearTime;
	/// <summary>
	/// The new time and the three stored times in seconds, used only for ordering; the string forms
	/// are what get saved.
	/// </summary>
	private float NowClearTime;
	private float Ranking_01;
	private float Ranking_02;
	private float Ranking_03;

	private string NowClearTime_MM;
	private string NowClearTime_SS;
	private string NowClearTime_SSS;
	private string Ranking_01_ClearTime;
	private string Ranking_01_ClearTime_MM;
	private string Ranking_01_ClearTime_SS;
	private string Ranking_01_ClearTime_SSS;
	private string Ranking_02_ClearTime;
	private string Ranking_02_ClearTime_MM;
	private string Ranking_02_ClearTime_SS;
	private string Ranking_02_ClearTime_SSS;
	private string Ranking_03_ClearTime;
	private string Ranking_03_ClearTime_MM;
	private string Ranking_03_ClearTime_SS;
	private string Ranking_03_ClearTime_SSS;

	//=================================================================
	//
	//		ランキング
	//
	//=================================================================

	// ---------------------------------------------------
	//		データを取得
	// ---------------------------------------------------
	public void DataSetting()
	{
		// Both panels are looked up under the root Canvas object; the plain TimeFrame shows by
		// default, and StageScoreCheck swaps to TimeFrame2 only when the run enters the top three.
		TimeFrame__1 = GameObject.Find("/Canvas").transform.Find("TimeFrame").gameObject;
		TimeFrame__2 = GameObject.Find("/Canvas").transform.Find("TimeFrame2").gameObject;
		TimeFrame__1.gameObject.SetActive(true);
		TimeFrame__2.gameObject.SetActive(false);

		ResultMM = FindObjectOfType(typeof(ResultMenuManager)) as ResultMenuManager;
		SM = FindObjectOfType(typeof(SaveManager)) as SaveManager;

		// Story mode reads the result screen's values; free mode reads the values kept in
		// SaveManager's static fields.
		if (SaveManager.FreeMode_Flag != 1)
		{
			ClearTime = ResultMM.ClearTime;
			StageNo = ResultMM.StageNo;
		}
		else
		{
			ClearTime = SaveManager.FreeMode_ClearTime;
			StageNo = SaveManager.FreeMode_PlayStage;
		}

		// Only stage numbers 0 through 16 are matched; for any other number the three Ranking
		// strings keep whatever they held before.
		if (StageNo == 0)
		{
			Ranking_01_ClearTime = SaveManager.Stage00_Time_01;
			Ranking_02_ClearTime = SaveManager.Stage00_Time_02;
			Ranking_03_ClearTime = SaveManager.Stage00_Time_03;
		}
		else if (StageNo == 1)
		{
			Ranking_01_ClearTime = SaveManager.Stage01_Time_01;
			Ranking_02_ClearTime = SaveManager.Stage01_Time_02;
			Ranking_03_ClearTime = SaveManager.Stage01_Time_03;
		}
		else if (StageNo == 2)
		{
			Ranking_01_ClearTime = SaveManager.Stage02_Time_01;
			Ranking_02_ClearTime = SaveManager.Stage02_Time_02;
			Ranking_03_ClearTime = SaveManager.Stage02_Time_03;
		}
		else if (StageNo == 3)
		{
			Ranking_01_ClearTime = SaveManager.Stage03_Time_01;
			Ranking_02_ClearTime = SaveManager.Stage03_Time_02;
			Ranking_03_ClearTime = SaveManager.Stage03_Time_03;
		}
		else if (StageNo == 4)
		{
			Ranking_01_ClearTime = SaveManager.Stage04_Time_01;
			Ranking_02_ClearTime = SaveManager.Stage04_Time_02;
			Ranking_03_ClearTime = SaveManager.Stage04_Time_03;
		}
		else if (StageNo == 5)
		{
			Ranking_01_ClearTime = SaveManager.Stage05_Time_01;
			Ranking_02_ClearTime = SaveManager.Stage05_Time_02;
			Ranking_03_ClearTime = SaveManager.Stage05_Time_03;
		}
		else if (StageNo == 6)
		{
			Ranking_01_ClearTime = SaveManager.Stage06_Time_01;
			Ranking_02_ClearTime = SaveManager.Stage06_Time_02;
			Ranking_03_ClearTime = SaveManager.Stage06_Time_03;
		}
		else if (StageNo == 7)
		{
			Ranking_01_ClearTime = SaveManager.Stage07_Time_01;
			Ranking_02_ClearTime = SaveManager.Stage07_Time_02;
			Ranking_03_ClearTime = SaveManager.Stage07_Time_03;
		}
		else if (StageNo == 8)
		{
			Ranking_01_ClearTime = SaveManager.Stage08_Time_01;
			Ranking_02_ClearTime = SaveManager.Stage08_Time_02;
			Ranking_03_ClearTime = SaveManager.Stage08_Time_03;
		}
		else if (StageNo == 9)
		{
			Ranking_01_ClearTime = SaveManager.Stage09_Time_01;
			Ranking_02_ClearTime = SaveManager.Stage09_Time_02;
			Ranking_03_ClearTime = SaveManager.Stage09_Time_03;
		}
		else if (StageNo == 10)
		{
			Ranking_01_ClearTime = SaveManager.Stage10_Time_01;
			Ranking_02_ClearTime = SaveManager.Stage10_Time_02;
			Ranking_03_ClearTime = SaveManager.Stage10_Time_03;
		}
		else if (StageNo == 11)
		{
			Ranking_01_ClearTime = SaveManager.Stage11_Time_01;
			Ranking_02_ClearTime = SaveManager.Stage11_Time_02;
			Ranking_03_ClearTime = SaveManager.Stage11_Time_03;
		}
		else if (StageNo == 12)
		{
			Ranking_01_ClearTime = SaveManager.Stage12_Time_01;
			Ranking_02_ClearTime = SaveManager.Stage12_Time_02;
			Ranking_03_ClearTime = SaveManager.Stage12_Time_03;
		}
		else if (StageNo == 13)
		{
			Ranking_01_ClearTime = SaveManager.Stage13_Time_01;
			Ranking_02_ClearTime = SaveManager.Stage13_Time_02;
			Ranking_03_ClearTime = SaveManager.Stage13_Time_03;
		}
		else if (StageNo == 14)
		{
			Ranking_01_ClearTime = SaveManager.Stage14_Time_01;
			Ranking_02_ClearTime = SaveManager.Stage14_Time_02;
			Ranking_03_ClearTime = SaveManager.Stage14_Time_03;
		}
		else if (StageNo == 15)
		{
			Ranking_01_ClearTime = SaveManager.Stage15_Time_01;
			Ranking_02_ClearTime = SaveManager.Stage15_Time_02;
			Ranking_03_ClearTime = SaveManager.Stage15_Time_03;
		}
		else if (StageNo == 16)
		{
			Ranking_01_ClearTime = SaveManager.Stage16_Time_01;
			Ranking_02_ClearTime = SaveManager.Stage16_Time_02;
			Ranking_03_ClearTime = SaveManager.Stage16_Time_03;
		}

		// 入力データを分割
		NowClearTime_MM = ClearTime.Substring(0, 2);
		// Each time string is read at fixed positions: two minute digits from index 0, two second
		// digits from index 3 and three millisecond digits from index 6, skipping index 2 and 5.
		// For 01:23.456 that gives 1*60 + 23 + 456/1000 = 83.456 seconds. A string shorter than
		// nine characters makes Substring throw, and non-digits make Parse throw.
		NowClearTime_SS = ClearTime.Substring(3, 2);
		NowClearTime_SSS = ClearTime.Substring(6, 3);
		// 分析データを秒に変換.
		NowClearTime = ((int.Parse(NowClearTime_MM) * 60) + int.Parse(NowClearTime_SS) + float.Parse(NowClearTime_SSS) / 1000);

		// 前の順位から分割
		Ranking_01_ClearTime_MM = Ranking_01_ClearTime.Substring(0, 2);
		// The stored rank strings have to follow the same layout as the new clear time.
		Ranking_01_ClearTime_SS = Ranking_01_ClearTime.Substring(3, 2);
		Ranking_01_ClearTime_SSS = Ranking_01_ClearTime.Substring(6, 3);
		// 分析データを秒に変換.
		Ranking_01 = ((int.Parse(Ranking_01_ClearTime_MM) * 60) + int.Parse(Ranking_01_ClearTime_SS) + float.Parse(Ranking_01_ClearTime_SSS) / 1000);
		
		// 前の順位から分割
		Ranking_02_ClearTime_MM = Ranking_02_ClearTime.Substring(0, 2);
		Ranking_02_ClearTime_SS = Ranking_02_ClearTime.Substring(3, 2);
		Ranking_02_ClearTime_SSS = Ranking_02_ClearTime.Substring(6, 3);
		// 分析データを秒に変換.
		Ranking_02 = ((int.Parse(Ranking_02_ClearTime_MM) * 60) + int.Parse(Ranking_02_ClearTime_SS) + float.Parse(Ranking_02_ClearTime_SSS) / 1000);


		// 前の順位から分割
		Ranking_03_ClearTime_MM = Ranking_03_ClearTime.Substring(0, 2);
		Ranking_03_ClearTime_SS = Ranking_03_ClearTime.Substring(3, 2);
		Ranking_03_ClearTime_SSS = Ranking_03_ClearTime.Substring(6, 3);
		// 分析データを秒に変換.
		Ranking_03 = ((int.Parse(Ranking_03_ClearTime_MM) * 60) + int.Parse(Ranking_03_ClearTime_SS) + float.Parse(Ranking_03_ClearTime_SSS) / 1000);

		// StageScoreCheck and NewRanking are private, so this call is the only way into them, and
		// the seconds parsed above are always fresh.
		StageScoreCheck();
	}

	// ---------------------------------------------------
	//		クリアタイムとランキングを比べる
	// ---------------------------------------------------
	private void StageScoreCheck()
	{
		// Looked up again here, so this step does not rely on the references cached in
		// DataSetting.
		TimeFrame__1 = GameObject.Find("/Canvas").transform.Find("TimeFrame").gameObject;
		TimeFrame__2 = GameObject.Find("/Canvas").transform.Find("TimeFrame2").gameObject;

		// ランキング１より速い場合
		if (Ranking_01 > NowClearTime)
		{
			// Only a strictly faster time beats an entry, so a time equal to a stored one does not
			// move above it. A new first place moves old first to second and old second to third,
			// and the old third is discarded. With stored times of 80, 90 and 100 s, a run of 85 s
			// takes the second branch and gives 80, 85, 90.
			Ranking_03_ClearTime = Ranking_02_ClearTime;
			Ranking_02_ClearTime = Ranking_01_ClearTime;
			Ranking_01_ClearTime = ClearTime;
			TimeFrame__1.gameObject.SetActive(false);
			TimeFrame__2.gameObject.SetActive(true);
			// Only a new first place goes through Stage_Rank_In; every other outcome goes to
			// Stage_Rank_Out below.
			SaveManager.Ranking_Flag = 1;
			// オンラインデータ送信
			RMO = FindObjectOfType(typeof(RankingManagerOnline)) as RankingManagerOnline;
			// RankingManagerOnline receives the stage number and the time in seconds, not the
			// string.
			RMO.StageNo = StageNo;
			RMO.NowClearTime = NowClearTime;
			RMO.Stage_Rank_In();
		}
		// ランキング２より速い場合
		else if (Ranking_02 > NowClearTime)
		{
			Ranking_03_ClearTime = Ranking_02_ClearTime;
			Ranking_02_ClearTime = ClearTime;
			TimeFrame__1.gameObject.SetActive(false);
			TimeFrame__2.gameObject.SetActive(true);
			SaveManager.Ranking_Flag = 2;
		}
		// ランキング３より速い場合
		else if (Ranking_03 > NowClearTime)
		{
			Ranking_03_ClearTime = ClearTime;
			TimeFrame__1.gameObject.SetActive(false);
			TimeFrame__2.gameObject.SetActive(true);
			SaveManager.Ranking_Flag = 3;
		}

		// The flag is set above only when the run places; with no placing it keeps its earlier
		// value, which this test then reads.
		if (SaveManager.Ranking_Flag != 1)
		{
			RMO = FindObjectOfType(typeof(RankingManagerOnline)) as RankingManagerOnline;
			RMO.StageNo = StageNo;
			RMO.NowClearTime = NowClearTime;
			RMO.Stage_Rank_Out();
		}

		// 新しくランキングをセットとセーブする
		NewRanking();
	}

	// ---------------------------------------------------
	//		新しくランキングをセットとセーブする
	// ---------------------------------------------------
	private void NewRanking()
	{
		// Stage 0 is read in DataSetting and written back here like the others.
		if (StageNo == 0)
		{
			// When the run did not place, the loaded strings go back unchanged, so the save below
			// still happens.
			SaveManager.Stage00_Time_01 = Ranking_01_ClearTime;
			SaveManager.Stage00_Time_02 = Ranking_02_ClearTime;
			SaveManager.Stage00_Time_03 = Ranking_03_ClearTime;
		}
		else if (StageNo == 1)
		{
			SaveManager.Stage01_Time_01 = Ranking_01_ClearTime;
			SaveManager.Stage01_Time_02 = Ranking_02_ClearTime;
			SaveManager.Stage01_Time_03 = Ranking_03_ClearTime;
		}
		else if (StageNo == 2)
		{
			SaveManager.Stage02_Time_01 = Ranking_01_ClearTime;
			SaveManager.Stage02_Time_02 = Ranking_02_ClearTime;
			SaveManager.Stage02_Time_03 = Ranking_03_ClearTime;
		}
		else if (StageNo == 3)
		{
			SaveManager.Stage03_Time_01 = Ranking_01_ClearTime;
			SaveManager.Stage03_Time_02 = Ranking_02_ClearTime;
			SaveManager.Stage03_Time_03 = Ranking_03_ClearTime;
		}
		else if (StageNo == 4)
		{
			SaveManager.Stage04_Time_01 = Ranking_01_ClearTime;
			SaveManager.Stage04_Time_02 = Ranking_02_ClearTime;
			SaveManager.Stage04_Time_03 = Ranking_03_ClearTime;
		}
		else if (StageNo == 5)
		{
			SaveManager.Stage05_Time_01 = Ranking_01_ClearTime;
			SaveManager.Stage05_Time_02 = Ranking_02_ClearTime;
			SaveManager.Stage05_Time_03 = Ranking_03_ClearTime;
		}
		else if (StageNo == 6)
		{
			SaveManager.Stage06_Time_01 = Ranking_01_ClearTime;
			SaveManager.Stage06_Time_02 = Ranking_02_ClearTime;
			SaveManager.Stage06_Time_03 = Ranking_03_ClearTime;
		}
		else if (StageNo == 7)
		{
			SaveManager.Stage07_Time_01 = Ranking_01_ClearTime;
			SaveManager.Stage07_Time_02 = Ranking_02_ClearTime;
			SaveManager.Stage07_Time_03 = Ranking_03_ClearTime;
		}
		else if (StageNo == 8)
		{
			SaveManager.Stage08_Time_01 = Ranking_01_ClearTime;
			SaveManager.Stage08_Time_02 = Ranking_02_ClearTime;
			SaveManager.Stage08_Time_03 = Ranking_03_ClearTime;
		}
		else if (StageNo == 9)
		{
			SaveManager.Stage09_Time_01 = Ranking_01_ClearTime;
			SaveManager.Stage09_Time_02 = Ranking_02_ClearTime;
			SaveManager.Stage09_Time_03 = Ranking_03_ClearTime;
		}
		else if (StageNo == 10)
		{
			SaveManager.Stage10_Time_01 = Ranking_01_ClearTime;
			SaveManager.Stage10_Time_02 = Ranking_02_ClearTime;
			SaveManager.Stage10_Time_03 = Ranking_03_ClearTime;
		}
		else if (StageNo == 11)
		{
			SaveManager.Stage11_Time_01 = Ranking_01_ClearTime;
			SaveManager.Stage11_Time_02 = Ranking_02_ClearTime;
			SaveManager.Stage11_Time_03 = Ranking_03_ClearTime;
		}
		else if (StageNo == 12)
		{
			SaveManager.Stage12_Time_01 = Ranking_01_ClearTime;
			SaveManager.Stage12_Time_02 = Ranking_02_ClearTime;
			SaveManager.Stage12_Time_03 = Ranking_03_ClearTime;
		}
		else if (StageNo == 13)
		{
			SaveManager.Stage13_Time_01 = Ranking_01_ClearTime;
			SaveManager.Stage13_Time_02 = Ranking_02_ClearTime;
			SaveManager.Stage13_Time_03 = Ranking_03_ClearTime;
		}
		else if (StageNo == 14)
		{
			SaveManager.Stage14_Time_01 = Ranking_01_ClearTime;
			SaveManager.Stage14_Time_02 = Ranking_02_ClearTime;
			SaveManager.Stage14_Time_03 = Ranking_03_ClearTime;
		}
		else if (StageNo == 15)
		{
			SaveManager.Stage15_Time_01 = Ranking_01_ClearTime;
			SaveManager.Stage15_Time_02 = Ranking_02_ClearTime;
			SaveManager.Stage15_Time_03 = Ranking_03_ClearTime;
		}
		else if (StageNo == 16)
		{
			SaveManager.Stage16_Time_01 = Ranking_01_ClearTime;
			SaveManager.Stage16_Time_02 = Ranking_02_ClearTime;
			SaveManager.Stage16_Time_03 = Ranking_03_ClearTime;
		}
		// Saving runs after every ranking check, in story mode as well as free mode, and for a
		// stage number outside 0 to 16 it saves without having written any time.
		SM.FreeModeSaveData();
	}
}
