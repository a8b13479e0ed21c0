/*
 * Handles entry of the player name in two scenes. In Name_Entry, Update loads saved user info and
 * creates a uuid if there is none. It then goes straight to MainMenu if a name is saved, or
 * otherwise fades the black cover out to show the form; Go_Button saves the name and fades to
 * black before loading MainMenu. In MainMenu the form is a rename window that fades in quickly and
 * is closed through OptionMenuManager. fadeFlag holds the stage shared by these methods.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System;
using System.Text;

public class NameEntryManager : MonoBehaviour {

	private SaveManager SM;
	private RankingManagerOnline RMO;
	private OptionMenuManager OMM;

	private GameObject FadeBlack;
	private GameObject FadeBlack2;
	private GameObject inputfield;

	private GameObject Text1;
	private GameObject Text2;
	private GameObject Text3;
	private GameObject Text4;
	private GameObject Text5;
	private GameObject Back;
	public  Button Go;

	private Image _FadeBlack;
	private Image _FadeBlack2;

	private Text _Text1;
	private Text _Text2;
	private Text _Text3;
	private Text _Text4;
	private Text _Text5;

	private InputField YourName;

	private float InRemainTime;
	private float OutRemainTime;

	private int fadeFlag;
	private string sceneName;
	private float fadeOutTime = 0.8f;
	private float fadeInTime  = 0.7f;
	private float fadeInTime2 = 0.15f;
	
	void Start () {

		sceneName = SceneManager.GetActiveScene().name;

		SM = ( SaveManager ) FindObjectOfType( typeof ( SaveManager ) );
		RMO  = ( RankingManagerOnline ) FindObjectOfType( typeof ( RankingManagerOnline ) );

		FadeBlack     = GameObject.Find("/CanvasFade").transform.Find("FadeBlack").gameObject;
		FadeBlack2     = GameObject.Find("/NameEntry").transform.Find("FadeBlack").gameObject;

		inputfield   = GameObject.Find("/NameEntry").transform.Find("InputField").gameObject;

		Text1       = GameObject.Find("/NameEntry").transform.Find("Text1").gameObject;
		Text2       = GameObject.Find("/NameEntry").transform.Find("Text2").gameObject;
		Text3       = GameObject.Find("/NameEntry").transform.Find("Text3").gameObject;
		Text4       = GameObject.Find("/NameEntry").transform.Find("Text4").gameObject;
		Text5       = GameObject.Find("/NameEntry").transform.Find("Text5").gameObject;
		Back        = GameObject.Find("/NameEntry").transform.Find("Back").gameObject;

		YourName     = inputfield.GetComponent<InputField>();
		_Text1       = Text1.GetComponent<Text>();
		_Text2       = Text2.GetComponent<Text>();
		_Text3       = Text3.GetComponent<Text>();
		_Text4       = Text4.GetComponent<Text>();
		_Text5       = Text5.GetComponent<Text>();

		// Each scene uses its own black Image. MainMenu also overwrites fadeInTime, so FadeIn
		// divides by 0.15 instead of 0.7.
		if(sceneName == "Name_Entry"){
			_FadeBlack = FadeBlack.GetComponent<Image>();
			InRemainTime  = fadeInTime;
			FadeBlack.gameObject.SetActive(true);

		} else if(sceneName == "MainMenu"){
			_FadeBlack    = FadeBlack2.GetComponent<Image>();
			InRemainTime  = fadeInTime2;
			fadeInTime    = fadeInTime2;
			FadeBlack2.gameObject.SetActive(true);
			Back.gameObject.SetActive(true);
			Text3.gameObject.SetActive(false);
		}


		Text5.gameObject.SetActive(false);
		OutRemainTime = fadeOutTime;

		// Go stays disabled until Input_user_name accepts the text.
		Go.interactable = false;

		if(SaveManager.user_name != string.Empty){
			YourName.text = SaveManager.user_name;
		}

		_Text1.text = LanguageList.Name_Entry_001;
		_Text2.text = LanguageList.Name_Entry_002;
		_Text3.text = LanguageList.Name_Entry_003;
		_Text4.text = LanguageList.Name_Entry_004;

		if(LanguageList.Alert_Type_Setting_On == "English"){
			
			_Text1.fontStyle = FontStyle.Bold;

			_Text2.fontSize = 40 + LanguageList.Name_Entry_size1;
			_Text3.fontSize = 40 + LanguageList.Name_Entry_size1;
			_Text4.fontSize = 40 + LanguageList.Name_Entry_size1;
			_Text5.fontSize = 45 + LanguageList.Name_Entry_size2;
		}
	}

	private void FadeOut()
	{

		float alpha = (OutRemainTime / fadeOutTime);

		if(alpha <= 0.0f){
			alpha	   = 0.0f;

		}
		Color color = _FadeBlack.color;
		color.a = alpha;
		_FadeBlack.color = color;

	}

	private void FadeIn()
	{

		if(InRemainTime <= 0.0f){
			InRemainTime   = 0.0f;
		}

		float alpha = 1f - (InRemainTime / fadeInTime);
		Color color = _FadeBlack.color;
		color.a = alpha;
		_FadeBlack.color = color;

	}

	void Create_uuid(){


		SM.Load_user_info();
		string tmp = SaveManager.uuid;

		if(tmp != string.Empty){


		} else {

			// Format N gives 32 hex digits with no hyphens.
			tmp = Guid.NewGuid().ToString("N");
			SaveManager.uuid = tmp;

			SaveManager.Initial_flag = "Initial";

			SM.Save_user_info();

			// Setting 1 lets Update run its name check in the same frame.
			fadeFlag = 1;

		}

	}

	public void Input_user_name(){

		// Checks work on Shift_JIS bytes, so the 14 byte limit allows 14 one-byte or 7 two-byte
		// characters.
		Encoding enc =Encoding.GetEncoding("shift_jis");
		byte[] bs = enc.GetBytes(YourName.text);

		int FlagA = 0;
		int FlagB = 0;
		int FlagC = 0;

		// FlagB counts 0x20 bytes and FlagC counts 0x81 0x40 pairs, skipping the second byte; any
		// other byte sets FlagA to -900. A name made only of these counts as blank: two spaces
		// give 0 + 2 = 2 > 0 and are rejected, while two spaces plus a letter give -900 + 2 = -898
		// and pass.
		for (int i = 0; i < bs.Length; i++) {


			if(Convert.ToString(bs[i], 16)=="20"){
				FlagB = FlagB +1;
			} else if(Convert.ToString(bs[i], 16)=="81" && i + 1 < bs.Length && Convert.ToString(bs[i+1], 16)=="40"){
				FlagC = FlagC +1;
				i++;

			} else {
				FlagA = - 900;
			}
			
		}

		FlagA = FlagA + FlagB + FlagC*2;

		if(FlagA > 0){

			Text5.gameObject.SetActive(true);
			_Text5.text = LanguageList.Name_Entry_005;
			Go.interactable = false;

		} else if(bs.Length > 14){

			Text5.gameObject.SetActive(true);
			_Text5.text = LanguageList.Name_Entry_006;
			Go.interactable = false;

		} else if(YourName.text == string.Empty){
			
			// Empty text yields no bytes, so FlagA is 0 and the length check passes; it is caught
			// only here.
			Text5.gameObject.SetActive(true);
			_Text5.text = LanguageList.Name_Entry_005;
			Go.interactable = false;

		} else {

			RMO.YourReName = YourName.text;

			Text5.gameObject.SetActive(false);
			Go.interactable = true;
			// Update has no branch for fadeFlag 2, so any fade still running stops until Go_Button
			// sets 3.
			fadeFlag = 2;

		}

	}

	public void Go_Button(){

		SaveManager.user_name = YourName.text;

		SM.Save_user_info();

		if(sceneName == "MainMenu"){

			OMM = ( OptionMenuManager ) FindObjectOfType( typeof ( OptionMenuManager ) );
			OMM.ReNameWindowDsipOff();

		}else if(sceneName == "Name_Entry"){
			
			FadeBlack.gameObject.SetActive(true);
			fadeFlag = 3;

		}


	}
	
	void Update () {

		// Alpha is read before FadeIn or FadeOut changes it, so each end check sees the previous
		// frame's value and acts one frame later. FadeIn clamps its timer to 0, which makes alpha
		// exactly 1 for the == test.
		Color color = _FadeBlack.color;


		if(sceneName == "MainMenu" && fadeFlag == 0){
			InRemainTime  -= Time.deltaTime;
			FadeIn();

			if(color.a == 1.0f){
				fadeFlag = 1;
			}
		}

		if(sceneName == "Name_Entry"){

			if(fadeFlag == 0){
				SM.Load_user_info();
				if(SaveManager.uuid == string.Empty){
					Create_uuid();
				} else {
					fadeFlag = 1;
				}
			}

			if(fadeFlag == 1){

				if(SaveManager.user_name == string.Empty){
					OutRemainTime  -= Time.deltaTime;
					FadeOut();

					if(color.a <= 0.0f){
						FadeBlack.gameObject.SetActive(false);
					}
				} else {

					// A saved name means the entry form is skipped.
					SceneManager.LoadScene("MainMenu");
				}
			}

			if(fadeFlag == 3){
				InRemainTime  -= Time.deltaTime;
				FadeIn();

				if(color.a == 1.0f){
					SceneManager.LoadScene("MainMenu");
				}
			}
		}
	
	}


}
