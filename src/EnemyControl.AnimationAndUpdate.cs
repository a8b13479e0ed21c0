/*
 * Runs one enemy each frame. At a stop point while the player is seen, ChaseDirection starts four
 * route checks, one per direction, through shared flags (1 running, 99 done, 0 idle). Once all
 * four report 99, ChaseDirection2 picks a direction. Only with every flag at 0 does the enemy
 * move, animate and test for the terror stun. Alongside this, Update ticks weapon and psychic
 * timers for enemies whose name starts with "Sold" or "Hunt", raises a shared chase-music flag
 * near the player, and plays the win or lose loop once ResultFlag holds a result.
 */
using UnityEngine;

public partial class EnemyControl : MonoBehaviour
{
    /// <summary>
    /// Counted down only while a "Sold" enemy is in SHOOT. Once it is at or below 0, Update sends
    /// the enemy back to STOP or MOVE.
    /// </summary>
    float Soldier_MoveAgain_Timer = 0.2f;	// ウエポンぶっ放し効果時間

    /// <summary>
    /// Advances the walk frame once every AnimationRate + 1 calls, since i counts from 0 up to
    /// AnimationRate; with a rate of 8 the frame changes on every ninth call. The direction picks
    /// an offset into the sheet (down 0, left 4, right 8, up 12), which is added to AnimeIndex
    /// after it wraps at m. UnknownFlag 1 draws from UnknownMove and 2 from Move; any other value
    /// hides both sprite and shadow. In the six excluded statuses no branch runs, so the sprite set
    /// elsewhere stays.
    /// </summary>
    private void MoveAnimation()
    {
        if (i < AnimationRate)
        { i++; }
        else
        { AnimeIndex++; i = 0; }
        //
        if (NowMove == "up" && MoveStatus != "Wait" && MoveStatus != "SURPRISE" && MoveStatus != "STUN" && MoveStatus != "SHOOT" && MoveStatus != "TERROR"  && MoveStatus != "KYORO")
        {
            // The wrap sits inside each branch, so AnimeIndex is brought back below m only when
            // one of the four directions matches.
            if (AnimeIndex >= m)
            { AnimeIndex = 0; }
            //画像の切り替え
            if (UnknownFlag == 1)
            {//認識されているとき
                // Example: facing up at AnimeIndex 2 shows UnknownMove[14].
                GetComponent<SpriteRenderer>().sprite = UnknownMove[AnimeIndex + 12];
                SHADOW.gameObject.SetActive(true);
            }
            else if (UnknownFlag == 2)
            {
                GetComponent<SpriteRenderer>().sprite = Move[AnimeIndex + 12];
                SHADOW.gameObject.SetActive(true);
            }
            else
            {//認識していないとき
                GetComponent<SpriteRenderer>().sprite = null;
                SHADOW.gameObject.SetActive(false);
            }
        }
        else if (NowMove == "down" && MoveStatus != "Wait" && MoveStatus != "SURPRISE" && MoveStatus != "STUN" && MoveStatus != "SHOOT" && MoveStatus != "TERROR" && MoveStatus != "KYORO")
        {
            if (AnimeIndex >= m)
            { AnimeIndex = 0; }
            //画像の切り替え
            if (UnknownFlag == 1)
            {//認識されているとき
                GetComponent<SpriteRenderer>().sprite = UnknownMove[AnimeIndex];
                SHADOW.gameObject.SetActive(true);
            }
            else if (UnknownFlag == 2)
            {
                GetComponent<SpriteRenderer>().sprite = Move[AnimeIndex];
                SHADOW.gameObject.SetActive(true);
            }
            else
            {//認識していないとき
                GetComponent<SpriteRenderer>().sprite = null;
                SHADOW.gameObject.SetActive(false);
            }
        }
        else if (NowMove == "right" && MoveStatus != "Wait" && MoveStatus != "SURPRISE" && MoveStatus != "STUN" && MoveStatus != "SHOOT" && MoveStatus != "TERROR" && MoveStatus != "KYORO")
        {
            if (AnimeIndex >= m)
            { AnimeIndex = 0; }
            //画像の切り替え
            if (UnknownFlag == 1)
            {//認識されているとき
                GetComponent<SpriteRenderer>().sprite = UnknownMove[AnimeIndex + 8];
                SHADOW.gameObject.SetActive(true);
            }
            else if (UnknownFlag == 2)
            {
                GetComponent<SpriteRenderer>().sprite = Move[AnimeIndex + 8];
                SHADOW.gameObject.SetActive(true);
            }
            else
            {//認識していないとき
                GetComponent<SpriteRenderer>().sprite = null;
                SHADOW.gameObject.SetActive(false);
            }
        }
        else if (NowMove == "left" && MoveStatus != "Wait" && MoveStatus != "SURPRISE" && MoveStatus != "STUN" && MoveStatus != "SHOOT" && MoveStatus != "TERROR" && MoveStatus != "KYORO")
        {
            if (AnimeIndex >= m)
            { AnimeIndex = 0; }
            //画像の切り替え
            if (UnknownFlag == 1)
            {//認識されているとき
                GetComponent<SpriteRenderer>().sprite = UnknownMove[AnimeIndex + 4];
                SHADOW.gameObject.SetActive(true);
            }
            else if (UnknownFlag == 2)
            {
                GetComponent<SpriteRenderer>().sprite = Move[AnimeIndex + 4];
                SHADOW.gameObject.SetActive(true);
            }
            else
            {//認識していないとき
                GetComponent<SpriteRenderer>().sprite = null;
                SHADOW.gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Shows the still frame facing where the player was found: down 0, right 1, up 2, left 3. With
    /// PlayerFoundDirection empty or any other value the sprite is left unchanged, but the shadow
    /// is still turned on.
    /// </summary>
    private void WaitStatic()
    {
        if (PlayerFoundDirection == "up")
        { GetComponent<SpriteRenderer>().sprite = Static[2]; }
        else if (PlayerFoundDirection == "down")
        { GetComponent<SpriteRenderer>().sprite = Static[0]; }
        else if (PlayerFoundDirection == "right")
        { GetComponent<SpriteRenderer>().sprite = Static[1]; }
        else if (PlayerFoundDirection == "left")
        { GetComponent<SpriteRenderer>().sprite = Static[3]; }
        SHADOW.gameObject.SetActive(true);
    }

    /// <summary>
    /// Loops the Win frames, one step every EnemyWinAnimationRate + 1 calls. The counter w is
    /// shared with the lose and terror loops, so a switch between them carries its count over.
    /// </summary>
    private void EnemyWinAnimation()
    {
        // カウンタ:毎フレーム毎にw加算
        if (w < EnemyWinAnimationRate)
        { w++; }
        else
        { EnemyWinAnimeIndex++; w = 0; }
        // 最大分配列番号を移したら番号を0にする
        if (EnemyWinAnimeIndex >= Win.Length)
        { EnemyWinAnimeIndex = 0; }
        //画像の切り替え
        GetComponent<SpriteRenderer>().sprite = Win[EnemyWinAnimeIndex];
        SHADOW.gameObject.SetActive(true);
    }

    /// <summary>
    /// Same loop over Lose, wrapping at Lose.Length and sharing w.
    /// </summary>
    private void EnemyLoseAnimation()
    {
        // カウンタ:毎フレーム毎にw加算
        if (w < EnemyLoseAnimationRate)
        { w++; }
        else
        { EnemyLoseAnimeIndex++; w = 0; }
        // 最大分配列番号を移したら番号を0にする
        if (EnemyLoseAnimeIndex >= Lose.Length)
        { EnemyLoseAnimeIndex = 0; }
        //画像の切り替え
        GetComponent<SpriteRenderer>().sprite = Lose[EnemyLoseAnimeIndex];
        SHADOW.gameObject.SetActive(true);
    }
    //
    private void EnemyTerrorAnimation()
    {
        // The index wraps at Terror.Length, so UnknownTerror needs at least as many frames as
        // Terror for UnknownFlag 1 to stay in range.
        if (w < EnemyTerrorAnimationRate)
        { w++; }
        else
        { EnemyTerrorAnimeIndex++; w = 0; }
        // 最大分配列番号を移したら番号を0にする
        if (EnemyTerrorAnimeIndex >= Terror.Length)
        { EnemyTerrorAnimeIndex = 0; }
        //画像の切り替え
        if (UnknownFlag == 1)
        {//認識されているとき
            GetComponent<SpriteRenderer>().sprite = UnknownTerror[EnemyTerrorAnimeIndex];
            SHADOW.gameObject.SetActive(true);
        }
        else if (UnknownFlag == 2)
        {
            GetComponent<SpriteRenderer>().sprite = Terror[EnemyTerrorAnimeIndex];
            SHADOW.gameObject.SetActive(true);
        }
        else
        {//認識していないとき
            GetComponent<SpriteRenderer>().sprite = null;
            SHADOW.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Enters STUN while the terror power-up flag is 1 and UnknownFlag is 2. It leaves STUN once
    /// the flag is back to 0: to STOP when t is 0, else to MOVE, the same split Update uses after
    /// SHOOT and TERROR. Update calls it only when no route check is running.
    /// </summary>
    public void TerrorCheck()
    {
        if (PUM.PU_Flag_Terror == 1 && UnknownFlag == 2 && MoveStatus != "STUN") //“現象発生中×認識済×非硬直中”
        {
            MoveStatus = "STUN"; //硬直中になる
        }
        if (PUM.PU_Flag_Terror == 0 && MoveStatus == "STUN")
        {
            if (t == 0)
            { MoveStatus = "STOP"; }
            else
            { MoveStatus = "MOVE"; }
        }
    }

    /// <summary>
    /// While the player is seen, at the end of each step: looks again from this tile (CheckRaytoStop,
    /// which also drops the found direction once the enemy is level with where the player was
    /// seen). Unless the player is still straight ahead on an open way, starts the route check in
    /// all four directions; ChaseDirection2 takes its result.
    /// </summary>
    private void ChaseDirection()
    {
        // Acts only when t is 0 and the status is STOP; on any other frame it returns at once.
        if (t != 0 || MoveStatus != "STOP") { return; }
        // A check still running in any direction is not restarted; this waits until
        // ChaseDirection2 puts every flag back to 0.
        if (VirtualEnemyPosCheck_UP_Flag != 0 || VirtualEnemyPosCheck_DOWN_Flag != 0 || VirtualEnemyPosCheck_RIGHT_Flag != 0 || VirtualEnemyPosCheck_LEFT_Flag != 0) { return; }
        NowPosition = gameObject.transform.position;
        StartPosition = NowPosition;
        SPEEDManager(); //追跡中は走る
        CheckRaytoStop();
        // A status set by CheckRaytoStop ends the chase step here, so no route check starts this
        // frame.
        if (MoveStatus != "STOP") { return; } //びっくり・ショット・サイキック
        // If the enemy already faces the way it saw the player and that way is "OK", it keeps
        // going without a route check.
        if (PlayerFoundDirection != string.Empty && Direction == PlayerFoundDirection)
        {
            if ((Direction == "up" && EnemyMoveUP == "OK") || (Direction == "down" && EnemyMoveDOWN == "OK") || (Direction == "right" && EnemyMoveRIGHT == "OK") || (Direction == "left" && EnemyMoveLEFT == "OK"))
            { return; }
        }
        //経路探索の開始
        VirtualEnemyPosCheck_UP_Counter = 0; VirtualEnemyPosCheck_DOWN_Counter = 0; VirtualEnemyPosCheck_RIGHT_Counter = 0; VirtualEnemyPosCheck_LEFT_Counter = 0;
        VirtualEnemyPosCheck_UP_Score = 0; VirtualEnemyPosCheck_DOWN_Score = 0; VirtualEnemyPosCheck_RIGHT_Score = 0; VirtualEnemyPosCheck_LEFT_Score = 0;
        // 999 marks a direction whose check has not seen the player; ChaseDirection2 skips those.
        PlayerFound_UP_Score = 999; PlayerFound_DOWN_Score = 999; PlayerFound_RIGHT_Score = 999; PlayerFound_LEFT_Score = 999;
        // With all four flags at 1, Update calls each VirtualEnemyPosCheck method every frame
        // until that method sets its flag to 99. Meanwhile the movement block is skipped, because
        // it needs every flag at 0.
        VirtualEnemyPosCheck_UP_Flag = 1; VirtualEnemyPosCheck_DOWN_Flag = 1; VirtualEnemyPosCheck_RIGHT_Flag = 1; VirtualEnemyPosCheck_LEFT_Flag = 1;
    }

    /// <summary>
    /// The route check is over in all four directions (every flag 99). The way from which the
    /// player is seen in the fewest steps wins (the higher route score on a tie), and the enemy
    /// heads for the tile of that sighting. With no sighting it steps toward the player on the
    /// axis of the larger gap, else on the other axis, else on the open way of the highest score;
    /// with all four ways blocked it stands and the check runs again.
    /// </summary>
    private void ChaseDirection2()
    {
        // The four arrays share one index order: 0 up, 1 down, 2 right, 3 left.
        string[] Vector = { "up", "down", "right", "left" };
        int[] Found = { PlayerFound_UP_Score, PlayerFound_DOWN_Score, PlayerFound_RIGHT_Score, PlayerFound_LEFT_Score };
        float[] Score = { VirtualEnemyPosCheck_UP_Score, VirtualEnemyPosCheck_DOWN_Score, VirtualEnemyPosCheck_RIGHT_Score, VirtualEnemyPosCheck_LEFT_Score };
        Vector2[] FoundPosition = { VirtualPlayerFoundPosition_UP, VirtualPlayerFoundPosition_DOWN, VirtualPlayerFoundPosition_RIGHT, VirtualPlayerFoundPosition_LEFT };
        //プレイヤーを最短で視認できる方向
        int best = -1;
        for (int n = 0; n < 4; n++)
        {
            if (Found[n] == 999) { continue; }
            // Example: Found {3, 999, 3, 5} and Score {2, 0, 4, 1}. n=0 sets best to 0; n=1 is
            // skipped as 999; n=2 ties at 3 with the higher score 4, so best becomes 2; n=3 loses
            // with 5. The enemy goes right.
            if (best < 0 || Found[n] < Found[best] || (Found[n] == Found[best] && Score[n] > Score[best])) { best = n; }
        }
        // Cleared first, so when no direction saw the player it stays empty and the next
        // ChaseDirection cannot take its straight-ahead shortcut.
        PlayerFoundDirection = string.Empty;
        if (best >= 0)
        {
            Direction = Vector[best];
            PlayerFoundDirection = Direction;
            PlayerFoundPosition = FoundPosition[best];
        }
        else
        {
            // A way is open when its check took the first step (score 1 or more).
            X_Score = Mathf.Abs(PLAYER.NowPosition.x - NowPosition.x);
            Y_Score = Mathf.Abs(PLAYER.NowPosition.y - NowPosition.y);
            if (PLAYER.NowPosition.x > NowPosition.x) { tmpDirectionX = "right"; } else { tmpDirectionX = "left"; }
            if (PLAYER.NowPosition.y > NowPosition.y) { tmpDirectionY = "up"; } else { tmpDirectionY = "down"; }
            // The axis with the larger gap comes first, and a tie goes to the horizontal axis.
            // Example: a player 64 to the right and 32 below gives first "right" and second
            // "down". Equal x counts as "left", since only a strictly larger x gives "right".
            int first = System.Array.IndexOf(Vector, X_Score >= Y_Score ? tmpDirectionX : tmpDirectionY);
            int second = System.Array.IndexOf(Vector, X_Score >= Y_Score ? tmpDirectionY : tmpDirectionX);
            if (Score[first] > 0) { best = first; }
            else if (Score[second] > 0) { best = second; }
            else
            {
                for (int n = 0; n < 4; n++)
                { if (Score[n] > 0 && (best < 0 || Score[n] > Score[best])) { best = n; } }
            }
            // "touch" is used when no direction scored above 0.
            if (best >= 0) { Direction = Vector[best]; } else { Direction = "touch"; } //４方向とも通れない
        }
        if (DFM.DebugDisp) { Debug.Log(" ChaseDirection2() > " + EnemyName + " " + Direction); }
        // Setting the flags to 0 ends the cycle. Update's movement block runs after this call in
        // the same frame, sees all zeros and moves the enemy at once.
        VirtualEnemyPosCheck_UP_Flag = 0; VirtualEnemyPosCheck_DOWN_Flag = 0; VirtualEnemyPosCheck_RIGHT_Flag = 0; VirtualEnemyPosCheck_LEFT_Flag = 0;
    }

    /// <summary>
    /// Does nothing while Time.timeScale is 0. Until ResultFlag holds a result, it runs the
    /// found-timer countdown, the chase cycle, the status timers and the music check in that fixed
    /// order.
    /// </summary>
    private void Update()
    {
        if (Time.timeScale > 0.0f)
        {
            //EnemyWinLose---------------------------------------------------
            if (ResultFlag != "EnemyWin" && ResultFlag != "EnemyLose")
            {
                if (PlayerFoundTimer > 0.0f) //カウントダウンが0より大きければ
                { PlayerFoundTimeCountDown(); } //カウントダウンするよ
                //
                if (PlayerFoundFlag == 1) //発見フラグが立っていたら
                { ChaseDirection(); } //追いかけるよ
                //
                if (VirtualEnemyPosCheck_UP_Flag == 1) //Upの仮想チェックのフラグが成立していたら
                { VirtualEnemyPosCheck_UP(); }
                if (VirtualEnemyPosCheck_DOWN_Flag == 1) //Downの仮想チェックのフラグが成立していたら
                { VirtualEnemyPosCheck_DOWN(); }
                if (VirtualEnemyPosCheck_RIGHT_Flag == 1) //Rightの仮想チェックのフラグが成立していたら
                { VirtualEnemyPosCheck_RIGHT(); }
                if (VirtualEnemyPosCheck_LEFT_Flag == 1) //Leftの仮想チェックのフラグが成立していたら
                { VirtualEnemyPosCheck_LEFT(); }
                //
                //未決定、４方向とも通れない-------
                if (VirtualEnemyPosCheck_UP_Flag == 99 && VirtualEnemyPosCheck_DOWN_Flag == 99 && VirtualEnemyPosCheck_RIGHT_Flag == 99 && VirtualEnemyPosCheck_LEFT_Flag == 99)
                {
                    // Runs in the frame the last check reports 99. Because it puts every flag to
                    // 0, the block below also runs in that same frame.
                    ChaseDirection2();
                }
                //チェック中でない---
                if (VirtualEnemyPosCheck_UP_Flag == 0 && VirtualEnemyPosCheck_DOWN_Flag == 0 && VirtualEnemyPosCheck_RIGHT_Flag == 0 && VirtualEnemyPosCheck_LEFT_Flag == 0)
                {
                    // Reached only when no route check is running, so the enemy neither moves nor
                    // animates while its checks are under way.
                    StopToMove();
                    MoveToMove();
                    MoveAnimation();
                    TerrorCheck();
                }
                // Looking around runs only while the player is not found, and kyorokyoro_Timer
                // drops by the frame time after each call.
                if (MoveStatus == "KYORO" && PlayerFoundFlag != 1) //キョロ状態（とこのときプレーヤーを認識してない）
                {
                    KyoroKyoro();
                    kyorokyoro_Timer -= Time.deltaTime;
                }
                //--------------------------------------------------STUN
                if (MoveStatus == "STUN")
                {
                    EnemyTerrorAnimation();
                }
                //ウエポン■SHOOTING■
                if (MoveStatus == "SHOOT" && EnemyName.Substring(0, 4) == "Sold")
                {
                    Next_Shoot_Timer -= Time.deltaTime;
                    Soldier_MoveAgain_Timer -= Time.deltaTime;
                    if (Soldier_MoveAgain_Timer <= 0.0f && MoveStatus == "SHOOT")
                    { if (t == 0) { MoveStatus = "STOP"; } else { MoveStatus = "MOVE"; } }
                }
                else if (EnemyName.Substring(0, 4) == "Sold" && MoveStatus != "SHOOT" && Next_Shoot_Timer > 0.0f)
                { Next_Shoot_Timer -= Time.deltaTime; }
                //念力■PSYCHIC■----------------------------
                if (MoveStatus == "TERROR" && EnemyName.Substring(0, 4) == "Hunt")
                {
                    // Same pattern for "Hunt" enemies in TERROR: Huntress_MoveAgain_Timer decides
                    // when they return to STOP or MOVE.
                    Next_Psychic_Timer -= Time.deltaTime;
                    Huntress_MoveAgain_Timer -= Time.deltaTime;
                    if (Huntress_MoveAgain_Timer <= 0.0f && MoveStatus == "TERROR")
                    { if (t == 0) { MoveStatus = "STOP"; } else { MoveStatus = "MOVE"; } }
                }
                else if (EnemyName.Substring(0, 4) == "Hunt" && MoveStatus != "TERROR" && Next_Psychic_Timer > 0.0f)
                { Next_Psychic_Timer -= Time.deltaTime; }
                // Psychic_Timer runs down whatever the status. EnemyEffects reads it to keep the
                // terror effect shown while it is above 0.
                if (EnemyName.Substring(0, 4) == "Hunt" && Psychic_Timer > 0.0f)
                { Psychic_Timer -= Time.deltaTime; }
                //PlayerChase ＞ Runモード BGM起動--------------------
                if (PlayerFoundFlag == 1 && SaveManager.EscapeRun == "true")
                {
                    NowSabunPos_Run = PLAYER.NowPosition - NowPosition; //プレーヤーとエネミーの位置の差分
                    // Both axes must be under 96 units. Example: a gap of (80, -100) fails on y,
                    // so an enemy that had raised the flag lowers it.
                    if ((Mathf.Abs(NowSabunPos_Run.x) < 96.0f) && (Mathf.Abs(NowSabunPos_Run.y) < 96.0f))
                    {
                        // ChaseModeRunflag4Enemy records that this enemy raised the shared GM
                        // flag. The branch below lowers the shared flag only for an enemy that had
                        // raised it.
                        ChaseModeRunflag4Enemy = 1;
                        GM.ChaseModeRunflag = 1; //バック・ミュージック・チェンジ
                    }
                    else if (ChaseModeRunflag4Enemy == 1)
                    {
                        if (DFM.PushLogDisp1)
                        { DebugLog.PushLog("--------------------\u3000離れたよ～ > " + EnemyName, false); }
                        ChaseModeRunflag4Enemy = 0;
                        GM.ChaseModeRunflag = 0;
                    }
                }
            }
            //ゲームクリアー■EnemyLose■
            if (GM.gameClear == "true")
            { EnemyLose(); }
            //ゲームオーバー■EnemyWin■
            if (GM.gameOver == "true" || GM.timeOver == "true")
            { EnemyWin(); }
            // The game-state checks just above sit outside the result test, so they run on every
            // unpaused frame, even after a result is set; the matching loop then plays here.
            if (ResultFlag == "EnemyWin")
            { EnemyWinAnimation(); }
            if (ResultFlag == "EnemyLose")
            { EnemyLoseAnimation(); }
            //
        }
    }
}
