/*
 * Drives the free-mode screen's black fade overlay. On start it loads free-mode data, sets
 * background music from the saved setting, hides the banner ad and begins fading the overlay out.
 * The public fadeFlag selects what Update does: 0 fades out, 1 is idle, and 2 or 3, set from
 * elsewhere, fade back to black, save the selection and load the main menu or the play scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class FreeModeManager : MonoBehaviour {

	SaveManager SM;
	SceneController SC;
	AdManager ADM;
	/// <summary>
	/// フェードブラック
	/// </summary>
	private GameObject FadeBlack;
	/// <summary>
	/// 親
	/// </summary>
	private GameObject CanvasFade;
	/// <summary>
	/// FadeBlack Image
	/// </summary>
	Image _FadeBlack;
	/// <summary>
	/// FadeInな時間を数えてる
	/// </summary>
	float InRemainTime;
	/// <summary>
	/// FadeOutな時間を数えてる
	/// </summary>
	float OutRemainTime;
	/// <summary>
	/// フェードタイム
	/// </summary>
	float fadeOutTime = 0.5f;
	float fadeInTime = 0.3f;
	/// <summary>
	/// フェードしてるか
	/// </summary>
	public int fadeFlag;


	// Use this for initialization
	void Start () 
	{
		SM = FindObjectOfType(typeof(SaveManager)) as SaveManager;
		SC = FindObjectOfType(typeof(SceneController)) as SceneController;
		ADM = FindObjectOfType(typeof(AdManager)) as AdManager;
		
		CanvasFade = GameObject.Find("/CanvasFade").gameObject;
		FadeBlack = CanvasFade.transform.Find ("FadeBlack").gameObject;
		FadeBlack.gameObject.SetActive(true);
		_FadeBlack = FadeBlack.GetComponent<Image>();
		InRemainTime = fadeInTime;
		OutRemainTime = fadeOutTime;

		SM.FreeModeLoadData();

		// The setting is a string, and only "true" starts music, and only when no track is flagged
		// as playing, so returning to this screen keeps the current track.
		if(SaveManager.BGM == "true")
		{
			if(AudioManager.PlayFlag_BGM == 0)
			{
				BgmManager.Instance.Play2(AudioManager.BGM_01);
				AudioManager.PlayFlag_BGM = 1;
			}
		}
		else if(SaveManager.BGM == "false")
		{
			//明示的に止める
			BgmManager.Instance.Play3(AudioManager.BGM_01);
		}
		ADM.AdBannerDispOFF();
	}

	/// <summary>
	/// Fade out.
	/// </summary>
	private void FadeOut()
	{
		// Alpha follows the remaining time: 0.25 s left of 0.5 gives 0.5.
		float time = OutRemainTime / fadeOutTime;
		//黒の透明度をFadeOut
		if(time <= 0)
		{
			time = 0;
		}
		
		var fadeColor = _FadeBlack.color;
		fadeColor.a = time;
		_FadeBlack.color = fadeColor;
		
	}

	private void FadeIn()
	{
		if(InRemainTime <= 0)
		{
			InRemainTime = 0;
		}
		// Rises towards opaque: 0.15 s left of 0.3 gives 1 - 0.5 = 0.5, and the clamp at zero
		// yields exactly 1.0, which the == 1 checks in Update depend on.
		float time = 1.0f - InRemainTime / fadeInTime;
		//黒の透明度をFadeIn
		var fadeColor = _FadeBlack.color;
		fadeColor.a = time;
		_FadeBlack.color = fadeColor;
		
	}
	
	
	// Update is called once per frame
	void Update () 
	{
		// The colour is read before this frame's fade step, so each finish check sees the previous
		// frame's alpha and acts one frame later.
		var fadeColor = _FadeBlack.color;

		if(fadeFlag == 0)
		{
			OutRemainTime -= Time.deltaTime;
			FadeOut();
			if(fadeColor.a <= 0)
			{
				fadeFlag = 1;
				FadeBlack.gameObject.SetActive(false);
			}
		}

		//右移動
		if(fadeFlag == 2)
		{
			FadeBlack.gameObject.SetActive(true);
			InRemainTime -= Time.deltaTime;
			FadeIn();
			if(fadeColor.a == 1)
			{
				SaveManager.Ranking_Flag = 0;
				SM.FreeModeSelectSaveData();
				SC.BackToMainMenu();
			}
		}
		//右上移動
		if(fadeFlag == 3)
		{
			FadeBlack.gameObject.SetActive(true);
			InRemainTime -= Time.deltaTime;
			FadeIn();
			if(fadeColor.a == 1)
			{
				SaveManager.Ranking_Flag = 0;
				// Clearing this flag lets the play scene start its BGM again.
				AudioManager.PlayFlag_BGM = 0;
				SM.FreeModeSelectSaveData();
				SC.FreeModePlayScene();
			}
		}
	}
}
