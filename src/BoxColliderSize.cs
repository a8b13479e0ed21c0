/*
 * Stretches one of the player's four eyesight boxes (up, down, right or left) each frame so that
 * it reaches from the player to the nearest map wall within range. The component picks its
 * direction from its own GameObject name. Start finds all four boxes under /Player and records the
 * starting position and scale for its own direction. Update calls EnemyFindCheck, which casts a
 * ray from PLAYER.NowPosition against the MapCollision layer, centres the box halfway along that
 * length and sets its size. A ray that hits nothing gives the box the full Eyesight range.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class BoxColliderSize : MonoBehaviour {

	private PlayerControlFlick PLAYER;

	private GameObject P_Eyesight_U;
	private GameObject P_Eyesight_D;
	private GameObject P_Eyesight_R;
	private GameObject P_Eyesight_L;

	private Vector2 BoxScale_U;
	private Vector2 BoxScale_D;
	private Vector2 BoxScale_R;
	private Vector2 BoxScale_L;
	private Vector2 BoxPos_U;
	private Vector2 BoxPos_D;
	private Vector2 BoxPos_R;
	private Vector2 BoxPos_L;
	private Vector2 PlayerPosCustom_U;
	private Vector2 PlayerPosCustom_D;
	private Vector2 PlayerPosCustom_R;
	private Vector2 PlayerPosCustom_L;
	private RaycastHit2D RayHit_U;
	private RaycastHit2D RayHit_D;
	private RaycastHit2D RayHit_R;
	private RaycastHit2D RayHit_L;

	private Vector2 CheckDirRight = new Vector2(1, 0);
	private Vector2 CheckDirLeft = new Vector2(-1, 0);
	private Vector2 CheckDirUp = new Vector2(0, 1);
	private Vector2 CheckDirDown = new Vector2(0, -1);
	/// <summary>
	/// Maximum sight distance in world units. AddScaleX and AddScaleY extend the box 12 units past
	/// the hit point or the end of the range.
	/// </summary>
	private float Eyesight = 144f;
	private float AddScaleX = 12f;
	private float AddScaleY = 12f;
	private int layerMask2;

	// Use this for initialization
	void Start () {

		PLAYER = FindObjectOfType (typeof(PlayerControlFlick)) as PlayerControlFlick;

		// Only MapCollision colliders stop the sight rays, so colliders on other layers never
		// shorten a box.
		layerMask2 = LayerMask.GetMask (
			"MapCollision"
		);

		P_Eyesight_U = GameObject.Find ("/Player/Player_Eyesight_U");
		P_Eyesight_D = GameObject.Find ("/Player/Player_Eyesight_D");
		P_Eyesight_R = GameObject.Find ("/Player/Player_Eyesight_R");
		P_Eyesight_L = GameObject.Find ("/Player/Player_Eyesight_L");

		// Only the branch that matches this object's name runs, so only that direction's starting
		// scale is kept. Its cross-axis size is reused whenever the box is resized.
		if (this.gameObject.name == "Player_Eyesight_U") {
			BoxPos_U = this.transform.position;
			BoxScale_U = this.transform.localScale;
		}
		if (this.gameObject.name == "Player_Eyesight_D") {
			BoxPos_D = this.transform.position;
			BoxScale_D = this.transform.localScale;
		}
		if (this.gameObject.name == "Player_Eyesight_R") {
			BoxPos_R = this.transform.position;
			BoxScale_R = this.transform.localScale;
		}
		if (this.gameObject.name == "Player_Eyesight_L") {
			BoxPos_L = this.transform.position;
			BoxScale_L = this.transform.localScale;
		}

	}

	public void EnemyFindCheck () {

		PlayerPosCustom_U.x = PLAYER.StartPosition.x;
		PlayerPosCustom_U.y = PLAYER.StartPosition.y;
		PlayerPosCustom_D.x = PLAYER.StartPosition.x;
		PlayerPosCustom_D.y = PLAYER.StartPosition.y;
		PlayerPosCustom_R.x = PLAYER.StartPosition.x;
		PlayerPosCustom_R.y = PLAYER.StartPosition.y;
		PlayerPosCustom_L.x = PLAYER.StartPosition.x;
		PlayerPosCustom_L.y = PLAYER.StartPosition.y;

		if (this.gameObject.name == "Player_Eyesight_U") {

			// Example: a wall hit at distance 60 gives a length of 60+12=72 and a centre 36 above
			// the player, so the box runs from the player to 12 units past the hit point.
			if (RayHit_U = Physics2D.Raycast (PLAYER.NowPosition, CheckDirUp, Eyesight, layerMask2)) {
				PlayerPosCustom_U.y = PLAYER.NowPosition.y+((RayHit_U.distance+AddScaleY)/2);
				BoxPos_U = new Vector2 (PLAYER.NowPosition.x, PlayerPosCustom_U.y);
				BoxScale_U = new Vector2 (BoxScale_U.x, (RayHit_U.distance+AddScaleY));
			} else {
				// With no hit the box takes the full range: a length of 144+12=156, centred 78
				// above the player.
				PlayerPosCustom_U.y = PLAYER.NowPosition.y+((Eyesight+AddScaleY)/2);
				BoxPos_U = new Vector2 (PLAYER.NowPosition.x, PlayerPosCustom_U.y);
				BoxScale_U = new Vector2 (BoxScale_U.x, (Eyesight+AddScaleY));
			}
			P_Eyesight_U.transform.position = BoxPos_U;
			P_Eyesight_U.transform.localScale = BoxScale_U;

		} else if (this.gameObject.name == "Player_Eyesight_D") {

			if (RayHit_D = Physics2D.Raycast (PLAYER.NowPosition, CheckDirDown, Eyesight, layerMask2)) {
				PlayerPosCustom_D.y = PLAYER.NowPosition.y-((RayHit_D.distance+AddScaleY)/2);
				BoxPos_D = new Vector2 (PLAYER.NowPosition.x, PlayerPosCustom_D.y);
				// The down box gets a negative y scale, which flips it. Its height has the same
				// magnitude as in the up case.
				BoxScale_D = new Vector2 (BoxScale_D.x, -(RayHit_D.distance+AddScaleY));
			} else {
				PlayerPosCustom_D.y = PLAYER.NowPosition.y-((Eyesight+AddScaleY)/2);
				BoxPos_D = new Vector2 (PLAYER.NowPosition.x, PlayerPosCustom_D.y);
				BoxScale_D = new Vector2 (BoxScale_D.x, -(Eyesight+AddScaleY));
			}
			P_Eyesight_D.transform.position = BoxPos_D;
			P_Eyesight_D.transform.localScale = BoxScale_D;

		} else if (this.gameObject.name == "Player_Eyesight_R") {

			if (RayHit_R = Physics2D.Raycast (PLAYER.NowPosition, CheckDirRight, Eyesight, layerMask2)) {
				PlayerPosCustom_R.x = PLAYER.NowPosition.x+((RayHit_R.distance+AddScaleX)/2);
				BoxPos_R = new Vector2 (PlayerPosCustom_R.x, PLAYER.NowPosition.y);
				BoxScale_R = new Vector2 ((RayHit_R.distance+AddScaleX), BoxScale_R.y);
			} else {
				PlayerPosCustom_R.x = PLAYER.NowPosition.x+((Eyesight+AddScaleX)/2);
				BoxPos_R = new Vector2 (PlayerPosCustom_R.x, PLAYER.NowPosition.y);
				BoxScale_R = new Vector2 ((Eyesight+AddScaleX), BoxScale_R.y);
			}
			P_Eyesight_R.transform.position = BoxPos_R;
			P_Eyesight_R.transform.localScale = BoxScale_R;

		} else if (this.gameObject.name == "Player_Eyesight_L") {

			if (RayHit_L = Physics2D.Raycast (PLAYER.NowPosition, CheckDirLeft, Eyesight, layerMask2)) {
				PlayerPosCustom_L.x = PLAYER.NowPosition.x-((RayHit_L.distance+AddScaleX)/2);
				BoxPos_L = new Vector2 (PlayerPosCustom_L.x, PLAYER.NowPosition.y);
				// Mirrors the down case on the x axis, with a negative width and the centre to the
				// left of the player.
				BoxScale_L = new Vector2 (-(RayHit_L.distance+AddScaleX), BoxScale_L.y);
			} else {
				PlayerPosCustom_L.x = PLAYER.NowPosition.x-((Eyesight+AddScaleX)/2);
				BoxPos_L = new Vector2 (PlayerPosCustom_L.x, PLAYER.NowPosition.y);
				BoxScale_L = new Vector2 (-(Eyesight+AddScaleX), BoxScale_L.y);
			}
			P_Eyesight_L.transform.position = BoxPos_L;
			P_Eyesight_L.transform.localScale = BoxScale_L;

		}

	}

	// Update is called once per frame
	void Update () {
		if (PLAYER.t == 0) {
		}
		// Running every frame keeps the box following the player's NowPosition and any walls in
		// line of sight.
		EnemyFindCheck ();
	}
}
