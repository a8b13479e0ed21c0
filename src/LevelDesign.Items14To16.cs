/*
 * Spawns the pickup items for stages 14, 15 and 16, with one public method per stage. Each method
 * reads flat coordinate arrays where entries 2k and 2k + 1 are the x and y of the k-th item,
 * instantiates the matching prefab at that point with z 0 and no rotation, and renames most
 * spawned objects. The difficulty string GameLevel chooses the layout: Easy and Normal share one
 * identical set, and Hard reads a later slice of the same array. AD items come from a separate
 * per-stage array and depend on DFM.FreeMode_AD_ON, SaveManager.FreeMode_Flag and
 * SaveManager.Get_AD1 compared with the stage number.
 */
using UnityEngine;

public partial class LevelDesign : MonoBehaviour {

    /// <summary>
    /// Places stage 14 items from Stage_14_Item and Stage_14_Item_AD, so both arrays and every
    /// prefab field must be assigned first; an index past an array's end throws
    /// IndexOutOfRangeException. The GameLevel comparison is exact and case-sensitive, so any other
    /// value spawns only the optional free-mode AD pair.
    /// </summary>
    public void Stage_14_Items()
    {
        // Checked before and apart from difficulty: when DFM.FreeMode_AD_ON is true, two AD items
        // go to the fourth and fifth AD coordinate pairs, indices 6 to 9, whatever GameLevel
        // holds.
        if (DFM.FreeMode_AD_ON)
        {
            GameObject AD05 = (GameObject)Instantiate(Prefab_Item_AD, new Vector3(Stage_14_Item_AD[6], Stage_14_Item_AD[7], 0), Quaternion.identity);
            GameObject AD06 = (GameObject)Instantiate(Prefab_Item_AD, new Vector3(Stage_14_Item_AD[8], Stage_14_Item_AD[9], 0), Quaternion.identity);
            // Instantiate names each copy after its prefab with a "(Clone)" suffix; these
            // assignments replace that with fixed, numbered names.
            AD05.name = "AD_05";
            AD06.name = "AD_06";
        }
        // Easy places six items from pairs 0 to 5, array indices 0 to 11.
        if (GameLevel == "Easy")
        {
            // Each item reads the next consecutive x, y pair, so Slow uses indices 0 and 1,
            // Amplifier 2 and 3, up to Terror at 10 and 11; changing an item's slot means changing
            // both of its indices.
            GameObject Slow01 = (GameObject)Instantiate(Prefab_Item_Slow, new Vector3(Stage_14_Item[0], Stage_14_Item[1], 0), Quaternion.identity);
            GameObject Amplifier02 = (GameObject)Instantiate(Prefab_Item_Amplifier, new Vector3(Stage_14_Item[2], Stage_14_Item[3], 0), Quaternion.identity);
            GameObject Speed03 = (GameObject)Instantiate(Prefab_Item_Speed, new Vector3(Stage_14_Item[4], Stage_14_Item[5], 0), Quaternion.identity);
            GameObject Stamina04 = (GameObject)Instantiate(Prefab_Item_Stamina, new Vector3(Stage_14_Item[6], Stage_14_Item[7], 0), Quaternion.identity);
            GameObject Teleport05 = (GameObject)Instantiate(Prefab_Item_Teleport, new Vector3(Stage_14_Item[8], Stage_14_Item[9], 0), Quaternion.identity);
            GameObject Terror06 = (GameObject)Instantiate(Prefab_Item_Terror, new Vector3(Stage_14_Item[10], Stage_14_Item[11], 0), Quaternion.identity);
            Slow01.name = "Slow_01"; Amplifier02.name = "Amplifier_02"; Speed03.name = "Speed_03"; Stamina04.name = "Stamina_04"; Teleport05.name = "Teleport_05"; Terror06.name = "Terror_06";
            // The int overload of Random.Range excludes its maximum, so index is 0, 1 or 2 and
            // picks one of the first three AD pairs; for example index 2 reads Stage_14_Item_AD[4]
            // and Stage_14_Item_AD[5].
            int index = Random.Range(0, 3);
            // The random AD item is skipped when SaveManager.FreeMode_Flag equals 1 or when
            // SaveManager.Get_AD1 equals this stage's number, 14. The random value is drawn before
            // this test, so Unity's random sequence advances even when nothing is spawned.
            if (SaveManager.FreeMode_Flag != 1)
            {
                // The random AD item is never renamed, so it keeps Unity's default clone name,
                // unlike the AD_05 and AD_06 objects.
                if (index < 3 && SaveManager.Get_AD1 != 14)
                    Instantiate(Prefab_Item_AD, new Vector3(Stage_14_Item_AD[index * 2], Stage_14_Item_AD[index * 2 + 1], 0), Quaternion.identity);
            }
        } else if (GameLevel == "Normal")
        {
            // Normal repeats Easy's layout, names and AD rule line for line, so the two branches
            // stay matching only if an edit is made in both.
            GameObject Slow01 = (GameObject)Instantiate(Prefab_Item_Slow, new Vector3(Stage_14_Item[0], Stage_14_Item[1], 0), Quaternion.identity);
            GameObject Amplifier02 = (GameObject)Instantiate(Prefab_Item_Amplifier, new Vector3(Stage_14_Item[2], Stage_14_Item[3], 0), Quaternion.identity);
            GameObject Speed03 = (GameObject)Instantiate(Prefab_Item_Speed, new Vector3(Stage_14_Item[4], Stage_14_Item[5], 0), Quaternion.identity);
            GameObject Stamina04 = (GameObject)Instantiate(Prefab_Item_Stamina, new Vector3(Stage_14_Item[6], Stage_14_Item[7], 0), Quaternion.identity);
            GameObject Teleport05 = (GameObject)Instantiate(Prefab_Item_Teleport, new Vector3(Stage_14_Item[8], Stage_14_Item[9], 0), Quaternion.identity);
            GameObject Terror06 = (GameObject)Instantiate(Prefab_Item_Terror, new Vector3(Stage_14_Item[10], Stage_14_Item[11], 0), Quaternion.identity);
            Slow01.name = "Slow_01"; Amplifier02.name = "Amplifier_02"; Speed03.name = "Speed_03"; Stamina04.name = "Stamina_04"; Teleport05.name = "Teleport_05"; Terror06.name = "Terror_06";
            int index = Random.Range(0, 3);
            if (SaveManager.FreeMode_Flag != 1)
            {
                if (index < 3 && SaveManager.Get_AD1 != 14)
                    Instantiate(Prefab_Item_AD, new Vector3(Stage_14_Item_AD[index * 2], Stage_14_Item_AD[index * 2 + 1], 0), Quaternion.identity);
            }
        } else if(GameLevel == "Hard")
        {
            // Hard reads Stage_14_Item from index 12 on, five pairs through index 21, so that
            // array needs at least 22 entries; it places no Slow item.
            GameObject Stamina01 = (GameObject)Instantiate(Prefab_Item_Stamina, new Vector3(Stage_14_Item[12], Stage_14_Item[13], 0), Quaternion.identity);
            GameObject Speed02 = (GameObject)Instantiate(Prefab_Item_Speed, new Vector3(Stage_14_Item[14], Stage_14_Item[15], 0), Quaternion.identity);
            GameObject Amplifier03 = (GameObject)Instantiate(Prefab_Item_Amplifier, new Vector3(Stage_14_Item[16], Stage_14_Item[17], 0), Quaternion.identity);
            GameObject Teleport04 = (GameObject)Instantiate(Prefab_Item_Teleport, new Vector3(Stage_14_Item[18], Stage_14_Item[19], 0), Quaternion.identity);
            GameObject Terror06 = (GameObject)Instantiate(Prefab_Item_Terror, new Vector3(Stage_14_Item[20], Stage_14_Item[21], 0), Quaternion.identity);
            Stamina01.name = "Stamina_01"; Speed02.name = "Speed_02"; Amplifier03.name = "Amplifier_03"; Teleport04.name = "Teleport_04"; Terror06.name = "Terror_05";
            // Instead of a random AD slot, Hard places a fixed pair at AD indices 6 to 9, the same
            // positions the free-mode block uses, under the same FreeMode_Flag and Get_AD1 test as
            // the other levels.
            if (SaveManager.FreeMode_Flag != 1)
            {
                if (SaveManager.Get_AD1 != 14)
                {
                    GameObject AD05 = (GameObject)Instantiate(Prefab_Item_AD, new Vector3(Stage_14_Item_AD[6], Stage_14_Item_AD[7], 0), Quaternion.identity);
                    GameObject AD06 = (GameObject)Instantiate(Prefab_Item_AD, new Vector3(Stage_14_Item_AD[8], Stage_14_Item_AD[9], 0), Quaternion.identity);
                    AD05.name = "AD_05";
                    AD06.name = "AD_06";
                }
            }
        }
    }

    /// <summary>
    /// Follows the same pattern as Stage_14_Items but reads the stage 15 arrays, and 15 is the
    /// Get_AD1 value that suppresses AD items; only the item order per level differs.
    /// </summary>
    public void Stage_15_Items()
    {
        // Free-mode AD pair at Stage_15_Item_AD indices 6 to 9, independent of GameLevel.
        if (DFM.FreeMode_AD_ON)
        {
            GameObject AD05 = (GameObject)Instantiate(Prefab_Item_AD, new Vector3(Stage_15_Item_AD[6], Stage_15_Item_AD[7], 0), Quaternion.identity);
            GameObject AD06 = (GameObject)Instantiate(Prefab_Item_AD, new Vector3(Stage_15_Item_AD[8], Stage_15_Item_AD[9], 0), Quaternion.identity);
            AD05.name = "AD_05";
            AD06.name = "AD_06";
        }
        // Easy places six items from indices 0 to 11, with Speed in the last slot.
        if (GameLevel == "Easy")
        {
            GameObject Slow01 = (GameObject)Instantiate(Prefab_Item_Slow, new Vector3(Stage_15_Item[0], Stage_15_Item[1], 0), Quaternion.identity);
            GameObject Teleport02 = (GameObject)Instantiate(Prefab_Item_Teleport, new Vector3(Stage_15_Item[2], Stage_15_Item[3], 0), Quaternion.identity);
            GameObject Amplifier03 = (GameObject)Instantiate(Prefab_Item_Amplifier, new Vector3(Stage_15_Item[4], Stage_15_Item[5], 0), Quaternion.identity);
            GameObject Stamina04 = (GameObject)Instantiate(Prefab_Item_Stamina, new Vector3(Stage_15_Item[6], Stage_15_Item[7], 0), Quaternion.identity);
            GameObject Terror05 = (GameObject)Instantiate(Prefab_Item_Terror, new Vector3(Stage_15_Item[8], Stage_15_Item[9], 0), Quaternion.identity);
            GameObject Speed06 = (GameObject)Instantiate(Prefab_Item_Speed, new Vector3(Stage_15_Item[10], Stage_15_Item[11], 0), Quaternion.identity);
            Slow01.name = "Slow_01"; Teleport02.name = "Teleport_02"; Amplifier03.name = "Amplifier_03"; Stamina04.name = "Stamina_04"; Terror05.name = "Terror_05"; Speed06.name = "Speed_06";
            // Yields 0, 1 or 2; for example index 0 places the AD item at Stage_15_Item_AD[0] and
            // Stage_15_Item_AD[1].
            int index = Random.Range(0, 3);
            // Skipped when FreeMode_Flag is 1 or Get_AD1 is 15.
            if (SaveManager.FreeMode_Flag != 1)
            {
                if (index < 3 && SaveManager.Get_AD1 != 15)
                    Instantiate(Prefab_Item_AD, new Vector3(Stage_15_Item_AD[index * 2], Stage_15_Item_AD[index * 2 + 1], 0), Quaternion.identity);
            }
        }
        else if (GameLevel == "Normal")
        {
            // Normal repeats Easy exactly, so both branches read the same six pairs.
            GameObject Slow01 = (GameObject)Instantiate(Prefab_Item_Slow, new Vector3(Stage_15_Item[0], Stage_15_Item[1], 0), Quaternion.identity);
            GameObject Teleport02 = (GameObject)Instantiate(Prefab_Item_Teleport, new Vector3(Stage_15_Item[2], Stage_15_Item[3], 0), Quaternion.identity);
            GameObject Amplifier03 = (GameObject)Instantiate(Prefab_Item_Amplifier, new Vector3(Stage_15_Item[4], Stage_15_Item[5], 0), Quaternion.identity);
            GameObject Stamina04 = (GameObject)Instantiate(Prefab_Item_Stamina, new Vector3(Stage_15_Item[6], Stage_15_Item[7], 0), Quaternion.identity);
            GameObject Terror05 = (GameObject)Instantiate(Prefab_Item_Terror, new Vector3(Stage_15_Item[8], Stage_15_Item[9], 0), Quaternion.identity);
            GameObject Speed06 = (GameObject)Instantiate(Prefab_Item_Speed, new Vector3(Stage_15_Item[10], Stage_15_Item[11], 0), Quaternion.identity);
            Slow01.name = "Slow_01"; Teleport02.name = "Teleport_02"; Amplifier03.name = "Amplifier_03"; Stamina04.name = "Stamina_04"; Terror05.name = "Terror_05"; Speed06.name = "Speed_06";
            int index = Random.Range(0, 3);
            if (SaveManager.FreeMode_Flag != 1)
            {
                if (index < 3 && SaveManager.Get_AD1 != 15)
                    Instantiate(Prefab_Item_AD, new Vector3(Stage_15_Item_AD[index * 2], Stage_15_Item_AD[index * 2 + 1], 0), Quaternion.identity);
            }
        }
        else if (GameLevel == "Hard")
        {
            // Hard places all six item kinds, pairs at indices 12 to 23, so Stage_15_Item needs at
            // least 24 entries; Speed moves to the first slot and Slow to the last.
            GameObject Speed01 = (GameObject)Instantiate(Prefab_Item_Speed, new Vector3(Stage_15_Item[12], Stage_15_Item[13], 0), Quaternion.identity);
            GameObject Teleport02 = (GameObject)Instantiate(Prefab_Item_Teleport, new Vector3(Stage_15_Item[14], Stage_15_Item[15], 0), Quaternion.identity);
            GameObject Amplifier03 = (GameObject)Instantiate(Prefab_Item_Amplifier, new Vector3(Stage_15_Item[16], Stage_15_Item[17], 0), Quaternion.identity);
            GameObject Stamina04 = (GameObject)Instantiate(Prefab_Item_Stamina, new Vector3(Stage_15_Item[18], Stage_15_Item[19], 0), Quaternion.identity);
            GameObject Terror05 = (GameObject)Instantiate(Prefab_Item_Terror, new Vector3(Stage_15_Item[20], Stage_15_Item[21], 0), Quaternion.identity);
            GameObject Slow06 = (GameObject)Instantiate(Prefab_Item_Slow, new Vector3(Stage_15_Item[22], Stage_15_Item[23], 0), Quaternion.identity);
            Speed01.name = "Speed_01"; Teleport02.name = "Teleport_02"; Amplifier03.name = "Amplifier_03"; Stamina04.name = "Stamina_04"; Terror05.name = "Terror_05"; Slow06.name = "Slow_06";
            // Fixed AD pair at indices 6 to 9, suppressed when FreeMode_Flag is 1 or Get_AD1 is
            // 15.
            if (SaveManager.FreeMode_Flag != 1)
            {
                if (SaveManager.Get_AD1 != 15)
                {
                    GameObject AD05 = (GameObject)Instantiate(Prefab_Item_AD, new Vector3(Stage_15_Item_AD[6], Stage_15_Item_AD[7], 0), Quaternion.identity);
                    GameObject AD06 = (GameObject)Instantiate(Prefab_Item_AD, new Vector3(Stage_15_Item_AD[8], Stage_15_Item_AD[9], 0), Quaternion.identity);
                    AD05.name = "AD_05";
                    AD06.name = "AD_06";
                }
            }
        }
    }

    /// <summary>
    /// Stage 16 version of the same pattern, with more items per level and an offset variable for
    /// the Hard slice; 16 is the Get_AD1 value that suppresses AD items.
    /// </summary>
    public void Stage_16_Items()
    {
        // Free-mode AD pair at Stage_16_Item_AD indices 6 to 9, whatever the difficulty.
        if (DFM.FreeMode_AD_ON)
        {
            GameObject AD05 = (GameObject)Instantiate(Prefab_Item_AD, new Vector3(Stage_16_Item_AD[6], Stage_16_Item_AD[7], 0), Quaternion.identity);
            GameObject AD06 = (GameObject)Instantiate(Prefab_Item_AD, new Vector3(Stage_16_Item_AD[8], Stage_16_Item_AD[9], 0), Quaternion.identity);
            AD05.name = "AD_05";
            AD06.name = "AD_06";
        }
        // Easy places eight items, pairs at indices 0 to 15, and no Speed item.
        if (GameLevel == "Easy")
        {
            // Stamina, Amplifier, Terror and Slow each appear twice here; only the numeric suffix
            // in their names tells the two copies apart.
            GameObject Stamina01 = (GameObject)Instantiate(Prefab_Item_Stamina, new Vector3(Stage_16_Item[0], Stage_16_Item[1], 0), Quaternion.identity);
            GameObject Amplifier02 = (GameObject)Instantiate(Prefab_Item_Amplifier, new Vector3(Stage_16_Item[2], Stage_16_Item[3], 0), Quaternion.identity);
            GameObject Terror03 = (GameObject)Instantiate(Prefab_Item_Terror, new Vector3(Stage_16_Item[4], Stage_16_Item[5], 0), Quaternion.identity);
            GameObject Stamina04 = (GameObject)Instantiate(Prefab_Item_Stamina, new Vector3(Stage_16_Item[6], Stage_16_Item[7], 0), Quaternion.identity);
            GameObject Slow05 = (GameObject)Instantiate(Prefab_Item_Slow, new Vector3(Stage_16_Item[8], Stage_16_Item[9], 0), Quaternion.identity);
            GameObject Amplifier06 = (GameObject)Instantiate(Prefab_Item_Amplifier, new Vector3(Stage_16_Item[10], Stage_16_Item[11], 0), Quaternion.identity);
            GameObject Terror07 = (GameObject)Instantiate(Prefab_Item_Terror, new Vector3(Stage_16_Item[12], Stage_16_Item[13], 0), Quaternion.identity);
            GameObject Slow08 = (GameObject)Instantiate(Prefab_Item_Slow, new Vector3(Stage_16_Item[14], Stage_16_Item[15], 0), Quaternion.identity);
            Stamina01.name = "Stamina_01"; Amplifier02.name = "Amplifier_02"; Terror03.name = "Terror_03"; Stamina04.name = "Stamina_04"; Slow05.name = "Slow_05"; Amplifier06.name = "Amplifier_06"; Terror07.name = "Terror_07"; Slow08.name = "Slow_08";
            // Index 1, for example, reads Stage_16_Item_AD[2] and Stage_16_Item_AD[3].
            int index = Random.Range(0, 3);
            // Skipped when FreeMode_Flag is 1 or Get_AD1 is 16.
            if (SaveManager.FreeMode_Flag != 1)
            {
                if (index < 3 && SaveManager.Get_AD1 != 16)
                    Instantiate(Prefab_Item_AD, new Vector3(Stage_16_Item_AD[index * 2], Stage_16_Item_AD[index * 2 + 1], 0), Quaternion.identity);
            }
        }
        else if (GameLevel == "Normal")
        {
            // Normal repeats Easy's eight items and random AD rule unchanged.
            GameObject Stamina01 = (GameObject)Instantiate(Prefab_Item_Stamina, new Vector3(Stage_16_Item[0], Stage_16_Item[1], 0), Quaternion.identity);
            GameObject Amplifier02 = (GameObject)Instantiate(Prefab_Item_Amplifier, new Vector3(Stage_16_Item[2], Stage_16_Item[3], 0), Quaternion.identity);
            GameObject Terror03 = (GameObject)Instantiate(Prefab_Item_Terror, new Vector3(Stage_16_Item[4], Stage_16_Item[5], 0), Quaternion.identity);
            GameObject Stamina04 = (GameObject)Instantiate(Prefab_Item_Stamina, new Vector3(Stage_16_Item[6], Stage_16_Item[7], 0), Quaternion.identity);
            GameObject Slow05 = (GameObject)Instantiate(Prefab_Item_Slow, new Vector3(Stage_16_Item[8], Stage_16_Item[9], 0), Quaternion.identity);
            GameObject Amplifier06 = (GameObject)Instantiate(Prefab_Item_Amplifier, new Vector3(Stage_16_Item[10], Stage_16_Item[11], 0), Quaternion.identity);
            GameObject Terror07 = (GameObject)Instantiate(Prefab_Item_Terror, new Vector3(Stage_16_Item[12], Stage_16_Item[13], 0), Quaternion.identity);
            GameObject Slow08 = (GameObject)Instantiate(Prefab_Item_Slow, new Vector3(Stage_16_Item[14], Stage_16_Item[15], 0), Quaternion.identity);
            Stamina01.name = "Stamina_01"; Amplifier02.name = "Amplifier_02"; Terror03.name = "Terror_03"; Stamina04.name = "Stamina_04"; Slow05.name = "Slow_05"; Amplifier06.name = "Amplifier_06"; Terror07.name = "Terror_07"; Slow08.name = "Slow_08";
            int index = Random.Range(0, 3);
            if (SaveManager.FreeMode_Flag != 1)
            {
                if (index < 3 && SaveManager.Get_AD1 != 16)
                    Instantiate(Prefab_Item_AD, new Vector3(Stage_16_Item_AD[index * 2], Stage_16_Item_AD[index * 2 + 1], 0), Quaternion.identity);
            }
        }
        else if (GameLevel == "Hard")
        {
            // j marks the start of the Hard slice, right after the sixteen Easy and Normal
            // entries; item k reads j + 2k and j + 2k + 1, so Terror07 at k = 6 reads indices 28
            // and 29 and Stage_16_Item needs at least 30 entries.
            int j = 16;
            GameObject Amplifier01 = (GameObject)Instantiate(Prefab_Item_Amplifier, new Vector3(Stage_16_Item[j + 0], Stage_16_Item[j + 1], 0), Quaternion.identity);
            GameObject Speed02 = (GameObject)Instantiate(Prefab_Item_Speed, new Vector3(Stage_16_Item[j + 2], Stage_16_Item[j + 3], 0), Quaternion.identity);
            GameObject Slow03 = (GameObject)Instantiate(Prefab_Item_Slow, new Vector3(Stage_16_Item[j + 4], Stage_16_Item[j + 5], 0), Quaternion.identity);
            GameObject Stamina04 = (GameObject)Instantiate(Prefab_Item_Stamina, new Vector3(Stage_16_Item[j + 6], Stage_16_Item[j + 7], 0), Quaternion.identity);
            // Amplifier appears three times in Hard, in the first, fifth and sixth slots.
            GameObject Amplifier05 = (GameObject)Instantiate(Prefab_Item_Amplifier, new Vector3(Stage_16_Item[j + 8], Stage_16_Item[j + 9], 0), Quaternion.identity);
            GameObject Amplifier06 = (GameObject)Instantiate(Prefab_Item_Amplifier, new Vector3(Stage_16_Item[j + 10], Stage_16_Item[j + 11], 0), Quaternion.identity);
            GameObject Terror07 = (GameObject)Instantiate(Prefab_Item_Terror, new Vector3(Stage_16_Item[j + 12], Stage_16_Item[j + 13], 0), Quaternion.identity);
            Amplifier01.name = "Amplifier_01"; Speed02.name = "Speed_02"; Slow03.name = "Slow_03"; Stamina04.name = "Stamina_04"; Amplifier05.name = "Amplifier_05"; Amplifier06.name = "Amplifier_06"; Terror07.name = "Terror_07";
            // Fixed AD pair at indices 6 to 9, suppressed when FreeMode_Flag is 1 or Get_AD1 is
            // 16.
            if (SaveManager.FreeMode_Flag != 1)
            {
                if (SaveManager.Get_AD1 != 16)
                {
                    GameObject AD05 = (GameObject)Instantiate(Prefab_Item_AD, new Vector3(Stage_16_Item_AD[6], Stage_16_Item_AD[7], 0), Quaternion.identity);
                    GameObject AD06 = (GameObject)Instantiate(Prefab_Item_AD, new Vector3(Stage_16_Item_AD[8], Stage_16_Item_AD[9], 0), Quaternion.identity);
                    AD05.name = "AD_05";
                    AD06.name = "AD_06";
                }
            }
        }
    }
}
