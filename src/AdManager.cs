/*
 * Wraps the ad system's banner and rewarded-video components, which it finds in the scene by
 * object name. Start caches the banner component, and the first Update registers this object as
 * the target for rewarded-video callbacks. MovieRewardCallback passes playback results on to
 * ResultMenuManager. Finish grants the reward, Failure and any unlisted status report failure, and
 * Prepare, Start and Close do nothing.
 */
using System.Collections;
using UnityEngine;

public class AdManager : MonoBehaviour {

	private ResultMenuManager ResultMM;

	//バナー
	private AdfurikunUtility auBanner;

	//広告システムが格納されたobject
	private GameObject Adfurikun = null;

	/// <summary>
	/// Banner slot index used for both show and hide; nothing in this class changes it from 0.
	/// </summary>
	int index = 0;
	int test_num;
	private enum SCENE_STATE
	{
		MAIN,
		QUIT_WAIT,
		QUIT,
		END
	}
	private SCENE_STATE sceneState;
	bool initialized = false;

	// Use this for initialization
	void Start () {

		//広告システムが格納されたobjectを取得
		Adfurikun = GameObject.Find ("AdfurikunUtility").gameObject;
		//バナー広告コンポーネントを取得
		auBanner = Adfurikun.GetComponent <AdfurikunUtility> ();
	}

	/// <summary>
	/// バナー広告
	/// </summary>
	//表示
	public void AdBannerDispON () {
		auBanner.showBannerAd(index);
	}
	//非表示
	public void AdBannerDispOFF () {
		auBanner.hideBannerAd(index);
	}
	/// <summary>
	/// アドセンス動画
	/// </summary>
	//動画CMを再生する
	public void PushAdsense () {
		GameObject adfurikunMovieReward = GameObject.Find ("AdfurikunMovieRewardUtility");
		AdfurikunMovieRewardUtility adMovieReward = adfurikunMovieReward.GetComponent <AdfurikunMovieRewardUtility> ();
		//	動画CM再生
		adMovieReward.playMovieReward ();
	}
	//	報酬型動画再生完了時コールバック
	private void MovieRewardCallback (System.Collections.ArrayList vars) {
		// vars holds the status, app and ad in that order, and the status int is cast to the movie
		// status enum for the switch.
		int status = (int)vars [0];
		string app = (string)vars [1];
		string ad = (string)vars [2];
		switch ((AdfurikunMovieRewardUtility.ADF_MovieStatus)status) {
		case AdfurikunMovieRewardUtility.ADF_MovieStatus.Prepare:
			// 動画再生準備完了
			break;
		case AdfurikunMovieRewardUtility.ADF_MovieStatus.Start:
			// 動画再生開始
			break;
		case AdfurikunMovieRewardUtility.ADF_MovieStatus.Finish:
			// 動画再生終了(報酬条件クリア)
			ResultMM = FindObjectOfType (typeof(ResultMenuManager)) as ResultMenuManager;
			ResultMM.MovieRewardGet ();
			break;
		case AdfurikunMovieRewardUtility.ADF_MovieStatus.Failure:
			// 動画再生失敗
			ResultMM = FindObjectOfType (typeof(ResultMenuManager)) as ResultMenuManager;
			ResultMM.MovieRewardFailure ();
			break;
		case AdfurikunMovieRewardUtility.ADF_MovieStatus.Close:
			// 動画再生終了(報酬条件未クリア)
			break;
		default:
			ResultMM = FindObjectOfType (typeof(ResultMenuManager)) as ResultMenuManager;
			ResultMM.MovieRewardFailure ();
			break;
		}
	}
	// Update is called once per frame
	void Update ()
	{
		if(!initialized)
		{
			// Set first so that the callback registration runs only once, on the first frame after
			// Start.
			initialized = true;

			//アドセンス
			GameObject adfurikunMovieReward = GameObject.Find ("AdfurikunMovieRewardUtility");
			AdfurikunMovieRewardUtility adMovieReward = adfurikunMovieReward.GetComponent <AdfurikunMovieRewardUtility> ();
			//	動画視聴完了時の報酬付与用コールバック設定
			adMovieReward.setMovieRewardSrcObject (this.gameObject);
		}

		switch(sceneState)
		{
		case SCENE_STATE.MAIN:
			break;
		// Each quit state lasts one frame: QUIT_WAIT becomes QUIT, then END, which stays.
		case SCENE_STATE.QUIT_WAIT:
			sceneState = SCENE_STATE.QUIT;
			break;
		case SCENE_STATE.QUIT:
			sceneState = SCENE_STATE.END;
			break;
		case SCENE_STATE.END:
			break;
		}

	}
}
