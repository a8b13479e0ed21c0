/*
 * Holds global audio settings as statics that other code reads: BGM track names, sound-effect
 * handles and on/off flags. Start loads each effect through AudioCenter, stores the returned ids
 * in SE_00 to SE_12, and copies any saved "false" settings into the flags. The toggle methods keep
 * the AudioManager flags and the SaveManager strings in step, and the BGM toggles also resume or
 * pause BgmManager.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class AudioManager : MonoBehaviour {

	public static string BGM_00		= "iPhone_Revised";
	public static string BGM_01		= "DS_01_mainmenu";
	public static string BGM_02		= "DS_02_asylum";
	public static string BGM_03		= "DS_03_sewer";
	public static string BGM_04		= "DS_04_town";
	public static string BGM_06		= "DS_06_harbor";
	public static string BGM_07		= "DS_07_stagecomplete";
	public static string BGM_08		= "DS_08_gameover";
	public static string BGM_09		= "DS_09_credits";
	public static string BGM_10		= "DS_10_chase";

	/// <summary>
	/// Start fills these from AudioCenter.loadSound. Until then they hold 0, and SE_00 is set to 0
	/// explicitly.
	/// </summary>
	public static int SE_00		= 0;
	public static int SE_01;
	public static int SE_02;
	public static int SE_03;
	public static int SE_04;
	public static int SE_05;
	public static int SE_06;
	public static int SE_07;
	public static int SE_08;
	public static int SE_09;
	public static int SE_10;
	public static int SE_11;
	public static int SE_12;

	public static bool BGM		= true;
	public static bool SE		= true;
	public static int PlayFlag_BGM	= 0;

	// Use this for initialization
	void Start () {

		SE_00	= AudioCenter.loadSound("button01");
		SE_01	= AudioCenter.loadSound("button02");
		SE_02	= AudioCenter.loadSound("caught");
		SE_03	= AudioCenter.loadSound("ding");
		SE_04	= AudioCenter.loadSound("exclamation");
		SE_05	= AudioCenter.loadSound("exit");
		SE_06	= AudioCenter.loadSound("message");
		SE_07	= AudioCenter.loadSound("netgun");
		SE_08	= AudioCenter.loadSound("powerup");
		SE_09	= AudioCenter.loadSound("powerup_collect");
		SE_10	= AudioCenter.loadSound("psychicterror");
		SE_11	= AudioCenter.loadSound("slowdown");
		SE_12	= AudioCenter.loadSound("teleport");

		// Only the exact string "false" turns a flag off. Any other saved value, including null or
		// empty, leaves the default of true.
		if (SaveManager.BGM == "false") {
			AudioManager.BGM = false;
		}
		if (SaveManager.SE == "false") {
			AudioManager.SE = false;
		}
	}
	
	public void BgmON(){

		AudioManager.BGM = true;

		SaveManager.BGM = "true";

		BgmManager.Instance.RePlay();
	}
	public void BgmOFF(){

		AudioManager.BGM = false;

		SaveManager.BGM = "false";

		BgmManager.Instance.Pause();
	}
	public void SeON(){

		SaveManager.SE = "true";

		AudioManager.SE = true;
	}
	public void SeOFF(){

		SaveManager.SE = "false";

		AudioManager.SE = false;
	}




}
