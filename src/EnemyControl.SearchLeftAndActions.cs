/*
 * Runs one step of a leftward search, checking a virtual enemy position one tile further left on
 * each call for obstacles and lines of sight to the player, and then handles what follows a
 * sighting. Search state lives in fields: the counter, the flag (99 ends the search), a score, and
 * the best step cost at which the player was seen. PlayerFound raises the found state and starts a
 * one-second surprise phase. On later calls, enemies whose names start with Sold may shoot and
 * those starting with Hunt may use the psychic, each through four-direction ray checks.
 * PlayerFoundTimeCountDown drains the found timer by Time.deltaTime, moves sur_Flag through 0, 1,
 * 2 and back to 0, and calls PlayerLost at zero. EnemyWin and EnemyLose freeze the enemy and
 * record the result.
 */
using UnityEngine;

public partial class EnemyControl : MonoBehaviour {

    /// <summary>
    /// Each call examines one position and then advances the counter by one, unless the flag is 99.
    /// Callers are expected to keep calling until the flag becomes 99.
    /// </summary>
    private void VirtualEnemyPosCheck_LEFT() {//探索用の仮想敵オブジェクトの方向探索
        if (VirtualEnemyPosCheck_LEFT_Counter==0) {
            // Taken only at counter 0 and reused by the distance cut-off at the end. A positive x
            // means the player is to the right of the enemy.
            NowSabunPos = PLAYER.NowPosition - NowPosition ;
            if (DFM.DebugDisp) { Debug.Log("■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■"); };
            if (DFM.DebugDisp) { Debug.Log(" VirtualEnemyPosCheck_LEFT()  > " + StartPosition + " ------- NowSabunPos  > " + NowSabunPos); };
        }

        // The position is rebuilt from StartPosition on every call rather than stepped from the
        // last one. With a TileSize of 16, counter 3 gives x = StartPosition.x - 48.
        VirtualPosition_LEFT = StartPosition;//記録された初期生成位置を仮想敵の位置情報に格納
        VirtualPosition_LEFT.x -= TileSize * VirtualEnemyPosCheck_LEFT_Counter;//探索回数１回毎に探索用の敵の位置をタイル１つ分づつずらす
        
        //ここから各方向の障害物判定
        if (!Physics2D.Raycast(VirtualPosition_LEFT, Vector2.left, VrootCheckDistance_1block, layerMask2)) {
            // A clear one-tile ray to the left adds 1. A blocked ray sets the flag to 99, which
            // stops further steps, but the remaining checks at this position still run during this
            // call.
            VirtualEnemyPosCheck_LEFT_Score+=1f;
            if (DFM.RayDebug) { Debug.DrawRay(VirtualPosition_LEFT, Vector2.left * VrootCheckDistance_1block, Color.magenta, 5f, false); }
        } else { VirtualEnemyPosCheck_LEFT_Flag = 99;
            if (DFM.RayDebug) { Debug.DrawRay(VirtualPosition_LEFT, Vector2.left * VrootCheckDistance_1block, Color.red, 5f, false); }
        }
        //上方向判定
        if (!Physics2D.Raycast(VirtualPosition_LEFT, Vector2.up, VrootCheckDistance_1block, layerMask2) && VirtualEnemyPosCheck_LEFT_Counter != 0) {
            // Every vertical check requires a counter other than 0, so the start tile is scored
            // only by the left check.
            VirtualEnemyPosCheck_LEFT_Score+=1f;
            if (DFM.RayDebug) { Debug.DrawRay(VirtualPosition_LEFT, Vector2.up * VrootCheckDistance_1block, Color.magenta, 5f, false); }

            // A layerMask1 hit counts only if the collider's GameObject is named exactly Player.
            // PlayerFound_LEFT_Score keeps the smallest step cost seen, so only a strictly cheaper
            // sighting adds 50, extends PlayerFoundTimer and records the position.
            if (RayHit = Physics2D.Raycast(VirtualPosition_LEFT, Vector2.up, VrootCheckDistancePLAYER,layerMask1)) { if (RayHit.collider.gameObject.name=="Player")
                {
                    if (PlayerFound_LEFT_Score > VirtualEnemyPosCheck_LEFT_Counter)
                    {
                        PlayerFound_LEFT_Score = VirtualEnemyPosCheck_LEFT_Counter; VirtualEnemyPosCheck_LEFT_Score += 50;
                        PlayerFoundTimer = PlayerFoundTimer + PlayerFoundTimerValue2;
                        // Records the tile on the search line, not the origin of the ray that hit.
                        VirtualPlayerFoundPosition_LEFT = VirtualPosition_LEFT;
                    }
                    if (DFM.RayDebug2) { Debug.DrawRay(VirtualPosition_LEFT, Vector2.up * VrootCheckDistancePLAYER, Color.white, 5f, false); }
                    if (DFM.DebugDisp) { Debug.Log(" VirtualPosition_LEFT > " + VirtualPosition_LEFT + " ----------------------------　左１　" + PLAYER.NowPosition); };
                }
            }
            VirtualPosition_LEFT_ADD = VirtualPosition_LEFT;
            // Sideways sight rays start a fixed 16 units above the tile and cost one more step. At
            // counter 3, a hit records 4, and only if the stored value is larger than 4.
            VirtualPosition_LEFT_ADD.y += 16;
            if (RayHit = Physics2D.Raycast(VirtualPosition_LEFT_ADD, Vector2.right, VrootCheckDistancePLAYER, layerMask1)) { if (RayHit.collider.gameObject.name == "Player")
                {
                    if (PlayerFound_LEFT_Score > VirtualEnemyPosCheck_LEFT_Counter + 1)
                    {
                        PlayerFound_LEFT_Score = VirtualEnemyPosCheck_LEFT_Counter + 1; VirtualEnemyPosCheck_LEFT_Score += 50;
                        PlayerFoundTimer = PlayerFoundTimer + PlayerFoundTimerValue2;
                        VirtualPlayerFoundPosition_LEFT = VirtualPosition_LEFT;
                    }
                    if (DFM.RayDebug2) { Debug.DrawRay(VirtualPosition_LEFT_ADD, Vector2.right * VrootCheckDistancePLAYER, Color.white, 5f, false); }
                    if (DFM.DebugDisp) { Debug.Log(" VirtualPosition_LEFT > " + VirtualPosition_LEFT + " ----------------------------　左２　" + PLAYER.NowPosition); };
                }
            }
            // The same raised point looking left, at the same counter + 1 cost.
            if (RayHit = Physics2D.Raycast(VirtualPosition_LEFT_ADD, Vector2.left, VrootCheckDistancePLAYER, layerMask1)) { if (RayHit.collider.gameObject.name == "Player")
                {
                    if (PlayerFound_LEFT_Score > VirtualEnemyPosCheck_LEFT_Counter + 1)
                    {
                        PlayerFound_LEFT_Score = VirtualEnemyPosCheck_LEFT_Counter + 1; VirtualEnemyPosCheck_LEFT_Score += 50;
                        PlayerFoundTimer = PlayerFoundTimer + PlayerFoundTimerValue2;
                        VirtualPlayerFoundPosition_LEFT = VirtualPosition_LEFT;
                    }
                    if (DFM.RayDebug2) { Debug.DrawRay(VirtualPosition_LEFT_ADD, Vector2.left * VrootCheckDistancePLAYER, Color.white, 5f, false); }
                    if (DFM.DebugDisp) { Debug.Log(" VirtualPosition_LEFT > " + VirtualPosition_LEFT + " ----------------------------　左３　" + PLAYER.NowPosition); };
                }
            }
        }
        // Tested separately from the one-tile check, so a column that is clear for two tiles adds
        // 2 in total. The sideways rays start 32 units up and cost counter + 2.
        if (!Physics2D.Raycast(VirtualPosition_LEFT, Vector2.up, VrootCheckDistance_2block, layerMask2) && VirtualEnemyPosCheck_LEFT_Counter != 0) {
            VirtualEnemyPosCheck_LEFT_Score+=1f;
            if (DFM.RayDebug) { Debug.DrawRay(VirtualPosition_LEFT, Vector2.up * VrootCheckDistance_2block, Color.magenta, 5f, false); }
            VirtualPosition_LEFT_ADD = VirtualPosition_LEFT;
            VirtualPosition_LEFT_ADD.y += 16 * 2f;
            if (RayHit = Physics2D.Raycast(VirtualPosition_LEFT_ADD, Vector2.right, VrootCheckDistancePLAYER, layerMask1)) { if (RayHit.collider.gameObject.name == "Player")
                {
                    if (PlayerFound_LEFT_Score > VirtualEnemyPosCheck_LEFT_Counter + 2)
                    {
                        PlayerFound_LEFT_Score = VirtualEnemyPosCheck_LEFT_Counter + 2; VirtualEnemyPosCheck_LEFT_Score += 50;
                        PlayerFoundTimer = PlayerFoundTimer + PlayerFoundTimerValue2;
                        VirtualPlayerFoundPosition_LEFT = VirtualPosition_LEFT;
                    }
                    if (DFM.RayDebug2) { Debug.DrawRay(VirtualPosition_LEFT_ADD, Vector2.right * VrootCheckDistancePLAYER, Color.white, 5f, false); }
                    if (DFM.DebugDisp) { Debug.Log(" VirtualPosition_LEFT > " + VirtualPosition_LEFT + " ----------------------------　左４　" + PLAYER.NowPosition); };
                }
            }
            if (RayHit = Physics2D.Raycast(VirtualPosition_LEFT_ADD, Vector2.left, VrootCheckDistancePLAYER, layerMask1)) { if (RayHit.collider.gameObject.name == "Player")
                {
                    if (PlayerFound_LEFT_Score > VirtualEnemyPosCheck_LEFT_Counter + 2)
                    {
                        PlayerFound_LEFT_Score = VirtualEnemyPosCheck_LEFT_Counter + 2; VirtualEnemyPosCheck_LEFT_Score += 50;
                        PlayerFoundTimer = PlayerFoundTimer + PlayerFoundTimerValue2;
                        VirtualPlayerFoundPosition_LEFT = VirtualPosition_LEFT;
                    }
                    if (DFM.RayDebug2) { Debug.DrawRay(VirtualPosition_LEFT_ADD, Vector2.left * VrootCheckDistancePLAYER, Color.white, 5f, false); }
                    if (DFM.DebugDisp) { Debug.Log(" VirtualPosition_LEFT > " + VirtualPosition_LEFT + " ----------------------------　左５　" + PLAYER.NowPosition); };
                }
            }
        }
        //下方向判定
        if (!Physics2D.Raycast(VirtualPosition_LEFT, Vector2.down, VrootCheckDistance_1block, layerMask2) && VirtualEnemyPosCheck_LEFT_Counter != 0) {
            // Mirrors the upward checks. A straight-down sight ray from the tile costs counter,
            // and sideways rays from 16 units below cost counter + 1.
            VirtualEnemyPosCheck_LEFT_Score+=1f;
            if (DFM.RayDebug) { Debug.DrawRay(VirtualPosition_LEFT, Vector2.down * VrootCheckDistance_1block, Color.magenta, 5f, false); }
            if (RayHit = Physics2D.Raycast(VirtualPosition_LEFT, Vector2.down, VrootCheckDistancePLAYER,layerMask1)) { if (RayHit.collider.gameObject.name=="Player")
                {
                    if (PlayerFound_LEFT_Score > VirtualEnemyPosCheck_LEFT_Counter)
                    {
                        PlayerFound_LEFT_Score = VirtualEnemyPosCheck_LEFT_Counter; VirtualEnemyPosCheck_LEFT_Score += 50;
                        PlayerFoundTimer = PlayerFoundTimer + PlayerFoundTimerValue2;
                        VirtualPlayerFoundPosition_LEFT = VirtualPosition_LEFT;
                    }
                    if (DFM.RayDebug2) { Debug.DrawRay(VirtualPosition_LEFT, Vector2.down * VrootCheckDistancePLAYER, Color.white, 5f, false); }
                    if (DFM.DebugDisp) { Debug.Log(" VirtualPosition_LEFT > " + VirtualPosition_LEFT + " ----------------------------　左６　" + PLAYER.NowPosition); };
                }
            }
            VirtualPosition_LEFT_ADD = VirtualPosition_LEFT;
            // A negative offset puts the ray origin one fixed step of 16 below the tile.
            VirtualPosition_LEFT_ADD.y += -16;
            if (RayHit = Physics2D.Raycast(VirtualPosition_LEFT_ADD, Vector2.right, VrootCheckDistancePLAYER, layerMask1)) { if (RayHit.collider.gameObject.name == "Player")
                {
                    if (PlayerFound_LEFT_Score > VirtualEnemyPosCheck_LEFT_Counter + 1)
                    {
                        PlayerFound_LEFT_Score = VirtualEnemyPosCheck_LEFT_Counter + 1; VirtualEnemyPosCheck_LEFT_Score += 50;
                        PlayerFoundTimer = PlayerFoundTimer + PlayerFoundTimerValue2;
                        VirtualPlayerFoundPosition_LEFT = VirtualPosition_LEFT;
                    }
                    if (DFM.RayDebug2) { Debug.DrawRay(VirtualPosition_LEFT_ADD, Vector2.right * VrootCheckDistancePLAYER, Color.white, 5f, false); }
                    if (DFM.DebugDisp) { Debug.Log(" VirtualPosition_LEFT > " + VirtualPosition_LEFT + " ----------------------------　左７　" + PLAYER.NowPosition); };
                }
            }
            if (RayHit = Physics2D.Raycast(VirtualPosition_LEFT_ADD, Vector2.left, VrootCheckDistancePLAYER, layerMask1)) { if (RayHit.collider.gameObject.name == "Player")
                {
                    if (PlayerFound_LEFT_Score > VirtualEnemyPosCheck_LEFT_Counter + 1)
                    {
                        PlayerFound_LEFT_Score = VirtualEnemyPosCheck_LEFT_Counter + 1; VirtualEnemyPosCheck_LEFT_Score += 50;
                        PlayerFoundTimer = PlayerFoundTimer + PlayerFoundTimerValue2;
                        VirtualPlayerFoundPosition_LEFT = VirtualPosition_LEFT;
                    }
                    if (DFM.RayDebug2) { Debug.DrawRay(VirtualPosition_LEFT_ADD, Vector2.left * VrootCheckDistancePLAYER, Color.white, 5f, false); }
                    if (DFM.DebugDisp) { Debug.Log(" VirtualPosition_LEFT > " + VirtualPosition_LEFT + " ----------------------------　左８　" + PLAYER.NowPosition); };
                }
            }
        }
        if (!Physics2D.Raycast(VirtualPosition_LEFT, Vector2.down, VrootCheckDistance_2block, layerMask2) && VirtualEnemyPosCheck_LEFT_Counter != 0) {
            // Two-tile downward clearance, with sideways rays from 32 units below at cost counter
            // + 2. When every direction is clear, a step scores 5 before any 50-point sighting
            // bonus.
            VirtualEnemyPosCheck_LEFT_Score+=1f;
            if (DFM.RayDebug) { Debug.DrawRay(VirtualPosition_LEFT, Vector2.down * VrootCheckDistance_2block, Color.magenta, 5f, false); }
            VirtualPosition_LEFT_ADD = VirtualPosition_LEFT;
            VirtualPosition_LEFT_ADD.y += -16 * 2f;
            if (RayHit = Physics2D.Raycast(VirtualPosition_LEFT_ADD, Vector2.right, VrootCheckDistancePLAYER, layerMask1)) { if (RayHit.collider.gameObject.name == "Player")
                {
                    if (PlayerFound_LEFT_Score > VirtualEnemyPosCheck_LEFT_Counter + 2)
                    {
                        PlayerFound_LEFT_Score = VirtualEnemyPosCheck_LEFT_Counter + 2; VirtualEnemyPosCheck_LEFT_Score += 50;
                        PlayerFoundTimer = PlayerFoundTimer + PlayerFoundTimerValue2;
                        VirtualPlayerFoundPosition_LEFT = VirtualPosition_LEFT;
                    }
                    if (DFM.RayDebug2) { Debug.DrawRay(VirtualPosition_LEFT_ADD, Vector2.right * VrootCheckDistancePLAYER, Color.white, 5f, false); }
                    if (DFM.DebugDisp) { Debug.Log(" VirtualPosition_LEFT > " + VirtualPosition_LEFT + " ----------------------------　左９　" + PLAYER.NowPosition); };
                }
            }
            if (RayHit = Physics2D.Raycast(VirtualPosition_LEFT_ADD, Vector2.left, VrootCheckDistancePLAYER, layerMask1)) { if (RayHit.collider.gameObject.name == "Player")
                {
                    if (PlayerFound_LEFT_Score > VirtualEnemyPosCheck_LEFT_Counter + 2)
                    {
                        PlayerFound_LEFT_Score = VirtualEnemyPosCheck_LEFT_Counter + 2; VirtualEnemyPosCheck_LEFT_Score += 50;
                        PlayerFoundTimer = PlayerFoundTimer + PlayerFoundTimerValue2;
                        VirtualPlayerFoundPosition_LEFT = VirtualPosition_LEFT;
                    }
                    if (DFM.RayDebug2) { Debug.DrawRay(VirtualPosition_LEFT_ADD, Vector2.left * VrootCheckDistancePLAYER, Color.white, 5f, false); }
                    if (DFM.DebugDisp) { Debug.Log(" VirtualPosition_LEFT > " + VirtualPosition_LEFT + " ----------------------------　左１０　" + PLAYER.NowPosition); };
                }
            }
        }

         
        //探索回数を取っているが、敵からプレイヤーを見つけられる距離にあるか計測しているので探索回数値のリミットは１０にしている。
        if (VirtualEnemyPosCheck_LEFT_Counter > 10) {
            // The counter is tested before it increments, so positions for counters 0 through 11
            // are examined before this ends the search. At counter 10 the test fails and the
            // counter rises to 11, and that position is checked on the next call.
            VirtualEnemyPosCheck_LEFT_Flag = 99;
        }

        //探索終了フラグが立っていれば何もしない
        if (VirtualEnemyPosCheck_LEFT_Flag==99) {
        } else {
            //プレイヤーとの距離が離れている時、永遠に探索を続けるのをやめる処理
            if (NowSabunPos.x > 40f && VirtualEnemyPosCheck_LEFT_Counter > 5) {
                // This uses the NowSabunPos fixed at counter 0. When the player was more than 40
                // units to the right, the leftward search stops after counter 6 is examined: at
                // counter 5 the test fails and the counter increments, and at 6 it succeeds.
                VirtualEnemyPosCheck_LEFT_Flag = 99;
            } else {
                //探索回数を１上げる。
                VirtualEnemyPosCheck_LEFT_Counter += 1;
            }

        }

    }

    //プレイヤー発見時
    private void PlayerFound() {

        // Skipped while stunned or while PUM.PU_Flag_Teleport is nonzero. The attack block at the
        // end of this method still runs in those cases.
        if (MoveStatus != "STUN"  && PUM.PU_Flag_Teleport == 0) {
            PlayerFoundFlag = 1;
            // Every accepted sighting refills the timer to full.
            PlayerFoundTimer = PlayerFoundTimerValue;
            // sur_Flag 0 means no surprise cycle is active, and 1 or 2 block a repeat, so the
            // sound and icon fire once per cycle.
            if (sur_Flag == 0) {
                //びっくりマークの表示（SetActiveを使用するので前提として呼び出し元のGameObjectにアタッチしているか確認。
                //→ハンターのファイルにもEnemyControlを呼び出す記述をしたことで自動アタッチされるので※注意
                if (AudioManager.SE) {
                    AudioCenter.playSound(AudioManager.SE_04);
                }
                SURPRISE.gameObject.SetActive(true);

                // One second, counted down in PlayerFoundTimeCountDown.
                sur_FlagTimer = 1f;
                sur_Flag = 1;

                WaitStatic();//膠着回避

                MoveStatus = "SURPRISE";
            }
        }

        //サーチ後のショット・サイキックフラグチェック
        if (t == 0 && sur_Flag != 1) {

            // Runs only when t is 0 and no surprise is showing. The call that starts the surprise
            // therefore never attacks, and attacks come on later calls once sur_Flag is 2 or back
            // to 0. Each method checks the name prefix itself, so both are called.
            ShootChance();
            PsychicChance();

        }

    }

    //プレイヤーを見失うまでのタイマー
    public void PlayerFoundTimeCountDown() {

        //膠着回避（スタン状態なら強制的にフラグをクリアにする)
        if (MoveStatus == "STUN") {
            // A stunned enemy zeroes the timer, which triggers PlayerLost further down in this
            // same call, and also ends any surprise cycle.
            PlayerFoundTimer = 0; sur_FlagTimer = 0; sur_Flag = 0;
         } else { PlayerFoundTimer -= Time.deltaTime; }
         

        //膠着回避（PowerUp Telepotする時は強制的にフラグをクリアにする)
        if (PUM.PU_Flag_Teleport != 0) {
            // A teleport clears the found timer and the surprise cycle and hides the icon. The
            // zero timer then leads to PlayerLost below.
            PlayerFoundTimer = 0;
            if (t == 0) { MoveStatus = "STOP"; }
            else { MoveStatus = "MOVE";}
            SURPRISE.gameObject.SetActive(false);
            sur_FlagTimer = 0; sur_Flag = 0;

             
        }


        // PlayerLost runs on every call for as long as the timer stays at zero, not only once.
        if (PlayerFoundTimer <= 0) {PlayerFoundTimer = 0; PlayerLost(); }

        if (sur_Flag == 1) { sur_FlagTimer -= Time.deltaTime; }
        // When the one-second surprise ends, movement resumes (STOP if t is 0, otherwise MOVE),
        // the found timer refills to full, and sur_Flag becomes 2.
        if (sur_FlagTimer <= 0 && sur_Flag == 1) {
            if (t == 0) { MoveStatus = "STOP"; }
            else { MoveStatus = "MOVE"; }
            PlayerFoundTimer = PlayerFoundTimerValue;
            SURPRISE.gameObject.SetActive(false);
            sur_Flag = 2;//プレイヤー発見時に検出された時のフラグクリア値
        }

        // sur_Flag 2 returns to 0 once the timer drops below 20 percent of full, which rearms the
        // surprise. With a PlayerFoundTimerValue of 5, that happens when less than 1 second
        // remains.
        if (sur_Flag == 2 && PlayerFoundTimer < PlayerFoundTimerValue * 0.2) {//プレイヤー発見時に検出された時のフラグクリア値
            sur_Flag = 0;

        }

         

    }

    //プレイヤーを見失ったときの処理
    public void PlayerLost() {
        // The global GM.ChaseModeRunflag is cleared only when this enemy's own flag was 1, so
        // enemies that did not set it leave it untouched.
        PlayerFoundFlag = 0;
        if (ChaseModeRunflag4Enemy == 1) { GM.ChaseModeRunflag = 0; }
        ChaseModeRunflag4Enemy = 0;
        if (DFM.PushLogDisp1) { DebugLog.PushLog("----------------------------　ロストしたよ～ > " + EnemyName, false); }

    }

    //ショット合戦チャンス（プレイヤーを発見し、目線の先にプレイヤーがいれば攻撃する）
    private void ShootChance() {

        // Substring(0, 4) needs EnemyName to have at least four characters, or it throws
        // ArgumentOutOfRangeException.
        if (EnemyName.Substring(0, 4) != "Sold") { return; }//Soldier以外は処理を終了する
        if (Next_Shoot_Timer > 0) { return; }//次のショットまでの待ち時間中なら攻撃しない
        if (PLAYER.MoveStatus == "HIT") { return; }//敵の攻撃を受けているなら攻撃しない
        if (PLAYER.MoveStatus == "STUN") { return; }//プレイヤーがスタン状態なら攻撃しない

        //敵の前方（上下左右）にレイを飛ばし、プレイヤーに当たれば攻撃する
        if (RayHit = Physics2D.Raycast(NowPosition, CheckDirUp, ShootChanceDistanceY, layerMask1)) { if (RayHit.collider.gameObject.name == "Player") { Bullet_Direction = "up";
                Soldier_Bullet();
            }
        }

        if (RayHit = Physics2D.Raycast(NowPosition, CheckDirDown, ShootChanceDistanceY, layerMask1)) { if (RayHit.collider.gameObject.name == "Player") { Bullet_Direction = "down";
                Soldier_Bullet();
            }
        }

        if (RayHit = Physics2D.Raycast(NowPosition, CheckDirRight, ShootChanceDistanceX, layerMask1)) { if (RayHit.collider.gameObject.name == "Player") { Bullet_Direction = "right";
                Soldier_Bullet();
            }
        }

        if (RayHit = Physics2D.Raycast(NowPosition, CheckDirLeft, ShootChanceDistanceX, layerMask1)) { if (RayHit.collider.gameObject.name == "Player") { Bullet_Direction = "left";
                Soldier_Bullet();
            }
        }
    }

    /// <summary>
    /// Spawns a single bullet 8 units from the enemy in Bullet_Direction and sets the matching
    /// Shoot sprite (0 up, 1 right, 2 down, 3 left). Nothing happens while stunned, during the
    /// surprise, or when already in SHOOT.
    /// </summary>
    private void Soldier_Bullet() {
        if (MoveStatus == "STUN") { return; }
        if (EnemyName.Substring(0, 4) == "Sold" && sur_Flag != 1) {

            // Uses the transform's current position, not NowPosition, which the rays in
            // ShootChance use.
            Bullet_Pos = (Vector2)transform.position;
            if (Bullet_Direction == "up" && MoveStatus!="SHOOT") {
                //ショット時画像切り替えはバグの元なので動画ショットは断念
                GetComponent<SpriteRenderer>().sprite = Shoot[0];
                Bullet_00 = (GameObject)Instantiate(Prefab_Bullet, new Vector3(Bullet_Pos.x, Bullet_Pos.y + 8, 0), Quaternion.identity);//この時にクラス変数に格納してやる,そうすることで撃ち手情報を送れる
                Bullet_00.name = EnemyName + "_Bullet";//撃ち手情報を送る
            }
            else if (Bullet_Direction == "down" && MoveStatus != "SHOOT") {
                GetComponent<SpriteRenderer>().sprite = Shoot[2];
                Bullet_00 = (GameObject)Instantiate(Prefab_Bullet, new Vector3(Bullet_Pos.x, Bullet_Pos.y - 8, 0), Quaternion.identity);//この時にクラス変数に格納してやる,そうすることで撃ち手情報を送れる
                Bullet_00.name = EnemyName + "_Bullet";//撃ち手情報を送る
            }
            else if (Bullet_Direction == "right" && MoveStatus != "SHOOT") {
                GetComponent<SpriteRenderer>().sprite = Shoot[1];
                Bullet_00 = (GameObject)Instantiate(Prefab_Bullet, new Vector3(Bullet_Pos.x + 8, Bullet_Pos.y, 0), Quaternion.identity);//この時にクラス変数に格納してやる,そうすることで撃ち手情報を送れる
                Bullet_00.name = EnemyName + "_Bullet";//撃ち手情報を送る
            }
            else if (Bullet_Direction == "left" && MoveStatus != "SHOOT") {
                GetComponent<SpriteRenderer>().sprite = Shoot[3];
                Bullet_00 = (GameObject)Instantiate(Prefab_Bullet, new Vector3(Bullet_Pos.x - 8, Bullet_Pos.y, 0), Quaternion.identity);//この時にクラス変数に格納してやる,そうすることで撃ち手情報を送れる
                Bullet_00.name = EnemyName + "_Bullet";//撃ち手情報を送る
            }



            // Every guard here tests for SHOOT, which is only set at the end, so the sound and
            // timers happen exactly when a bullet was spawned.
            if (MoveStatus != "SHOOT") { if (AudioManager.SE) { AudioCenter.playSound(AudioManager.SE_07); } }//ショットサウンド再生
            if (MoveStatus != "SHOOT") { Next_Shoot_Timer = Next_Shoot_Timer_Value; Soldier_MoveAgain_Timer = Soldier_MoveAgain_Timer_Value; }//ショット硬直時間のセットをハンターの時と同じように実装（実際にはプレイヤーがスタンして再度見つける処理が必要なのでハンターのパクリ処理ではないが、処理上は問題ない）
            // Must stay last: setting SHOOT earlier would make the sound and timer lines above
            // skip this shot.
            if (MoveStatus != "SHOOT") {
                MoveStatus = "SHOOT";//移動停止を指示
            }
        }
    }

    //サイキック発動チャンス（プレイヤーを発見し、目線の先にプレイヤーがいれば発動する）
    private void PsychicChance() {

        // The same four-character precondition on EnemyName as in ShootChance.
        if (EnemyName.Substring(0, 4) != "Hunt") { return; }//Huntress以外は処理を終了する
        if (Next_Psychic_Timer > 0) { return; }//次のサイキックまでの待ち時間中なら発動しない
        if (PLAYER.MoveStatus == "HIT") { return; }//敵の攻撃を受けているなら発動しない
        if (PLAYER.MoveStatus == "STUN") { return; }//プレイヤーがスタン状態なら発動しない

        //敵の前方（上下左右）にレイを飛ばし、プレイヤーに当たれば発動する
        if (RayHit = Physics2D.Raycast(NowPosition, CheckDirUp, PsychicChanceDistanceY, layerMask1)) { if (RayHit.collider.gameObject.name == "Player") {
                Huntress_Psychic();
                GetComponent<SpriteRenderer>().sprite = Static[2];
            }
        }

        if (RayHit = Physics2D.Raycast(NowPosition, CheckDirDown, PsychicChanceDistanceY, layerMask1)) { if (RayHit.collider.gameObject.name == "Player") {
                Huntress_Psychic();
                GetComponent<SpriteRenderer>().sprite = Static[0];
            }
        }

        if (RayHit = Physics2D.Raycast(NowPosition, CheckDirRight, PsychicChanceDistanceX, layerMask1)) { if (RayHit.collider.gameObject.name == "Player") {
                Huntress_Psychic();
                GetComponent<SpriteRenderer>().sprite = Static[1];
            }
        }

        if (RayHit = Physics2D.Raycast(NowPosition, CheckDirLeft, PsychicChanceDistanceX, layerMask1)) { if (RayHit.collider.gameObject.name == "Player") {
                Huntress_Psychic();
                GetComponent<SpriteRenderer>().sprite = Static[3];
            }
        }
    }

    /// <summary>
    /// Does nothing while stunned, during the surprise, or when already in TERROR. Otherwise it
    /// starts the effect, cooldown and freeze timers and applies the effect to the player.
    /// </summary>
    private void Huntress_Psychic() {
        if (MoveStatus == "STUN") { return; }
        if (EnemyName.Substring(0, 4) == "Hunt" && sur_Flag != 1 && MoveStatus != "TERROR") {
            if (AudioManager.SE) { AudioCenter.playSound(AudioManager.SE_10); }//サイキック発動サウンド再生
            Psychic_Timer = Psychic_Timer_Value;//サイキックが持続する時間をセットしている
            Next_Psychic_Timer = Next_Psychic_Timer_Value;//次のサイキック発動までの待ち時間をセットする
            Huntress_MoveAgain_Timer = Huntress_MoveAgain_Timer_Value;//ハンターの硬直時間をセットする場所
            PLAYER.TerrorHit();//このタイミングでTerrorセット（とはいえ予兆はある)
            MoveStatus = "TERROR";//移動停止を指示
        }
    }

    /// <summary>
    /// Hides the surprise icon, zeroes t, sets Direction and NowMove to touch and stops the enemy,
    /// then records the result.
    /// </summary>
    public void EnemyWin() {
        SURPRISE.gameObject.SetActive(false);
        t = 0; Direction = "touch"; MoveStatus = "STOP"; NowMove = "touch";
        ResultFlag = "EnemyWin";
    }

    public void EnemyLose() {
        SURPRISE.gameObject.SetActive(false);

        // Unlike EnemyWin, this also resets OldDirection to touch.
        t = 0; Direction = "touch"; OldDirection = "touch"; MoveStatus = "STOP"; NowMove = "touch";
        ResultFlag = "EnemyLose";
    }
}
