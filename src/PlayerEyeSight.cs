/*
 * Sits on an enemy and tracks how it overlaps the player's sight colliders: four directional boxes
 * and one circle. Trigger callbacks set enter, stay and exit flags for each shape. Each unpaused
 * frame, Update turns those flags into the enemy's UnknownFlag: 2 means fully seen, 1 means only a
 * vague shape, and 0 means hidden. Zooming the camera out past the default size, or the debug
 * flag, upgrades a vague sighting to full.
 */
using UnityEngine;

public class PlayerEyeSight : MonoBehaviour {
	GameManager GM;
	DebugFlagManager DFM;
    EnemyControl ENEMYCONTROL;
	string EnemyName;
	public int STAY_Flag_Box=0, STAY_Flag_Cir=0;
	/// <summary>
	/// 99 means the collider has entered and not yet left. 0 means it has left. Update treats both
	/// the same.
	/// </summary>
	public int EXIT_Flag_Box = 99, EXIT_Flag_Cir = 99;
	public int ENTER_Flag_Box = 0, ENTER_Flag_Cir = 0;
	Camera CameraSize;
	float CameraSizeMin;

    // Use this for initialization
    void Start () {
		EnemyName = gameObject.name;
		GM = FindObjectOfType(typeof(GameManager)) as GameManager;
		DFM = FindObjectOfType(typeof(DebugFlagManager)) as DebugFlagManager;
        // The EnemyControl is found through this object's own name, so the enemy's name must be
        // unique in the scene.
        ENEMYCONTROL = GameObject.Find(EnemyName).GetComponent("EnemyControl") as EnemyControl;
		CameraSize = GameObject.Find("Main Camera").GetComponent<Camera>();
		CameraSizeMin=GM.CameraSizeDef;
    }
    private void OnTriggerExit2D(Collider2D collider)
    {
		if (collider.name == "Player_Eyesight_U" || collider.name == "Player_Eyesight_D" || collider.name == "Player_Eyesight_R" || collider.name == "Player_Eyesight_L") {
			EXIT_Flag_Box = 0;STAY_Flag_Box=0;ENTER_Flag_Box=0;
		} else if (collider.name == "Player_Eyesight_Circle") {
			EXIT_Flag_Cir = 0;STAY_Flag_Cir=0;ENTER_Flag_Cir=0;
		}
    }

    private void OnTriggerStay2D(Collider2D collider)
    {
		if (collider.name == "Player_Eyesight_U" || collider.name == "Player_Eyesight_D" || collider.name == "Player_Eyesight_R" || collider.name == "Player_Eyesight_L") {
			// Inside a box counts as fully seen, so the circle flag is dropped.
			STAY_Flag_Box=1;STAY_Flag_Cir=0;
		} else if (collider.name == "Player_Eyesight_Circle") {
			STAY_Flag_Cir=1;
		}
    }
	void OnTriggerEnter2D(Collider2D collider)
	{
		if (collider.name == "Player_Eyesight_U" || collider.name == "Player_Eyesight_D" || collider.name == "Player_Eyesight_R" || collider.name == "Player_Eyesight_L") {
			// Set on entry so the enemy counts as seen on the same frame, before any Stay
			// callback. It stays 1 until the box exits.
			ENTER_Flag_Box=1;
			EXIT_Flag_Box = 99;
		} else if (collider.name == "Player_Eyesight_Circle") {
			ENTER_Flag_Cir=1;
			EXIT_Flag_Cir = 99;
		}
	}

    // Update is called once per frame
    void Update () {
		if (Time.timeScale > 0) {
			if (STAY_Flag_Box == 1 || ENTER_Flag_Box == 1) {
				ENEMYCONTROL.UnknownFlag=2;
			} else {
				if (STAY_Flag_Cir == 1 && (EXIT_Flag_Box == 0 || EXIT_Flag_Box == 99)) {
					ENEMYCONTROL.UnknownFlag=1;
					// Zoomed out past CameraSizeDef, the player sees more, so a circle-only
					// sighting counts as full.
					if(CameraSizeMin<CameraSize.orthographicSize){
						ENEMYCONTROL.UnknownFlag=2;
					}
					if(DFM.Debug_UnknownFlag){
						ENEMYCONTROL.UnknownFlag=2;
					}
				} else if (EXIT_Flag_Cir == 0 || EXIT_Flag_Cir == 99) {
					if (EXIT_Flag_Box == 0 || EXIT_Flag_Box == 99) {
						ENEMYCONTROL.UnknownFlag=0;
						if(DFM.Debug_UnknownFlag){
							ENEMYCONTROL.UnknownFlag=2;
						}
					}
				}
			}
		}
    }
}
