/*
 * Spawns the pickup objects for stages 8, 9 and 10 by cloning item prefabs at positions read from
 * flat coordinate arrays. In these arrays each pair of entries (even index x, next index y) is one
 * spawn point on the z = 0 plane. Each stage method first places a fixed set of AD pickups when
 * DFM.FreeMode_AD_ON is set, then branches on the GameLevel string to place that difficulty's
 * items and its own AD pickups. Difficulty AD pickups are spawned only while
 * SaveManager.FreeMode_Flag is not 1 and SaveManager.Get_AD1 differs from the stage number. The
 * methods only create objects and set their names and keep no state between calls, so each call
 * adds a new set.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class LevelDesign : MonoBehaviour
{
    /// *Stage 08**ITEM = 투명 아이템, 끔찍함.
    public void Stage_08_Items()
    {
        //자유 모드 AD를 켰을 경우. Free_Mode에서는 AD를 6개 하나씩 다 나오게 한다.
        //총 두 가지 조치 ON/OFF, 총 3가지 상황
        if (DFM.FreeMode_AD_ON)
        {
            // Free-mode AD pickups use the slot pairs starting at indices 0, 2, 10, 6, 12 and 4 of
            // Stage_08_Item_AD, six spawns that skip the pair at 8, so the array needs at least 14
            // entries. This block does not return, so the difficulty branch below still runs and
            // may add its own AD pickup on one of these same slots.
            GameObject ADItem_01 = Instantiate(Prefab_Item_AD, new Vector3(Stage_08_Item_AD[0], Stage_08_Item_AD[0 + 1], 0), Quaternion.identity);
            GameObject ADItem_03 = Instantiate(Prefab_Item_AD, new Vector3( Stage_08_Item_AD[0 + 2], Stage_08_Item_AD[0 + 2+1], 0), Quaternion.identity);
            GameObject ADItem_04 = Instantiate(Prefab_Item_AD, new Vector3( Stage_08_Item_AD[0 + 10], Stage_08_Item_AD[10 + 1], 0), Quaternion.identity);
            GameObject ADItem_05 = Instantiate(Prefab_Item_AD, new Vector3( Stage_08_Item_AD[0 + 6], Stage_08_Item_AD[0 + 6+1], 0), Quaternion.identity);
            GameObject ADItem_06 = Instantiate(Prefab_Item_AD, new Vector3( Stage_08_Item_AD[0 + 12], Stage_08_Item_AD[12 + 1], 0), Quaternion.identity);
            GameObject ADItem_07 = Instantiate(Prefab_Item_AD, new Vector3( Stage_08_Item_AD[0 + 4], Stage_08_Item_AD[0 + 4+1], 0), Quaternion.identity);

            // Each clone gets an explicit name in place of Unity's default "(Clone)" name; the
            // numbers follow the order of the spawns above, not the slot index, so AD_04 sits at
            // indices 10 and 11.
            ADItem_01.name = "AD_01";
            ADItem_03.name = "AD_03";
            ADItem_04.name = "AD_04";
            ADItem_05.name = "AD_05";
            ADItem_06.name = "AD_06";
            ADItem_07.name = "AD_07";
        }

        // GameLevel is compared as an exact, case-sensitive string; any value other than "Easy",
        // "Normal" or "Hard" spawns nothing beyond the free-mode block above.
        if (GameLevel == "Easy")
        {
            // Easy fills the first six Terror slots, pairs 0 through 10 of Stage_08_Item, in
            // order.
            GameObject Item_01 = Instantiate(Prefab_Item_Terror, new Vector3( Stage_08_Item[0], Stage_08_Item[0 + 1], 0), Quaternion.identity);
            GameObject Item_02 = Instantiate(Prefab_Item_Terror, new Vector3( Stage_08_Item[0 + 2], Stage_08_Item[0 + 2+1], 0), Quaternion.identity);
            GameObject Item_03 = Instantiate(Prefab_Item_Terror, new Vector3( Stage_08_Item[0 + 4], Stage_08_Item[0 + 4+1], 0), Quaternion.identity);
            GameObject Item_04 = Instantiate(Prefab_Item_Terror, new Vector3( Stage_08_Item[0 + 6], Stage_08_Item[0 + 6+1], 0), Quaternion.identity);
            GameObject Item_05 = Instantiate(Prefab_Item_Terror, new Vector3( Stage_08_Item[0 + 8], Stage_08_Item[0 + 8+1], 0), Quaternion.identity);
            GameObject Item_06 = Instantiate(Prefab_Item_Terror, new Vector3( Stage_08_Item[0 + 10], Stage_08_Item[0 + 10+1], 0), Quaternion.identity);

            Item_01.name = "Terror_01";
            Item_02.name = "Terror_02";
            Item_03.name = "Terror_03";
            Item_04.name = "Terror_04";
            Item_05.name = "Terror_05";
            Item_06.name = "Terror_06";

            // The integer overload of UnityEngine.Random.Range excludes its upper bound, so
            // IsThereAD is 0, 1 or 2 and selects one of the first three AD slots.
            int IsThereAD = Random.Range(0, 3);
            //자유 모드가 아니어야 하면서
            //0, 1, 2 == 3 (조건), [2]가 되면 AD로 대체된다.
            //만약 IsThereAD == 0일 경우, (0 x 2 = 0)[2], (0 x 2 + 1)[1]
            //만약 IsThereAD == 1일 경우, (1 x 2 = 2)[4], (1 x 2 + 1)[3]
            //만약 IsThereAD == 2일 경우, (2 x 2 = 4)[6], (2 x 2 + 1)[5]
            if(SaveManager.FreeMode_Flag != 1 && IsThereAD < 3 && SaveManager.Get_AD1 != 8)
            {
                // Reached only when FreeMode_Flag is not 1 and Get_AD1 is not 8. IsThereAD * 2
                // gives the x index and the next entry the y index; for IsThereAD = 2 the pickup
                // goes to (Stage_08_Item_AD[4], Stage_08_Item_AD[5]).
                GameObject ADItem_01 = Instantiate(Prefab_Item_AD, new Vector3(Stage_08_Item_AD[IsThereAD * 2], Stage_08_Item_AD[IsThereAD * 2 + 1], 0), Quaternion.identity);
                // Easy names its pickup AD_01 whichever of the three slots it lands on.
                ADItem_01.name = "AD_01";
            }
        }

        // Normal drops the first Terror slot and uses pairs 2 through 10, one item fewer than
        // Easy.
        if (GameLevel == "Normal")
        {

            GameObject Item_02 = Instantiate(Prefab_Item_Terror, new Vector3( Stage_08_Item[0 + 2], Stage_08_Item[0 + 2+1], 0), Quaternion.identity);
            GameObject Item_03 = Instantiate(Prefab_Item_Terror, new Vector3( Stage_08_Item[0 + 4], Stage_08_Item[0 + 4+1], 0), Quaternion.identity);
            GameObject Item_04 = Instantiate(Prefab_Item_Terror, new Vector3( Stage_08_Item[0 + 6], Stage_08_Item[0 + 6+1], 0), Quaternion.identity);
            GameObject Item_05 = Instantiate(Prefab_Item_Terror, new Vector3( Stage_08_Item[0 + 8], Stage_08_Item[0 + 8+1], 0), Quaternion.identity);
            GameObject Item_06 = Instantiate(Prefab_Item_Terror, new Vector3( Stage_08_Item[0 + 10], Stage_08_Item[0 + 10+1], 0), Quaternion.identity);

            Item_02.name = "Terror_02";
            Item_03.name = "Terror_03";
            Item_04.name = "Terror_04";
            Item_05.name = "Terror_05";
            Item_06.name = "Terror_06";

            // A separate roll from Easy's; only one difficulty branch runs per call, because
            // GameLevel holds a single value.
            int IsThereAD = Random.Range(0, 3);

            //자유 모드가 아니어야 하면서
            //0, 1, 2 == 3 (조건), [2]가 되면 AD로 대체된다.
            //만약 IsThereAD == 0일 경우, (0 x 2 = 0)[2], (0 x 2 + 1)[1]
            //만약 IsThereAD == 1일 경우, (1 x 2 = 2)[4], (1 x 2 + 1)[3]
            //만약 IsThereAD == 2일 경우, (2 x 2 = 4)[6], (2 x 2 + 1)[5]
            if (SaveManager.FreeMode_Flag != 1 && IsThereAD < 3 && SaveManager.Get_AD1 != 8)
            {
                // One random AD among the first three slots plus a fixed one at indices 10 and 11.
                // IsThereAD * 2 is at most 4, so the two pickups never share a slot.
                GameObject ADItem_01 = Instantiate(Prefab_Item_AD, new Vector3(Stage_08_Item_AD[IsThereAD * 2], Stage_08_Item_AD[IsThereAD * 2 + 1], 0), Quaternion.identity);
                GameObject ADItem_02 = Instantiate(Prefab_Item_AD, new Vector3(Stage_08_Item_AD[10], Stage_08_Item_AD[11], 0), Quaternion.identity);
                
                // The fixed pickup at slot 10 gets AD_04, the same name the free-mode block gives
                // that slot, while AD_03 is used wherever the random one lands.
                ADItem_01.name = "AD_03";
                ADItem_02.name = "AD_04";
            }
        }

        // Hard uses its own block of four Terror slots, pairs 12 through 18, so Stage_08_Item
        // needs at least 20 entries.
        if(GameLevel == "Hard")
        {
            GameObject Item_01 = Instantiate(Prefab_Item_Terror, new Vector3( Stage_08_Item[0 + 12], Stage_08_Item[0 + 12+1], 0), Quaternion.identity);
            GameObject Item_02 = Instantiate(Prefab_Item_Terror, new Vector3( Stage_08_Item[0 + 14], Stage_08_Item[0 + 14+1], 0), Quaternion.identity);
            GameObject Item_03 = Instantiate(Prefab_Item_Terror, new Vector3( Stage_08_Item[0 + 16], Stage_08_Item[0 + 16+1], 0), Quaternion.identity);
            GameObject Item_04 = Instantiate(Prefab_Item_Terror, new Vector3( Stage_08_Item[0 + 18], Stage_08_Item[0 + 18+1], 0), Quaternion.identity);

            Item_01.name = "Terror_01";
            Item_02.name = "Terror_02";
            Item_03.name = "Terror_03";
            Item_04.name = "Terror_04";

            //AD를 2개를 배치해 준다. 얘는 정해진 상자를 그대로 사용
            if (SaveManager.FreeMode_Flag != 1 && SaveManager.Get_AD1 != 8)
            {
                // There is no random roll here: when the save checks pass, Hard places two AD
                // pickups at the fixed slots 6 and 12.
                GameObject ADItem_01 = Instantiate(Prefab_Item_AD, new Vector3(Stage_08_Item_AD[6], Stage_08_Item_AD[6+1], 0), Quaternion.identity);
                GameObject ADItem_02 = Instantiate(Prefab_Item_AD, new Vector3(Stage_08_Item_AD[12], Stage_08_Item_AD[12+1], 0), Quaternion.identity);

                // AD_05 and AD_06 match the names the free-mode block gives these same two slots.
                ADItem_01.name = "AD_05";
                ADItem_02.name = "AD_06";
            }
        }


    }


//** *Stage 09**ITEM = 무한 체력 + 무한 AD 아이템
public void Stage_09_Items()
    {
        //자유 모드 AD를 켰을 경우.
        //총 두 가지 조치 ON/OFF, 총 3가지 상황
        if (DFM.FreeMode_AD_ON)
        {
            // Stage 9's free-mode block places only two AD pickups, at slot pairs 6 and 8 of
            // Stage_09_Item_AD, the same two slots Hard uses below.
            GameObject ADItem_05 = Instantiate(Prefab_Item_AD, new Vector3(Stage_09_Item_AD[6], Stage_09_Item_AD[6 + 1], 0), Quaternion.identity);
            GameObject ADItem_06 = Instantiate(Prefab_Item_AD, new Vector3(Stage_09_Item_AD[8], Stage_09_Item_AD[8 + 1], 0), Quaternion.identity);

            ADItem_05.name = "AD_05";
            ADItem_06.name = "AD_06";
        }

        if (GameLevel == "Easy")
        {
            // Easy and Normal both use the first four stamina slots, pairs 0 through 6 of
            // Stage_09_Item, so the two levels place identical items.
            GameObject Item_01 = Instantiate(Prefab_Item_Stamina, new Vector3(Stage_09_Item[0], Stage_09_Item[0 + 1], 0), Quaternion.identity);
            GameObject Item_02 = Instantiate(Prefab_Item_Stamina, new Vector3(Stage_09_Item[0 + 2], Stage_09_Item[0 + 2 + 1], 0), Quaternion.identity);
            GameObject Item_03 = Instantiate(Prefab_Item_Stamina, new Vector3(Stage_09_Item[0 + 4], Stage_09_Item[0 + 4 + 1], 0), Quaternion.identity);
            GameObject Item_04 = Instantiate(Prefab_Item_Stamina, new Vector3(Stage_09_Item[0 + 6], Stage_09_Item[0 + 6 + 1], 0), Quaternion.identity);

            Item_01.name = "Stamina_01";
            Item_02.name = "Stamina_02";
            Item_03.name = "Stamina_03";
            Item_04.name = "Stamina_04";

            // Yields 0, 1 or 2, choosing AD slot pair 0, 2 or 4.
            int IsThereAD = Random.Range(0, 3);

            // Stage 9 gates its AD pickups on Get_AD1 differing from 9 rather than 8.
            if (SaveManager.FreeMode_Flag != 1 && IsThereAD < 3 && SaveManager.Get_AD1 != 9)
            {
                // Unlike stage 8, this clone keeps Unity's default name.
                GameObject ADItem_01 = Instantiate(Prefab_Item_AD, new Vector3(Stage_09_Item_AD[IsThereAD * 2], Stage_09_Item_AD[IsThereAD * 2 + 1], 0), Quaternion.identity);
            }
        }

        // Same stamina layout and AD roll as Easy, with its own independent roll.
        if (GameLevel == "Normal")
        {
            GameObject Item_01 = Instantiate(Prefab_Item_Stamina, new Vector3(Stage_09_Item[0], Stage_09_Item[0 + 1], 0), Quaternion.identity);
            GameObject Item_02 = Instantiate(Prefab_Item_Stamina, new Vector3(Stage_09_Item[0 + 2], Stage_09_Item[0 + 2 + 1], 0), Quaternion.identity);
            GameObject Item_03 = Instantiate(Prefab_Item_Stamina, new Vector3(Stage_09_Item[0 + 4], Stage_09_Item[0 + 4 + 1], 0), Quaternion.identity);
            GameObject Item_04 = Instantiate(Prefab_Item_Stamina, new Vector3(Stage_09_Item[0 + 6], Stage_09_Item[0 + 6 + 1], 0), Quaternion.identity);

            Item_01.name = "Stamina_01";
            Item_02.name = "Stamina_02";
            Item_03.name = "Stamina_03";
            Item_04.name = "Stamina_04";

            int IsThereAD = Random.Range(0, 3);

            if (SaveManager.FreeMode_Flag != 1 && IsThereAD < 3 && SaveManager.Get_AD1 != 9)
            {
                // For IsThereAD = 0 the pickup goes to (Stage_09_Item_AD[0], Stage_09_Item_AD[1]).
                GameObject ADItem_01 = Instantiate(Prefab_Item_AD, new Vector3(Stage_09_Item_AD[IsThereAD * 2], Stage_09_Item_AD[IsThereAD * 2 + 1], 0), Quaternion.identity);
            }
        }

        // Hard moves to its own stamina slots, pairs 8 through 14, so Stage_09_Item needs at least
        // 16 entries.
        if (GameLevel == "Hard")
        {
            GameObject Item_01 = Instantiate(Prefab_Item_Stamina, new Vector3( Stage_09_Item[8], Stage_09_Item[8+1], 0), Quaternion.identity);
            GameObject Item_02 = Instantiate(Prefab_Item_Stamina, new Vector3( Stage_09_Item[0+10], Stage_09_Item[0+10+1], 0), Quaternion.identity);
            GameObject Item_03 = Instantiate(Prefab_Item_Stamina, new Vector3( Stage_09_Item[0+12], Stage_09_Item[12+1], 0), Quaternion.identity);
            GameObject Item_04 = Instantiate(Prefab_Item_Stamina, new Vector3( Stage_09_Item[0+14], Stage_09_Item[14+1], 0), Quaternion.identity);

            Item_01.name = "Stamina_01";
            Item_02.name = "Stamina_02";
            Item_03.name = "Stamina_03";
            Item_04.name = "Stamina_04";

            if (SaveManager.FreeMode_Flag != 1 && SaveManager.Get_AD1 != 9)
            {
                // Stage_09_Item_AD needs at least 10 entries for the pair that starts at index 8.
                GameObject ADItem_05 = Instantiate(Prefab_Item_AD, new Vector3( Stage_09_Item_AD[6], Stage_09_Item_AD[6+1], 0), Quaternion.identity);
                GameObject ADItem_06 = Instantiate(Prefab_Item_AD, new Vector3( Stage_09_Item_AD[8], Stage_09_Item_AD[8+1], 0), Quaternion.identity);

                ADItem_05.name = "AD_05";
                ADItem_06.name = "AD_06";
            }
        }
    }

    //**Stage 10**ITEM = 2. 공통 아이템, 증폭기, 순간이동, 스피드 업, 슬로우, 무한체력, 3. 끔찍함
    public void Stage_10_Items()
    {

        //자유 모드 AD를 켰을 경우.
        //총 두 가지 조치 ON/OFF, 총 3가지 상황
        if (DFM.FreeMode_AD_ON)
        {
            // Stage 10 free mode likewise places two AD pickups, at slot pairs 6 and 8 of
            // Stage_10_Item_AD.
            GameObject ADItem_05 = Instantiate(Prefab_Item_AD, new Vector3(Stage_10_Item_AD[6], Stage_10_Item_AD[6 + 1], 0), Quaternion.identity); 
            GameObject ADItem_06 = Instantiate(Prefab_Item_AD, new Vector3(Stage_10_Item_AD[8], Stage_10_Item_AD[8 + 1], 0), Quaternion.identity);

            ADItem_05.name = "AD_05";
            ADItem_06.name = "AD_06";
        }

        // Each difficulty of stage 10 reads its own block of Stage_10_Item: Easy uses pairs 0 to
        // 14, Normal 16 to 30 and Hard 32 to 42, so the array needs at least 44 entries.
        if (GameLevel == "Easy")
        {
            // Easy mixes prefabs: one each of Terror, Amplifier, Teleport, Speed and Slow, then
            // three Stamina clones.
            GameObject Item_01 = Instantiate(Prefab_Item_Terror, new Vector3( Stage_10_Item[0], Stage_10_Item[0 + 1], 0), Quaternion.identity);
            GameObject Item_02 = Instantiate(Prefab_Item_Amplifier, new Vector3( Stage_10_Item[0 + 2], Stage_10_Item[0 + 2 + 1], 0), Quaternion.identity);
            GameObject Item_03 = Instantiate(Prefab_Item_Teleport, new Vector3( Stage_10_Item[0 + 4], Stage_10_Item[0 + 4 + 1], 0), Quaternion.identity);
            GameObject Item_04 = Instantiate(Prefab_Item_Speed, new Vector3( Stage_10_Item[0 + 6], Stage_10_Item[0 + 6 + 1], 0), Quaternion.identity);
            GameObject Item_05 = Instantiate(Prefab_Item_Slow, new Vector3( Stage_10_Item[0 + 8], Stage_10_Item[0 + 8 + 1], 0), Quaternion.identity);
            GameObject Item_06 = Instantiate(Prefab_Item_Stamina, new Vector3( Stage_10_Item[0 + 10], Stage_10_Item[0 + 10 + 1], 0), Quaternion.identity);
            GameObject Item_07 = Instantiate(Prefab_Item_Stamina, new Vector3( Stage_10_Item[0 + 12], Stage_10_Item[0 + 12 + 1], 0), Quaternion.identity);
            GameObject Item_08 = Instantiate(Prefab_Item_Stamina, new Vector3( Stage_10_Item[0 + 14], Stage_10_Item[0 + 14 + 1], 0), Quaternion.identity);

            // The index suffixes run 01 to 08 in spawn order; the name string is set separately
            // from the prefab passed to Instantiate.
            Item_01.name = "Terror_01";
            Item_02.name = "Amplifier_02";
            Item_03.name = "Teleport_03";
            Item_04.name = "Speed_04";
            Item_05.name = "Slow_05";
            Item_06.name = "Stamina_06";
            Item_07.name = "Amplifier_07";
            Item_08.name = "Terror_08";

            // This is the same 0 to 2 roll as the earlier stages, picking AD slot pair 0, 2 or 4
            // of Stage_10_Item_AD.
            int IsThereAD = Random.Range(0, 3);

            // Stage 10's AD pickups are skipped when Get_AD1 equals 10.
            if (SaveManager.FreeMode_Flag != 1 && IsThereAD < 3 && SaveManager.Get_AD1 != 10)
            {
                // With IsThereAD = 1, x is Stage_10_Item_AD[2] and y is Stage_10_Item_AD[3]; this
                // clone keeps its default name.
                GameObject ADItem_01 = Instantiate(Prefab_Item_AD, new Vector3(Stage_10_Item_AD[IsThereAD * 2], Stage_10_Item_AD[IsThereAD * 2 + 1], 0), Quaternion.identity);
            }
        }

        // Normal places the same mix of eight prefabs as Easy, but at slot pairs 16 through 30.
        if (GameLevel == "Normal")
        {
            GameObject Item_01 = Instantiate(Prefab_Item_Terror, new Vector3( Stage_10_Item[0 + 16], Stage_10_Item[0 + 16 + 1], 0), Quaternion.identity);
            GameObject Item_02 = Instantiate(Prefab_Item_Amplifier, new Vector3( Stage_10_Item[0 + 18], Stage_10_Item[0 + 18 + 1], 0), Quaternion.identity);
            GameObject Item_03 = Instantiate(Prefab_Item_Teleport, new Vector3( Stage_10_Item[0 + 20], Stage_10_Item[0 + 20 + 1], 0), Quaternion.identity);
            GameObject Item_04 = Instantiate(Prefab_Item_Speed, new Vector3( Stage_10_Item[0 + 22], Stage_10_Item[0 + 22 + 1], 0), Quaternion.identity);
            GameObject Item_05 = Instantiate(Prefab_Item_Slow, new Vector3( Stage_10_Item[0 + 24], Stage_10_Item[0 + 24 + 1], 0), Quaternion.identity);
            GameObject Item_06 = Instantiate(Prefab_Item_Stamina, new Vector3( Stage_10_Item[0 + 26], Stage_10_Item[0 + 26 + 1], 0), Quaternion.identity);
            GameObject Item_07 = Instantiate(Prefab_Item_Stamina, new Vector3( Stage_10_Item[0 + 28], Stage_10_Item[0 + 28 + 1], 0), Quaternion.identity);
            GameObject Item_08 = Instantiate(Prefab_Item_Stamina, new Vector3( Stage_10_Item[0 + 30], Stage_10_Item[0 + 30 + 1], 0), Quaternion.identity);

            Item_01.name = "Amplifier_01";
            Item_02.name = "Stamina_02";
            Item_03.name = "Teleport_03";
            Item_04.name = "Speed_04";
            Item_05.name = "Slow_05";
            Item_06.name = "Terror_06";
            Item_07.name = "Terror_07";
            Item_08.name = "Amplifier_08";

            int IsThereAD = Random.Range(0, 3);

            if (SaveManager.FreeMode_Flag != 1 && IsThereAD < 3 && SaveManager.Get_AD1 != 10)
            {
                // Same placement rule as Easy: one pickup on the first, second or third AD slot,
                // unnamed.
                GameObject ADItem_01 = Instantiate(Prefab_Item_AD, new Vector3(Stage_10_Item_AD[IsThereAD * 2], Stage_10_Item_AD[IsThereAD * 2 + 1], 0), Quaternion.identity);
            }
        }

        // Hard drops two of the three Stamina clones, placing six items at pairs 32 through 42.
        if(GameLevel == "Hard")
        {
            GameObject Item_01 = Instantiate(Prefab_Item_Terror, new Vector3( Stage_10_Item[0 + 32], Stage_10_Item[0 + 32 + 1], 0), Quaternion.identity);
            GameObject Item_02 = Instantiate(Prefab_Item_Amplifier, new Vector3( Stage_10_Item[0 + 34], Stage_10_Item[0 + 34 + 1], 0), Quaternion.identity);
            GameObject Item_03 = Instantiate(Prefab_Item_Teleport, new Vector3( Stage_10_Item[0 + 36], Stage_10_Item[0 + 36 + 1], 0), Quaternion.identity);
            GameObject Item_04 = Instantiate(Prefab_Item_Speed, new Vector3( Stage_10_Item[0 + 38], Stage_10_Item[0 + 38 + 1], 0), Quaternion.identity);
            GameObject Item_05 = Instantiate(Prefab_Item_Slow, new Vector3( Stage_10_Item[0 + 40], Stage_10_Item[0 + 40 + 1], 0), Quaternion.identity);
            GameObject Item_06 = Instantiate(Prefab_Item_Stamina, new Vector3( Stage_10_Item[0 + 42], Stage_10_Item[0 + 42 + 1], 0), Quaternion.identity);

            Item_01.name = "Terror_01";
            Item_02.name = "Amplifier_02";
            Item_03.name = "Teleport_03";
            Item_04.name = "Speed_04";
            Item_05.name = "Slow_05";
            Item_06.name = "Stamina_06";

            // Hard's AD pickups reuse the free-mode slots 6 and 8, as in stage 9, with no random
            // roll.
            if (SaveManager.FreeMode_Flag != 1 && SaveManager.Get_AD1 != 10)
            {
                GameObject ADItem_01 = Instantiate(Prefab_Item_AD, new Vector3(Stage_10_Item_AD[6], Stage_10_Item_AD[6 + 1], 0), Quaternion.identity);
                GameObject ADItem_02 = Instantiate(Prefab_Item_AD, new Vector3(Stage_10_Item_AD[8], Stage_10_Item_AD[8+ 1], 0), Quaternion.identity);

                // These names match the free-mode names for the same two slots, as in stages 8 and
                // 9.
                ADItem_01.name = "AD_05";
                ADItem_02.name = "AD_06";
            }
        }
    }
}
