/*
 * Drives the two-tier story menu as a frame-by-frame state machine keyed on SubMenuStepFlag. The
 * first tier (NewGame, Continue, Back) fades in and a chosen button flashes. Then either that tier
 * fades out to reveal Easy/Normal/Hard, or the screen fades to black and the saved run continues.
 * Picking a difficulty flashes it and checks for an existing run; on a fresh start the screen
 * fades to black, lives are set for the level, the data is saved and the intro scene loads. Update
 * dispatches on the flag each frame, and the helper methods move it on when their timer or flash
 * count runs out.
 */
using UnityEngine;
using UnityEngine.UI;

public class StoryMenuManager : MonoBehaviour
{
	private MainMenuManager MMM;
	private SceneController SC;
	private SaveManager SM;
	private FireBaseAnalyticsManager FBAnalytics;
	private AdManager ADM;
	private RankingManagerOnline RMO;

	private GameObject NewGame;
	private GameObject Continue;
	private GameObject SaveInfo;
	private GameObject Back;
	private GameObject Easy;
	private GameObject Normal;
	private GameObject Hard;
	private GameObject FadeBlack;

	private Image _NewGame;
	private Image _Continue;
	private Image _Back;
	private Image _Easy;
	private Image _Normal;
	private Image _Hard;
	private Image _FadeBlack;

	public Text ContinueINFO;
	private Text Easy_info;
	private Text Normal_info;
	private Text Hard_info;

	/// <summary>
	/// Sprite sets loaded in Start; each button's normal sprite sits at an index kept on
	/// GameManager and its highlight sprite at the next index.
	/// </summary>
	private Sprite[] CommonMenu;
	private Sprite[] StoryMenu;

	/// <summary>
	/// Number of full flash cycles before a selection takes effect; Back has its own count in
	/// Back_FlashEnd.
	/// </summary>
	private int FlashEnd = 2;
	private int Back_FlashEnd = 2;
	private int FlashCount;
	private int FlashEndCounter;
	/// <summary>
	/// Frames per half of a flash cycle; ButtonFlash shows the resulting frame count.
	/// </summary>
	private int FlashSpeed = 4;

	/// <summary>
	/// Fade lengths in seconds: 0.1 to hide the first tier, 0.15 to show either tier, and
	/// fadeInTime2 (1.5) for the fade to black before a scene change.
	/// </summary>
	private float fadeOutTime = 0.1f;
	private float fadeInTime = 0.15f;

	private float fadeInTime2 = 1.50f;
	/// <summary>
	/// Latch pair so the BGM is stopped only once: Flag1 is raised by either scene-change step, and
	/// Flag2 records that the stop was already issued.
	/// </summary>
	private int BGM_FadeOut_Flag1;
	private int BGM_FadeOut_Flag2;

	/// <summary>
	/// Name of the chosen button; when a new game starts it is also stored as the story level.
	/// </summary>
	public string SelectSubMenu;
	/// <summary>
	/// Current menu step. 0 is idle, 1 is the first-tier fade-in, 1.25 and 3.25 are flashing, 1.5
	/// is the first-tier fade-out, 1.75 is the continue fade, 2 and 2.5 are the second tier, 3
	/// means the second tier is shown, 4 is the new-game check and 5 is the new-game fade. Values
	/// 1, 1.25, 2.5 and 3.25 are never assigned in this class; the field is public.
	/// </summary>
	public float SubMenuStepFlag;

	/// <summary>
	/// Countdown timers for the fades; each is rewound to its full length once its fade completes,
	/// so the next run starts fresh.
	/// </summary>
	private float InRemainTime;
	private float InRemainTime2;
	private float OutRemainTime;
	private float alphaValue;

	// Start is called before the first frame update
	void Start()
	{
		// Looks up the managers and the menu objects by fixed hierarchy paths; the buttons must
		// exist under Canvas2, Canvas3 and CanvasFade, or the .gameObject access throws.
		MMM = FindObjectOfType(typeof(MainMenuManager)) as MainMenuManager;
		SC = FindObjectOfType(typeof(SceneController)) as SceneController;
		SM = FindObjectOfType(typeof(SaveManager)) as SaveManager;
		FBAnalytics = FindObjectOfType(typeof(FireBaseAnalyticsManager)) as FireBaseAnalyticsManager;
		ADM = FindObjectOfType(typeof(AdManager)) as AdManager;
		RMO = FindObjectOfType(typeof(RankingManagerOnline)) as RankingManagerOnline;

		NewGame = GameObject.Find("/Canvas2").transform.Find("NewGame").gameObject;
		Continue = GameObject.Find("/Canvas2").transform.Find("Continue").gameObject;
		SaveInfo = GameObject.Find("/Canvas2").transform.Find("SaveInfo").gameObject;
		Back = GameObject.Find("/Canvas2").transform.Find("Back").gameObject;
		Easy = GameObject.Find("/Canvas3").transform.Find("Easy").gameObject;
		Normal = GameObject.Find("/Canvas3").transform.Find("Normal").gameObject;
		Hard = GameObject.Find("/Canvas3").transform.Find("Hard").gameObject;
		FadeBlack = GameObject.Find("/CanvasFade").transform.Find("FadeBlack").gameObject;

		_NewGame = NewGame.GetComponent<Image>();
		_Continue = Continue.GetComponent<Image>();
		_Back = Back.GetComponent<Image>();
		_Easy = Easy.GetComponent<Image>();
		_Normal = Normal.GetComponent<Image>();
		_Hard = Hard.GetComponent<Image>();
		_FadeBlack = FadeBlack.GetComponent<Image>();

		Easy_info = Easy.transform.Find("Info_00").GetComponent<Text>();
		Normal_info = Normal.transform.Find("Info_01").GetComponent<Text>();
		Hard_info = Hard.transform.Find("Info_02").GetComponent<Text>();

		Easy_info.text = LanguageList.Selector_001;
		Normal_info.text = LanguageList.Selector_002;
		Hard_info.text = LanguageList.Selector_003;

		CommonMenu = Resources.LoadAll<Sprite>("UI/Common/");
		StoryMenu = Resources.LoadAll<Sprite>("UI/StoryMenu/");

		InRemainTime = fadeInTime;
		InRemainTime2 = fadeInTime2;
		OutRemainTime = fadeOutTime;
	}

	/// <summary>
	/// Fades the first tier in with alpha = 1 - remaining/0.15, so 0.09 s left gives 0.4. When the
	/// timer runs out it is clamped to 0, giving full alpha, and the step drops to 0. The timer is
	/// rewound only after that full-alpha frame is drawn.
	/// </summary>
	void Hierarchy1_Disp()
	{
		if (InRemainTime <= 0)
		{
			InRemainTime = 0;
			SubMenuStepFlag = 0;
		}
		alphaValue = 1.0f - InRemainTime / fadeInTime;
		var Set_col1 = _Back.color;
		Set_col1.a = alphaValue;
		_Back.color = Set_col1;
		var Set_col2 = _NewGame.color;
		Set_col2.a = alphaValue;
		_NewGame.color = Set_col2;

		var Set_col3 = _Continue.color;
		// Continue is usable only with a saved stage above 0 and lives left; otherwise it is
		// tinted grey at the same alpha.
		if (SaveManager.StartStage > 0 && SaveManager.PlayerLeft != 0)
		{
			Set_col3.a = alphaValue;
			_Continue.color = Set_col3;
			
			// A stage with a half fraction is shown rounded up, so 2.5 is displayed as 3; whole
			// stages are shown as they are.
			if (SaveManager.StartStage % 1 == 0.5f)
			ContinueINFO.text = SaveManager.Story_GameLevel + "  ：  " + LanguageList.Selector_000 + "  " + (SaveManager.StartStage + 0.5f).ToString();
			else ContinueINFO.text = SaveManager.Story_GameLevel + "  ：  " + LanguageList.Selector_000 + "  " + SaveManager.StartStage.ToString();
		}
		else{
			Set_col3 = new Color(0.4f,0.4f,0.4f);
			Set_col3.a = alphaValue;
			_Continue.color = Set_col3;
		}

		if (SubMenuStepFlag == 0)
		{
			InRemainTime = fadeInTime;
		}
	}

	/// <summary>
	/// Alternates the chosen button between its normal sprite (index N) and its highlight (N+1). It
	/// swaps to the highlight while FlashCount is 0 to 4 and back while it is 5 to 9. At 9 the
	/// count wraps and one cycle is tallied. The first cycle takes 10 frames and later ones 9, so
	/// FlashEnd 2 ends on the 19th frame with the normal sprite showing. NewGame then moves to step
	/// 1.5, Continue to 1.75, every difficulty to 4, and Back calls MainMenuManager.BackProcess.
	/// </summary>
	void ButtonFlash()
	{
		if (SelectSubMenu == "NewGame")
		{
			//輪郭の色が黄色と一致してたら
			if (_NewGame.sprite == StoryMenu[GameManager.NewGameNO] && FlashCount <= FlashSpeed)
			{
				_NewGame.sprite = StoryMenu[GameManager.NewGameNO + 1];
			}
			//輪郭の色がピンクと一致してたら
			if (_NewGame.sprite == StoryMenu[GameManager.NewGameNO + 1] && FlashCount > FlashSpeed)
			{
				_NewGame.sprite = StoryMenu[GameManager.NewGameNO];
			}
			//超えたら
			if (FlashCount > FlashSpeed * 2)
			{
				FlashCount = 0;
				FlashEndCounter++;
			}

			FlashCount++;

			if (FlashEndCounter >= FlashEnd)
			{
				FlashCount = 0;
				FlashEndCounter = 0;
				SubMenuStepFlag = 1.5f;

			}
		}

		else if (SelectSubMenu == "Continue")
		{
			//輪郭の色が黄色と一致してたら
			if (_Continue.sprite == StoryMenu[GameManager.ContinueNO] && FlashCount <= FlashSpeed)
			{
				_Continue.sprite = StoryMenu[GameManager.ContinueNO + 1];
			}
			//輪郭の色がピンクと一致してたら
			if (_Continue.sprite == StoryMenu[GameManager.ContinueNO + 1] && FlashCount > FlashSpeed)
			{
				_Continue.sprite = StoryMenu[GameManager.ContinueNO];
			}
			//超えたら
			if (FlashCount > FlashSpeed * 2)
			{
				FlashCount = 0;
				FlashEndCounter++;
			}

			FlashCount++;

			if (FlashEndCounter >= FlashEnd)
			{
				FlashCount = 0;
				FlashEndCounter = 0;
				SubMenuStepFlag = 1.75f;
			}
		}

		// A separate if rather than else-if; the name matches only one value, so at most one
		// branch runs per call.
		if (SelectSubMenu == "Easy")
		{
			//輪郭の色が黄色と一致してたら
			if (_Easy.sprite == CommonMenu[GameManager.EasyNO] && FlashCount <= FlashSpeed)
			{
				_Easy.sprite = CommonMenu[GameManager.EasyNO + 1];
			}
			//輪郭の色がピンクと一致してたら
			if (_Easy.sprite == CommonMenu[GameManager.EasyNO + 1] && FlashCount > FlashSpeed)
			{
				_Easy.sprite = CommonMenu[GameManager.EasyNO];
			}
			//超えたら
			if (FlashCount > FlashSpeed * 2)
			{
				FlashCount = 0;
				FlashEndCounter++;
			}

			FlashCount++;

			if (FlashEndCounter >= FlashEnd)
			{
				FlashCount = 0;
				FlashEndCounter = 0;
				SubMenuStepFlag = 4;
			}
		}

		else if (SelectSubMenu == "Normal")
		{
			//輪郭の色が黄色と一致してたら
			if (_Normal.sprite == CommonMenu[GameManager.NormalNO] && FlashCount <= FlashSpeed)
			{
				_Normal.sprite = CommonMenu[GameManager.NormalNO + 1];
			}
			//輪郭の色がピンクと一致してたら
			if (_Normal.sprite == CommonMenu[GameManager.NormalNO + 1] && FlashCount > FlashSpeed)
			{
				_Normal.sprite = CommonMenu[GameManager.NormalNO];
			}
			//超えたら
			if (FlashCount > FlashSpeed * 2)
			{
				FlashCount = 0;
				FlashEndCounter++;
			}

			FlashCount++;

			if (FlashEndCounter >= FlashEnd)
			{
				FlashCount = 0;
				FlashEndCounter = 0;
				SubMenuStepFlag = 4;
			}
		}
		else if (SelectSubMenu == "Hard")
		{
			//輪郭の色が黄色と一致してたら
			if (_Hard.sprite == CommonMenu[GameManager.HardNO] && FlashCount <= FlashSpeed)
			{
				_Hard.sprite = CommonMenu[GameManager.HardNO + 1];
			}
			//輪郭の色がピンクと一致してたら
			if (_Hard.sprite == CommonMenu[GameManager.HardNO + 1] && FlashCount > FlashSpeed)
			{
				_Hard.sprite = CommonMenu[GameManager.HardNO];
			}
			//超えたら
			if (FlashCount > FlashSpeed * 2)
			{
				FlashCount = 0;
				FlashEndCounter++;
			}

			FlashCount++;

			if (FlashEndCounter >= FlashEnd)
			{
				FlashCount = 0;
				FlashEndCounter = 0;
				SubMenuStepFlag = 4;
			}
		}
		if (SelectSubMenu == "Back")
		{
			//輪郭の色が黄色と一致してたら
			if (_Back.sprite == CommonMenu[GameManager.BackNO] && FlashCount <= FlashSpeed)
			{
				_Back.sprite = CommonMenu[GameManager.BackNO + 1];
			}
			//輪郭の色がピンクと一致してたら
			if (_Back.sprite == CommonMenu[GameManager.BackNO + 1] && FlashCount > FlashSpeed)
			{
				_Back.sprite = CommonMenu[GameManager.BackNO];
			}
			//超えたら
			if (FlashCount > FlashSpeed * 2)
			{
				FlashCount = 0;
				FlashEndCounter++;
			}

			FlashCount++;


			if (FlashEndCounter >= Back_FlashEnd)
			{
				FlashCount = 0;
				FlashEndCounter = 0;
				MMM.BackProcess();
			}
		}
	}
	/// <summary>
	/// Fades NewGame and Continue out over 0.1 s with alpha = remaining/0.1, clamped at 0. Continue
	/// copies NewGame's colour when usable and stays grey otherwise.
	/// </summary>
	void Hierarchy1_FadeOut()
	{
		alphaValue = OutRemainTime / fadeOutTime;
		if (alphaValue <= 0)
		{
			alphaValue = 0;
		}
		var Set_col2 = _NewGame.color;
		Set_col2.a = alphaValue;
		_NewGame.color = Set_col2;

		if (SaveManager.StartStage > 0 && SaveManager.PlayerLeft != 0)
		{
			_Continue.color = Set_col2;
		}
		else{
			var Set_col4 = new Color(0.4f,0.4f,0.4f,alphaValue);
			_Continue.color = Set_col4;
		}

		// Once invisible, both buttons are reset to full alpha, with Continue taking NewGame's
		// colour, so they are opaque when shown again. The first tier is then swapped for the
		// difficulty buttons, and step 2 starts their fade-in. Back and SaveInfo stay active.
		if (alphaValue == 0)
		{
			//もとに戻す
			Set_col2.a = 1f;
			_NewGame.color = Set_col2;
			_Continue.color = Set_col2;

			NewGame.gameObject.SetActive(false);
			Continue.gameObject.SetActive(false);
			ContinueINFO.gameObject.SetActive(false);
			Easy.gameObject.SetActive(true);
			Normal.gameObject.SetActive(true);
			Hard.gameObject.SetActive(true);

			//次フェーズのために初期化
			OutRemainTime = fadeOutTime;
			SubMenuStepFlag = 2;
		}
	}
	/// <summary>
	/// Fades the black overlay in over 1.5 s. When the timer expires the step drops to 0, so the
	/// block below runs once: it spends one life, saves it, logs the continue, hides the banner and
	/// loads the continue scene.
	/// </summary>
	void Hierarchy1_SceneChange()
	{
		if (InRemainTime2 <= 0)
		{
			InRemainTime2 = 0;
			SubMenuStepFlag = 0;
		}
		alphaValue = 1.0f - InRemainTime2 / fadeInTime2;
		var Set_col1 = _FadeBlack.color;
		Set_col1.a = alphaValue;
		_FadeBlack.color = Set_col1;

		if (SubMenuStepFlag == 0)
		{
			AudioManager.PlayFlag_BGM = 0;
			InRemainTime2 = fadeInTime2;
			SaveManager.PlayerLeft--;
			SM.PlayerLeftSaveData();
			FBAnalytics.StoryLog(1);
			ADM.AdBannerDispOFF();
			SC.ContinueScene();
		}
	}
	/// <summary>
	/// Same fade-in as Hierarchy1_Disp for the difficulty tier, ending at step 3 instead of 0; Hard
	/// is drawn grey unless StoryModeClear_Normal equals 1.
	/// </summary>
	void Hierarchy2_Disp()
	{
		if (InRemainTime <= 0)
		{
			InRemainTime = 0;
			SubMenuStepFlag = 3;
		}
		alphaValue = 1.0f - InRemainTime / fadeInTime;
		var Set_col1 = _Easy.color;
		Set_col1.a = alphaValue;
		_Easy.color = Set_col1;
		var Set_col2 = _Normal.color;
		Set_col2.a = alphaValue;
		_Normal.color = Set_col2;
		var Set_col3 = _Hard.color;
		if (SaveManager.StoryModeClear_Normal != 1)
		{
			Set_col3 = new Color(0.4f,0.4f,0.4f,alphaValue);
		}
		else Set_col3.a = alphaValue;
		_Hard.color = Set_col3;

		if (SubMenuStepFlag == 3)
		{
			InRemainTime = fadeInTime;
		}
	}
	void Hierarchy2_SceneChange()
	{
		// The stored story data is deleted in the same frame as, and before, the new level and
		// lives are assigned and saved below.
		if (InRemainTime2 <= 0)
		{
			InRemainTime2 = 0;
			SubMenuStepFlag = 0;

			//残機セーブデータ抹消
			SM.StoryDeleteData();
		}
		alphaValue = 1.0f - InRemainTime2 / fadeInTime2;
		var Set_col1 = _FadeBlack.color;
		Set_col1.a = alphaValue;
		_FadeBlack.color = Set_col1;

		if (SubMenuStepFlag == 0)
		{
			InRemainTime2 = fadeInTime2;
			// Lives come from LD_PlayerLeft at index 0 for Easy, 1 for Normal, 2 for Hard, and 3
			// for any other name. One life is spent for the first attempt, then lives and data are
			// saved and reloaded before logging, hiding the banner and loading the scene.
			SaveManager.Story_GameLevel = SelectSubMenu;
			if (SelectSubMenu == "Easy")
			SaveManager.PlayerLeft = LevelDesign.LD_PlayerLeft[0];
			else if (SelectSubMenu == "Normal")
			SaveManager.PlayerLeft = LevelDesign.LD_PlayerLeft[1];
			else if (SelectSubMenu == "Hard")
			SaveManager.PlayerLeft = LevelDesign.LD_PlayerLeft[2];
			else 
			SaveManager.PlayerLeft = LevelDesign.LD_PlayerLeft[3];
			AudioManager.PlayFlag_BGM = 0;
			SaveManager.PlayerLeft--;
			SM.PlayerLeftSaveData();
			SM.SaveData();
			SM.LoadData();
			FBAnalytics.StoryLog(0);
			ADM.AdBannerDispOFF();
			SC.IntroNextScene();
		}
	}


	// Update is called once per frame
	void Update()
	{
		// Shows the first-tier objects on every frame of step 1 and ticks the timer before
		// drawing, so the first frame already has a nonzero alpha.
		if (SubMenuStepFlag == 1)
		{
			MMM.StoryMenuHierarchy = 1;
			NewGame.gameObject.SetActive(true);
			Continue.gameObject.SetActive(true);
			SaveInfo.gameObject.SetActive(true);
			Back.gameObject.SetActive(true);
			InRemainTime -= Time.deltaTime;
			Hierarchy1_Disp();
		}

		// Flash steps: 1.25 for the first tier, 3.25 for the second.
		if (SubMenuStepFlag == 1.25 || SubMenuStepFlag == 3.25)
		{
			ButtonFlash();
		}

		if (SubMenuStepFlag == 1.50)
		{
			OutRemainTime -= Time.deltaTime;
			Hierarchy1_FadeOut();
		}

		if (SubMenuStepFlag == 1.75)
		{
			FadeBlack.gameObject.SetActive(true);
			InRemainTime2 -= Time.deltaTime;
			Hierarchy1_SceneChange();
			BGM_FadeOut_Flag1 = 1;
		}

		if (SubMenuStepFlag == 2)
		{
			MMM.StoryMenuHierarchy = 2;
			InRemainTime -= Time.deltaTime;
			Hierarchy2_Disp();
		}

		// Step 2.5 only keeps the hierarchy marker and runs the timer down; nothing in this class
		// leaves this step.
		if (SubMenuStepFlag == 2.5)
		{
			MMM.StoryMenuHierarchy = 2;
			InRemainTime -= Time.deltaTime;
		}

		// New-game check: a saved StartStage of 0 goes on to step 5. Any other value returns to
		// step 3 and opens the No.S00 error window of type Story_NewGame instead of starting over.
		if (SubMenuStepFlag == 4)
		{
			//ニューゲームの場合はチェックなしで進む
			if (SaveManager.StartStage == 0)//ゲームオーバーも含める
			SubMenuStepFlag = 5;
			//残機がある場合はエラー画面に飛ばす
			else{
				SubMenuStepFlag = 3;
				RMO.Err_No = "No.S00";
				RMO.Err_Window_Type = "Story_NewGame";
				RMO.ERR_base();
			}
		}
		
		if (SubMenuStepFlag == 5)
		{
			FadeBlack.gameObject.SetActive(true);
			InRemainTime2 -= Time.deltaTime;
			Hierarchy2_SceneChange();
			BGM_FadeOut_Flag1 = 1;
		}

		// Stops the BGM once, on the first frame of either scene-change fade.
		if (BGM_FadeOut_Flag1 == 1 && BGM_FadeOut_Flag2 == 0)
		{
			BGM_FadeOut_Flag2 = 1;
			BgmManager.Instance.Stop();
		}
	}
}
