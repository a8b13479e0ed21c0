/*
 * Applies the player-sight logic of the item version to a Key, setting Key_LookFlag: 2 shows the
 * key, 1 shows it vaguely and 0 hides it. Difficulty overrides the result: Easy always shows the
 * key and Hard removes the vague state.
 */
using UnityEngine;

public class PlayerEyeSightForKey : MonoBehaviour {

	GameManager GM;
	Key KEY;
	int STAY_Flag_Box, STAY_Flag_Cir, ENTER_Flag_Box;
	int EXIT_Flag_Box = 99, EXIT_Flag_Cir = 99;
	string GameLevel;
	Camera CameraSize;
	float CameraSizeMin;
	// Use this for initialization
	void Start () {
		GM = FindObjectOfType(typeof(GameManager)) as GameManager;
		// The Key is looked up by type, not by this object's name, so the script expects one Key
		// in the scene.
		KEY = FindObjectOfType (typeof(Key)) as Key;
		CameraSize = GameObject.Find("Main Camera").GetComponent<Camera>();
		CameraSizeMin=GM.CameraSizeDef;
		// Free mode takes its level from FreeMode_GameLevel. Story mode takes it from
		// Story_GameLevel.
		GameLevel_Setting();
	}
	private void OnTriggerExit2D(Collider2D collider)
	{
		if (collider.name == "Player_Eyesight_U" || collider.name == "Player_Eyesight_D" || collider.name == "Player_Eyesight_R" || collider.name == "Player_Eyesight_L") {
			EXIT_Flag_Box = 0;STAY_Flag_Box=0;ENTER_Flag_Box=0;
		} else if (collider.name == "Player_Eyesight_Circle") {
			EXIT_Flag_Cir = 0;STAY_Flag_Cir=0;
		}
	}
	private void OnTriggerStay2D(Collider2D collider)
	{
		if (collider.name == "Player_Eyesight_U" || collider.name == "Player_Eyesight_D" || collider.name == "Player_Eyesight_R" || collider.name == "Player_Eyesight_L") {
			STAY_Flag_Box=1;STAY_Flag_Cir=0;
		} else if (collider.name == "Player_Eyesight_Circle") {
			STAY_Flag_Cir=1;
		}
	}
	void OnTriggerEnter2D(Collider2D collider)
	{
		if (collider.name == "Player_Eyesight_U" || collider.name == "Player_Eyesight_D" || collider.name == "Player_Eyesight_R" || collider.name == "Player_Eyesight_L") {
			ENTER_Flag_Box=1;
			EXIT_Flag_Box = 99;
		} else if (collider.name == "Player_Eyesight_Circle") {
			EXIT_Flag_Cir = 99;
		}
	}
	void GameLevel_Setting(){
		if (SaveManager.FreeMode_Flag == 1) {
			GameLevel=SaveManager.FreeMode_GameLevel;
		}else{
			GameLevel=SaveManager.Story_GameLevel;
		}
	}
	// Update is called once per frame
	void Update () {
		if (Time.timeScale > 0) {
			if (STAY_Flag_Box == 1 || ENTER_Flag_Box == 1) {
				KEY.Key_LookFlag=2;
			} else {
				if (STAY_Flag_Cir == 1 && (EXIT_Flag_Box == 0 || EXIT_Flag_Box == 99)) {
					KEY.Key_LookFlag=1;
					// Zooming the camera out past CameraSizeDef turns a circle-only sighting into
					// full visibility.
					if(CameraSizeMin<CameraSize.orthographicSize){
						KEY.Key_LookFlag=2;
					}
				} else if (EXIT_Flag_Cir == 0 || EXIT_Flag_Cir == 99) {
					if (EXIT_Flag_Box == 0 || EXIT_Flag_Box == 99) {
						KEY.Key_LookFlag=0;
					}
				}
			}
			// Runs after the sight checks, so Easy ignores sight entirely.
			if (GameLevel == "Easy") {
				KEY.Key_LookFlag=2;
			}else if(GameLevel == "Hard" && KEY.Key_LookFlag == 1){
				KEY.Key_LookFlag=0;
			}
		}
	}
}
