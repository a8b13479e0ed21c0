/*
 * Spawns the collectible items for stages 11 to 13 by instantiating item prefabs at positions read
 * from per-stage float arrays. Each array stores flat (x, y) pairs, so entry pair k sits at
 * indices 2k and 2k+1, and every object is placed at z = 0 with no rotation. Each stage method
 * first handles the free-mode ad items and then branches on the GameLevel string, where Easy and
 * Normal share one layout and Hard uses a later block of the same array. Ad items are also gated
 * on SaveManager.FreeMode_Flag and SaveManager.Get_AD1, and most spawned objects are renamed
 * "Kind_NN" by spawn order within their branch.
 */
using UnityEngine;

public partial class LevelDesign : MonoBehaviour
{
    /// <summary>
    /// Builds stage 11: Easy and Normal read pairs 0 to 7 of Stage_11_Item (indices 0 to 15), Hard
    /// reads pairs 8 to 13 (indices 16 to 27), so the array must hold at least 28 values and
    /// Stage_11_Item_AD at least 10, or indexing throws. If GameLevel matches none of the three
    /// strings, only the free-mode block below can spawn anything.
    /// </summary>
    public void Stage_11_Items()
    {
        // Runs before and independently of the difficulty branch, so when this flag is set these
        // two ad items appear on every difficulty, using ad pairs 3 and 4 (indices 6 to 9).
        if (DFM.FreeMode_AD_ON)
        {
            // Ad pairs 3 and 4 are the same slots the Hard branch uses for its ad items, and both
            // places give them the names AD_05 and AD_06.
            var gameObject_AD = Instantiate(Prefab_Item_AD, new Vector3(Stage_11_Item_AD[6], Stage_11_Item_AD[7], 0), Quaternion.identity);
            var gameObject_AD2 = Instantiate(Prefab_Item_AD, new Vector3(Stage_11_Item_AD[8], Stage_11_Item_AD[9], 0), Quaternion.identity);
            gameObject_AD.name = "AD_05";
            gameObject_AD2.name = "AD_06";
        }

        // The comparison is an exact, case-sensitive string match, so a value such as "easy" falls
        // through every branch and spawns no regular items.
        if(GameLevel == "Easy")
        {
            // Each call reads an x value from an even index and the matching y from the next odd
            // index; for example the Speed item reads indices 4 and 5, which is pair 2.
            var gameObject_Terror = Instantiate(Prefab_Item_Terror, new Vector3(Stage_11_Item[0], Stage_11_Item[1], 0), Quaternion.identity);
            var gameObject_Terror2 = Instantiate(Prefab_Item_Terror, new Vector3(Stage_11_Item[2], Stage_11_Item[3], 0), Quaternion.identity);
            var gameObject_Speed = Instantiate(Prefab_Item_Speed, new Vector3(Stage_11_Item[4], Stage_11_Item[5], 0), Quaternion.identity);
            var gameObject_Stamina = Instantiate(Prefab_Item_Stamina, new Vector3(Stage_11_Item[6], Stage_11_Item[7], 0), Quaternion.identity);
            var gameObject_Amplifier = Instantiate(Prefab_Item_Amplifier, new Vector3(Stage_11_Item[8], Stage_11_Item[9], 0), Quaternion.identity);
            var gameObject_Amplifier2 = Instantiate(Prefab_Item_Amplifier, new Vector3(Stage_11_Item[10], Stage_11_Item[11], 0), Quaternion.identity);
            var gameObject_Teleport = Instantiate(Prefab_Item_Teleport, new Vector3(Stage_11_Item[12], Stage_11_Item[13], 0), Quaternion.identity);
            var gameObject_Slow = Instantiate(Prefab_Item_Slow, new Vector3(Stage_11_Item[14], Stage_11_Item[15], 0), Quaternion.identity);

            // The numeric suffix follows the spawn order in this branch, not the item kind, so the
            // same kind can get different suffixes on other difficulties or stages.
            gameObject_Terror.name = "Terror_01";
            gameObject_Terror2.name = "Terror_02";
            gameObject_Speed.name = "Speed_03";
            gameObject_Stamina.name = "Stamina_04";
            gameObject_Amplifier.name = "Amplifier_05";
            gameObject_Amplifier2.name = "Amplifier_06";
            gameObject_Teleport.name = "Teleport_07";
            gameObject_Slow.name = "Slow_08";

            // 확률적으로 광고 아이템 생성
            int randomNum = UnityEngine.Random.Range(0, 3);
            // Integer Random.Range excludes its upper bound, so randomNum is 0, 1 or 2 with equal
            // chance and only ad pairs 0 to 2 (indices 0 to 5) are ever chosen here. The item is
            // skipped when FreeMode_Flag is 1 or when Get_AD1 equals this stage's number, 11.
            if (SaveManager.FreeMode_Flag != 1 && randomNum < 3 && SaveManager.Get_AD1 != 11)
            { 
                // For randomNum = 2 the position is (Stage_11_Item_AD[4], Stage_11_Item_AD[5], 0).
                // This object is not renamed, so it keeps the name Unity gives instantiated
                // clones.
                var gameObject_AD = Instantiate(Prefab_Item_AD, new Vector3(Stage_11_Item_AD[randomNum * 2], Stage_11_Item_AD[randomNum * 2 + 1], 0), Quaternion.identity);
            }
        }

        else if(GameLevel == "Normal")
        {
            // Same prefabs, indices and names as the Easy branch, so a layout change for stage 11
            // must be made in both branches to keep them equal.
            var gameObject_Terror = Instantiate(Prefab_Item_Terror, new Vector3(Stage_11_Item[0], Stage_11_Item[1], 0), Quaternion.identity);
            var gameObject_Terror2 = Instantiate(Prefab_Item_Terror, new Vector3(Stage_11_Item[2], Stage_11_Item[3], 0), Quaternion.identity);
            var gameObject_Speed = Instantiate(Prefab_Item_Speed, new Vector3(Stage_11_Item[4], Stage_11_Item[5], 0), Quaternion.identity);
            var gameObject_Stamina = Instantiate(Prefab_Item_Stamina, new Vector3(Stage_11_Item[6], Stage_11_Item[7], 0), Quaternion.identity);
            var gameObject_Amplifier = Instantiate(Prefab_Item_Amplifier, new Vector3(Stage_11_Item[8], Stage_11_Item[9], 0), Quaternion.identity);
            var gameObject_Amplifier2 = Instantiate(Prefab_Item_Amplifier, new Vector3(Stage_11_Item[10], Stage_11_Item[11], 0), Quaternion.identity);
            var gameObject_Teleport = Instantiate(Prefab_Item_Teleport, new Vector3(Stage_11_Item[12], Stage_11_Item[13], 0), Quaternion.identity);
            var gameObject_Slow = Instantiate(Prefab_Item_Slow, new Vector3(Stage_11_Item[14], Stage_11_Item[15], 0), Quaternion.identity);

            gameObject_Terror.name = "Terror_01";
            gameObject_Terror2.name = "Terror_02";
            gameObject_Speed.name = "Speed_03";
            gameObject_Stamina.name = "Stamina_04";
            gameObject_Amplifier.name = "Amplifier_05";
            gameObject_Amplifier2.name = "Amplifier_06";
            gameObject_Teleport.name = "Teleport_07";
            gameObject_Slow.name = "Slow_08";

            // 확률적으로 광고 아이템 생성
            int randomNum = UnityEngine.Random.Range(0, 3);
            if (SaveManager.FreeMode_Flag != 1 && randomNum < 3 && SaveManager.Get_AD1 != 11 )
            {
                var gameObject_AD = Instantiate(Prefab_Item_AD, new Vector3(Stage_11_Item_AD[randomNum * 2], Stage_11_Item_AD[randomNum * 2 + 1], 0), Quaternion.identity);
            }
        }

        else if(GameLevel == "Hard")
        {
            // Hard has six regular items instead of eight, drops Slow, and reads pairs 8 to 13, so
            // its positions are independent of the Easy and Normal ones.
            var gameObject_Stamina = Instantiate(Prefab_Item_Stamina, new Vector3(Stage_11_Item[16], Stage_11_Item[17], 0), Quaternion.identity);
            var gameObject_Speed = Instantiate(Prefab_Item_Speed, new Vector3(Stage_11_Item[18], Stage_11_Item[19], 0), Quaternion.identity);
            var gameObject_Amplifier = Instantiate(Prefab_Item_Amplifier, new Vector3(Stage_11_Item[20], Stage_11_Item[21], 0), Quaternion.identity);
            var gameObject_Teleport = Instantiate(Prefab_Item_Teleport, new Vector3(Stage_11_Item[22], Stage_11_Item[23], 0), Quaternion.identity);
            var gameObject_Terror = Instantiate(Prefab_Item_Terror, new Vector3(Stage_11_Item[24], Stage_11_Item[25], 0), Quaternion.identity);
            var gameObject_Terror2 = Instantiate(Prefab_Item_Terror, new Vector3(Stage_11_Item[26], Stage_11_Item[27], 0), Quaternion.identity);

            // Suffixes restart at 01 in the Hard spawn order, so "Stamina_01" here and
            // "Stamina_04" on Easy refer to the same kind of item.
            gameObject_Stamina.name = "Stamina_01";
            gameObject_Speed.name = "Speed_02";
            gameObject_Amplifier.name = "Amplifier_03";
            gameObject_Teleport.name = "Teleport_04";
            gameObject_Terror.name = "Terror_05";
            gameObject_Terror2.name = "Terror_06";

            // 광고 아이템 항상 생성
            if ( SaveManager.FreeMode_Flag != 1 && SaveManager.Get_AD1 != 11)
            {
                // Instead of one random ad slot, Hard places two ad items at fixed pairs 3 and 4,
                // under the same FreeMode_Flag and Get_AD1 != 11 conditions as the other
                // difficulties.
                var gameObject_AD = Instantiate(Prefab_Item_AD, new Vector3(Stage_11_Item_AD[6], Stage_11_Item_AD[7], 0), Quaternion.identity);
                var gameObject_AD2 = Instantiate(Prefab_Item_AD, new Vector3(Stage_11_Item_AD[8], Stage_11_Item_AD[9], 0), Quaternion.identity);

                gameObject_AD.name = "AD_05";
                gameObject_AD2.name = "AD_06";
            }
        }
    }
    /// <summary>
    /// Same structure as stage 11 with stage 12 arrays: Easy and Normal read indices 0 to 15 of
    /// Stage_12_Item and Hard reads 16 to 25, so the array needs at least 26 values, while
    /// Stage_12_Item_AD still needs at least 10.
    /// </summary>
    public void Stage_12_Items() {
        // Free-mode ad items again use ad pairs 3 and 4 and are placed whatever GameLevel holds.
        if (DFM.FreeMode_AD_ON)
        {
            var gameObject_AD = Instantiate(Prefab_Item_AD, new Vector3(Stage_12_Item_AD[6], Stage_12_Item_AD[7], 0), Quaternion.identity);
            var gameObject_AD2 = Instantiate(Prefab_Item_AD, new Vector3(Stage_12_Item_AD[8], Stage_12_Item_AD[9], 0), Quaternion.identity);
            gameObject_AD.name = "AD_05";
            gameObject_AD2.name = "AD_06";
        }

        // Eight items for Easy, with Terror, Speed and Stamina each appearing twice at different
        // pairs.
        if (GameLevel == "Easy")
        {
            // Pair order in Stage_12_Item differs from stage 11, so the first pair here is a
            // Stamina item rather than Terror.
            var gameObject_Stamina = Instantiate(Prefab_Item_Stamina, new Vector3(Stage_12_Item[0], Stage_12_Item[1], 0), Quaternion.identity);
            var gameObject_Terror = Instantiate(Prefab_Item_Terror, new Vector3(Stage_12_Item[2], Stage_12_Item[3], 0), Quaternion.identity);
            var gameObject_Speed = Instantiate(Prefab_Item_Speed, new Vector3(Stage_12_Item[4], Stage_12_Item[5], 0), Quaternion.identity);
            var gameObject_Amplifier = Instantiate(Prefab_Item_Amplifier, new Vector3(Stage_12_Item[6], Stage_12_Item[7], 0), Quaternion.identity);
            var gameObject_Slow = Instantiate(Prefab_Item_Slow, new Vector3(Stage_12_Item[8], Stage_12_Item[9], 0), Quaternion.identity);
            var gameObject_Terror2 = Instantiate(Prefab_Item_Terror, new Vector3(Stage_12_Item[10], Stage_12_Item[11], 0), Quaternion.identity);
            var gameObject_Speed2 = Instantiate(Prefab_Item_Speed, new Vector3(Stage_12_Item[12], Stage_12_Item[13], 0), Quaternion.identity);
            var gameObject_Stamina2 = Instantiate(Prefab_Item_Stamina, new Vector3(Stage_12_Item[14], Stage_12_Item[15], 0), Quaternion.identity);

            gameObject_Stamina.name = "Stamina_01";
            gameObject_Terror.name = "Terror_02";
            gameObject_Speed.name = "Speed_03";
            gameObject_Amplifier.name = "Amplifier_04";
            gameObject_Slow.name = "Slow_05";
            gameObject_Terror2.name = "Terror_06";
            gameObject_Speed2.name = "Speed_07";
            gameObject_Stamina2.name = "Stamina_08";


            // 확률적으로 광고 아이템 생성
            int randomNum = UnityEngine.Random.Range(0, 3);
            // The stage number compared against Get_AD1 is 12 here; each stage method checks its
            // own number, so a Get_AD1 value of 12 suppresses ads only on this stage.
            if (SaveManager.FreeMode_Flag != 1 && randomNum < 3 && SaveManager.Get_AD1 != 12 )
            {
                // randomNum picks pair 0, 1 or 2, e.g. randomNum = 1 reads indices 2 and 3 of
                // Stage_12_Item_AD.
                var gameObject_AD = Instantiate(Prefab_Item_AD, new Vector3(Stage_12_Item_AD[randomNum * 2], Stage_12_Item_AD[randomNum * 2 + 1], 0), Quaternion.identity);
            }

        }

        else if (GameLevel == "Normal")
        {
            // Identical to the Easy branch for stage 12, including names and indices.
            var gameObject_Stamina = Instantiate(Prefab_Item_Stamina, new Vector3(Stage_12_Item[0], Stage_12_Item[1], 0), Quaternion.identity);
            var gameObject_Terror = Instantiate(Prefab_Item_Terror, new Vector3(Stage_12_Item[2], Stage_12_Item[3], 0), Quaternion.identity);
            var gameObject_Speed = Instantiate(Prefab_Item_Speed, new Vector3(Stage_12_Item[4], Stage_12_Item[5], 0), Quaternion.identity);
            var gameObject_Amplifier = Instantiate(Prefab_Item_Amplifier, new Vector3(Stage_12_Item[6], Stage_12_Item[7], 0), Quaternion.identity);
            var gameObject_Slow = Instantiate(Prefab_Item_Slow, new Vector3(Stage_12_Item[8], Stage_12_Item[9], 0), Quaternion.identity);
            var gameObject_Terror2 = Instantiate(Prefab_Item_Terror, new Vector3(Stage_12_Item[10], Stage_12_Item[11], 0), Quaternion.identity);
            var gameObject_Speed2 = Instantiate(Prefab_Item_Speed, new Vector3(Stage_12_Item[12], Stage_12_Item[13], 0), Quaternion.identity);
            var gameObject_Stamina2 = Instantiate(Prefab_Item_Stamina, new Vector3(Stage_12_Item[14], Stage_12_Item[15], 0), Quaternion.identity);

            gameObject_Stamina.name = "Stamina_01";
            gameObject_Terror.name = "Terror_02";
            gameObject_Speed.name = "Speed_03";
            gameObject_Amplifier.name = "Amplifier_04";
            gameObject_Slow.name = "Slow_05";
            gameObject_Terror2.name = "Terror_06";
            gameObject_Speed2.name = "Speed_07";
            gameObject_Stamina2.name = "Stamina_08";


            // 확률적으로 광고 아이템 생성
            int randomNum = UnityEngine.Random.Range(0, 3);
            if (SaveManager.FreeMode_Flag != 1 && randomNum < 3 && SaveManager.Get_AD1 != 12)
            {
                var gameObject_AD = Instantiate(Prefab_Item_AD, new Vector3(Stage_12_Item_AD[randomNum * 2], Stage_12_Item_AD[randomNum * 2 + 1], 0), Quaternion.identity);
            }
        }

        else if (GameLevel == "Hard")
        {
            // Hard on stage 12 spawns only five items, with no second Terror, Speed or Stamina and
            // no Teleport, from pairs 8 to 12.
            var gameObject_Terror = Instantiate(Prefab_Item_Terror, new Vector3(Stage_12_Item[16], Stage_12_Item[17], 0), Quaternion.identity);
            var gameObject_Amplifier = Instantiate(Prefab_Item_Amplifier, new Vector3(Stage_12_Item[18], Stage_12_Item[19], 0), Quaternion.identity);
            var gameObject_Stamina = Instantiate(Prefab_Item_Stamina, new Vector3(Stage_12_Item[20], Stage_12_Item[21], 0), Quaternion.identity);
            var gameObject_Slow = Instantiate(Prefab_Item_Slow, new Vector3(Stage_12_Item[22], Stage_12_Item[23], 0), Quaternion.identity);
            var gameObject_Speed = Instantiate(Prefab_Item_Speed, new Vector3(Stage_12_Item[24], Stage_12_Item[25], 0), Quaternion.identity);

            // Names run 01 to 05 in this branch's spawn order.
            gameObject_Terror.name = "Terror_01";
            gameObject_Amplifier.name = "Amplifier_02";
            gameObject_Stamina.name = "Stamina_03";
            gameObject_Slow.name = "Slow_04";
            gameObject_Speed.name = "Speed_05";

            // 광고 아이템 항상 생성
            if (SaveManager.FreeMode_Flag != 1 && SaveManager.Get_AD1 != 12 )
            {
                // Fixed ad pairs 3 and 4 again, gated on Get_AD1 != 12; these match the positions
                // and names used by the free-mode block at the top of this method.
                var gameObject_AD = Instantiate(Prefab_Item_AD, new Vector3(Stage_12_Item_AD[6], Stage_12_Item_AD[7], 0), Quaternion.identity);
                var gameObject_AD2 = Instantiate(Prefab_Item_AD, new Vector3(Stage_12_Item_AD[8], Stage_12_Item_AD[9], 0), Quaternion.identity);

                gameObject_AD.name = "AD_05";
                gameObject_AD2.name = "AD_06";
            }
        }
    }
    /// <summary>
    /// Stage 13 reads fewer values: Easy and Normal use indices 0 to 11 of Stage_13_Item and Hard
    /// uses 12 to 23, so Hard starts at pair 6 rather than pair 8 and the array needs at least 24
    /// values.
    /// </summary>
    public void Stage_13_Items() {
        // Free-mode ad items for stage 13 use Stage_13_Item_AD indices 6 to 9, the same layout as
        // the other stages.
        if (DFM.FreeMode_AD_ON)
        {
            var gameObject_AD = Instantiate(Prefab_Item_AD, new Vector3(Stage_13_Item_AD[6], Stage_13_Item_AD[7], 0), Quaternion.identity);
            var gameObject_AD2 = Instantiate(Prefab_Item_AD, new Vector3(Stage_13_Item_AD[8], Stage_13_Item_AD[9], 0), Quaternion.identity);
            gameObject_AD.name = "AD_05";
            gameObject_AD2.name = "AD_06";
        }

        // Six items on Easy, one of each kind (Amplifier, Teleport, Terror, Stamina, Slow, Speed)
        // in that pair order.
        if (GameLevel == "Easy")
        {
            // Amplifier is the first pair on this stage, so any change to the order of
            // Stage_13_Item entries must be matched by reordering these calls.
            var gameObject_Amplifier = Instantiate(Prefab_Item_Amplifier, new Vector3(Stage_13_Item[0], Stage_13_Item[1], 0), Quaternion.identity);
            var gameObject_Teleport = Instantiate(Prefab_Item_Teleport, new Vector3(Stage_13_Item[2], Stage_13_Item[3], 0), Quaternion.identity);
            var gameObject_Terror = Instantiate(Prefab_Item_Terror, new Vector3(Stage_13_Item[4], Stage_13_Item[5], 0), Quaternion.identity);
            var gameObject_Stamina = Instantiate(Prefab_Item_Stamina, new Vector3(Stage_13_Item[6], Stage_13_Item[7], 0), Quaternion.identity);
            var gameObject_Slow = Instantiate(Prefab_Item_Slow, new Vector3(Stage_13_Item[8], Stage_13_Item[9], 0), Quaternion.identity);
            var gameObject_Speed = Instantiate(Prefab_Item_Speed, new Vector3(Stage_13_Item[10], Stage_13_Item[11], 0), Quaternion.identity);

            gameObject_Amplifier.name = "Amplifier_01";
            gameObject_Teleport.name = "Teleport_02";
            gameObject_Terror.name = "Terror_03";
            gameObject_Stamina.name = "Stamina_04";
            gameObject_Slow.name = "Slow_05";
            gameObject_Speed.name = "Speed_06";

            // 확률적으로 광고 아이템 생성
            int randomNum = UnityEngine.Random.Range(0, 3);
            // Same gate as the other stages with 13 as the stage number; randomNum still ranges
            // over 0 to 2.
            if (SaveManager.FreeMode_Flag != 1 && randomNum < 3 && SaveManager.Get_AD1 != 13 )
            {
                var gameObject_AD = Instantiate(Prefab_Item_AD, new Vector3(Stage_13_Item_AD[randomNum * 2], Stage_13_Item_AD[randomNum * 2 + 1], 0), Quaternion.identity);
            }

        }

        else if (GameLevel == "Normal")
        {
            // Normal repeats the Easy layout for stage 13 exactly.
            var gameObject_Amplifier = Instantiate(Prefab_Item_Amplifier, new Vector3(Stage_13_Item[0], Stage_13_Item[1], 0), Quaternion.identity);
            var gameObject_Teleport = Instantiate(Prefab_Item_Teleport, new Vector3(Stage_13_Item[2], Stage_13_Item[3], 0), Quaternion.identity);
            var gameObject_Terror = Instantiate(Prefab_Item_Terror, new Vector3(Stage_13_Item[4], Stage_13_Item[5], 0), Quaternion.identity);
            var gameObject_Stamina = Instantiate(Prefab_Item_Stamina, new Vector3(Stage_13_Item[6], Stage_13_Item[7], 0), Quaternion.identity);
            var gameObject_Slow = Instantiate(Prefab_Item_Slow, new Vector3(Stage_13_Item[8], Stage_13_Item[9], 0), Quaternion.identity);
            var gameObject_Speed = Instantiate(Prefab_Item_Speed, new Vector3(Stage_13_Item[10], Stage_13_Item[11], 0), Quaternion.identity);

            gameObject_Amplifier.name = "Amplifier_01";
            gameObject_Teleport.name = "Teleport_02";
            gameObject_Terror.name = "Terror_03";
            gameObject_Stamina.name = "Stamina_04";
            gameObject_Slow.name = "Slow_05";
            gameObject_Speed.name = "Speed_06";

            // 확률적으로 광고 아이템 생성
            int randomNum = UnityEngine.Random.Range(0, 3);
            if (SaveManager.FreeMode_Flag != 1 && randomNum < 3 && SaveManager.Get_AD1 != 13 )
            {
                var gameObject_AD = Instantiate(Prefab_Item_AD, new Vector3(Stage_13_Item_AD[randomNum * 2], Stage_13_Item_AD[randomNum * 2 + 1], 0), Quaternion.identity);
            }

        }


        else if (GameLevel == "Hard")
        {
            // Hard on stage 13 spawns the same six kinds as Easy but in a different order and at
            // pairs 6 to 11 (indices 12 to 23).
            var gameObject_Teleport = Instantiate(Prefab_Item_Teleport, new Vector3(Stage_13_Item[12], Stage_13_Item[13], 0), Quaternion.identity);
            var gameObject_Terror = Instantiate(Prefab_Item_Terror, new Vector3(Stage_13_Item[14], Stage_13_Item[15], 0), Quaternion.identity);
            var gameObject_Amplifier = Instantiate(Prefab_Item_Amplifier, new Vector3(Stage_13_Item[16], Stage_13_Item[17], 0), Quaternion.identity);
            var gameObject_Slow = Instantiate(Prefab_Item_Slow, new Vector3(Stage_13_Item[18], Stage_13_Item[19], 0), Quaternion.identity);
            var gameObject_Speed = Instantiate(Prefab_Item_Speed, new Vector3(Stage_13_Item[20], Stage_13_Item[21], 0), Quaternion.identity);
            var gameObject_Stamina = Instantiate(Prefab_Item_Stamina, new Vector3(Stage_13_Item[22], Stage_13_Item[23], 0), Quaternion.identity);

            // Suffixes follow this Hard order, so Teleport becomes _01 while it is _02 on Easy and
            // Normal.
            gameObject_Teleport.name = "Teleport_01";
            gameObject_Terror.name = "Terror_02";
            gameObject_Amplifier.name = "Amplifier_03";
            gameObject_Slow.name = "Slow_04";
            gameObject_Speed.name = "Speed_05";
            gameObject_Stamina.name = "Stamina_06";

            // 광고 아이템 항상 생성
            if (SaveManager.FreeMode_Flag != 1 && SaveManager.Get_AD1 != 13 )
            {
                // Both ad items are placed whenever FreeMode_Flag is not 1 and Get_AD1 is not 13,
                // using ad pairs 3 and 4 and the names AD_05 and AD_06.
                var gameObject_AD = Instantiate(Prefab_Item_AD, new Vector3(Stage_13_Item_AD[6], Stage_13_Item_AD[7], 0), Quaternion.identity);
                var gameObject_AD2 = Instantiate(Prefab_Item_AD, new Vector3(Stage_13_Item_AD[8], Stage_13_Item_AD[9], 0), Quaternion.identity);

                gameObject_AD.name = "AD_05";
                gameObject_AD2.name = "AD_06";
            }
        }
    }
}
