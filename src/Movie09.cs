/*
 * Plays an ending scene: the player sprite bobs constantly, and after a 3 second delay it rises
 * while a credit panel scrolls up, both stopping at fixed limits.
 */
using UnityEngine;
using UnityEngine.UI;

public class Movie09 : MonoBehaviour {

	private float sceneDelay = 3.0f;
	private GameObject MV9_PLAYER;
	private GameObject BG;

	private Vector2 PLAYER_Pos;
	private Vector2 BG_Pos;

	private float PLAYER_Add_PosY;

	private int flag_A;
	private int flag_B;
	public  int flag_C;

	void Start () {

		MV9_PLAYER  = GameObject.Find("Movie9_Player").gameObject;
		BG = GameObject.Find("/Canvas").transform.Find("Credit").gameObject;

		PLAYER_Pos  = MV9_PLAYER.transform.position;
		BG_Pos  = BG.transform.localPosition;

		if(AudioManager.BGM == true){
			BgmManager.Instance.Play2(AudioManager.BGM_09);
		}
		
	}

	void Update () {

		sceneDelay -= Time.deltaTime;

		// The bob is rebuilt from Time.time on each frame, so the accumulated rise is added
		// separately below.
		PLAYER_Pos.y = Mathf.Sin (Time.time * 25) * 0.2f;

		if(sceneDelay <= 0 && flag_C == 0){

			// Both steps are per frame, not scaled by deltaTime. flag_C becomes 1 only once the
			// rise reaches 120 and the panel reaches y -730.
			PLAYER_Add_PosY ++;
			BG_Pos.y        += 12.25f;

			if(PLAYER_Add_PosY >= 120){
				PLAYER_Add_PosY = 120;
				flag_A = 1;
			}

			if(BG_Pos.y >= -730){
				BG_Pos.y = -730;
				flag_B = 1;
			}

			BG.transform.localPosition = BG_Pos;

			if(flag_A == 1 && flag_B == 1){
				flag_C = 1;
			}

		}

		PLAYER_Pos.y += PLAYER_Add_PosY;



		MV9_PLAYER.transform.position = PLAYER_Pos;

	}

}
