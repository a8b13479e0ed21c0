/*
 * Runs the timed power-ups for one stage. Start reads the difficulty, picks a row of the
 * LevelDesign tables and records the default camera size and circle radii. PowerUPstart turns the
 * name left in PowerUpName into an active flag, a sound and a full timer. Update counts the timers
 * down on each unpaused frame and, for the Amplifier, zooms the orthographic camera out toward
 * CameraSizeMax and back to the default once the flag clears. PU_Amplifier_Circle, called from
 * outside, restores the CircleColliderSize radii afterwards, and Teleport_Setting picks a random
 * stage-specific target into PLAYER_Teleport_POS.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class PowerUpManager : MonoBehaviour
{
	private GameManager GM;
	private PuButtonDisp PuBUTTONDISP;

	private CircleColliderSize CCS;
	private PlayerEffects PE;
	private string sceneName;

	/// <summary>
	/// Set by other code before PowerUPstart and read by PuButtonDisp.PowerUpDisp; PowerUPstart
	/// clears it to an empty string, so a second call does not reapply the same power-up.
	/// </summary>
	public string PowerUpName;

	/// <summary>
	/// Numeric code of the most recently started power-up: 1 Amplifier, 2 Slow, 3 Speed, 4 Stamina,
	/// 5 Teleport, 6 Terror; nothing here sets it back to 0.
	/// </summary>
	public int PU_Flag_Common;
	public int PU_Flag_Amplifier = 0;
	public int PU_Flag_Slow = 0;
	public int PU_Flag_Speed = 0;
	public int PU_Flag_Stamina = 0;
	public int PU_Flag_Teleport = 0;
	public int PU_Flag_Terror = 0;

	/// <summary>
	/// Full durations in seconds for the current difficulty, loaded once in PowerUpInit; the Timer_
	/// fields below hold the seconds still remaining and are refilled from these on each pickup.
	/// </summary>
	private float TimeValue_Amplifier;
	private float TimeValue_Slow;
	private float TimeValue_Speed;
	private float TimeValue_Stamina;
	private float TimeValue_Terror;

	private float Timer_Amplifier;
	private float Timer_Slow;
	private float Timer_Speed;
	private float Timer_Stamina;
	private float Timer_Terror;

	private string GameLevel;
	private int paramNo;
	private Camera CameraSize;

	/// <summary>
	/// 1 from an Amplifier pickup until PU_Amplifier_Circle has brought the circle back to its
	/// default maximum, then 0.
	/// </summary>
	public int Amplifier_Circle_End;
	/// <summary>
	/// Captured in Start before any power-up can change them, so the Amplifier's effect on camera
	/// and circle can be undone.
	/// </summary>
	private float CameraSizeMin;
	private float Def_CircleRadius_MAX;
	private float Def_CircleRadiusValue;

	private float CameraSizeMax;
	private float CameraMoveSpeed;
	private float PU_CircleRadius_MAX;
	private float PU_CircleRadiusValue;

	public float PU_MoveWalk = 10.0f;
	public float PU_MoveRun = 7.0f;
	public float PU_MoveWalk2 = 70.0f;
	public float PU_MoveRun2 = 70.0f;

	private int TeleportValue;
	public Vector2 PLAYER_Teleport_POS;

	//-----------------------------------------------
	//  [パワーアップ]
	//-----------------------------------------------


	void Start()
	{
		// SceneNameを取得
		sceneName = (SceneManager.GetActiveScene()).name;
		// GameManager.csを取得
		GM = FindObjectOfType(typeof(GameManager)) as GameManager;
		// PuBUTTONDISP.csを取得
		PuBUTTONDISP = FindObjectOfType(typeof(PuButtonDisp)) as PuButtonDisp;
		// CircleColliderSize.csを取得
		CCS = FindObjectOfType(typeof(CircleColliderSize)) as CircleColliderSize;
		// PlayerEffects.cs
		PE = FindObjectOfType(typeof(PlayerEffects)) as PlayerEffects;
		// The camera comes from this GameObject itself, so the component must sit on the scene's
		// orthographic camera; its orthographicSize is what the Amplifier zooms.
		CameraSize = GetComponent<Camera>();
		CameraSizeMin = GM.CameraSizeDef;
		Def_CircleRadius_MAX = CCS.CircleRadius_MAX;
		Def_CircleRadiusValue = CCS.CircleRadiusValue;
		// PowerUp Init
		PowerUpInit();
	}

	private void GameLevel_Setting()
	{
		if (SaveManager.FreeMode_Flag == 1)
		{
			GameLevel = SaveManager.FreeMode_GameLevel;
		}
		else
		{
			GameLevel = SaveManager.Story_GameLevel;
		}
	}

	// ゲーム開始時
	private void PowerUpInit()
	{
		GameLevel_Setting();

		// Only these three strings are matched; any other level leaves paramNo at its default 0,
		// the Easy row.
		if (GameLevel == "Easy")
		{
			paramNo = 0;
		}
		else if (GameLevel == "Normal")
		{
			paramNo = 1;
		}
		else if (GameLevel == "Hard")
		{
			paramNo = 2;
		}

		// Every LevelDesign table is indexed by paramNo, so each needs at least three entries, one
		// per difficulty.
		TimeValue_Amplifier = LevelDesign.LD_TimeValue_Amplifier[paramNo];
		TimeValue_Slow = LevelDesign.LD_TimeValue_Slow[paramNo];
		TimeValue_Speed = LevelDesign.LD_TimeValue_Speed[paramNo];
		TimeValue_Stamina = LevelDesign.LD_TimeValue_Stamina[paramNo];
		TimeValue_Terror = LevelDesign.LD_TimeValue_Terror[paramNo];
		CameraSizeMax = LevelDesign.LD_CameraSizeMax[paramNo];
		CameraMoveSpeed = LevelDesign.LD_CameraMoveSpeed[paramNo];
		PU_CircleRadius_MAX = LevelDesign.LD_PU_CircleRadius_MAX[paramNo];
		PU_CircleRadiusValue = LevelDesign.LD_PU_CircleRadiusValue[paramNo];
		PU_MoveWalk = LevelDesign.LD_PU_MoveWalk[paramNo];
		PU_MoveRun = LevelDesign.LD_PU_MoveRun[paramNo];
		PU_MoveWalk2 = LevelDesign.LD_PU_MoveWalk2[paramNo];
		PU_MoveRun2 = LevelDesign.LD_PU_MoveRun2[paramNo];
	}

	// パワーアップ削除
	public void PowerUP___del()
	{
	}

	// パワーアップ取得
	public void PowerUPstart()
	{
		//---------------------------------------
		// パワーアップエフェクト共通初期化
		//---------------------------------------
		PE.BaseFlag = 1;
		// Effect state on PlayerEffects is reset on every call, even when PowerUpName matches none
		// of the branches below.
		PE.PowerUpEffectFlag = 0;
		PE.EffectanimIndex = 0;
		PE.e = 0;
		//---------------------------------------
		if (PowerUpName == "Amplifier")
		{
			if (AudioManager.SE)
			{
				AudioCenter.playSound(AudioManager.SE_08);
			}
			PU_Flag_Amplifier = 1;
			PU_Flag_Common = 1;

			// A second pickup while the same power-up is active resets the remaining time to the
			// full value instead of adding to it; the other timed power-ups behave the same.
			Timer_Amplifier = TimeValue_Amplifier;
			Amplifier_Circle_End = 1;
			// 円読み込み
			CCS.CircleRadiusValue = PU_CircleRadiusValue;
			// The larger Amplifier values replace the defaults on CircleColliderSize;
			// PU_Amplifier_Circle puts the Def_ values back after the timer runs out.
			CCS.CircleRadius_MAX = PU_CircleRadius_MAX;
		}
		else if (PowerUpName == "Slow")
		{
			if (AudioManager.SE)
			{
				AudioCenter.playSound(AudioManager.SE_11);
			}
			PU_Flag_Slow = 1;
			PU_Flag_Common = 2;

			Timer_Slow = TimeValue_Slow;
		}
		else if (PowerUpName == "Speed")
		{
			if (AudioManager.SE)
			{
				AudioCenter.playSound(AudioManager.SE_08);
			}
			PU_Flag_Speed = 1;
			PU_Flag_Common = 3;

			Timer_Speed = TimeValue_Speed;
		}
		else if (PowerUpName == "Stamina")
		{
			if (AudioManager.SE)
			{
				AudioCenter.playSound(AudioManager.SE_08);
			}
			PU_Flag_Stamina = 1;
			PU_Flag_Common = 4;

			Timer_Stamina = TimeValue_Stamina;
		}
		else if (PowerUpName == "Teleport")
		{
			if (AudioManager.SE)
			{
				AudioCenter.playSound(AudioManager.SE_12);
			}
			// Teleport sets no timer, so PowerUpTimer never clears this flag; it stays 1 until
			// other code resets it.
			PU_Flag_Teleport = 1;
			PU_Flag_Common = 5;
		}
		else if (PowerUpName == "Terror")
		{
			if (AudioManager.SE)
			{
				AudioCenter.playSound(AudioManager.SE_10);
			}
			PU_Flag_Terror = 1;
			PU_Flag_Common = 6;

			Timer_Terror = TimeValue_Terror;
		}

		// Clearing the name consumes the pickup, so the button in PuButtonDisp has to show its
		// icon before this method runs.
		PowerUpName = string.Empty;
	}

	// パワーアップ時間制限
	private void PowerUpTimer()
	{
		// Called once per unpaused frame from Update. Each flag clears on the first frame its
		// timer reaches zero or below; a 5 second duration at a frame time of about 0.0167 s ends
		// near frame 300.
		if (PU_Flag_Amplifier == 1)
		{
			Timer_Amplifier -= Time.deltaTime;
			if (Timer_Amplifier <= 0)
			{
				PU_Flag_Amplifier = 0;
			}
		}

		if (PU_Flag_Slow == 1)
		{
			Timer_Slow -= Time.deltaTime;
			if (Timer_Slow <= 0)
			{
				PU_Flag_Slow = 0;
			}
		}

		if (PU_Flag_Speed == 1)
		{
			Timer_Speed -= Time.deltaTime;
			if (Timer_Speed <= 0)
			{
				PU_Flag_Speed = 0;
			}
		}

		if (PU_Flag_Stamina == 1)
		{
			Timer_Stamina -= Time.deltaTime;
			if (Timer_Stamina <= 0)
			{
				PU_Flag_Stamina = 0;
			}
		}

		if (PU_Flag_Teleport == 1)
		{
		}

		if (PU_Flag_Terror == 1)
		{
			Timer_Terror -= Time.deltaTime;
			if (Timer_Terror <= 0)
			{
				PU_Flag_Terror = 0;
			}
		}
	}

	//-----------------------------------------------
	//  【アンプリファイア】
	//-----------------------------------------------
	// アンプリファイア カメラ拡大
	private void PU_Amplifier_Camera()
	{
		// While active the size grows by CameraMoveSpeed units per second, so going from 5 to a
		// maximum of 8 at speed 2 takes 1.5 s. The bound is tested before adding, so the last step
		// can overshoot by one frame's increment, which the next frame clamps back; shrinking
		// toward CameraSizeMin works the same way.
		if (PU_Flag_Amplifier == 1)
		{
			if (CameraSize.orthographicSize >= CameraSizeMax)
			{
				CameraSize.orthographicSize = CameraSizeMax;
			}
			else
			{
				CameraSize.orthographicSize += (Time.deltaTime * CameraMoveSpeed);
			}
		}
		else if (PU_Flag_Amplifier == 0)
		{
			if (CameraSize.orthographicSize <= CameraSizeMin)
			{
				CameraSize.orthographicSize = CameraSizeMin;
			}
			else
			{
				CameraSize.orthographicSize -= (Time.deltaTime * CameraMoveSpeed);
			}
		}
	}

	// アンプリファイア 円の大きさ戻す.
	public void PU_Amplifier_Circle()
	{
		// Acts only after the Amplifier flag has dropped: the maximum returns to the default at
		// once, and when the current radius is at or below it, the radius is set exactly to that
		// maximum and the per-step value is restored, ending the circle effect.
		if (PU_Flag_Amplifier == 0)
		{
			CCS.CircleRadius_MAX = Def_CircleRadius_MAX;
			if (CCS.NowCircleRadius <= CCS.CircleRadius_MAX)
			{
				CCS.NowCircleRadius = CCS.CircleRadius_MAX;
				CCS.CircleRadiusValue = Def_CircleRadiusValue;
				Amplifier_Circle_End = 0;
			}
		}
		// The scale is rewritten from the current radius on every call, whether or not the
		// Amplifier is active.
		CCS.scale.x = 1.0f * CCS.NowCircleRadius;
		CCS.scale.y = 1.0f * CCS.NowCircleRadius;
	}

	//-----------------------------------------------
	//  【テレポート】
	//-----------------------------------------------
	public void Teleport_Setting()
	{
		// Only stages 07, 10, 11, 13, 14 and 15 pick a target; for every other scene
		// PLAYER_Teleport_POS keeps its previous value.
		if (sceneName == "Stage_00B")
		{
		}
		// このバトルはテレポート無し.
		else if (sceneName == "Stage_01B")
		{
		}
		else if (sceneName == "Stage_02B")
		{
		}
		// このバトルはテレポート無し.
		else if (sceneName == "Stage_03B")
		{
		}
		else if (sceneName == "Stage_04B")
		{
		}
		else if (sceneName == "Stage_05B")
		{
		}
		else if (sceneName == "Stage_06B")
		{
		}
		else if (sceneName == "Stage_07B")
		{
			// The integer overload of Random.Range excludes its maximum, so the index runs from 0
			// to count minus 1. The table stores x and y pairs flat, so index 2 reads elements 4
			// and 5.
			TeleportValue = Random.Range(0, LevelDesign.Stage_07_Teleport_Number);
			PLAYER_Teleport_POS = new Vector2(LevelDesign.Stage_07_Teleport[TeleportValue * 2], LevelDesign.Stage_07_Teleport[TeleportValue * 2 + 1]);
		}
		else if (sceneName == "Stage_08B")
		{
		}
		else if (sceneName == "Stage_09B")
		{
		}
		else if (sceneName == "Stage_10B")
		{
			TeleportValue = Random.Range(0, LevelDesign.Stage_10_Teleport_Number);
			PLAYER_Teleport_POS = new Vector2(LevelDesign.Stage_10_Teleport[TeleportValue * 2], LevelDesign.Stage_10_Teleport[TeleportValue * 2 + 1]);
		}
		else if (sceneName == "Stage_11B")
		{
			TeleportValue = Random.Range(0, LevelDesign.Stage_11_Teleport_Number);
			PLAYER_Teleport_POS = new Vector2(LevelDesign.Stage_11_Teleport[TeleportValue * 2], LevelDesign.Stage_11_Teleport[TeleportValue * 2 + 1]);
		}
		else if (sceneName == "Stage_12B")
		{
		}
		else if (sceneName == "Stage_13B")
		{
			TeleportValue = Random.Range(0, LevelDesign.Stage_13_Teleport_Number);
			PLAYER_Teleport_POS = new Vector2(LevelDesign.Stage_13_Teleport[TeleportValue * 2], LevelDesign.Stage_13_Teleport[TeleportValue * 2 + 1]);
		}
		else if (sceneName == "Stage_14B")
		{
			TeleportValue = Random.Range(0, LevelDesign.Stage_14_Teleport_Number);
			PLAYER_Teleport_POS = new Vector2(LevelDesign.Stage_14_Teleport[TeleportValue * 2], LevelDesign.Stage_14_Teleport[TeleportValue * 2 + 1]);
		}
		else if (sceneName == "Stage_15B")
		{
			TeleportValue = Random.Range(0, LevelDesign.Stage_15_Teleport_Number);
			PLAYER_Teleport_POS = new Vector2(LevelDesign.Stage_15_Teleport[TeleportValue * 2], LevelDesign.Stage_15_Teleport[TeleportValue * 2 + 1]);
		}
		else if (sceneName == "Stage_16B")
		{
		}

	}

	// 常時稼働
	private void Update()
	{
		//---------------------------------------
		// ゲーム中の処理
		//---------------------------------------
		if (Time.timeScale > 0)
		{
			//---------------------------------------
			// 共通処理
			//---------------------------------------
			// パワーアップ適用時間の減算.(パワーアップ無しだと処理しない)
			PowerUpTimer();
			//---------------------------------------
			// アンプリファイア
			//---------------------------------------
			if (PU_Flag_Amplifier == 1)
			{
				// The camera keeps being driven after the flag clears until it has shrunk back to
				// CameraSizeMin, and only then is pinned there. Timers run first, so the shrink
				// starts on the same frame the Amplifier expires; with Time.timeScale at 0 nothing
				// here runs, so pausing freezes every timer.
				PU_Amplifier_Camera();
			}
			else if (CameraSize.orthographicSize > CameraSizeMin)
			{
				PU_Amplifier_Camera();
			}
			else
			{
				CameraSize.orthographicSize = CameraSizeMin;
			}

			//---------------------------------------
			// スロー
			//---------------------------------------
			if (PU_Flag_Slow == 1)
			{
			}

			//---------------------------------------
			// スピード
			//---------------------------------------
			if (PU_Flag_Speed == 1)
			{
			}

			//---------------------------------------
			// スタミナ
			//---------------------------------------
			if (PU_Flag_Stamina == 1)
			{
			}

			//---------------------------------------
			// テレポート
			//---------------------------------------
			if (PU_Flag_Teleport == 1)
			{
			}

			//---------------------------------------
			// テラー
			//---------------------------------------
			if (PU_Flag_Terror == 1)
			{
			}
		}
	}

}
