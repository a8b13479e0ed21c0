/*
 * Fills an enemy's per-difficulty tuning values and animation sprites from the shared LD tables,
 * then turns those values into four directional sight ranges. GameLevel_Param chooses one family
 * of tables from the first two letters of EnemyName and one index from GameLevel (Easy 0, Normal
 * 1, Hard 2). Along the way it loads the Lose, Move, Static, Terror and Win sprite arrays from
 * Resources. EyeSightParam re-reads only the base sight values, including Eyesight_Back2.
 * EyeSightSetting calls it, then maps front, back and side ranges onto up, down, left and right
 * for the current Direction. The chase bonuses in that mapping are written only by
 * GameLevel_Param, so it must run before EyeSightSetting for those bonuses to be set.
 */
using UnityEngine;

public partial class EnemyControl : MonoBehaviour
{
    #region 客戶端方向數值

    #region 依人物改變參數

    //人物類型修改
    void GameLevel_Param()
    { 
        //說明檔處理
        if (EnemyName != string.Empty)
        {

            // Any non-empty name first gets the Warden sprites and Warden numbers as a default,
            // and a matching prefix block below then overwrites them. A name whose first two
            // letters match none of the prefixes therefore stays configured as a Warden.
            // Resources.LoadAll returns every Sprite under that Resources folder, or an empty
            // array when there is none.
            Lose = Resources.LoadAll<Sprite>("Char/Warden/Lose/");
            Move = Resources.LoadAll<Sprite>("Char/Warden/Move/");
            Static = Resources.LoadAll<Sprite>("Char/Warden/Static/");
            Terror = Resources.LoadAll<Sprite>("Char/Warden/Terror/");
            Win = Resources.LoadAll<Sprite>("Char/Warden/Win/");

            // GameLevel is compared as an exact, case-sensitive string. Any value other than Easy,
            // Normal or Hard skips all three branches and leaves the numeric fields as they were,
            // while the sprite arrays above are still replaced.
            if (GameLevel == "Easy")
            {
                // Index 0, 1 and 2 of every LD array hold the Easy, Normal and Hard entries. Each
                // table therefore needs at least three elements, or the Hard branch throws
                // IndexOutOfRangeException.
                MoveWalk = LD.MoveWalk_WA[0];
                MoveRun = LD.MoveRun__WA[0];

                // Every block for the common enemy types writes the same nine fields: walk and run
                // speed, the found timer, three base sight ranges and three chase bonuses.
                // Eyesight_Back2 is not among them and is filled only by EyeSightParam.
                PlayerFoundTimerValue = LD.PlayerFoundTimerValue_WA[0];

                Eyesight_Front = LD.Eyesight_Front_WA[0];

                Eyesight_Back1 = LD.Eyesight_Back1_WA[0];

                Eyesight_LR = LD.Eyesight_LR_WA[0];

                // The three chase bonuses are assigned only in this method, and EyeSightSetting
                // multiplies them by PlayerFoundFlag when it builds the directional ranges.
                EyesightChase_Front = LD.EyesightChase_Front_WA[0];

                EyesightChase_Back = LD.EyesightChase_Back_WA[0];

                EyesightChase_LR = LD.EyesightChase_LR_WA[0];
            }
            else if (GameLevel == "Normal")
            {
                // The Normal branch uses the second entry of each Warden table and assigns the
                // same fields, in the same order, as Easy.
                MoveWalk = LD.MoveWalk_WA[1];
                MoveRun = LD.MoveRun__WA[1];

                PlayerFoundTimerValue = LD.PlayerFoundTimerValue_WA[1];

                Eyesight_Front = LD.Eyesight_Front_WA[1];

                Eyesight_Back1 = LD.Eyesight_Back1_WA[1];

                Eyesight_LR = LD.Eyesight_LR_WA[1];

                EyesightChase_Front = LD.EyesightChase_Front_WA[1];

                EyesightChase_Back = LD.EyesightChase_Back_WA[1];

                EyesightChase_LR = LD.EyesightChase_LR_WA[1];
            }
            else if (GameLevel == "Hard")
            {
                MoveWalk = LD.MoveWalk_WA[2];
                MoveRun = LD.MoveRun__WA[2];

                PlayerFoundTimerValue = LD.PlayerFoundTimerValue_WA[2];

                Eyesight_Front = LD.Eyesight_Front_WA[2];

                Eyesight_Back1 = LD.Eyesight_Back1_WA[2];

                Eyesight_LR = LD.Eyesight_LR_WA[2];

                EyesightChase_Front = LD.EyesightChase_Front_WA[2];

                EyesightChase_Back = LD.EyesightChase_Back_WA[2];

                EyesightChase_LR = LD.EyesightChase_LR_WA[2];
            }

        }


        //Agent
        if (EnemyName.Substring(0, 2) == "Ag")
        {
            // This block is reached only when EnemyName starts with "Ag". The prefix test calls
            // Substring(0, 2), which throws ArgumentOutOfRangeException for a name shorter than
            // two characters, so EnemyName must have at least two.
            Lose = Resources.LoadAll<Sprite>("Char/Agent/Lose/");
            Move = Resources.LoadAll<Sprite>("Char/Agent/Move/");
            Static = Resources.LoadAll<Sprite>("Char/Agent/Static/");
            Terror = Resources.LoadAll<Sprite>("Char/Agent/Terror/");
            Win = Resources.LoadAll<Sprite>("Char/Agent/Win/");

            // Agent numbers come from the _AG tables with the same index scheme. The nine fields
            // match those of the default block, so for a valid GameLevel no Warden number
            // survives.
            if (GameLevel == "Easy")
            {
                MoveWalk = LD.MoveWalk_AG[0];
                MoveRun = LD.MoveRun__AG[0];

                PlayerFoundTimerValue = LD.PlayerFoundTimerValue_AG[0];

                Eyesight_Front = LD.Eyesight_Front_AG[0];

                Eyesight_Back1 = LD.Eyesight_Back1_AG[0];

                Eyesight_LR = LD.Eyesight_LR_AG[0];

                EyesightChase_Front = LD.EyesightChase_Front_AG[0];

                EyesightChase_Back = LD.EyesightChase_Back_AG[0];

                EyesightChase_LR = LD.EyesightChase_LR_AG[0];
            }
            else if (GameLevel == "Normal")
            {
                MoveWalk = LD.MoveWalk_AG[1];
                MoveRun = LD.MoveRun__AG[1];

                PlayerFoundTimerValue = LD.PlayerFoundTimerValue_AG[1];

                Eyesight_Front = LD.Eyesight_Front_AG[1];

                Eyesight_Back1 = LD.Eyesight_Back1_AG[1];

                Eyesight_LR = LD.Eyesight_LR_AG[1];

                EyesightChase_Front = LD.EyesightChase_Front_AG[1];

                EyesightChase_Back = LD.EyesightChase_Back_AG[1];

                EyesightChase_LR = LD.EyesightChase_LR_AG[1];
            }
            else if (GameLevel == "Hard")
            {
                // The Hard branch reads index 2, the last entry each three-element table must
                // provide.
                MoveWalk = LD.MoveWalk_AG[2];
                MoveRun = LD.MoveRun__AG[2];

                PlayerFoundTimerValue = LD.PlayerFoundTimerValue_AG[2];

                Eyesight_Front = LD.Eyesight_Front_AG[2];

                Eyesight_Back1 = LD.Eyesight_Back1_AG[2];

                Eyesight_LR = LD.Eyesight_LR_AG[2];

                EyesightChase_Front = LD.EyesightChase_Front_AG[2];

                EyesightChase_Back = LD.EyesightChase_Back_AG[2];

                EyesightChase_LR = LD.EyesightChase_LR_AG[2];
            }
        }


        //Guard
        if (EnemyName.Substring(0, 2) == "Gu")
        {
            // Guard follows the same pattern with the _GU tables. These prefix checks are separate
            // if statements rather than else-if, but since the two-letter prefixes differ, at most
            // one of them matches a given name.
            Lose = Resources.LoadAll<Sprite>("Char/Guard/Lose/");
            Move = Resources.LoadAll<Sprite>("Char/Guard/Move/");
            Static = Resources.LoadAll<Sprite>("Char/Guard/Static/");
            Terror = Resources.LoadAll<Sprite>("Char/Guard/Terror/");
            Win = Resources.LoadAll<Sprite>("Char/Guard/Win/");
            if (GameLevel == "Easy")
            {
                MoveWalk = LD.MoveWalk_GU[0];
                MoveRun = LD.MoveRun__GU[0];

                PlayerFoundTimerValue = LD.PlayerFoundTimerValue_GU[0];

                Eyesight_Front = LD.Eyesight_Front_GU[0];

                Eyesight_Back1 = LD.Eyesight_Back1_GU[0];

                Eyesight_LR = LD.Eyesight_LR_GU[0];

                EyesightChase_Front = LD.EyesightChase_Front_GU[0];

                EyesightChase_Back = LD.EyesightChase_Back_GU[0];

                EyesightChase_LR = LD.EyesightChase_LR_GU[0];
            }
            else if (GameLevel == "Normal")
            {
                MoveWalk = LD.MoveWalk_GU[1];
                MoveRun = LD.MoveRun__GU[1];

                PlayerFoundTimerValue = LD.PlayerFoundTimerValue_GU[1];

                Eyesight_Front = LD.Eyesight_Front_GU[1];

                Eyesight_Back1 = LD.Eyesight_Back1_GU[1];

                Eyesight_LR = LD.Eyesight_LR_GU[1];

                EyesightChase_Front = LD.EyesightChase_Front_GU[1];

                EyesightChase_Back = LD.EyesightChase_Back_GU[1];

                EyesightChase_LR = LD.EyesightChase_LR_GU[1];
            }
            else if (GameLevel == "Hard")
            {
                MoveWalk = LD.MoveWalk_GU[2];
                MoveRun = LD.MoveRun__GU[2];

                PlayerFoundTimerValue = LD.PlayerFoundTimerValue_GU[2];

                Eyesight_Front = LD.Eyesight_Front_GU[2];

                Eyesight_Back1 = LD.Eyesight_Back1_GU[2];

                Eyesight_LR = LD.Eyesight_LR_GU[2];

                EyesightChase_Front = LD.EyesightChase_Front_GU[2];

                EyesightChase_Back = LD.EyesightChase_Back_GU[2];

                EyesightChase_LR = LD.EyesightChase_LR_GU[2];
            }
        }


        //Huntress
        if (EnemyName.Substring(0, 2) == "Hu")
        {
            // Huntress sprites come from their own folders. The difficulty branches below also set
            // five fields that no other enemy type receives in this method.
            Lose = Resources.LoadAll<Sprite>("Char/Huntress/Lose/");
            Move = Resources.LoadAll<Sprite>("Char/Huntress/Move/");
            Static = Resources.LoadAll<Sprite>("Char/Huntress/Static/");
            Terror = Resources.LoadAll<Sprite>("Char/Huntress/Terror/");
            Win = Resources.LoadAll<Sprite>("Char/Huntress/Win/");

            if (GameLevel == "Easy")
            {
                MoveWalk = LD.MoveWalk_HU[0];
                MoveRun = LD.MoveRun__HU[0];

                PlayerFoundTimerValue = LD.PlayerFoundTimerValue_HU[0];

                // Psychic_Timer_Value and Next_Psychic_Timer_Value are copied straight from the
                // _HU tables. For any other enemy type, both keep whatever value they already had.
                Psychic_Timer_Value = LD.Psychic_Timer_HU[0];

                Next_Psychic_Timer_Value = LD.Next_Psychic_Timer_HU[0];

                Huntress_MoveAgain_Timer_Value = LD.Huntress_MoveAgain_Timer_HU[0];

                // PsychicChanceDistanceX and PsychicChanceDistanceY are two separate
                // per-difficulty entries, one for X and one for Y, each read at the same index as
                // the other Huntress values.
                PsychicChanceDistanceX = LD.PsychicChanceDistanceX_HU[0];

                PsychicChanceDistanceY = LD.PsychicChanceDistanceY_HU[0];

                Eyesight_Front = LD.Eyesight_Front_HU[0];

                Eyesight_Back1 = LD.Eyesight_Back1_HU[0];

                Eyesight_LR = LD.Eyesight_LR_HU[0];

                EyesightChase_Front = LD.EyesightChase_Front_HU[0];

                EyesightChase_Back = LD.EyesightChase_Back_HU[0];

                EyesightChase_LR = LD.EyesightChase_LR_HU[0];
            }

            else if (GameLevel == "Normal")
            {
                // Normal and Hard repeat the Easy assignments at indexes 1 and 2. When adding a
                // Huntress field, keep all three branches in step.
                MoveWalk = LD.MoveWalk_HU[1];
                MoveRun = LD.MoveRun__HU[1];

                PlayerFoundTimerValue = LD.PlayerFoundTimerValue_HU[1];

                Psychic_Timer_Value = LD.Psychic_Timer_HU[1];

                Next_Psychic_Timer_Value = LD.Next_Psychic_Timer_HU[1];

                Huntress_MoveAgain_Timer_Value = LD.Huntress_MoveAgain_Timer_HU[1];

                PsychicChanceDistanceX = LD.PsychicChanceDistanceX_HU[1];

                PsychicChanceDistanceY = LD.PsychicChanceDistanceY_HU[1];

                Eyesight_Front = LD.Eyesight_Front_HU[1];

                Eyesight_Back1 = LD.Eyesight_Back1_HU[1];

                Eyesight_LR = LD.Eyesight_LR_HU[1];

                EyesightChase_Front = LD.EyesightChase_Front_HU[1];

                EyesightChase_Back = LD.EyesightChase_Back_HU[1];

                EyesightChase_LR = LD.EyesightChase_LR_HU[1];
            }

            else if (GameLevel == "Hard")
            {
                MoveWalk = LD.MoveWalk_HU[2];
                MoveRun = LD.MoveRun__HU[2];

                PlayerFoundTimerValue = LD.PlayerFoundTimerValue_HU[2];

                Psychic_Timer_Value = LD.Psychic_Timer_HU[2];

                Next_Psychic_Timer_Value = LD.Next_Psychic_Timer_HU[2];

                Huntress_MoveAgain_Timer_Value = LD.Huntress_MoveAgain_Timer_HU[2];

                PsychicChanceDistanceX = LD.PsychicChanceDistanceX_HU[2];

                PsychicChanceDistanceY = LD.PsychicChanceDistanceY_HU[2];

                Eyesight_Front = LD.Eyesight_Front_HU[2];

                Eyesight_Back1 = LD.Eyesight_Back1_HU[2];

                Eyesight_LR = LD.Eyesight_LR_HU[2];

                EyesightChase_Front = LD.EyesightChase_Front_HU[2];

                EyesightChase_Back = LD.EyesightChase_Back_HU[2];

                EyesightChase_LR = LD.EyesightChase_LR_HU[2];
            }
        }

        //Police
        if (EnemyName.Substring(0, 2) == "Po")
        {
            // Police uses the _PO tables and the same nine fields as Agent and Guard, with no
            // type-specific extras.
            Lose = Resources.LoadAll<Sprite>("Char/Police/Lose/");
            Move = Resources.LoadAll<Sprite>("Char/Police/Move/");
            Static = Resources.LoadAll<Sprite>("Char/Police/Static/");
            Terror = Resources.LoadAll<Sprite>("Char/Police/Terror/");
            Win = Resources.LoadAll<Sprite>("Char/Police/Win/");
            if (GameLevel == "Easy")
            {
                MoveWalk = LD.MoveWalk_PO[0];
                MoveRun = LD.MoveRun__PO[0];

                PlayerFoundTimerValue = LD.PlayerFoundTimerValue_PO[0];

                Eyesight_Front = LD.Eyesight_Front_PO[0];

                Eyesight_Back1 = LD.Eyesight_Back1_PO[0];

                Eyesight_LR = LD.Eyesight_LR_PO[0];

                EyesightChase_Front = LD.EyesightChase_Front_PO[0];

                EyesightChase_Back = LD.EyesightChase_Back_PO[0];

                EyesightChase_LR = LD.EyesightChase_LR_PO[0];
            }
            else if (GameLevel == "Normal")
            {
                MoveWalk = LD.MoveWalk_PO[1];
                MoveRun = LD.MoveRun__PO[1];

                PlayerFoundTimerValue = LD.PlayerFoundTimerValue_PO[1];

                Eyesight_Front = LD.Eyesight_Front_PO[1];

                Eyesight_Back1 = LD.Eyesight_Back1_PO[1];

                Eyesight_LR = LD.Eyesight_LR_PO[1];

                EyesightChase_Front = LD.EyesightChase_Front_PO[1];

                EyesightChase_Back = LD.EyesightChase_Back_PO[1];

                EyesightChase_LR = LD.EyesightChase_LR_PO[1];
            }
            else if (GameLevel == "Hard")
            {
                MoveWalk = LD.MoveWalk_PO[2];
                MoveRun = LD.MoveRun__PO[2];

                PlayerFoundTimerValue = LD.PlayerFoundTimerValue_PO[2];

                Eyesight_Front = LD.Eyesight_Front_PO[2];

                Eyesight_Back1 = LD.Eyesight_Back1_PO[2];

                Eyesight_LR = LD.Eyesight_LR_PO[2];

                EyesightChase_Front = LD.EyesightChase_Front_PO[2];

                EyesightChase_Back = LD.EyesightChase_Back_PO[2];

                EyesightChase_LR = LD.EyesightChase_LR_PO[2];
            }
        }


        //Soldier
        if (EnemyName.Substring(0, 2) == "So")
        {
            // Soldier loads the five common sprite sets plus a Shoot set and a bullet prefab, and
            // reads four more fields per difficulty than the common types.
            Lose = Resources.LoadAll<Sprite>("Char/Soldier/Lose/");
            Move = Resources.LoadAll<Sprite>("Char/Soldier/Move/");
            Static = Resources.LoadAll<Sprite>("Char/Soldier/Static/");
            Terror = Resources.LoadAll<Sprite>("Char/Soldier/Terror/");
            Win = Resources.LoadAll<Sprite>("Char/Soldier/Win/");
            // Only the Soldier branch loads Shoot, so for any other type the Shoot array is not
            // assigned here.
            Shoot = Resources.LoadAll<Sprite>("Char/Soldier/Shoot/");

            // Resources.Load returns a UnityEngine.Object, so the result is cast to GameObject.
            // The prefab is loaded only for Soldier names, which leaves Prefab_Bullet untouched
            // for the other types.
            Prefab_Bullet = (GameObject)Resources.Load("Prefab/Bullet");

            if (GameLevel == "Easy")
            {
                MoveWalk = LD.MoveWalk_SO[0];
                MoveRun = LD.MoveRun__SO[0];

                PlayerFoundTimerValue = LD.PlayerFoundTimerValue_SO[0];

                // The two shoot distances, the next-shot timer and the move-again timer are the
                // Soldier-only fields, in the same role the psychic fields play for Huntress.
                ShootChanceDistanceX = LD.ShootChanceDistanceX_SO[0];

                ShootChanceDistanceY = LD.ShootChanceDistanceY_SO[0];

                Next_Shoot_Timer_Value = LD.Next_Shoot_Timer_SO[0];

                Soldier_MoveAgain_Timer_Value = LD.Soldier_MoveAgain_Timer_SO[0];

                Eyesight_Front = LD.Eyesight_Front_SO[0];

                Eyesight_Back1 = LD.Eyesight_Back1_SO[0];

                Eyesight_LR = LD.Eyesight_LR_SO[0];

                EyesightChase_Front = LD.EyesightChase_Front_SO[0];

                EyesightChase_Back = LD.EyesightChase_Back_SO[0];

                EyesightChase_LR = LD.EyesightChase_LR_SO[0];
            }

            else if (GameLevel == "Normal")
            {
                // Normal reads index 1 for every Soldier field, including the four Soldier-only
                // ones. Adding a Soldier field means editing all three branches.
                MoveWalk = LD.MoveWalk_SO[1];
                MoveRun = LD.MoveRun__SO[1];

                PlayerFoundTimerValue = LD.PlayerFoundTimerValue_SO[1];

                ShootChanceDistanceX = LD.ShootChanceDistanceX_SO[1];

                ShootChanceDistanceY = LD.ShootChanceDistanceY_SO[1];

                Next_Shoot_Timer_Value = LD.Next_Shoot_Timer_SO[1];

                Soldier_MoveAgain_Timer_Value = LD.Soldier_MoveAgain_Timer_SO[1];

                Eyesight_Front = LD.Eyesight_Front_SO[1];

                Eyesight_Back1 = LD.Eyesight_Back1_SO[1];

                Eyesight_LR = LD.Eyesight_LR_SO[1];

                EyesightChase_Front = LD.EyesightChase_Front_SO[1];

                EyesightChase_Back = LD.EyesightChase_Back_SO[1];

                EyesightChase_LR = LD.EyesightChase_LR_SO[1];
            }

            else if (GameLevel == "Hard")
            {
                MoveWalk = LD.MoveWalk_SO[2];
                MoveRun = LD.MoveRun__SO[2];

                PlayerFoundTimerValue = LD.PlayerFoundTimerValue_SO[2];

                ShootChanceDistanceX = LD.ShootChanceDistanceX_SO[2];

                ShootChanceDistanceY = LD.ShootChanceDistanceY_SO[2];

                Next_Shoot_Timer_Value = LD.Next_Shoot_Timer_SO[2];

                Soldier_MoveAgain_Timer_Value = LD.Soldier_MoveAgain_Timer_SO[2];

                Eyesight_Front = LD.Eyesight_Front_SO[2];

                Eyesight_Back1 = LD.Eyesight_Back1_SO[2];

                Eyesight_LR = LD.Eyesight_LR_SO[2];

                EyesightChase_Front = LD.EyesightChase_Front_SO[2];

                EyesightChase_Back = LD.EyesightChase_Back_SO[2];

                EyesightChase_LR = LD.EyesightChase_LR_SO[2];
            }
        }

        //Warden
        if (EnemyName.Substring(0, 2) == "Wa")
        {
            // This block repeats the default Warden block exactly. For a name starting with "Wa",
            // both blocks run and assign identical sprites and values.
            Lose = Resources.LoadAll<Sprite>("Char/Warden/Lose/");
            Move = Resources.LoadAll<Sprite>("Char/Warden/Move/");
            Static = Resources.LoadAll<Sprite>("Char/Warden/Static/");
            Terror = Resources.LoadAll<Sprite>("Char/Warden/Terror/");
            Win = Resources.LoadAll<Sprite>("Char/Warden/Win/");
            if (GameLevel == "Easy")
            {
                MoveWalk = LD.MoveWalk_WA[0];
                MoveRun = LD.MoveRun__WA[0];

                PlayerFoundTimerValue = LD.PlayerFoundTimerValue_WA[0];

                Eyesight_Front = LD.Eyesight_Front_WA[0];

                Eyesight_Back1 = LD.Eyesight_Back1_WA[0];

                Eyesight_LR = LD.Eyesight_LR_WA[0];

                EyesightChase_Front = LD.EyesightChase_Front_WA[0];

                EyesightChase_Back = LD.EyesightChase_Back_WA[0];

                EyesightChase_LR = LD.EyesightChase_LR_WA[0];
            }
            else if (GameLevel == "Normal")
            {
                MoveWalk = LD.MoveWalk_WA[1];
                MoveRun = LD.MoveRun__WA[1];

                PlayerFoundTimerValue = LD.PlayerFoundTimerValue_WA[1];

                Eyesight_Front = LD.Eyesight_Front_WA[1];

                Eyesight_Back1 = LD.Eyesight_Back1_WA[1];

                Eyesight_LR = LD.Eyesight_LR_WA[1];

                EyesightChase_Front = LD.EyesightChase_Front_WA[1];

                EyesightChase_Back = LD.EyesightChase_Back_WA[1];

                EyesightChase_LR = LD.EyesightChase_LR_WA[1];
            }
            else if (GameLevel == "Hard")
            {
                MoveWalk = LD.MoveWalk_WA[2];
                MoveRun = LD.MoveRun__WA[2];

                PlayerFoundTimerValue = LD.PlayerFoundTimerValue_WA[2];

                Eyesight_Front = LD.Eyesight_Front_WA[2];

                Eyesight_Back1 = LD.Eyesight_Back1_WA[2];

                Eyesight_LR = LD.Eyesight_LR_WA[2];

                EyesightChase_Front = LD.EyesightChase_Front_WA[2];

                EyesightChase_Back = LD.EyesightChase_Back_WA[2];

                EyesightChase_LR = LD.EyesightChase_LR_WA[2];
            }
        }
    }
    #endregion


    #region 視野

    //視野單純讀取
    void EyeSightParam()
    {
        // GameLevel_Setting runs before any comparison of GameLevel below, so the branches see
        // whatever value it leaves there.
        GameLevel_Setting();

        //WARDEN
        if (EnemyName != string.Empty)
        {
            // As in GameLevel_Param, any non-empty name first takes the Warden sight values, and a
            // matching prefix block afterwards overwrites them.
            if (GameLevel == "Easy")
            {
                Eyesight_Front = LD.Eyesight_Front_WA[0];

                Eyesight_Back1 = LD.Eyesight_Back1_WA[0];

                // Eyesight_Back2 is set only in this method. EyeSightSetting uses it as the back
                // range while the player's NowSpeed is "Walk".
                Eyesight_Back2 = LD.Eyesight_Back2_WA[0];

                Eyesight_LR = LD.Eyesight_LR_WA[0];
            }

            else if (GameLevel == "Normal")
            {
                Eyesight_Front = LD.Eyesight_Front_WA[1];

                Eyesight_Back1 = LD.Eyesight_Back1_WA[1];

                Eyesight_Back2 = LD.Eyesight_Back2_WA[1];

                Eyesight_LR = LD.Eyesight_LR_WA[1];
            }

            else if (GameLevel == "Hard")
            {
                Eyesight_Front = LD.Eyesight_Front_WA[2];

                Eyesight_Back1 = LD.Eyesight_Back1_WA[2];

                Eyesight_Back2 = LD.Eyesight_Back2_WA[2];

                Eyesight_LR = LD.Eyesight_LR_WA[2];
            }
        }

        //Agent
        if (EnemyName.Substring(0, 2) == "Ag")
        {
            // Only the four base sight fields are refreshed here. Movement speeds, timers, sprites
            // and chase bonuses keep the values GameLevel_Param gave them.
            if (GameLevel == "Easy")
            {
                Eyesight_Front = LD.Eyesight_Front_AG[0];

                Eyesight_Back1 = LD.Eyesight_Back1_AG[0];

                Eyesight_Back2 = LD.Eyesight_Back2_AG[0];

                Eyesight_LR = LD.Eyesight_LR_AG[0];
            }

            else if (GameLevel == "Normal")
            {
                Eyesight_Front = LD.Eyesight_Front_AG[1];

                Eyesight_Back1 = LD.Eyesight_Back1_AG[1];

                Eyesight_Back2 = LD.Eyesight_Back2_AG[1];

                Eyesight_LR = LD.Eyesight_LR_AG[1];
            }

            else if (GameLevel == "Hard")
            {
                Eyesight_Front = LD.Eyesight_Front_AG[2];

                Eyesight_Back1 = LD.Eyesight_Back1_AG[2];

                Eyesight_Back2 = LD.Eyesight_Back2_AG[2];

                Eyesight_LR = LD.Eyesight_LR_AG[2];
            }
        }
        //Guard
        if (EnemyName.Substring(0, 2) == "Gu")
        {
            // Guard sight values come from the _GU tables; an unmatched GameLevel leaves the four
            // fields unchanged.
            if (GameLevel == "Easy")
            {
                Eyesight_Front = LD.Eyesight_Front_GU[0];

                Eyesight_Back1 = LD.Eyesight_Back1_GU[0];

                Eyesight_Back2 = LD.Eyesight_Back2_GU[0];

                Eyesight_LR = LD.Eyesight_LR_GU[0];
            }

            else if (GameLevel == "Normal")
            {
                Eyesight_Front = LD.Eyesight_Front_GU[1];

                Eyesight_Back1 = LD.Eyesight_Back1_GU[1];

                Eyesight_Back2 = LD.Eyesight_Back2_GU[1];

                Eyesight_LR = LD.Eyesight_LR_GU[1];
            }

            else if (GameLevel == "Hard")
            {
                Eyesight_Front = LD.Eyesight_Front_GU[2];

                Eyesight_Back1 = LD.Eyesight_Back1_GU[2];

                Eyesight_Back2 = LD.Eyesight_Back2_GU[2];

                Eyesight_LR = LD.Eyesight_LR_GU[2];
            }
        }

        //Huntress
        if (EnemyName.Substring(0, 2) == "Hu")
        {
            // Huntress reads the same four sight tables as the other types; its psychic fields are
            // not touched here.
            if (GameLevel == "Easy")
            {
                Eyesight_Front = LD.Eyesight_Front_HU[0];

                Eyesight_Back1 = LD.Eyesight_Back1_HU[0];

                Eyesight_Back2 = LD.Eyesight_Back2_HU[0];

                Eyesight_LR = LD.Eyesight_LR_HU[0];
            }

            else if (GameLevel == "Normal")
            {
                Eyesight_Front = LD.Eyesight_Front_HU[1];

                Eyesight_Back1 = LD.Eyesight_Back1_HU[1];

                Eyesight_Back2 = LD.Eyesight_Back2_HU[1];

                Eyesight_LR = LD.Eyesight_LR_HU[1];
            }

            else if (GameLevel == "Hard")
            {
                Eyesight_Front = LD.Eyesight_Front_HU[2];

                Eyesight_Back1 = LD.Eyesight_Back1_HU[2];

                Eyesight_Back2 = LD.Eyesight_Back2_HU[2];

                Eyesight_LR = LD.Eyesight_LR_HU[2];
            }
        }
        //Police
        if (EnemyName.Substring(0, 2) == "Po")
        {
            // Police sight values come from the _PO tables at indexes 0 to 2.
            if (GameLevel == "Easy")
            {
                Eyesight_Front = LD.Eyesight_Front_PO[0];

                Eyesight_Back1 = LD.Eyesight_Back1_PO[0];

                Eyesight_Back2 = LD.Eyesight_Back2_PO[0];

                Eyesight_LR = LD.Eyesight_LR_PO[0];
            }

            else if (GameLevel == "Normal")
            {
                Eyesight_Front = LD.Eyesight_Front_PO[1];

                Eyesight_Back1 = LD.Eyesight_Back1_PO[1];

                Eyesight_Back2 = LD.Eyesight_Back2_PO[1];

                Eyesight_LR = LD.Eyesight_LR_PO[1];
            }

            else if (GameLevel == "Hard")
            {
                Eyesight_Front = LD.Eyesight_Front_PO[2];

                Eyesight_Back1 = LD.Eyesight_Back1_PO[2];

                Eyesight_Back2 = LD.Eyesight_Back2_PO[2];

                Eyesight_LR = LD.Eyesight_LR_PO[2];
            }
        }
        //Soldier
        if (EnemyName.Substring(0, 2) == "So")
        {
            // Soldier sight values come from the _SO tables; shooting fields are not refreshed in
            // this method.
            if (GameLevel == "Easy")
            {
                Eyesight_Front = LD.Eyesight_Front_SO[0];

                Eyesight_Back1 = LD.Eyesight_Back1_SO[0];

                Eyesight_Back2 = LD.Eyesight_Back2_SO[0];

                Eyesight_LR = LD.Eyesight_LR_SO[0];
            }

            else if (GameLevel == "Normal")
            {
                Eyesight_Front = LD.Eyesight_Front_SO[1];

                Eyesight_Back1 = LD.Eyesight_Back1_SO[1];

                Eyesight_Back2 = LD.Eyesight_Back2_SO[1];

                Eyesight_LR = LD.Eyesight_LR_SO[1];
            }

            else if (GameLevel == "Hard")
            {
                Eyesight_Front = LD.Eyesight_Front_SO[2];

                Eyesight_Back1 = LD.Eyesight_Back1_SO[2];

                Eyesight_Back2 = LD.Eyesight_Back2_SO[2];

                Eyesight_LR = LD.Eyesight_LR_SO[2];
            }
        }
        //Warden
        if (EnemyName.Substring(0, 2) == "Wa")
        {
            // This block duplicates the Warden default above, so a "Wa" name gets the same four
            // values assigned twice.
            if (GameLevel == "Easy")
            {
                Eyesight_Front = LD.Eyesight_Front_WA[0];

                Eyesight_Back1 = LD.Eyesight_Back1_WA[0];

                Eyesight_Back2 = LD.Eyesight_Back2_WA[0];

                Eyesight_LR = LD.Eyesight_LR_WA[0];
            }

            else if (GameLevel == "Normal")
            {
                Eyesight_Front = LD.Eyesight_Front_WA[1];

                Eyesight_Back1 = LD.Eyesight_Back1_WA[1];

                Eyesight_Back2 = LD.Eyesight_Back2_WA[1];

                Eyesight_LR = LD.Eyesight_LR_WA[1];
            }

            else if (GameLevel == "Hard")
            {
                Eyesight_Front = LD.Eyesight_Front_WA[2];

                Eyesight_Back1 = LD.Eyesight_Back1_WA[2];

                Eyesight_Back2 = LD.Eyesight_Back2_WA[2];

                Eyesight_LR = LD.Eyesight_LR_WA[2];
            }
        }
    }

    //視野判斷
    void EyeSightSetting()//視野判斷
    {
        // The sight tables are re-read on every call, so a new GameLevel or EnemyName changes the
        // base ranges at the next call. The chase bonuses change only when GameLevel_Param runs
        // again.
        EyeSightParam();



        // The back range depends on the player's movement. Exactly "Walk" selects Eyesight_Back2,
        // and any other NowSpeed string, including an unexpected one, selects Eyesight_Back1.
        if (PLAYER.NowSpeed=="Walk")
        {
            Eyesight_Back = Eyesight_Back2;
        }
        else
        {
            Eyesight_Back = Eyesight_Back1;
        }

        // Direction decides which side counts as front: the facing side gets the Front range, the
        // opposite side gets Back, and both perpendicular sides get LR. A Direction other than
        // these four lowercase strings leaves the previous four ranges untouched.
        if (Direction == "up")
        {
            // Each range is a base value plus its chase bonus times PlayerFoundFlag. For example,
            // with Eyesight_Front 4, EyesightChase_Front 2 and PlayerFoundFlag 1, Eyesight_up
            // becomes 4 + 2 * 1 = 6; with the flag at 0 it stays 4.
            Eyesight_up = Eyesight_Front + (EyesightChase_Front * PlayerFoundFlag);
            Eyesight_down = Eyesight_Back + (EyesightChase_Back * PlayerFoundFlag);
            Eyesight_right = Eyesight_LR + (EyesightChase_LR * PlayerFoundFlag);
            Eyesight_left = Eyesight_LR + (EyesightChase_LR * PlayerFoundFlag);
        }
        else if (Direction == "down")
        {
            // Facing down mirrors the up case, so the front range points downward and the back
            // range upward.
            Eyesight_up = Eyesight_Back + (EyesightChase_Back * PlayerFoundFlag);
            Eyesight_down = Eyesight_Front + (EyesightChase_Front * PlayerFoundFlag);
            Eyesight_right = Eyesight_LR + (EyesightChase_LR * PlayerFoundFlag);
            Eyesight_left = Eyesight_LR + (EyesightChase_LR * PlayerFoundFlag);
        }
        else if (Direction == "right")
        {
            // Facing right sends the front range to Eyesight_right and the back range to
            // Eyesight_left, while up and down both get the side range.
            Eyesight_up = Eyesight_LR + (EyesightChase_LR * PlayerFoundFlag);
            Eyesight_down = Eyesight_LR + (EyesightChase_LR * PlayerFoundFlag);
            Eyesight_right = Eyesight_Front + (EyesightChase_Front * PlayerFoundFlag);
            Eyesight_left = Eyesight_Back + (EyesightChase_Back * PlayerFoundFlag);
        }
        else if (Direction == "left")
        {
            // Facing left mirrors facing right, so the front range goes to Eyesight_left and the
            // back range to Eyesight_right.
            Eyesight_up = Eyesight_LR + (EyesightChase_LR * PlayerFoundFlag);
            Eyesight_down = Eyesight_LR + (EyesightChase_LR * PlayerFoundFlag);
            Eyesight_right = Eyesight_Back + (EyesightChase_Back * PlayerFoundFlag);
            Eyesight_left = Eyesight_Front + (EyesightChase_Front * PlayerFoundFlag);
        }

    }
    #endregion
    #endregion
}
