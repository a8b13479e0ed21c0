/*
 * Probes upward from the enemy's start tile one row per call, scoring how open each row is and
 * looking for the player to either side of it. Each call reads and updates state held on the
 * enemy: VirtualEnemyPosCheck_UP_Counter, _Score and _Flag, PlayerFound_UP_Score, PlayerFoundTimer
 * and VirtualPlayerFoundPosition_UP. The caller keeps calling while the flag is not 99. The first
 * call, at counter 0, records the enemy's offset from the player, and later calls use it to stop
 * early. A player sighting keeps the lowest cost, counted as rows up plus tiles sideways, in
 * PlayerFound_UP_Score.
 */
using UnityEngine;
using UnityEngine.UI;

using System;				//Convert.とかで使うよー

public partial class EnemyControl : MonoBehaviour {

	/// <summary>
	/// One step of the scan. The probed point is derived from StartPosition and the counter, so
	/// nothing here moves the enemy. Each open direction adds 1 to VirtualEnemyPosCheck_UP_Score
	/// and each improved sighting adds 50, so the total mixes openness with sightings. Side checks
	/// are skipped at counter 0, which is the start tile itself.
	/// </summary>
	void VirtualEnemyPosCheck_UP(){//現在地巡回
		//巡回初回時に現在地補正
		if(VirtualEnemyPosCheck_UP_Counter == 0){
			// Taken only once per scan. A negative y means the player is lower than the enemy, and
			// the stop test at the end relies on this value.
			NowSabunPos = PLAYER.NowPosition - NowPosition;//現在地補正用

			//デバッグ表示
			if (DFM.DebugDisp){Debug.Log("■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■");}
			//デバッグ表示
			if (DFM.DebugDisp){Debug.Log(" VirtualEnemyPosCheck_UP()  > " + StartPosition + " ------- NowSabunPos  > " + NowSabunPos);}
		}

		VirtualPosition_UP = StartPosition;
		// Example with TileSize 16: StartPosition.y 100 and counter 3 give a probed y of 148.
		VirtualPosition_UP.y = VirtualPosition_UP.y+TileSize*VirtualEnemyPosCheck_UP_Counter;

		//めんどいので、あたり判定選別やめて全部レイヤー８と定義しちゃう
		//	レイをｘ方向ｙ方向の４方向へ設定する↑
		//上方向のレイ
		if(!Physics2D.Raycast(VirtualPosition_UP, Vector2.up, VrootCheckDistance_1block, layerMask2)) {	//Layer8のみ判定
			// An open tile above counts toward the upward score, and the scan may go on to the
			// next row.
			VirtualEnemyPosCheck_UP_Score++;//カウント

			//デバッグ表示
			if (DFM.RayDebug){Debug.DrawRay(VirtualPosition_UP, Vector2.up * VrootCheckDistance_1block, Color.green, 5f);}
		}else{
			// A blocked tile above ends the scan after this call, but the side checks below still
			// run for this row.
			VirtualEnemyPosCheck_UP_Flag = 99;//次に進めないので終わり

			//デバッグ表示
			if (DFM.RayDebug){Debug.DrawRay(VirtualPosition_UP, Vector2.up * VrootCheckDistance_1block, Color.red, 5f);}
		}
		//進んだ先からもう一度レイを飛ばして下の方でプレイヤーがいるか探査
		//進んだ先で右に障害物が無ければ
		if(!Physics2D.Raycast(VirtualPosition_UP, Vector2.right, VrootCheckDistance_1block, layerMask2) && VirtualEnemyPosCheck_UP_Counter != 0) {	//Layer8のみ判定
			// The right side is free for one tile, so the player is searched for along this row
			// and along the column one tile across. Side offsets are fixed at 16 units, not
			// TileSize.
			VirtualEnemyPosCheck_UP_Score++;//カウント

			//デバッグ表示
			if (DFM.RayDebug){Debug.DrawRay(VirtualPosition_UP, Vector2.right * VrootCheckDistance_1block, Color.green, 5f);}
			//補正有り
			if (RayHit = Physics2D.Raycast(VirtualPosition_UP, Vector2.right, VrootCheckDistancePLAYER, layerMask1)) {				//３と５と８判定
				if(RayHit.collider.gameObject.name == "Player"){//プレイヤー感知
					// Lower values win. A sighting on the row itself costs only the counter, and
					// the strict > keeps the earlier hit on a tie. PlayerFound_UP_Score must start
					// above 13, which is counter 11 plus 2, for every possible sighting to count.
					if( PlayerFound_UP_Score > VirtualEnemyPosCheck_UP_Counter ){
						PlayerFound_UP_Score = VirtualEnemyPosCheck_UP_Counter;//ヨリ優位なものを採用
						// The 50 bonus and the timer increase apply only when the sighting beats
						// the stored one, not on every hit of the player.
						VirtualEnemyPosCheck_UP_Score += 50;
						//補正代入タイマー
						PlayerFoundTimer+=PlayerFoundTimerValue2;
						//目視固定位置登録
						VirtualPlayerFoundPosition_UP = VirtualPosition_UP;
					}
					//デバッグ表示
					if (DFM.RayDebug2){Debug.DrawRay(VirtualPosition_UP, Vector2.right * VrootCheckDistancePLAYER, Color.white, 5f);}
					//デバッグ表示
					if (DFM.DebugDisp){Debug.Log(" VirtualPosition_UP > " + VirtualPosition_UP +" ----------------------------　上１　" + PLAYER.NowPosition);}
				}
			}
			VirtualPosition_UP_ADD = VirtualPosition_UP;
			// This point is one tile to the right. Vertical rays from here catch a player standing
			// beside the column at a different height.
			VirtualPosition_UP_ADD.x = VirtualPosition_UP.x+16;
			//補正有り
			if (RayHit = Physics2D.Raycast(VirtualPosition_UP_ADD, Vector2.up, VrootCheckDistancePLAYER, layerMask1)) {			//３と５と８判定
				if(RayHit.collider.gameObject.name == "Player"){//プレイヤー感知
					// A hit from the side column costs one more than the row itself. For example,
					// counter 4 records 5. The stored found position is still the row point, not
					// this offset point.
					if( PlayerFound_UP_Score > VirtualEnemyPosCheck_UP_Counter + 1 ){
						PlayerFound_UP_Score = VirtualEnemyPosCheck_UP_Counter + 1;//ヨリ優位なものを採用
						VirtualEnemyPosCheck_UP_Score += 50;
						//補正代入タイマー
						PlayerFoundTimer+=PlayerFoundTimerValue2;
						//目視固定位置登録
						VirtualPlayerFoundPosition_UP = VirtualPosition_UP;
					}
					//デバッグ表示
					if (DFM.RayDebug2){Debug.DrawRay(VirtualPosition_UP_ADD, Vector2.up * VrootCheckDistancePLAYER, Color.white, 5f);}
					//デバッグ表示
					if (DFM.DebugDisp){Debug.Log(" VirtualPosition_UP > " + VirtualPosition_UP +" ----------------------------　上２　" + PLAYER.NowPosition);}
				}
			}
			//補正有り
			if (RayHit = Physics2D.Raycast(VirtualPosition_UP_ADD, Vector2.down, VrootCheckDistancePLAYER, layerMask1)) {		//３と５と８判定
				if(RayHit.collider.gameObject.name == "Player"){//プレイヤー感知
					// Same cost rule as the upward ray from this point, looking down instead.
					if( PlayerFound_UP_Score > VirtualEnemyPosCheck_UP_Counter + 1 ){
						PlayerFound_UP_Score = VirtualEnemyPosCheck_UP_Counter + 1;//ヨリ優位なものを採用
						VirtualEnemyPosCheck_UP_Score += 50;
						//補正代入タイマー
						PlayerFoundTimer+=PlayerFoundTimerValue2;
						//目視固定位置登録
						VirtualPlayerFoundPosition_UP = VirtualPosition_UP;
					}
					//デバッグ表示
					if (DFM.RayDebug2){Debug.DrawRay(VirtualPosition_UP_ADD, Vector2.down * VrootCheckDistancePLAYER, Color.white, 5f);}
					//デバッグ表示
					if (DFM.DebugDisp){Debug.Log(" VirtualPosition_UP > " + VirtualPosition_UP +" ----------------------------　上３　" + PLAYER.NowPosition);}
				}
			}

		}
		//進んだ先からもう一度レイを飛ばして下の方でプレイヤーがいるか探査
		//進んだ先で右に障害物が無ければ
		if(!Physics2D.Raycast(VirtualPosition_UP, Vector2.right, VrootCheckDistance_2block, layerMask2) && VirtualEnemyPosCheck_UP_Counter != 0) {	//Layer8のみ判定
			// This runs independently of the one-tile block. A longer clear ray from the same
			// origin implies the shorter one was clear too, so a row open two tiles to the right
			// scores 2. The row ray for the player is not repeated here.
			VirtualEnemyPosCheck_UP_Score++;//カウント

			//デバッグ表示
			if (DFM.RayDebug){Debug.DrawRay(VirtualPosition_UP, Vector2.right * VrootCheckDistance_2block, Color.green, 5f);}
			VirtualPosition_UP_ADD = VirtualPosition_UP;
			// Two tiles to the right, at x plus 32.
			VirtualPosition_UP_ADD.x = VirtualPosition_UP.x+32;//ここのズレの補正は＋と－とで違うかも
			//補正有り
			if (RayHit = Physics2D.Raycast(VirtualPosition_UP_ADD, Vector2.up, VrootCheckDistancePLAYER, layerMask1)) {				//３と５と８判定
				if(RayHit.collider.gameObject.name == "Player"){//プレイヤー感知
					// Two tiles across adds 2 to the cost. For example, counter 3 records 5.
					if( PlayerFound_UP_Score > VirtualEnemyPosCheck_UP_Counter + 2 ){
						PlayerFound_UP_Score = VirtualEnemyPosCheck_UP_Counter + 2;//ヨリ優位なものを採用
						VirtualEnemyPosCheck_UP_Score += 50;
						//補正代入タイマー
						PlayerFoundTimer+=PlayerFoundTimerValue2;
						//目視固定位置登録
						VirtualPlayerFoundPosition_UP = VirtualPosition_UP;
					}
					//デバッグ表示
					if (DFM.RayDebug2){Debug.DrawRay(VirtualPosition_UP_ADD, Vector2.up * VrootCheckDistancePLAYER, Color.white, 5f);}
					//デバッグ表示
					if (DFM.DebugDisp){Debug.Log(" VirtualPosition_UP > " + VirtualPosition_UP +" ----------------------------　上４　" + PLAYER.NowPosition);}
				}
			}
			//補正有り
			if (RayHit = Physics2D.Raycast(VirtualPosition_UP_ADD, Vector2.down, VrootCheckDistancePLAYER, layerMask1)) {			//３と５と８判定
				if(RayHit.collider.gameObject.name == "Player"){//プレイヤー感知
					if( PlayerFound_UP_Score > VirtualEnemyPosCheck_UP_Counter + 2 ){
						PlayerFound_UP_Score = VirtualEnemyPosCheck_UP_Counter + 2;//ヨリ優位なものを採用
						VirtualEnemyPosCheck_UP_Score += 50;
						//補正代入タイマー
						PlayerFoundTimer+=PlayerFoundTimerValue2;
						//目視固定位置登録
						VirtualPlayerFoundPosition_UP = VirtualPosition_UP;
					}
					//デバッグ表示
					if (DFM.RayDebug2){Debug.DrawRay(VirtualPosition_UP_ADD, Vector2.down * VrootCheckDistancePLAYER, Color.white, 5f);}
					//デバッグ表示
					if (DFM.DebugDisp){Debug.Log(" VirtualPosition_UP > " + VirtualPosition_UP +" ----------------------------　上５　" + PLAYER.NowPosition);}
				}
			}

		}
		//進んだ先からもう一度レイを飛ばして下の方でプレイヤーがいるか探査
		//左方向のレイ
		if(!Physics2D.Raycast(VirtualPosition_UP, Vector2.left, VrootCheckDistance_1block, layerMask2) && VirtualEnemyPosCheck_UP_Counter != 0) {	//Layer8のみ判定
			// The left side mirrors the right-hand checks with negative offsets and the same cost
			// rules.
			VirtualEnemyPosCheck_UP_Score++;//カウント

			//デバッグ表示
			if (DFM.RayDebug){Debug.DrawRay(VirtualPosition_UP, Vector2.left * VrootCheckDistance_1block, Color.green, 5f);}
			//補正有り
			if (RayHit = Physics2D.Raycast(VirtualPosition_UP, Vector2.left, VrootCheckDistancePLAYER, layerMask1)) {				//３と５と８判定
				if(RayHit.collider.gameObject.name == "Player"){//プレイヤー感知
					// A hit on the row itself costs only the counter, as on the right.
					if( PlayerFound_UP_Score > VirtualEnemyPosCheck_UP_Counter ){
						PlayerFound_UP_Score = VirtualEnemyPosCheck_UP_Counter;//ヨリ優位なものを採用
						VirtualEnemyPosCheck_UP_Score += 50;
						//補正代入タイマー
						PlayerFoundTimer+=PlayerFoundTimerValue2;
						//目視固定位置登録
						VirtualPlayerFoundPosition_UP = VirtualPosition_UP;
					}
					//デバッグ表示
					if (DFM.RayDebug2){Debug.DrawRay(VirtualPosition_UP, Vector2.left * VrootCheckDistancePLAYER, Color.white, 5f);}
					//デバッグ表示
					if (DFM.DebugDisp){Debug.Log(" VirtualPosition_UP > " + VirtualPosition_UP +" ----------------------------　上６　" + PLAYER.NowPosition);}
				}
			}
			VirtualPosition_UP_ADD = VirtualPosition_UP;
			// One tile to the left, at x minus 16.
			VirtualPosition_UP_ADD.x = VirtualPosition_UP.x+(-16);
			//補正有り
			if ( RayHit = Physics2D.Raycast(VirtualPosition_UP_ADD, Vector2.up, VrootCheckDistancePLAYER, layerMask1)) {			//３と５と８判定
				if(RayHit.collider.gameObject.name == "Player"){//プレイヤー感知
					// The one-tile-left column costs counter plus 1.
					if( PlayerFound_UP_Score > VirtualEnemyPosCheck_UP_Counter + 1 ){
						PlayerFound_UP_Score = VirtualEnemyPosCheck_UP_Counter + 1;//ヨリ優位なものを採用
						VirtualEnemyPosCheck_UP_Score += 50;
						//補正代入タイマー
						PlayerFoundTimer+=PlayerFoundTimerValue2;
						//目視固定位置登録
						VirtualPlayerFoundPosition_UP = VirtualPosition_UP;
					}
					//デバッグ表示
					if (DFM.RayDebug2){Debug.DrawRay(VirtualPosition_UP_ADD, Vector2.up * VrootCheckDistancePLAYER, Color.white, 5f);}
					//デバッグ表示
					if (DFM.DebugDisp){Debug.Log(" VirtualPosition_UP > " + VirtualPosition_UP +" ----------------------------　上７　" + PLAYER.NowPosition);}
				}
			}
			//補正有り
			if (RayHit = Physics2D.Raycast(VirtualPosition_UP_ADD, Vector2.down, VrootCheckDistancePLAYER, layerMask1)) {		//３と５と８判定
				if(RayHit.collider.gameObject.name == "Player"){//プレイヤー感知
					if( PlayerFound_UP_Score > VirtualEnemyPosCheck_UP_Counter + 1 ){
						PlayerFound_UP_Score = VirtualEnemyPosCheck_UP_Counter + 1;//ヨリ優位なものを採用
						VirtualEnemyPosCheck_UP_Score += 50;
						//補正代入タイマー
						PlayerFoundTimer+=PlayerFoundTimerValue2;
						//目視固定位置登録
						VirtualPlayerFoundPosition_UP = VirtualPosition_UP;
					}
					//デバッグ表示
					if (DFM.RayDebug2){Debug.DrawRay(VirtualPosition_UP_ADD, Vector2.down * VrootCheckDistancePLAYER, Color.white, 5f);}
					//デバッグ表示
					if (DFM.DebugDisp){Debug.Log(" VirtualPosition_UP > " + VirtualPosition_UP +" ----------------------------　上８　" + PLAYER.NowPosition);}
				}
			}
		}
		//進んだ先からもう一度レイを飛ばして下の方でプレイヤーがいるか探査
		//進んだ先で左に障害物が無ければ
		if(!Physics2D.Raycast(VirtualPosition_UP, Vector2.left, VrootCheckDistance_2block, layerMask2) && VirtualEnemyPosCheck_UP_Counter != 0) {	//Layer8のみ判定
			// The two-tile left check adds its own point and searches only the columns 32 units
			// out.
			VirtualEnemyPosCheck_UP_Score++;//カウント

			//デバッグ表示
			if (DFM.RayDebug){Debug.DrawRay(VirtualPosition_UP, Vector2.left * VrootCheckDistance_2block, Color.green, 5f);}
			VirtualPosition_UP_ADD = VirtualPosition_UP;
			// Two tiles to the left, at x minus 32, costing counter plus 2 like the right side.
			VirtualPosition_UP_ADD.x = VirtualPosition_UP.x+(-32);//ここのズレの補正は＋と－とで違うかも
			//補正有り
			if (RayHit = Physics2D.Raycast(VirtualPosition_UP_ADD, Vector2.up, VrootCheckDistancePLAYER, layerMask1)) {				//３と５と８判定
				if(RayHit.collider.gameObject.name == "Player"){//プレイヤー感知
					// Ties keep the earlier sighting here too, so at equal cost the right-hand
					// checks take precedence over these left-hand ones.
					if( PlayerFound_UP_Score > VirtualEnemyPosCheck_UP_Counter + 2 ){
						PlayerFound_UP_Score = VirtualEnemyPosCheck_UP_Counter + 2;//ヨリ優位なものを採用
						VirtualEnemyPosCheck_UP_Score += 50;
						//補正代入タイマー
						PlayerFoundTimer+=PlayerFoundTimerValue2;
						//目視固定位置登録
						VirtualPlayerFoundPosition_UP = VirtualPosition_UP;
					}
					//デバッグ表示
					if (DFM.RayDebug2){Debug.DrawRay(VirtualPosition_UP_ADD, Vector2.up * VrootCheckDistancePLAYER, Color.white, 5f);}
					//デバッグ表示
					if (DFM.DebugDisp){Debug.Log(" VirtualPosition_UP > " + VirtualPosition_UP +" ----------------------------　上９　" + PLAYER.NowPosition);}
				}
			}
			//補正有り
			if (RayHit = Physics2D.Raycast(VirtualPosition_UP_ADD, Vector2.down, VrootCheckDistancePLAYER, layerMask1)) {			//３と５と８判定
				if(RayHit.collider.gameObject.name == "Player"){//プレイヤー感知
					if( PlayerFound_UP_Score > VirtualEnemyPosCheck_UP_Counter + 2 ){
						PlayerFound_UP_Score = VirtualEnemyPosCheck_UP_Counter + 2;//ヨリ優位なものを採用
						VirtualEnemyPosCheck_UP_Score += 50;
						//補正代入タイマー
						PlayerFoundTimer+=PlayerFoundTimerValue2;
						//目視固定位置登録
						VirtualPlayerFoundPosition_UP = VirtualPosition_UP;
					}
					//デバッグ表示
					if (DFM.RayDebug2){Debug.DrawRay(VirtualPosition_UP_ADD, Vector2.down * VrootCheckDistancePLAYER, Color.white, 5f);}
					//デバッグ表示
					if (DFM.DebugDisp){Debug.Log(" VirtualPosition_UP > " + VirtualPosition_UP +" ----------------------------　上１０　" + PLAYER.NowPosition);}
				}
			}
		}



		//10個先まで見たらこれ以上進まない　上方向のみ
		if(VirtualEnemyPosCheck_UP_Counter > 10)VirtualEnemyPosCheck_UP_Flag = 99;

		//終了判定
		if(VirtualEnemyPosCheck_UP_Flag == 99){

		//プレイヤーよりも上で下へ向かうフラグ確認（プレイヤーの上の１６マスの障害物の配置の一列を見ると終了する）
		}else if(NowSabunPos.y < -40 && VirtualEnemyPosCheck_UP_Counter > 5){//プレイヤーよりー３８ドットより上だというのを検知して一番上は終了処理

			// Reached only when the enemy started more than 40 units above the player and more
			// than five rows have been probed. NowSabunPos is fixed at counter 0, so this depends
			// only on where the scan started.
			VirtualEnemyPosCheck_UP_Flag = 99;
		}else{
			// The counter advances only while the scan goes on, so after the final call it holds
			// the last row probed. The cap test above sets the flag once the counter reaches 11,
			// giving at most 12 rows, numbered 0 to 11.
			VirtualEnemyPosCheck_UP_Counter++;
		}




	}
}
