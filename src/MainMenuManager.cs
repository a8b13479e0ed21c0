/*
 * Runs a main menu screen frame by frame. Update advances a looping title sprite animation and
 * drives several fade state machines on a full-screen black image and the sub-menu layers. Once
 * SelectMode is set and FlashFlag is 1, ButtonFlash blinks the chosen button. For Story or Option
 * it then sets SubMenuFrameDispFlag to 1, and SubMenuFrameDisp grows and fades in the panel and
 * sets it to 2; SubMenuContentsDisp then waits briefly, signals StoryMenuManager or
 * OptionMenuManager, and sets it to 3. For Free or Record, ButtonFlash sets fadeFlag 2 or 3 so
 * Update fades to black and asks SceneController to switch. BackProcess steps the hierarchy
 * counters back, and at the top level fadeFlag 9 fades the panel out.
 */
using UnityEngine;
using UnityEngine.UI;

public class MainMenuManager : MonoBehaviour
{
	DebugFlagManager DFM;
	SceneController SC;
	StoryMenuManager StoryMM;
	OptionMenuManager OptionMM;
	SaveManager SM;
	AdManager ADM;
	RankingManagerOnline RMO;


	GameObject Title;
	GameObject Story;
	GameObject Free;
	GameObject Record;
	GameObject Option;

	GameObject SubMenuTitle;
	GameObject SubMenuFrame;
	GameObject SubMenuFrame2;

	GameObject NewGame;
	GameObject Continue;
	GameObject SaveInfo;
	GameObject Back;
	GameObject Easy;
	GameObject Normal;
	GameObject Hard;
	GameObject FadeBlack;

	GameObject BGM;
	GameObject SE;
	GameObject EscapeRun;
	GameObject ReName; 
	GameObject Credit;
	GameObject BG2;


	Image _Title;
	Image _SubMenuTitle;
	Image _SubMenuFrame;
	Image _SubMenuFrame2;
	Image _Story;
	Image _Free;
	Image _Record;
	Image _Option;
	Image _FadeBlack;
	Image _BG2;
	
	Text _GEVO;
	Text _XLN;

	/// <summary>
	/// Starts as a copy of SubMenuFrame's scale taken in Start; SubMenuFrameDisp grows it each
	/// frame and writes it back to the frame.
	/// </summary>
	private Vector2 FrameScale = new Vector2();

	#region flag&counter
	/// <summary>
	/// "Story", "Free", "Record" or "Option" selects the branch taken by ButtonFlash,
	/// SubMenuContentsDisp and BackProcess; BackProcess sets it to an empty string, which matches
	/// no branch.
	/// </summary>
	public string SelectMode;
	public int FlashFlag = 0;
	/// <summary>
	/// FlashCount counts frames within one blink and FlashEndCounter counts finished blinks;
	/// ButtonFlash clears all three when the last blink ends.
	/// </summary>
	int FlashCount = 0;
	int FlashEnd = 3;
	int FlashEndCounter = 0;
	int FlashSpeed = 4;
	/// <summary>
	/// Seconds SubMenuContentsDisp counts down before signalling the sub-menu manager; it is
	/// refilled to 0.1 after each use.
	/// </summary>
	float Wait = 0.1f;

	public string SubMenuFlag = "Off";
	/// <summary>
	/// 0 idle, 1 panel opening (SubMenuFrameDisp), 2 waiting to show contents
	/// (SubMenuContentsDisp), 3 contents handed over; Update only acts on 1 and 2.
	/// </summary>
	public int SubMenuFrameDispFlag = 0;
	/// <summary>
	/// BackProcess reads these: 1 means the first sub-menu level is showing and 2 a deeper one; a
	/// back step from 1 closes the panel.
	/// </summary>
	public int StoryMenuHierarchy = 0;
	public int FreeMenuHierarchy = 0;
	public int SurvivlaMenuHierarchy = 0;
	public int OptionMenuHierarchy = 0;

	/// <summary>
	/// Sprite arrays indexed by offsets held in GameManager, so the order of the loaded sprites
	/// decides which image each index shows.
	/// </summary>
	Sprite[] MainMenu;
	Sprite[] StoryMenu;
	Sprite[] OptionMenu;
	int TitleAnimIndex = 0;
	int TitleAnimationRate = 8;
	/// <summary>
	/// Frame counter for TitleAnimation; it climbs to TitleAnimationRate before the sprite index
	/// advances.
	/// </summary>
	int w = 0;
	#endregion


	#region fade

	float fadeOutTime = 0.5f;
	float fadeOutTime2 = 0.2f;
	float fadeInTime = 0.1f;
	float fadeInTime2 = 0.3f;
	/// <summary>
	/// InRemainTime drives the panel fade-in, InRemainTime2 the sub-menu title fade-in,
	/// InRemainTime3 the black fade-in and OutRemainTime the fade-outs.
	/// </summary>
	float InRemainTime;
	float InRemainTime2;
	float InRemainTime3;
	float OutRemainTime;
	float alphaValue = 0;
	float alphaValue2 = 0;

	float ScaleValueX = 0.25f;
	float ScaleValueY = 0.2f;
	/// <summary>
	/// 0 fade out the opening black cover, 1 idle, 2 fade to black then Free mode, 3 fade to black
	/// then Record, 9 fade out the sub-menu layers.
	/// </summary>
	int fadeFlag = 0;
	/// <summary>
	/// Checked by Update separately from fadeFlag; when 1 it fades to black and opens the ranking
	/// page.
	/// </summary>
	public int fadeFlag_Ranking = 0;
	#endregion
	// Use this for initialization
	void Start()
	{
		// All references are resolved once here, and the rest of the class uses them without null
		// checks, so Start must run before any other method.
		DFM = FindObjectOfType(typeof(DebugFlagManager)) as DebugFlagManager;
		SC = FindObjectOfType(typeof(SceneController)) as SceneController;
		StoryMM = FindObjectOfType(typeof(StoryMenuManager)) as StoryMenuManager;
		OptionMM = FindObjectOfType(typeof(OptionMenuManager)) as OptionMenuManager;
		SM = FindObjectOfType(typeof(SaveManager)) as SaveManager;
		ADM = FindObjectOfType(typeof(AdManager)) as AdManager;

		Title = GameObject.Find("/Canvas2").transform.Find("Title").gameObject;
		Story = GameObject.Find("/Canvas").transform.Find("Story").gameObject;
		Free = GameObject.Find("/Canvas").transform.Find("Free").gameObject;
		Record = GameObject.Find("/Canvas").transform.Find("Record").gameObject;
		Option = GameObject.Find("/Canvas").transform.Find("Option").gameObject;

		NewGame = GameObject.Find("/Canvas2").transform.Find("NewGame").gameObject;
		Continue = GameObject.Find("/Canvas2").transform.Find("Continue").gameObject;
		SaveInfo = GameObject.Find("/Canvas2").transform.Find("SaveInfo").gameObject;
		Back = GameObject.Find("/Canvas2").transform.Find("Back").gameObject;

		Easy = GameObject.Find("/Canvas3").transform.Find("Easy").gameObject;
		Normal = GameObject.Find("/Canvas3").transform.Find("Normal").gameObject;
		Hard = GameObject.Find("/Canvas3").transform.Find("Hard").gameObject;

		BGM = GameObject.Find("/Canvas4").transform.Find("BGM").gameObject;
		SE = GameObject.Find("/Canvas4").transform.Find("SE").gameObject;
		EscapeRun = GameObject.Find("/Canvas4").transform.Find("EscRun").gameObject;
		ReName = GameObject.Find("/Canvas4").transform.Find("ReName").gameObject;
		Credit = GameObject.Find("/Canvas4").transform.Find("Credit").gameObject;

		FadeBlack = GameObject.Find("/CanvasFade").transform.Find("FadeBlack").gameObject;
		// The scene starts fully covered, and fadeFlag 0 in Update fades this cover away.
		FadeBlack.gameObject.SetActive(true);

		SubMenuTitle = GameObject.Find("/Canvas2").transform.Find("SubMenuTitle").gameObject;
		SubMenuFrame = GameObject.Find("/Canvas2").transform.Find("SubMenuFrame").gameObject;
		SubMenuFrame2 = GameObject.Find("/Canvas2").transform.Find("SubMenuFrame2").gameObject;
		BG2 = GameObject.Find("/Canvas2").transform.Find("BG2").gameObject;
		FrameScale = SubMenuFrame.transform.localScale;

		// Both panel timers use the 0.1 s fade, the black fade-in uses 0.3 s, and the opening
		// fade-out uses 0.5 s.
		InRemainTime = fadeInTime;
		InRemainTime2 = fadeInTime;
		InRemainTime3 = fadeInTime2;
		OutRemainTime = fadeOutTime;
		MainMenu = Resources.LoadAll<Sprite>("UI/MainMenu/");
		StoryMenu = Resources.LoadAll<Sprite>("UI/StoryMenu/");
		OptionMenu = Resources.LoadAll<Sprite>("UI/Option/");

		_Story = Story.GetComponent<Image>();
		_Free = Free.GetComponent<Image>();
		_Record = Record.GetComponent<Image>();
		_Option = Option.GetComponent<Image>();
		_FadeBlack = FadeBlack.GetComponent<Image>();

		_SubMenuTitle = GameObject.Find("/Canvas2").transform.Find("SubMenuTitle").GetComponent<Image>();
		_SubMenuFrame = GameObject.Find("/Canvas2").transform.Find("SubMenuFrame").GetComponent<Image>();
		_SubMenuFrame2 = GameObject.Find("/Canvas2").transform.Find("SubMenuFrame2").GetComponent<Image>();
		_BG2 = GameObject.Find("/Canvas2").transform.Find("BG2").GetComponent<Image>();
		_GEVO = GameObject.Find("/Canvas9").transform.Find("Credit_GEVO").GetComponent<Text>();
		_XLN = GameObject.Find("/Canvas9").transform.Find("Credit_XLN").GetComponent<Text>();

		// Play2 is skipped when PlayFlag_BGM is already 1, so coming back to the menu does not
		// restart the track; any value other than the two strings leaves the music alone.
		if(SaveManager.BGM == "true")
		{
			if(AudioManager.PlayFlag_BGM == 0)
			{
				BgmManager.Instance.Play2(AudioManager.BGM_01);
				AudioManager.PlayFlag_BGM = 1;
			}

		}else if(SaveManager.BGM == "false")
		{
			BgmManager.Instance.Play3(AudioManager.BGM_01);
		}
		// Each visit to the menu resets the free mode selection to stage 1 on Easy before the save
		// data is prepared.
		SaveManager.FreeMode_Flag = 0;
		SaveManager.FreeMode_PlayStage = 1;
		SaveManager.FreeMode_GameLevel = "Easy";
		SM.FreeModeSelectSaveData(); 

		#region OnlineInitial

		if(SaveManager.Initial_flag == "Initial")
		{
			// RMO is only looked up on this path, so elsewhere in the class it is null.
			RMO = FindObjectOfType(typeof(RankingManagerOnline)) as RankingManagerOnline;
			RMO.InitialPlayerRecordGenerate();
		}

		#endregion OnlineInitial
		
		ADM.AdBannerDispON();
	}

	#region TitleAnimation
	/// <summary>
	/// With TitleAnimationRate 8, w counts 0 to 8, so each of the four frames stays for nine Update
	/// calls before the index advances and wraps to 0 after 3. With Sample_Rom set, the index is
	/// shifted by 4 into the next four sprites after TitleAnimNO.
	/// </summary>
	void TitleAnimation()
	{
		if(w < TitleAnimationRate)
		{
			w++;
		}else
		{
			TitleAnimIndex++;
			w = 0;
		}
		
		if(TitleAnimIndex >= 4)
		{
			TitleAnimIndex = 0;
		}
		if(DFM.Sample_Rom == true)
		{
			Title.GetComponent<Image>().sprite = MainMenu[TitleAnimIndex + GameManager.TitleAnimNO +4];
		}else
		{
			Title.GetComponent<Image>().sprite = MainMenu[TitleAnimIndex + GameManager.TitleAnimNO];
		}
		
	}
	#endregion


	/// <summary>
	/// Swaps the chosen button between its base sprite and an alternate one; with FlashSpeed 4 the
	/// alternate sprite shows while FlashCount is at most 4, and the cycle restarts once it passes
	/// 8. After three cycles (FlashEnd) the flash stops and either the panel opening or a black
	/// fade begins.
	/// </summary>
	void ButtonFlash()
	{
		

		if(SelectMode == "Story")
		{

			if(_Story.sprite == MainMenu[GameManager.StoryNO] 
				 && FlashCount <= FlashSpeed)
			{
				_Story.sprite = MainMenu[GameManager.StoryNO + 1];
			}
			if(_Story.sprite == MainMenu[GameManager.StoryNO + 1]
				 && FlashCount > FlashSpeed)
			{
				_Story.sprite = MainMenu[GameManager.StoryNO];
			}
			if(FlashCount > FlashSpeed *2)
			{
				FlashCount = 0;
				FlashEndCounter++;
			}

			FlashCount++;

			if(FlashEndCounter >= FlashEnd)
			{
				FlashFlag = 0;
				FlashCount = 0;
				FlashEndCounter = 0;

				// Hands control to SubMenuFrameDisp through Update.
				SubMenuFrameDispFlag = 1;
				SubMenuFrame.gameObject.SetActive(true);
				SubMenuFrame2.gameObject.SetActive(true);
				SubMenuTitle.gameObject.SetActive(true);
				SubMenuTitle.GetComponent<Image>().sprite = StoryMenu[GameManager.SM_TitleNO];
			}
		}else if( SelectMode == "Free")
		{

			if(_Free.sprite == MainMenu[GameManager.FreeNO] 
				 && FlashCount <= FlashSpeed)
			{
				// The Free button's alternate sprite sits two places after its base, unlike the
				// other buttons, which use the next sprite.
				_Free.sprite = MainMenu[GameManager.FreeNO + 2];
			}
			if(_Free.sprite == MainMenu[GameManager.FreeNO + 2]
				 && FlashCount > FlashSpeed)
			{
				_Free.sprite = MainMenu[GameManager.FreeNO];
			}
			if(FlashCount > FlashSpeed *2)
			{
				FlashCount = 0;
				FlashEndCounter++;
			}

			FlashCount++;

			if(FlashEndCounter >= FlashEnd)
			{
				FlashFlag = 0;
				FlashCount = 0;
				FlashEndCounter = 0;
				
				SubMenuTitle.GetComponent<Image>().sprite = MainMenu[GameManager.FreeNO];
				FadeBlack.gameObject.SetActive(true);
				// Update now fades to black and then calls SC.FreeModeSelector.
				fadeFlag = 2;
			}
		}else if( SelectMode == "Record")
		{

			if(_Record.sprite == MainMenu[GameManager.MM_RecordNO] 
				 && FlashCount <= FlashSpeed)
			{
				_Record.sprite = MainMenu[GameManager.MM_RecordNO + 1];
			}
			if(_Record.sprite == MainMenu[GameManager.MM_RecordNO + 1]
				 && FlashCount > FlashSpeed)
			{
				_Record.sprite = MainMenu[GameManager.MM_RecordNO];
			}
			if(FlashCount > FlashSpeed *2)
			{
				FlashCount = 0;
				FlashEndCounter++;
			}

			FlashCount++;

			if(FlashEndCounter >= FlashEnd)
			{
				FlashFlag = 0;
				FlashCount = 0;
				FlashEndCounter = 0;
				
				SubMenuTitle.GetComponent<Image>().sprite = MainMenu[GameManager.MM_RecordNO];
				FadeBlack.gameObject.SetActive(true);
				// Update now fades to black and then calls SC.RecordSelector.
				fadeFlag = 3;
			}
		}else if(SelectMode == "Option")
		{

			if(_Option.sprite == MainMenu[GameManager.OptionNO] 
				 && FlashCount <= FlashSpeed)
			{
				_Option.sprite = MainMenu[GameManager.OptionNO + 1];
			}
			if(_Option.sprite == MainMenu[GameManager.OptionNO + 1]
				 && FlashCount > FlashSpeed)
			{
				_Option.sprite = MainMenu[GameManager.OptionNO];
			}
			if(FlashCount > FlashSpeed *2)
			{
				FlashCount = 0;
				FlashEndCounter++;
			}

			FlashCount++;

			if(FlashEndCounter >= FlashEnd)
			{
				FlashFlag = 0;
				FlashCount = 0;
				FlashEndCounter = 0;

				SubMenuFrameDispFlag = 1;
				SubMenuFrame.gameObject.SetActive(true);
				SubMenuFrame2.gameObject.SetActive(true);
				SubMenuTitle.gameObject.SetActive(true);
				SubMenuTitle.GetComponent<Image>().sprite = OptionMenu[GameManager.OM_TitleNO];
			}	
		}

		// Runs on every flash frame, whichever mode is selected, so BG2 is active before the panel
		// or black fade starts.
		BG2.gameObject.SetActive(true);

	}
	

	
	
	/// <summary>
	/// Turns the remaining fade times into alphas: with InRemainTime at 0.05 of 0.1, alphaValue is
	/// 0.5. The frame is drawn at 1.2 × alpha / 2, so it tops out at 0.6, while BG2 and the title
	/// use 1.2 × alpha. The credit texts fade the opposite way.
	/// </summary>
	public void SubMenuFrameDisp()
	{
		if(InRemainTime <= 0)
		{
			InRemainTime = 0;
		}

		alphaValue = 1 - (InRemainTime / fadeInTime);
		
		alphaValue2 = 1 - (InRemainTime2 / fadeInTime);
		
		
		Color a = _SubMenuFrame.color;
		a.a = (alphaValue + (alphaValue * 0.2f))/2;
		_SubMenuFrame.color = a;//Sub white
		_SubMenuFrame2.color = a;
		

		Color c = _BG2.color;
		c.a = alphaValue + (alphaValue * 0.2f);
		_BG2.color = c;//Sub BG2
		
		Color b = _GEVO.color;
		b.a = 1 - alphaValue;
		_GEVO.color = b;//GEVO
		_XLN.color = b ;//XLN

		Color d = _SubMenuTitle.color;
		d.a = alphaValue2 + (alphaValue2 * 0.2f);
		_SubMenuTitle.color = d;//タイトル


		//Image動的スケール変更
        if(alphaValue>=0.2f)
        {
			FrameScale.y += ScaleValueY;
			if(FrameScale.y >= 1.0f)
			{
				FrameScale.y = 1.0f;
			}
			if(FrameScale.y >= 0.5)
			{
				FrameScale.x += ScaleValueX;
			}
			if(FrameScale.x >= 1)
			{
				FrameScale.x = 1;
			}
			SubMenuFrame.transform.localScale = FrameScale;
        }
		

		// The panel is done only when both timers have run out and the width is full; the timers
		// are refilled so the next opening starts from zero alpha.
		if(InRemainTime <= 0 &&  FrameScale.x >= 1 && InRemainTime2 <= 0)
		{				
			SubMenuFrameDispFlag = 2;
			InRemainTime = fadeInTime;
			InRemainTime2 = fadeInTime;
		}
	}
	
	/// <summary>
	/// Counts Wait down by the frame time, then sets the chosen manager's step flag to 1 and moves
	/// SubMenuFrameDispFlag to 3 so Update stops calling this.
	/// </summary>
	void SubMenuContentsDisp()
	{
		if(SelectMode == "Story")
		{
			if(Wait <= 0)
			{
				StoryMM.SubMenuStepFlag = 1;
				SubMenuFrameDispFlag = 3;
				Wait = 0.1f;
			}else
			{
				Wait -= Time.deltaTime;
			}
			
		}else if(SelectMode == "Free")
		{
			
			
		}else if(SelectMode == "Survival")
		{
			
			
		}else if(SelectMode == "Option")
		{
			if(Wait <= 0)
			{
				OptionMM.OPSubMenuStepFlag = 1;
				SubMenuFrameDispFlag = 3;
				Wait = 0.1f;
			}else
			{
				Wait -= Time.deltaTime;
			}
			
		}
	}
	
	public void BackProcess()
	{
		if(SelectMode == "Story")
		{
			// Back from the first level hides its buttons, clears the selection and flags, and
			// restores the credit texts at once. Starting OutRemainTime at 0.2 while FadeOutBG2
			// divides by 0.5 makes the panel fade begin at alpha 0.4, not 1.
			if(StoryMenuHierarchy == 1)
			{
				NewGame.gameObject.SetActive(false);
				Continue.gameObject.SetActive(false);
				SaveInfo.gameObject.SetActive(false);
				Back.gameObject.SetActive(false);
				SelectMode = "";
				SubMenuFlag = "Off";
				SubMenuFrameDispFlag = 0;
				StoryMenuHierarchy = 0;
				StoryMM.SubMenuStepFlag = 0;
				Color a = _GEVO.color;
				a.a = 1;
				_GEVO.color = a;//GEVO
				_XLN.color = a ;//XLN
				OutRemainTime = fadeOutTime2;
				fadeFlag = 9;
			}
			// The level 1 branch sets the counter to 0 just before, so this check cannot also run
			// in the same call.
			if(StoryMenuHierarchy == 2)
			{
				Easy.gameObject.SetActive(false);
				Normal.gameObject.SetActive(false);
				Hard.gameObject.SetActive(false);
				NewGame.gameObject.SetActive(true);
				Continue.gameObject.SetActive(true);
				SaveInfo.gameObject.SetActive(true);
				// Continue is tinted grey when no saved stage exists (StartStage 0).
				if(SaveManager.StartStage == 0)
				{
					Continue.GetComponent<Image>().color = new Color(0.4f,0.4f,0.4f);
				}
				StoryMenuHierarchy = 1;
				StoryMM.SubMenuStepFlag = 0;
				
			}
		}
		// The Story level 1 branch empties SelectMode, so this Option branch never runs in the
		// same call as it.
		if(SelectMode == "Option")
		{
			if(OptionMenuHierarchy == 1)
			{
				BGM.gameObject.SetActive(false);
				SE.gameObject.SetActive(false);
				EscapeRun.gameObject.SetActive(false);
				ReName.gameObject.SetActive(false);
				Credit.gameObject.SetActive(false);
				Back.gameObject.SetActive(false);
				SelectMode = "";
				SubMenuFlag = "Off";
				SubMenuFrameDispFlag = 0;
				OptionMenuHierarchy = 0;
				OptionMM.OPSubMenuStepFlag = 0;
				Color b = _GEVO.color;
				b.a = 1;
				_GEVO.color = b;//GEVO
				_XLN.color = b ;//XLN
				OutRemainTime = fadeOutTime2;
				fadeFlag = 9;
			}
			if(OptionMenuHierarchy == 2)
			{
				print("-------------　　未使用！！　　　-------------");
				BGM.gameObject.SetActive(true);
				SE.gameObject.SetActive(true);
				EscapeRun.gameObject.SetActive(true);
				ReName.gameObject.SetActive(true);
				Credit.gameObject.SetActive(true);
				OptionMenuHierarchy = 1;
				OptionMM.OPSubMenuStepFlag = 0;
			}
		}
	}

	/// <summary>
	/// The alpha is the remaining share of 0.5 s: 0.25 s left gives 0.5. Negative time is clamped
	/// to 0.
	/// </summary>
	void FadeOut()
	{
		float h =OutRemainTime/fadeOutTime;
		if(h<=0)
		{
			h = 0;
		}
		Color f = _FadeBlack.color;
		f.a = h;
		_FadeBlack.color = f;
	}

	void FadeIn()
	{
		// Clamping the timer lets the alpha land exactly on 1, which Update checks with ==.
		if(InRemainTime3 <= 0)
		{
			InRemainTime3 = 0;
		}
		float j = 1 - (InRemainTime3/fadeInTime2);
		Color e = _FadeBlack.color;
		e.a = j;
		_FadeBlack.color = e;
	}

	/// <summary>
	/// Applies one shrinking alpha to BG2, the title and both frames so they vanish together.
	/// </summary>
	void FadeOutBG2()
	{
		float h =OutRemainTime/fadeOutTime;
		if(h<=0)
		{
			h = 0;
		}
		Color f = _BG2.color;
		f.a = h;
		_BG2.color = f;
		_SubMenuTitle.color = f;
		_SubMenuFrame.color = f;
		_SubMenuFrame2.color = f;
	}
	// Update is called once per frame
	void Update()
	{
		TitleAnimation();

		// These colours are read before this frame's fade runs, so each state change reacts to the
		// alpha set on the previous frame.
		Color a = _FadeBlack.color;
		Color b = _BG2.color;
		
		
		if(fadeFlag == 0)
		{
			OutRemainTime -= Time.deltaTime;
			FadeOut();
			if(a.a <= 0)
			{
				// The black image is disabled once transparent so it no longer covers the menu.
				fadeFlag = 1;
				FadeBlack.gameObject.SetActive(false);
			}
		}
		if(fadeFlag == 2)
		{
			InRemainTime3 -= Time.deltaTime;
			FadeIn();
			if(a.a == 1)
			{
				InRemainTime3 = fadeInTime2;
				fadeFlag = 1;
				SaveManager.Ranking_Flag = 0;
				SC.FreeModeSelector();
			}
		}
		if(fadeFlag == 3)
		{
			InRemainTime3 -= Time.deltaTime;
			FadeIn();
			if(a.a == 1)
			{
				InRemainTime3 = fadeInTime2;
				fadeFlag = 1;
				SC.RecordSelector();
			}
		}
		// Activates the black image itself, since nothing else here enables it for this path.
		if(fadeFlag_Ranking == 1)
		{
			FadeBlack.gameObject.SetActive(true);
			InRemainTime3 -= Time.deltaTime;
			FadeIn();
			if(a.a == 1)
			{
				InRemainTime3 = fadeInTime2;
				SC.RankingPage();
			}
		}
		
		
		if(fadeFlag == 9)
		{
			OutRemainTime -= Time.deltaTime;
			FadeOutBG2();
			if(b.a <= 0)
			{
				fadeFlag = 1;
				SubMenuTitle.gameObject.SetActive(false);
				SubMenuFrame.gameObject.SetActive(false);
				SubMenuFrame2.gameObject.SetActive(false);
				BG2.gameObject.SetActive(false);

			}
		}

		if(FlashFlag == 1)
		{		
			ButtonFlash();
		}
		if(SubMenuFrameDispFlag == 1)
		{
			
			InRemainTime -= Time.deltaTime;
			// alphaValue here holds the previous frame's value, so the sub-menu title only starts
			// fading in after the frame has passed 0.6.
			if(alphaValue >= 0.6)
			{
				InRemainTime2 -= Time.deltaTime;
			}
			
			
			SubMenuFrameDisp();
		}
		if(SubMenuFrameDispFlag == 2)
		{
			SubMenuContentsDisp();
		}
	}
}
