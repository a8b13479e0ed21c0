/*
 * Sets up one stage's layout and spawns its enemies, choosing values by the difficulty string
 * "Easy", "Normal" or "Hard". The settings methods for stages 11 to 16 copy player, camera, key,
 * exit and time values from per-stage arrays into shared fields of the class, and set which key
 * type applies. The enemy methods for stages 01 to 07 clone the Prefab_Enemy prefab at positions
 * taken from per-stage arrays and give each clone a name. Each setting array packs one x,y pair
 * per difficulty, and each enemy array packs three such pairs per enemy slot.
 */
using UnityEngine;

public partial class LevelDesign : MonoBehaviour
{
    /// <summary>
    /// Each stage array holds pairs ordered Easy, Normal, Hard, so difficulty index L reads entries
    /// 2L and 2L+1; Normal (L = 1) reads [2] and [3]. The player, key and time arrays therefore
    /// need at least six entries, or indexing throws.
    /// </summary>
    public void Stage_11_Setting()
    {
        // String equality here is exact and case-sensitive, so "easy" or "EASY" matches no branch.
        // Then the player, camera, key and time fields keep whatever values they held before,
        // while the exit and key type below are still set.
        if (GameLevel == "Easy")
        {
            PLAYER_POS = new Vector2(Stage_11_PLAYER[0], Stage_11_PLAYER[1]);
            // The camera takes the player's x and y so it starts centred on the player. Its z of
            // -10 keeps it off the z = 0 plane, which is where the enemy methods spawn enemies.
            CAMERA_POS = new Vector3(Stage_11_PLAYER[0], Stage_11_PLAYER[1], -10f);
            KEY_POS = new Vector2(Stage_11_KEY[0], Stage_11_KEY[1]);
            // The two time values are read from the same pair index as the positions, so Hard
            // takes [4] and [5].
            TIME_MM = Stage_11_TIME[0]; TIME_SS = Stage_11_TIME[1];
        }
        else if (GameLevel == "Normal")
        {
            PLAYER_POS = new Vector2(Stage_11_PLAYER[2], Stage_11_PLAYER[3]);
            CAMERA_POS = new Vector3(Stage_11_PLAYER[2], Stage_11_PLAYER[3], -10f);
            KEY_POS = new Vector2(Stage_11_KEY[2], Stage_11_KEY[3]);
            TIME_MM = Stage_11_TIME[2]; TIME_SS = Stage_11_TIME[3];
        }
        else if (GameLevel == "Hard")
        {
            PLAYER_POS = new Vector2(Stage_11_PLAYER[4], Stage_11_PLAYER[5]);
            CAMERA_POS = new Vector3(Stage_11_PLAYER[4], Stage_11_PLAYER[5], -10f);
            KEY_POS = new Vector2(Stage_11_KEY[4], Stage_11_KEY[5]);
            TIME_MM = Stage_11_TIME[4]; TIME_SS = Stage_11_TIME[5];
        }

        // The exit reads one fixed pair outside the difficulty branches, so it is the same on
        // every difficulty and only needs two entries.
        EXIT_POS = new Vector2(Stage_11_EXIT[0], Stage_11_EXIT[1]);

        // The key type and the UI key type always use the same suffix. Stages 11, 13 and 15 share
        // Type08.
        KEY_TYPE = GameManager.Type08;
        UI_KEY_TYPE = GameManager.UI_Type08;
    }

    //=======================================================================

    public void Stage_12_Setting()
    {
        // Follows the same pair layout as stage 11. This stage also sets a barrier position.
        if (GameLevel == "Easy")
        {
            PLAYER_POS = new Vector2(Stage_12_PLAYER[0], Stage_12_PLAYER[1]);
            CAMERA_POS = new Vector3(Stage_12_PLAYER[0], Stage_12_PLAYER[1], -10f);
            KEY_POS = new Vector2(Stage_12_KEY[0], Stage_12_KEY[1]);
            TIME_MM = Stage_12_TIME[0]; TIME_SS = Stage_12_TIME[1];
        }
        else if (GameLevel == "Normal")
        {
            PLAYER_POS = new Vector2(Stage_12_PLAYER[2], Stage_12_PLAYER[3]);
            CAMERA_POS = new Vector3(Stage_12_PLAYER[2], Stage_12_PLAYER[3], -10f);
            KEY_POS = new Vector2(Stage_12_KEY[2], Stage_12_KEY[3]);
            TIME_MM = Stage_12_TIME[2]; TIME_SS = Stage_12_TIME[3];
        }
        else if (GameLevel == "Hard")
        {
            PLAYER_POS = new Vector2(Stage_12_PLAYER[4], Stage_12_PLAYER[5]);
            CAMERA_POS = new Vector3(Stage_12_PLAYER[4], Stage_12_PLAYER[5], -10f);
            KEY_POS = new Vector2(Stage_12_KEY[4], Stage_12_KEY[5]);
            TIME_MM = Stage_12_TIME[4]; TIME_SS = Stage_12_TIME[5];
        }

        EXIT_POS = new Vector2(Stage_12_EXIT[0], Stage_12_EXIT[1]);
        // Among these settings methods, only stage 12 assigns BARRIER_POS. Like the exit, it reads
        // a single pair that every difficulty shares.
        BARRIER_POS = new Vector2(Stage_12_BARRIER[0], Stage_12_BARRIER[1]);

        // Type06 appears only in this stage among 11 to 16.
        KEY_TYPE = GameManager.Type06;
        UI_KEY_TYPE = GameManager.UI_Type06;
    }

    //=======================================================================
    
    public void Stage_13_Setting()
    {
        // Same pair layout and fallthrough behaviour as stage 11, using the stage 13 arrays.
        if (GameLevel == "Easy")
        {
            PLAYER_POS = new Vector2(Stage_13_PLAYER[0], Stage_13_PLAYER[1]);
            CAMERA_POS = new Vector3(Stage_13_PLAYER[0], Stage_13_PLAYER[1], -10f);
            KEY_POS = new Vector2(Stage_13_KEY[0], Stage_13_KEY[1]);
            TIME_MM = Stage_13_TIME[0]; TIME_SS = Stage_13_TIME[1];
        }
        else if (GameLevel == "Normal")
        {
            PLAYER_POS = new Vector2(Stage_13_PLAYER[2], Stage_13_PLAYER[3]);
            CAMERA_POS = new Vector3(Stage_13_PLAYER[2], Stage_13_PLAYER[3], -10f);
            KEY_POS = new Vector2(Stage_13_KEY[2], Stage_13_KEY[3]);
            TIME_MM = Stage_13_TIME[2]; TIME_SS = Stage_13_TIME[3];
        }
        else if (GameLevel == "Hard")
        {
            PLAYER_POS = new Vector2(Stage_13_PLAYER[4], Stage_13_PLAYER[5]);
            CAMERA_POS = new Vector3(Stage_13_PLAYER[4], Stage_13_PLAYER[5], -10f);
            KEY_POS = new Vector2(Stage_13_KEY[4], Stage_13_KEY[5]);
            TIME_MM = Stage_13_TIME[4]; TIME_SS = Stage_13_TIME[5];
        }

        EXIT_POS = new Vector2(Stage_13_EXIT[0], Stage_13_EXIT[1]);

        // Uses the same key type as stages 11 and 15.
        KEY_TYPE = GameManager.Type08;
        UI_KEY_TYPE = GameManager.UI_Type08;
    }

    //=======================================================================

    public void Stage_14_Setting()
    {
        // Same pair layout as stage 11, using the stage 14 arrays.
        if (GameLevel == "Easy")
        {
            PLAYER_POS = new Vector2(Stage_14_PLAYER[0], Stage_14_PLAYER[1]);
            CAMERA_POS = new Vector3(Stage_14_PLAYER[0], Stage_14_PLAYER[1], -10f);
            KEY_POS = new Vector2(Stage_14_KEY[0], Stage_14_KEY[1]);
            TIME_MM = Stage_14_TIME[0]; TIME_SS = Stage_14_TIME[1];
        }
        else if (GameLevel == "Normal")
        {
            PLAYER_POS = new Vector2(Stage_14_PLAYER[2], Stage_14_PLAYER[3]);
            CAMERA_POS = new Vector3(Stage_14_PLAYER[2], Stage_14_PLAYER[3], -10f);
            KEY_POS = new Vector2(Stage_14_KEY[2], Stage_14_KEY[3]);
            TIME_MM = Stage_14_TIME[2]; TIME_SS = Stage_14_TIME[3];
        }
        else if (GameLevel == "Hard")
        {
            PLAYER_POS = new Vector2(Stage_14_PLAYER[4], Stage_14_PLAYER[5]);
            CAMERA_POS = new Vector3(Stage_14_PLAYER[4], Stage_14_PLAYER[5], -10f);
            KEY_POS = new Vector2(Stage_14_KEY[4], Stage_14_KEY[5]);
            TIME_MM = Stage_14_TIME[4]; TIME_SS = Stage_14_TIME[5];
        }

        EXIT_POS = new Vector2(Stage_14_EXIT[0], Stage_14_EXIT[1]);

        // Type00 is shared with stage 16.
        KEY_TYPE = GameManager.Type00;
        UI_KEY_TYPE = GameManager.UI_Type00;
    }

    //=======================================================================

    public void Stage_15_Setting()
    {
        // Same pair layout as stage 11, using the stage 15 arrays.
        if (GameLevel == "Easy")
        {
            PLAYER_POS = new Vector2(Stage_15_PLAYER[0], Stage_15_PLAYER[1]);
            CAMERA_POS = new Vector3(Stage_15_PLAYER[0], Stage_15_PLAYER[1], -10f);
            KEY_POS = new Vector2(Stage_15_KEY[0], Stage_15_KEY[1]);
            TIME_MM = Stage_15_TIME[0]; TIME_SS = Stage_15_TIME[1];
        }
        else if (GameLevel == "Normal")
        {
            PLAYER_POS = new Vector2(Stage_15_PLAYER[2], Stage_15_PLAYER[3]);
            CAMERA_POS = new Vector3(Stage_15_PLAYER[2], Stage_15_PLAYER[3], -10f);
            KEY_POS = new Vector2(Stage_15_KEY[2], Stage_15_KEY[3]);
            TIME_MM = Stage_15_TIME[2]; TIME_SS = Stage_15_TIME[3];
        }
        else if (GameLevel == "Hard")
        {
            PLAYER_POS = new Vector2(Stage_15_PLAYER[4], Stage_15_PLAYER[5]);
            CAMERA_POS = new Vector3(Stage_15_PLAYER[4], Stage_15_PLAYER[5], -10f);
            KEY_POS = new Vector2(Stage_15_KEY[4], Stage_15_KEY[5]);
            TIME_MM = Stage_15_TIME[4]; TIME_SS = Stage_15_TIME[5];
        }

        EXIT_POS = new Vector2(Stage_15_EXIT[0], Stage_15_EXIT[1]);

        // Same key type as stages 11 and 13.
        KEY_TYPE = GameManager.Type08;
        UI_KEY_TYPE = GameManager.UI_Type08;
    }

    //=======================================================================

    public void Stage_16_Setting()
    {
        // Same pair layout as stage 11, using the stage 16 arrays.
        if (GameLevel == "Easy")
        {
            PLAYER_POS = new Vector2(Stage_16_PLAYER[0], Stage_16_PLAYER[1]);
            CAMERA_POS = new Vector3(Stage_16_PLAYER[0], Stage_16_PLAYER[1], -10f);
            KEY_POS = new Vector2(Stage_16_KEY[0], Stage_16_KEY[1]);
            TIME_MM = Stage_16_TIME[0]; TIME_SS = Stage_16_TIME[1];
        }
        else if (GameLevel == "Normal")
        {
            PLAYER_POS = new Vector2(Stage_16_PLAYER[2], Stage_16_PLAYER[3]);
            CAMERA_POS = new Vector3(Stage_16_PLAYER[2], Stage_16_PLAYER[3], -10f);
            KEY_POS = new Vector2(Stage_16_KEY[2], Stage_16_KEY[3]);
            TIME_MM = Stage_16_TIME[2]; TIME_SS = Stage_16_TIME[3];
        }
        else if (GameLevel == "Hard")
        {
            PLAYER_POS = new Vector2(Stage_16_PLAYER[4], Stage_16_PLAYER[5]);
            CAMERA_POS = new Vector3(Stage_16_PLAYER[4], Stage_16_PLAYER[5], -10f);
            KEY_POS = new Vector2(Stage_16_KEY[4], Stage_16_KEY[5]);
            TIME_MM = Stage_16_TIME[4]; TIME_SS = Stage_16_TIME[5];
        }

        // The exit pair is independent of difficulty, as in the other stages.
        EXIT_POS = new Vector2(Stage_16_EXIT[0], Stage_16_EXIT[1]);

        KEY_TYPE = GameManager.Type00;
        UI_KEY_TYPE = GameManager.UI_Type00;
    }

    //=======================================================================

    public void Stage_00_Enemys()
    {
        if (SaveManager.Story_GameLevel == "Easy" || SaveManager.FreeMode_GameLevel == "Easy")
        {
        }
        else if (SaveManager.Story_GameLevel == "Normal" || SaveManager.FreeMode_GameLevel == "Normal")
        {
        }
        else if (SaveManager.Story_GameLevel == "Hard" || SaveManager.FreeMode_GameLevel == "Hard")
        {
        }
    }

    //=======================================================================

    public void Stage_01_Enemys()
    {
        // Enemy arrays group six values per enemy slot: an Easy, a Normal and a Hard x,y pair.
        // Slot k at difficulty L is therefore read from [6k + 2L] and [6k + 2L + 1]. This stage
        // uses only slot 0, so it reads [0..1], [2..3] or [4..5]. A GameLevel string that matches
        // none of the three spawns nothing.
        if (GameLevel == "Easy")
        {
            // Clones are placed at z = 0 with no rotation. The name is assigned after Instantiate
            // returns, so Awake and OnEnable on the clone still see Unity's default "(Clone)"
            // name; Start runs later and sees the new one.
            GameObject enemy = Instantiate(Prefab_Enemy, new Vector3(Stage_01_Enemy[0], Stage_01_Enemy[1], 0), Quaternion.identity);
            enemy.name = "Warden_01";
        }
        else if (GameLevel == "Normal")
        {
            GameObject enemy = Instantiate(Prefab_Enemy, new Vector3(Stage_01_Enemy[2], Stage_01_Enemy[3], 0), Quaternion.identity);
            enemy.name = "Warden_01";
        }
        else if (GameLevel == "Hard")
        {
            GameObject enemy = Instantiate(Prefab_Enemy, new Vector3(Stage_01_Enemy[4], Stage_01_Enemy[5], 0), Quaternion.identity);
            enemy.name = "Warden_01";
        }
    }

    //=======================================================================

    public void Stage_02_Enemys()
    {
        // Easy spawns only slot 0. Normal and Hard add slot 1, which for Hard is read from 6 + 4 =
        // 10 and 11. The array therefore needs at least twelve entries.
        if (GameLevel == "Easy")
        {            
            GameObject enemy = Instantiate(Prefab_Enemy, new Vector3(Stage_02_Enemy[0], Stage_02_Enemy[1], 0), Quaternion.identity);            
            enemy.name = "Warden_01";
        }
        else if(GameLevel == "Normal")
        {
            // Slot 0 for Normal is read at 0 + 2 = 2, and slot 1 at 6 + 2 = 8.
            GameObject en_1 = Instantiate(Prefab_Enemy, new Vector3(Stage_02_Enemy[2], Stage_02_Enemy[3], 0), Quaternion.identity);
            GameObject en_2 = Instantiate(Prefab_Enemy, new Vector3(Stage_02_Enemy[8], Stage_02_Enemy[9], 0), Quaternion.identity);
            en_1.name = "Warden_01";
            en_2.name = "Warden_02";
        }
        else if (GameLevel == "Hard")
        {
            GameObject en_1 = Instantiate(Prefab_Enemy, new Vector3(Stage_02_Enemy[4], Stage_02_Enemy[5], 0), Quaternion.identity);
            GameObject en_2 = Instantiate(Prefab_Enemy, new Vector3(Stage_02_Enemy[10], Stage_02_Enemy[11], 0), Quaternion.identity);
            en_1.name = "Warden_01";
            en_2.name = "Warden_02";
        }
    }

    //=======================================================================

    public void Stage_03_Enemys()
    {
        // Names depend on the difficulty, not on the slot: slot 0 is "Guard_01" on Easy but
        // "Warden_01" on Normal and Hard. Only one branch runs, so the same name in two branches
        // never produces two objects.
        if (GameLevel == "Easy")
        {
            // The second enemy is slot 1 at Easy, which is read from 6 + 0 = 6 and 7.
            GameObject en_1 = Instantiate(Prefab_Enemy, new Vector3(Stage_03_Enemy[0], Stage_03_Enemy[1], 0), Quaternion.identity);
            GameObject en_2 = Instantiate(Prefab_Enemy, new Vector3(Stage_03_Enemy[6], Stage_03_Enemy[7], 0), Quaternion.identity);
            en_1.name = "Guard_01";
            en_2.name = "Guard_02";
        }
        else if (GameLevel == "Normal")
        {
            GameObject en_1 = Instantiate(Prefab_Enemy, new Vector3(Stage_03_Enemy[2], Stage_03_Enemy[3], 0), Quaternion.identity);
            GameObject en_2 = Instantiate(Prefab_Enemy, new Vector3(Stage_03_Enemy[8], Stage_03_Enemy[9], 0), Quaternion.identity);
            en_1.name = "Warden_01";
            en_2.name = "Guard_01";
        }
        else if (GameLevel == "Hard")
        {
            GameObject en_1 = Instantiate(Prefab_Enemy, new Vector3(Stage_03_Enemy[4], Stage_03_Enemy[5], 0), Quaternion.identity);
            GameObject en_2 = Instantiate(Prefab_Enemy, new Vector3(Stage_03_Enemy[10], Stage_03_Enemy[11], 0), Quaternion.identity);
            en_1.name = "Warden_01";
            en_2.name = "Guard_01";
        }
    }

    //=======================================================================

    public void Stage_04_Enemys()
    {
        // Easy skips slot 1 and uses slots 0 and 2, reading [0..1] and [12..13]. Normal and Hard
        // spawn all three slots.
        if (GameLevel == "Easy")
        {
            GameObject en_1 = Instantiate(Prefab_Enemy, new Vector3(Stage_04_Enemy[0], Stage_04_Enemy[1], 0), Quaternion.identity);
            GameObject en_2 = Instantiate(Prefab_Enemy, new Vector3(Stage_04_Enemy[12], Stage_04_Enemy[13], 0), Quaternion.identity);
            en_1.name = "Warden_01";
            en_2.name = "Guard_01";
        }
        else if (GameLevel == "Normal")
        {
            GameObject en_1 = Instantiate(Prefab_Enemy, new Vector3(Stage_04_Enemy[2], Stage_04_Enemy[3], 0), Quaternion.identity);
            GameObject en_2 = Instantiate(Prefab_Enemy, new Vector3(Stage_04_Enemy[8], Stage_04_Enemy[9], 0), Quaternion.identity);
            // The third slot at Normal is read from 12 + 2 = 14 and 15. Hard reads 16 and 17, so
            // this array needs eighteen entries.
            GameObject en_3 = Instantiate(Prefab_Enemy, new Vector3(Stage_04_Enemy[14], Stage_04_Enemy[15], 0), Quaternion.identity);
            en_1.name = "Warden_01";
            en_2.name = "Warden_02";
            en_3.name = "Guard_01";
        }
        else if (GameLevel == "Hard")
        {
            GameObject en_1 = Instantiate(Prefab_Enemy, new Vector3(Stage_04_Enemy[4], Stage_04_Enemy[5], 0), Quaternion.identity);
            GameObject en_2 = Instantiate(Prefab_Enemy, new Vector3(Stage_04_Enemy[10], Stage_04_Enemy[11], 0), Quaternion.identity);
            GameObject en_3 = Instantiate(Prefab_Enemy, new Vector3(Stage_04_Enemy[16], Stage_04_Enemy[17], 0), Quaternion.identity);
            en_1.name = "Warden_01";
            en_2.name = "Warden_02";
            // Hard is the only branch in this stage where all three clones are named as wardens.
            en_3.name = "Warden_03";
        }
    }

    //=======================================================================

    public void Stage_05_Enemys()
    {
        // Easy spawns slots 0 and 1. Normal and Hard spawn all three slots, with the same names on
        // both.
        if (GameLevel == "Easy")
        {
            GameObject en_1 = Instantiate(Prefab_Enemy, new Vector3(Stage_05_Enemy[0], Stage_05_Enemy[1], 0), Quaternion.identity);
            GameObject en_2 = Instantiate(Prefab_Enemy, new Vector3(Stage_05_Enemy[6], Stage_05_Enemy[7], 0), Quaternion.identity);
            en_1.name = "Warden_01";
            en_2.name = "Guard_01";
        }
        else if (GameLevel == "Normal")
        {
            GameObject en_1 = Instantiate(Prefab_Enemy, new Vector3(Stage_05_Enemy[2], Stage_05_Enemy[3], 0), Quaternion.identity);
            GameObject en_2 = Instantiate(Prefab_Enemy, new Vector3(Stage_05_Enemy[8], Stage_05_Enemy[9], 0), Quaternion.identity);
            // The third slot for Normal comes from [14] and [15], following the 6k + 2L rule.
            GameObject en_3 = Instantiate(Prefab_Enemy, new Vector3(Stage_05_Enemy[14], Stage_05_Enemy[15], 0), Quaternion.identity);
            en_1.name = "Warden_01";
            en_2.name = "Guard_01";
            en_3.name = "Guard_02";
        }
        else if (GameLevel == "Hard")
        {
            GameObject en_1 = Instantiate(Prefab_Enemy, new Vector3(Stage_05_Enemy[4], Stage_05_Enemy[5], 0), Quaternion.identity);
            GameObject en_2 = Instantiate(Prefab_Enemy, new Vector3(Stage_05_Enemy[10], Stage_05_Enemy[11], 0), Quaternion.identity);
            GameObject en_3 = Instantiate(Prefab_Enemy, new Vector3(Stage_05_Enemy[16], Stage_05_Enemy[17], 0), Quaternion.identity);
            en_1.name = "Warden_01";
            en_2.name = "Guard_01";
            en_3.name = "Guard_02";
        }
    }

    //=======================================================================

    public void Stage_06_Enemys()
    {
        // Easy leaves out slot 0 and spawns slots 1 and 2 from [6..7] and [12..13]. Their names,
        // "Guard_02" and "Guard_03", match those slots on the other difficulties, so the Easy pair
        // at [0..1] is never read.
        if (GameLevel == "Easy")
        {
            GameObject en_1 = Instantiate(Prefab_Enemy, new Vector3(Stage_06_Enemy[6], Stage_06_Enemy[7], 0), Quaternion.identity);
            GameObject en_2 = Instantiate(Prefab_Enemy, new Vector3(Stage_06_Enemy[12], Stage_06_Enemy[13], 0), Quaternion.identity);
            en_1.name = "Guard_02";
            en_2.name = "Guard_03";
        }
        else if (GameLevel == "Normal")
        {
            // On Normal and Hard all three slots spawn, named Guard_01 to Guard_03 in slot order.
            GameObject en_1 = Instantiate(Prefab_Enemy, new Vector3(Stage_06_Enemy[2], Stage_06_Enemy[3], 0), Quaternion.identity);
            GameObject en_2 = Instantiate(Prefab_Enemy, new Vector3(Stage_06_Enemy[8], Stage_06_Enemy[9], 0), Quaternion.identity);
            GameObject en_3 = Instantiate(Prefab_Enemy, new Vector3(Stage_06_Enemy[14], Stage_06_Enemy[15], 0), Quaternion.identity);
            en_1.name = "Guard_01";
            en_2.name = "Guard_02";
            en_3.name = "Guard_03";
        }
        else if (GameLevel == "Hard")
        {
            GameObject en_1 = Instantiate(Prefab_Enemy, new Vector3(Stage_06_Enemy[4], Stage_06_Enemy[5], 0), Quaternion.identity);
            GameObject en_2 = Instantiate(Prefab_Enemy, new Vector3(Stage_06_Enemy[10], Stage_06_Enemy[11], 0), Quaternion.identity);
            GameObject en_3 = Instantiate(Prefab_Enemy, new Vector3(Stage_06_Enemy[16], Stage_06_Enemy[17], 0), Quaternion.identity);
            en_1.name = "Guard_01";
            en_2.name = "Guard_02";
            en_3.name = "Guard_03";
        }
    }

    //=======================================================================

    public void Stage_07_Enemys()
    {
        // Easy spawns slots 0 and 2, reading [0..1] and [12..13]. It keeps those slots' names, so
        // no "Guard_02" exists on Easy.
        if (GameLevel == "Easy")
        {
            GameObject en_1 = Instantiate(Prefab_Enemy, new Vector3(Stage_07_Enemy[0], Stage_07_Enemy[1], 0), Quaternion.identity);
            GameObject en_2 = Instantiate(Prefab_Enemy, new Vector3(Stage_07_Enemy[12], Stage_07_Enemy[13], 0), Quaternion.identity);
            en_1.name = "Guard_01";
            en_2.name = "Guard_03";
        }
        else if (GameLevel == "Normal")
        {
            // Normal reads offset 2 within each slot: [2..3], [8..9] and [14..15].
            GameObject en_1 = Instantiate(Prefab_Enemy, new Vector3(Stage_07_Enemy[2], Stage_07_Enemy[3], 0), Quaternion.identity);
            GameObject en_2 = Instantiate(Prefab_Enemy, new Vector3(Stage_07_Enemy[8], Stage_07_Enemy[9], 0), Quaternion.identity);
            GameObject en_3 = Instantiate(Prefab_Enemy, new Vector3(Stage_07_Enemy[14], Stage_07_Enemy[15], 0), Quaternion.identity);
            en_1.name = "Guard_01";
            en_2.name = "Guard_02";
            en_3.name = "Guard_03";
        }
        else if (GameLevel == "Hard")
        {
            // Hard reads offset 4 within each slot: [4..5], [10..11] and [16..17]. This is why
            // each stage enemy array that spawns three enemies needs eighteen entries.
            GameObject en_1 = Instantiate(Prefab_Enemy, new Vector3(Stage_07_Enemy[4], Stage_07_Enemy[5], 0), Quaternion.identity);
            GameObject en_2 = Instantiate(Prefab_Enemy, new Vector3(Stage_07_Enemy[10], Stage_07_Enemy[11], 0), Quaternion.identity);
            GameObject en_3 = Instantiate(Prefab_Enemy, new Vector3(Stage_07_Enemy[16], Stage_07_Enemy[17], 0), Quaternion.identity);
            en_1.name = "Guard_01";
            en_2.name = "Guard_02";
            en_3.name = "Guard_03";
        }
    }

    //=======================================================================
}
