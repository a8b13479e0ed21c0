/*
 * Spawns the item prefabs for three stages, one method per stage (Stage_05_Items, Stage_06_Items,
 * Stage_07_Items), each reading flat coordinate arrays where element 2k is x and 2k+1 is y, with
 * every object placed at z 0 and no rotation. Each method runs two independent steps. First, when
 * DFM.FreeMode_AD_ON is true, it places seven ad items at fixed pairs. Then it branches on the
 * GameLevel string to place that stage's own item type and, unless SaveManager.FreeMode_Flag is 1,
 * two more ad items. A GameLevel other than "Easy", "Normal" or "Hard" skips the second step
 * entirely.
 */
using UnityEngine;
using TUIOsharp;
using TUIOsharp.DataProcessors;
using UnityEngine.UI;
using TUIOsharp.Entities;

public partial class LevelDesign : MonoBehaviour
{
	//스테이지 별 아이템 배치
	public void Stage_05_Items()  //퀘스트4
	{
		//1. 광고 아이템 배치 - 패시브
		if (DFM.FreeMode_AD_ON == true)
		{
			// Passive ad set: seven instances, so Stage_05_Item_AD needs at least 14 entries.
			// Spawn order is not array order. The resulting mapping is AD_01 at pair 0, AD_02 at
			// pair 4, AD_03 at pair 1, AD_04 at pair 5, AD_05 at pair 3, AD_06 at pair 6 and AD_07
			// at pair 2.
			GameObject obj_Item;
			obj_Item = Instantiate(Prefab_Item_AD, new Vector3(Stage_05_Item_AD[0], Stage_05_Item_AD[1], 0), Quaternion.identity);

			GameObject obj_Item2;
			obj_Item2 = Instantiate(Prefab_Item_AD, new Vector3(Stage_05_Item_AD[8], Stage_05_Item_AD[9], 0), Quaternion.identity);

			GameObject obj_Item3;
			obj_Item3 = Instantiate(Prefab_Item_AD, new Vector3(Stage_05_Item_AD[2], Stage_05_Item_AD[3], 0), Quaternion.identity);

			GameObject obj_Item4;
			obj_Item4 = Instantiate(Prefab_Item_AD, new Vector3(Stage_05_Item_AD[10], Stage_05_Item_AD[11], 0), Quaternion.identity);

			GameObject obj_Item5;
			obj_Item5 = Instantiate(Prefab_Item_AD, new Vector3(Stage_05_Item_AD[6], Stage_05_Item_AD[7], 0), Quaternion.identity);

			GameObject obj_Item6;
			obj_Item6 = Instantiate(Prefab_Item_AD, new Vector3(Stage_05_Item_AD[12], Stage_05_Item_AD[13], 0), Quaternion.identity);

			GameObject obj_Item7;
			obj_Item7 = Instantiate(Prefab_Item_AD, new Vector3(Stage_05_Item_AD[4], Stage_05_Item_AD[5], 0), Quaternion.identity);
            #region 광고 아이템 이름 설정
            // Each name follows its variable, not its array index; for example, AD_02 sits at
            // indices 8 and 9. The per-difficulty blocks below reuse these names for the same
            // fixed pairs, so pair-to-name agreement must be kept if a pair is moved.
            obj_Item.name = "AD_01";

			obj_Item2.name = "AD_02";

			obj_Item3.name = "AD_03";

			obj_Item4.name = "AD_04";

			obj_Item5.name = "AD_05";

			obj_Item6.name = "AD_06";

			obj_Item7.name = "AD_07";
            #endregion
        }

		//2. 스피드 아이템
		if (GameLevel == "Easy")	//이지 묘창
		{
			//오브젝트 생성
			GameObject obj_Item;
			// Easy and Normal share the same three speed positions, pairs 0 to 2 (indices 0 to 5)
			// of Stage_05_Item. Only the ad items that follow differ between them.
			obj_Item = Instantiate(Prefab_Item_Speed, new Vector3(Stage_05_Item[0], Stage_05_Item[1], 0), Quaternion.identity);

			GameObject obj_Item2;
			obj_Item2 = Instantiate(Prefab_Item_Speed, new Vector3(Stage_05_Item[2], Stage_05_Item[3], 0), Quaternion.identity);

			GameObject obj_Item3;
			obj_Item3 = Instantiate(Prefab_Item_Speed, new Vector3(Stage_05_Item[4], Stage_05_Item[5], 0), Quaternion.identity);

			obj_Item.name = "Speed_01";
			obj_Item2.name = "Speed_02";
			obj_Item3.name = "Speed_03";

			//광고셋 옵션
			int AD_RandomIdx = UnityEngine.Random.Range(0, 3);

			// The random index was drawn above, before this check, so it is taken from Unity's
			// random state even in free mode. Random.Range with int arguments excludes the upper
			// bound, giving 0, 1 or 2.
			if(SaveManager.FreeMode_Flag != 1)//자유모드 아닐 때
            {
				// Ad items are skipped when SaveManager.Get_AD1 equals 5, this method's stage
				// number. The Stage_06 and Stage_07 methods compare against 6 and 7 instead.
				if (AD_RandomIdx < 3 && SaveManager.Get_AD1 != 5)
				{
					//오브젝트 생성
					GameObject obj_Item4;
					// The random index picks one of the first three ad pairs. For example,
					// AD_RandomIdx 2 reads x from element 4 and y from element 5, which is the
					// passive AD_07 position.
					obj_Item4 = Instantiate(Prefab_Item_AD, new Vector3(Stage_05_Item_AD[AD_RandomIdx * 2], Stage_05_Item_AD[AD_RandomIdx * 2 + 1], 0), Quaternion.identity);

					GameObject obj_Item5;
					// Easy's second ad item always uses pair 4 (indices 8 and 9), the same spot as
					// the passive AD_02.
					obj_Item5 = Instantiate(Prefab_Item_AD, new Vector3(Stage_05_Item_AD[8], Stage_05_Item_AD[9], 0), Quaternion.identity);

					// These names repeat AD_01 and AD_02 from the passive block. When
					// FreeMode_AD_ON is true and FreeMode_Flag is not 1, both sets exist at once
					// and the names are shared.
					obj_Item4.name = "AD_01";
					obj_Item5.name = "AD_02";
				}
			}
		}
		else if (GameLevel == "Normal")		//노말 묘창
		{
			//오브젝트 생성
			GameObject obj_Item;
			// Same three speed positions and names as Easy.
			obj_Item = Instantiate(Prefab_Item_Speed, new Vector3(Stage_05_Item[0], Stage_05_Item[1], 0), Quaternion.identity);

			GameObject obj_Item2;
			obj_Item2 = Instantiate(Prefab_Item_Speed, new Vector3(Stage_05_Item[2], Stage_05_Item[3], 0), Quaternion.identity);

			GameObject obj_Item3;
			obj_Item3 = Instantiate(Prefab_Item_Speed, new Vector3(Stage_05_Item[4], Stage_05_Item[5], 0), Quaternion.identity);

			obj_Item.name = "Speed_01";
			obj_Item2.name = "Speed_02";
			obj_Item3.name = "Speed_03";

			//광고셋 옵션
			int AD_RandomIdx = UnityEngine.Random.Range(0, 3);

			if (SaveManager.FreeMode_Flag != 1)//자유모드 아닐 때
			{
				// Same Get_AD1 check against 5 as Easy.
				if (AD_RandomIdx < 3 && SaveManager.Get_AD1 != 5)
				{
					//오브젝트 생성
					GameObject obj_Item4;
					obj_Item4 = Instantiate(Prefab_Item_AD, new Vector3(Stage_05_Item_AD[AD_RandomIdx * 2], Stage_05_Item_AD[AD_RandomIdx * 2 + 1], 0), Quaternion.identity);

					GameObject obj_Item5;
					// Normal's fixed ad uses pair 5 (indices 10 and 11) rather than Easy's pair 4.
					// The pair is then named AD_03 and AD_04, where Easy used AD_01 and AD_02.
					obj_Item5 = Instantiate(Prefab_Item_AD, new Vector3(Stage_05_Item_AD[10], Stage_05_Item_AD[11], 0), Quaternion.identity);

					obj_Item4.name = "AD_03";
					obj_Item5.name = "AD_04";
				}
			}
		}
		else if (GameLevel == "Hard")		//하드 묘창
		{
			//오브젝트 생성
			GameObject obj_Item;
			GameObject obj_Item2;

			// Hard has its own speed positions, pairs 3 and 4 (indices 6 to 9), and places two
			// items instead of three, so Stage_05_Item needs at least 10 entries.
			obj_Item = Instantiate(Prefab_Item_Speed, new Vector3(Stage_05_Item[6], Stage_05_Item[7], 0), Quaternion.identity);
			obj_Item2 = Instantiate(Prefab_Item_Speed, new Vector3(Stage_05_Item[8], Stage_05_Item[9], 0), Quaternion.identity);

			obj_Item.name = "Speed_01";
			obj_Item2.name = "Speed_02";

			//광고셋 옵션
			if (SaveManager.FreeMode_Flag != 1)//자유모드 아닐 때
			{
				// Hard draws no random index; both of its ad positions are fixed.
				if (SaveManager.Get_AD1 != 5)
				{
					//오브젝트 생성
					GameObject obj_Item3;
					// Pairs 3 and 6 (indices 6, 7 and 12, 13), named AD_05 and AD_06 to match the
					// passive block's names for those pairs.
					obj_Item3 = Instantiate(Prefab_Item_AD, new Vector3(Stage_05_Item_AD[6], Stage_05_Item_AD[7], 0), Quaternion.identity);

					GameObject obj_Item4;
					obj_Item4 = Instantiate(Prefab_Item_AD, new Vector3(Stage_05_Item_AD[12], Stage_05_Item_AD[13], 0), Quaternion.identity);

					obj_Item3.name = "AD_05";
					obj_Item4.name = "AD_06";
				}
			}
		}
	}

	/// <summary>
	/// Follows the layout of Stage_05_Items but reads the Stage_06 arrays, spawns Prefab_Item_Slow
	/// and skips the difficulty ad items when Get_AD1 is 6.
	/// </summary>
	public void Stage_06_Items()	//퀘스트5
	{
		//1. 광고 아이템 배치 - 패시브
		if (DFM.FreeMode_AD_ON == true)
		{
			GameObject obj_Item;
			// Same seven-pair passive mapping as Stage_05_Items, read from Stage_06_Item_AD, which
			// therefore needs at least 14 entries.
			obj_Item = Instantiate(Prefab_Item_AD, new Vector3(Stage_06_Item_AD[0], Stage_06_Item_AD[1], 0), Quaternion.identity);

			GameObject obj_Item2;
			obj_Item2 = Instantiate(Prefab_Item_AD, new Vector3(Stage_06_Item_AD[8], Stage_06_Item_AD[9], 0), Quaternion.identity);

			GameObject obj_Item3;
			obj_Item3 = Instantiate(Prefab_Item_AD, new Vector3(Stage_06_Item_AD[2], Stage_06_Item_AD[3], 0), Quaternion.identity);

			GameObject obj_Item4;
			obj_Item4 = Instantiate(Prefab_Item_AD, new Vector3(Stage_06_Item_AD[10], Stage_06_Item_AD[11], 0), Quaternion.identity);

			GameObject obj_Item5;
			obj_Item5 = Instantiate(Prefab_Item_AD, new Vector3(Stage_06_Item_AD[6], Stage_06_Item_AD[7], 0), Quaternion.identity);

			GameObject obj_Item6;
			obj_Item6 = Instantiate(Prefab_Item_AD, new Vector3(Stage_06_Item_AD[12], Stage_06_Item_AD[13], 0), Quaternion.identity);

            GameObject obj_Item7;
            obj_Item7 = Instantiate(Prefab_Item_AD, new Vector3(Stage_06_Item_AD[4], Stage_06_Item_AD[5], 0), Quaternion.identity);

            #region 광고 아이템 이름 설정
            obj_Item.name = "AD_01";

			obj_Item2.name = "AD_02";

			obj_Item3.name = "AD_03";

			obj_Item4.name = "AD_04";

			obj_Item5.name = "AD_05";

			obj_Item6.name = "AD_06";

            obj_Item7.name = "AD_07";
            #endregion

        }

		//2. 슬로우 아이템
		if (GameLevel == "Easy")	//이지 묘창
		{
			//오브젝트 생성
			GameObject obj_Item;
			// Easy and Normal place four slow items at pairs 0 to 3 (indices 0 to 7).
			obj_Item = Instantiate(Prefab_Item_Slow, new Vector3(Stage_06_Item[0], Stage_06_Item[1], 0), Quaternion.identity);

			GameObject obj_Item2;
			obj_Item2 = Instantiate(Prefab_Item_Slow, new Vector3(Stage_06_Item[2], Stage_06_Item[3], 0), Quaternion.identity);

			GameObject obj_Item3;
			obj_Item3 = Instantiate(Prefab_Item_Slow, new Vector3(Stage_06_Item[4], Stage_06_Item[5], 0), Quaternion.identity);

			GameObject obj_Item4;
			obj_Item4 = Instantiate(Prefab_Item_Slow, new Vector3(Stage_06_Item[6], Stage_06_Item[7], 0), Quaternion.identity);

			obj_Item.name = "Slow_01";
			obj_Item2.name = "Slow_02";
			obj_Item3.name = "Slow_03";
			obj_Item4.name = "Slow_04";

			//광고셋 옵션
			int AD_RandomIdx = UnityEngine.Random.Range(0, 3);

			// The random index above is drawn whether or not this block runs.
			if (SaveManager.FreeMode_Flag != 1)//자유모드 아닐 때
			{
				// Stage 6 compares Get_AD1 against 6.
				if (AD_RandomIdx < 3 && SaveManager.Get_AD1 != 6)
				{
					//오브젝트 생성
					GameObject obj_Item5;
					// Random pair 0, 1 or 2. For example, index 1 reads elements 2 and 3, the
					// passive AD_03 position.
					obj_Item5 = Instantiate(Prefab_Item_AD, new Vector3(Stage_06_Item_AD[AD_RandomIdx * 2], Stage_06_Item_AD[AD_RandomIdx * 2 + 1], 0), Quaternion.identity);

					GameObject obj_Item6;
					obj_Item6 = Instantiate(Prefab_Item_AD, new Vector3(Stage_06_Item_AD[8], Stage_06_Item_AD[9], 0), Quaternion.identity);

					obj_Item5.name = "AD_01";
					obj_Item6.name = "AD_02";
				}
			}
		}
		else if (GameLevel == "Normal")		//노말 묘창
		{
			//오브젝트 생성
			GameObject obj_Item;
			// Same four slow positions and names as Easy.
			obj_Item = Instantiate(Prefab_Item_Slow, new Vector3(Stage_06_Item[0], Stage_06_Item[1], 0), Quaternion.identity);

			GameObject obj_Item2;
			obj_Item2 = Instantiate(Prefab_Item_Slow, new Vector3(Stage_06_Item[2], Stage_06_Item[3], 0), Quaternion.identity);

			GameObject obj_Item3;
			obj_Item3 = Instantiate(Prefab_Item_Slow, new Vector3(Stage_06_Item[4], Stage_06_Item[5], 0), Quaternion.identity);

			GameObject obj_Item4;
			obj_Item4 = Instantiate(Prefab_Item_Slow, new Vector3(Stage_06_Item[6], Stage_06_Item[7], 0), Quaternion.identity);

			obj_Item.name = "Slow_01";
			obj_Item2.name = "Slow_02";
			obj_Item3.name = "Slow_03";
			obj_Item4.name = "Slow_04";

            // Drawn before the free-mode check, as in Easy, so it is taken even when no ad items
            // follow.
            int AD_RandomIdx = UnityEngine.Random.Range(0, 3);

			//광고셋 옵션
			if (SaveManager.FreeMode_Flag != 1)//자유모드 아닐 때
			{
				if (AD_RandomIdx < 3 && SaveManager.Get_AD1 != 6)
				{
					//오브젝트 생성
					GameObject obj_Item5;
					obj_Item5 = Instantiate(Prefab_Item_AD, new Vector3(Stage_06_Item_AD[AD_RandomIdx * 2], Stage_06_Item_AD[AD_RandomIdx * 2 + 1], 0), Quaternion.identity);

					GameObject obj_Item6;
					// Normal's fixed ad again uses pair 5 (indices 10 and 11), named AD_04 below.
					obj_Item6 = Instantiate(Prefab_Item_AD, new Vector3(Stage_06_Item_AD[10], Stage_06_Item_AD[11], 0), Quaternion.identity);

					obj_Item5.name = "AD_03";
					obj_Item6.name = "AD_04";
				}
			}
		}
		else if (GameLevel == "Hard")		//하드 묘창
		{
			//오브젝트 생성
			GameObject obj_Item;
			GameObject obj_Item2;
			GameObject obj_Item3;

			// Hard's three slow items use pairs 4 to 6 (indices 8 to 13), so Stage_06_Item needs
			// at least 14 entries.
			obj_Item = Instantiate(Prefab_Item_Slow, new Vector3(Stage_06_Item[8], Stage_06_Item[9], 0), Quaternion.identity);
			obj_Item2 = Instantiate(Prefab_Item_Slow, new Vector3(Stage_06_Item[10], Stage_06_Item[11], 0), Quaternion.identity);
			obj_Item3 = Instantiate(Prefab_Item_Slow, new Vector3(Stage_06_Item[12], Stage_06_Item[13], 0), Quaternion.identity);

			obj_Item.name = "Slow_01";
			obj_Item2.name = "Slow_02";
			obj_Item3.name = "Slow_03";

			//광고셋 옵션
			if (SaveManager.FreeMode_Flag != 1)//자유모드 아닐 때
			{
				// Hard checks only Get_AD1 and draws no random index.
				if (SaveManager.Get_AD1 != 6)
				{
					//오브젝트 생성
					GameObject obj_Item4;
					// Fixed pairs 3 and 6, named AD_05 and AD_06 as in the passive block.
					obj_Item4 = Instantiate(Prefab_Item_AD, new Vector3(Stage_06_Item_AD[6], Stage_06_Item_AD[7], 0), Quaternion.identity);

					GameObject obj_Item5;
					obj_Item5 = Instantiate(Prefab_Item_AD, new Vector3(Stage_06_Item_AD[12], Stage_06_Item_AD[13], 0), Quaternion.identity);

					obj_Item4.name = "AD_05";
					obj_Item5.name = "AD_06";
				}
			}
		}
	}

	/// <summary>
	/// Follows the layout of the two methods above but reads the Stage_07 arrays, spawns
	/// Prefab_Item_Teleport and skips the difficulty ad items when Get_AD1 is 7.
	/// </summary>
	public void Stage_07_Items()  //퀘스트6
	{
		//1. 광고 아이템 배치 - 패시브
		if (DFM.FreeMode_AD_ON == true)
		{
			GameObject obj_Item;
			// Same passive mapping again, reading Stage_07_Item_AD.
			obj_Item = Instantiate(Prefab_Item_AD, new Vector3(Stage_07_Item_AD[0], Stage_07_Item_AD[1], 0), Quaternion.identity);

			GameObject obj_Item2;
			obj_Item2 = Instantiate(Prefab_Item_AD, new Vector3(Stage_07_Item_AD[8], Stage_07_Item_AD[9], 0), Quaternion.identity);

			GameObject obj_Item3;
			obj_Item3 = Instantiate(Prefab_Item_AD, new Vector3(Stage_07_Item_AD[2], Stage_07_Item_AD[3], 0), Quaternion.identity);

			GameObject obj_Item4;
			obj_Item4 = Instantiate(Prefab_Item_AD, new Vector3(Stage_07_Item_AD[10], Stage_07_Item_AD[11], 0), Quaternion.identity);

			GameObject obj_Item5;
			obj_Item5 = Instantiate(Prefab_Item_AD, new Vector3(Stage_07_Item_AD[6], Stage_07_Item_AD[7], 0), Quaternion.identity);

			GameObject obj_Item6;
			obj_Item6 = Instantiate(Prefab_Item_AD, new Vector3(Stage_07_Item_AD[12], Stage_07_Item_AD[13], 0), Quaternion.identity);

            GameObject obj_Item7;
            obj_Item7 = Instantiate(Prefab_Item_AD, new Vector3(Stage_07_Item_AD[4], Stage_07_Item_AD[5], 0), Quaternion.identity);

            #region 광고 아이템 이름 설정
            obj_Item.name = "AD_01";

			obj_Item2.name = "AD_02";

			obj_Item3.name = "AD_03";

			obj_Item4.name = "AD_04";

			obj_Item5.name = "AD_05";

			obj_Item6.name = "AD_06";

            obj_Item7.name = "AD_07";
            #endregion

        }

		//2. 텔레포트 아이템
		if (GameLevel == "Easy")	//이지 묘창
		{
			//오브젝트 생성
			GameObject obj_Item;
			// Easy and Normal place four teleport items at pairs 0 to 3 (indices 0 to 7).
			obj_Item = Instantiate(Prefab_Item_Teleport, new Vector3(Stage_07_Item[0], Stage_07_Item[1], 0), Quaternion.identity);

			GameObject obj_Item2;
			obj_Item2 = Instantiate(Prefab_Item_Teleport, new Vector3(Stage_07_Item[2], Stage_07_Item[3], 0), Quaternion.identity);

			GameObject obj_Item3;
			obj_Item3 = Instantiate(Prefab_Item_Teleport, new Vector3(Stage_07_Item[4], Stage_07_Item[5], 0), Quaternion.identity);

			GameObject obj_Item4;
			obj_Item4 = Instantiate(Prefab_Item_Teleport, new Vector3(Stage_07_Item[6], Stage_07_Item[7], 0), Quaternion.identity);

			// The same Teleport_01 to Teleport_04 names are used on every difficulty.
			obj_Item.name = "Teleport_01";
			obj_Item2.name = "Teleport_02";
			obj_Item3.name = "Teleport_03";
			obj_Item4.name = "Teleport_04";

			//광고셋 옵션
			int AD_RandomIdx = UnityEngine.Random.Range(0, 3);

			if (SaveManager.FreeMode_Flag != 1)//자유모드 아닐 때
			{
				// Stage 7 compares Get_AD1 against 7.
				if (AD_RandomIdx < 3 && SaveManager.Get_AD1 != 7)
				{
					//오브젝트 생성
					GameObject obj_Item5;
					// For example, AD_RandomIdx 0 reads elements 0 and 1, the same spot as the
					// passive AD_01.
					obj_Item5 = Instantiate(Prefab_Item_AD, new Vector3(Stage_07_Item_AD[AD_RandomIdx * 2], Stage_07_Item_AD[AD_RandomIdx * 2 + 1], 0), Quaternion.identity);

					GameObject obj_Item6;
					// Easy's fixed ad uses pair 4 (indices 8 and 9).
					obj_Item6 = Instantiate(Prefab_Item_AD, new Vector3(Stage_07_Item_AD[8], Stage_07_Item_AD[9], 0), Quaternion.identity);

					obj_Item5.name = "AD_01";
					obj_Item6.name = "AD_02";
				}
			}
		}
		else if (GameLevel == "Normal")		//노말 묘창
		{
			//오브젝트 생성
			GameObject obj_Item;
			// Same four teleport positions as Easy.
			obj_Item = Instantiate(Prefab_Item_Teleport, new Vector3(Stage_07_Item[0], Stage_07_Item[1], 0), Quaternion.identity);

			GameObject obj_Item2;
			obj_Item2 = Instantiate(Prefab_Item_Teleport, new Vector3(Stage_07_Item[2], Stage_07_Item[3], 0), Quaternion.identity);

			GameObject obj_Item3;
			obj_Item3 = Instantiate(Prefab_Item_Teleport, new Vector3(Stage_07_Item[4], Stage_07_Item[5], 0), Quaternion.identity);

			GameObject obj_Item4;
			obj_Item4 = Instantiate(Prefab_Item_Teleport, new Vector3(Stage_07_Item[6], Stage_07_Item[7], 0), Quaternion.identity);

			obj_Item.name = "Teleport_01";
			obj_Item2.name = "Teleport_02";
			obj_Item3.name = "Teleport_03";
			obj_Item4.name = "Teleport_04";

            // Drawn even when the ad block below is skipped.
            int AD_RandomIdx = UnityEngine.Random.Range(0, 3);

			//광고셋 옵션
			if (SaveManager.FreeMode_Flag != 1)//자유모드 아닐 때
			{
				if (AD_RandomIdx < 3 && SaveManager.Get_AD1 != 7)
				{
					//오브젝트 생성
					GameObject obj_Item5;
					obj_Item5 = Instantiate(Prefab_Item_AD, new Vector3(Stage_07_Item_AD[AD_RandomIdx * 2], Stage_07_Item_AD[AD_RandomIdx * 2 + 1], 0), Quaternion.identity);

					GameObject obj_Item6;
					// Normal's fixed ad uses pair 5 (indices 10 and 11).
					obj_Item6 = Instantiate(Prefab_Item_AD, new Vector3(Stage_07_Item_AD[10], Stage_07_Item_AD[11], 0), Quaternion.identity);

					obj_Item5.name = "AD_03";
					obj_Item6.name = "AD_04";
				}
			}
		}
		else if (GameLevel == "Hard")		//하드 묘창
		{
			//오브젝트 생성
			GameObject obj_Item;
			GameObject obj_Item2;
			GameObject obj_Item3;
			GameObject obj_Item4;

			// Hard places its four teleports at pairs 4 to 7 (indices 8 to 15), so Stage_07_Item
			// needs at least 16 entries.
			obj_Item = Instantiate(Prefab_Item_Teleport, new Vector3(Stage_07_Item[8], Stage_07_Item[9], 0), Quaternion.identity);
			obj_Item2 = Instantiate(Prefab_Item_Teleport, new Vector3(Stage_07_Item[10], Stage_07_Item[11], 0), Quaternion.identity);
			obj_Item3 = Instantiate(Prefab_Item_Teleport, new Vector3(Stage_07_Item[12], Stage_07_Item[13], 0), Quaternion.identity);
			obj_Item4 = Instantiate(Prefab_Item_Teleport, new Vector3(Stage_07_Item[14], Stage_07_Item[15], 0), Quaternion.identity);

			obj_Item.name = "Teleport_01";
			obj_Item2.name = "Teleport_02";
			obj_Item3.name = "Teleport_03";
			obj_Item4.name = "Teleport_04";

			//광고셋 옵션
			if (SaveManager.FreeMode_Flag != 1)//자유모드 아닐 때
			{
				// No random draw on Hard; both ad positions are fixed.
				if (SaveManager.Get_AD1 != 7)
				{
					//오브젝트 생성
					GameObject obj_Item5;
					// Pairs 3 and 6 of Stage_07_Item_AD, named AD_05 and AD_06 as in the passive
					// block.
					obj_Item5 = Instantiate(Prefab_Item_AD, new Vector3(Stage_07_Item_AD[6], Stage_07_Item_AD[7], 0), Quaternion.identity);

					GameObject obj_Item6;
					obj_Item6 = Instantiate(Prefab_Item_AD, new Vector3(Stage_07_Item_AD[12], Stage_07_Item_AD[13], 0), Quaternion.identity);

					obj_Item5.name = "AD_05";
					obj_Item6.name = "AD_06";
				}
			}
		}
	}
}
