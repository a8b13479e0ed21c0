/*
 * Spawns the enemies for stages 08 to 15 from one shared prefab, choosing which enemies appear and
 * where from the current difficulty string. Each stage's float array is read in blocks of six per
 * enemy slot, in the order Easy x,y, Normal x,y, Hard x,y, so slot k at a difficulty with offset d
 * reads indices 6k+d and 6k+d+1. Every enemy is placed at z = 0 with no rotation and then renamed.
 * The stage methods share no state beyond the fields they read, and each call creates fresh
 * objects, so calling one twice spawns a second set with the same names.
 */
using UnityEngine;

public partial class LevelDesign : MonoBehaviour
{

	// STAGE 08
	public void Stage_08_Enemys()
	{
		// The check uses exact, case-sensitive string equality, so a value such as "easy", an
		// empty string or null matches none of the three branches and the method returns without
		// spawning anything.
		if (GameLevel == "Easy")
		{
			// Easy uses offset 0 and skips slot 0 here, so Guard_01 is absent on this level.
			// Guard_02 is slot 1 and reads 6*1+0 = 6 and 7; Guard_04 is slot 3 and reads 18 and
			// 19.
			GameObject Guard_02 = Instantiate(Prefab_Enemy, new Vector3 (Stage_08_Enemy [6], Stage_08_Enemy [7], 0.0f), Quaternion.identity);
			GameObject Guard_03 = Instantiate(Prefab_Enemy, new Vector3 (Stage_08_Enemy [12], Stage_08_Enemy [13], 0.0f), Quaternion.identity);
			GameObject Guard_04 = Instantiate(Prefab_Enemy, new Vector3 (Stage_08_Enemy [18], Stage_08_Enemy [19], 0.0f), Quaternion.identity);

			// Instantiate names a clone after its prefab with a "(Clone)" suffix. Each object is
			// renamed so that it carries its slot name, and the same slot keeps the same name on
			// every difficulty.
			Guard_02.name = "Guard_02";
			Guard_03.name = "Guard_03";
			Guard_04.name = "Guard_04";
		}
		else if(GameLevel == "Normal")
		{
			// Normal uses offset 2, so the four guards read 2–3, 8–9, 14–15 and 20–21, one pair in
			// each of the first four six-wide blocks.
			GameObject Guard_01 = Instantiate(Prefab_Enemy, new Vector3 (Stage_08_Enemy [2], Stage_08_Enemy [3], 0.0f), Quaternion.identity);
			GameObject Guard_02 = Instantiate(Prefab_Enemy, new Vector3 (Stage_08_Enemy [8], Stage_08_Enemy [9], 0.0f), Quaternion.identity);
			GameObject Guard_03 = Instantiate(Prefab_Enemy, new Vector3 (Stage_08_Enemy [14], Stage_08_Enemy [15], 0.0f), Quaternion.identity);
			GameObject Guard_04 = Instantiate(Prefab_Enemy, new Vector3 (Stage_08_Enemy [20], Stage_08_Enemy [21], 0.0f), Quaternion.identity);

			Guard_01.name = "Guard_01";
			Guard_02.name = "Guard_02";
			Guard_03.name = "Guard_03";
			Guard_04.name = "Guard_04";
		}
		else if(GameLevel == "Hard")
		{
			// Hard uses offset 4. For example, Guard_04 in slot 3 reads 6*3+4 = 22 and 23.
			GameObject Guard_01 = Instantiate(Prefab_Enemy, new Vector3 (Stage_08_Enemy [4], Stage_08_Enemy [5], 0.0f), Quaternion.identity);
			GameObject Guard_02 = Instantiate(Prefab_Enemy, new Vector3 (Stage_08_Enemy [10], Stage_08_Enemy [11], 0.0f), Quaternion.identity);
			GameObject Guard_03 = Instantiate(Prefab_Enemy, new Vector3 (Stage_08_Enemy [16], Stage_08_Enemy [17], 0.0f), Quaternion.identity);
			GameObject Guard_04 = Instantiate(Prefab_Enemy, new Vector3 (Stage_08_Enemy [22], Stage_08_Enemy [23], 0.0f), Quaternion.identity);

			// These three read the consecutive pairs 28–29, 30–31 and 32–33. Only 28–29 equals
			// 6*4+4, so Guard_06 and Guard_07 do not follow the six-wide block pattern. On Hard
			// the array needs at least 34 entries. If it is shorter, indexing throws, and the
			// guards created above stay in the scene unnamed.
			GameObject Guard_05 = Instantiate(Prefab_Enemy, new Vector3 (Stage_08_Enemy [28], Stage_08_Enemy [29], 0.0f), Quaternion.identity);
			GameObject Guard_06 = Instantiate(Prefab_Enemy, new Vector3 (Stage_08_Enemy [30], Stage_08_Enemy [31], 0.0f), Quaternion.identity);
			GameObject Guard_07 = Instantiate(Prefab_Enemy, new Vector3 (Stage_08_Enemy [32], Stage_08_Enemy [33], 0.0f), Quaternion.identity);

			Guard_01.name = "Guard_01";
			Guard_02.name = "Guard_02";
			Guard_03.name = "Guard_03";
			Guard_04.name = "Guard_04";
			Guard_05.name = "Guard_05";
			Guard_06.name = "Guard_06";
			Guard_07.name = "Guard_07";
		}
	}


	// STAGE 09
	public void Stage_09_Enemys()
	{
		// Stage 09 spawns the same two agents on every difficulty. Only their positions change,
		// taken from offsets 0, 2 or 4 of slots 0 and 1, so the array needs at least 12 entries.
		if (GameLevel == "Easy")
		{
			// Easy reads slot 0 at 0–1 and slot 1 at 6+0 = 6 and 7.
			GameObject Agent_01 = Instantiate(Prefab_Enemy, new Vector3 (Stage_09_Enemy [0], Stage_09_Enemy [1], 0.0f), Quaternion.identity);
			GameObject Agent_02 = Instantiate(Prefab_Enemy, new Vector3 (Stage_09_Enemy [6], Stage_09_Enemy [7], 0.0f), Quaternion.identity);

			Agent_01.name = "Agent_01";
			Agent_02.name = "Agent_02";
		}
		else if(GameLevel == "Normal")
		{
			GameObject Agent_01 = Instantiate(Prefab_Enemy, new Vector3 (Stage_09_Enemy [2], Stage_09_Enemy [3], 0.0f), Quaternion.identity);
			GameObject Agent_02 = Instantiate(Prefab_Enemy, new Vector3 (Stage_09_Enemy [8], Stage_09_Enemy [9], 0.0f), Quaternion.identity);

			Agent_01.name = "Agent_01";
			Agent_02.name = "Agent_02";
		}
		else if(GameLevel == "Hard")
		{
			GameObject Agent_01 = Instantiate(Prefab_Enemy, new Vector3 (Stage_09_Enemy [4], Stage_09_Enemy [5], 0.0f), Quaternion.identity);
			GameObject Agent_02 = Instantiate(Prefab_Enemy, new Vector3 (Stage_09_Enemy [10], Stage_09_Enemy [11], 0.0f), Quaternion.identity);

			Agent_01.name = "Agent_01";
			Agent_02.name = "Agent_02";
		}
	}


	// STAGE 10
	public void Stage_10_Enemys()
	{
		// Stage 10 drops enemies on Easy rather than moving them. Normal and Hard each spawn four
		// agents.
		if (GameLevel == "Easy")
		{
			// Only slots 1 and 3 are used here, at 6–7 and 18–19. The names keep their slot
			// numbers, so this level has an Agent_02 and an Agent_04 but no Agent_01 or Agent_03.
			GameObject Agent_02 = Instantiate(Prefab_Enemy, new Vector3 (Stage_10_Enemy [6], Stage_10_Enemy [7], 0.0f), Quaternion.identity);
			GameObject Agent_04 = Instantiate(Prefab_Enemy, new Vector3 (Stage_10_Enemy [18], Stage_10_Enemy [19], 0.0f), Quaternion.identity);

			Agent_02.name = "Agent_02";
			Agent_04.name = "Agent_04";
		}
		else if(GameLevel == "Normal")
		{
			GameObject Agent_01 = Instantiate(Prefab_Enemy, new Vector3 (Stage_10_Enemy [2], Stage_10_Enemy [3], 0.0f), Quaternion.identity);
			GameObject Agent_02 = Instantiate(Prefab_Enemy, new Vector3 (Stage_10_Enemy [8], Stage_10_Enemy [9], 0.0f), Quaternion.identity);
			GameObject Agent_03 = Instantiate(Prefab_Enemy, new Vector3 (Stage_10_Enemy [14], Stage_10_Enemy [15], 0.0f), Quaternion.identity);
			GameObject Agent_04 = Instantiate(Prefab_Enemy, new Vector3 (Stage_10_Enemy [20], Stage_10_Enemy [21], 0.0f), Quaternion.identity);

			Agent_01.name = "Agent_01";
			Agent_02.name = "Agent_02";
			Agent_03.name = "Agent_03";
			Agent_04.name = "Agent_04";
		}
		else if(GameLevel == "Hard")
		{
			// The last Hard read is slot 3 at 6*3+4 = 22 and 23, so this path needs at least 24
			// entries.
			GameObject Agent_01 = Instantiate(Prefab_Enemy, new Vector3 (Stage_10_Enemy [4], Stage_10_Enemy [5], 0.0f), Quaternion.identity);
			GameObject Agent_02 = Instantiate(Prefab_Enemy, new Vector3 (Stage_10_Enemy [10], Stage_10_Enemy [11], 0.0f), Quaternion.identity);
			GameObject Agent_03 = Instantiate(Prefab_Enemy, new Vector3 (Stage_10_Enemy [16], Stage_10_Enemy [17], 0.0f), Quaternion.identity);
			GameObject Agent_04 = Instantiate(Prefab_Enemy, new Vector3 (Stage_10_Enemy [22], Stage_10_Enemy [23], 0.0f), Quaternion.identity);

			Agent_01.name = "Agent_01";
			Agent_02.name = "Agent_02";
			Agent_03.name = "Agent_03";
			Agent_04.name = "Agent_04";
		}
	}


	// STAGE 11
	public void Stage_11_Enemys()
	{
		// Stage 11 spawns three police in slots 0 to 2 on every difficulty, so the array needs at
		// least 18 entries for Hard.
		if (GameLevel == "Easy")
		{
			// Easy reads 0–1, 6–7 and 12–13, the first pair of each block.
			GameObject Police_01 = Instantiate(Prefab_Enemy, new Vector3 (Stage_11_Enemy [0], Stage_11_Enemy [1], 0.0f), Quaternion.identity);
			GameObject Police_02 = Instantiate(Prefab_Enemy, new Vector3 (Stage_11_Enemy [6], Stage_11_Enemy [7], 0.0f), Quaternion.identity);
			GameObject Police_03 = Instantiate(Prefab_Enemy, new Vector3 (Stage_11_Enemy [12], Stage_11_Enemy [13], 0.0f), Quaternion.identity);

			Police_01.name = "Police_01";
			Police_02.name = "Police_02";
			Police_03.name = "Police_03";
		}
		else if(GameLevel == "Normal")
		{
			GameObject Police_01 = Instantiate(Prefab_Enemy, new Vector3 (Stage_11_Enemy [2], Stage_11_Enemy [3], 0.0f), Quaternion.identity);
			GameObject Police_02 = Instantiate(Prefab_Enemy, new Vector3 (Stage_11_Enemy [8], Stage_11_Enemy [9], 0.0f), Quaternion.identity);
			GameObject Police_03 = Instantiate(Prefab_Enemy, new Vector3 (Stage_11_Enemy [14], Stage_11_Enemy [15], 0.0f), Quaternion.identity);

			Police_01.name = "Police_01";
			Police_02.name = "Police_02";
			Police_03.name = "Police_03";
		}
		else if(GameLevel == "Hard")
		{
			GameObject Police_01 = Instantiate(Prefab_Enemy, new Vector3 (Stage_11_Enemy [4], Stage_11_Enemy [5], 0.0f), Quaternion.identity);
			GameObject Police_02 = Instantiate(Prefab_Enemy, new Vector3 (Stage_11_Enemy [10], Stage_11_Enemy [11], 0.0f), Quaternion.identity);
			GameObject Police_03 = Instantiate(Prefab_Enemy, new Vector3 (Stage_11_Enemy [16], Stage_11_Enemy [17], 0.0f), Quaternion.identity);

			Police_01.name = "Police_01";
			Police_02.name = "Police_02";
			Police_03.name = "Police_03";
		}
	}


	// STAGE 12
	public void Stage_12_Enemys()
	{
		// Stage 12 mixes two name families from one prefab. The names are the only thing that
		// tells a police spawn from a soldier spawn in this method.
		if (GameLevel == "Easy")
		{
			GameObject Police_01 = Instantiate(Prefab_Enemy, new Vector3 (Stage_12_Enemy [0], Stage_12_Enemy [1], 0.0f), Quaternion.identity);
			GameObject Police_02 = Instantiate(Prefab_Enemy, new Vector3 (Stage_12_Enemy [6], Stage_12_Enemy [7], 0.0f), Quaternion.identity);
			// Soldier_02 comes from slot 3 (18–19). Slot 2, Soldier_01, is left out on Easy, so
			// Easy spawns three enemies against four on the harder levels.
			GameObject Soldier_02 = Instantiate(Prefab_Enemy, new Vector3 (Stage_12_Enemy [18], Stage_12_Enemy [19], 0.0f), Quaternion.identity);

			Police_01.name = "Police_01";
			Police_02.name = "Police_02";
			Soldier_02.name = "Soldier_02";
		}
		else if(GameLevel == "Normal")
		{
			GameObject Police_01 = Instantiate(Prefab_Enemy, new Vector3 (Stage_12_Enemy [2], Stage_12_Enemy [3], 0.0f), Quaternion.identity);
			GameObject Police_02 = Instantiate(Prefab_Enemy, new Vector3 (Stage_12_Enemy [8], Stage_12_Enemy [9], 0.0f), Quaternion.identity);
			// Soldier_01 is slot 2, so Normal reads 6*2+2 = 14 and 15.
			GameObject Soldier_01 = Instantiate(Prefab_Enemy, new Vector3 (Stage_12_Enemy [14], Stage_12_Enemy [15], 0.0f), Quaternion.identity);
			GameObject Soldier_02 = Instantiate(Prefab_Enemy, new Vector3 (Stage_12_Enemy [20], Stage_12_Enemy [21], 0.0f), Quaternion.identity);

			Police_01.name = "Police_01";
			Police_02.name = "Police_02";
			Soldier_01.name = "Soldier_01";
			Soldier_02.name = "Soldier_02";
		}
		else if(GameLevel == "Hard")
		{
			GameObject Police_01 = Instantiate(Prefab_Enemy, new Vector3 (Stage_12_Enemy [4], Stage_12_Enemy [5], 0.0f), Quaternion.identity);
			GameObject Police_02 = Instantiate(Prefab_Enemy, new Vector3 (Stage_12_Enemy [10], Stage_12_Enemy [11], 0.0f), Quaternion.identity);
			GameObject Soldier_01 = Instantiate(Prefab_Enemy, new Vector3 (Stage_12_Enemy [16], Stage_12_Enemy [17], 0.0f), Quaternion.identity);
			// The last Hard pair is 22–23, so Hard needs at least 24 entries.
			GameObject Soldier_02 = Instantiate(Prefab_Enemy, new Vector3 (Stage_12_Enemy [22], Stage_12_Enemy [23], 0.0f), Quaternion.identity);

			Police_01.name = "Police_01";
			Police_02.name = "Police_02";
			Soldier_01.name = "Soldier_01";
			Soldier_02.name = "Soldier_02";
		}
	}


	// STAGE 13
	public void Stage_13_Enemys()
	{
		// Stage 13 has five slots: Police_01 to Police_03 in slots 0 to 2, and Soldier_01 and
		// Soldier_02 in slots 3 and 4.
		if (GameLevel == "Easy")
		{
			// Easy leaves out slot 0, Police_01. It starts at slot 1 (6–7) and ends with
			// Soldier_02 in slot 4 at 24–25, giving four enemies.
			GameObject Police_02 = Instantiate(Prefab_Enemy, new Vector3 (Stage_13_Enemy [6], Stage_13_Enemy [7], 0.0f), Quaternion.identity);
			GameObject Police_03 = Instantiate(Prefab_Enemy, new Vector3 (Stage_13_Enemy [12], Stage_13_Enemy [13], 0.0f), Quaternion.identity);
			GameObject Soldier_01 = Instantiate(Prefab_Enemy, new Vector3 (Stage_13_Enemy [18], Stage_13_Enemy [19], 0.0f), Quaternion.identity);
			GameObject Soldier_02 = Instantiate(Prefab_Enemy, new Vector3 (Stage_13_Enemy [24], Stage_13_Enemy [25], 0.0f), Quaternion.identity);

			Police_02.name = "Police_02";
			Police_03.name = "Police_03";
			Soldier_01.name = "Soldier_01";
			Soldier_02.name = "Soldier_02";
		}
		else if(GameLevel == "Normal")
		{
			// Normal spawns all five slots at offset 2, from 2–3 up to 26–27.
			GameObject Police_01 = Instantiate(Prefab_Enemy, new Vector3 (Stage_13_Enemy [2], Stage_13_Enemy [3], 0.0f), Quaternion.identity);
			GameObject Police_02 = Instantiate(Prefab_Enemy, new Vector3 (Stage_13_Enemy [8], Stage_13_Enemy [9], 0.0f), Quaternion.identity);
			GameObject Police_03 = Instantiate(Prefab_Enemy, new Vector3 (Stage_13_Enemy [14], Stage_13_Enemy [15], 0.0f), Quaternion.identity);
			GameObject Soldier_01 = Instantiate(Prefab_Enemy, new Vector3 (Stage_13_Enemy [20], Stage_13_Enemy [21], 0.0f), Quaternion.identity);
			GameObject Soldier_02 = Instantiate(Prefab_Enemy, new Vector3 (Stage_13_Enemy [26], Stage_13_Enemy [27], 0.0f), Quaternion.identity);

			Police_01.name = "Police_01";
			Police_02.name = "Police_02";
			Police_03.name = "Police_03";
			Soldier_01.name = "Soldier_01";
			Soldier_02.name = "Soldier_02";
		}
		else if(GameLevel == "Hard")
		{
			GameObject Police_01 = Instantiate(Prefab_Enemy, new Vector3 (Stage_13_Enemy [4], Stage_13_Enemy [5], 0.0f), Quaternion.identity);
			GameObject Police_02 = Instantiate(Prefab_Enemy, new Vector3 (Stage_13_Enemy [10], Stage_13_Enemy [11], 0.0f), Quaternion.identity);
			GameObject Police_03 = Instantiate(Prefab_Enemy, new Vector3 (Stage_13_Enemy [16], Stage_13_Enemy [17], 0.0f), Quaternion.identity);
			GameObject Soldier_01 = Instantiate(Prefab_Enemy, new Vector3 (Stage_13_Enemy [22], Stage_13_Enemy [23], 0.0f), Quaternion.identity);
			// Slot 4 at offset 4 reads 28 and 29, so Hard needs at least 30 entries.
			GameObject Soldier_02 = Instantiate(Prefab_Enemy, new Vector3 (Stage_13_Enemy [28], Stage_13_Enemy [29], 0.0f), Quaternion.identity);

			Police_01.name = "Police_01";
			Police_02.name = "Police_02";
			Police_03.name = "Police_03";
			Soldier_01.name = "Soldier_01";
			Soldier_02.name = "Soldier_02";
		}
	}


	// STAGE 14
	public void Stage_14_Enemys()
	{
		// Stage 14 has three name families and five slots: police in 0–1, Guard_01 in 2, and
		// agents in 3–4.
		if (GameLevel == "Easy")
		{
			GameObject Police_01 = Instantiate(Prefab_Enemy, new Vector3 (Stage_14_Enemy [0], Stage_14_Enemy [1], 0.0f), Quaternion.identity);
			GameObject Police_02 = Instantiate(Prefab_Enemy, new Vector3 (Stage_14_Enemy [6], Stage_14_Enemy [7], 0.0f), Quaternion.identity);
			// Easy spawns slots 0, 1 and 3. Agent_01 reads 6*3+0 = 18 and 19, while Guard_01 and
			// Agent_02 do not appear on this level.
			GameObject Agent_01 = Instantiate(Prefab_Enemy, new Vector3 (Stage_14_Enemy [18], Stage_14_Enemy [19], 0.0f), Quaternion.identity);

			Police_01.name = "Police_01";
			Police_02.name = "Police_02";
			Agent_01.name = "Agent_01";
		}
		else if(GameLevel == "Normal")
		{
			GameObject Police_01 = Instantiate(Prefab_Enemy, new Vector3 (Stage_14_Enemy [2], Stage_14_Enemy [3], 0.0f), Quaternion.identity);
			// This call is split over two lines but is the same as the others: Police_02 in slot 1
			// at offset 2, reading 8 and 9.
			GameObject Police_02 = Instantiate(
				Prefab_Enemy, new Vector3 (Stage_14_Enemy [8], Stage_14_Enemy [9], 0.0f), Quaternion.identity);
			// Guard_01 is slot 2, so Normal reads 14–15, and Hard reads 16–17 further down.
			GameObject Guard_01 = Instantiate(Prefab_Enemy, new Vector3 (Stage_14_Enemy [14], Stage_14_Enemy [15], 0.0f), Quaternion.identity);
			GameObject Agent_01 = Instantiate(Prefab_Enemy, new Vector3 (Stage_14_Enemy [20], Stage_14_Enemy [21], 0.0f), Quaternion.identity);
			// Agent_02 is slot 4 at offset 2, reading 26–27. This is the highest index on Normal,
			// so that level needs at least 28 entries.
			GameObject Agent_02 = Instantiate(Prefab_Enemy, new Vector3 (Stage_14_Enemy [26], Stage_14_Enemy [27], 0.0f), Quaternion.identity);

			Police_01.name = "Police_01";
			Police_02.name = "Police_02";
			Guard_01.name = "Guard_01";
			Agent_01.name = "Agent_01";
			Agent_02.name = "Agent_02";
		}
		else if(GameLevel == "Hard")
		{
			GameObject Police_01 = Instantiate(Prefab_Enemy, new Vector3 (Stage_14_Enemy [4], Stage_14_Enemy [5], 0.0f), Quaternion.identity);
			GameObject Police_02 = Instantiate(Prefab_Enemy, new Vector3 (Stage_14_Enemy [10], Stage_14_Enemy [11], 0.0f), Quaternion.identity);
			GameObject Guard_01 = Instantiate(Prefab_Enemy, new Vector3 (Stage_14_Enemy [16], Stage_14_Enemy [17], 0.0f), Quaternion.identity);
			GameObject Agent_01 = Instantiate(Prefab_Enemy, new Vector3 (Stage_14_Enemy [22], Stage_14_Enemy [23], 0.0f), Quaternion.identity);
			// Slot 4 at offset 4 reads 28 and 29, so Hard needs at least 30 entries.
			GameObject Agent_02 = Instantiate(Prefab_Enemy, new Vector3 (Stage_14_Enemy [28], Stage_14_Enemy [29], 0.0f), Quaternion.identity);

			Police_01.name = "Police_01";
			Police_02.name = "Police_02";
			Guard_01.name = "Guard_01";
			Agent_01.name = "Agent_01";
			Agent_02.name = "Agent_02";
		}
	}


	// STAGE 15
	public void Stage_15_Enemys()
	{
		// Stage 15 has five slots: Soldier_01 and Soldier_02 in 0–1, Huntress_01 in 2, and the
		// agents in 3–4.
		if (GameLevel == "Easy")
		{
			// Easy skips slot 1, Soldier_02. The reads are 0–1, then 12–13 for Huntress_01, then
			// 18–19 and 24–25 for the agents, giving four enemies.
			GameObject Soldier_01 = Instantiate(Prefab_Enemy, new Vector3 (Stage_15_Enemy [0], Stage_15_Enemy [1], 0.0f), Quaternion.identity);
			GameObject Huntress_01 = Instantiate(Prefab_Enemy, new Vector3 (Stage_15_Enemy [12], Stage_15_Enemy [13], 0.0f), Quaternion.identity);
			GameObject Agent_01 = Instantiate(Prefab_Enemy, new Vector3 (Stage_15_Enemy [18], Stage_15_Enemy [19], 0.0f), Quaternion.identity);
			GameObject Agent_02 = Instantiate(Prefab_Enemy, new Vector3 (Stage_15_Enemy [24], Stage_15_Enemy [25], 0.0f), Quaternion.identity);

			Soldier_01.name = "Soldier_01";
			Huntress_01.name = "Huntress_01";
			Agent_01.name = "Agent_01";
			Agent_02.name = "Agent_02";
		}
		else if(GameLevel == "Normal")
		{
			// Normal fills all five slots at offset 2. For example, Huntress_01 reads 6*2+2 = 14
			// and 15.
			GameObject Soldier_01 = Instantiate(Prefab_Enemy, new Vector3 (Stage_15_Enemy [2], Stage_15_Enemy [3], 0.0f), Quaternion.identity);
			GameObject Soldier_02 = Instantiate(Prefab_Enemy, new Vector3 (Stage_15_Enemy [8], Stage_15_Enemy [9], 0.0f), Quaternion.identity);
			GameObject Huntress_01 = Instantiate(Prefab_Enemy, new Vector3 (Stage_15_Enemy [14], Stage_15_Enemy [15], 0.0f), Quaternion.identity);
			GameObject Agent_01 = Instantiate(Prefab_Enemy, new Vector3 (Stage_15_Enemy [20], Stage_15_Enemy [21], 0.0f), Quaternion.identity);
			GameObject Agent_02 = Instantiate(Prefab_Enemy, new Vector3 (Stage_15_Enemy [26], Stage_15_Enemy [27], 0.0f), Quaternion.identity);

			Soldier_01.name = "Soldier_01";
			Soldier_02.name = "Soldier_02";
			Huntress_01.name = "Huntress_01";
			Agent_01.name = "Agent_01";
			Agent_02.name = "Agent_02";
		}
		else if(GameLevel == "Hard")
		{
			// Hard fills all five slots at offset 4, from 4–5 up to 28–29.
			GameObject Soldier_01 = Instantiate(Prefab_Enemy, new Vector3 (Stage_15_Enemy [4], Stage_15_Enemy [5], 0.0f), Quaternion.identity);
			GameObject Soldier_02 = Instantiate(Prefab_Enemy, new Vector3 (Stage_15_Enemy [10], Stage_15_Enemy [11], 0.0f), Quaternion.identity);
			GameObject Huntress_01 = Instantiate(Prefab_Enemy, new Vector3 (Stage_15_Enemy [16], Stage_15_Enemy [17], 0.0f), Quaternion.identity);
			GameObject Agent_01 = Instantiate(Prefab_Enemy, new Vector3 (Stage_15_Enemy [22], Stage_15_Enemy [23], 0.0f), Quaternion.identity);
			// This is the highest index read in the stage, so Hard needs at least 30 entries. A
			// shorter array throws here and leaves the four enemies above unnamed.
			GameObject Agent_02 = Instantiate(Prefab_Enemy, new Vector3 (Stage_15_Enemy [28], Stage_15_Enemy [29], 0.0f), Quaternion.identity);

			Soldier_01.name = "Soldier_01";
			Soldier_02.name = "Soldier_02";
			Huntress_01.name = "Huntress_01";
			Agent_01.name = "Agent_01";
			Agent_02.name = "Agent_02";
		}
	}
}
