/*
 * Advances a downward route probe by one tile per call. Each call moves a virtual point below
 * StartPosition by TileSize times VirtualEnemyPosCheck_DOWN_Counter, then uses short layerMask2
 * raycasts to test whether the tile below and the spans of one and two blocks to each side are
 * open, adding one to VirtualEnemyPosCheck_DOWN_Score for each open direction. From each open side
 * it casts longer layerMask1 rays looking for an object named Player, and keeps the fewest steps
 * at which one was seen in PlayerFound_DOWN_Score. The counter, score, flag and found score are
 * fields of the partial class that persist between calls, and the counter stops advancing once the
 * flag is 99.
 */
using UnityEngine;

public partial class EnemyControl : MonoBehaviour
{
	// 経路探索アルゴリズムの為の変数
	//**************************************************************************
	//V--------------------------VirtualEnemyPosCheck_DOWN()
	//敵の位置からプレイヤーまでレイ飛ばし
	private Vector2 VirtualPlayerFoundPosition_DOWN;
	//**************************************************************************
	// 敵の経路探索
	void VirtualEnemyPosCheck_DOWN()
	{
		//最初の処理
		if (VirtualEnemyPosCheck_DOWN_Counter == 0)
		{
			//プレイヤーとの差像
			NowSabunPos = (PLAYER.NowPosition - this.NowPosition);
			//デバッグ
			if (DFM.DebugDisp)
			{
				// This block runs only when the counter is 0, so the separator marks the start of
				// a new downward search in the log.
				Debug.Log("■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■");
			}

			//デバッグ
			if (DFM.DebugDisp)
			{
				// NowSabunPos is taken only here, at counter 0. Later calls reuse it, so the
				// height test at the end keeps comparing against the player-minus-enemy offset
				// measured when this search began.
				Debug.Log(" " + "VirtualEnemyPosCheck_DOWN()" + " " + " " + ">" + " " + StartPosition + " ------- " + "NowSabunPos" + " " + " " + ">" + " " + NowSabunPos);
			}

		}
		//---------------------------------------------
		//下
		//---------------------------------------------
		//仮想位置を指定
		VirtualPosition_DOWN = StartPosition;
		//上下を変更
		VirtualPosition_DOWN.y = VirtualPosition_DOWN.y - (TileSize * VirtualEnemyPosCheck_DOWN_Counter);
		//下に障害物が無いか調べる
		if (!Physics2D.Raycast(VirtualPosition_DOWN, Vector2.down, VrootCheckDistance_1block, (int)layerMask2))
		{
			//スコア
			VirtualEnemyPosCheck_DOWN_Score++;
			//距離・方向・レイの色
			if (DFM.RayDebug) Debug.DrawRay(VirtualPosition_DOWN, Vector2.down * VrootCheckDistance_1block, Color.yellow, 5, false);


		}
		else
		{
			// A blocked tile below sets the stop flag, but the side checks further down still run
			// in this same call. Only the counter increment at the end is skipped.
			VirtualEnemyPosCheck_DOWN_Flag = 99;
			//距離・方向・レイの色
			if (DFM.RayDebug) Debug.DrawRay(VirtualPosition_DOWN, Vector2.down * VrootCheckDistance_1block, Color.red, 5, false);

		}
		//---------------------------------------------
		//右
		//---------------------------------------------
		//右に障害物が無いか調べる
		if (!Physics2D.Raycast(VirtualPosition_DOWN, Vector2.right, VrootCheckDistance_1block, (int)layerMask2) && (VirtualEnemyPosCheck_DOWN_Counter != 0))
		{
			//スコア
			VirtualEnemyPosCheck_DOWN_Score++;
			//距離・方向・レイの色
			if (DFM.RayDebug) Debug.DrawRay(VirtualPosition_DOWN, Vector2.right * VrootCheckDistance_1block, Color.yellow, 5, false);

			//前方の物体を探索
			if (RayHit = Physics2D.Raycast(VirtualPosition_DOWN, Vector2.right, VrootCheckDistancePLAYER, (int)layerMask1))
			{
				//もし、Playerだったら
				if (RayHit.collider.gameObject.name == "Player")
				{
					//経路確認
					if (PlayerFound_DOWN_Score > VirtualEnemyPosCheck_DOWN_Counter)
					{
						//置き換える
						PlayerFound_DOWN_Score = VirtualEnemyPosCheck_DOWN_Counter;
						//スコア
						VirtualEnemyPosCheck_DOWN_Score = VirtualEnemyPosCheck_DOWN_Score + 50;
						//プレイヤー発見タイマーをセットする
						PlayerFoundTimer = PlayerFoundTimer + PlayerFoundTimerValue2;
						//プレイヤーを探知した位置を記録する
						VirtualPlayerFoundPosition_DOWN = VirtualPosition_DOWN;
					}

					//距離・方向・レイの色
					if (DFM.RayDebug2) Debug.DrawRay(VirtualPosition_DOWN, Vector2.right * VrootCheckDistancePLAYER, Color.white, 5, false);
					//デバッグ
					if (DFM.DebugDisp)
					{
						// Log tag 1 marks a sighting on the horizontal ray to the right. Tags 2 to
						// 5 are the up and down rays from the columns 16 and 32 to the right, tag
						// 6 is the horizontal ray to the left, and 7 to 10 are the left columns.
						Debug.Log(" " + "VirtualPosition_DOWN" + " " + ">" + " " + VirtualPosition_DOWN + " ----------------------------" + "　" + "下１" + "　" + PLAYER.NowPosition);
					}

				}

			}
			//前方の物体を探索
			VirtualPosition_DOWN_ADD = VirtualPosition_DOWN;
			// The column one block to the right is charged one extra step, so sightings from it
			// compare against counter + 1. For example, at counter 3 a hit here can lower
			// PlayerFound_DOWN_Score to 4, but it cannot replace an existing 3 or 4.
			VirtualPosition_DOWN_ADD.x = VirtualPosition_DOWN_ADD.x + 16;
			// Raycast reports only the first layerMask1 collider on the ray, so anything in front
			// of the player hides it. The RaycastHit2D converts to true only on a hit, and the
			// assignment keeps that hit in RayHit for the name test.
			if (RayHit = Physics2D.Raycast(VirtualPosition_DOWN_ADD, Vector2.up, VrootCheckDistancePLAYER, (int)layerMask1))
			{
				//もし、Playerだったら
				if (RayHit.collider.gameObject.name == "Player")
				{
					//経路確認
					if (PlayerFound_DOWN_Score > (VirtualEnemyPosCheck_DOWN_Counter + 1))
					{
						//置き換える
						PlayerFound_DOWN_Score = (VirtualEnemyPosCheck_DOWN_Counter + 1);
						//スコア
						VirtualEnemyPosCheck_DOWN_Score = VirtualEnemyPosCheck_DOWN_Score + 50;
						//プレイヤー発見タイマーをセットする
						PlayerFoundTimer = PlayerFoundTimer + PlayerFoundTimerValue2;
						//プレイヤーを探知した位置を記録する
						VirtualPlayerFoundPosition_DOWN = VirtualPosition_DOWN;
					}
					//距離・方向・レイの色
					if (DFM.RayDebug2) Debug.DrawRay(VirtualPosition_DOWN_ADD, Vector2.up * VrootCheckDistancePLAYER, Color.white, 5, false);
					//デバッグ
					if (DFM.DebugDisp)
					{
						// This is the same column, casting downward. Because the test is strict
						// greater-than, when the up and down rays both see the player at the same
						// cost, only the first one adds 50 and extends the timer.
						Debug.Log(" " + "VirtualPosition_DOWN" + " " + ">" + " " + VirtualPosition_DOWN + " ----------------------------" + "　" + "下２" + "　" + PLAYER.NowPosition);
					}

				}
			}
			//前方の物体を探索
			if (RayHit = Physics2D.Raycast(VirtualPosition_DOWN_ADD, Vector2.down, VrootCheckDistancePLAYER, (int)layerMask1))
			{
				//もし、Playerだったら
				if (RayHit.collider.gameObject.name == "Player")
				{
					//経路確認
					if (PlayerFound_DOWN_Score > (VirtualEnemyPosCheck_DOWN_Counter + 1))
					{
						//置き換える
						PlayerFound_DOWN_Score = (VirtualEnemyPosCheck_DOWN_Counter + 1);
						//スコア
						VirtualEnemyPosCheck_DOWN_Score = VirtualEnemyPosCheck_DOWN_Score + 50;
						//プレイヤー発見タイマーをセットする
						PlayerFoundTimer = PlayerFoundTimer + PlayerFoundTimerValue2;
						//プレイヤーを探知した位置を記録する
						VirtualPlayerFoundPosition_DOWN = VirtualPosition_DOWN;
					}
					//距離・方向・レイの色
					if (DFM.RayDebug2) Debug.DrawRay(VirtualPosition_DOWN_ADD, Vector2.down * VrootCheckDistancePLAYER, Color.white, 5, false);
					//デバッグ
					if (DFM.DebugDisp)
					{
						// The recorded found position is always the trunk point
						// VirtualPosition_DOWN, not the offset column the ray came from, so the
						// side and column of the sighting are not stored.
						Debug.Log(" " + "VirtualPosition_DOWN" + " " + ">" + " " + VirtualPosition_DOWN + " ----------------------------" + "　" + "下３" + "　" + PLAYER.NowPosition);
					}

				}
			}


		}
		//---------------------------------------------
		//右
		//---------------------------------------------
		//右に障害物が無いか調べる
		if (!Physics2D.Raycast(VirtualPosition_DOWN, Vector2.right, VrootCheckDistance_2block, (int)layerMask2) && (VirtualEnemyPosCheck_DOWN_Counter != 0))
		{
			//スコア
			VirtualEnemyPosCheck_DOWN_Score++;
			//距離・方向・レイの色
			if (DFM.RayDebug) Debug.DrawRay(VirtualPosition_DOWN, Vector2.right * VrootCheckDistance_2block, Color.yellow, 5, false);
			//前方の物体を探索
			VirtualPosition_DOWN_ADD = VirtualPosition_DOWN;
			// The two-block test casts from the same trunk point with VrootCheckDistance_2block,
			// so it passes only when that whole longer span is free of layerMask2 colliders. It
			// casts no horizontal player ray, only vertical rays from the column 32 to the right,
			// charged at counter + 2.
			VirtualPosition_DOWN_ADD.x = VirtualPosition_DOWN_ADD.x + 32;
			// For example, at counter 4 a sighting here sets PlayerFound_DOWN_Score to 6 only if
			// it was still above 6. Each such improvement adds PlayerFoundTimerValue2 to
			// PlayerFoundTimer, so the timer can grow several times within one call.
			if (RayHit = Physics2D.Raycast(VirtualPosition_DOWN_ADD, Vector2.up, VrootCheckDistancePLAYER, (int)layerMask1))
			{
				//もし、Playerだったら
				if (RayHit.collider.gameObject.name == "Player")
				{
					//経路確認
					if (PlayerFound_DOWN_Score > (VirtualEnemyPosCheck_DOWN_Counter + 2))
					{
						//置き換える
						PlayerFound_DOWN_Score = (VirtualEnemyPosCheck_DOWN_Counter + 2);
						//スコア
						VirtualEnemyPosCheck_DOWN_Score = VirtualEnemyPosCheck_DOWN_Score + 50;
						//プレイヤー発見タイマーをセットする
						PlayerFoundTimer = PlayerFoundTimer + PlayerFoundTimerValue2;
						//プレイヤーを探知した位置を記録する
						VirtualPlayerFoundPosition_DOWN = VirtualPosition_DOWN;
					}
					//距離・方向・レイの色
					if (DFM.RayDebug2) Debug.DrawRay(VirtualPosition_DOWN_ADD, Vector2.up * VrootCheckDistancePLAYER, Color.white, 5, false);
					//デバッグ
					if (DFM.DebugDisp)
					{
						// Each open direction adds 1 to the score, while each sighting that
						// improves the step count adds 50, so sightings weigh far more than open
						// space in VirtualEnemyPosCheck_DOWN_Score.
						Debug.Log(" " + "VirtualPosition_DOWN" + " " + ">" + " " + VirtualPosition_DOWN + " ----------------------------" + "　" + "下４" + "　" + PLAYER.NowPosition);
					}

				}
			}
			//前方の物体を探索
			if (RayHit = Physics2D.Raycast(VirtualPosition_DOWN_ADD, Vector2.down, VrootCheckDistancePLAYER, (int)layerMask1))
			{
				//もし、Playerだったら
				if (RayHit.collider.gameObject.name == "Player")
				{
					//経路確認
					if (PlayerFound_DOWN_Score > (VirtualEnemyPosCheck_DOWN_Counter + 2))
					{
						//置き換える
						PlayerFound_DOWN_Score = (VirtualEnemyPosCheck_DOWN_Counter + 2);
						//スコア
						VirtualEnemyPosCheck_DOWN_Score = VirtualEnemyPosCheck_DOWN_Score + 50;
						//プレイヤー発見タイマーをセットする
						PlayerFoundTimer = PlayerFoundTimer + PlayerFoundTimerValue2;
						//プレイヤーを探知した位置を記録する
						VirtualPlayerFoundPosition_DOWN = VirtualPosition_DOWN;
					}
					//距離・方向・レイの色
					if (DFM.RayDebug2) Debug.DrawRay(VirtualPosition_DOWN_ADD, Vector2.down * VrootCheckDistancePLAYER, Color.white, 5, false);
					//デバッグ
					if (DFM.DebugDisp)
					{
						Debug.Log(" " + "VirtualPosition_DOWN" + " " + ">" + " " + VirtualPosition_DOWN + " ----------------------------" + "　" + "下５" + "　" + PLAYER.NowPosition);
					}

				}
			}

		}
		//---------------------------------------------
		//左
		//---------------------------------------------
		//左に障害物が無いか調べる
		if (!Physics2D.Raycast(VirtualPosition_DOWN, Vector2.left, VrootCheckDistance_1block, (int)layerMask2) && (VirtualEnemyPosCheck_DOWN_Counter != 0))
		{
			//スコア
			VirtualEnemyPosCheck_DOWN_Score++;
			//距離・方向・レイの色
			if (DFM.RayDebug) Debug.DrawRay(VirtualPosition_DOWN, Vector2.left * VrootCheckDistance_1block, Color.yellow, 5, false);
			//前方の物体を探索
			if (RayHit = Physics2D.Raycast(VirtualPosition_DOWN, Vector2.left, VrootCheckDistancePLAYER, (int)layerMask1))
			{
				//もし、Playerだったら
				if (RayHit.collider.gameObject.name == "Player")
				{
					//経路確認
					if (PlayerFound_DOWN_Score > VirtualEnemyPosCheck_DOWN_Counter)
					{
						//置き換える
						PlayerFound_DOWN_Score = VirtualEnemyPosCheck_DOWN_Counter;
						//スコア
						VirtualEnemyPosCheck_DOWN_Score = VirtualEnemyPosCheck_DOWN_Score + 50;
						//プレイヤー発見タイマーをセットする
						PlayerFoundTimer = PlayerFoundTimer + PlayerFoundTimerValue2;
						//プレイヤーを探知した位置を記録する
						VirtualPlayerFoundPosition_DOWN = VirtualPosition_DOWN;
					}
					//距離・方向・レイの色
					if (DFM.RayDebug2) Debug.DrawRay(VirtualPosition_DOWN, Vector2.left * VrootCheckDistancePLAYER, Color.white, 5, false);
					//デバッグ
					if (DFM.DebugDisp)
					{
						// Left and right sightings share one PlayerFound_DOWN_Score, so when both
						// sides see the player at equal cost, the right side, which is checked
						// first, is the one that adds the 50 and the timer.
						Debug.Log(" " + "VirtualPosition_DOWN" + " " + ">" + " " + VirtualPosition_DOWN + " ----------------------------" + "　" + "下６" + "　" + PLAYER.NowPosition);
					}

				}

			}
			//前方の物体を探索
			VirtualPosition_DOWN_ADD = VirtualPosition_DOWN;
			// This mirrors the right-side column test: the point 16 to the left is charged counter
			// + 1. It is only probed when the one-block ray to the left found no layerMask2
			// collider.
			VirtualPosition_DOWN_ADD.x = VirtualPosition_DOWN_ADD.x + -16;
			// All vertical player rays use VrootCheckDistancePLAYER in both directions, so a
			// player above or below the offset column within that range counts the same.
			if (RayHit = Physics2D.Raycast(VirtualPosition_DOWN_ADD, Vector2.up, VrootCheckDistancePLAYER, (int)layerMask1))
			{
				//もし、Playerだったら
				if (RayHit.collider.gameObject.name == "Player")
				{
					//経路確認
					if (PlayerFound_DOWN_Score > (VirtualEnemyPosCheck_DOWN_Counter + 1))
					{
						//置き換える
						PlayerFound_DOWN_Score = (VirtualEnemyPosCheck_DOWN_Counter + 1);
						//スコア
						VirtualEnemyPosCheck_DOWN_Score = VirtualEnemyPosCheck_DOWN_Score + 50;
						//プレイヤー発見タイマーをセットする
						PlayerFoundTimer = PlayerFoundTimer + PlayerFoundTimerValue2;
						//プレイヤーを探知した位置を記録する
						VirtualPlayerFoundPosition_DOWN = VirtualPosition_DOWN;
					}
					//距離・方向・レイの色
					if (DFM.RayDebug2) Debug.DrawRay(VirtualPosition_DOWN_ADD, Vector2.up * VrootCheckDistancePLAYER, Color.white, 5, false);
					//デバッグ
					if (DFM.DebugDisp)
					{
						Debug.Log(" " + "VirtualPosition_DOWN" + " " + ">" + " " + VirtualPosition_DOWN + " ----------------------------" + "　" + "下７" + "　" + PLAYER.NowPosition);
					}

				}
			}
			//前方の物体を探索
			if (RayHit = Physics2D.Raycast(VirtualPosition_DOWN_ADD, Vector2.down, VrootCheckDistancePLAYER, (int)layerMask1))
			{
				//もし、Playerだったら
				if (RayHit.collider.gameObject.name == "Player")
				{
					//経路確認
					if (PlayerFound_DOWN_Score > (VirtualEnemyPosCheck_DOWN_Counter + 1))
					{
						//置き換える
						PlayerFound_DOWN_Score = (VirtualEnemyPosCheck_DOWN_Counter + 1);
						//スコア
						VirtualEnemyPosCheck_DOWN_Score = VirtualEnemyPosCheck_DOWN_Score + 50;
						//プレイヤー発見タイマーをセットする
						PlayerFoundTimer = PlayerFoundTimer + PlayerFoundTimerValue2;
						//プレイヤーを探知した位置を記録する
						VirtualPlayerFoundPosition_DOWN = VirtualPosition_DOWN;
					}
					//距離・方向・レイの色
					if (DFM.RayDebug2) Debug.DrawRay(VirtualPosition_DOWN_ADD, Vector2.down * VrootCheckDistancePLAYER, Color.white, 5, false);
					//デバッグ
					if (DFM.DebugDisp)
					{
						Debug.Log(" " + "VirtualPosition_DOWN" + " " + ">" + " " + VirtualPosition_DOWN + " ----------------------------" + "　" + "下８" + "　" + PLAYER.NowPosition);
					}

				}
			}

		}
		//---------------------------------------------
		//左
		//---------------------------------------------
		//左に障害物が無いか調べる
		if (!Physics2D.Raycast(VirtualPosition_DOWN, Vector2.left, VrootCheckDistance_2block, (int)layerMask2) && (VirtualEnemyPosCheck_DOWN_Counter != 0))
		{
			//スコア
			VirtualEnemyPosCheck_DOWN_Score++;
			//距離・方向・レイの色
			if (DFM.RayDebug) Debug.DrawRay(VirtualPosition_DOWN, Vector2.left * VrootCheckDistance_2block, Color.yellow, 5, false);
			//前方の物体を探索
			VirtualPosition_DOWN_ADD = VirtualPosition_DOWN;
			// The column 32 to the left is reached only if the two-block left ray is clear, and it
			// is charged counter + 2, mirroring the right side.
			VirtualPosition_DOWN_ADD.x = VirtualPosition_DOWN_ADD.x + -32;
			if (RayHit = Physics2D.Raycast(VirtualPosition_DOWN_ADD, Vector2.up, VrootCheckDistancePLAYER, (int)layerMask1))
			{
				//もし、Playerだったら
				if (RayHit.collider.gameObject.name == "Player")
				{
					//経路確認
					if (PlayerFound_DOWN_Score > (VirtualEnemyPosCheck_DOWN_Counter + 2))
					{
						//置き換える
						PlayerFound_DOWN_Score = (VirtualEnemyPosCheck_DOWN_Counter + 2);
						//スコア
						VirtualEnemyPosCheck_DOWN_Score = VirtualEnemyPosCheck_DOWN_Score + 50;
						//プレイヤー発見タイマーをセットする
						PlayerFoundTimer = PlayerFoundTimer + PlayerFoundTimerValue2;
						//プレイヤーを探知した位置を記録する
						VirtualPlayerFoundPosition_DOWN = VirtualPosition_DOWN;
					}
					//距離・方向・レイの色
					if (DFM.RayDebug2) Debug.DrawRay(VirtualPosition_DOWN_ADD, Vector2.up * VrootCheckDistancePLAYER, Color.white, 5, false);
					//デバッグ
					if (DFM.DebugDisp)
					{
						Debug.Log(" " + "VirtualPosition_DOWN" + " " + ">" + " " + VirtualPosition_DOWN + " ----------------------------" + "　" + "下９" + "　" + PLAYER.NowPosition);
					}

				}
			}
			//前方の物体を探索
			if (RayHit = Physics2D.Raycast(VirtualPosition_DOWN_ADD, Vector2.down, VrootCheckDistancePLAYER, (int)layerMask1))
			{
				//もし、Playerだったら
				if (RayHit.collider.gameObject.name == "Player")
				{
					//経路確認
					if (PlayerFound_DOWN_Score > (VirtualEnemyPosCheck_DOWN_Counter + 2))
					{
						//置き換える
						PlayerFound_DOWN_Score = (VirtualEnemyPosCheck_DOWN_Counter + 2);
						//スコア
						VirtualEnemyPosCheck_DOWN_Score = VirtualEnemyPosCheck_DOWN_Score + 50;
						//プレイヤー発見タイマーをセットする
						PlayerFoundTimer = PlayerFoundTimer + PlayerFoundTimerValue2;
						//プレイヤーを探知した位置を記録する
						VirtualPlayerFoundPosition_DOWN = VirtualPosition_DOWN;
					}
					//距離・方向・レイの色
					if (DFM.RayDebug2) Debug.DrawRay(VirtualPosition_DOWN_ADD, Vector2.down * VrootCheckDistancePLAYER, Color.white, 5, false);
					//デバッグ
					if (DFM.DebugDisp)
					{
						Debug.Log(" " + "VirtualPosition_DOWN" + " " + ">" + " " + VirtualPosition_DOWN + " ----------------------------" + "　" + "下１０" + "　" + PLAYER.NowPosition);
					}

				}
			}

		}
		//10回繰り返したら。。。
		if (VirtualEnemyPosCheck_DOWN_Counter > 10)
		{
			// The step limit is tested after the probes, so the call with counter 11 still casts
			// all its rays; counting from 0, at most twelve steps are probed. Whenever the flag is
			// 99, from here or from a blocked tile below, the counter is left unchanged.
			VirtualEnemyPosCheck_DOWN_Flag = 99;
		}
		//10回繰り返して
		if (VirtualEnemyPosCheck_DOWN_Flag == 99)
		{
		}
		else
		{
			//高さの差で判定
			if ((NowSabunPos.y > 40f) && (VirtualEnemyPosCheck_DOWN_Counter > (5)))
			{
				// A NowSabunPos.y above 40 means the player started more than 40 units above the
				// enemy, which cuts the downward search short. For example, with an offset of 64,
				// counters 0 to 5 each increment, and the flag is set on the call with counter 6,
				// so counter 6 is the last step probed.
				VirtualEnemyPosCheck_DOWN_Flag = 99;
			}
			else
			{
				//調べた数を記録しましょう
				VirtualEnemyPosCheck_DOWN_Counter++;
			}
		}
	}
}
