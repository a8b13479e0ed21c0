/*
 * Moves an enemy bullet in a straight line and animates it. The bullet is destroyed when it hits
 * the player, comes near a map wall, runs out its lifetime or the game ends. Start takes the
 * owning enemy's name from the first 10 characters of this object's name, reads the firing
 * direction from that enemy's EnemyControl, and picks the lifetime and per-frame speed from
 * LevelDesign by difficulty.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Bullet : MonoBehaviour
{
	private GameManager GM;
	private PlayerControlFlick PLAYER;
	private LevelDesign LD;

	private EnemyControl ENEMYCONTROL;
	private GameObject OYA_Enemy;					//親オブジェクト取得

	private int BulletAnimeIndex;						//アニメーション管理の変数
	public int BulletAnimationRate = 6;					//敵アニメーションの更新速度


	private int Bullet_i;

	private Sprite[] _Bullet;

	private Vector2 Bullet_Pos;
	private string Bullet_Direction_local = string.Empty;
	private float Bullet_Timer;
	private float Bullet_Speed;

	private int layerMask2;
	private int destroyFlag;

	private string EnemyName;

	void Start()
	{
		// The name must have at least 10 characters, with the enemy's exact name as its prefix;
		// Substring throws on a shorter name.
		EnemyName = this.gameObject.name.Substring (0, 10); //Bullet_Enemy_0

		OYA_Enemy = GameObject.Find (EnemyName); 

		GM = FindObjectOfType (typeof(GameManager)) as GameManager;
		PLAYER = FindObjectOfType (typeof(PlayerControlFlick)) as PlayerControlFlick;
		LD = FindObjectOfType (typeof(LevelDesign)) as LevelDesign;

		ENEMYCONTROL = OYA_Enemy.GetComponent<EnemyControl> ();

		_Bullet = Resources.LoadAll<Sprite>("Char/Soldier/Bullet/");

		// Any other difficulty string leaves the timer and speed at 0, so the bullet never moves
		// and is destroyed on its first frame.
		if (SaveManager.Story_GameLevel == "Easy") {
			Bullet_Timer = LD.Bullet_Timer_SO [0];
			Bullet_Speed = LD.Bullet_Speed_SO [0];
		} else if (SaveManager.Story_GameLevel == "Normal") {
			Bullet_Timer = LD.Bullet_Timer_SO [1];
			Bullet_Speed = LD.Bullet_Speed_SO [1];
		} else if (SaveManager.Story_GameLevel == "Hard") {
			Bullet_Timer = LD.Bullet_Timer_SO [2];
			Bullet_Speed = LD.Bullet_Speed_SO [2];
		}

		Bullet_Pos = this.transform.position;
		Bullet_Direction_local = ENEMYCONTROL.Bullet_Direction;

		layerMask2 = LayerMask.GetMask (
			"MapCollision"
		);
	}


	void OnTriggerEnter2D(Collider2D collider)
	{
		if (collider.tag == "Player")
		{	
			PLAYER.BulletHit ();
			Destroy(this.gameObject);
		}
	}

	private void MapHitCheck () {

		if (Bullet_Direction_local == "up") {
			// Rays look 6 units ahead in the direction of travel, so the bullet is removed just
			// before it reaches a wall.
			if (Physics2D.Raycast (this.transform.position, Vector2.up, 6, layerMask2)) {
				destroyFlag = 1;
			}
		} else if (Bullet_Direction_local == "down") {
			if (Physics2D.Raycast (this.transform.position, Vector2.down, 6, layerMask2)) {
				destroyFlag = 1;
			}
		} else if (Bullet_Direction_local == "right") {
			if (Physics2D.Raycast (this.transform.position, Vector2.right, 6, layerMask2)) {
				destroyFlag = 1;
			}
		} else if (Bullet_Direction_local == "left") {
			if (Physics2D.Raycast (this.transform.position, Vector2.left, 6, layerMask2)) {
				destroyFlag = 1;
			}
		}
		if (destroyFlag == 1) {
			Destroy(this.gameObject);
		}

	}

	void Bullet_Animation(){
		// The sprite advances once every BulletAnimationRate+1 updates, so the default of 6 shows
		// each sprite for seven frames.
		if (Bullet_i < BulletAnimationRate) {
			Bullet_i++;}else {
			BulletAnimeIndex ++;
			Bullet_i = 0;
		}

		// Past the last sprite the index is held at 2 instead of wrapping to 0.
		if (BulletAnimeIndex >= _Bullet.Length) {
			BulletAnimeIndex = 2; //0~2
		}
		GetComponent<SpriteRenderer> ().sprite = _Bullet [BulletAnimeIndex];

		if (Bullet_Direction_local == "up") {
			// Speed is added once per Update, so the distance covered per second depends on the
			// frame rate.
			Bullet_Pos.y = Bullet_Pos.y + Bullet_Speed;
		this.transform.position = Bullet_Pos;
		} else if (Bullet_Direction_local == "down") {
			Bullet_Pos.y = Bullet_Pos.y - Bullet_Speed;
		this.transform.position = Bullet_Pos;
		} else if (Bullet_Direction_local == "right") {
			Bullet_Pos.x = Bullet_Pos.x + Bullet_Speed;
		this.transform.position = Bullet_Pos;
		} else if (Bullet_Direction_local == "left") {
			Bullet_Pos.x = Bullet_Pos.x - Bullet_Speed;
		this.transform.position = Bullet_Pos;
		}

		Bullet_Timer -= Time.deltaTime;
		if (Bullet_Timer <= 0) {
			Destroy(this.gameObject);
		}
	}

	void Update() {
		Bullet_Animation();
		MapHitCheck ();

		if (GM.gameOver == "true" || GM.gameClear == "true" || GM.timeOver == "true") {
			ENEMYCONTROL.Next_Shoot_Timer = 0;
			Destroy (this.gameObject);
		}
	}
}
