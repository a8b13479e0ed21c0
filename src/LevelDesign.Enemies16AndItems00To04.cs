/*
 *  LevelDesign.cs
 *  Object 분산 배치 기준 마련
 */
using UnityEngine;


public partial class LevelDesign : MonoBehaviour {

    /// <summary>
    /// Spawns the stage 16 enemies for the current GameLevel from the flat coordinate array
    /// Stage_16_Enemy, which holds x,y pairs laid out as five enemies by three difficulties. Enemy
    /// k (0 to 4) on level l (Easy 0, Normal 1, Hard 2) reads x at 6k+2l and y at the next index,
    /// so the array needs at least 30 entries. Easy places only the first four enemies. Any
    /// GameLevel other than the three exact, case-sensitive strings spawns nothing.
    /// </summary>
    public void Stage_16_Enemys() {
        if (GameLevel == "Easy") {
            // Each spawn is a fresh clone at z 0 with no rotation; the as cast yields null if the
            // clone is not a GameObject, and the name assignment below would then throw.
            GameObject Enemy_01 = Instantiate(Prefab_Enemy, new Vector3(Stage_16_Enemy[0], Stage_16_Enemy[1], 0), Quaternion.identity) as GameObject;
            GameObject Enemy_02 = Instantiate(Prefab_Enemy, new Vector3(Stage_16_Enemy[6], Stage_16_Enemy[7], 0), Quaternion.identity) as GameObject;
            GameObject Enemy_03 = Instantiate(Prefab_Enemy, new Vector3(Stage_16_Enemy[12], Stage_16_Enemy[13], 0), Quaternion.identity) as GameObject;
            GameObject Enemy_04 = Instantiate(Prefab_Enemy, new Vector3(Stage_16_Enemy[18], Stage_16_Enemy[19], 0), Quaternion.identity) as GameObject;

            // Renaming replaces Unity's default clone name, which ends in "(Clone)"; the same
            // names recur at every difficulty, so each enemy slot keeps one name whatever the
            // level.
            Enemy_01.name = "Soldier_01";
            Enemy_02.name = "Soldier_02";
            Enemy_03.name = "Huntress_01";
            Enemy_04.name = "Agent_01";
        }
        else if (GameLevel == "Normal") {
            // Normal reads the middle pair of each enemy's six-entry block, for example Soldier_01
            // at indices 2 and 3.
            GameObject Enemy_01 = Instantiate(Prefab_Enemy, new Vector3(Stage_16_Enemy[2], Stage_16_Enemy[3], 0), Quaternion.identity) as GameObject;
            GameObject Enemy_02 = Instantiate(Prefab_Enemy, new Vector3(Stage_16_Enemy[8], Stage_16_Enemy[9], 0), Quaternion.identity) as GameObject;
            GameObject Enemy_03 = Instantiate(Prefab_Enemy, new Vector3(Stage_16_Enemy[14], Stage_16_Enemy[15], 0), Quaternion.identity) as GameObject;
            GameObject Enemy_04 = Instantiate(Prefab_Enemy, new Vector3(Stage_16_Enemy[20], Stage_16_Enemy[21], 0), Quaternion.identity) as GameObject;
            // Agent_02 exists only on Normal and Hard; here k is 4 and l is 1, so 6*4+2*1 gives
            // indices 26 and 27.
            GameObject Enemy_05 = Instantiate(Prefab_Enemy, new Vector3(Stage_16_Enemy[26], Stage_16_Enemy[27], 0), Quaternion.identity) as GameObject;

            Enemy_01.name = "Soldier_01";
            Enemy_02.name = "Soldier_02";
            Enemy_03.name = "Huntress_01";
            Enemy_04.name = "Agent_01";
            Enemy_05.name = "Agent_02";
        }
        else if (GameLevel == "Hard") {
            // Hard reads the last pair of each block, for example Agent_01 at 6*3+2*2 = 22 and 23.
            GameObject Enemy_01 = Instantiate(Prefab_Enemy, new Vector3(Stage_16_Enemy[4], Stage_16_Enemy[5], 0), Quaternion.identity) as GameObject;
            GameObject Enemy_02 = Instantiate(Prefab_Enemy, new Vector3(Stage_16_Enemy[10], Stage_16_Enemy[11], 0), Quaternion.identity) as GameObject;
            GameObject Enemy_03 = Instantiate(Prefab_Enemy, new Vector3(Stage_16_Enemy[16], Stage_16_Enemy[17], 0), Quaternion.identity) as GameObject;
            GameObject Enemy_04 = Instantiate(Prefab_Enemy, new Vector3(Stage_16_Enemy[22], Stage_16_Enemy[23], 0), Quaternion.identity) as GameObject;
            // Indices 28 and 29 are the highest read, which sets the 30-entry minimum for
            // Stage_16_Enemy.
            GameObject Enemy_05 = Instantiate(Prefab_Enemy, new Vector3(Stage_16_Enemy[28], Stage_16_Enemy[29], 0), Quaternion.identity) as GameObject;

            Enemy_01.name = "Soldier_01";
            Enemy_02.name = "Soldier_02";
            Enemy_03.name = "Huntress_01";
            Enemy_04.name = "Agent_01";
            Enemy_05.name = "Agent_02";
        }
    }

    /// <summary>
    /// Places at most one AD item in stage 0, and only while SaveManager.FreeMode_Flag is not 1 and
    /// SaveManager.Get_AD1 is exactly 0; unlike the later stages in this class there is no
    /// DFM.FreeMode_AD_ON pass here.
    /// </summary>
    public void Stage_00_Items() {
        if (GameLevel == "Easy") {
            // UnityEngine's integer Random.Range excludes its upper bound, so AD_Num is 0, 1 or 2
            // and the AD_Num < 3 test below always holds; the draw picks one of the first three
            // x,y pairs, e.g. 2 gives indices 4 and 5.
            int AD_Num = Random.Range(0, 3);

            // Both conditions must hold, so any Get_AD1 value other than 0 suppresses the stage 0
            // item.
            if (SaveManager.FreeMode_Flag != 1
                && (AD_Num < 3 && SaveManager.Get_AD1 == 0))
                Instantiate(Prefab_Item_AD, new Vector3(Stage_00_Item_AD[AD_Num * 2], Stage_00_Item_AD[AD_Num * 2 + 1], 0), Quaternion.identity);
        }
        else if (GameLevel == "Normal") {
            // Normal repeats the Easy logic exactly, drawing from the same three positions.
            int AD_Num = Random.Range(0, 3);

            if (SaveManager.FreeMode_Flag != 1
                && (AD_Num < 3 && SaveManager.Get_AD1 == 0))
                Instantiate(Prefab_Item_AD, new Vector3(Stage_00_Item_AD[AD_Num * 2], Stage_00_Item_AD[AD_Num * 2 + 1], 0), Quaternion.identity);
        }
        else if (GameLevel == "Hard") {
            // Hard skips the random draw and always uses the first pair, indices 0 and 1.
            if (SaveManager.FreeMode_Flag != 1
                && SaveManager.Get_AD1 == 0) {
                Instantiate(Prefab_Item_AD, new Vector3(Stage_00_Item_AD[0], Stage_00_Item_AD[1], 0), Quaternion.identity);
            }
        }
    }

    /// <summary>
    /// Spawns stage 1 AD items in two independent passes: a fixed layout when DFM.FreeMode_AD_ON is
    /// set, then a per-difficulty layout when SaveManager.FreeMode_Flag is not 1 and
    /// SaveManager.Get_AD1 is not 1, this stage's number. Nothing makes the passes exclusive, so
    /// when both conditions hold both sets are created. Stage_01_Item_AD is a flat x,y array read
    /// up to index 15, so it needs at least 16 entries.
    /// </summary>
    public void Stage_01_Items() {
        // 프리 모드 AD 고정 배치
        if (DFM.FreeMode_AD_ON) {
            // This layout uses pairs 0, 4, 1, 5, 3, 6 and 7 (indices 0/1 through 14/15), which is
            // every position the difficulty branches below can reach except pair 2.
            GameObject AD_01 = Instantiate(Prefab_Item_AD, new Vector3(Stage_01_Item_AD[0], Stage_01_Item_AD[1], 0), Quaternion.identity) as GameObject;
                       GameObject AD_02 = Instantiate(Prefab_Item_AD, new Vector3(Stage_01_Item_AD[8], Stage_01_Item_AD[9], 0), Quaternion.identity) as GameObject;

            AD_01.name = "AD_01"; AD_02.name = "AD_02";

            GameObject AD_03 = Instantiate(Prefab_Item_AD, new Vector3(Stage_01_Item_AD[2], Stage_01_Item_AD[3], 0), Quaternion.identity) as GameObject;
                       GameObject AD_04 = Instantiate(Prefab_Item_AD, new Vector3(Stage_01_Item_AD[10], Stage_01_Item_AD[11], 0), Quaternion.identity) as GameObject;

            AD_03.name = "AD_03"; AD_04.name = "AD_04";

            GameObject AD_05 = Instantiate(Prefab_Item_AD, new Vector3(Stage_01_Item_AD[6], Stage_01_Item_AD[7], 0), Quaternion.identity) as GameObject;
                       GameObject AD_06 = Instantiate(Prefab_Item_AD, new Vector3(Stage_01_Item_AD[12], Stage_01_Item_AD[13], 0), Quaternion.identity) as GameObject;

            AD_05.name = "AD_05"; AD_06.name = "AD_06";

            // Pair 7 (indices 14 and 15) is also placed by every difficulty branch, each naming it
            // AD_07.
            GameObject AD_07 = Instantiate(Prefab_Item_AD, new Vector3(Stage_01_Item_AD[14], Stage_01_Item_AD[15], 0), Quaternion.identity) as GameObject;
            
            AD_07.name = "AD_07";
        }

        if (GameLevel == "Easy") {
            // AD_Num is 0, 1 or 2, so the first item lands on pair 0, 1 or 2, e.g. 1 gives indices
            // 2 and 3.
            int AD_Num = Random.Range(0, 3);

            if (SaveManager.FreeMode_Flag != 1
                && (AD_Num < 3 && SaveManager.Get_AD1 != 1)) {
                GameObject AD_01 = Instantiate(Prefab_Item_AD, new Vector3(Stage_01_Item_AD[AD_Num * 2], Stage_01_Item_AD[AD_Num * 2 + 1], 0), Quaternion.identity) as GameObject;
                           // These two are fixed: pair 4 (indices 8 and 9) and the shared pair 7.
                           GameObject AD_02 = Instantiate(Prefab_Item_AD, new Vector3(Stage_01_Item_AD[8], Stage_01_Item_AD[9], 0), Quaternion.identity) as GameObject;
                           GameObject AD_07 = Instantiate(Prefab_Item_AD, new Vector3(Stage_01_Item_AD[14], Stage_01_Item_AD[15], 0), Quaternion.identity) as GameObject;

                AD_01.name = "AD_01"; AD_02.name = "AD_02"; AD_07.name = "AD_07";
            }
        }
        else if (GameLevel == "Normal") {
            // The range here is 0 to 3, so a draw of 3 fails the AD_Num < 3 test and no stage 1
            // items appear on Normal, about one time in four.
            int AD_Num = Random.Range(0, 4);
            
            if (SaveManager.FreeMode_Flag != 1
                && (AD_Num < 3 && SaveManager.Get_AD1 != 1)) {
                // The random item is named AD_03 whichever of pairs 0 to 2 it uses; AD_04 takes
                // pair 5 (indices 10 and 11).
                GameObject AD_03 = Instantiate(Prefab_Item_AD, new Vector3(Stage_01_Item_AD[AD_Num * 2], Stage_01_Item_AD[AD_Num * 2 + 1], 0), Quaternion.identity) as GameObject;
                           GameObject AD_04 = Instantiate(Prefab_Item_AD, new Vector3(Stage_01_Item_AD[10], Stage_01_Item_AD[11], 0), Quaternion.identity) as GameObject;
                           GameObject AD_07 = Instantiate(Prefab_Item_AD, new Vector3(Stage_01_Item_AD[14], Stage_01_Item_AD[15], 0), Quaternion.identity) as GameObject;

                AD_03.name = "AD_03"; AD_04.name = "AD_04"; AD_07.name = "AD_07";
            }
        }
        else if (GameLevel == "Hard") {
            // Hard has no random draw: it places pairs 3 and 6 plus the shared pair 7.
            if (SaveManager.FreeMode_Flag != 1
                && SaveManager.Get_AD1 != 1) {
                GameObject AD_05 = Instantiate(Prefab_Item_AD, new Vector3(Stage_01_Item_AD[6], Stage_01_Item_AD[7], 0), Quaternion.identity) as GameObject;
                           GameObject AD_06 = Instantiate(Prefab_Item_AD, new Vector3(Stage_01_Item_AD[12], Stage_01_Item_AD[13], 0), Quaternion.identity) as GameObject;
                           GameObject AD_07 = Instantiate(Prefab_Item_AD, new Vector3(Stage_01_Item_AD[14], Stage_01_Item_AD[15], 0), Quaternion.identity) as GameObject;

                AD_05.name = "AD_05"; AD_06.name = "AD_06"; AD_07.name = "AD_07";
            }
        }
    }

    /// <summary>
    /// Uses the same two-pass scheme as stage 1 for stage 2, skipping the difficulty pass when
    /// Get_AD1 is 2, and without a shared third item in the difficulty branches. Stage_02_Item_AD
    /// is read only up to index 11, so it needs at least 12 entries.
    /// </summary>
    public void Stage_02_Items() {
        // 프리 모드 AD 고정 배치
        if (DFM.FreeMode_AD_ON) {
            // This layout reads pairs 0, 4, 1, 5, 3, 5 and 2; AD_04 and AD_06 both read indices 10
            // and 11, so those two objects share one spot.
            GameObject AD_01 = Instantiate(Prefab_Item_AD, new Vector3(Stage_02_Item_AD[0], Stage_02_Item_AD[1], 0), Quaternion.identity) as GameObject;
                       GameObject AD_02 = Instantiate(Prefab_Item_AD, new Vector3(Stage_02_Item_AD[8], Stage_02_Item_AD[9], 0), Quaternion.identity) as GameObject;

            AD_01.name = "AD_01"; AD_02.name = "AD_02";

            GameObject AD_03 = Instantiate(Prefab_Item_AD, new Vector3(Stage_02_Item_AD[2], Stage_02_Item_AD[3], 0), Quaternion.identity) as GameObject;
                       GameObject AD_04 = Instantiate(Prefab_Item_AD, new Vector3(Stage_02_Item_AD[10], Stage_02_Item_AD[11], 0), Quaternion.identity) as GameObject;

            AD_03.name = "AD_03"; AD_04.name = "AD_04";

            GameObject AD_05 = Instantiate(Prefab_Item_AD, new Vector3(Stage_02_Item_AD[6], Stage_02_Item_AD[7], 0), Quaternion.identity) as GameObject;
                       GameObject AD_06 = Instantiate(Prefab_Item_AD, new Vector3(Stage_02_Item_AD[10], Stage_02_Item_AD[11], 0), Quaternion.identity) as GameObject;

            AD_05.name = "AD_05"; AD_06.name = "AD_06";

            // AD_07 takes pair 2 (indices 4 and 5), which Easy and Normal can also reach through a
            // random draw of 2.
            GameObject AD_07 = Instantiate(Prefab_Item_AD, new Vector3(Stage_02_Item_AD[4], Stage_02_Item_AD[5], 0), Quaternion.identity) as GameObject;
            
            AD_07.name = "AD_07";
        }

        if (GameLevel == "Easy") {
            // Easy places a random pair from 0 to 2 plus the fixed pair 4 (indices 8 and 9).
            int AD_Num = Random.Range(0, 3);

            if (SaveManager.FreeMode_Flag != 1
                && (AD_Num < 3 && SaveManager.Get_AD1 != 2)) {
                GameObject AD_01 = Instantiate(Prefab_Item_AD, new Vector3(Stage_02_Item_AD[AD_Num * 2], Stage_02_Item_AD[AD_Num * 2 + 1], 0), Quaternion.identity) as GameObject;
                           GameObject AD_02 = Instantiate(Prefab_Item_AD, new Vector3(Stage_02_Item_AD[8], Stage_02_Item_AD[9], 0), Quaternion.identity) as GameObject;

                AD_01.name = "AD_01"; AD_02.name = "AD_02";
            }
        }
        else if (GameLevel == "Normal") {
            // Normal draws 0 to 2 like Easy, so the bound test always passes, and pairs the random
            // item with pair 5 (indices 10 and 11).
            int AD_Num = Random.Range(0, 3);

            if (SaveManager.FreeMode_Flag != 1
                && (AD_Num < 3 && SaveManager.Get_AD1 != 2)) {
                GameObject AD_03 = Instantiate(Prefab_Item_AD, new Vector3(Stage_02_Item_AD[AD_Num * 2], Stage_02_Item_AD[AD_Num * 2 + 1], 0), Quaternion.identity) as GameObject;
                           GameObject AD_04 = Instantiate(Prefab_Item_AD, new Vector3(Stage_02_Item_AD[10], Stage_02_Item_AD[11], 0), Quaternion.identity) as GameObject;

                AD_03.name = "AD_03"; AD_04.name = "AD_04";
            }
        }
        else if (GameLevel == "Hard") {
            // Hard places pair 3 (indices 6 and 7) and pair 5 (indices 10 and 11).
            if (SaveManager.FreeMode_Flag != 1
                && SaveManager.Get_AD1 != 2) {
                GameObject AD_05 = Instantiate(Prefab_Item_AD, new Vector3(Stage_02_Item_AD[6], Stage_02_Item_AD[7], 0), Quaternion.identity) as GameObject;
                           GameObject AD_06 = Instantiate(Prefab_Item_AD, new Vector3(Stage_02_Item_AD[10], Stage_02_Item_AD[11], 0), Quaternion.identity) as GameObject;

                AD_05.name = "AD_05"; AD_06.name = "AD_06";
            }
        }
    }

    /// <summary>
    /// Follows the stage 1 structure for stage 3, skipping the difficulty pass when Get_AD1 is 3
    /// and without a shared third item; Stage_03_Item_AD is read up to index 13, so it needs at
    /// least 14 entries.
    /// </summary>
    public void Stage_03_Items() {
        // 프리 모드 AD 고정 배치
        if (DFM.FreeMode_AD_ON) {
            // This layout reads pairs 0, 4, 1, 5, 3, 6 and 2, which covers every position the
            // difficulty branches below can reach.
            GameObject AD_01 = Instantiate(Prefab_Item_AD, new Vector3(Stage_03_Item_AD[0], Stage_03_Item_AD[1], 0), Quaternion.identity) as GameObject;
                       GameObject AD_02 = Instantiate(Prefab_Item_AD, new Vector3(Stage_03_Item_AD[8], Stage_03_Item_AD[9], 0), Quaternion.identity) as GameObject;

            AD_01.name = "AD_01"; AD_02.name = "AD_02";

            GameObject AD_03 = Instantiate(Prefab_Item_AD, new Vector3(Stage_03_Item_AD[2], Stage_03_Item_AD[3], 0), Quaternion.identity) as GameObject;
                       GameObject AD_04 = Instantiate(Prefab_Item_AD, new Vector3(Stage_03_Item_AD[10], Stage_03_Item_AD[11], 0), Quaternion.identity) as GameObject;

            AD_03.name = "AD_03"; AD_04.name = "AD_04";

            GameObject AD_05 = Instantiate(Prefab_Item_AD, new Vector3(Stage_03_Item_AD[6], Stage_03_Item_AD[7], 0), Quaternion.identity) as GameObject;
                       GameObject AD_06 = Instantiate(Prefab_Item_AD, new Vector3(Stage_03_Item_AD[12], Stage_03_Item_AD[13], 0), Quaternion.identity) as GameObject;

            AD_05.name = "AD_05"; AD_06.name = "AD_06";

            GameObject AD_07 = Instantiate(Prefab_Item_AD, new Vector3(Stage_03_Item_AD[4], Stage_03_Item_AD[5], 0), Quaternion.identity) as GameObject;

            AD_07.name = "AD_07";
        }

        if (GameLevel == "Easy") {
            // Draws 0 to 2, choosing pair 0, 1 or 2 for AD_01 next to the fixed pair 4.
            int AD_Num = Random.Range(0, 3);

            if (SaveManager.FreeMode_Flag != 1
                && (AD_Num < 3 && SaveManager.Get_AD1 != 3)) {
                GameObject AD_01 = Instantiate(Prefab_Item_AD, new Vector3(Stage_03_Item_AD[AD_Num * 2], Stage_03_Item_AD[AD_Num * 2 + 1], 0), Quaternion.identity) as GameObject;
                           GameObject AD_02 = Instantiate(Prefab_Item_AD, new Vector3(Stage_03_Item_AD[8], Stage_03_Item_AD[9], 0), Quaternion.identity) as GameObject;

                AD_01.name = "AD_01"; AD_02.name = "AD_02";
            }
        }
        else if (GameLevel == "Normal") {
            // As in stage 1 Normal, the range reaches 3, and a draw of 3 skips this stage's
            // difficulty items entirely.
            int AD_Num = Random.Range(0, 4);

            if (SaveManager.FreeMode_Flag != 1
                && (AD_Num < 3 && SaveManager.Get_AD1 != 3)) {
                GameObject AD_03 = Instantiate(Prefab_Item_AD, new Vector3(Stage_03_Item_AD[AD_Num * 2], Stage_03_Item_AD[AD_Num * 2 + 1], 0), Quaternion.identity) as GameObject;
                           GameObject AD_04 = Instantiate(Prefab_Item_AD, new Vector3(Stage_03_Item_AD[10], Stage_03_Item_AD[11], 0), Quaternion.identity) as GameObject;

                AD_03.name = "AD_03"; AD_04.name = "AD_04";
            }
        }
        else if (GameLevel == "Hard") {
            // Hard places pairs 3 and 6 with no random draw.
            if (SaveManager.FreeMode_Flag != 1
                && SaveManager.Get_AD1 != 3) {
                GameObject AD_05 = Instantiate(Prefab_Item_AD, new Vector3(Stage_03_Item_AD[6], Stage_03_Item_AD[7], 0), Quaternion.identity) as GameObject;
                           GameObject AD_06 = Instantiate(Prefab_Item_AD, new Vector3(Stage_03_Item_AD[12], Stage_03_Item_AD[13], 0), Quaternion.identity) as GameObject;

                AD_05.name = "AD_05"; AD_06.name = "AD_06";
            }
        }
    }

    /// <summary>
    /// Adds Amplifier items alongside the AD items for stage 4. The fixed AD layout is placed as in
    /// stage 3 when DFM.FreeMode_AD_ON is set. Each difficulty then places amplifiers from
    /// Stage_04_Item, which no save flag gates, and AD items only while FreeMode_Flag is not 1 and
    /// Get_AD1 is not 4.
    /// </summary>
    public void Stage_04_Items() {
        // 프리 모드 AD 고정 배치
        if (DFM.FreeMode_AD_ON) {
            // Reads the same seven pairs as stage 3's fixed layout, creating all seven before
            // renaming them together.
            GameObject AD_01 = Instantiate(Prefab_Item_AD, new Vector3(Stage_04_Item_AD[0], Stage_04_Item_AD[1], 0), Quaternion.identity) as GameObject;
                       GameObject AD_02 = Instantiate(Prefab_Item_AD, new Vector3(Stage_04_Item_AD[8], Stage_04_Item_AD[9], 0), Quaternion.identity) as GameObject;
                       GameObject AD_03 = Instantiate(Prefab_Item_AD, new Vector3(Stage_04_Item_AD[2], Stage_04_Item_AD[3], 0), Quaternion.identity) as GameObject;
                       GameObject AD_04 = Instantiate(Prefab_Item_AD, new Vector3(Stage_04_Item_AD[10], Stage_04_Item_AD[11], 0), Quaternion.identity) as GameObject;
                       GameObject AD_05 = Instantiate(Prefab_Item_AD, new Vector3(Stage_04_Item_AD[6], Stage_04_Item_AD[7], 0), Quaternion.identity) as GameObject;
                       GameObject AD_06 = Instantiate(Prefab_Item_AD, new Vector3(Stage_04_Item_AD[12], Stage_04_Item_AD[13], 0), Quaternion.identity) as GameObject;
                       GameObject AD_07 = Instantiate(Prefab_Item_AD, new Vector3(Stage_04_Item_AD[4], Stage_04_Item_AD[5], 0), Quaternion.identity) as GameObject;

            AD_01.name = "AD_01"; AD_02.name = "AD_02"; AD_03.name = "AD_03"; AD_04.name = "AD_04"; AD_05.name = "AD_05"; AD_06.name = "AD_06"; AD_07.name = "AD_07";
        }

        if (GameLevel == "Easy") {
            // Easy places four amplifiers at pairs 0 to 3 of Stage_04_Item (indices 0 to 7).
            GameObject Amplifier_01 = Instantiate(Prefab_Item_Amplifier, new Vector3(Stage_04_Item[0], Stage_04_Item[1], 0), Quaternion.identity) as GameObject;
            GameObject Amplifier_02 = Instantiate(Prefab_Item_Amplifier, new Vector3(Stage_04_Item[2], Stage_04_Item[3], 0), Quaternion.identity) as GameObject;
            GameObject Amplifier_03 = Instantiate(Prefab_Item_Amplifier, new Vector3(Stage_04_Item[4], Stage_04_Item[5], 0), Quaternion.identity) as GameObject;
            GameObject Amplifier_04 = Instantiate(Prefab_Item_Amplifier, new Vector3(Stage_04_Item[6], Stage_04_Item[7], 0), Quaternion.identity) as GameObject;

            Amplifier_01.name = "Amplifier_01"; Amplifier_02.name = "Amplifier_02"; Amplifier_03.name = "Amplifier_03"; Amplifier_04.name = "Amplifier_04";

            // Drawn after the amplifiers exist, so a skipped AD placement never affects them; the
            // exclusive range 0 to 3 keeps the bound test always true.
            int AD_Num = Random.Range(0, 3);

            if (SaveManager.FreeMode_Flag != 1
                && (AD_Num < 3 && SaveManager.Get_AD1 != 4)) {
                GameObject AD_01 = Instantiate(Prefab_Item_AD, new Vector3(Stage_04_Item_AD[AD_Num * 2], Stage_04_Item_AD[AD_Num * 2 + 1], 0), Quaternion.identity) as GameObject;
                           GameObject AD_02 = Instantiate(Prefab_Item_AD, new Vector3(Stage_04_Item_AD[8], Stage_04_Item_AD[9], 0), Quaternion.identity) as GameObject;

                AD_01.name = "AD_01"; AD_02.name = "AD_02";
            }
        }
        else if (GameLevel == "Normal") {
            // Normal places the same four amplifiers at the same positions as Easy.
            GameObject Amplifier_01 = Instantiate(Prefab_Item_Amplifier, new Vector3(Stage_04_Item[0], Stage_04_Item[1], 0), Quaternion.identity) as GameObject;
            GameObject Amplifier_02 = Instantiate(Prefab_Item_Amplifier, new Vector3(Stage_04_Item[2], Stage_04_Item[3], 0), Quaternion.identity) as GameObject;
            GameObject Amplifier_03 = Instantiate(Prefab_Item_Amplifier, new Vector3(Stage_04_Item[4], Stage_04_Item[5], 0), Quaternion.identity) as GameObject;
            GameObject Amplifier_04 = Instantiate(Prefab_Item_Amplifier, new Vector3(Stage_04_Item[6], Stage_04_Item[7], 0), Quaternion.identity) as GameObject;

            Amplifier_01.name = "Amplifier_01"; Amplifier_02.name = "Amplifier_02"; Amplifier_03.name = "Amplifier_03"; Amplifier_04.name = "Amplifier_04";

            int AD_Num = Random.Range(0, 3);

            if (SaveManager.FreeMode_Flag != 1
                && (AD_Num < 3 && SaveManager.Get_AD1 != 4)) {
                GameObject AD_03 = Instantiate(Prefab_Item_AD, new Vector3(Stage_04_Item_AD[AD_Num * 2], Stage_04_Item_AD[AD_Num * 2 + 1], 0), Quaternion.identity) as GameObject;
                           GameObject AD_04 = Instantiate(Prefab_Item_AD, new Vector3(Stage_04_Item_AD[10], Stage_04_Item_AD[11], 0), Quaternion.identity) as GameObject;

                AD_03.name = "AD_03"; AD_04.name = "AD_04";
            }
        }
        else if (GameLevel == "Hard") {
            // Hard places one amplifier at a fifth position, indices 8 and 9; it is not renamed,
            // so it keeps Unity's clone name.
            GameObject Amplifier_02 = Instantiate(Prefab_Item_Amplifier, new Vector3(Stage_04_Item[8], Stage_04_Item[9], 0), Quaternion.identity) as GameObject;

            if (SaveManager.FreeMode_Flag != 1
                && SaveManager.Get_AD1 != 4) {
                // These take pairs 3 and 6 and are named AD_05 and AD_06, matching the names the
                // fixed layout gives those same positions, whatever their variable names.
                GameObject AD_01 = Instantiate(Prefab_Item_AD, new Vector3(Stage_04_Item_AD[6], Stage_04_Item_AD[7], 0), Quaternion.identity) as GameObject;
                           GameObject AD_02 = Instantiate(Prefab_Item_AD, new Vector3(Stage_04_Item_AD[12], Stage_04_Item_AD[13], 0), Quaternion.identity) as GameObject;

                AD_01.name = "AD_05"; AD_02.name = "AD_06";
            }
        }
    }
}
