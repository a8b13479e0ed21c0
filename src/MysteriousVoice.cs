/*
 * Drives a message box shown at stage start. Start picks its text by matching the active scene
 * name Stage_00A to Stage_16A, or in free mode replaces it with a stage-start banner. Other code
 * calls MsgBoxAnimation repeatedly to widen the box and then show the text, and
 * MsgBoxAnimationClose to hide the text and shrink the box. Scale, timer and sound flag are
 * fields, so each call continues from where the last one stopped.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class MysteriousVoice : MonoBehaviour {

	private IntroManager IM;
	private Movie01     MV01;
	private GameObject MsgBox;
	private GameObject Text;
	private Text _StartText;

	private Vector2 FrameScale = new Vector2();
	private float ScaleValueX  = 0.25f;

	private float StartTextAlpha = 0.0f;

	private float WaitTimer = 1.0f;
	private string sceneName;
	private int    SE_flag;

	void Start () {

		IM = ( IntroManager ) FindObjectOfType( typeof ( IntroManager ) );
		MV01 = ( Movie01 ) FindObjectOfType( typeof ( Movie01 ) );

		MsgBox     = GameObject.Find("/MysteriousVoice").transform.Find("MsgBox").gameObject;
		Text       = GameObject.Find("/MysteriousVoice").transform.Find("MysteriousText").gameObject;
		_StartText = Text.GetComponentInChildren<Text>();

		FrameScale   = MsgBox.transform.localScale;
		sceneName    = SceneManager.GetActiveScene().name;
		// The text is placed at y 660 plus an offset taken from LanguageList.
		_StartText.transform.localPosition = new Vector3 (0,660+LanguageList.Mysterious_text_pos_Y,0);


		if(sceneName == "Stage_00A"){
			_StartText.text = LanguageList.Mysterious_voice_000;
		}

		if(sceneName == "Stage_01A"){
			_StartText.text = LanguageList.Mysterious_voice_001;
		}

		if(sceneName == "Stage_02A"){
			_StartText.text = LanguageList.Mysterious_voice_002;
		}

		if(sceneName == "Stage_03A"){
			_StartText.text = LanguageList.Mysterious_voice_003;
		}

		if(sceneName == "Stage_04A"){
			_StartText.text = LanguageList.Mysterious_voice_004;
		}

		if(sceneName == "Stage_05A"){
			_StartText.text = LanguageList.Mysterious_voice_005;
		}

		if(sceneName == "Stage_06A"){
			_StartText.text = LanguageList.Mysterious_voice_006;
		}

		if(sceneName == "Stage_07A"){
			_StartText.text = LanguageList.Mysterious_voice_007;
		}

		if(sceneName == "Stage_08A"){
			_StartText.text = LanguageList.Mysterious_voice_008;
		}

		if(sceneName == "Stage_09A"){
			_StartText.text = LanguageList.Mysterious_voice_009;
		}

		if(sceneName == "Stage_10A"){
			_StartText.text = LanguageList.Mysterious_voice_010;
		}

		if(sceneName == "Stage_11A"){
			_StartText.text = LanguageList.Mysterious_voice_011;
		}

		if(sceneName == "Stage_12A"){
			_StartText.text = LanguageList.Mysterious_voice_012;
		}

		if(sceneName == "Stage_13A"){
			_StartText.text = LanguageList.Mysterious_voice_013;
		}

		if(sceneName == "Stage_14A"){
			_StartText.text = LanguageList.Mysterious_voice_014;
		}

		if(sceneName == "Stage_15A"){
			_StartText.text = LanguageList.Mysterious_voice_015;
		}

		if(sceneName == "Stage_16A"){
			_StartText.text = LanguageList.Mysterious_voice_016;
		}

		// This is checked after the scene match, so free mode replaces any stage line.
		if(SaveManager.FreeMode_Flag == 1){
			_StartText.text = "<size=35><b>STAGE "+SaveManager.FreeMode_PlayStage+"     START</b></size>";
			_StartText.alignment = TextAnchor.MiddleCenter;
		}
	
	}

	public void MsgBoxAnimation(){

		// SE_flag is never reset, so the sound plays on the first call only, even if the box is
		// closed and reopened.
		if(SE_flag == 0){
			if(AudioManager.SE == true){
				AudioCenter.playSound(AudioManager.SE_06);
			}

			SE_flag = 1;
		}

		// Width grows 0.25 per call; starting from 0, the 14th call gives 3.5, which is clamped to
		// 3.30. Only at full width is the text shown and the wait timer run down.
		FrameScale.x += ScaleValueX;

		if(FrameScale.x >= 3.30){
			FrameScale.x = 3.30f;
			if(!Text.activeSelf){
				Text.gameObject.SetActive(true);
			}
			WaitTimer -= Time.deltaTime;
		}


		MsgBox.transform.localScale = FrameScale;

		// After one second at full width in Stage_00A, the flags are set on this call and on every
		// later one.
		if(WaitTimer <= 0.0f && sceneName == "Stage_00A"){
			MV01.Movie1_Flag = 0;
			IM.Flag = 1;
		}

	}

	public void MsgBoxAnimationClose(){

		Text.gameObject.SetActive(false);

		FrameScale.x -= ScaleValueX;

		// The clamp keeps repeated close calls at 0 instead of going negative.
		if(FrameScale.x <= 0.0f){
			FrameScale.x = 0.0f;
		}

		MsgBox.transform.localScale = FrameScale;

		Debug.Log("------ 使ってたじゃん！！ -------- ( MysteriousVoice.cs ) ----");

	}

}
