/*
 * Holds tuning and stage-start data for a Unity component and exposes it through public fields.
 * Start finds a DebugFlagManager and loads the enemy and item prefabs from Resources.
 * GameLevelParam fills the three-entry tuning arrays for each enemy suffix group.
 * GameLevel_Setting stores a level string taken from SaveManager. A Stage_XX_Setting call then
 * copies that stage's player, camera, key, time, exit, barrier and key-type values into the fields
 * below. GameLevel_Setting has to run before any Stage_XX_Setting, because each of those methods
 * branches on the string it stores.
 */
using System;
using UnityEngine;



public partial class LevelDesign : MonoBehaviour {


    /* ------------------------------                             */
    // INSPECTOR SCRIPT

    private DebugFlagManager DFM;

    /// <summary>
    /// Set in Start from the Resources path Prefab/Enemy; it stays null until Start has run, or if
    /// no asset exists at that path.
    /// </summary>
    private GameObject Prefab_Enemy;

    /// <summary>
    /// The seven item prefabs are loaded in Start from paths under Prefab/Item, one per field, and
    /// are null before Start runs.
    /// </summary>
    private GameObject Prefab_Item_Amplifier;
    private GameObject Prefab_Item_Slow;
    private GameObject Prefab_Item_Speed;
    private GameObject Prefab_Item_Stamina;
    private GameObject Prefab_Item_Teleport;
    private GameObject Prefab_Item_Terror;
    private GameObject Prefab_Item_AD;



    /// <summary>
    /// Each tuning array is public, so Unity serializes it and shows it in the Inspector, but
    /// GameLevelParam replaces it with a new three-entry array whenever it runs; Inspector edits
    /// only last until that call.
    /// </summary>
    public float[] MoveWalk_AG;
    public float[] MoveRun__AG;
    /// <summary>
    /// For the _AG group GameLevelParam sets 16, 18 and 28, the only group whose last step is
    /// larger than its first.
    /// </summary>
    public float[] PlayerFoundTimerValue_AG;

    // 0 : 索敵 / 1 : 追跡
    public int[] Eyesight_Front_AG;
    /// <summary>
    /// The Back1 and Back2 arrays get separate values per group; for _AG they are 48, 48, 64 and
    /// 32, 32, 48, so Back2 never exceeds Back1 here.
    /// </summary>
    public int[] Eyesight_Back1_AG;
    public int[] Eyesight_Back2_AG;
    public int[] Eyesight_LR_AG;

    /// <summary>
    /// The Chase arrays are a separate set from the Eyesight arrays above and are filled in the
    /// same GameLevelParam pass.
    /// </summary>
    public int[] EyesightChase_Front_AG;
    public int[] EyesightChase_Back_AG;
    public int[] EyesightChase_LR_AG;




    /* ------------------------------                             */

    public float[] MoveWalk_GU;
    /// <summary>
    /// In every group the run array falls or holds across its three entries while the walk array
    /// stays constant; for _GU run goes 25, 24, 22 against a flat 32.
    /// </summary>
    public float[] MoveRun__GU;
    public float[] PlayerFoundTimerValue_GU;

    // 0 : 索敵 / 1 : 追跡
    public int[] Eyesight_Front_GU;
    public int[] Eyesight_Back1_GU;
    public int[] Eyesight_Back2_GU;
    public int[] Eyesight_LR_GU;

    public int[] EyesightChase_Front_GU;
    public int[] EyesightChase_Back_GU;
    public int[] EyesightChase_LR_GU;





    /* ------------------------------                             */

    public float[] MoveWalk_HU;
    public float[] MoveRun__HU;
    public float[] PlayerFoundTimerValue_HU;

    /// <summary>
    /// Only the _HU group has these timer arrays; GameLevelParam sets Psychic_Timer_HU to 1.5 in
    /// all three entries.
    /// </summary>
    public float[] Psychic_Timer_HU;
    public float[] Next_Psychic_Timer_HU;
    public float[] Huntress_MoveAgain_Timer_HU;

    /// <summary>
    /// The X and Y arrays for _HU differ: X is 64, 80, 80 and Y is 80, 96, 112.
    /// </summary>
    public float[] PsychicChanceDistanceX_HU;
    public float[] PsychicChanceDistanceY_HU;

    // 0 : 索敵 / 1 : 追跡
    public int[] Eyesight_Front_HU;
    public int[] Eyesight_Back1_HU;
    public int[] Eyesight_Back2_HU;
    public int[] Eyesight_LR_HU;

    public int[] EyesightChase_Front_HU;
    public int[] EyesightChase_Back_HU;
    public int[] EyesightChase_LR_HU;





    /* ------------------------------                             */

    public float[] MoveWalk_PO;
    public float[] MoveRun__PO;
    public float[] PlayerFoundTimerValue_PO;

    // 0 : 索敵 / 1 : 追跡
    public int[] Eyesight_Front_PO;
    public int[] Eyesight_Back1_PO;
    public int[] Eyesight_Back2_PO;
    public int[] Eyesight_LR_PO;

    public int[] EyesightChase_Front_PO;
    public int[] EyesightChase_Back_PO;
    public int[] EyesightChase_LR_PO;




    /* ------------------------------                             */

    public float[] MoveWalk_SO;
    public float[] MoveRun__SO;
    public float[] PlayerFoundTimerValue_SO;

    /// <summary>
    /// Only the _SO group has this array, and all three of its entries are 2.2.
    /// </summary>
    public float[] HokakuTimer_SO;

    /// <summary>
    /// Bullet_Speed_SO rises 1.25, 1.9, 2.2 while Bullet_Timer_SO stays at 3.0 in every entry.
    /// </summary>
    public float[] Bullet_Speed_SO;
    public float[] Bullet_Timer_SO;
    public float[] Next_Shoot_Timer_SO;
    public float[] Soldier_MoveAgain_Timer_SO;

    /// <summary>
    /// For _SO the X and Y arrays are given identical values, 160, 208 and 256, so both axes use
    /// the same range.
    /// </summary>
    public float[] ShootChanceDistanceX_SO;
    public float[] ShootChanceDistanceY_SO;

    // 0 : 索敵 / 1 : 追跡
    public int[] Eyesight_Front_SO;
    public int[] Eyesight_Back1_SO;
    public int[] Eyesight_Back2_SO;
    public int[] Eyesight_LR_SO;

    public int[] EyesightChase_Front_SO;
    public int[] EyesightChase_Back_SO;
    public int[] EyesightChase_LR_SO;




    /* ------------------------------                             */

    public float[] MoveWalk_WA;
    /// <summary>
    /// The _WA group gets the same shape of arrays as _GU and _PO, with no extra timers.
    /// </summary>
    public float[] MoveRun__WA;
    public float[] PlayerFoundTimerValue_WA;

    // 0 : 索敵 / 1 : 追跡
    public int[] Eyesight_Front_WA;
    public int[] Eyesight_Back1_WA;
    public int[] Eyesight_Back2_WA;
    public int[] Eyesight_LR_WA;

    public int[] EyesightChase_Front_WA;
    public int[] EyesightChase_Back_WA;
    public int[] EyesightChase_LR_WA;

    /* ------------------------------                             */
    





    /* ------------------------------                             */
    // PLAYER SCRIPT

    public Vector2 PLAYER_POS;
    /// <summary>
    /// A Vector3, unlike the other positions, because a camera position needs a z depth; every
    /// Stage_XX_Setting sets it to the player's x and y with z at -10.
    /// </summary>
    public Vector3 CAMERA_POS;
    public Vector2 EXIT_POS;
    /// <summary>
    /// Only Stage_05_Setting through Stage_10_Setting assign this. Stages 00 to 04 leave it holding
    /// whatever an earlier call or the default zero vector put there.
    /// </summary>
    public Vector2 BARRIER_POS;
    public Vector2 KEY_POS;
    /// <summary>
    /// KEY_TYPE and UI_KEY_TYPE are always copied as a matching pair of GameManager values, for
    /// example Type02 with UI_Type02.
    /// </summary>
    public int KEY_TYPE;
    public int UI_KEY_TYPE;
    /// <summary>
    /// TIME_MM and TIME_SS come from adjacent entries of a stage TIME array, the same index pair
    /// used for the player and key positions.
    /// </summary>
    public float TIME_MM;
    public float TIME_SS;



    /// <summary>
    /// Starts empty and is only set by GameLevel_Setting. The stage methods compare it against
    /// "Easy", "Normal" and "Hard" with ordinal, case-sensitive equality, so any other text matches
    /// none of them.
    /// </summary>
    private String GameLevel = String.Empty;



    /// <summary>
    /// Runs once when the component is first enabled; the prefab fields are null until then.
    /// </summary>
    void Start() {

        // FindObjectOfType returns the first active DebugFlagManager it finds, or null if the
        // scene has none, and the as cast keeps null rather than throwing.
        DFM = FindObjectOfType(typeof(DebugFlagManager)) as DebugFlagManager;

        // Resources.Load returns null for a path with no asset. Casting null to GameObject
        // succeeds, so a missing prefab shows up later as a null field rather than an error here.
        Prefab_Enemy = (GameObject)Resources.Load("Prefab/Enemy");

        Prefab_Item_Amplifier = (GameObject)Resources.Load("Prefab/Item/Amplifier");
        Prefab_Item_Slow = (GameObject)Resources.Load("Prefab/Item/Slow");
        Prefab_Item_Speed = (GameObject)Resources.Load("Prefab/Item/Speed");
        Prefab_Item_Stamina = (GameObject)Resources.Load("Prefab/Item/Stamina");
        Prefab_Item_Teleport = (GameObject)Resources.Load("Prefab/Item/Teleport");
        Prefab_Item_Terror = (GameObject)Resources.Load("Prefab/Item/Terror");
        Prefab_Item_AD = (GameObject)Resources.Load("Prefab/Item/AD");
    }

    /// <summary>
    /// Allocates fresh arrays for every tuning field on each call, so earlier references held
    /// elsewhere keep the old arrays. Calling it twice gives the same values, and it has no
    /// dependence on GameLevel.
    /// </summary>
    public void GameLevelParam() {


        /* ---------------------------------------------- Weeping Angel */

        MoveWalk_WA = new float[] { 35.0f, 35.0f, 35.0f };
        // Run values for _WA drop 26, 24, 22 while walk stays at 35 in all three entries.
        MoveRun__WA = new float[] { 26.0f, 24.0f, 22.0f };
        // Rises 5, 8, 10 across the three entries.
        PlayerFoundTimerValue_WA = new float[] { 5.0f, 8.0f, 10.0f };

        // All Eyesight and EyesightChase values in this method are whole multiples of 16; for
        // example 96, 144 and 192 are 6, 9 and 12 times 16.
        Eyesight_Front_WA 
            = new int[] { 
                96, 144, 192
            };
        EyesightChase_Front_WA = new int[] {
            16, 16, 16
        };

        Eyesight_LR_WA
            = new int[] {
                80, 112, 144
            };
        EyesightChase_LR_WA = new int[] {
            0, 16, 16
        };

        Eyesight_Back1_WA
            = new int[] {
                0, 16, 32
            };
        // new int[3] yields three zeros, so Eyesight_Back2_WA is 0, 0, 0 in every entry.
        Eyesight_Back2_WA = new int[3];
        EyesightChase_Back_WA = new int[] {
            16, 16, 16
        };




        /* ---------------------------------------------- GRUDGE */

        MoveWalk_GU     = new float[] { 32.0f, 32.0f, 32.0f };
        MoveRun__GU     = new float[] { 25.0f, 24.0f, 22.0f };
        // Rises 7, 11, 13 for _GU.
        PlayerFoundTimerValue_GU = new float[] { 7.0f, 11.0f, 13.0f };

        Eyesight_Front_GU
            = new int[] {
                112, 160, 208
            };
        EyesightChase_Front_GU = new int[] {
            16, 16, 16
        };

        Eyesight_LR_GU
            = new int[] {
                96, 128, 192
            };
        EyesightChase_LR_GU = new int[] {
            16, 16, 16
        };

        Eyesight_Back1_GU 
            = new int[] {
                16, 16, 32
            };
        // The only _GU Back2 entry above zero is the last one, 16.
        Eyesight_Back2_GU
            = new int[] {
                0, 0, 16
            };
        EyesightChase_Back_GU = new int[] {
            16, 16, 16
        };




        /* ---------------------------------------------- PROXY */

        MoveWalk_PO = new float[] { 30.0f, 30.0f, 30.0f };
        // For _PO run drops 24, 22, 21 under a constant walk of 30.
        MoveRun__PO = new float[] { 24.0f, 22.0f, 21.0f };
        PlayerFoundTimerValue_PO = new float[] { 12.0f, 14.0f, 17.0f };

        Eyesight_Front_PO
            = new int[] {
                160, 224, 288
            };
        EyesightChase_Front_PO = new int[] {
            16, 16, 16
        };

        Eyesight_LR_PO
            = new int[] {
                128, 192, 256
            };
        EyesightChase_LR_PO = new int[] {
            16, 16, 16
        };

        Eyesight_Back1_PO
            = new int[] {
                32, 32, 48
            };
        Eyesight_Back2_PO
            = new int[] {
                16, 16, 32
            };
        EyesightChase_Back_PO = new int[] {
            16, 16, 16
        };




        /* ---------------------------------------------- AG */

        MoveWalk_AG = new float[] { 28.0f, 28.0f, 28.0f };
        MoveRun__AG = new float[] { 23.0f, 21.0f, 20.0f };
        // 16, 18, 28: the third entry jumps by 10 where the first step is only 2.
        PlayerFoundTimerValue_AG = new float[] { 16.0f, 18.0f, 28.0f };

        Eyesight_Front_AG
            = new int[] {
                240, 288, 320
            };
        // Unlike the other groups, which mostly use 16, _AG front chase values grow 64, 80, 128.
        EyesightChase_Front_AG = new int[] {
            64, 80, 128
        };

        Eyesight_LR_AG
            = new int[] {
                240, 288, 320
            };
        // The first entry is 0 here, as it also is for _WA and _HU.
        EyesightChase_LR_AG = new int[] {
            0, 16, 16
        };

        Eyesight_Back1_AG
            = new int[] {
                48, 48, 64
            };
        Eyesight_Back2_AG
            = new int[] {
                32, 32, 48
            };
        EyesightChase_Back_AG = new int[] {
            16, 16, 32
        };




        /* ---------------------------------------------- SOLDIER */

        MoveWalk_SO = new float[] { 35.0f, 35.0f, 35.0f };
        // Run for _SO holds at 25 for two entries and then drops to 23.
        MoveRun__SO = new float[] { 25.0f, 25.0f, 23.0f };
        PlayerFoundTimerValue_SO = new float[] { 7.0f, 8.0f, 10.0f };// 索敵から追跡になるまでの時間 
        HokakuTimer_SO = new float[] { 2.2f, 2.2f, 2.2f }; // 見失うまでの時間

        // Bullet speed grows about 52 percent from the first to the second entry, 1.25 to 1.9, and
        // then about 16 percent to 2.2.
        Bullet_Speed_SO = new float[] { 1.25f, 1.9f, 2.2f };
        Bullet_Timer_SO = new float[] { 3.0f, 3.0f, 3.0f };

        Next_Shoot_Timer_SO = new float[] { 5.0f, 4.0f, 4.0f }; // 射撃するインターバル
        // Falls by 0.05 per entry, 2.0 to 1.95 to 1.9, the same values used for
        // Huntress_MoveAgain_Timer_HU.
        Soldier_MoveAgain_Timer_SO = new float[] { 2.0f, 1.95f, 1.9f };

        // Y is assigned before X here, but the order has no effect because each field gets its own
        // new array.
        ShootChanceDistanceY_SO = new float[] { 160.0f, 208.0f, 256.0f };
        ShootChanceDistanceX_SO = new float[] { 160.0f, 208.0f, 256.0f };

        Eyesight_Front_SO
            = new int[] {
                240, 288, 320
            };
        EyesightChase_Front_SO = new int[] {
            16, 16, 16
        };

        Eyesight_LR_SO
            = new int[] {
                224, 272, 304
            };
        EyesightChase_LR_SO = new int[] {
            16, 16, 16
        };

        Eyesight_Back1_SO
            = new int[] {
                0, 0, 16
            };
        // Three zeros, like Eyesight_Back2_WA.
        Eyesight_Back2_SO = new int[3];
        EyesightChase_Back_SO = new int[] {
            16, 16, 16
        };






        /* ---------------------------------------------- HUNTRESS */

        MoveWalk_HU = new float[] { 25.0f, 25.0f, 25.0f };
        // Walk for _HU is 25, the lowest of all groups, and run drops 23, 21, 20.
        MoveRun__HU = new float[] { 23.0f, 21.0f, 20.0f };
        PlayerFoundTimerValue_HU = new float[] { 15.0f, 17.0f, 24.0f };

        Psychic_Timer_HU = new float[] { 1.5f, 1.5f, 1.5f };
        // Falls by 0.25 per entry: 6.0, 5.75, 5.5.
        Next_Psychic_Timer_HU = new float[] { 6.0f, 5.75f, 5.5f };
        Huntress_MoveAgain_Timer_HU = new float[] { 2.0f, 1.95f, 1.9f };

        // Y widens by 16 per entry, 80 to 96 to 112, while X stops at 80 after its second entry.
        PsychicChanceDistanceY_HU = new float[] { 80.0f, 96.0f, 112.0f };
        PsychicChanceDistanceX_HU = new float[] { 64.0f, 80.0f, 80.0f };

        Eyesight_Front_HU
            = new int[] {
                256, 304, 336
            };
        EyesightChase_Front_HU = new int[] {
            16, 32, 48
        };

        Eyesight_LR_HU
            = new int[] {
                256, 304, 336
            };
        EyesightChase_LR_HU = new int[] {
            0, 16, 32
        };

        // Back1 and Back2 for _HU get identical values, 64, 80, 96.
        Eyesight_Back1_HU
            = new int[] {
                64, 80, 96
            };
        Eyesight_Back2_HU
            = new int[] {
                64, 80, 96
            };
        // Matches EyesightChase_Back_AG, 16, 16, 32.
        EyesightChase_Back_HU = new int[] {
            16, 16, 32
        };

    }




    /// <summary>
    /// Copies one of two SaveManager strings into GameLevel and must run before any
    /// Stage_XX_Setting call. Otherwise GameLevel stays at its initial value and no level branch
    /// matches.
    /// </summary>
    public void GameLevel_Setting() {

        // Only a flag value of exactly 1 selects the free-mode level. Every other value, 0 or
        // anything else, falls to the story level.
        if(SaveManager.FreeMode_Flag == 1) {

            // 追加プレイ
            GameLevel = SaveManager.FreeMode_GameLevel;

        } else {

            // ストーリー
            GameLevel = SaveManager.Story_GameLevel;
        }
    }





    /// <summary>
    /// Reads each value from a flat array that stores one x, y pair per level: Easy reads indices 0
    /// and 1, Normal 2 and 3, Hard 4 and 5. The TIME array follows the same pair layout.
    /// </summary>
    public void Stage_00_Setting() {

        // If GameLevel matches none of the three strings, no branch runs. PLAYER_POS, CAMERA_POS,
        // KEY_POS and both TIME fields then keep their previous values, while EXIT_POS and the key
        // types below are still updated.
        if (GameLevel == "Easy") {

            PLAYER_POS = new Vector2(Stage_00_PLAYER[0], Stage_00_PLAYER[1]);
            // The camera is centred on the player's start point at z -10, the offset a default
            // Unity 2D camera uses to sit in front of the z 0 plane.
            CAMERA_POS = new Vector3(Stage_00_PLAYER[0], Stage_00_PLAYER[1], -10f);

            KEY_POS = new Vector2(Stage_00_KEY[0], Stage_00_KEY[1]);
            
            TIME_MM = Stage_00_TIME[0];
            TIME_SS = Stage_00_TIME[1];

        } else if (GameLevel == "Normal") {

            // Normal takes the second pair; for example, PLAYER_POS becomes (Stage_00_PLAYER[2],
            // Stage_00_PLAYER[3]).
            PLAYER_POS = new Vector2(Stage_00_PLAYER[2], Stage_00_PLAYER[3]);
            CAMERA_POS = new Vector3(Stage_00_PLAYER[2], Stage_00_PLAYER[3], -10f);

            KEY_POS = new Vector2(Stage_00_KEY[2], Stage_00_KEY[3]);

            TIME_MM = Stage_00_TIME[2];
            TIME_SS = Stage_00_TIME[3];

        } else if (GameLevel == "Hard") {

            // Hard takes the third pair, indices 4 and 5, so each stage's PLAYER, KEY and TIME
            // arrays need at least six entries.
            PLAYER_POS = new Vector2(Stage_00_PLAYER[4], Stage_00_PLAYER[5]);
            CAMERA_POS = new Vector3(Stage_00_PLAYER[4], Stage_00_PLAYER[5], -10f);

            KEY_POS = new Vector2(Stage_00_KEY[4], Stage_00_KEY[5]);

            TIME_MM = Stage_00_TIME[4];
            TIME_SS = Stage_00_TIME[5];
        }

        // The exit uses only the first pair whatever the level, so it is the same on Easy, Normal
        // and Hard.
        EXIT_POS = new Vector2(Stage_00_EXIT[0], Stage_00_EXIT[1]);

        // Stage 00 uses Type01. Stages 01 to 03 use Type02 to Type04, stage 04 uses Type07, and
        // stages 05 to 10 all use Type06.
        KEY_TYPE = GameManager.Type01;
        UI_KEY_TYPE = GameManager.UI_Type01;
    }


    /// <summary>
    /// Same level-pair lookup as Stage_00_Setting, but over the Stage_01 arrays.
    /// </summary>
    public void Stage_01_Setting() {

        if (GameLevel == "Easy") {

            PLAYER_POS = new Vector2(Stage_01_PLAYER[0], Stage_01_PLAYER[1]);
            CAMERA_POS = new Vector3(Stage_01_PLAYER[0], Stage_01_PLAYER[1], -10f);

            KEY_POS = new Vector2(Stage_01_KEY[0], Stage_01_KEY[1]);

            TIME_MM = Stage_01_TIME[0];
            TIME_SS = Stage_01_TIME[1];

        } else if (GameLevel == "Normal") {

            PLAYER_POS = new Vector2(Stage_01_PLAYER[2], Stage_01_PLAYER[3]);
            CAMERA_POS = new Vector3(Stage_01_PLAYER[2], Stage_01_PLAYER[3], -10f);

            KEY_POS = new Vector2(Stage_01_KEY[2], Stage_01_KEY[3]);

            TIME_MM = Stage_01_TIME[2];
            TIME_SS = Stage_01_TIME[3];

        } else if (GameLevel == "Hard") {

            PLAYER_POS = new Vector2(Stage_01_PLAYER[4], Stage_01_PLAYER[5]);
            CAMERA_POS = new Vector3(Stage_01_PLAYER[4], Stage_01_PLAYER[5], -10f);

            KEY_POS = new Vector2(Stage_01_KEY[4], Stage_01_KEY[5]);

            TIME_MM = Stage_01_TIME[4];
            TIME_SS = Stage_01_TIME[5];
        }

        EXIT_POS = new Vector2(Stage_01_EXIT[0], Stage_01_EXIT[1]);

        // Stage 01 pairs Type02 with UI_Type02.
        KEY_TYPE = GameManager.Type02;
        UI_KEY_TYPE = GameManager.UI_Type02;
    }


    public void Stage_02_Setting() {

        if (GameLevel == "Easy") {

            PLAYER_POS = new Vector2(Stage_02_PLAYER[0], Stage_02_PLAYER[1]);
            CAMERA_POS = new Vector3(Stage_02_PLAYER[0], Stage_02_PLAYER[1], -10f);

            KEY_POS = new Vector2(Stage_02_KEY[0], Stage_02_KEY[1]);

            TIME_MM = Stage_02_TIME[0];
            TIME_SS = Stage_02_TIME[1];

        } else if (GameLevel == "Normal") {

            PLAYER_POS = new Vector2(Stage_02_PLAYER[2], Stage_02_PLAYER[3]);
            CAMERA_POS = new Vector3(Stage_02_PLAYER[2], Stage_02_PLAYER[3], -10f);

            KEY_POS = new Vector2(Stage_02_KEY[2], Stage_02_KEY[3]);

            TIME_MM = Stage_02_TIME[2];
            TIME_SS = Stage_02_TIME[3];

        } else if (GameLevel == "Hard") {

            PLAYER_POS = new Vector2(Stage_02_PLAYER[4], Stage_02_PLAYER[5]);
            CAMERA_POS = new Vector3(Stage_02_PLAYER[4], Stage_02_PLAYER[5], -10f);

            KEY_POS = new Vector2(Stage_02_KEY[4], Stage_02_KEY[5]);

            TIME_MM = Stage_02_TIME[4];
            TIME_SS = Stage_02_TIME[5];
        }

        EXIT_POS = new Vector2(Stage_02_EXIT[0], Stage_02_EXIT[1]);

        // Stage 02 pairs Type03 with UI_Type03.
        KEY_TYPE = GameManager.Type03;
        UI_KEY_TYPE = GameManager.UI_Type03;
    }


    public void Stage_03_Setting() {

        if (GameLevel == "Easy") {

            PLAYER_POS = new Vector2(Stage_03_PLAYER[0], Stage_03_PLAYER[1]);
            CAMERA_POS = new Vector3(Stage_03_PLAYER[0], Stage_03_PLAYER[1], -10f);

            KEY_POS = new Vector2(Stage_03_KEY[0], Stage_03_KEY[1]);

            TIME_MM = Stage_03_TIME[0];
            TIME_SS = Stage_03_TIME[1];

        } else if (GameLevel == "Normal") {

            PLAYER_POS = new Vector2(Stage_03_PLAYER[2], Stage_03_PLAYER[3]);
            CAMERA_POS = new Vector3(Stage_03_PLAYER[2], Stage_03_PLAYER[3], -10f);

            KEY_POS = new Vector2(Stage_03_KEY[2], Stage_03_KEY[3]);

            TIME_MM = Stage_03_TIME[2];
            TIME_SS = Stage_03_TIME[3];

        } else if (GameLevel == "Hard") {

            PLAYER_POS = new Vector2(Stage_03_PLAYER[4], Stage_03_PLAYER[5]);
            CAMERA_POS = new Vector3(Stage_03_PLAYER[4], Stage_03_PLAYER[5], -10f);

            KEY_POS = new Vector2(Stage_03_KEY[4], Stage_03_KEY[5]);

            TIME_MM = Stage_03_TIME[4];
            TIME_SS = Stage_03_TIME[5];
        }

        EXIT_POS = new Vector2(Stage_03_EXIT[0], Stage_03_EXIT[1]);

        // Stage 03 pairs Type04 with UI_Type04.
        KEY_TYPE = GameManager.Type04;
        UI_KEY_TYPE = GameManager.UI_Type04;
    }


    public void Stage_04_Setting() {

        if (GameLevel == "Easy") {

            PLAYER_POS = new Vector2(Stage_04_PLAYER[0], Stage_04_PLAYER[1]);
            CAMERA_POS = new Vector3(Stage_04_PLAYER[0], Stage_04_PLAYER[1], -10f);

            KEY_POS = new Vector2(Stage_04_KEY[0], Stage_04_KEY[1]);

            TIME_MM = Stage_04_TIME[0];
            TIME_SS = Stage_04_TIME[1];

        } else if (GameLevel == "Normal") {

            PLAYER_POS = new Vector2(Stage_04_PLAYER[2], Stage_04_PLAYER[3]);
            CAMERA_POS = new Vector3(Stage_04_PLAYER[2], Stage_04_PLAYER[3], -10f);

            KEY_POS = new Vector2(Stage_04_KEY[2], Stage_04_KEY[3]);

            TIME_MM = Stage_04_TIME[2];
            TIME_SS = Stage_04_TIME[3];

        } else if (GameLevel == "Hard") {

            PLAYER_POS = new Vector2(Stage_04_PLAYER[4], Stage_04_PLAYER[5]);
            CAMERA_POS = new Vector3(Stage_04_PLAYER[4], Stage_04_PLAYER[5], -10f);

            KEY_POS = new Vector2(Stage_04_KEY[4], Stage_04_KEY[5]);

            TIME_MM = Stage_04_TIME[4];
            TIME_SS = Stage_04_TIME[5];
        }

        EXIT_POS = new Vector2(Stage_04_EXIT[0], Stage_04_EXIT[1]);

        // Stage 04 uses Type07 rather than the next number in sequence after Type04.
        KEY_TYPE = GameManager.Type07;
        UI_KEY_TYPE = GameManager.UI_Type07;
    }


    /// <summary>
    /// From this stage on, each setting method also sets BARRIER_POS, after the exit.
    /// </summary>
    public void Stage_05_Setting() {

        if (GameLevel == "Easy") {

            PLAYER_POS = new Vector2(Stage_05_PLAYER[0], Stage_05_PLAYER[1]);
            CAMERA_POS = new Vector3(Stage_05_PLAYER[0], Stage_05_PLAYER[1], -10f);

            KEY_POS = new Vector2(Stage_05_KEY[0], Stage_05_KEY[1]);

            TIME_MM = Stage_05_TIME[0];
            TIME_SS = Stage_05_TIME[1];

        } else if (GameLevel == "Normal") {

            PLAYER_POS = new Vector2(Stage_05_PLAYER[2], Stage_05_PLAYER[3]);
            CAMERA_POS = new Vector3(Stage_05_PLAYER[2], Stage_05_PLAYER[3], -10f);

            KEY_POS = new Vector2(Stage_05_KEY[2], Stage_05_KEY[3]);

            TIME_MM = Stage_05_TIME[2];
            TIME_SS = Stage_05_TIME[3];

        } else if (GameLevel == "Hard") {

            PLAYER_POS = new Vector2(Stage_05_PLAYER[4], Stage_05_PLAYER[5]);
            CAMERA_POS = new Vector3(Stage_05_PLAYER[4], Stage_05_PLAYER[5], -10f);

            KEY_POS = new Vector2(Stage_05_KEY[4], Stage_05_KEY[5]);

            TIME_MM = Stage_05_TIME[4];
            TIME_SS = Stage_05_TIME[5];
        }

        EXIT_POS = new Vector2(Stage_05_EXIT[0], Stage_05_EXIT[1]);

        // Like the exit, the barrier comes from the first pair only and does not change with the
        // level.
        BARRIER_POS = new Vector2(Stage_05_BARRIER[0], Stage_05_BARRIER[1]);

        // Stages 05 to 10 all share Type06 and UI_Type06.
        KEY_TYPE = GameManager.Type06;
        UI_KEY_TYPE = GameManager.UI_Type06;
    }


    /// <summary>
    /// Same steps as Stage_05_Setting, including the barrier, but read from the Stage_06 arrays.
    /// </summary>
    public void Stage_06_Setting() {

        if (GameLevel == "Easy") {

            PLAYER_POS = new Vector2(Stage_06_PLAYER[0], Stage_06_PLAYER[1]);
            CAMERA_POS = new Vector3(Stage_06_PLAYER[0], Stage_06_PLAYER[1], -10f);

            KEY_POS = new Vector2(Stage_06_KEY[0], Stage_06_KEY[1]);

            TIME_MM = Stage_06_TIME[0];
            TIME_SS = Stage_06_TIME[1];

        } else if (GameLevel == "Normal") {

            PLAYER_POS = new Vector2(Stage_06_PLAYER[2], Stage_06_PLAYER[3]);
            CAMERA_POS = new Vector3(Stage_06_PLAYER[2], Stage_06_PLAYER[3], -10f);

            KEY_POS = new Vector2(Stage_06_KEY[2], Stage_06_KEY[3]);

            TIME_MM = Stage_06_TIME[2];
            TIME_SS = Stage_06_TIME[3];

        } else if (GameLevel == "Hard") {

            PLAYER_POS = new Vector2(Stage_06_PLAYER[4], Stage_06_PLAYER[5]);
            CAMERA_POS = new Vector3(Stage_06_PLAYER[4], Stage_06_PLAYER[5], -10f);

            KEY_POS = new Vector2(Stage_06_KEY[4], Stage_06_KEY[5]);

            TIME_MM = Stage_06_TIME[4];
            TIME_SS = Stage_06_TIME[5];
        }

        EXIT_POS = new Vector2(Stage_06_EXIT[0], Stage_06_EXIT[1]);

        BARRIER_POS = new Vector2(Stage_06_BARRIER[0], Stage_06_BARRIER[1]);

        KEY_TYPE = GameManager.Type06;
        UI_KEY_TYPE = GameManager.UI_Type06;
    }

    /// <summary>
    /// Same steps as Stage_05_Setting, using the Stage_07 arrays.
    /// </summary>
    public void Stage_07_Setting() {

        if (GameLevel == "Easy") {

            PLAYER_POS = new Vector2(Stage_07_PLAYER[0], Stage_07_PLAYER[1]);
            CAMERA_POS = new Vector3(Stage_07_PLAYER[0], Stage_07_PLAYER[1], -10f);

            KEY_POS = new Vector2(Stage_07_KEY[0], Stage_07_KEY[1]);

            TIME_MM = Stage_07_TIME[0];
            TIME_SS = Stage_07_TIME[1];

        } else if (GameLevel == "Normal") {

            PLAYER_POS = new Vector2(Stage_07_PLAYER[2], Stage_07_PLAYER[3]);
            CAMERA_POS = new Vector3(Stage_07_PLAYER[2], Stage_07_PLAYER[3], -10f);

            KEY_POS = new Vector2(Stage_07_KEY[2], Stage_07_KEY[3]);

            TIME_MM = Stage_07_TIME[2];
            TIME_SS = Stage_07_TIME[3];

        } else if (GameLevel == "Hard") {

            PLAYER_POS = new Vector2(Stage_07_PLAYER[4], Stage_07_PLAYER[5]);
            CAMERA_POS = new Vector3(Stage_07_PLAYER[4], Stage_07_PLAYER[5], -10f);

            KEY_POS = new Vector2(Stage_07_KEY[4], Stage_07_KEY[5]);

            TIME_MM = Stage_07_TIME[4];
            TIME_SS = Stage_07_TIME[5];
        }

        EXIT_POS = new Vector2(Stage_07_EXIT[0], Stage_07_EXIT[1]);

        BARRIER_POS = new Vector2(Stage_07_BARRIER[0], Stage_07_BARRIER[1]);

        KEY_TYPE = GameManager.Type06;
        UI_KEY_TYPE = GameManager.UI_Type06;
    }

    /// <summary>
    /// Same steps as Stage_05_Setting, using the Stage_08 arrays.
    /// </summary>
    public void Stage_08_Setting() {

        if (GameLevel == "Easy") {

            PLAYER_POS = new Vector2(Stage_08_PLAYER[0], Stage_08_PLAYER[1]);
            CAMERA_POS = new Vector3(Stage_08_PLAYER[0], Stage_08_PLAYER[1], -10f);

            KEY_POS = new Vector2(Stage_08_KEY[0], Stage_08_KEY[1]);

            TIME_MM = Stage_08_TIME[0];
            TIME_SS = Stage_08_TIME[1];

        } else if (GameLevel == "Normal") {

            PLAYER_POS = new Vector2(Stage_08_PLAYER[2], Stage_08_PLAYER[3]);
            CAMERA_POS = new Vector3(Stage_08_PLAYER[2], Stage_08_PLAYER[3], -10f);

            KEY_POS = new Vector2(Stage_08_KEY[2], Stage_08_KEY[3]);

            TIME_MM = Stage_08_TIME[2];
            TIME_SS = Stage_08_TIME[3];

        } else if (GameLevel == "Hard") {

            PLAYER_POS = new Vector2(Stage_08_PLAYER[4], Stage_08_PLAYER[5]);
            CAMERA_POS = new Vector3(Stage_08_PLAYER[4], Stage_08_PLAYER[5], -10f);

            KEY_POS = new Vector2(Stage_08_KEY[4], Stage_08_KEY[5]);

            TIME_MM = Stage_08_TIME[4];
            TIME_SS = Stage_08_TIME[5];
        }

        EXIT_POS = new Vector2(Stage_08_EXIT[0], Stage_08_EXIT[1]);

        BARRIER_POS = new Vector2(Stage_08_BARRIER[0], Stage_08_BARRIER[1]);

        KEY_TYPE = GameManager.Type06;
        UI_KEY_TYPE = GameManager.UI_Type06;
    }

    /// <summary>
    /// Same steps as Stage_05_Setting, using the Stage_09 arrays.
    /// </summary>
    public void Stage_09_Setting() {

        if (GameLevel == "Easy") {

            PLAYER_POS = new Vector2(Stage_09_PLAYER[0], Stage_09_PLAYER[1]);
            CAMERA_POS = new Vector3(Stage_09_PLAYER[0], Stage_09_PLAYER[1], -10f);

            KEY_POS = new Vector2(Stage_09_KEY[0], Stage_09_KEY[1]);

            TIME_MM = Stage_09_TIME[0];
            TIME_SS = Stage_09_TIME[1];

        } else if (GameLevel == "Normal") {

            PLAYER_POS = new Vector2(Stage_09_PLAYER[2], Stage_09_PLAYER[3]);
            CAMERA_POS = new Vector3(Stage_09_PLAYER[2], Stage_09_PLAYER[3], -10f);

            KEY_POS = new Vector2(Stage_09_KEY[2], Stage_09_KEY[3]);

            TIME_MM = Stage_09_TIME[2];
            TIME_SS = Stage_09_TIME[3];

        } else if (GameLevel == "Hard") {

            PLAYER_POS = new Vector2(Stage_09_PLAYER[4], Stage_09_PLAYER[5]);
            CAMERA_POS = new Vector3(Stage_09_PLAYER[4], Stage_09_PLAYER[5], -10f);

            KEY_POS = new Vector2(Stage_09_KEY[4], Stage_09_KEY[5]);

            TIME_MM = Stage_09_TIME[4];
            TIME_SS = Stage_09_TIME[5];
        }

        EXIT_POS = new Vector2(Stage_09_EXIT[0], Stage_09_EXIT[1]);
        // As in the other barrier stages, only indices 0 and 1 are read here.
        BARRIER_POS = new Vector2(Stage_09_BARRIER[0], Stage_09_BARRIER[1]);

        KEY_TYPE = GameManager.Type06;
        UI_KEY_TYPE = GameManager.UI_Type06;
    }

    /// <summary>
    /// Same steps as Stage_05_Setting, using the Stage_10 arrays.
    /// </summary>
    public void Stage_10_Setting() {

        if (GameLevel == "Easy") {

            PLAYER_POS = new Vector2(Stage_10_PLAYER[0], Stage_10_PLAYER[1]);
            CAMERA_POS = new Vector3(Stage_10_PLAYER[0], Stage_10_PLAYER[1], -10f);

            KEY_POS = new Vector2(Stage_10_KEY[0], Stage_10_KEY[1]);

            TIME_MM = Stage_10_TIME[0];
            TIME_SS = Stage_10_TIME[1];

        } else if (GameLevel == "Normal") {

            PLAYER_POS = new Vector2(Stage_10_PLAYER[2], Stage_10_PLAYER[3]);
            CAMERA_POS = new Vector3(Stage_10_PLAYER[2], Stage_10_PLAYER[3], -10f);

            KEY_POS = new Vector2(Stage_10_KEY[2], Stage_10_KEY[3]);

            TIME_MM = Stage_10_TIME[2];
            TIME_SS = Stage_10_TIME[3];

        } else if (GameLevel == "Hard") {

            PLAYER_POS = new Vector2(Stage_10_PLAYER[4], Stage_10_PLAYER[5]);
            CAMERA_POS = new Vector3(Stage_10_PLAYER[4], Stage_10_PLAYER[5], -10f);

            KEY_POS = new Vector2(Stage_10_KEY[4], Stage_10_KEY[5]);

            TIME_MM = Stage_10_TIME[4];
            TIME_SS = Stage_10_TIME[5];
        }

        EXIT_POS = new Vector2(Stage_10_EXIT[0], Stage_10_EXIT[1]);

        BARRIER_POS = new Vector2(Stage_10_BARRIER[0], Stage_10_BARRIER[1]);

        // The last stage keeps Type06, like stages 05 to 09.
        KEY_TYPE = GameManager.Type06;
        UI_KEY_TYPE = GameManager.UI_Type06;
    }
}
