/*
 * Turns mouse or touch flicks into tile-by-tile movement of a player sprite on a 16-unit grid, and
 * plays the sprite animations for moving, standing, winning, losing, being netted and being
 * stunned. Update runs a fixed pipeline each unpaused frame: Flick reads a press and release and
 * GetDirection turns them into a direction and a walk or run speed, HPManager adjusts stamina,
 * StopToMove starts a tile step from rest, MoveToMove advances and finishes it, and MoveAnimation
 * picks the sprite. These methods share string state (Direction, DirectionReserve, NowMove,
 * NowSpeed, MoveStatus) and the frame counter t, where t of 0 means the player rests on a tile
 * boundary. Other objects drive the outcome through the public methods BulletHit, TerrorHit, Exit,
 * Caught and Teleport.
 */
using UnityEngine;

using UnityEngine.SceneManagement;

public class PlayerControlFlick : MonoBehaviour {

	/// <summary>
	/// Scene-wide managers, each found once in Start with FindObjectOfType; most methods use one of
	/// them without a null check, so each must exist in the scene.
	/// </summary>
	private DebugFlagManager DFM;
	private GameManager GM;
	private PowerUpManager PUM;
	private LevelDesign LD;
	private PlayerCamera MC;
	private PlayerEffects P_EFFE;


	/// <summary>
	/// Number of frames one 16-unit tile step takes at the current speed; it changes only at rest
	/// (SPEEDManager) or at the end of a tile (MoveToMove), never in the middle of a step.
	/// </summary>
	public float FlamePerMove;
	/// <summary>
	/// Frame count picked by the latest flick or stamina change, held here until FlamePerMove can
	/// safely take it.
	/// </summary>
	private float StockFlamePerMove;
	private string GameLevel;
	/// 経過時間
	private float starttime; // 経過時間カウント用
	/// <summary>
	/// Seconds between press and release, so a larger value means a slower flick; GetDirection
	/// compares it against the FlickSpeedLimiter tiers.
	/// </summary>
	private float FlickSpeed; //フリック速度格納用

	/// 画面横幅縦幅
	private int ScreenSizeX;
	private int ScreenSizeY;

	/// パワーアップ
	public float EasyBendWalk;
	public float EasyBendRun;
	public float MoveWalk ;
	public float MoveRun ;
	public float HP ;
	public float HPspend ;
	public float HPrecovery ;
	public float HPrecovery2 ;//気絶時

	/// <summary>
	/// Frames into the current tile step; a finished step leaves it at FlamePerMove+1 for one
	/// moment, and MoveToMove then resets it to 0.
	/// </summary>
	public int t = 0;//動作；Update終了カウント	
	
	private string sceneName;
	private int sceneNo;
	private int animIndex = 0;   
	private int i = 0; 

	private int GoalanimIndex = 0;   
	private int w = 0;                    
	
	private int LoseanimIndex = 0;          
	
	private int NetanimIndex = 0;           
	/// <summary>
	/// Seconds the netted (HIT) state lasts, loaded per difficulty; HokakuTimer counts it down in
	/// BulletHitAnimation.
	/// </summary>
	private float HokakuTimerValue;
	private float HokakuTimer;

	private int StunanimIndex = 0;           
	public float StunTimerValue;
	private float StunTimer;


	/// キャラスプライト
	private Sprite[] Lose;
	private Sprite[] Move;
	private Sprite[] Static;
	private Sprite[] Win;
	private Sprite[] Net;
	private Sprite[] Stun;

	/// <summary>
	/// Gap between where a tile step actually ended and its exact target, used only to log rounding
	/// drift of 1 unit or more before the position is snapped.
	/// </summary>
	private Vector2 SabunPos = new Vector2();
    public Vector2 StartPosition = new Vector2 ();
    public Vector2 OldPresentPos = new Vector2 ();
    public Vector2 FuturePresentPos = new Vector2 ();
	/// <summary>
	/// Counts tile steps that cleared the raycast check in CheckRaytoStop.
	/// </summary>
	public int PlayerMoveDirectionNumber;


	/// フリック感知エリア
	private int TouchAreaY = 4000;

	/// <summary>
	/// Flick tiers by press duration: at least 0.22 s is tier 4, at least 0.2 s tier 3, at least
	/// 0.15 s tier 2, at least 0.1 s tier 1, below that always Run. Each tier has a FlickRate
	/// threshold, moved by the ChaseModeRunValue times GM.ChaseModeRunflag, that splits walk from
	/// run.
	/// </summary>
	private float FlickSpeedLimiter4_X = 0.22f;
	private float ChaseModeRunValue4_X = 30f;
	private float FlickSpeedLimiter3_X = 0.2f;
	private float FlickSpeedLimiter3_X_Rate = 30f;
	private float ChaseModeRunValue3_X = 25f;
	private float FlickSpeedLimiter2_X = 0.15f;
	private float FlickSpeedLimiter2_X_Rate = 25f;
	private float ChaseModeRunValue2_X = 19f;
	private float FlickSpeedLimiter1_X = 0.1f;
	private float FlickSpeedLimiter1_X_Rate = 18f;
	private float ChaseModeRunValue1_X = 10f;

	private float FlickSpeedLimiter4_Y = 0.22f;
	private float ChaseModeRunValue4_Y = 30f;
	private float FlickSpeedLimiter3_Y = 0.2f;
	private float FlickSpeedLimiter3_Y_Rate = 30f;
	private float ChaseModeRunValue3_Y = 25f;
	private float FlickSpeedLimiter2_Y = 0.15f;
	private float FlickSpeedLimiter2_Y_Rate = 20f;
	private float ChaseModeRunValue2_Y = 25f;
	private float FlickSpeedLimiter1_Y = 0.1f;
	private float FlickSpeedLimiter1_Y_Rate = 9f;
	private float ChaseModeRunValue1_Y = 10f;

	/// <summary>
	/// Minimum pixel travel along the dominant axis for a flick to count as a direction; anything
	/// shorter is a "touch".
	/// </summary>
	private float FlickLimiter = 35f;

	/// 移動動作状態
	public string MoveStatus = "STOP";
	/// <summary>
	/// Width of one grid tile in world units; every step moves exactly this far once it is snapped.
	/// </summary>
	private float TileMapSize = 16f; 

	/// 現在位置・移動距離
	public Vector2 SPEED = new Vector2 ();
	private Vector2 StockSPEED = new Vector2 ();

	/// <summary>
	/// Empty while playing; "pre_Goal" (from Exit) waits for the current tile to finish, then
	/// becomes "Goal"; "Lose" (from Caught) stops input at once.
	/// </summary>
	public string ResultFlag = string.Empty;



	private int AnimationRate = 8;

	/// フリック保存用
	public Vector2 touchStartPos; //フリック開始　座標を取るため
	public Vector2 touchEndPos;   //フリック終了　座標を取るため
	public Vector2 NowPosition;
	/// <summary>
	/// Set to 1 on a press; when it is 0, Flick discards any stored positions.
	/// </summary>
	public int InputFlag = 0;
	private float FlickDistance;//画面距離  Vector2.Distance(touchStartPos, touchEndPos); 
	private float FlickRate;
	/// 方向保存用

	public string Direction = string.Empty;
	public string OldDirection = string.Empty;
	/// <summary>
	/// Turn queued during a step, applied at the tile boundary by MoveToMove instead of stopping.
	/// </summary>
	public string DirectionReserve = string.Empty;
	
	/// <summary>
	/// Direction of the tile step in progress, or "touch" at rest; a new flick that equals it
	/// toggles walk and run instead of being read for speed.
	/// </summary>
	public string NowMove = string.Empty;
	public string NowSpeed = string.Empty;

	/// CheckRaytoStop()関数
	private int m = 4;

	private int GoalAnimationRate = 8;

	private int LoseAnimationRate = 8;

	private int NetAnimationRate = 8;

	private int StunAnimationRate = 8;

	private Vector2 CheckDirRight = new Vector2(1, 0);
	private Vector2 CheckDirLeft = new Vector2(-1, 0);
	private Vector2 CheckDirUp = new Vector2(0, 1);
	private Vector2 CheckDirDown = new Vector2(0, -1);
	/// <summary>
	/// Ray length for wall checks; at 13 it stays shorter than a 16-unit tile, so it only probes
	/// the neighbouring tile.
	/// </summary>
	private float CheckDistance = 13;
	
	//移動可能方向//FindPath()で使用する
	public string PlayerMoveUP = "NG";
	public string PlayerMoveDOWN = "NG";
	public string PlayerMoveRIGHT = "NG";
	public string PlayerMoveLEFT = "NG";

	void Start () {
		// The level number comes from the characters at indexes 6 and 7 of the active scene name;
		// int.Parse throws if the name is shorter or those characters are not digits.
		sceneName = SceneManager.GetActiveScene().name;//Lv番号読込み
		sceneNo = int.Parse(sceneName.Substring(6,2));//６～７文字目取得//Lv番号取得


		// These lookups must come before GameLevel_Param, which reads timer arrays from the LD
		// instance.
		DFM = FindObjectOfType(typeof (DebugFlagManager)) as DebugFlagManager;
		GM = FindObjectOfType(typeof (GameManager)) as GameManager;
		PUM = FindObjectOfType(typeof (PowerUpManager)) as PowerUpManager;
		LD = FindObjectOfType(typeof (LevelDesign)) as LevelDesign;
		MC = FindObjectOfType(typeof (PlayerCamera)) as PlayerCamera;
		P_EFFE = FindObjectOfType(typeof (PlayerEffects)) as PlayerEffects;

		// Levels 12 and above use the Player02 sprite folders, lower levels Player01; both sets
		// must have the same sprite order, because MoveAnimation and the Static indexes are
		// hard-coded.
		if (sceneNo >= 12) {
			Lose = Resources.LoadAll<Sprite>("Char/Player02/Lose/"); 
			Move = Resources.LoadAll<Sprite>("Char/Player02/Move/");
			Static = Resources.LoadAll<Sprite>("Char/Player02/Static/"); 
			Win =  Resources.LoadAll<Sprite>("Char/Player02/Win/"); 
			Net =  Resources.LoadAll<Sprite>("Char/Player02/Net/"); 
			Stun =  Resources.LoadAll<Sprite>("Char/Player02/Stun/"); 
		}
		else {
			Lose = Resources.LoadAll<Sprite>("Char/Player01/Lose/"); 
			Move = Resources.LoadAll<Sprite>("Char/Player01/Move/");
			Static = Resources.LoadAll<Sprite>("Char/Player01/Static/"); 
			Win =  Resources.LoadAll<Sprite>("Char/Player01/Win/"); 
			Net =  Resources.LoadAll<Sprite>("Char/Player01/Net/"); 
			Stun =  Resources.LoadAll<Sprite>("Char/Player01/Stun/"); 
		}

		// Static[0] is the down-facing standing sprite, the same one used after being netted,
		// stunned or teleported.
		GetComponent<SpriteRenderer>().sprite = Static[0];
		GameLevel_Setting ();
		GameLevel_Param ();

		// Spawn position comes from the LevelDesign instance, so the player starts wherever that
		// object puts it.
		transform.position = LD.PLAYER_POS;
	}


	//フリーモードだったら、フリーモードのデータを優先して呼び出し。ストーリーならストーリーのデータから。
	void GameLevel_Setting () {
		// Free mode decides which saved difficulty string is used; a flag value other than 1 falls
		// back to the story difficulty.
		if(SaveManager.FreeMode_Flag == 1) {
			GameLevel = SaveManager.FreeMode_GameLevel;
		}else{
			GameLevel = SaveManager.Story_GameLevel;
		}
	}
	
	//レベルによってステータスを取得。
	void GameLevel_Param () {
		// Index 0, 1 and 2 of each LevelDesign table serve Easy, Normal and Hard. Any other string
		// leaves the public fields at their Inspector values and both timers at 0, so a net or
		// stun would end on its first frame.
		if(GameLevel == "Easy") {
			EasyBendWalk = LevelDesign.LD_EasyBendWalk[0];
			EasyBendRun = LevelDesign.LD_EasyBendRun[0];
			MoveWalk = LevelDesign.LD_MoveWalk[0];
			MoveRun = LevelDesign.LD_MoveRun[0];
			HP = LevelDesign.LD_HP[0];
			HPspend = LevelDesign.LD_HPspend[0];
			HPrecovery = LevelDesign.LD_HPrecovery[0];
			HPrecovery2 = LevelDesign.LD_HPrecovery2[0];
			HokakuTimerValue = LD.HokakuTimer_SO[0];
			StunTimerValue = LD.Psychic_Timer_HU[0];
		}else if(GameLevel == "Normal") {
			EasyBendWalk = LevelDesign.LD_EasyBendWalk[1];
			EasyBendRun = LevelDesign.LD_EasyBendRun[1];
			MoveWalk = LevelDesign.LD_MoveWalk[1];
			MoveRun = LevelDesign.LD_MoveRun[1];
			HP = LevelDesign.LD_HP[1];
			HPspend = LevelDesign.LD_HPspend[1];
			HPrecovery = LevelDesign.LD_HPrecovery[1];
			HPrecovery2 = LevelDesign.LD_HPrecovery2[1];
			HokakuTimerValue = LD.HokakuTimer_SO[1];
			StunTimerValue = LD.Psychic_Timer_HU[1];
		}else if(GameLevel == "Hard") {
			EasyBendWalk = LevelDesign.LD_EasyBendWalk[2];
			EasyBendRun = LevelDesign.LD_EasyBendRun[2];
			MoveWalk = LevelDesign.LD_MoveWalk[2];
			MoveRun = LevelDesign.LD_MoveRun[2];
			HP = LevelDesign.LD_HP[2];
			HPspend = LevelDesign.LD_HPspend[2];
			HPrecovery = LevelDesign.LD_HPrecovery[2];
			HPrecovery2 = LevelDesign.LD_HPrecovery2[2];
			HokakuTimerValue = LD.HokakuTimer_SO[2];
			StunTimerValue = LD.Psychic_Timer_HU[2];
		}
	}

	/// <summary>
	/// Runs every frame. A press stores the start point and time, a release stores the end point
	/// and duration, and GetDirection runs on the first frame both points are set.
	/// </summary>
	void Flick () {

		// GetKeyDown on Mouse0 is true only on the frame of the press, so starttime measures from
		// the press itself.
		if (Input.GetKeyDown(KeyCode.Mouse0)){
			touchStartPos = new Vector2(Input.mousePosition.x, Input.mousePosition.y); // スタート位置を取得
			InputFlag = 1;
			starttime = Time.time;
		}
		// A press at or above TouchAreaY is cancelled right away by clearing InputFlag, so its
		// later release is thrown away below.
		if (touchStartPos.y >= TouchAreaY) { //スタート地点が以下に設定した数値上の場合無効にする
			InputFlag = 0;
			touchStartPos = new Vector2(0, 0);  // リセット
		}
		
		// FlickSpeed is the held time in seconds, for example press at 3.40 and release at 3.55
		// gives 0.15, which falls in tier 2.
		if (Input.GetKeyUp(KeyCode.Mouse0)){
			touchEndPos = new Vector2(Input.mousePosition.x, Input.mousePosition.y);   //End位置を取得
			FlickSpeed = Time.time - starttime;
		}

		// Clears both points whenever either lies in the blocked band or no valid press began.
		if (touchStartPos.y >= TouchAreaY || touchEndPos.y >= TouchAreaY || InputFlag == 0){
			touchStartPos = new Vector2(0, 0);  // リセット
			touchEndPos = new Vector2(0, 0);    // リセット
		}
		// A y of exactly 0 doubles as "no point", so a press or release on the bottom pixel row is
		// ignored.
		if (touchStartPos.y != 0 && touchEndPos.y != 0 && InputFlag != 0) {

			FlickDistance = Vector2.Distance(touchStartPos, touchEndPos);//Vector2.Distance(touchStartPos, touchEndPos)始点から終点の移動距離を含んだ値「画面距離」

			GetDirection();

		}
	}

	/// <summary>
	/// Decides the flick direction from the larger of the x and y deltas, then the speed, and hands
	/// the result to SPEEDManager.
	/// </summary>
	void GetDirection() {
		
		float x = touchEndPos.x - touchStartPos.x;
		float y = touchEndPos.y - touchStartPos.y;

		// Clearing both points here makes Flick's gate fail on the next frame, so one flick is
		// read only once.
		touchStartPos = new Vector2(0, 0);  // リセット
		touchEndPos = new Vector2(0, 0);    // リセット

		int nx,ny;
		nx = Screen.width;
		ny = Screen.height;

		// Ties, including a release on the press point, fall through to the final else and give
		// "touch" with NowSpeed left unchanged.
		if (Mathf.Abs (y) < Mathf.Abs (x)) {//xがyより大きい場合
			
			if(FlickLimiter < x) {
				Direction = "right";
			}else if(-FlickLimiter > x){
				Direction = "left";
			}else{
				Direction = "touch";
			}
			// Flick length as a percentage of screen width, for example 270 pixels on a
			// 1080-pixel-wide screen gives 25.
			FlickRate = FlickDistance/nx*100f;//画面横幅に対しての％加算計算//移動距離
			
			// Repeating the direction already in progress, or tapping while at rest with NowMove
			// "touch", swaps Walk and Run without looking at the flick speed.
			if (NowMove == Direction) {//連打の場合
				if(NowSpeed == "Walk") {
					StockFlamePerMove = MoveRun;
					NowSpeed = "Run";
				}else{
					StockFlamePerMove = MoveWalk;
					NowSpeed = "Walk";
				}
			}else if(FlickSpeed >= FlickSpeedLimiter4_X){
				if(DFM.PushLogDisp1) {DebugLog.PushLog ("X：４ -- ChaseModeRunflag > " + GM.ChaseModeRunflag);}

				if (FlickRate <= ChaseModeRunValue4_X * GM.ChaseModeRunflag){
				if(DFM.PushLogDisp1) {DebugLog.PushLog ("X：４（ちょー遅い）");}

					StockFlamePerMove = MoveRun;
					NowSpeed = "Run";
				}else{
				if(DFM.PushLogDisp1) {DebugLog.PushLog ("X：４A（ちょー遅い）");}

					StockFlamePerMove = MoveWalk;
					NowSpeed = "Walk";
				}
			}else if(FlickSpeed >= FlickSpeedLimiter3_X){
				if(DFM.PushLogDisp1) {DebugLog.PushLog ("X：３ -- ChaseModeRunflag > " + GM.ChaseModeRunflag);}

				// Tier 3 walks when FlickRate ≤ 30 − 25 × ChaseModeRunflag: with the flag at 0 a
				// 25% flick walks, with 1 the limit drops to 5% and the same flick runs; tiers 2
				// and 1 follow the same pattern.
				if (FlickRate <= FlickSpeedLimiter3_X_Rate - ChaseModeRunValue3_X * GM.ChaseModeRunflag) {
					if(DFM.PushLogDisp1) {DebugLog.PushLog ("X：３A（かなり遅い）");}

					StockFlamePerMove = MoveWalk;
					NowSpeed = "Walk";
				}else{
					if(DFM.PushLogDisp1) {DebugLog.PushLog ("X：３（かなり遅い）");}

					StockFlamePerMove = MoveRun;
					NowSpeed = "Run";
				}
			}else if(FlickSpeed >= FlickSpeedLimiter2_X){
				if(DFM.PushLogDisp1) {DebugLog.PushLog ("X：２ -- ChaseModeRunflag > " + GM.ChaseModeRunflag);}

				if (FlickRate <= FlickSpeedLimiter2_X_Rate - ChaseModeRunValue2_X * GM.ChaseModeRunflag) {
					if(DFM.PushLogDisp1) {DebugLog.PushLog ("X：２A");}
					StockFlamePerMove = MoveWalk;
					NowSpeed = "Walk";
				}else{
					if(DFM.PushLogDisp1) {DebugLog.PushLog ("X：２");}
					StockFlamePerMove = MoveRun;
					NowSpeed = "Run";
				}
			}else if(FlickSpeed >= FlickSpeedLimiter1_X){
				if(DFM.PushLogDisp1) {DebugLog.PushLog ("X：１ -- ChaseModeRunflag > " + GM.ChaseModeRunflag);}

				if (FlickRate <= FlickSpeedLimiter1_X_Rate - ChaseModeRunValue1_X * GM.ChaseModeRunflag) {
					if(DFM.PushLogDisp1) {DebugLog.PushLog ("X：１A（かなり速い）");}

					StockFlamePerMove = MoveWalk;
					NowSpeed = "Walk";
				}else{
					if(DFM.PushLogDisp1) {DebugLog.PushLog ("X：１（かなり速い）");}

					StockFlamePerMove = MoveRun;
					NowSpeed = "Run";
				}
			}else{
				if(DFM.PushLogDisp1) {DebugLog.PushLog ("X：０（ちょうー速い）");}
				StockFlamePerMove = MoveRun;
				NowSpeed = "Run";
			}
			if(DFM.PushLogDisp1) {DebugLog.PushLog ("X：" + NowSpeed);}

			if(DFM.PushLogDisp1) {DebugLog.PushLog ("X：Rate --> " + (FlickDistance/nx*100f).ToString("f2"));}
			if(DFM.PushLogDisp1) {DebugLog.PushLog ("X：Speed --> " + FlickSpeed.ToString("f3"));}
			if(DFM.PushLogDisp1) {DebugLog.PushLog ("------------------------------");}


		}else if(Mathf.Abs (x) < Mathf.Abs (y)) {//yはxより大きい場合
			
			// The vertical branch mirrors the horizontal one but divides by screen height and uses
			// the _Y tier values.
			if(FlickLimiter < y) {
				Direction = "up";

			}else if(-FlickLimiter > y){
				Direction = "down";

			}else{
				Direction = "touch";
			}
			// For example a 480-pixel flick on a 1920-pixel-high screen gives a FlickRate of 25.
			FlickRate = FlickDistance/ny*100f;//画面縦幅に対しての％加算計算//移動距離


			if (NowMove == Direction) {//連打の場合
				if(NowSpeed == "Walk") {
					StockFlamePerMove = MoveRun;
					NowSpeed = "Run";
				}else{
					StockFlamePerMove = MoveWalk;
					NowSpeed = "Walk";
				}
			}else if(FlickSpeed >= FlickSpeedLimiter4_Y){
				if(DFM.PushLogDisp1) {DebugLog.PushLog ("Y：４ -- ChaseModeRunflag > " + GM.ChaseModeRunflag);}

				if (FlickRate <= ChaseModeRunValue4_Y * GM.ChaseModeRunflag){
				if(DFM.PushLogDisp1) {DebugLog.PushLog ("Y：４（ちょー遅い）");}

					StockFlamePerMove = MoveRun;
					NowSpeed = "Run";
				}else{
				if(DFM.PushLogDisp1) {DebugLog.PushLog ("Y：４A（ちょー遅い）");}

					StockFlamePerMove = MoveWalk;
					NowSpeed = "Walk";
				}
			}else if(FlickSpeed >= FlickSpeedLimiter3_Y){
				if(DFM.PushLogDisp1) {DebugLog.PushLog ("Y：３ -- ChaseModeRunflag > " + GM.ChaseModeRunflag);}

				if (FlickRate <= FlickSpeedLimiter3_Y_Rate - ChaseModeRunValue3_Y * GM.ChaseModeRunflag) {
					if(DFM.PushLogDisp1) {DebugLog.PushLog ("Y：３A（かなり遅い）");}

					StockFlamePerMove = MoveWalk;
					NowSpeed = "Walk";
				}else{
					if(DFM.PushLogDisp1) {DebugLog.PushLog ("Y：３（かなり遅い）");}

					StockFlamePerMove = MoveRun;
					NowSpeed = "Run";
				}
			}else if(FlickSpeed >= FlickSpeedLimiter2_Y){
				if(DFM.PushLogDisp1) {DebugLog.PushLog ("Y：２ -- ChaseModeRunflag > " + GM.ChaseModeRunflag);}

				if (FlickRate <= FlickSpeedLimiter2_Y_Rate - ChaseModeRunValue2_Y * GM.ChaseModeRunflag) {
					if(DFM.PushLogDisp1) {DebugLog.PushLog ("Y：２A");}
					StockFlamePerMove = MoveWalk;
					NowSpeed = "Walk";
				}else{
					if(DFM.PushLogDisp1) {DebugLog.PushLog ("Y：２");}
					StockFlamePerMove = MoveRun;
					NowSpeed = "Run";
				}
			}else if(FlickSpeed >= FlickSpeedLimiter1_Y){
				if(DFM.PushLogDisp1) {DebugLog.PushLog ("Y：１ -- ChaseModeRunflag > " + GM.ChaseModeRunflag);}

				if (FlickRate <= FlickSpeedLimiter1_Y_Rate - ChaseModeRunValue1_Y * GM.ChaseModeRunflag) {
					if(DFM.PushLogDisp1) {DebugLog.PushLog ("Y：１A（かなり速い）");}

					StockFlamePerMove = MoveWalk;
					NowSpeed = "Walk";
				}else{
					if(DFM.PushLogDisp1) {DebugLog.PushLog ("Y：１（かなり速い）");}

					StockFlamePerMove = MoveRun;
					NowSpeed = "Run";
				}
			}else{
				if(DFM.PushLogDisp1) {DebugLog.PushLog ("Y：０（ちょうー速い）");}
				StockFlamePerMove = MoveRun;
				NowSpeed = "Run";
			}

			if(DFM.PushLogDisp1) {DebugLog.PushLog ("Y：" + NowSpeed);}
			if(DFM.PushLogDisp1) {DebugLog.PushLog ("Y：Rate --> " + (FlickDistance/ny*100f).ToString("f2"));}
			if(DFM.PushLogDisp1) {DebugLog.PushLog ("Y：Speed --> " + FlickSpeed.ToString("f3"));}
			if(DFM.PushLogDisp1) {DebugLog.PushLog ("------------------------------");}

		}else{
			// Equal x and y deltas count as a tap that ends the walk at the next tile boundary.
			Direction = "touch"; 
		}

		// The speed power-up swaps in its own frame counts; a NowSpeed other than Walk or Run,
		// such as "Stop" after a wall hit, falls back to the power-up walk value.
		if(PUM.PU_Flag_Speed == 1) {
			if(NowSpeed == "Walk") {
				StockFlamePerMove = PUM.PU_MoveWalk;
			}else if(NowSpeed == "Run") {
				StockFlamePerMove = PUM.PU_MoveRun;
			}else{
				StockFlamePerMove = PUM.PU_MoveWalk;
			}
		}
		SPEEDManager();
	}


	/// <summary>
	/// Turns StockFlamePerMove into a per-frame step size and applies it straight away only while
	/// stopped; during a step the new speed waits for MoveToMove's end-of-tile reset.
	/// </summary>
	private void SPEEDManager () {
		// Example: 16 / 12 = 1.333 rounds to 1.33, so 12 steps cover only 15.96 units, and
		// MoveToMove snaps the last 0.04 onto the tile edge.
		StockSPEED.x = TileMapSize/StockFlamePerMove;//tileサイズ÷移動最大フレーム数＝フレーム単位の移動位置
		StockSPEED.x = Mathf.Round (StockSPEED.x*100f);
		StockSPEED.x = StockSPEED.x/100f;//少数第２二位以下四捨五入

		StockSPEED.y = StockSPEED.x;//移動処理の最小移動量。以下の条件文が成り立たなくなるので、移動速度によって変数の呼称変更する
		
		if(MoveStatus == "STOP") {
			FlamePerMove = StockFlamePerMove;	
			SPEED.x = StockSPEED.x;	
			SPEED.y = StockSPEED.x;	
		}

	}
	
	/// <summary>
	/// Runs every frame, so HPspend and HPrecovery are per-frame amounts; the result is always
	/// capped at 100.
	/// </summary>
	private void HPManager () {
		
		//ステミナ状態
		if (PUM.PU_Flag_Stamina == 1){
			// The stamina power-up adds both recovery amounts every frame whatever the player is
			// doing.
			HP += HPrecovery + HPrecovery2;
		}else if(NowSpeed == "Run" && MoveStatus == "MOVE"){
			// Running drains stamina only during an active step; when it reaches 0 the speed drops
			// to Walk, and the new step size takes effect at the next tile boundary.
			HP -= HPspend;
			if(HP <= 0){
				HP = 0;
				StockFlamePerMove = MoveWalk;
				NowSpeed = "Walk";
				SPEEDManager ();
			}				
		}else if (HP < 100 && NowSpeed == "Walk") {
			HP += HPrecovery;
		}
		
		// Being at rest adds HPrecovery2 on top of any walk recovery above, since a player at rest
		// can still have NowSpeed "Walk".
		if (HP < 100 && (NowMove == "touch")) {//動作：停止中
			HP += HPrecovery2;
		}
		
		// Clamps the sums above, which can pass 100 in one frame, back to 100.
		if(HP >= 100) {//調節用
			HP = 100;
		}
	}
	
	/// <summary>
	/// Handles the frame a tile step begins from rest: it anchors StartPosition, checks for a wall,
	/// and takes the first step; MoveToMove takes over in the same frame.
	/// </summary>
	private void StopToMove(){
		NowPosition = transform.position;
		// The anchor is taken only at t 0, so StartPosition stays fixed for a whole tile and every
		// later snap measures from it.
		if(t == 0) {
			if(NowSpeed == "Run" && Direction != "touch" && Direction != string.Empty) {
				P_EFFE.RunEffectFlag = 1;
				}else{
				P_EFFE.RunEffectFlag = 2;
				}
			// Runs even when the previous tile ended with a turn, so a turn starts from the tile
			// it finished on.
			StartPosition = transform.position;//起動地点リセット
			OldPresentPos.x = (int) Mathf.Round(StartPosition.x);
			OldPresentPos.y = (int) Mathf.Round(StartPosition.y);
			FuturePresentPos.x = (int) Mathf.Round(StartPosition.x);
			FuturePresentPos.y = (int) Mathf.Round(StartPosition.y);
			}

		// Must run before the direction branches, since a wall hit clears Direction and sends this
		// frame into the stop branch.
		CheckRaytoStop();

		
		// Skipped while MOVE, for example right after a queued turn, so the turn continues in
		// MoveToMove without a stop frame.
		if(MoveStatus != "MOVE") {

		//UP//
		if(Direction == "up" && MoveStatus == "STOP") {  //上方向＆＆停止中
			
			// Takes one step and sets t to 1; MoveToMove steps again in this frame, so a tile of
			// FlamePerMove frames uses one step here plus FlamePerMove−1 there before the snap.
			if(t < FlamePerMove) {
				OldDirection = "up";
				MoveStatus = "MOVE";
				NowMove = "up";
				NowPosition.y += SPEED.y;
				t++;
			}
			// Target tile centre one tile (16 units) beyond the rounded start.
			FuturePresentPos.y = (int)Mathf.Round (StartPosition.y)+16;
		}
		//DOWN//		
		else if(Direction == "down" && MoveStatus == "STOP") {  //下方向＆＆停止中
			if(t < FlamePerMove) {
				OldDirection = "down";
				MoveStatus = "MOVE";
				NowMove	= "down";
				NowPosition.y -= SPEED.y;
				t++;
			}
			FuturePresentPos.y = (int)Mathf.Round (StartPosition.y)-16;
		}
		//right//
		else if(Direction == "right" && MoveStatus == "STOP") { //右方向＆＆停止中
			if(t < FlamePerMove) {
				OldDirection = "right";
				MoveStatus = "MOVE";
				NowMove = "right";
				NowPosition.x += SPEED.x;
				t++;
			}
			FuturePresentPos.x = (int)Mathf.Round (StartPosition.x)+16;
		}
		//left//
		else if(Direction == "left" && MoveStatus == "STOP") { //左方向＆＆停止中
			if(t < FlamePerMove) {
				OldDirection = "left";
				MoveStatus = "MOVE";
				NowMove = "left";
				NowPosition.x -= SPEED.x;
				t++;
			}
			FuturePresentPos.x = (int)Mathf.Round (StartPosition.x)-16;
		}
		//教員に見つかったとき、フリックで動かないように
		else if (MoveStatus == "HIT" || MoveStatus == "STUN" ) {
			
		}
		//停止処理//
		else {
				// Reached with Direction "touch", empty, or any value while not STOP; it puts the
				// player at rest and reset for the next flick.
				MoveStatus = "STOP";
				NowMove = "touch";
				t = 0;
		}
		// Also runs in HIT and STUN, writing the unchanged position back.
		transform.position = NowPosition;//移動反映
		MC.cameraPos();
		}
	}
	//Ray確認//
	private void CheckRaytoStop() {  //方向ベクトル方向に、移動先にオブジェクトがあったとしても状態が停止しなかったので、その確認。
		// Re-reads the position so a wall hit can cancel the step before any movement is applied.
		NowPosition = transform.position;
		// Only the branch that matches Direction runs; a hit clears Direction, which makes
		// StopToMove's else branch set STOP and "touch" this same frame.
		if(Direction == "up" && MoveStatus == "STOP") {
        // The ray starts at the tile anchor, so it checks the neighbouring tile in the flick
        // direction; the Static index picks the standing sprite facing the wall.
        if (Physics2D.Raycast(StartPosition, CheckDirUp, CheckDistance))
			{
				NowSpeed = "Stop";
				GetComponent<SpriteRenderer>().sprite = Static[2];
                NowPosition.y = StartPosition.y;
				Direction = string.Empty;
				animIndex = 0;
				t = 0;
				i = 0;
			}else{
				// Counts only steps that clear the wall check, once per tile begun from STOP,
				// including each tile of a continued walk.
				PlayerMoveDirectionNumber += 1;
			}
    }
		else if(Direction == "down" && MoveStatus == "STOP") {
			
		if (Physics2D.Raycast(StartPosition, CheckDirDown, CheckDistance))
			{
				NowSpeed = "Stop";
				GetComponent<SpriteRenderer>().sprite = Static[0];
				NowPosition.y = StartPosition.y;
				Direction = string.Empty;
				animIndex = 0;
				t = 0;
				i = 0;
			}else{
				PlayerMoveDirectionNumber += 1;
			}
		}
		else if(Direction == "right" && MoveStatus == "STOP") {
			
            if (Physics2D.Raycast(StartPosition, CheckDirRight, CheckDistance))
			{
				NowSpeed = "Stop";
				GetComponent<SpriteRenderer>().sprite = Static[1];
                NowPosition.y = StartPosition.y;
				Direction = string.Empty;
				animIndex = 0;
				t = 0;
				i = 0;
			}else{
				PlayerMoveDirectionNumber += 1;
			}
		}
		else if(Direction == "left" && MoveStatus == "STOP") {
			
            if (Physics2D.Raycast(StartPosition, CheckDirLeft, CheckDistance))
			{
				NowSpeed = "Stop";
				GetComponent<SpriteRenderer>().sprite = Static[3];
                NowPosition.y = StartPosition.y;
				Direction = string.Empty;
				animIndex = 0;
				t = 0;
				i = 0;
			}else{
				PlayerMoveDirectionNumber += 1;
			}
		}

	}

	/// <summary>
	/// Advances an active step one frame at a time and, at t == FlamePerMove, ends the tile: stop,
	/// turn to the queued direction, or rest one frame before StopToMove repeats the same
	/// direction.
	/// </summary>
	private void MoveToMove(){
		// Must run first: it can stop the step at a wall or turn a blocked new direction into a
		// queued turn before this frame's step.
		CheckRaytoMove();
		
		//UP――再帰処理//
		if(NowMove == "up" && MoveStatus == "MOVE") {

		// Each direction block follows the same layout: step while t < FlamePerMove, then at the
		// boundary snap to the exact 16-unit target.
		if(t < FlamePerMove) {
			OldDirection = "up";
			MoveStatus = "MOVE";
			NowMove = "up";
			NowPosition.y += SPEED.y;
			// A queued turn that arrives too early in the tile is dropped and the tile ends in a
			// stop instead. For example, with FlamePerMove 16 and EasyBendWalk 4, a turn queued
			// while t < 12 is cancelled and only one queued at t 12–15 survives. The check works
			// only when FlamePerMove equals MoveWalk or MoveRun, so power-up speeds skip it.
			if(DirectionReserve == "touch") {
				DebugLog.PushLog ("- up ---- 停：予約 ---- t = " + t);
			}else if((t < Mathf.Abs(FlamePerMove - EasyBendWalk)) && DirectionReserve != string.Empty && FlamePerMove == MoveWalk){	
				OldDirection = DirectionReserve;
				DirectionReserve = string.Empty;
				Direction = "touch";
				DebugLog.PushLog ("- up --- 歩：予約ミス ---- t = " + t);
			}else if((t < Mathf.Abs(FlamePerMove - EasyBendRun)) && DirectionReserve != string.Empty && FlamePerMove == MoveRun){	
				OldDirection = DirectionReserve;
				DirectionReserve = string.Empty;
				Direction = "touch";
				DebugLog.PushLog ("- up --- 走：予約ミス ---- t = " + t);
			}
			// Counting after the step means t reaches FlamePerMove on the frame the boundary
			// branch runs.
			t++;

		//移動完了判定//
		}else if (Direction == "touch") {
			// The tile edge is snapped to a whole-number offset from StartPosition, clearing
			// rounding drift from the rounded step size.
			MoveStatus = "STOP";
			NowMove = "touch";
				SabunPos.y = NowPosition.y - (StartPosition.y+16f);
				if(Mathf.Abs(SabunPos.y) >= 1){Debug.Log ("■ up ■■■ 1 ■■■ > " + SabunPos.y);DebugLog.PushLog ("■ up ■■■ 1 ■■■ > " + SabunPos.y);}
				NowPosition.y = (int)Mathf.Round (StartPosition.y)+16;  //完全な整数を取るためのint
				t++;
		}else if(DirectionReserve != NowMove && DirectionReserve != string.Empty) {
			// Stays MOVE with the new NowMove, so the next frame's StopToMove only re-anchors and
			// MoveToMove steps the new way with no rest frame.
			MoveStatus = "MOVE";
			NowMove = DirectionReserve;
			OldDirection = Direction;
			Direction = DirectionReserve;
			DirectionReserve = string.Empty;
				SabunPos.y = NowPosition.y - (StartPosition.y+16f);
				if(Mathf.Abs(SabunPos.y) >= 1){Debug.Log ("■ up ■■■ 2 ■■■ " + SabunPos.y);DebugLog.PushLog ("■ up ■■■ 2 ■■■ " + SabunPos.y);}
				NowPosition.y = (int)Mathf.Round (StartPosition.y)+16;
				t++;
		}else{
			// NowMove and Direction are kept, so after t resets the next frame's StopToMove sees
			// STOP with a live Direction and starts the next tile the same way.
			MoveStatus = "STOP";
                SabunPos.y = NowPosition.y - (StartPosition.y+16f);
				if(Mathf.Abs(SabunPos.y) >= 1){Debug.Log ("■ up ■■■ 3 ■■■ " + SabunPos.y);DebugLog.PushLog ("■ up ■■■ 3 ■■■ " + SabunPos.y);}
                NowPosition.y = (int)Mathf.Round (StartPosition.y)+16;
                t++;			
		}

		//DOWN――再帰処理//
		}else if(NowMove == "down" && MoveStatus == "MOVE") {
			
		if(t < FlamePerMove) {
			OldDirection = "down";
			MoveStatus = "MOVE";
			NowMove = "down";
			NowPosition.y -= SPEED.y;
			if(DirectionReserve == "touch") {
				DebugLog.PushLog ("- down ---- 停：予約 ---- t = " + t);
			}else if((t < Mathf.Abs(FlamePerMove - EasyBendWalk)) && DirectionReserve != string.Empty && FlamePerMove == MoveWalk){	
				OldDirection = DirectionReserve;
				DirectionReserve = string.Empty;
				Direction = "touch";
				DebugLog.PushLog ("- down --- 歩：予約ミス ---- t = " + t);
			}else if((t < Mathf.Abs(FlamePerMove - EasyBendRun)) && DirectionReserve != string.Empty && FlamePerMove == MoveRun){	
				OldDirection = DirectionReserve;
				DirectionReserve = string.Empty;
				Direction = "touch";
				DebugLog.PushLog ("- down --- 走：予約ミス ---- t = " + t);
			}
			t++;
		//移動完了判定//
		}else if (Direction == "touch") {
			MoveStatus = "STOP";
			NowMove = "touch";
			SabunPos.y = NowPosition.y - (StartPosition.y-16f);
			if(Mathf.Abs(SabunPos.y) >= 1){Debug.Log ("■ down ■■■ 1 ■■■ > " + SabunPos.y);DebugLog.PushLog ("■ down ■■■ 1 ■■■ > " + SabunPos.y);}
			NowPosition.y = (int)Mathf.Round (StartPosition.y)-16;  //完全な整数を取るためのint
			t++;
		}else if(DirectionReserve != NowMove && DirectionReserve != string.Empty) {
			MoveStatus = "MOVE";
			NowMove = DirectionReserve;
			OldDirection = Direction;
			Direction = DirectionReserve;
			DirectionReserve = string.Empty;
				SabunPos.y = NowPosition.y - (StartPosition.y-16f);
				if(Mathf.Abs(SabunPos.y) >= 1){Debug.Log ("■ down ■■■ 2 ■■■ " + SabunPos.y);DebugLog.PushLog ("■ down ■■■ 2 ■■■ " + SabunPos.y);}
				NowPosition.y = (int)Mathf.Round (StartPosition.y)-16;
				t++;
		}else{
			MoveStatus = "STOP";
			SabunPos.y = NowPosition.y - (StartPosition.y-16f);
			if(Mathf.Abs(SabunPos.y) >= 1){Debug.Log ("■ down ■■■ 3 ■■■ " + SabunPos.y);DebugLog.PushLog ("■ down ■■■ 3 ■■■ " + SabunPos.y);}
            NowPosition.y = (int)Mathf.Round (StartPosition.y)-16;
            t++;	
		}

		//right――再帰処理//
		}else if(NowMove == "right" && MoveStatus == "MOVE") {

		if(t< FlamePerMove) {
			OldDirection = "right";
			MoveStatus = "MOVE";
			NowMove = "right";
			NowPosition.x += SPEED.x;
			if(DirectionReserve == "touch") {
				DebugLog.PushLog ("- right ---- 停：予約 ---- t = " + t);
			}else if((t < Mathf.Abs(FlamePerMove - EasyBendWalk)) && DirectionReserve != string.Empty && FlamePerMove == MoveWalk){	
				OldDirection = DirectionReserve;
				DirectionReserve = string.Empty;
				Direction = "touch";
				DebugLog.PushLog ("- right --- 歩：予約ミス ---- t = " + t);
			}else if((t < Mathf.Abs(FlamePerMove - EasyBendRun)) && DirectionReserve != string.Empty && FlamePerMove == MoveRun){	
				OldDirection = DirectionReserve;
				DirectionReserve = string.Empty;
				Direction = "touch";
				DebugLog.PushLog ("- right --- 走：予約ミス ---- t = " + t);
			}
			t++;	
		//移動完了判定//
		}else if (Direction == "touch") {
			MoveStatus = "STOP";
			NowMove = "touch";
			SabunPos.x = NowPosition.x - (StartPosition.x+16f);
			if(Mathf.Abs(SabunPos.x) >= 1){Debug.Log ("■ right ■■■ 1 ■■■ > " + SabunPos.x);DebugLog.PushLog ("■ right ■■■ 1 ■■■ > " + SabunPos.x);}
			NowPosition.x = (int)Mathf.Round (StartPosition.x)+16;  //完全な整数を取るためのint
			t++;
		}else if(DirectionReserve != NowMove && DirectionReserve != string.Empty) {
			MoveStatus = "MOVE";
			NowMove = DirectionReserve;
			OldDirection = Direction;
			Direction = DirectionReserve;
			DirectionReserve = string.Empty;
				SabunPos.x = NowPosition.x - (StartPosition.x+16f);
				if(Mathf.Abs(SabunPos.x) >= 1){Debug.Log ("■ right ■■■ 2 ■■■ > " + SabunPos.x);DebugLog.PushLog ("■ right ■■■ 2 ■■■ > " + SabunPos.x);}
				NowPosition.x = (int)Mathf.Round (StartPosition.x)+16;
				t++;
		}else{
			MoveStatus = "STOP";
			SabunPos.x = NowPosition.x - (StartPosition.x+16f);
			if(Mathf.Abs(SabunPos.x) >= 1){Debug.Log ("■ right ■■■ 3 ■■■ > " + SabunPos.x);DebugLog.PushLog ("■ right ■■■ 3 ■■■ > " + SabunPos.x);}
            NowPosition.x = (int)Mathf.Round (StartPosition.x)+16;
            t++;	
		}

		//left――再帰処理//
		}else if(NowMove == "left" && MoveStatus == "MOVE") {

		if(t < FlamePerMove) {
			OldDirection = "left";
			MoveStatus = "MOVE";
			NowMove = "left";
			NowPosition.x -= SPEED.x;
			if(DirectionReserve == "touch") {
				DebugLog.PushLog ("- left ---- 停：予約 ---- t = " + t);
			}else if((t < Mathf.Abs(FlamePerMove - EasyBendWalk)) && DirectionReserve != string.Empty && FlamePerMove == MoveWalk){	
				OldDirection = DirectionReserve;
				DirectionReserve = string.Empty;
				Direction = "touch";
				DebugLog.PushLog ("- left --- 歩：予約ミス ---- t = " + t);
			}else if((t < Mathf.Abs(FlamePerMove - EasyBendRun)) && DirectionReserve != string.Empty && FlamePerMove == MoveRun){	
				OldDirection = DirectionReserve;
				DirectionReserve = string.Empty;
				Direction = "touch";
				DebugLog.PushLog ("- left --- 走：予約ミス ---- t = " + t);
			}
			t++;
			
		//移動完了判定//			
		}else if (Direction == "touch") {
			MoveStatus = "STOP";
			NowMove = "touch";
			SabunPos.x = NowPosition.x - (StartPosition.x-16f);
			if(Mathf.Abs(SabunPos.x) >= 1){Debug.Log ("■ left ■■■ 1 ■■■ > " + SabunPos.x);DebugLog.PushLog ("■ left ■■■ 1 ■■■ > " + SabunPos.x);}
			NowPosition.x = (int)Mathf.Round (StartPosition.x)-16;  //完全な整数を取るためのint
			t++;
		}else if(DirectionReserve != NowMove && DirectionReserve != string.Empty) {
			MoveStatus = "MOVE";
			NowMove = DirectionReserve;
			OldDirection = Direction;
			Direction = DirectionReserve;
			DirectionReserve = string.Empty;
				SabunPos.x = NowPosition.x - (StartPosition.x-16f);
				if(Mathf.Abs(SabunPos.x) >= 1){Debug.Log ("■ left ■■■ 2 ■■■ > " + SabunPos.x);DebugLog.PushLog ("■ left ■■■ 2 ■■■ > " + SabunPos.x);}
				NowPosition.x = (int)Mathf.Round (StartPosition.x)-16;
				t++;
		}else{
			MoveStatus = "STOP";
			SabunPos.x = NowPosition.x - (StartPosition.x-16f);
			if(Mathf.Abs(SabunPos.x) >= 1){Debug.Log ("■ left ■■■ 3 ■■■ > " + SabunPos.x);DebugLog.PushLog ("■ left ■■■ 3 ■■■ > " + SabunPos.x);}
            NowPosition.x = (int)Mathf.Round (StartPosition.x)-16;
            t++;
		}
		}


		// The goal is only registered on a tile boundary, so the player finishes the step onto the
		// exit tile before GameClear is called.
		if( (ResultFlag == "pre_Goal") && (t == FlamePerMove+1)) { 
			Direction = "touch";
			MoveStatus = "STOP";
			NowMove = "touch";
			ResultFlag = "Goal";
			GM.GameClear ();
		}

		//移動完了後の速度初期化
		if(t == FlamePerMove+1) {
			// A NowSpeed of "Stop" matches neither branch below, so the previous StockFlamePerMove
			// is kept.
			t=0;
			if(PUM.PU_Flag_Speed == 1) {
				if(NowSpeed == "Walk") {
					StockFlamePerMove = PUM.PU_MoveWalk;
				}else if(NowSpeed == "Run") {
					StockFlamePerMove = PUM.PU_MoveRun;
				}	
			}else{
				if(NowSpeed == "Walk") {
					StockFlamePerMove = MoveWalk;
				}else if(NowSpeed == "Run") {
					StockFlamePerMove = MoveRun;
				}	
			}
			
			StockSPEED.x = TileMapSize/StockFlamePerMove;//tileサイズ÷移動最大フレーム数＝フレーム単位の移動位置
			StockSPEED.x = Mathf.Round (StockSPEED.x*100f);
			StockSPEED.x = StockSPEED.x/100f;//少数第２二位以下四捨五入
			StockSPEED.y = StockSPEED.x;
			FlamePerMove = StockFlamePerMove;
			SPEED.x = StockSPEED.x;
			SPEED.y = StockSPEED.x;
		}

		transform.position = NowPosition;	
		MC.cameraPos();
	}
	
	//Ray確認//
	private void CheckRaytoMove() {
		// While moving, a new flick that equals NowMove and hits a wall stops the player at the
		// anchor; a flick in another direction that hits a wall is turned into a queued turn, and
		// Direction reverts to NowMove.
		NowPosition = transform.position;
		// The rays are cast from the tile anchor, not the current position, so the check describes
		// the neighbours of the tile the step began on.
		if(NowMove == "up" && MoveStatus == "MOVE") {  //上方向に移動中
			
            // Direction changes inside a block can make a later if in the same block true, so the
            // order of these checks matters.
            if (Direction == "up" && Physics2D.Raycast(StartPosition, CheckDirUp, CheckDistance))
			{
			Direction = string.Empty;
			MoveStatus = "STOP";
			NowMove = "touch"; 
			t = 0;
			NowPosition.y = StartPosition.y;
			}
            // A perpendicular or reverse flick into a wall is not dropped but queued, which lets
            // the reserve-checked turn at the next boundary try it there.
            if (Direction == "down" && Physics2D.Raycast(StartPosition, CheckDirDown, CheckDistance))
			{
				Direction = "up";
				DirectionReserve = "down";
			}
            if (Direction == "right" && Physics2D.Raycast(StartPosition, CheckDirRight, CheckDistance))
			{
				Direction = "up";
				DirectionReserve = "right";
			}
            if (Direction == "left" && Physics2D.Raycast(StartPosition, CheckDirLeft, CheckDistance))
			{
				Direction = "up";
				DirectionReserve = "left";
			}
		}else if(NowMove == "down" && MoveStatus == "MOVE") {
			
            if (Direction == "up" && Physics2D.Raycast(StartPosition, CheckDirUp, CheckDistance))
			{
				Direction = "down";
				DirectionReserve = "up";
			}
            if (Direction == "down" && Physics2D.Raycast(StartPosition, CheckDirDown, CheckDistance))
			{
				Direction = string.Empty;
				MoveStatus = "STOP";
				NowMove = "touch";
				t = 0;
                NowPosition.y = StartPosition.y;
			}
            if (Direction == "right" && Physics2D.Raycast(StartPosition, CheckDirRight, CheckDistance))
			{
				Direction = "down";
				DirectionReserve = "right";
			}
            if (Direction == "left" && Physics2D.Raycast(StartPosition, CheckDirLeft, CheckDistance))
			{
				Direction = "down";
				DirectionReserve = "left";
			}
		}else if(NowMove == "right" && MoveStatus == "MOVE") {
			
            if (Direction == "up" && Physics2D.Raycast(StartPosition, CheckDirUp, CheckDistance))
			{
				Direction = "right";
				DirectionReserve = "up";
			}
            if (Direction == "down" && Physics2D.Raycast(StartPosition, CheckDirDown, CheckDistance))
			{
				Direction = "right";
				DirectionReserve = "down";
			}
            if (Direction == "right" && Physics2D.Raycast(StartPosition, CheckDirRight, CheckDistance))
			{
				Direction = string.Empty;
				MoveStatus = "STOP";
				NowMove = "touch";
				t = 0;
                NowPosition.x = StartPosition.x;
			}
            if (Direction == "left" && Physics2D.Raycast(StartPosition, CheckDirLeft, CheckDistance))
			{
				Direction = "right";
				DirectionReserve = "left";
			}
		}else if(NowMove == "left" && MoveStatus == "MOVE") {
			
            if (Direction == "up" && Physics2D.Raycast(StartPosition, CheckDirUp, CheckDistance))
			{
				Direction = "left";
				DirectionReserve = "up";
			}
            if (Direction == "down" && Physics2D.Raycast(StartPosition, CheckDirDown, CheckDistance))
			{
				Direction = "left";
				DirectionReserve = "down";
			}
            if (Direction == "right" && Physics2D.Raycast(StartPosition, CheckDirRight, CheckDistance))
			{
				Direction = "left";
				DirectionReserve = "right";
			}
            if (Direction == "left" && Physics2D.Raycast(StartPosition, CheckDirLeft, CheckDistance))
			{
				Direction = string.Empty;
				MoveStatus = "STOP"; 
				NowMove = "touch";
				t = 0;
                NowPosition.x = StartPosition.x;
			}
		}
	}
	
	/// <summary>
	/// A timer counts frames: with AnimationRate 8, i goes 0 to 8 and then animIndex advances, so
	/// the sprite changes every 9th frame.
	/// </summary>
	private void MoveAnimation () {
		
		////動作アニメーション処理////
		
		
		if (i < AnimationRate) {
			i++;
		} else {
			animIndex++;
			i = 0;
		}
		
		
		// Sprite layout in Move: left run 0–3, right run 4–7, down 8–11, left walk 12–15, right
		// walk 16–19, up 20–23; up and down use the same frames for both speeds.
		if (NowMove == "up" && MoveStatus != "HIT" && MoveStatus != "STUN" ) {
			
			
			if (animIndex >= m) {
				animIndex = 0;
			}
			// animIndex is wrapped against m before indexing, so it stays between 0 and 3.
			GetComponent<SpriteRenderer>().sprite = Move [animIndex + 20];
		} else if (NowMove == "down" && MoveStatus != "HIT" && MoveStatus != "STUN" ) {
			
			if (animIndex >= m) {
				animIndex = 0;
			}
			GetComponent<SpriteRenderer>().sprite = Move [animIndex + 8];
		} else if (NowMove == "right" && MoveStatus != "HIT" && MoveStatus != "STUN" ) {

			if (animIndex >= m) {
				animIndex = 0;
			}
			if (NowSpeed == "Walk") {
				GetComponent<SpriteRenderer> ().sprite = Move [animIndex + 16];
			} else {
			GetComponent<SpriteRenderer>().sprite = Move [animIndex + 4];
			}
		} else if (NowMove == "left" && MoveStatus != "HIT" && MoveStatus != "STUN" ) {

			if (animIndex >= m) {
				animIndex = 0;
			}
			if (NowSpeed == "Walk") {
				GetComponent<SpriteRenderer> ().sprite = Move [animIndex + 12];
			} else {
			GetComponent<SpriteRenderer>().sprite = Move [animIndex];
			}
		} else if (NowMove == "touch" && MoveStatus != "HIT" && MoveStatus != "STUN" ) {

			// OldDirection is the last direction moved; it picks the facing Static sprite (0 down,
			// 1 right, 2 up, 3 left).
			if(OldDirection == "up" && NowMove == "touch") {
				GetComponent<SpriteRenderer>().sprite = Static [2]; 
			}else if(OldDirection == "down" && NowMove == "touch") {
				GetComponent<SpriteRenderer>().sprite = Static [0];
		}else if(OldDirection == "right" && NowMove == "touch") {
				GetComponent<SpriteRenderer>().sprite = Static [1];
		}else if(OldDirection == "left" && NowMove == "touch") {
				GetComponent<SpriteRenderer>().sprite = Static [3];
			}

			// Setting OldDirection to "touch" makes the facing sprite be set only once per stop.
			OldDirection = "touch";
			animIndex = 0;//移動終了して、再び移動するときに０から始めたいからここでゼロにする。
			i = 0;//移動中でない時にiがカウントされないように。
		}
		


	}

	/// <summary>
	/// Loops through every Win sprite at one frame per 9 calls; the w counter is shared with the
	/// lose, net and stun animations.
	/// </summary>
	private void GoalAnimation () {
		if (w < GoalAnimationRate) {
			w++;
		} else {
			GoalanimIndex++;
			w = 0;
		}
		// Wrapping on Win.Length makes the loop work for any number of sprites in the folder.
		if (GoalanimIndex >= Win.Length) {
			GoalanimIndex = 0;
		}
	GetComponent<SpriteRenderer>().sprite = Win [GoalanimIndex];     
	}

	private void LoseAnimation () {
		
		// Forces the player to rest every frame after a loss, so no step can be left active.
		MoveStatus = "STOP";
		NowMove = "touch";
		t = 0;
		
		
		if (w < LoseAnimationRate) {
			w++;
		} else {
			LoseanimIndex++;
			w = 0;
		}
		
		if (LoseanimIndex >= Lose.Length) {
			LoseanimIndex = 0;
		}
		GetComponent<SpriteRenderer>().sprite = Lose [LoseanimIndex];   
	}


	private void BulletHitAnimation () {
		if (w < NetAnimationRate) {
			w++;
		} else {
			NetanimIndex++;
			w = 0;
		}
		
		if (NetanimIndex >= Net.Length) {
			NetanimIndex = 0;
		}
		GetComponent<SpriteRenderer>().sprite = Net [NetanimIndex];   
		
		
		// Counts down in real seconds; while HIT, MoveToMove matches no branch, so t and the step
		// freeze where they were.
		HokakuTimer -= Time.deltaTime;
		
		
		// When the net expires, a step frozen mid-tile (t not 0) resumes as MOVE; otherwise the
		// player stands facing down.
		if (HokakuTimer <= 0) {
			if (t != 0) {
				
				MoveStatus = "MOVE";
				
			} else {
				MoveStatus = "STOP";
				GetComponent<SpriteRenderer> ().sprite = Static [0];
			}
		}
		
	}


	private void StunAnimation () {
		
		if (w < StunAnimationRate) {
			w++;
		} else {
			StunanimIndex++;
			w = 0;
		}
		
		if (StunanimIndex >= Stun.Length) {
			StunanimIndex = 0;
		}
		
		GetComponent<SpriteRenderer>().sprite = Stun [StunanimIndex];   
		
		StunTimer -= Time.deltaTime;
		
		
		if (StunTimer <= 0) {
			if (t == 0) {
				MoveStatus = "STOP";
				
				GetComponent<SpriteRenderer> ().sprite = Static [0];
				
			} else {
				MoveStatus = "MOVE";
			}
		}

		
		
	}




	/// <summary>
	/// Entry point for a net hit; it resets the timer to the full difficulty value on every call,
	/// so a new hit restarts the countdown.
	/// </summary>
	public void BulletHit() {
		MoveStatus = "HIT";
		HokakuTimer = HokakuTimerValue;
		BulletHitAnimation();
	}


	/// <summary>
	/// Entry point for a stun; like BulletHit it restarts the full timer and draws the first stun
	/// frame at once.
	/// </summary>
	public void TerrorHit() {
		MoveStatus = "STUN";
		StunTimer = StunTimerValue;
		StunAnimation();
	}

	/// <summary>
	/// Only marks the goal; MoveToMove confirms it when the current tile step ends.
	/// </summary>
	public void Exit() {
		ResultFlag = "pre_Goal";
	}

	/// <summary>
	/// Ends input at once; Update switches to LoseAnimation from the next frame.
	/// </summary>
	public void Caught() {
		t = 0;
		MoveStatus = "STOP";
		NowMove = "touch";
		ResultFlag = "Lose";
	}

	/// <summary>
	/// Runs when the power-up flag is 2, after PUM.Teleport_Setting has run, then clears every
	/// movement state so no step or queued turn carries over to the new position.
	/// </summary>
	public void Teleport() {
		PUM.Teleport_Setting ();
		t = 0;
		MoveStatus = "STOP";
		NowMove = "touch";
		Direction = string.Empty;
		OldDirection = string.Empty;
		DirectionReserve = string.Empty;
		animIndex = 0;
		i = 0;
		GetComponent<SpriteRenderer>().sprite = Static [0];
		transform.position = PUM.PLAYER_Teleport_POS;
		MC.cameraPos();
		// Resetting the flag to 0 makes the teleport happen only once.
		PUM.PU_Flag_Teleport = 0;
	}



	/// <summary>
	/// Frame driver; each branch below tests the state left by the branch before it.
	/// </summary>
	void Update () {
		// A timeScale of 0 skips everything, including the net and stun countdowns.
		if(Time.timeScale > 0) {
			////フリック操作関連＆ToMove処理////
			
			if(PUM.PU_Flag_Teleport == 2) {
				Teleport();
			}
			
			if(MoveStatus == "HIT") {
				BulletHitAnimation ();
			}
			
			if(MoveStatus == "STUN") {
				StunAnimation ();
			}
			
			// The order of these calls matters: input is read before stamina and movement,
			// StopToMove anchors and starts a step before MoveToMove continues it, and the sprite
			// is chosen last from the final state.
			if (ResultFlag != "Goal" && ResultFlag != "Lose") {
				Flick ();                                     //フリック操作処理
				HPManager ();								//スタミナ管理
				StopToMove ();                             	//タッチ停止時の処理
				MoveToMove ();                           	//移動時の処理
				MoveAnimation ();							//アニメーション
			}
			
			////終了処理////
			if (ResultFlag == "Goal") {
				// A goal confirmed by MoveToMove this frame already shows its first win frame
				// here.
				GoalAnimation ();
			}
			
			
			if (ResultFlag == "Lose") {
				LoseAnimation ();
			}
		}
	}

}
