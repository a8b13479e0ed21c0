/*
 * Scans rightward one tile per call from StartPosition, scoring how open each virtual step is and
 * whether the player can be seen from it. Each call places a virtual point TileSize times the
 * counter to the right. It casts short layerMask2 rays to test the way right, up and down, and
 * where the way up or down is open it casts layerMask1 rays looking for an object named Player.
 * Results build up in shared fields: VirtualEnemyPosCheck_RIGHT_Score, PlayerFound_RIGHT_Score as
 * the fewest steps at which the player was seen, PlayerFoundTimer and
 * VirtualPlayerFoundPosition_RIGHT. The sweep stops with VirtualEnemyPosCheck_RIGHT_Flag set to 99
 * when the right ray is blocked, when the counter passes 10, or when the player started more than
 * 40 units to the left and the counter passes 5; otherwise the counter advances for the next call.
 */
using UnityEngine;

public partial class EnemyControl : MonoBehaviour {

  //仮想エネミー位置チェック========================================================
  void VirtualEnemyPosCheck_RIGHT(){

    // Only the first step captures the player's offset from the enemy; later calls keep that
    // NowSabunPos, and the stopping test reads its x.
    if(VirtualEnemyPosCheck_RIGHT_Counter == 0){
      NowSabunPos = PLAYER.NowPosition - NowPosition;
      if(DFM.DebugDisp){Debug.Log("■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■");}
      if(DFM.DebugDisp){Debug.Log(" VirtualEnemyPosCheck_RIGHT()  > " + StartPosition + " ------- NowSabunPos  > " + NowSabunPos);}
    }
    // Each call rebuilds the point from StartPosition instead of moving the previous point, so
    // with TileSize 16 and counter 3 it sits exactly 48 units right of the start.
    VirtualPosition_RIGHT = StartPosition;
    VirtualPosition_RIGHT.x += TileSize * VirtualEnemyPosCheck_RIGHT_Counter;

    // VirtualPosition_RIGHT座標から、右へ Raycastを伸ばす
    if( !Physics2D.Raycast( VirtualPosition_RIGHT, Vector2.right, VrootCheckDistance_1block, layerMask2)) {
      // An open way right adds one point; a blocked way sets the flag to 99, but every check below
      // still runs for this step before the sweep stops.
      VirtualEnemyPosCheck_RIGHT_Score += 1f;
      if(DFM.RayDebug){Debug.DrawRay( VirtualPosition_RIGHT, Vector2.right * VrootCheckDistance_1block, Color.cyan, 5.0f, false);}

    }else{VirtualEnemyPosCheck_RIGHT_Flag = 99;
      // Red marks the blocked case; cyan marks open rays, and both stay visible for 5 seconds.
      if(DFM.RayDebug){Debug.DrawRay( VirtualPosition_RIGHT, Vector2.right * VrootCheckDistance_1block, Color.red, 5.0f, false);}
    }


    // VirtualPosition_RIGHT座標から、上へ Raycastを伸ばす
    if( !Physics2D.Raycast( VirtualPosition_RIGHT, Vector2.up, VrootCheckDistance_1block, layerMask2)
    && VirtualEnemyPosCheck_RIGHT_Counter != 0){
      // Step 0 is the enemy's own start, so the counter test skips every vertical check there;
      // from step 1 on, one open tile upward adds a point and unlocks the player checks in this
      // block.
      VirtualEnemyPosCheck_RIGHT_Score += 1f;
      if(DFM.RayDebug){Debug.DrawRay( VirtualPosition_RIGHT, Vector2.up * VrootCheckDistance_1block, Color.cyan, 5.0f, false);}

      //プレーヤーが見えたら========
      if( RayHit = Physics2D.Raycast( VirtualPosition_RIGHT, Vector2.up, VrootCheckDistancePLAYER, layerMask1)) {
        if(RayHit.collider.gameObject.name == "Player"){

          //前回数得点よりも少なかったら
          if(PlayerFound_RIGHT_Score > VirtualEnemyPosCheck_RIGHT_Counter){
            // PlayerFound_RIGHT_Score holds the smallest step cost at which the player was seen,
            // so the 50-point bonus, the timer raise and the stored position happen only for a
            // strictly cheaper cost; a sighting straight up at step 3 records 3, and any later
            // cost of 3 or more changes nothing.
            PlayerFound_RIGHT_Score = VirtualEnemyPosCheck_RIGHT_Counter;//---------------
            VirtualEnemyPosCheck_RIGHT_Score += 50f;
            PlayerFoundTimer += PlayerFoundTimerValue2;//みつけるレベルを加算
            VirtualPlayerFoundPosition_RIGHT = VirtualPosition_RIGHT;//見つけたところの座標を記憶
          }

          // White rays mark every sighting, including ones that did not improve the stored cost.
          if(DFM.RayDebug2){Debug.DrawRay( VirtualPosition_RIGHT, Vector2.up * VrootCheckDistancePLAYER, Color.white, 5.0f, false);}
          if(DFM.DebugDisp){Debug.Log(" VirtualPosition_RIGHT > " + VirtualPosition_RIGHT + " ----------------------------　右１　" + PLAYER.NowPosition);}
        }
      }



      // The side checks start 16 units up and look both right and left, so a sighting there costs
      // one step more than the bare counter.
      VirtualPosition_RIGHT_ADD = VirtualPosition_RIGHT; VirtualPosition_RIGHT_ADD.y = VirtualPosition_RIGHT_ADD.y + 16;
      if( RayHit = Physics2D.Raycast( VirtualPosition_RIGHT_ADD, Vector2.right, VrootCheckDistancePLAYER, layerMask1)) {
        if(RayHit.collider.gameObject.name == "Player"){

          // At counter 3 a hit here records 4, but only if nothing cheaper is stored; a
          // straight-up sighting at the same step has already beaten it.
          if(PlayerFound_RIGHT_Score > VirtualEnemyPosCheck_RIGHT_Counter + 1){
            PlayerFound_RIGHT_Score = VirtualEnemyPosCheck_RIGHT_Counter + 1;
            VirtualEnemyPosCheck_RIGHT_Score += 50f;
            PlayerFoundTimer += PlayerFoundTimerValue2;
            // The remembered position is the virtual point on the row, not the raised point the
            // ray started from.
            VirtualPlayerFoundPosition_RIGHT = VirtualPosition_RIGHT;
          }

          if(DFM.RayDebug2){Debug.DrawRay( VirtualPosition_RIGHT_ADD, Vector2.right * VrootCheckDistancePLAYER, Color.white, 5.0f, false);}
          if(DFM.DebugDisp){Debug.Log(" VirtualPosition_RIGHT > " + VirtualPosition_RIGHT + " ----------------------------　右２　" + PLAYER.NowPosition);}
        }
      }


      // The left-facing check uses the same start and cost as the right-facing one, so a hit on
      // either side records the same value.
      if( RayHit = Physics2D.Raycast( VirtualPosition_RIGHT_ADD, Vector2.left, VrootCheckDistancePLAYER, layerMask1)) {
        if(RayHit.collider.gameObject.name == "Player"){

          if(PlayerFound_RIGHT_Score > VirtualEnemyPosCheck_RIGHT_Counter + 1){
            PlayerFound_RIGHT_Score = VirtualEnemyPosCheck_RIGHT_Counter + 1;
            VirtualEnemyPosCheck_RIGHT_Score += 50f;
            PlayerFoundTimer += PlayerFoundTimerValue2;
            VirtualPlayerFoundPosition_RIGHT = VirtualPosition_RIGHT;
          }

          if(DFM.RayDebug2){Debug.DrawRay( VirtualPosition_RIGHT_ADD, Vector2.left * VrootCheckDistancePLAYER, Color.white, 5.0f, false);}
          if(DFM.DebugDisp){Debug.Log(" VirtualPosition_RIGHT > " + VirtualPosition_RIGHT + " ----------------------------　右３　" + PLAYER.NowPosition);}
        }
      }

    }


    // VirtualPosition_RIGHT座標から、上へ Raycastを伸ばす
    if( !Physics2D.Raycast( VirtualPosition_RIGHT, Vector2.up, VrootCheckDistance_2block, layerMask2)
    && VirtualEnemyPosCheck_RIGHT_Counter != 0){
      // The two-block upward test is separate from the one-block test; an open two-tile gap adds
      // another point and raises the side checks 32 units, at a cost of two extra steps.
      VirtualEnemyPosCheck_RIGHT_Score += 1f;
      if(DFM.RayDebug){Debug.DrawRay( VirtualPosition_RIGHT, Vector2.up * VrootCheckDistance_2block, Color.cyan, 5.0f, false);}

      VirtualPosition_RIGHT_ADD = VirtualPosition_RIGHT; VirtualPosition_RIGHT_ADD.y = VirtualPosition_RIGHT_ADD.y + 32;
      if( RayHit = Physics2D.Raycast( VirtualPosition_RIGHT_ADD, Vector2.right, VrootCheckDistancePLAYER, layerMask1)) {
        if(RayHit.collider.gameObject.name == "Player"){

          // At counter 3 a hit here records 5, so it only wins when no one-block or straight-up
          // sighting was found earlier.
          if(PlayerFound_RIGHT_Score > VirtualEnemyPosCheck_RIGHT_Counter + 2){
            PlayerFound_RIGHT_Score = VirtualEnemyPosCheck_RIGHT_Counter + 2;
            VirtualEnemyPosCheck_RIGHT_Score += 50f;
            PlayerFoundTimer += PlayerFoundTimerValue2;
            VirtualPlayerFoundPosition_RIGHT = VirtualPosition_RIGHT;
          }

          if(DFM.RayDebug2){Debug.DrawRay( VirtualPosition_RIGHT_ADD, Vector2.right * VrootCheckDistancePLAYER, Color.white, 5.0f, false);}
          if(DFM.DebugDisp){Debug.Log(" VirtualPosition_RIGHT > " + VirtualPosition_RIGHT + " ----------------------------　右４　" + PLAYER.NowPosition);}
        }
      }

      if( RayHit = Physics2D.Raycast( VirtualPosition_RIGHT_ADD, Vector2.left, VrootCheckDistancePLAYER, layerMask1)) {
        if(RayHit.collider.gameObject.name == "Player"){

          if(PlayerFound_RIGHT_Score > VirtualEnemyPosCheck_RIGHT_Counter + 2){
            PlayerFound_RIGHT_Score = VirtualEnemyPosCheck_RIGHT_Counter + 2;
            VirtualEnemyPosCheck_RIGHT_Score += 50f;
            PlayerFoundTimer += PlayerFoundTimerValue2;
            VirtualPlayerFoundPosition_RIGHT = VirtualPosition_RIGHT;
          }

          if(DFM.RayDebug2){Debug.DrawRay( VirtualPosition_RIGHT_ADD, Vector2.left * VrootCheckDistancePLAYER, Color.white, 5.0f, false);}
          if(DFM.DebugDisp){Debug.Log(" VirtualPosition_RIGHT > " + VirtualPosition_RIGHT + " ----------------------------　右５　" + PLAYER.NowPosition);}
        }
      }

    }



    // VirtualPosition_RIGHT座標から、下へ Raycastを伸ばす
    if( !Physics2D.Raycast( VirtualPosition_RIGHT, Vector2.down, VrootCheckDistance_1block, layerMask2)
    && VirtualEnemyPosCheck_RIGHT_Counter != 0){
      // Downward mirrors the upward block, but it also looks straight down for the player at the
      // bare counter cost.
      VirtualEnemyPosCheck_RIGHT_Score += 1f;
      if(DFM.RayDebug){Debug.DrawRay( VirtualPosition_RIGHT, Vector2.down * VrootCheckDistance_1block, Color.cyan, 5.0f, false);}

      // Because this runs after both upward blocks, a straight-down sighting at cost counter can
      // still replace a counter+1 or counter+2 record set from above in the same call.
      if( RayHit = Physics2D.Raycast( VirtualPosition_RIGHT, Vector2.down, VrootCheckDistancePLAYER, layerMask1)) {
        if(RayHit.collider.gameObject.name == "Player"){

          if(PlayerFound_RIGHT_Score > VirtualEnemyPosCheck_RIGHT_Counter){
            PlayerFound_RIGHT_Score = VirtualEnemyPosCheck_RIGHT_Counter;
            VirtualEnemyPosCheck_RIGHT_Score += 50f;
            PlayerFoundTimer += PlayerFoundTimerValue2;
            VirtualPlayerFoundPosition_RIGHT = VirtualPosition_RIGHT;
          }

          if(DFM.RayDebug2){Debug.DrawRay( VirtualPosition_RIGHT, Vector2.down * VrootCheckDistancePLAYER, Color.white, 5.0f, false);}
          if(DFM.DebugDisp){Debug.Log(" VirtualPosition_RIGHT > " + VirtualPosition_RIGHT + " ----------------------------　右６　" + PLAYER.NowPosition);}
        }
      }


      // The side checks sit 16 units below the row, at a cost of one extra step.
      VirtualPosition_RIGHT_ADD = VirtualPosition_RIGHT; VirtualPosition_RIGHT_ADD.y = VirtualPosition_RIGHT_ADD.y + -16;
      if( RayHit = Physics2D.Raycast( VirtualPosition_RIGHT_ADD, Vector2.right, VrootCheckDistancePLAYER, layerMask1)) {
        if(RayHit.collider.gameObject.name == "Player"){

          if(PlayerFound_RIGHT_Score > VirtualEnemyPosCheck_RIGHT_Counter + 1){
            PlayerFound_RIGHT_Score = VirtualEnemyPosCheck_RIGHT_Counter + 1;
            VirtualEnemyPosCheck_RIGHT_Score += 50f;
            PlayerFoundTimer += PlayerFoundTimerValue2;
            VirtualPlayerFoundPosition_RIGHT = VirtualPosition_RIGHT;
          }

          if(DFM.RayDebug2){Debug.DrawRay( VirtualPosition_RIGHT_ADD, Vector2.right * VrootCheckDistancePLAYER, Color.white, 5.0f, false);}
          if(DFM.DebugDisp){Debug.Log(" VirtualPosition_RIGHT > " + VirtualPosition_RIGHT + " ----------------------------　右７　" + PLAYER.NowPosition);}
        }
      }

      if( RayHit = Physics2D.Raycast( VirtualPosition_RIGHT_ADD, Vector2.left, VrootCheckDistancePLAYER, layerMask1)) {
        if(RayHit.collider.gameObject.name == "Player"){
          if(PlayerFound_RIGHT_Score > VirtualEnemyPosCheck_RIGHT_Counter + 1){
            PlayerFound_RIGHT_Score = VirtualEnemyPosCheck_RIGHT_Counter + 1;
            VirtualEnemyPosCheck_RIGHT_Score += 50f;
            PlayerFoundTimer += PlayerFoundTimerValue2;
            VirtualPlayerFoundPosition_RIGHT = VirtualPosition_RIGHT;
          }

          if(DFM.RayDebug2){Debug.DrawRay( VirtualPosition_RIGHT_ADD, Vector2.left * VrootCheckDistancePLAYER, Color.white, 5.0f, false);}
          if(DFM.DebugDisp){Debug.Log(" VirtualPosition_RIGHT > " + VirtualPosition_RIGHT + " ----------------------------　右８　" + PLAYER.NowPosition);}
        }
      }

    }



    // VirtualPosition_RIGHT座標から、下へ Raycastを伸ばす
    if( !Physics2D.Raycast( VirtualPosition_RIGHT, Vector2.down, VrootCheckDistance_2block, layerMask2)
    && VirtualEnemyPosCheck_RIGHT_Counter != 0){
      // This is the last openness test of the step, so one call adds at most 5 open-way points
      // plus 50 for each cheaper sighting.
      VirtualEnemyPosCheck_RIGHT_Score += 1f;
      if(DFM.RayDebug){Debug.DrawRay( VirtualPosition_RIGHT, Vector2.down * VrootCheckDistance_2block, Color.cyan, 5.0f, false);}

      // The side checks sit 32 units below the row, at a cost of two extra steps.
      VirtualPosition_RIGHT_ADD = VirtualPosition_RIGHT; VirtualPosition_RIGHT_ADD.y = VirtualPosition_RIGHT_ADD.y + -32;
      if( RayHit = Physics2D.Raycast( VirtualPosition_RIGHT_ADD, Vector2.right, VrootCheckDistancePLAYER, layerMask1)) {
        if(RayHit.collider.gameObject.name == "Player"){

          if(PlayerFound_RIGHT_Score > VirtualEnemyPosCheck_RIGHT_Counter + 2){
            PlayerFound_RIGHT_Score = VirtualEnemyPosCheck_RIGHT_Counter + 2;
            VirtualEnemyPosCheck_RIGHT_Score += 50f;
            PlayerFoundTimer += PlayerFoundTimerValue2;
            VirtualPlayerFoundPosition_RIGHT = VirtualPosition_RIGHT;
          }

          if(DFM.RayDebug2){Debug.DrawRay( VirtualPosition_RIGHT_ADD, Vector2.right * VrootCheckDistancePLAYER, Color.white, 5.0f, false);}
          if(DFM.DebugDisp){Debug.Log(" VirtualPosition_RIGHT > " + VirtualPosition_RIGHT + " ----------------------------　右９　" + PLAYER.NowPosition);}
        }
      }

      // This is the final player check of the step; a stop flag set earlier in the call does not
      // skip it.
      if( RayHit = Physics2D.Raycast( VirtualPosition_RIGHT_ADD, Vector2.left, VrootCheckDistancePLAYER, layerMask1)) {
        if(RayHit.collider.gameObject.name == "Player"){

          if(PlayerFound_RIGHT_Score > VirtualEnemyPosCheck_RIGHT_Counter + 2){
            PlayerFound_RIGHT_Score = VirtualEnemyPosCheck_RIGHT_Counter + 2;
            VirtualEnemyPosCheck_RIGHT_Score += 50f;
            PlayerFoundTimer += PlayerFoundTimerValue2;
            VirtualPlayerFoundPosition_RIGHT = VirtualPosition_RIGHT;
          }

          if(DFM.RayDebug2){Debug.DrawRay( VirtualPosition_RIGHT_ADD, Vector2.left * VrootCheckDistancePLAYER, Color.white, 5.0f, false);}
          if(DFM.DebugDisp){Debug.Log(" VirtualPosition_RIGHT > " + VirtualPosition_RIGHT + " ----------------------------　右１０　" + PLAYER.NowPosition);}
        }
      }

    }



    //10回以上繰り返したら強制おしまい
    if(VirtualEnemyPosCheck_RIGHT_Counter > 10){VirtualEnemyPosCheck_RIGHT_Flag = 99;}

    //ちかすぎる場合は強制おしまい
    if(VirtualEnemyPosCheck_RIGHT_Flag == 99){
    }else if(NowSabunPos.x < -40 && VirtualEnemyPosCheck_RIGHT_Counter > 5){VirtualEnemyPosCheck_RIGHT_Flag = 99;
    }else{VirtualEnemyPosCheck_RIGHT_Counter++;}
  }//仮想エネミー位置チェック========================================================
}
