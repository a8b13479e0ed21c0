/*
 * Moves a grid enemy one tile at a time. StopToMove runs while it stands on a tile: it senses
 * walls and the player with 2D raycasts through CheckRaytoStop, picks a heading with AutoDirection
 * and a speed with SPEEDManager, and makes the first frame of a step. MoveToMove then advances
 * NowPosition by SPEED each frame, watches for the player through CheckRaytoMove and
 * PlayerCaughtCheck, and snaps to the next tile when the step ends. The frame counter t,
 * MoveStatus and the 24 Area_* flags are shared by all of these, and t must come back to 0 before
 * the next tile check runs. At junctions the enemy enters KYORO, and KyoroKyoro turns it through
 * up to four directions, each with its own sight check, while on Hard extra rays cover the
 * diagonal 2x2 areas A to D.
 */
using UnityEngine;

public partial class EnemyControl : MonoBehaviour
{
	/// <summary>
	/// Starts a step from a standing enemy. The surroundings are read only when t is 0, and a new
	/// heading is chosen only when Direction is empty. The first movement frame of a step happens
	/// here: MoveStatus becomes MOVE, one SPEED increment is applied and t becomes 1, after which
	/// MoveToMove carries the step on. While MoveStatus is already MOVE, nothing runs beyond the t
	/// == 0 checks.
	/// </summary>
	private void StopToMove(){
		NowPosition = gameObject.transform.position;
		// t is 0 only between steps, so StartPosition marks the tile the coming step leaves from;
		// MoveToMove snaps to it plus or minus 16.
		if(t == 0){	//移動が終わったら
			StartPosition = gameObject.transform.position;
			if(PlayerFoundFlag != 1 && MoveStatus != "KYORO"){	//敵がﾌﾟﾚｲﾔｰを視認するかｷｮﾛｷｮﾛしていない時
				CheckRaytoStop();
			}
		}

		// Direction is empty after CheckRaytoStop cleared it because no player is seen. The
		// SURPRISE marker is hidden and a new heading is chosen. SPEEDManager runs while
		// MoveStatus is still STOP, so its values reach FlamePerMove and SPEED before the step
		// begins.
		if(Direction == string.Empty && MoveStatus != "SURPRISE"){
			SURPRISE.gameObject.SetActive(false);
			AutoDirection();
			SPEEDManager();
		}
		// These states are handled elsewhere; the enemy stands still and its transform is not
		// written on this frame.
		if(MoveStatus == "SURPRISE")return;
		if(MoveStatus == "STUN")return;
		if(MoveStatus == "SHOOT")return;
		if(MoveStatus == "TERROR")return;
		if(MoveStatus == "KYORO") return;
		if(MoveStatus != "MOVE"){
			// Each branch needs MoveStatus STOP. If t has already reached FlamePerMove, nothing
			// happens and the branch does not fall through to the reset below.
			if(Direction == "up" && MoveStatus == "STOP"){
				if(t < FlamePerMove){
					MoveStatus = "MOVE";
					NowMove = "up";
					NowPosition.y += SPEED.y;
					t++;
				}
			}else if(Direction == "down" && MoveStatus == "STOP"){
				if(t < FlamePerMove){
					MoveStatus = "MOVE";
					NowMove = "down";
					NowPosition.y -= SPEED.y;
					t++;
				}
			}else if(Direction == "right" && MoveStatus == "STOP"){
				if(t < FlamePerMove){
					MoveStatus = "MOVE";
					NowMove = "right";
					NowPosition.x += SPEED.x;
					t++;
				}
			}else if(Direction == "left" && MoveStatus == "STOP"){
				if(t < FlamePerMove){
					MoveStatus = "MOVE";
					NowMove = "left";
					NowPosition.x -= SPEED.x;
					t++;
				}
			}else if(MoveStatus == "Wait"){
				
			}else if(MoveStatus == "SURPRISE"){
				
			}else if(MoveStatus == "STUN"){

			}else if(MoveStatus == "SHOOT"){
				
			}else if(MoveStatus == "TERROR"){
				
			}else if(MoveStatus == "KYORO"){
				
			}else{
				// Reached when MoveStatus is STOP but Direction is empty or unknown (for example,
				// AutoDirection found no open way), or when MoveStatus holds any other string. The
				// enemy is parked as STOP with NowMove "touch" and t 0, so the next call checks
				// its tile again.
				MoveStatus = "STOP";
				NowMove = "touch";
				t = 0;
			}
			gameObject.transform.position = NowPosition;
		}
	}
	/// <summary>
	/// Carries on a step started by StopToMove. The capture check and the in-motion sight rays run
	/// first, so if they switch MoveStatus to one of the states below, movement stops on that same
	/// frame.
	/// </summary>
	private void MoveToMove(){
		//**********プレイヤー捕獲判定**********//
		PlayerCaughtCheck();

		CheckRaytoMove();

		if(MoveStatus == "SURPRISE")return;
		if(MoveStatus == "STUN")return;
		if(MoveStatus == "SHOOT")return;
		if(MoveStatus == "TERROR")return;
		if(MoveStatus == "KYORO") return;
		// Worked step with FlamePerMove 6: StopToMove makes the first move (t 0→1) and this branch
		// makes five more (t 1→6). At t 6 the else branch ends the step and sets t to 7, which
		// equals FlamePerMove+1, so t resets to 0 below. That gives six SPEED increments per tile.
		if(NowMove == "up" && MoveStatus == "MOVE"){
			if(t < FlamePerMove){
				OldDirection = "up";
				MoveStatus = "MOVE";
				NowMove = "up";
				NowPosition.y += SPEED.y;
				// After a capture t stops advancing, so the step never reaches its else branch.
				if(ResultFlag != "EnemyWin")
				t++;
			}else{
				// End of step: the stock frame count and speed from SPEEDManager take effect now,
				// ready for the next step. SPEED.y is copied from StockSPEED.x, which SPEEDManager
				// keeps equal to StockSPEED.y.
				MoveStatus = "STOP";
				FlamePerMove = StockFlamePerMove;
				SPEED.x = StockSPEED.x;
				SPEED.y = StockSPEED.x;
				// SabunPos is the drift between the summed per-frame moves and the exact one-tile
				// target. For example, 6 moves of 2.67 give 16.02, a drift of 0.02, which is below
				// the 1-unit logging threshold.
				SabunPos.y = NowPosition.y - (StartPosition.y + ( 16 ));
				if(Mathf.Abs( SabunPos.y ) >= 1){
					DebugLog.PushLog("■■ ENEMY -- up --> " + gameObject.name);
				}
				// Snapping to the rounded start plus one 16-unit tile keeps the rounding in SPEED
				// from adding up across tiles.
				NowPosition.y = (int)(Mathf.Round( StartPosition.y )) + (16);
				// Pushes t to FlamePerMove+1, the value the check after the transform write looks
				// for.
				t++;
			}
		}else if(NowMove == "down" && MoveStatus == "MOVE"){
			if(t < FlamePerMove){
				OldDirection = "down";
				MoveStatus = "MOVE";
				NowMove = "down";
				NowPosition.y -= SPEED.y;
				if(ResultFlag != "EnemyWin")
				t++;
			}else{
				MoveStatus = "STOP";
				FlamePerMove = StockFlamePerMove;
				SPEED.x = StockSPEED.x;
				SPEED.y = StockSPEED.x;
				// Mirror of the up branch, with the target 16 below the start; the right and left
				// branches do the same on x.
				SabunPos.y = NowPosition.y - (StartPosition.y - ( 16 ));
				if(Mathf.Abs( SabunPos.y ) >= 1){
					DebugLog.PushLog("■■ ENEMY -- down --> " + gameObject.name);
				}
				NowPosition.y = (int)(Mathf.Round( StartPosition.y )) - (16);
				t++;
			}
		}else if(NowMove == "right" && MoveStatus == "MOVE"){
			if(t < FlamePerMove){
				OldDirection = "right";
				MoveStatus = "MOVE";
				NowMove = "right";
				NowPosition.x += SPEED.x;
				if(ResultFlag != "EnemyWin")
				t++;
			}else{
				MoveStatus = "STOP";
				FlamePerMove = StockFlamePerMove;
				SPEED.x = StockSPEED.x;
				SPEED.y = StockSPEED.x;
				SabunPos.x = NowPosition.x - (StartPosition.x + ( 16 ));
				if(Mathf.Abs( SabunPos.x ) >= 1){
					DebugLog.PushLog("■■ ENEMY -- right --> " + gameObject.name);
				}
				NowPosition.x = (int)(Mathf.Round( StartPosition.x )) + (16);
				t++;
			}
		}else if(NowMove == "left" && MoveStatus == "MOVE"){
			if(t < FlamePerMove){
				OldDirection = "left";
				MoveStatus = "MOVE";
				NowMove = "left";
				NowPosition.x -= SPEED.x;
				if(ResultFlag != "EnemyWin")
				t++;
			}else{
				MoveStatus = "STOP";
				FlamePerMove = StockFlamePerMove;
				SPEED.x = StockSPEED.x;
				SPEED.y = StockSPEED.x;
				SabunPos.x = NowPosition.x - (StartPosition.x - ( 16 ));
				if(Mathf.Abs( SabunPos.x ) >= 1){
					DebugLog.PushLog("■■ ENEMY -- left --> " + gameObject.name);
				}
				NowPosition.x = (int)(Mathf.Round( StartPosition.x )) - (16);
				t++;
			}
		}

		gameObject.transform.position = NowPosition;

		// Step finished: t goes back to 0 so StopToMove re-checks the new tile, and all 24
		// diagonal-area flags are reopened. CheckRaytoStop and ExpansionAreaCheck then close the
		// ones that walls block from the new tile.
		if(t == FlamePerMove+1){
			t = 0;
			Area_A_UP_01 = 1;
			Area_A_UP_02 = 1;
			Area_A_UP_04 = 1;
			Area_A_LEFT_01 = 1;
			Area_A_LEFT_03 = 1;
			Area_A_LEFT_04 = 1;
			Area_B_UP_01 = 1;
			Area_B_UP_02 = 1;
			Area_B_UP_03 = 1;
			Area_B_RIGHT_02 = 1;
			Area_B_RIGHT_03 = 1;
			Area_B_RIGHT_04 = 1;
			Area_C_DOWN_02 = 1;
			Area_C_DOWN_03 = 1;
			Area_C_DOWN_04 = 1;
			Area_C_LEFT_01 = 1;
			Area_C_LEFT_02 = 1;
			Area_C_LEFT_03 = 1;
			Area_D_DOWN_01 = 1;
			Area_D_DOWN_03 = 1;
			Area_D_DOWN_04 = 1;
			Area_D_RIGHT_01 = 1;
			Area_D_RIGHT_02 = 1;
			Area_D_RIGHT_04 = 1;
		}
	}
	/// <summary>
	/// Surveys the tile the enemy stands on. From StartPosition it casts a short wall ray
	/// (layerMask2, CheckDistance) in each of the four directions and marks each EnemyMove* as OK
	/// or NG. It counts the open ways in EnemyMoveDirectionNumber, and along each open way it casts
	/// a sight ray (layerMask1, Eyesight_*) for the player. The result steers Direction and may
	/// start the KYORO look-around at a junction.
	/// </summary>
	private void CheckRaytoStop(){

		//プレイヤーを視認しているかどうか
		if(PlayerFoundFlag == 1){ //プレイヤーを視認している
			EnemyMoveDirectionNumber = 0;
			if(PlayerFoundDirection == "up" || PlayerFoundDirection == "down"){ //プレイヤーを上下で見つけたら
				// The enemy has come within 16 units of the row where it saw the player, so the
				// remembered vertical heading is dropped; the rays below may set a new one.
				if((Mathf.Abs( Mathf.Abs(PlayerFoundPosition.y) - Mathf.Abs(NowPosition.y) ) < 16)){
					PlayerFoundDirection = string.Empty;
					if(DFM.DebugDisp){
						Debug.Log("<color=red> NowPosition > "+  NowPosition + "</color>");
						Debug.Log("<color=red> PlayerFoundPosition > "+  PlayerFoundPosition + "</color>");
					}
				}
			}
			if(PlayerFoundDirection == "right" || PlayerFoundDirection == "left"){ //プレイヤーを左右で見つけたら
				if(Mathf.Abs( Mathf.Abs(PlayerFoundPosition.x) - Mathf.Abs(NowPosition.x) ) < 16){
					PlayerFoundDirection = string.Empty;
					if(DFM.DebugDisp){
						Debug.Log("<color=red> NowPosition > "+  NowPosition + "</color>");
						Debug.Log("<color=red> PlayerFoundPosition > "+  PlayerFoundPosition + "</color>");
					}
				}
			}
		}else{
			//プレイヤーを視認していない時のプレイヤーの方向と敵の方向をnullにする
			PlayerFoundDirection = string.Empty;
			// Clearing Direction makes StopToMove call AutoDirection for a fresh patrol heading.
			Direction = string.Empty;
		}
		//ﾌﾚｰﾑ毎のEyesightの長さ
		EyeSightSetting();

		// A wall next to this side closes the way, restarts t and i at 0, and marks every
		// diagonal-area tile reached through this side (the A and B UP flags for up) as unseen
		// until the next tile.
		if(Physics2D.Raycast( StartPosition, CheckDirUp, CheckDistance, layerMask2 )){ //上をチェック
			EnemyMoveUP = "NG";
			NowPosition.y = StartPosition.y;
			t = 0;
			i = 0;
			Area_A_UP_01 = 0;
			Area_A_UP_02 = 0;
			Area_A_UP_04 = 0;
			Area_B_UP_01 = 0;
			Area_B_UP_02 = 0;
			Area_B_UP_03 = 0;
		}else{	//上にRayが触れていない時
			EnemyMoveUP = "OK";
			// Counts open ways, including the way back; three or more makes a junction for the
			// KYORO check below.
			EnemyMoveDirectionNumber++;
			RayHit = Physics2D.Raycast( StartPosition, CheckDirUp, Eyesight_up, layerMask1 );
			if(RayHit && RayHit.collider.gameObject.name == "Player" && PUM.PU_Flag_Teleport == 0){ //疑似的な範囲攻撃ﾌﾟﾚｲﾔｰを見つける処理
				// The rays run in the order up, down, right, left, so if several see the player,
				// the last one decides PlayerFoundDirection.
				PlayerFoundDirection = "up";
				PlayerFoundPosition = PLAYER.NowPosition;
				PlayerFound();
			}
		}
		if(Physics2D.Raycast( StartPosition, CheckDirDown, CheckDistance, layerMask2 )){ //下を確認する処理
			EnemyMoveDOWN = "NG";
			NowPosition.y = StartPosition.y;
			t = 0;
			i = 0;
			Area_C_DOWN_02 = 0;
			Area_C_DOWN_03 = 0;
			Area_C_DOWN_04 = 0;
			Area_D_DOWN_01 = 0;
			Area_D_DOWN_03 = 0;
			Area_D_DOWN_04 = 0;
		}else{
			EnemyMoveDOWN = "OK";
			EnemyMoveDirectionNumber++;
			RayHit = Physics2D.Raycast( StartPosition, CheckDirDown, Eyesight_down, layerMask1 );
			if(RayHit && RayHit.collider.gameObject.name == "Player" && PUM.PU_Flag_Teleport == 0) {//疑似的な範囲攻撃ﾌﾟﾚｲﾔｰを見つける処理
				PlayerFoundDirection = "down";
				PlayerFoundPosition = PLAYER.NowPosition;
				PlayerFound();
			}
		}

		if(Physics2D.Raycast( StartPosition, CheckDirRight, CheckDistance, layerMask2 )){ //右を確認する処理
			EnemyMoveRIGHT = "NG";
			NowPosition.y = StartPosition.y;
			t = 0;
			i = 0;
			Area_B_RIGHT_02 = 0;
			Area_B_RIGHT_03 = 0;
			Area_B_RIGHT_04 = 0;
			Area_D_RIGHT_01 = 0;
			Area_D_RIGHT_02 = 0;
			Area_D_RIGHT_04 = 0;
		}else{
			EnemyMoveRIGHT = "OK";
			EnemyMoveDirectionNumber++;
			RayHit = Physics2D.Raycast( StartPosition, CheckDirRight, Eyesight_right, layerMask1 );
			if(RayHit && RayHit.collider.gameObject.name == "Player" && PUM.PU_Flag_Teleport == 0) {//疑似的な範囲攻撃ﾌﾟﾚｲﾔｰを見つける処理
				PlayerFoundDirection = "right";
				PlayerFoundPosition = PLAYER.NowPosition;
				PlayerFound();
			}
		}	
		if(Physics2D.Raycast( StartPosition, CheckDirLeft, CheckDistance, layerMask2 )){ //左を確認する処理
			EnemyMoveLEFT = "NG";
			NowPosition.y = StartPosition.y;
			t = 0;
			i = 0;
			Area_A_LEFT_01 = 0;
			Area_A_LEFT_03 = 0;
			Area_A_LEFT_04 = 0;
			Area_C_LEFT_01 = 0;
			Area_C_LEFT_02 = 0;
			Area_C_LEFT_03 = 0;
		}else{
			EnemyMoveLEFT = "OK";
			EnemyMoveDirectionNumber++;	
			RayHit = Physics2D.Raycast( StartPosition, CheckDirLeft, Eyesight_left, layerMask1 );
			if(RayHit && RayHit.collider.gameObject.name == "Player" && PUM.PU_Flag_Teleport == 0){ //疑似的な範囲攻撃ﾌﾟﾚｲﾔｰを見つける処理
				PlayerFoundDirection = "left";
				PlayerFoundPosition = PLAYER.NowPosition;
				PlayerFound();
			}
		}

		// The heading toward a seen player wins over the patrol heading unless the Terror power-up
		// flag is 1.
		if(PlayerFoundDirection != string.Empty && PUM.PU_Flag_Terror != 1){ //敵がﾚｲでﾌﾟﾚｲﾔｰを視認した時、敵の移動方向をﾌﾟﾚｲﾔｰの方向に変更する
			Direction = PlayerFoundDirection;
		}
		//疑似的の範囲攻撃処理
		
		if(GameLevel == "Hard"){
			ExpansionAreaCheck();
		}
		// Only the two diagonal areas ahead of the last move are scanned: up looks at A and B,
		// down at C and D, right at B and D, left at A and C.
		if(MoveStatus != "KYORO" && PlayerFoundFlag != 1 && GameLevel == "Hard"){
		//ｷｮﾛｷｮﾛしないで、ﾌﾟﾚｲﾔｰを視認していない時は進行方向に応じてエリアA~Dを確認
			if(OldDirection == "up"){	
				ExpansionCheckRay_area_A();
				ExpansionCheckRay_area_B();
			}
			if(OldDirection == "down"){
				ExpansionCheckRay_area_C();
				ExpansionCheckRay_area_D();
			}
			if(OldDirection == "right"){
				ExpansionCheckRay_area_B();
				ExpansionCheckRay_area_D();
			}
			if(OldDirection == "left"){
				ExpansionCheckRay_area_A();
				ExpansionCheckRay_area_C();
			}
		}
		
		// Look-around at a junction. kyorokyoro_flag 0 means none has run since the enemy last
		// left a junction. OldDirection must also be set, so an enemy that has not yet moved never
		// starts one.
		if(EnemyMoveDirectionNumber >= 3 && PlayerFoundFlag != 1 && MoveStatus != "KYORO" &&kyorokyoro_flag == 0 && OldDirection != string.Empty){ //ｷｮﾛｷｮﾛ状態
			kyorokyoro_Timer = kyorokyoro_Timer_value;
			MoveStatus = "KYORO";
			// Random.Range with int arguments excludes the upper bound, so number is 0 or 1 and
			// decides which side is looked at second.
			int number = Random.Range(0,2);
			// The flags give the order of looks: the old heading first (1), the two sides second
			// and third in random order, and the way back last (4).
			if(OldDirection == "up"){
				kyorokyoro_flag_UP = 1;
				if(number == 0){
					kyorokyoro_flag_RIGHT = 2;
					kyorokyoro_flag_LEFT = 3;	
					kyorokyoro_flag_DOWN = 4;	
				}else{
					kyorokyoro_flag_RIGHT = 3;
					kyorokyoro_flag_LEFT = 2;	
					kyorokyoro_flag_DOWN = 4;	
				}
			}
			if(OldDirection == "down"){
				kyorokyoro_flag_DOWN = 1;
				if(number == 0){
					kyorokyoro_flag_RIGHT = 2;
					kyorokyoro_flag_LEFT = 3;	
					kyorokyoro_flag_UP = 4;	
				}else{
					kyorokyoro_flag_RIGHT = 3;
					kyorokyoro_flag_LEFT = 2;	
					kyorokyoro_flag_UP = 4;	
				}
			}
			if(OldDirection == "right"){
				kyorokyoro_flag_RIGHT = 1;
				if(number == 0){
					kyorokyoro_flag_UP = 2;
					kyorokyoro_flag_DOWN = 3;	
					kyorokyoro_flag_LEFT = 4;	
				}else{
					kyorokyoro_flag_UP = 3;
					kyorokyoro_flag_DOWN = 2;
					kyorokyoro_flag_LEFT = 4;	
				}
			}
			if(OldDirection == "left"){
				kyorokyoro_flag_LEFT = 1;
				if(number == 0){
					kyorokyoro_flag_UP = 2;
					kyorokyoro_flag_DOWN = 3;	
					kyorokyoro_flag_RIGHT = 4;	
				}else{
					kyorokyoro_flag_UP = 3;
					kyorokyoro_flag_DOWN = 2;
					kyorokyoro_flag_RIGHT = 4;	
				}
			}
			// Starts the sequence at step 1; KyoroKyoro advances it from there.
			kyorokyoro_flag = 1;
		}
	}
	/// <summary>
	/// Sight checks during a step, cast from the moving NowPosition. Rays along the axis of travel
	/// run every frame when both Direction and OldDirection lie on that axis. Otherwise that axis
	/// is checked only from 3/5 of the step on, e.g. from t 6 when FlamePerMove is 10. Down is
	/// checked after up and left after right, so when both rays hit, the later one sets
	/// PlayerFoundDirection.
	/// </summary>
	private void CheckRaytoMove(){
		//ﾌﾚｰﾑ毎のEyesightの長さ
		EyeSightSetting();

		// While the teleport flag is set, no sight ray runs; EyeSightSetting above still updates
		// the ranges.
		if(PUM.PU_Flag_Teleport != 0)	return;
		//プレイヤーを視認できるかの処理
		if((Direction == "up" || Direction == "down") && (OldDirection == "up" || OldDirection == "down")){ //上下に移動している時
			RayHit = Physics2D.Raycast( NowPosition, CheckDirUp, Eyesight_up, layerMask1 );
			if(RayHit && RayHit.collider.gameObject.name == "Player"){ //視認時の範囲攻撃ﾌﾟﾚｲﾔｰを見つける処理
				PlayerFoundDirection = "up";
				PlayerFoundPosition = PLAYER.NowPosition;
				PlayerFound();
			}

			RayHit = Physics2D.Raycast( NowPosition, CheckDirDown, Eyesight_down, layerMask1 );
			if(RayHit && RayHit.collider.gameObject.name == "Player") {//視認時の範囲攻撃ﾌﾟﾚｲﾔｰを見つける処理
				PlayerFoundDirection = "down";
				PlayerFoundPosition = PLAYER.NowPosition;
				PlayerFound();
			}
		}else if(t >= FlamePerMove * 3f / 5f){
			RayHit = Physics2D.Raycast( NowPosition, CheckDirUp, Eyesight_up, layerMask1 );
			if(RayHit && RayHit.collider.gameObject.name == "Player"){ //視認時の範囲攻撃ﾌﾟﾚｲﾔｰを見つける処理
				PlayerFoundDirection = "up";
				PlayerFoundPosition = PLAYER.NowPosition;
				PlayerFound();
			}

			RayHit = Physics2D.Raycast( NowPosition, CheckDirDown, Eyesight_down, layerMask1 );
			if(RayHit && RayHit.collider.gameObject.name == "Player") {//視認時の範囲攻撃ﾌﾟﾚｲﾔｰを見つける処理
				PlayerFoundDirection = "down";
				PlayerFoundPosition = PLAYER.NowPosition;
				PlayerFound();
			}
		}
		if((Direction == "right" || Direction == "left") && (OldDirection == "right" || OldDirection == "left")){ //左右に移動している時
			RayHit = Physics2D.Raycast( NowPosition, CheckDirRight, Eyesight_right, layerMask1 );
			if(RayHit && RayHit.collider.gameObject.name == "Player") {//視認時の範囲攻撃ﾌﾟﾚｲﾔｰを見つける処理
				PlayerFoundDirection = "right";
				PlayerFoundPosition = PLAYER.NowPosition;
				PlayerFound();
			}

			RayHit = Physics2D.Raycast( NowPosition, CheckDirLeft, Eyesight_left, layerMask1 );
			if(RayHit && RayHit.collider.gameObject.name == "Player") {//視認時の範囲攻撃ﾌﾟﾚｲﾔｰを見つける処理
				PlayerFoundDirection = "left";
				PlayerFoundPosition = PLAYER.NowPosition;
				PlayerFound();
			}
		}else if(t >= FlamePerMove * 3f / 5f){
			RayHit = Physics2D.Raycast( NowPosition, CheckDirRight, Eyesight_right, layerMask1 );
			if(RayHit && RayHit.collider.gameObject.name == "Player") {//視認時の範囲攻撃ﾌﾟﾚｲﾔｰを見つける処理
				PlayerFoundDirection = "right";
				PlayerFoundPosition = PLAYER.NowPosition;
				PlayerFound();
			}

			RayHit = Physics2D.Raycast( NowPosition, CheckDirLeft, Eyesight_left, layerMask1 );
			if(RayHit && RayHit.collider.gameObject.name == "Player") {//視認時の範囲攻撃ﾌﾟﾚｲﾔｰを見つける処理
				PlayerFoundDirection = "left";
				PlayerFoundPosition = PLAYER.NowPosition;
				PlayerFound();
			}

		}
	}

////ｷｮﾛｷｮﾛｴﾘｱ
	private void KyoroKyoro(){
		// Each block handles one look. kyorokyoro_flag holds the current step, and each
		// kyorokyoro_flag_* holds the step given to that direction. While the timer is above 0 and
		// the way is open, the enemy faces that way and checks sight. Once the timer runs out, or
		// at once if the way is blocked, the timer is refilled and the step advances. Blocks run
		// in the order up, down, right, left, so a step advanced here is handled in the same call
		// only if its direction's block comes later.
		if(EnemyMoveUP == "OK" && kyorokyoro_Timer > 0.0f && kyorokyoro_flag == kyorokyoro_flag_UP){

			// Sprite index per facing is 2 for up, 0 for down, 1 for right and 3 for left. It
			// comes from UnknownStatic when UnknownFlag is 1 or from Static when it is 2; any
			// other value hides the sprite and the shadow.
			if(UnknownFlag == 1){
				GetComponent<SpriteRenderer>().sprite = UnknownStatic[2];
				SHADOW.gameObject.SetActive(true);
			}else if(UnknownFlag == 2){			
				GetComponent<SpriteRenderer>().sprite = Static[2];
				SHADOW.gameObject.SetActive(true);
			}else{
				GetComponent<SpriteRenderer>().sprite = null;
				SHADOW.gameObject.SetActive(false);
			}
			CheckRaytoKyoroKyoro_UP();
		}else if(kyorokyoro_flag == kyorokyoro_flag_UP){
			kyorokyoro_Timer = kyorokyoro_Timer_value;
			kyorokyoro_flag = kyorokyoro_flag_UP+1;
		}
		if(EnemyMoveDOWN == "OK" && kyorokyoro_Timer > 0.0f && kyorokyoro_flag == kyorokyoro_flag_DOWN){

			if(UnknownFlag == 1){
				GetComponent<SpriteRenderer>().sprite = UnknownStatic[0];
				SHADOW.gameObject.SetActive(true);
			}else if(UnknownFlag == 2){			
				GetComponent<SpriteRenderer>().sprite = Static[0];
				SHADOW.gameObject.SetActive(true);
			}else{
				GetComponent<SpriteRenderer>().sprite = null;
				SHADOW.gameObject.SetActive(false);
			}
			CheckRaytoKyoroKyoro_DOWN();
		}else if(kyorokyoro_flag == kyorokyoro_flag_DOWN){
			kyorokyoro_Timer = kyorokyoro_Timer_value;
			kyorokyoro_flag = kyorokyoro_flag_DOWN+1;
		}
		if(EnemyMoveRIGHT == "OK" && kyorokyoro_Timer > 0.0f && kyorokyoro_flag == kyorokyoro_flag_RIGHT){

			if(UnknownFlag == 1){
				GetComponent<SpriteRenderer>().sprite = UnknownStatic[1];
				SHADOW.gameObject.SetActive(true);
			}else if(UnknownFlag == 2){			
				GetComponent<SpriteRenderer>().sprite = Static[1];
				SHADOW.gameObject.SetActive(true);
			}else{
				GetComponent<SpriteRenderer>().sprite = null;
				SHADOW.gameObject.SetActive(false);
			}
			CheckRaytoKyoroKyoro_RIGHT();
		}else if(kyorokyoro_flag == kyorokyoro_flag_RIGHT){
			kyorokyoro_Timer = kyorokyoro_Timer_value;
			kyorokyoro_flag = kyorokyoro_flag_RIGHT+1;
		}	
		if(EnemyMoveLEFT == "OK" && kyorokyoro_Timer > 0.0f && kyorokyoro_flag == kyorokyoro_flag_LEFT){

			if(UnknownFlag == 1){
				GetComponent<SpriteRenderer>().sprite = UnknownStatic[3];
				SHADOW.gameObject.SetActive(true);
			}else if(UnknownFlag == 2){			
				GetComponent<SpriteRenderer>().sprite = Static[3];
				SHADOW.gameObject.SetActive(true);
			}else{
				GetComponent<SpriteRenderer>().sprite = null;
				SHADOW.gameObject.SetActive(false);
			}
			CheckRaytoKyoroKyoro_LEFT();
		}else if(kyorokyoro_flag == kyorokyoro_flag_LEFT){
			kyorokyoro_Timer = kyorokyoro_Timer_value;
			kyorokyoro_flag = kyorokyoro_flag_LEFT+1;
		}	

		// After the fourth look the step counter is 5 and the enemy returns to STOP. The counter
		// stays at 5, so no new look-around starts until AutoDirection clears it away from a
		// junction.
		if(kyorokyoro_flag == 5){
			MoveStatus = "STOP";
		}
	}
	/// <summary>
	/// Sight check while facing up: the facing direction gets the front range, the opposite
	/// direction the back range, and the sides the LR range. PlayerFoundFlag multiplies the chase
	/// bonus, adding nothing at 0 and the full bonus at 1; a front range of 48 with a chase bonus
	/// of 32 gives 80 once the player is seen. Only the ray in the facing direction is cast, plus,
	/// on Hard, the two diagonal areas on that side.
	/// </summary>
	private void CheckRaytoKyoroKyoro_UP(){		
		EyeSightParam();
		// The back range depends on the player's pace: Eyesight_Back2 while the player walks,
		// Eyesight_Back1 otherwise.
		if(PLAYER.NowSpeed == "Walk"){
			Eyesight_Back = Eyesight_Back2;
		}else{
			Eyesight_Back = Eyesight_Back1;
		}
		Eyesight_up = Eyesight_Front + (EyesightChase_Front * PlayerFoundFlag);
		Eyesight_down = Eyesight_Back + (EyesightChase_Back * PlayerFoundFlag);
		Eyesight_right = Eyesight_LR + (EyesightChase_LR * PlayerFoundFlag);
		Eyesight_left = Eyesight_LR + (EyesightChase_LR * PlayerFoundFlag);

		RayHit = Physics2D.Raycast( NowPosition, CheckDirUp, Eyesight_up, layerMask1 );
		if(RayHit && RayHit.collider.gameObject.name == "Player") {//通常時の範囲攻撃ﾌﾟﾚｲﾔｰを見つける処理
			PlayerFoundDirection = "up";
			PlayerFoundPosition = PLAYER.NowPosition;
			PlayerFound();
		}
		if(GameLevel == "Hard"){
			ExpansionCheckRay_area_A();
		}	
		if(GameLevel == "Hard"){
			ExpansionCheckRay_area_B();
		}	
	}
	/// <summary>
	/// Same as the up version but facing down: the front and back ranges swap, and areas C and D
	/// are scanned.
	/// </summary>
	private void CheckRaytoKyoroKyoro_DOWN(){		
		EyeSightParam();
		if(PLAYER.NowSpeed == "Walk"){
			Eyesight_Back = Eyesight_Back2;
		}else{
			Eyesight_Back = Eyesight_Back1;
		}
		Eyesight_up = Eyesight_Back + (EyesightChase_Back * PlayerFoundFlag);
		Eyesight_down = Eyesight_Front + (EyesightChase_Front * PlayerFoundFlag);
		Eyesight_right = Eyesight_LR + (EyesightChase_LR * PlayerFoundFlag);
		Eyesight_left = Eyesight_LR + (EyesightChase_LR * PlayerFoundFlag);

		RayHit = Physics2D.Raycast( NowPosition, CheckDirDown, Eyesight_down, layerMask1 );
		if(RayHit && RayHit.collider.gameObject.name == "Player") {//通常時の範囲攻撃ﾌﾟﾚｲﾔｰを見つける処理
			PlayerFoundDirection = "down";
			PlayerFoundPosition = PLAYER.NowPosition;
			PlayerFound();
		}
		if(GameLevel == "Hard"){
			ExpansionCheckRay_area_C();
		}	
		if(GameLevel == "Hard"){
			ExpansionCheckRay_area_D();
		}	
	}
	/// <summary>
	/// Facing right: right gets the front range, left the back range, and areas B and D are
	/// scanned.
	/// </summary>
	private void CheckRaytoKyoroKyoro_RIGHT(){		
		EyeSightParam();
		if(PLAYER.NowSpeed == "Walk"){
			Eyesight_Back = Eyesight_Back2;
		}else{
			Eyesight_Back = Eyesight_Back1;
		}
		Eyesight_up = Eyesight_LR + (EyesightChase_LR * PlayerFoundFlag);
		Eyesight_down = Eyesight_LR + (EyesightChase_LR * PlayerFoundFlag);
		Eyesight_right = Eyesight_Front + (EyesightChase_Front * PlayerFoundFlag);
		Eyesight_left = Eyesight_Back + (EyesightChase_Back * PlayerFoundFlag);

		RayHit = Physics2D.Raycast( NowPosition, CheckDirRight, Eyesight_right, layerMask1 );
		if(RayHit && RayHit.collider.gameObject.name == "Player") {//通常時の範囲攻撃ﾌﾟﾚｲﾔｰを見つける処理
			PlayerFoundDirection = "right";
			PlayerFoundPosition = PLAYER.NowPosition;
			PlayerFound();
		}
		if(GameLevel == "Hard"){
			ExpansionCheckRay_area_B();
		}	
		if(GameLevel == "Hard"){
			ExpansionCheckRay_area_D();
		}	
	}
	/// <summary>
	/// Facing left: left gets the front range, right the back range, and areas A and C are scanned.
	/// </summary>
	private void CheckRaytoKyoroKyoro_LEFT(){		
		EyeSightParam();
		if(PLAYER.NowSpeed == "Walk"){
			Eyesight_Back = Eyesight_Back2;
		}else{
			Eyesight_Back = Eyesight_Back1;
		}
		Eyesight_up = Eyesight_LR + (EyesightChase_LR * PlayerFoundFlag);
		Eyesight_down = Eyesight_LR + (EyesightChase_LR * PlayerFoundFlag);
		Eyesight_right = Eyesight_Back + (EyesightChase_Back * PlayerFoundFlag);
		Eyesight_left = Eyesight_Front + (EyesightChase_Front * PlayerFoundFlag);

		RayHit = Physics2D.Raycast( NowPosition, CheckDirLeft, Eyesight_left, layerMask1 );
		if(RayHit && RayHit.collider.gameObject.name == "Player") {//通常時の範囲攻撃ﾌﾟﾚｲﾔｰを見つける処理
			PlayerFoundDirection = "left";
			PlayerFoundPosition = PLAYER.NowPosition;
			PlayerFound();
		}
		if(GameLevel == "Hard"){
			ExpansionCheckRay_area_A();
		}	
		if(GameLevel == "Hard"){
			ExpansionCheckRay_area_C();
		}	
	}

	//巡回：CheckRaytoStopで通れた方向から次に進む方向を決める
	private void AutoDirection(){
		// The way back is taken only at a dead end; otherwise one of the other open ways is picked
		// at random.
		string Back = string.Empty;
		// Back is the reverse of the last move. It stays empty before the first move, so then
		// every open way is a candidate.
		if(OldDirection == "up")Back = "down";
		if(OldDirection == "down")Back = "up";
		if(OldDirection == "right")Back = "left";
		if(OldDirection == "left")Back = "right";
		string[] Candidate = new string[4];
		int n = 0;
		if(EnemyMoveUP == "OK" && Back != "up")Candidate[n++] = "up";
		if(EnemyMoveDOWN == "OK" && Back != "down")Candidate[n++] = "down";
		if(EnemyMoveRIGHT == "OK" && Back != "right")Candidate[n++] = "right";
		if(EnemyMoveLEFT == "OK" && Back != "left")Candidate[n++] = "left";
		// Example: arriving while moving up, with up, right and down (the way back) open, gives
		// the candidates up and right, each with chance 1/2. If no way is open at all, Direction
		// is left as it was (empty when called from StopToMove), and StopToMove then parks the
		// enemy with NowMove "touch".
		if(n > 0){
			Direction = Candidate[Random.Range(0, n)];
		}else if((Back == "up" && EnemyMoveUP == "OK") || (Back == "down" && EnemyMoveDOWN == "OK") || (Back == "right" && EnemyMoveRIGHT == "OK") || (Back == "left" && EnemyMoveLEFT == "OK")){	//袋小路
			Direction = Back;
		}
		// Off a junction the enemy may look around again at the next one.
		if(EnemyMoveDirectionNumber < 3)kyorokyoro_flag = 0;
		// The count belongs to one tile, so it is cleared once used; CheckRaytoStop counts again
		// on the next tile.
		EnemyMoveDirectionNumber = 0;
	}
	//移動速度：巡回中は歩き、追跡中は走る（PlayerControlFlickのSPEEDManagerと同じ計算）
	private void SPEEDManager(){
		// The chase flag picks the step length in frames: MoveRun while PlayerFoundFlag is 1,
		// MoveWalk otherwise.
		if(PlayerFoundFlag == 1){
			StockFlamePerMove = MoveRun;
			NowSpeed = "Run";
		}else{
			StockFlamePerMove = MoveWalk;
			NowSpeed = "Walk";
		}
		// The Slow power-up holds the enemies to its own frame counts.
		if(PUM.PU_Flag_Slow == 1){
			if(NowSpeed == "Run"){
				StockFlamePerMove = PUM.PU_MoveRun2;
			}else{
				StockFlamePerMove = PUM.PU_MoveWalk2;
			}
		}
		StockSPEED.x = TileMapSize/StockFlamePerMove;//tileサイズ÷移動最大フレーム数＝フレーム単位の移動位置
		// Rounds to two decimals: a quotient of 2.6667 becomes 266.67, then 267, then 2.67.
		StockSPEED.x = Mathf.Round(StockSPEED.x*100f);
		StockSPEED.x = StockSPEED.x/100f;//少数第２二位以下四捨五入
		StockSPEED.y = StockSPEED.x;
		// While moving, only the stock values change; MoveToMove takes them over at the end of the
		// step.
		if(MoveStatus == "STOP"){
			FlamePerMove = StockFlamePerMove;
			SPEED.x = StockSPEED.x;
			SPEED.y = StockSPEED.x;
		}
	}
	//プレイヤー捕獲判定：プレイヤーと同じマスに入ったら敵の勝ち
	private void PlayerCaughtCheck(){
		// GM's end flags are strings compared to "true". Once any of them is set, this check
		// returns at once, so GameOver is not called again from here.
		if(GM.gameOver == "true" || GM.gameClear == "true" || GM.timeOver == "true")return;
		PlayerNowPosition = PLAYER.NowPosition;
		// Caught when the centres are less than half a tile apart on both axes; with TileSize 16
		// that means under 8 units on x and on y.
		if(Mathf.Abs(PlayerNowPosition.x - NowPosition.x) < TileSize / 2 && Mathf.Abs(PlayerNowPosition.y - NowPosition.y) < TileSize / 2){
			// The step in progress stops counting (MoveToMove), and the next Update calls EnemyWin.
			ResultFlag = "EnemyWin";
			GM.GameOver();
		}
	}
	//斜めのエリアA~Dの角に壁があれば、その角を通る斜めのマスは見えない
	private void ExpansionAreaCheck(){
		// A wall on A's corner ray from StartPosition closes A01 and A04, the two tiles on the
		// diagonal through that corner, while 02 and 03 keep their flags. By the same rule a wall
		// closes 02 and 03 for B, 02 and 03 for C, and 01 and 04 for D.
		if(Physics2D.Raycast(StartPosition, Area_A_Wall_Check_Ray, CheckDistance, layerMask2)){
			Area_A_UP_01 = 0;
			Area_A_LEFT_01 = 0;
			Area_A_UP_04 = 0;
			Area_A_LEFT_04 = 0;
		}
		if(Physics2D.Raycast(StartPosition, Area_B_Wall_Check_Ray, CheckDistance, layerMask2)){
			Area_B_UP_02 = 0;
			Area_B_RIGHT_02 = 0;
			Area_B_UP_03 = 0;
			Area_B_RIGHT_03 = 0;
		}
		if(Physics2D.Raycast(StartPosition, Area_C_Wall_Check_Ray, CheckDistance, layerMask2)){
			Area_C_DOWN_02 = 0;
			Area_C_LEFT_02 = 0;
			Area_C_DOWN_03 = 0;
			Area_C_LEFT_03 = 0;
		}
		if(Physics2D.Raycast(StartPosition, Area_D_Wall_Check_Ray, CheckDistance, layerMask2)){
			Area_D_DOWN_01 = 0;
			Area_D_RIGHT_01 = 0;
			Area_D_DOWN_04 = 0;
			Area_D_RIGHT_04 = 0;
		}
	}
	// Each area is the 2x2 tiles on one diagonal, numbered 01 02 / 03 04 from its top left. A tile
	// is looked at while the way to it (its UP/DOWN or RIGHT/LEFT flag) is open; a short ray on the
	// player's layer (layerMask3) crosses the tile from CheckDistance2 before its middle.
	private void ExpansionCheckRay_area_A(){	//左上
		// A tile with both an UP and a LEFT flag (01 and 04) is looked at while either path to it
		// is open. A hit sets PlayerFoundPosition and calls PlayerFound, but unlike the straight
		// rays it does not set PlayerFoundDirection here.
		if(Area_A_UP_01 == 1 || Area_A_LEFT_01 == 1){	//左２上２
			// Area A and C rays start CheckDistance2 right of their tile's middle and cast left;
			// area B and D rays start left of it and cast right, so each ray runs toward its
			// tile's middle.
			RayHit = Physics2D.Raycast(new Vector2(NowPosition.x - 32 + CheckDistance2, NowPosition.y + 32), CheckDirLeft, CheckDistance, layerMask3);
			if(RayHit && RayHit.collider.gameObject.name == "Player"){ PlayerFoundPosition = PLAYER.NowPosition; PlayerFound(); }
		}
		if(Area_A_UP_02 == 1){	//左１上２
			RayHit = Physics2D.Raycast(new Vector2(NowPosition.x - 16 + CheckDistance2, NowPosition.y + 32), CheckDirLeft, CheckDistance, layerMask3);
			if(RayHit && RayHit.collider.gameObject.name == "Player"){ PlayerFoundPosition = PLAYER.NowPosition; PlayerFound(); }
		}
		if(Area_A_LEFT_03 == 1){	//左２上１
			RayHit = Physics2D.Raycast(new Vector2(NowPosition.x - 32 + CheckDistance2, NowPosition.y + 16), CheckDirLeft, CheckDistance, layerMask3);
			if(RayHit && RayHit.collider.gameObject.name == "Player"){ PlayerFoundPosition = PLAYER.NowPosition; PlayerFound(); }
		}
		if(Area_A_UP_04 == 1 || Area_A_LEFT_04 == 1){	//左１上１
			RayHit = Physics2D.Raycast(new Vector2(NowPosition.x - 16 + CheckDistance2, NowPosition.y + 16), CheckDirLeft, CheckDistance, layerMask3);
			if(RayHit && RayHit.collider.gameObject.name == "Player"){ PlayerFoundPosition = PLAYER.NowPosition; PlayerFound(); }
		}
	}
	private void ExpansionCheckRay_area_B(){	//右上
		// Mirror of area A on the upper right: 02 and 03 are the diagonal pair, open while either
		// their UP or RIGHT flag is 1.
		if(Area_B_UP_01 == 1){	//右１上２
			RayHit = Physics2D.Raycast(new Vector2(NowPosition.x + 16 - CheckDistance2, NowPosition.y + 32), CheckDirRight, CheckDistance, layerMask3);
			if(RayHit && RayHit.collider.gameObject.name == "Player"){ PlayerFoundPosition = PLAYER.NowPosition; PlayerFound(); }
		}
		if(Area_B_UP_02 == 1 || Area_B_RIGHT_02 == 1){	//右２上２
			RayHit = Physics2D.Raycast(new Vector2(NowPosition.x + 32 - CheckDistance2, NowPosition.y + 32), CheckDirRight, CheckDistance, layerMask3);
			if(RayHit && RayHit.collider.gameObject.name == "Player"){ PlayerFoundPosition = PLAYER.NowPosition; PlayerFound(); }
		}
		if(Area_B_UP_03 == 1 || Area_B_RIGHT_03 == 1){	//右１上１
			RayHit = Physics2D.Raycast(new Vector2(NowPosition.x + 16 - CheckDistance2, NowPosition.y + 16), CheckDirRight, CheckDistance, layerMask3);
			if(RayHit && RayHit.collider.gameObject.name == "Player"){ PlayerFoundPosition = PLAYER.NowPosition; PlayerFound(); }
		}
		if(Area_B_RIGHT_04 == 1){	//右２上１
			RayHit = Physics2D.Raycast(new Vector2(NowPosition.x + 32 - CheckDistance2, NowPosition.y + 16), CheckDirRight, CheckDistance, layerMask3);
			if(RayHit && RayHit.collider.gameObject.name == "Player"){ PlayerFoundPosition = PLAYER.NowPosition; PlayerFound(); }
		}
	}
	private void ExpansionCheckRay_area_C(){	//左下
		// Lower-left tiles sit 16 or 32 below NowPosition; 02 and 03 are the diagonal pair with
		// two flags each.
		if(Area_C_LEFT_01 == 1){	//左２下１
			RayHit = Physics2D.Raycast(new Vector2(NowPosition.x - 32 + CheckDistance2, NowPosition.y - 16), CheckDirLeft, CheckDistance, layerMask3);
			if(RayHit && RayHit.collider.gameObject.name == "Player"){ PlayerFoundPosition = PLAYER.NowPosition; PlayerFound(); }
		}
		if(Area_C_DOWN_02 == 1 || Area_C_LEFT_02 == 1){	//左１下１
			RayHit = Physics2D.Raycast(new Vector2(NowPosition.x - 16 + CheckDistance2, NowPosition.y - 16), CheckDirLeft, CheckDistance, layerMask3);
			if(RayHit && RayHit.collider.gameObject.name == "Player"){ PlayerFoundPosition = PLAYER.NowPosition; PlayerFound(); }
		}
		if(Area_C_DOWN_03 == 1 || Area_C_LEFT_03 == 1){	//左２下２
			RayHit = Physics2D.Raycast(new Vector2(NowPosition.x - 32 + CheckDistance2, NowPosition.y - 32), CheckDirLeft, CheckDistance, layerMask3);
			if(RayHit && RayHit.collider.gameObject.name == "Player"){ PlayerFoundPosition = PLAYER.NowPosition; PlayerFound(); }
		}
		if(Area_C_DOWN_04 == 1){	//左１下２
			RayHit = Physics2D.Raycast(new Vector2(NowPosition.x - 16 + CheckDistance2, NowPosition.y - 32), CheckDirLeft, CheckDistance, layerMask3);
			if(RayHit && RayHit.collider.gameObject.name == "Player"){ PlayerFoundPosition = PLAYER.NowPosition; PlayerFound(); }
		}
	}
	private void ExpansionCheckRay_area_D(){	//右下
		// Lower-right: 01 and 04 are the diagonal pair, open while either their DOWN or RIGHT flag
		// is 1.
		if(Area_D_DOWN_01 == 1 || Area_D_RIGHT_01 == 1){	//右１下１
			RayHit = Physics2D.Raycast(new Vector2(NowPosition.x + 16 - CheckDistance2, NowPosition.y - 16), CheckDirRight, CheckDistance, layerMask3);
			if(RayHit && RayHit.collider.gameObject.name == "Player"){ PlayerFoundPosition = PLAYER.NowPosition; PlayerFound(); }
		}
		if(Area_D_RIGHT_02 == 1){	//右２下１
			RayHit = Physics2D.Raycast(new Vector2(NowPosition.x + 32 - CheckDistance2, NowPosition.y - 16), CheckDirRight, CheckDistance, layerMask3);
			if(RayHit && RayHit.collider.gameObject.name == "Player"){ PlayerFoundPosition = PLAYER.NowPosition; PlayerFound(); }
		}
		if(Area_D_DOWN_03 == 1){	//右１下２
			RayHit = Physics2D.Raycast(new Vector2(NowPosition.x + 16 - CheckDistance2, NowPosition.y - 32), CheckDirRight, CheckDistance, layerMask3);
			if(RayHit && RayHit.collider.gameObject.name == "Player"){ PlayerFoundPosition = PLAYER.NowPosition; PlayerFound(); }
		}
		if(Area_D_DOWN_04 == 1 || Area_D_RIGHT_04 == 1){	//右２下２
			RayHit = Physics2D.Raycast(new Vector2(NowPosition.x + 32 - CheckDistance2, NowPosition.y - 32), CheckDirRight, CheckDistance, layerMask3);
			if(RayHit && RayHit.collider.gameObject.name == "Player"){ PlayerFoundPosition = PLAYER.NowPosition; PlayerFound(); }
		}
	}
}
