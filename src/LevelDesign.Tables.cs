/*
 * Holds the static numeric tables of LevelDesign: tuning tables prefixed LD_, then one block per
 * stage giving world positions for the player start, exit, keys, enemies and items, plus barriers
 * and teleports in some stages. Each position is built from a tile column and row as x = 8 + 16 *
 * column and y = -(8 + 16 * row), so each point sits at the centre of a 16-unit tile and higher
 * row numbers go further down. The integer results are converted to float when stored, and every
 * value here is a whole number, so nothing is rounded. Every field is static, so all LevelDesign
 * instances share one copy. The initializers run once, in textual order, when the type is first
 * used, and the per-stage offsets are read only at that moment.
 */
using UnityEngine;

public partial class LevelDesign : MonoBehaviour
{

  /// <summary>
  /// Every LD_ table except LD_PlayerLeft holds exactly three floats, so they line up index by
  /// index, and a new entry has to be added to each of them to keep an index valid everywhere.
  /// These are public mutable arrays: an element written from any other code changes the value for
  /// every later reader while the type stays loaded. The language leaves the order between static
  /// initializers in different parts of a partial class unspecified, so initializers in other parts
  /// should not read these arrays. Here the values fall from 28 to 23 across the three entries.
  /// </summary>
  public static float[] LD_MoveWalk = new float[] { 28f, 26f, 23f };
  /// <summary>
  /// Each entry is lower than LD_MoveWalk at the same index by 6, 6 and 4 (28 - 22, 26 - 20, 23 -
  /// 19).
  /// </summary>
  public static float[] LD_MoveRun = new float[] { 22f, 20f, 19f };
  /// <summary>
  /// Each entry is exactly one less than LD_MoveWalk at the same index: 27 = 28 - 1, 25 = 26 - 1,
  /// 22 = 23 - 1.
  /// </summary>
  public static float[] LD_EasyBendWalk = new float[] { 27f, 25f, 22f };
  /// <summary>
  /// Likewise one less than LD_MoveRun at each index (21, 19, 18 against 22, 20, 19), so the
  /// walk-to-run gaps of 6, 6 and 4 carry over unchanged.
  /// </summary>
  public static float[] LD_EasyBendRun = new float[] { 21f, 19f, 18f };
  /// <summary>
  /// The value is 100 at all three indexes, so this table gives the same result whichever index is
  /// used; the trailing comma in the initializer adds no element.
  /// </summary>
  public static float[] LD_HP = new float[] { 100f, 100f, 100f, }; // 체력
  /// <summary>
  /// Grows from 0.10 to 0.125 across the indexes, a 25 percent rise from the first entry to the
  /// last.
  /// </summary>
  public static float[] LD_HPspend = new float[] { 0.10f, 0.12f, 0.125f, };
  /// <summary>
  /// Against LD_HPspend at the same index, the first entry is higher by 0.05 (0.15 against 0.10),
  /// while the third is higher by only 0.015 (0.14 against 0.125).
  /// </summary>
  public static float[] LD_HPrecovery = new float[] { 0.15f, 0.14f, 0.14f, };
  /// <summary>
  /// At index 0 this is about 3.3 times LD_HPrecovery (0.5 / 0.15); at indexes 1 and 2 it is
  /// exactly double (0.28 = 2 * 0.14).
  /// </summary>
  public static float[] LD_HPrecovery2 = new float[] { 0.5f, 0.28f, 0.28f, };
  /// <summary>
  /// An int table with four entries, one more than the float tables. Index 3 is valid here but
  /// would throw IndexOutOfRangeException on any of the three-entry LD_ tables.
  /// </summary>
  public static int[] LD_PlayerLeft = new int[] { 2, 3, 3, 1, };
  // 엑스트라 아이템(?)
  public static float[] LD_TimeValue_Amplifier = new float[] { 10f, 8f, 8f };
  /// <summary>
  /// Index 0 is 30 above the other two entries, which share 250.
  /// </summary>
  public static float[] LD_CameraSizeMax = new float[] { 280f, 250f, 250f };
  /// <summary>
  /// Same shape as LD_CameraSizeMax: a larger first entry (70) and equal second and third entries
  /// (60).
  /// </summary>
  public static float[] LD_CameraMoveSpeed = new float[] { 70f, 60f, 60f };
  /// <summary>
  /// 350 at index 0 and 300 at indexes 1 and 2, a gap of 50 where the camera tables above differ by
  /// 30 and 10.
  /// </summary>
  public static float[] LD_PU_CircleRadius_MAX = new float[] { 350f, 300f, 300f };
  /// <summary>
  /// Apart from LD_HP, the only LD_ float table whose three entries are all equal, so any
  /// difference between indexes would have to be typed in here.
  /// </summary>
  public static float[] LD_PU_CircleRadiusValue = new float[] { 2.5f, 2.5f, 2.5f };
  // 버프 아이템
  public static float[] LD_TimeValue_Speed = new float[] { 8f, 6f, 6f };
  /// <summary>
  /// Each entry is lower than LD_MoveWalk at the same index by 7, 7 and 5 (28 - 21, 26 - 19, 23 -
  /// 18).
  /// </summary>
  public static float[] LD_PU_MoveWalk = new float[] { 21f, 19f, 18f };
  /// <summary>
  /// Lower than LD_MoveRun at the same index by 7, 6 and 7 (22 - 15, 20 - 14, 19 - 12).
  /// </summary>
  public static float[] LD_PU_MoveRun = new float[] { 15f, 14f, 12f };
  // 디버프 아이템
  public static float[] LD_TimeValue_Slow = new float[] { 9f, 7f, 6f };
  /// <summary>
  /// Drops by 10 per index, from 70 to 50; at index 0 it is 2.5 times LD_MoveWalk (70 against 28).
  /// </summary>
  public static float[] LD_PU_MoveWalk2 = new float[] { 70f, 60f, 50f };
  /// <summary>
  /// Holds the same three numbers as LD_PU_MoveWalk2 but in a separate array, so editing one leaves
  /// the other unchanged.
  /// </summary>
  public static float[] LD_PU_MoveRun2 = new float[] { 70f, 60f, 50f };
  /// <summary>
  /// Falls by 1 and then 2 across the indexes, from 10 to 7.
  /// </summary>
  public static float[] LD_TimeValue_Stamina = new float[] { 10f, 9f, 7f };
  /// <summary>
  /// Falls furthest of the LD_TimeValue tables, from 8 to 3, so the last index keeps less than half
  /// of the first value.
  /// </summary>
  public static float[] LD_TimeValue_Terror = new float[] { 8f, 5f, 3f };



  // ▼▲▼▲▼ - Practice_Stage - ▼▲▼▲▼ //
  private static int Stage_00_OffsetX = 0;
  /// <summary>
  /// This row offset, like Stage_00_OffsetX above it, is added to each tile index in the block.
  /// Both must stay declared above the arrays that use them: static initializers run in textual
  /// order, and an array placed earlier would read the field's default 0 instead of its
  /// initializer. Changing an offset after the type has initialized does not move any array,
  /// because the positions were computed once.
  /// </summary>
  private static int Stage_00_OffsetY = 0;
  /// <summary>
  /// The only position written as literals rather than through the tile formula: 104 = 8 + 16 * 6
  /// and 120 = 8 + 16 * 7, which is tile (6, 7). It holds three identical x,y pairs and does not
  /// use Stage_00_OffsetX or Stage_00_OffsetY, so changing those offsets leaves it where it is.
  /// </summary>
  public static float[] Stage_00_PLAYER = new float[] { 104f, -120f, 104f, -120f, 104f, -120f, };
  /// <summary>
  /// The exit's y uses -4 + 16 * row instead of 8 + 16 * row, which puts the point 12 units above
  /// the tile centre. Column 5 and row 4 give x = 88 and y = -(-4 + 64) = -60, against a centre of
  /// -72. Every EXIT table holds this one x,y pair.
  /// </summary>
  public static float[] Stage_00_EXIT = new float[] { 8 + 16 * (5 + Stage_00_OffsetX), -(-4 + 16 * (4 + Stage_00_OffsetY)), };
  /// <summary>
  /// The key's y uses 4 + 16 * row, 4 units above the tile centre, so the first key at column 12,
  /// row 8 is (200, -132). Like every KEY table, it holds three pairs, the same count as the LD_
  /// float tables; the second and third here are both tile (3, 7), which is (56, -116).
  /// </summary>
  public static float[] Stage_00_KEY = new float[] { 8 + 16 * (12 + Stage_00_OffsetX), -(4 + 16 * (8 + Stage_00_OffsetY)), 8 + 16 * (3 + Stage_00_OffsetX), -(4 + 16 * (7 + Stage_00_OffsetY)), 8 + 16 * (3 + Stage_00_OffsetX), -(4 + 16 * (7 + Stage_00_OffsetY)), };
  /// <summary>
  /// Six values read in pairs: (3, 0), (2, 30), (1, 0). In every TIME table in this file the first
  /// value of each pair is between 1 and 4, and the second is 0, 15, 30 or 45.
  /// </summary>
  public static float[] Stage_00_TIME = new float[] { 3f, 0f, 2f, 30f, 1f, 0f };
  /// <summary>
  /// Three item pairs, all in column 12 (x = 200); rows 12, 5 and 6 give y = -200, -88 and -104.
  /// </summary>
  public static float[] Stage_00_Item = new float[] { 8 + 16 * (12 + Stage_00_OffsetX), -(8 + 16 * (12 + Stage_00_OffsetY)), 8 + 16 * (12 + Stage_00_OffsetX), -(8 + 16 * (5 + Stage_00_OffsetY)), 8 + 16 * (12 + Stage_00_OffsetX), -(8 + 16 * (6 + Stage_00_OffsetY)), };
  /// <summary>
  /// The column term adds an extra + 1, so the column is 13: x = 8 + 16 * 13 = 216 and y = -200.
  /// The same pair appears three times, one tile to the right of the first Stage_00_Item pair at
  /// (200, -200).
  /// </summary>
  public static float[] Stage_00_Item_AD = new float[] { 8 + 16 * (12 + Stage_00_OffsetX + 1), -(8 + 16 * (12 + Stage_00_OffsetY)), 8 + 16 * (12 + Stage_00_OffsetX + 1), -(8 + 16 * (12 + Stage_00_OffsetY)), 8 + 16 * (12 + Stage_00_OffsetX + 1), -(8 + 16 * (12 + Stage_00_OffsetY)), };
  // ▲▼▲▼▲ - Practice_Stage - ▲▼▲▼▲ //



  // ▼▲▼▲▼ - Stage 01 - ▼▲▼▲▼ //
  private static int Stage_01_OffsetX = 0;
  /// <summary>
  /// Zero, so rows are used as written; setting it to 1 would lower every Stage_01 y below by 16
  /// units when the type initializes.
  /// </summary>
  private static int Stage_01_OffsetY = 0;
  /// <summary>
  /// Column 8 + 2 = 10 and row 27 give (168, -440), repeated three times like every PLAYER table.
  /// </summary>
  public static float[] Stage_01_PLAYER = new float[] { 8 + 16 * (8 + Stage_01_OffsetX + 2), -(8 + 16 * (27 + Stage_01_OffsetY)), 8 + 16 * (8 + Stage_01_OffsetX + 2), -(8 + 16 * (27 + Stage_01_OffsetY)), 8 + 16 * (8 + Stage_01_OffsetX + 2), -(8 + 16 * (27 + Stage_01_OffsetY)), };
  /// <summary>
  /// The column and row terms fold in -4 and -2, which gives tile (27, 26): x = 440 and y = -(-4 +
  /// 416) = -412.
  /// </summary>
  public static float[] Stage_01_EXIT = new float[] { 8 + 16 * (31 + Stage_01_OffsetX - 4), -(-4 + 16 * (28 + Stage_01_OffsetY - 2)), };
  /// <summary>
  /// Three keys at tiles (18, 7), (17, 21) and (3, 4), which are (296, -116), (280, -340) and (56,
  /// -68) with the +4 key shift in y.
  /// </summary>
  public static float[] Stage_01_KEY = new float[] { 8 + 16 * (18 + Stage_01_OffsetX), -(4 + 16 * (7 + Stage_01_OffsetY)), 8 + 16 * (17 + Stage_01_OffsetX), -(4 + 16 * (21 + Stage_01_OffsetY)), 8 + 16 * (3 + Stage_01_OffsetX), -(4 + 16 * (4 + Stage_01_OffsetY)), };
  /// <summary>
  /// Pairs (3, 0), (2, 45), (2, 0).
  /// </summary>
  public static float[] Stage_01_TIME = new float[] { 3f, 0f, 2f, 45f, 2f, 0f };
  /// <summary>
  /// Six pairs: three copies of tile (27, 27) at (440, -440), then three of tile (14, 27) at (232,
  /// -440), all on the player's start row 27.
  /// </summary>
  public static float[] Stage_01_Enemy = new float[] { 8 + 16 * (27 + Stage_01_OffsetX), -(8 + 16 * (27 + Stage_01_OffsetY)), 8 + 16 * (27 + Stage_01_OffsetX), -(8 + 16 * (27 + Stage_01_OffsetY)), 8 + 16 * (27 + Stage_01_OffsetX), -(8 + 16 * (27 + Stage_01_OffsetY)), 8 + 16 * (14 + Stage_01_OffsetX), -(8 + 16 * (27 + Stage_01_OffsetY)), 8 + 16 * (14 + Stage_01_OffsetX), -(8 + 16 * (27 + Stage_01_OffsetY)), 8 + 16 * (14 + Stage_01_OffsetX), -(8 + 16 * (27 + Stage_01_OffsetY)), };
  /// <summary>
  /// Three item pairs, (56, -440), (104, -248) and (280, -152), from tiles (3, 27), (6, 15) and
  /// (17, 9).
  /// </summary>
  public static float[] Stage_01_Item = new float[] { 8 + 16 * (3 + Stage_01_OffsetX), -(8 + 16 * (27 + Stage_01_OffsetY)), 8 + 16 * (6 + Stage_01_OffsetX), -(8 + 16 * (15 + Stage_01_OffsetY)), 8 + 16 * (17 + Stage_01_OffsetX), -(8 + 16 * (9 + Stage_01_OffsetY)), };
  /// <summary>
  /// Eight pairs; the second and third are both tile (29, 27), which is (472, -440), on the same
  /// row as the player and the enemies.
  /// </summary>
  public static float[] Stage_01_Item_AD = new float[] { 8 + 16 * (15 + Stage_01_OffsetX), -(8 + 16 * (3 + Stage_01_OffsetY)), 8 + 16 * (29 + Stage_01_OffsetX), -(8 + 16 * (27 + Stage_01_OffsetY)), 8 + 16 * (29 + Stage_01_OffsetX), -(8 + 16 * (27 + Stage_01_OffsetY)), 8 + 16 * (13 + Stage_01_OffsetX), -(8 + 16 * (9 + Stage_01_OffsetY)), 8 + 16 * (3 + Stage_01_OffsetX), -(8 + 16 * (14 + Stage_01_OffsetY)), 8 + 16 * (14 + Stage_01_OffsetX), -(8 + 16 * (15 + Stage_01_OffsetY)), 8 + 16 * (19 + Stage_01_OffsetX), -(8 + 16 * (27 + Stage_01_OffsetY)), 8 + 16 * (8 + Stage_01_OffsetX), -(8 + 16 * (27 + Stage_01_OffsetY)), };
  // ▲▼▲▼▲ - Stage 01 - ▲▼▲▼▲ //



  // ▼▲▼▲▼ - Stage 02 - ▼▲▼▲▼ //
  private static int Stage_02_OffsetX = 0;
  /// <summary>
  /// Zero; the player and exit below fold their own constant shifts into their column and row terms
  /// on top of this offset.
  /// </summary>
  private static int Stage_02_OffsetY = 0;
  /// <summary>
  /// Column 7 + 18 = 25 and row 5 + 18 = 23 give (408, -376), three times.
  /// </summary>
  public static float[] Stage_02_PLAYER = new float[] { 8 + 16 * (7 + Stage_02_OffsetX + 18), -(8 + 16 * (5 + Stage_02_OffsetY + 18)), 8 + 16 * (7 + Stage_02_OffsetX + 18), -(8 + 16 * (5 + Stage_02_OffsetY + 18)), 8 + 16 * (7 + Stage_02_OffsetX + 18), -(8 + 16 * (5 + Stage_02_OffsetY + 18)), };
  /// <summary>
  /// Column 13 - 8 = 5 and row 27 - 20 = 7 give x = 88 and y = -(-4 + 112) = -108.
  /// </summary>
  public static float[] Stage_02_EXIT = new float[] { 8 + 16 * (13 + Stage_02_OffsetX - 8), -(-4 + 16 * (27 + Stage_02_OffsetY - 20)), };
  /// <summary>
  /// Keys at tiles (25, 6), (12, 15) and (12, 9), which are (408, -100), (200, -244) and (200,
  /// -148); the last two share column 12.
  /// </summary>
  public static float[] Stage_02_KEY = new float[] { 8 + 16 * (25 + Stage_02_OffsetX), -(4 + 16 * (6 + Stage_02_OffsetY)), 8 + 16 * (12 + Stage_02_OffsetX), -(4 + 16 * (15 + Stage_02_OffsetY)), 8 + 16 * (12 + Stage_02_OffsetX), -(4 + 16 * (9 + Stage_02_OffsetY)), };
  /// <summary>
  /// Pairs (2, 45), (2, 0), (1, 45).
  /// </summary>
  public static float[] Stage_02_TIME = new float[] { 2f, 45f, 2f, 0f, 1f, 45f };
  /// <summary>
  /// Six pairs that do not form even runs: tile (15, 9) twice at (248, -152), tile (11, 17) once at
  /// (184, -280), then tile (24, 5) three times at (392, -88).
  /// </summary>
  public static float[] Stage_02_Enemy = new float[] { 8 + 16 * (15 + Stage_02_OffsetX), -(8 + 16 * (9 + Stage_02_OffsetY)), 8 + 16 * (15 + Stage_02_OffsetX), -(8 + 16 * (9 + Stage_02_OffsetY)), 8 + 16 * (11 + Stage_02_OffsetX), -(8 + 16 * (17 + Stage_02_OffsetY)), 8 + 16 * (24 + Stage_02_OffsetX), -(8 + 16 * (5 + Stage_02_OffsetY)), 8 + 16 * (24 + Stage_02_OffsetX), -(8 + 16 * (5 + Stage_02_OffsetY)), 8 + 16 * (24 + Stage_02_OffsetX), -(8 + 16 * (5 + Stage_02_OffsetY)), };
  /// <summary>
  /// A single pair with no tile number added, so with both offsets at zero it is tile (0, 0): x =
  /// 8, y = -8.
  /// </summary>
  public static float[] Stage_02_Item = new float[] { 8 + 16 * Stage_02_OffsetX, -(8 + 16 * Stage_02_OffsetY), };
  /// <summary>
  /// Six pairs; the first, tile (6, 15), is (104, -248).
  /// </summary>
  public static float[] Stage_02_Item_AD = new float[] { 8 + 16 * (6 + Stage_02_OffsetX), -(8 + 16 * (15 + Stage_02_OffsetY)), 8 + 16 * (14 + Stage_02_OffsetX), -(8 + 16 * (8 + Stage_02_OffsetY)), 8 + 16 * (15 + Stage_02_OffsetX), -(8 + 16 * (24 + Stage_02_OffsetY)), 8 + 16 * (10 + Stage_02_OffsetX), -(8 + 16 * (19 + Stage_02_OffsetY)), 8 + 16 * (9 + Stage_02_OffsetX), -(8 + 16 * (26 + Stage_02_OffsetY)), 8 + 16 * (23 + Stage_02_OffsetX), -(8 + 16 * (18 + Stage_02_OffsetY)), };
  // ▲▼▲▼▲ - Stage 02 - ▲▼▲▼▲ //



  // ▼▲▼▲▼ - Stage 03 - ▼▲▼▲▼ //
  private static int Stage_03_OffsetX = 0;
  /// <summary>
  /// Zero like the column offset; each Stage_03 position below adds it to its row index.
  /// </summary>
  private static int Stage_03_OffsetY = 0;
  /// <summary>
  /// Tile (4, 5) gives (72, -88), three times.
  /// </summary>
  public static float[] Stage_03_PLAYER = new float[] { 8 + 16 * (4 + Stage_03_OffsetX), -(8 + 16 * (5 + Stage_03_OffsetY)), 8 + 16 * (4 + Stage_03_OffsetX), -(8 + 16 * (5 + Stage_03_OffsetY)), 8 + 16 * (4 + Stage_03_OffsetX), -(8 + 16 * (5 + Stage_03_OffsetY)), };
  /// <summary>
  /// Tile (29, 23): x = 472 and y = -(-4 + 368) = -364.
  /// </summary>
  public static float[] Stage_03_EXIT = new float[] { 8 + 16 * (29 + Stage_03_OffsetX), -(-4 + 16 * (23 + Stage_03_OffsetY)), };
  /// <summary>
  /// Keys at tiles (27, 13), (20, 9) and (12, 19), which are (440, -212), (328, -148) and (200,
  /// -308).
  /// </summary>
  public static float[] Stage_03_KEY = new float[] { 8 + 16 * (27 + Stage_03_OffsetX), -(4 + 16 * (13 + Stage_03_OffsetY)), 8 + 16 * (20 + Stage_03_OffsetX), -(4 + 16 * (9 + Stage_03_OffsetY)), 8 + 16 * (12 + Stage_03_OffsetX), -(4 + 16 * (19 + Stage_03_OffsetY)), };
  /// <summary>
  /// Pairs (2, 45), (2, 15), (2, 0), the same six numbers as Stage_06_TIME but in a separate array.
  /// </summary>
  public static float[] Stage_03_TIME = new float[] { 2f, 45f, 2f, 15f, 2f, 0f };
  /// <summary>
  /// Two runs of three: tile (11, 19) at (184, -312) and tile (27, 10) at (440, -168).
  /// </summary>
  public static float[] Stage_03_Enemy = new float[] { 8 + 16 * (11 + Stage_03_OffsetX), -(8 + 16 * (19 + Stage_03_OffsetY)), 8 + 16 * (11 + Stage_03_OffsetX), -(8 + 16 * (19 + Stage_03_OffsetY)), 8 + 16 * (11 + Stage_03_OffsetX), -(8 + 16 * (19 + Stage_03_OffsetY)), 8 + 16 * (27 + Stage_03_OffsetX), -(8 + 16 * (10 + Stage_03_OffsetY)), 8 + 16 * (27 + Stage_03_OffsetX), -(8 + 16 * (10 + Stage_03_OffsetY)), 8 + 16 * (27 + Stage_03_OffsetX), -(8 + 16 * (10 + Stage_03_OffsetY)), };
  /// <summary>
  /// One pair built from the offsets alone, the same (8, -8) as Stage_02_Item while both offsets
  /// are zero.
  /// </summary>
  public static float[] Stage_03_Item = new float[] { 8 + 16 * Stage_03_OffsetX, -(8 + 16 * Stage_03_OffsetY), };
  /// <summary>
  /// Seven pairs; the first, tile (12, 13), is (200, -216).
  /// </summary>
  public static float[] Stage_03_Item_AD = new float[] { 8 + 16 * (12 + Stage_03_OffsetX), -(8 + 16 * (13 + Stage_03_OffsetY)), 8 + 16 * (21 + Stage_03_OffsetX), -(8 + 16 * (11 + Stage_03_OffsetY)), 8 + 16 * (6 + Stage_03_OffsetX), -(8 + 16 * (18 + Stage_03_OffsetY)), 8 + 16 * (11 + Stage_03_OffsetX), -(8 + 16 * (6 + Stage_03_OffsetY)), 8 + 16 * (23 + Stage_03_OffsetX), -(8 + 16 * (26 + Stage_03_OffsetY)), 8 + 16 * (26 + Stage_03_OffsetX), -(8 + 16 * (23 + Stage_03_OffsetY)), 8 + 16 * (27 + Stage_03_OffsetX), -(8 + 16 * (14 + Stage_03_OffsetY)), };
  // ▲▼▲▼▲ - Stage 03 - ▲▼▲▼▲ //



  // ▼▲▼▲▼ - Stage 04 - ▼▲▼▲▼ //
  private static int Stage_04_OffsetX = 0;
  /// <summary>
  /// Zero; raising it shifts every Stage_04 row by 16 units per step.
  /// </summary>
  private static int Stage_04_OffsetY = 0;
  /// <summary>
  /// Tile (16, 2) gives (264, -40), three times.
  /// </summary>
  public static float[] Stage_04_PLAYER = new float[] { 8 + 16 * (16 + Stage_04_OffsetX), -(8 + 16 * (2 + Stage_04_OffsetY)), 8 + 16 * (16 + Stage_04_OffsetX), -(8 + 16 * (2 + Stage_04_OffsetY)), 8 + 16 * (16 + Stage_04_OffsetX), -(8 + 16 * (2 + Stage_04_OffsetY)), };
  /// <summary>
  /// Tile (14, 16): x = 232 and y = -(-4 + 256) = -252.
  /// </summary>
  public static float[] Stage_04_EXIT = new float[] { 8 + 16 * (14 + Stage_04_OffsetX), -(-4 + 16 * (16 + Stage_04_OffsetY)), };
  /// <summary>
  /// Keys at tiles (1, 28), (29, 8) and (4, 2), which are (24, -452), (472, -132) and (72, -36).
  /// </summary>
  public static float[] Stage_04_KEY = new float[] { 8 + 16 * (1 + Stage_04_OffsetX), -(4 + 16 * (28 + Stage_04_OffsetY)), 8 + 16 * (29 + Stage_04_OffsetX), -(4 + 16 * (8 + Stage_04_OffsetY)), 8 + 16 * (4 + Stage_04_OffsetX), -(4 + 16 * (2 + Stage_04_OffsetY)), };
  /// <summary>
  /// Pairs (3, 30), (3, 15), (2, 45).
  /// </summary>
  public static float[] Stage_04_TIME = new float[] { 3f, 30f, 3f, 15f, 2f, 45f };
  /// <summary>
  /// Nine pairs in three runs: tile (3, 29) at (56, -472), tile (21, 8) at (344, -136) and tile (4,
  /// 4) at (72, -72).
  /// </summary>
  public static float[] Stage_04_Enemy = new float[] { 8 + 16 * (3 + Stage_04_OffsetX), -(8 + 16 * (29 + Stage_04_OffsetY)), 8 + 16 * (3 + Stage_04_OffsetX), -(8 + 16 * (29 + Stage_04_OffsetY)), 8 + 16 * (3 + Stage_04_OffsetX), -(8 + 16 * (29 + Stage_04_OffsetY)), 8 + 16 * (21 + Stage_04_OffsetX), -(8 + 16 * (8 + Stage_04_OffsetY)), 8 + 16 * (21 + Stage_04_OffsetX), -(8 + 16 * (8 + Stage_04_OffsetY)), 8 + 16 * (21 + Stage_04_OffsetX), -(8 + 16 * (8 + Stage_04_OffsetY)), 8 + 16 * (4 + Stage_04_OffsetX), -(8 + 16 * (4 + Stage_04_OffsetY)), 8 + 16 * (4 + Stage_04_OffsetX), -(8 + 16 * (4 + Stage_04_OffsetY)), 8 + 16 * (4 + Stage_04_OffsetX), -(8 + 16 * (4 + Stage_04_OffsetY)), };
  /// <summary>
  /// Five pairs; the second and fifth are both tile (16, 8), which is (264, -136), in column 16
  /// with the player start.
  /// </summary>
  public static float[] Stage_04_Item = new float[] { 8 + 16 * (1 + Stage_04_OffsetX), -(8 + 16 * (11 + Stage_04_OffsetY)), 8 + 16 * (16 + Stage_04_OffsetX), -(8 + 16 * (8 + Stage_04_OffsetY)), 8 + 16 * (2 + Stage_04_OffsetX), -(8 + 16 * (28 + Stage_04_OffsetY)), 8 + 16 * (29 + Stage_04_OffsetX), -(8 + 16 * (28 + Stage_04_OffsetY)), 8 + 16 * (16 + Stage_04_OffsetX), -(8 + 16 * (8 + Stage_04_OffsetY)), };
  /// <summary>
  /// Seven pairs, the first three all on row 8 (y = -136) at columns 3, 19 and 10.
  /// </summary>
  public static float[] Stage_04_Item_AD = new float[] { 8 + 16 * (3 + Stage_04_OffsetX), -(8 + 16 * (8 + Stage_04_OffsetY)), 8 + 16 * (19 + Stage_04_OffsetX), -(8 + 16 * (8 + Stage_04_OffsetY)), 8 + 16 * (10 + Stage_04_OffsetX), -(8 + 16 * (8 + Stage_04_OffsetY)), 8 + 16 * (11 + Stage_04_OffsetX), -(8 + 16 * (28 + Stage_04_OffsetY)), 8 + 16 * (19 + Stage_04_OffsetX), -(8 + 16 * (20 + Stage_04_OffsetY)), 8 + 16 * (27 + Stage_04_OffsetX), -(8 + 16 * (17 + Stage_04_OffsetY)), 8 + 16 * (4 + Stage_04_OffsetX), -(8 + 16 * (19 + Stage_04_OffsetY)), };
  // ▲▼▲▼▲ - Stage 04 - ▲▼▲▼▲ //



  // ▼▲▼▲▼ - Stage 05 - ▼▲▼▲▼ //
  private static int Stage_05_OffsetX = 0;
  /// <summary>
  /// Zero; both offsets are single fields, so one edit before the type initializes moves the whole
  /// stage.
  /// </summary>
  private static int Stage_05_OffsetY = 0;
  /// <summary>
  /// Tile (3, 3) gives (56, -56), three times.
  /// </summary>
  public static float[] Stage_05_PLAYER = new float[] { 8 + 16 * (3 + Stage_05_OffsetX), -(8 + 16 * (3 + Stage_05_OffsetY)), 8 + 16 * (3 + Stage_05_OffsetX), -(8 + 16 * (3 + Stage_05_OffsetY)), 8 + 16 * (3 + Stage_05_OffsetX), -(8 + 16 * (3 + Stage_05_OffsetY)), };
  /// <summary>
  /// Tile (2, 15): x = 40 and y = -(-4 + 240) = -236.
  /// </summary>
  public static float[] Stage_05_EXIT = new float[] { 8 + 16 * (2 + Stage_05_OffsetX), -(-4 + 16 * (15 + Stage_05_OffsetY)), };
  /// <summary>
  /// One pair on the plain tile-centre formula, unlike the raised exit and keys: tile (7, 12) gives
  /// (120, -200).
  /// </summary>
  public static float[] Stage_05_BARRIER = new float[] { 8 + 16 * (7 + Stage_05_OffsetX), -(8 + 16 * (12 + Stage_05_OffsetY)), };
  /// <summary>
  /// Keys at tiles (21, 3), (29, 18) and (30, 11), which are (344, -52), (472, -292) and (488,
  /// -180).
  /// </summary>
  public static float[] Stage_05_KEY = new float[] { 8 + 16 * (21 + Stage_05_OffsetX), -(4 + 16 * (3 + Stage_05_OffsetY)), 8 + 16 * (29 + Stage_05_OffsetX), -(4 + 16 * (18 + Stage_05_OffsetY)), 8 + 16 * (30 + Stage_05_OffsetX), -(4 + 16 * (11 + Stage_05_OffsetY)), };
  /// <summary>
  /// Pairs (3, 30), (3, 0), (2, 45).
  /// </summary>
  public static float[] Stage_05_TIME = new float[] { 3f, 30f, 3f, 0f, 2f, 45f };
  /// <summary>
  /// Three runs of three: tile (29, 3) at (472, -56), tile (3, 17) at (56, -280) and tile (29, 11)
  /// at (472, -184).
  /// </summary>
  public static float[] Stage_05_Enemy = new float[] { 8 + 16 * (29 + Stage_05_OffsetX), -(8 + 16 * (3 + Stage_05_OffsetY)), 8 + 16 * (29 + Stage_05_OffsetX), -(8 + 16 * (3 + Stage_05_OffsetY)), 8 + 16 * (29 + Stage_05_OffsetX), -(8 + 16 * (3 + Stage_05_OffsetY)), 8 + 16 * (3 + Stage_05_OffsetX), -(8 + 16 * (17 + Stage_05_OffsetY)), 8 + 16 * (3 + Stage_05_OffsetX), -(8 + 16 * (17 + Stage_05_OffsetY)), 8 + 16 * (3 + Stage_05_OffsetX), -(8 + 16 * (17 + Stage_05_OffsetY)), 8 + 16 * (29 + Stage_05_OffsetX), -(8 + 16 * (11 + Stage_05_OffsetY)), 8 + 16 * (29 + Stage_05_OffsetX), -(8 + 16 * (11 + Stage_05_OffsetY)), 8 + 16 * (29 + Stage_05_OffsetX), -(8 + 16 * (11 + Stage_05_OffsetY)), };
  /// <summary>
  /// Five pairs; the second and fourth are both tile (11, 16), which is (184, -264). The third,
  /// tile (30, 11), is (488, -184), 4 units below the third key (488, -180) on the same tile,
  /// because keys use 4 + 16 * row.
  /// </summary>
  public static float[] Stage_05_Item = new float[] { 8 + 16 * (3 + Stage_05_OffsetX), -(8 + 16 * (10 + Stage_05_OffsetY)), 8 + 16 * (11 + Stage_05_OffsetX), -(8 + 16 * (16 + Stage_05_OffsetY)), 8 + 16 * (30 + Stage_05_OffsetX), -(8 + 16 * (11 + Stage_05_OffsetY)), 8 + 16 * (11 + Stage_05_OffsetX), -(8 + 16 * (16 + Stage_05_OffsetY)), 8 + 16 * (29 + Stage_05_OffsetX), -(8 + 16 * (18 + Stage_05_OffsetY)), };
  /// <summary>
  /// Seven pairs; the third, tile (29, 3) at (472, -56), falls on the same point as the first enemy
  /// run.
  /// </summary>
  public static float[] Stage_05_Item_AD = new float[] { 8 + 16 * (12 + Stage_05_OffsetX), -(8 + 16 * (2 + Stage_05_OffsetY)), 8 + 16 * (27 + Stage_05_OffsetX), -(8 + 16 * (19 + Stage_05_OffsetY)), 8 + 16 * (29 + Stage_05_OffsetX), -(8 + 16 * (3 + Stage_05_OffsetY)), 8 + 16 * (28 + Stage_05_OffsetX), -(8 + 16 * (18 + Stage_05_OffsetY)), 8 + 16 * (6 + Stage_05_OffsetX), -(8 + 16 * (10 + Stage_05_OffsetY)), 8 + 16 * (16 + Stage_05_OffsetX), -(8 + 16 * (6 + Stage_05_OffsetY)), 8 + 16 * (21 + Stage_05_OffsetX), -(8 + 16 * (17 + Stage_05_OffsetY)), };
  // ▲▼▲▼▲ - Stage 05 - ▲▼▲▼▲ //



  // ▼▲▼▲▼ - Stage 06 - ▼▲▼▲▼ //
  private static int Stage_06_OffsetX = 0;
  /// <summary>
  /// Zero, as is every stage offset in this file.
  /// </summary>
  private static int Stage_06_OffsetY = 0;
  /// <summary>
  /// Tile (30, 30) gives (488, -488), three times.
  /// </summary>
  public static float[] Stage_06_PLAYER = new float[] { 8 + 16 * (30 + Stage_06_OffsetX), -(8 + 16 * (30 + Stage_06_OffsetY)), 8 + 16 * (30 + Stage_06_OffsetX), -(8 + 16 * (30 + Stage_06_OffsetY)), 8 + 16 * (30 + Stage_06_OffsetX), -(8 + 16 * (30 + Stage_06_OffsetY)), };
  /// <summary>
  /// Tile (4, 2): x = 72 and y = -(-4 + 32) = -28.
  /// </summary>
  public static float[] Stage_06_EXIT = new float[] { 8 + 16 * (4 + Stage_06_OffsetX), -(-4 + 16 * (2 + Stage_06_OffsetY)), };
  /// <summary>
  /// Tile (15, 17) at the tile centre: (248, -280).
  /// </summary>
  public static float[] Stage_06_BARRIER = new float[] { 8 + 16 * (15 + Stage_06_OffsetX), -(8 + 16 * (17 + Stage_06_OffsetY)), };
  /// <summary>
  /// Keys at tiles (27, 22), (15, 19) and (26, 12), which are (440, -356), (248, -308) and (424,
  /// -196); the second shares column 15 with the barrier.
  /// </summary>
  public static float[] Stage_06_KEY = new float[] { 8 + 16 * (27 + Stage_06_OffsetX), -(4 + 16 * (22 + Stage_06_OffsetY)), 8 + 16 * (15 + Stage_06_OffsetX), -(4 + 16 * (19 + Stage_06_OffsetY)), 8 + 16 * (26 + Stage_06_OffsetX), -(4 + 16 * (12 + Stage_06_OffsetY)), };
  /// <summary>
  /// Pairs (2, 45), (2, 15), (2, 0).
  /// </summary>
  public static float[] Stage_06_TIME = new float[] { 2f, 45f, 2f, 15f, 2f, 0f };
  /// <summary>
  /// Three runs of three at tiles (1, 18), (4, 9) and (17, 20), which are (24, -296), (72, -152)
  /// and (280, -328).
  /// </summary>
  public static float[] Stage_06_Enemy = new float[] { 8 + 16 * (1 + Stage_06_OffsetX), -(8 + 16 * (18 + Stage_06_OffsetY)), 8 + 16 * (1 + Stage_06_OffsetX), -(8 + 16 * (18 + Stage_06_OffsetY)), 8 + 16 * (1 + Stage_06_OffsetX), -(8 + 16 * (18 + Stage_06_OffsetY)), 8 + 16 * (4 + Stage_06_OffsetX), -(8 + 16 * (9 + Stage_06_OffsetY)), 8 + 16 * (4 + Stage_06_OffsetX), -(8 + 16 * (9 + Stage_06_OffsetY)), 8 + 16 * (4 + Stage_06_OffsetX), -(8 + 16 * (9 + Stage_06_OffsetY)), 8 + 16 * (17 + Stage_06_OffsetX), -(8 + 16 * (20 + Stage_06_OffsetY)), 8 + 16 * (17 + Stage_06_OffsetX), -(8 + 16 * (20 + Stage_06_OffsetY)), 8 + 16 * (17 + Stage_06_OffsetX), -(8 + 16 * (20 + Stage_06_OffsetY)), };
  /// <summary>
  /// Seven pairs; tiles (6, 28), (14, 9) and (27, 30) each appear twice, at (104, -456), (232,
  /// -152) and (440, -488).
  /// </summary>
  public static float[] Stage_06_Item = new float[] { 8 + 16 * (6 + Stage_06_OffsetX), -(8 + 16 * (28 + Stage_06_OffsetY)), 8 + 16 * (14 + Stage_06_OffsetX), -(8 + 16 * (9 + Stage_06_OffsetY)), 8 + 16 * (16 + Stage_06_OffsetX), -(8 + 16 * (18 + Stage_06_OffsetY)), 8 + 16 * (27 + Stage_06_OffsetX), -(8 + 16 * (30 + Stage_06_OffsetY)), 8 + 16 * (6 + Stage_06_OffsetX), -(8 + 16 * (28 + Stage_06_OffsetY)), 8 + 16 * (14 + Stage_06_OffsetX), -(8 + 16 * (9 + Stage_06_OffsetY)), 8 + 16 * (27 + Stage_06_OffsetX), -(8 + 16 * (30 + Stage_06_OffsetY)), };
  /// <summary>
  /// Seven pairs; the first, tile (28, 12), is (456, -200).
  /// </summary>
  public static float[] Stage_06_Item_AD = new float[] { 8 + 16 * (28 + Stage_06_OffsetX), -(8 + 16 * (12 + Stage_06_OffsetY)), 8 + 16 * (16 + Stage_06_OffsetX), -(8 + 16 * (9 + Stage_06_OffsetY)), 8 + 16 * (1 + Stage_06_OffsetX), -(8 + 16 * (14 + Stage_06_OffsetY)), 8 + 16 * (19 + Stage_06_OffsetX), -(8 + 16 * (14 + Stage_06_OffsetY)), 8 + 16 * (23 + Stage_06_OffsetX), -(8 + 16 * (22 + Stage_06_OffsetY)), 8 + 16 * (6 + Stage_06_OffsetX), -(8 + 16 * (24 + Stage_06_OffsetY)), 8 + 16 * (11 + Stage_06_OffsetX), -(8 + 16 * (26 + Stage_06_OffsetY)), };
  // ▲▼▲▼▲ - Stage 06 - ▲▼▲▼▲ //



  // ▼▲▼▲▼ - Stage 07 - ▼▲▼▲▼ //
  private static int Stage_07_OffsetX = 0;
  /// <summary>
  /// Zero; the player, exit and barrier below add their own constant shifts on top of it.
  /// </summary>
  private static int Stage_07_OffsetY = 0;
  /// <summary>
  /// Column 30 - 22 = 8 and row 27 - 23 = 4 give (136, -72), three times.
  /// </summary>
  public static float[] Stage_07_PLAYER = new float[] { 8 + 16 * (30 + Stage_07_OffsetX - 22), -(8 + 16 * (27 + Stage_07_OffsetY - 23)), 8 + 16 * (30 + Stage_07_OffsetX - 22), -(8 + 16 * (27 + Stage_07_OffsetY - 23)), 8 + 16 * (30 + Stage_07_OffsetX - 22), -(8 + 16 * (27 + Stage_07_OffsetY - 23)), };
  /// <summary>
  /// Column 5 + 27 = 32 and row 15 - 7 = 8 give x = 520 and y = -(-4 + 128) = -124.
  /// </summary>
  public static float[] Stage_07_EXIT = new float[] { 8 + 16 * (5 + Stage_07_OffsetX + 27), -(-4 + 16 * (15 + Stage_07_OffsetY - 7)), };
  /// <summary>
  /// Column 2 + 24 = 26 and row 8 give (424, -136). It shares row 8 with the exit, yet its y is 12
  /// lower, because the barrier uses the tile centre and the exit the raised form.
  /// </summary>
  public static float[] Stage_07_BARRIER = new float[] { 8 + 16 * (2 + Stage_07_OffsetX + 24), -(8 + 16 * (8 + Stage_07_OffsetY)), };
  /// <summary>
  /// All three key pairs are the same tile (5, 31), which is (88, -500).
  /// </summary>
  public static float[] Stage_07_KEY = new float[] { 8 + 16 * (5 + Stage_07_OffsetX), -(4 + 16 * (31 + Stage_07_OffsetY)), 8 + 16 * (5 + Stage_07_OffsetX), -(4 + 16 * (31 + Stage_07_OffsetY)), 8 + 16 * (5 + Stage_07_OffsetX), -(4 + 16 * (31 + Stage_07_OffsetY)), };
  /// <summary>
  /// Pairs (3, 30), (3, 15), (3, 0).
  /// </summary>
  public static float[] Stage_07_TIME = new float[] { 3f, 30f, 3f, 15f, 3f, 0f };
  /// <summary>
  /// Three runs of three: tile (4, 17) at (72, -280), tile (28, 12) at (456, -200) and tile (28,
  /// 31) at (456, -504).
  /// </summary>
  public static float[] Stage_07_Enemy = new float[] { 8 + 16 * (4 + Stage_07_OffsetX), -(8 + 16 * (17 + Stage_07_OffsetY)), 8 + 16 * (4 + Stage_07_OffsetX), -(8 + 16 * (17 + Stage_07_OffsetY)), 8 + 16 * (4 + Stage_07_OffsetX), -(8 + 16 * (17 + Stage_07_OffsetY)), 8 + 16 * (28 + Stage_07_OffsetX), -(8 + 16 * (12 + Stage_07_OffsetY)), 8 + 16 * (28 + Stage_07_OffsetX), -(8 + 16 * (12 + Stage_07_OffsetY)), 8 + 16 * (28 + Stage_07_OffsetX), -(8 + 16 * (12 + Stage_07_OffsetY)), 8 + 16 * (28 + Stage_07_OffsetX), -(8 + 16 * (31 + Stage_07_OffsetY)), 8 + 16 * (28 + Stage_07_OffsetX), -(8 + 16 * (31 + Stage_07_OffsetY)), 8 + 16 * (28 + Stage_07_OffsetX), -(8 + 16 * (31 + Stage_07_OffsetY)), };
  /// <summary>
  /// Eight pairs in which tiles (4, 10), (28, 14) and (29, 31) each appear twice.
  /// </summary>
  public static float[] Stage_07_Item = new float[] { 8 + 16 * (4 + Stage_07_OffsetX), -(8 + 16 * (10 + Stage_07_OffsetY)), 8 + 16 * (10 + Stage_07_OffsetX), -(8 + 16 * (17 + Stage_07_OffsetY)), 8 + 16 * (28 + Stage_07_OffsetX), -(8 + 16 * (14 + Stage_07_OffsetY)), 8 + 16 * (29 + Stage_07_OffsetX), -(8 + 16 * (31 + Stage_07_OffsetY)), 8 + 16 * (4 + Stage_07_OffsetX), -(8 + 16 * (10 + Stage_07_OffsetY)), 8 + 16 * (22 + Stage_07_OffsetX), -(8 + 16 * (16 + Stage_07_OffsetY)), 8 + 16 * (28 + Stage_07_OffsetX), -(8 + 16 * (14 + Stage_07_OffsetY)), 8 + 16 * (29 + Stage_07_OffsetX), -(8 + 16 * (31 + Stage_07_OffsetY)), };
  /// <summary>
  /// Seven pairs; the first, tile (25, 17), is (408, -280).
  /// </summary>
  public static float[] Stage_07_Item_AD = new float[] { 8 + 16 * (25 + Stage_07_OffsetX), -(8 + 16 * (17 + Stage_07_OffsetY)), 8 + 16 * (4 + Stage_07_OffsetX), -(8 + 16 * (21 + Stage_07_OffsetY)), 8 + 16 * (16 + Stage_07_OffsetX), -(8 + 16 * (11 + Stage_07_OffsetY)), 8 + 16 * (28 + Stage_07_OffsetX), -(8 + 16 * (30 + Stage_07_OffsetY)), 8 + 16 * (10 + Stage_07_OffsetX), -(8 + 16 * (27 + Stage_07_OffsetY)), 8 + 16 * (18 + Stage_07_OffsetX), -(8 + 16 * (6 + Stage_07_OffsetY)), 8 + 16 * (22 + Stage_07_OffsetX), -(8 + 16 * (23 + Stage_07_OffsetY)), };
  /// <summary>
  /// A plain int, the only Stage_07 value not run through the tile formula.
  /// </summary>
  public static int Stage_07_Teleport_Number = 34;
  /// <summary>
  /// A flat list of x,y pairs written two per source row. Its first pair, tile (8, 4) at (136,
  /// -72), is the same tile as Stage_07_PLAYER.
  /// </summary>
  public static float[] Stage_07_Teleport = new float[] {
    8 + 16 * (8 + Stage_07_OffsetX), -(8 + 16 * (4 + Stage_07_OffsetY)), 8 + 16 * (6 + Stage_07_OffsetX), -(8 + 16 * (10 + Stage_07_OffsetY)),
    8 + 16 * (7 + Stage_07_OffsetX), -(8 + 16 * (13 + Stage_07_OffsetY)), 8 + 16 * (10 + Stage_07_OffsetX), -(8 + 16 * (13 + Stage_07_OffsetY)),
    8 + 16 * (10 + Stage_07_OffsetX), -(8 + 16 * (9 + Stage_07_OffsetY)), 8 + 16 * (12 + Stage_07_OffsetX), -(8 + 16 * (6 + Stage_07_OffsetY)),
    8 + 16 * (17 + Stage_07_OffsetX), -(8 + 16 * (6 + Stage_07_OffsetY)), 8 + 16 * (21 + Stage_07_OffsetX), -(8 + 16 * (6 + Stage_07_OffsetY)),
    8 + 16 * (25 + Stage_07_OffsetX), -(8 + 16 * (8 + Stage_07_OffsetY)), 8 + 16 * (20 + Stage_07_OffsetX), -(8 + 16 * (10 + Stage_07_OffsetY)),
    8 + 16 * (16 + Stage_07_OffsetX), -(8 + 16 * (10 + Stage_07_OffsetY)), 8 + 16 * (14 + Stage_07_OffsetX), -(8 + 16 * (13 + Stage_07_OffsetY)),
    8 + 16 * (15 + Stage_07_OffsetX), -(8 + 16 * (15 + Stage_07_OffsetY)), 8 + 16 * (14 + Stage_07_OffsetX), -(8 + 16 * (17 + Stage_07_OffsetY)),
    8 + 16 * (10 + Stage_07_OffsetX), -(8 + 16 * (17 + Stage_07_OffsetY)), 8 + 16 * (17 + Stage_07_OffsetX), -(8 + 16 * (19 + Stage_07_OffsetY)),
    8 + 16 * (20 + Stage_07_OffsetX), -(8 + 16 * (14 + Stage_07_OffsetY)), 8 + 16 * (22 + Stage_07_OffsetX), -(8 + 16 * (16 + Stage_07_OffsetY)),
    8 + 16 * (25 + Stage_07_OffsetX), -(8 + 16 * (12 + Stage_07_OffsetY)), 8 + 16 * (28 + Stage_07_OffsetX), -(8 + 16 * (12 + Stage_07_OffsetY)),
    8 + 16 * (25 + Stage_07_OffsetX), -(8 + 16 * (15 + Stage_07_OffsetY)), 8 + 16 * (25 + Stage_07_OffsetX), -(8 + 16 * (19 + Stage_07_OffsetY)),
    8 + 16 * (26 + Stage_07_OffsetX), -(8 + 16 * (23 + Stage_07_OffsetY)), 8 + 16 * (23 + Stage_07_OffsetX), -(8 + 16 * (23 + Stage_07_OffsetY)),
    8 + 16 * (19 + Stage_07_OffsetX), -(8 + 16 * (23 + Stage_07_OffsetY)), 8 + 16 * (22 + Stage_07_OffsetX), -(8 + 16 * (27 + Stage_07_OffsetY)),
    8 + 16 * (4 + Stage_07_OffsetX), -(8 + 16 * (17 + Stage_07_OffsetY)), 8 + 16 * (4 + Stage_07_OffsetX), -(8 + 16 * (23 + Stage_07_OffsetY)),
    8 + 16 * (7 + Stage_07_OffsetX), -(8 + 16 * (17 + Stage_07_OffsetY)), 8 + 16 * (8 + Stage_07_OffsetX), -(8 + 16 * (23 + Stage_07_OffsetY)),
    8 + 16 * (10 + Stage_07_OffsetX), -(8 + 16 * (25 + Stage_07_OffsetY)), 8 + 16 * (13 + Stage_07_OffsetX), -(8 + 16 * (27 + Stage_07_OffsetY)),
    8 + 16 * (17 + Stage_07_OffsetX), -(8 + 16 * (27 + Stage_07_OffsetY)), 8 + 16 * (16 + Stage_07_OffsetX), -(8 + 16 * (23 + Stage_07_OffsetY)),
  };
  // ▲▼▲▼▲ - Stage 07 - ▲▼▲▼▲ //



  // ▼▲▼▲▼ - Stage 08 - ▼▲▼▲▼ //
  private static int Stage_08_OffsetX = 0;
  /// <summary>
  /// Zero; every Stage_08 tile index below is used as written.
  /// </summary>
  private static int Stage_08_OffsetY = 0;
  /// <summary>
  /// Tile (2, 21) gives (40, -344), three times.
  /// </summary>
  public static float[] Stage_08_PLAYER = new float[] { 8 + 16 * (2 + Stage_08_OffsetX), -(8 + 16 * (21 + Stage_08_OffsetY)), 8 + 16 * (2 + Stage_08_OffsetX), -(8 + 16 * (21 + Stage_08_OffsetY)), 8 + 16 * (2 + Stage_08_OffsetX), -(8 + 16 * (21 + Stage_08_OffsetY)), };
  /// <summary>
  /// Tile (48, 9): x = 776 and y = -(-4 + 144) = -140.
  /// </summary>
  public static float[] Stage_08_EXIT = new float[] { 8 + 16 * (48 + Stage_08_OffsetX), -(-4 + 16 * (9 + Stage_08_OffsetY)), };
  /// <summary>
  /// Tile (43, 21) at the tile centre, (696, -344), on the player's start row.
  /// </summary>
  public static float[] Stage_08_BARRIER = new float[] { 8 + 16 * (43 + Stage_08_OffsetX), -(8 + 16 * (21 + Stage_08_OffsetY)), };
  /// <summary>
  /// Keys at tiles (17, 15), (17, 26) and (25, 21), which are (280, -244), (280, -420) and (408,
  /// -340).
  /// </summary>
  public static float[] Stage_08_KEY = new float[] { 8 + 16 * (17 + Stage_08_OffsetX), -(4 + 16 * (15 + Stage_08_OffsetY)), 8 + 16 * (17 + Stage_08_OffsetX), -(4 + 16 * (26 + Stage_08_OffsetY)), 8 + 16 * (25 + Stage_08_OffsetX), -(4 + 16 * (21 + Stage_08_OffsetY)), };
  /// <summary>
  /// Pairs (3, 0), (2, 45), (2, 15).
  /// </summary>
  public static float[] Stage_08_TIME = new float[] { 3f, 0f, 2f, 45f, 2f, 15f };
  /// <summary>
  /// Seventeen pairs. There are runs of three at tiles (24, 21), (26, 21), (25, 20) and (25, 22),
  /// the four tiles next to the third key's tile (25, 21), then three at (41, 25), then single
  /// pairs at (13, 11) and (13, 31). With an odd pair count, the list does not split evenly into
  /// runs of three.
  /// </summary>
  public static float[] Stage_08_Enemy = new float[] { 8 + 16 * (24 + Stage_08_OffsetX), -(8 + 16 * (21 + Stage_08_OffsetY)), 8 + 16 * (24 + Stage_08_OffsetX), -(8 + 16 * (21 + Stage_08_OffsetY)), 8 + 16 * (24 + Stage_08_OffsetX), -(8 + 16 * (21 + Stage_08_OffsetY)), 8 + 16 * (26 + Stage_08_OffsetX), -(8 + 16 * (21 + Stage_08_OffsetY)), 8 + 16 * (26 + Stage_08_OffsetX), -(8 + 16 * (21 + Stage_08_OffsetY)), 8 + 16 * (26 + Stage_08_OffsetX), -(8 + 16 * (21 + Stage_08_OffsetY)), 8 + 16 * (25 + Stage_08_OffsetX), -(8 + 16 * (20 + Stage_08_OffsetY)), 8 + 16 * (25 + Stage_08_OffsetX), -(8 + 16 * (20 + Stage_08_OffsetY)), 8 + 16 * (25 + Stage_08_OffsetX), -(8 + 16 * (20 + Stage_08_OffsetY)), 8 + 16 * (25 + Stage_08_OffsetX), -(8 + 16 * (22 + Stage_08_OffsetY)), 8 + 16 * (25 + Stage_08_OffsetX), -(8 + 16 * (22 + Stage_08_OffsetY)), 8 + 16 * (25 + Stage_08_OffsetX), -(8 + 16 * (22 + Stage_08_OffsetY)), 8 + 16 * (41 + Stage_08_OffsetX), -(8 + 16 * (25 + Stage_08_OffsetY)), 8 + 16 * (41 + Stage_08_OffsetX), -(8 + 16 * (25 + Stage_08_OffsetY)), 8 + 16 * (41 + Stage_08_OffsetX), -(8 + 16 * (25 + Stage_08_OffsetY)), 8 + 16 * (13 + Stage_08_OffsetX), -(8 + 16 * (11 + Stage_08_OffsetY)), 8 + 16 * (13 + Stage_08_OffsetX), -(8 + 16 * (31 + Stage_08_OffsetY)), };
  /// <summary>
  /// Eleven pairs; tile (13, 15), which is (216, -248), appears twice.
  /// </summary>
  public static float[] Stage_08_Item = new float[] { 8 + 16 * (8 + Stage_08_OffsetX), -(8 + 16 * (21 + Stage_08_OffsetY)), 8 + 16 * (13 + Stage_08_OffsetX), -(8 + 16 * (15 + Stage_08_OffsetY)), 8 + 16 * (21 + Stage_08_OffsetX), -(8 + 16 * (21 + Stage_08_OffsetY)), 8 + 16 * (33 + Stage_08_OffsetX), -(8 + 16 * (31 + Stage_08_OffsetY)), 8 + 16 * (32 + Stage_08_OffsetX), -(8 + 16 * (11 + Stage_08_OffsetY)), 8 + 16 * (38 + Stage_08_OffsetX), -(8 + 16 * (20 + Stage_08_OffsetY)), 8 + 16 * (13 + Stage_08_OffsetX), -(8 + 16 * (15 + Stage_08_OffsetY)), 8 + 16 * (17 + Stage_08_OffsetX), -(8 + 16 * (31 + Stage_08_OffsetY)), 8 + 16 * (25 + Stage_08_OffsetX), -(8 + 16 * (29 + Stage_08_OffsetY)), 8 + 16 * (29 + Stage_08_OffsetX), -(8 + 16 * (16 + Stage_08_OffsetY)), 8 + 16 * (5 + Stage_08_OffsetX), -(8 + 16 * (26 + Stage_08_OffsetY)), };
  /// <summary>
  /// Seven pairs; the fifth and sixth are both tile (38, 23), which is (616, -376).
  /// </summary>
  public static float[] Stage_08_Item_AD = new float[] { 8 + 16 * (13 + Stage_08_OffsetX), -(8 + 16 * (9 + Stage_08_OffsetY)), 8 + 16 * (25 + Stage_08_OffsetX), -(8 + 16 * (31 + Stage_08_OffsetY)), 8 + 16 * (23 + Stage_08_OffsetX), -(8 + 16 * (11 + Stage_08_OffsetY)), 8 + 16 * (16 + Stage_08_OffsetX), -(8 + 16 * (20 + Stage_08_OffsetY)), 8 + 16 * (38 + Stage_08_OffsetX), -(8 + 16 * (23 + Stage_08_OffsetY)), 8 + 16 * (38 + Stage_08_OffsetX), -(8 + 16 * (23 + Stage_08_OffsetY)), 8 + 16 * (33 + Stage_08_OffsetX), -(8 + 16 * (18 + Stage_08_OffsetY)), };
  // ▲▼▲▼▲ - Stage 08 - ▲▼▲▼▲ //



  // ▼▲▼▲▼ - Stage 09 - ▼▲▼▲▼ //
  private static int Stage_09_OffsetX = 0;
  /// <summary>
  /// Zero; the player and barrier fold extra constants into their terms on top of it.
  /// </summary>
  private static int Stage_09_OffsetY = 0;
  /// <summary>
  /// Column 9 + 3 = 12 and row 26 + 27 = 53 give (200, -856), three times.
  /// </summary>
  public static float[] Stage_09_PLAYER = new float[] { 8 + 16 * (9 + Stage_09_OffsetX + 3), -(8 + 16 * (26 + Stage_09_OffsetY + 27)), 8 + 16 * (9 + Stage_09_OffsetX + 3), -(8 + 16 * (26 + Stage_09_OffsetY + 27)), 8 + 16 * (9 + Stage_09_OffsetX + 3), -(8 + 16 * (26 + Stage_09_OffsetY + 27)), };
  /// <summary>
  /// Tile (53, 19): x = 856 and y = -(-4 + 304) = -300.
  /// </summary>
  public static float[] Stage_09_EXIT = new float[] { 8 + 16 * (53 + Stage_09_OffsetX), -(-4 + 16 * (19 + Stage_09_OffsetY)), };
  /// <summary>
  /// Column 47 + 0 and row 7 + 14 = 21 give (760, -344).
  /// </summary>
  public static float[] Stage_09_BARRIER = new float[] { 8 + 16 * (47 + Stage_09_OffsetX + 0), -(8 + 16 * (7 + Stage_09_OffsetY + 14)), };
  /// <summary>
  /// Keys at tiles (57, 9), (16, 30) and (34, 32), which are (920, -148), (264, -484) and (552,
  /// -516).
  /// </summary>
  public static float[] Stage_09_KEY = new float[] { 8 + 16 * (57 + Stage_09_OffsetX), -(4 + 16 * (9 + Stage_09_OffsetY)), 8 + 16 * (16 + Stage_09_OffsetX), -(4 + 16 * (30 + Stage_09_OffsetY)), 8 + 16 * (34 + Stage_09_OffsetX), -(4 + 16 * (32 + Stage_09_OffsetY)), };
  /// <summary>
  /// Pairs (3, 30), (3, 0), (2, 45).
  /// </summary>
  public static float[] Stage_09_TIME = new float[] { 3f, 30f, 3f, 0f, 2f, 45f };
  /// <summary>
  /// Two runs of three: tile (12, 58) at (200, -936), five rows below the player's start in the
  /// same column, and tile (53, 20) at (856, -328), one row below the exit's tile.
  /// </summary>
  public static float[] Stage_09_Enemy = new float[] { 8 + 16 * (12 + Stage_09_OffsetX), -(8 + 16 * (58 + Stage_09_OffsetY)), 8 + 16 * (12 + Stage_09_OffsetX), -(8 + 16 * (58 + Stage_09_OffsetY)), 8 + 16 * (12 + Stage_09_OffsetX), -(8 + 16 * (58 + Stage_09_OffsetY)), 8 + 16 * (53 + Stage_09_OffsetX), -(8 + 16 * (20 + Stage_09_OffsetY)), 8 + 16 * (53 + Stage_09_OffsetX), -(8 + 16 * (20 + Stage_09_OffsetY)), 8 + 16 * (53 + Stage_09_OffsetX), -(8 + 16 * (20 + Stage_09_OffsetY)), };
  /// <summary>
  /// Eight pairs; the last two repeat the third and fourth, tiles (31, 9) and (35, 17).
  /// </summary>
  public static float[] Stage_09_Item = new float[] { 8 + 16 * (8 + Stage_09_OffsetX), -(8 + 16 * (25 + Stage_09_OffsetY)), 8 + 16 * (23 + Stage_09_OffsetX), -(8 + 16 * (50 + Stage_09_OffsetY)), 8 + 16 * (31 + Stage_09_OffsetX), -(8 + 16 * (9 + Stage_09_OffsetY)), 8 + 16 * (35 + Stage_09_OffsetX), -(8 + 16 * (17 + Stage_09_OffsetY)), 8 + 16 * (11 + Stage_09_OffsetX), -(8 + 16 * (27 + Stage_09_OffsetY)), 8 + 16 * (18 + Stage_09_OffsetX), -(8 + 16 * (47 + Stage_09_OffsetY)), 8 + 16 * (31 + Stage_09_OffsetX), -(8 + 16 * (9 + Stage_09_OffsetY)), 8 + 16 * (35 + Stage_09_OffsetX), -(8 + 16 * (17 + Stage_09_OffsetY)), };
  /// <summary>
  /// Five pairs; the first, tile (10, 8), is (168, -136).
  /// </summary>
  public static float[] Stage_09_Item_AD = new float[] { 8 + 16 * (10 + Stage_09_OffsetX), -(8 + 16 * (8 + Stage_09_OffsetY)), 8 + 16 * (35 + Stage_09_OffsetX), -(8 + 16 * (19 + Stage_09_OffsetY)), 8 + 16 * (38 + Stage_09_OffsetX), -(8 + 16 * (29 + Stage_09_OffsetY)), 8 + 16 * (55 + Stage_09_OffsetX), -(8 + 16 * (21 + Stage_09_OffsetY)), 8 + 16 * (20 + Stage_09_OffsetX), -(8 + 16 * (30 + Stage_09_OffsetY)), };
  // ▲▼▲▼▲ - Stage 09 - ▲▼▲▼▲ //



  // ▼▲▼▲▼ - Stage 10 - ▼▲▼▲▼ //
  private static int Stage_10_OffsetX = 0;
  /// <summary>
  /// Zero; the player, exit, barrier and keys add +15 to the column term on top of it.
  /// </summary>
  private static int Stage_10_OffsetY = 0;
  /// <summary>
  /// Column 17 + 15 = 32 and row 35 - 8 = 27 give (520, -440), three times.
  /// </summary>
  public static float[] Stage_10_PLAYER = new float[] { 8 + 16 * (17 + Stage_10_OffsetX + 15), -(8 + 16 * (35 + Stage_10_OffsetY - 8)), 8 + 16 * (17 + Stage_10_OffsetX + 15), -(8 + 16 * (35 + Stage_10_OffsetY - 8)), 8 + 16 * (17 + Stage_10_OffsetX + 15), -(8 + 16 * (35 + Stage_10_OffsetY - 8)), };
  /// <summary>
  /// Same column 32 as the player, so x = 520; row 19 gives y = -(-4 + 304) = -300.
  /// </summary>
  public static float[] Stage_10_EXIT = new float[] { 8 + 16 * (17 + Stage_10_OffsetX + 15), -(-4 + 16 * (19 + Stage_10_OffsetY + 0)), };
  /// <summary>
  /// Column 32 and row 14 give (520, -232), between the exit and the player in y.
  /// </summary>
  public static float[] Stage_10_BARRIER = new float[] { 8 + 16 * (17 + Stage_10_OffsetX + 15), -(8 + 16 * (14 + Stage_10_OffsetY + 0)), };
  /// <summary>
  /// Three identical keys at column 32, row 31 + 8 = 39, so y = -(4 + 624) = -628. The player,
  /// exit, barrier and keys all share x = 520.
  /// </summary>
  public static float[] Stage_10_KEY = new float[] { 8 + 16 * (17 + Stage_10_OffsetX + 15), -(4 + 16 * (31 + Stage_10_OffsetY + 8)), 8 + 16 * (17 + Stage_10_OffsetX + 15), -(4 + 16 * (31 + Stage_10_OffsetY + 8)), 8 + 16 * (17 + Stage_10_OffsetX + 15), -(4 + 16 * (31 + Stage_10_OffsetY + 8)), };
  /// <summary>
  /// Pairs (3, 45), (3, 15), (3, 0).
  /// </summary>
  public static float[] Stage_10_TIME = new float[] { 3f, 45f, 3f, 15f, 3f, 0f };
  /// <summary>
  /// Twelve pairs across two source rows: runs of three at tiles (30, 41), (34, 41), (30, 19) and
  /// (34, 19), two columns either side of column 32, on row 41 and on the exit's row 19.
  /// </summary>
  public static float[] Stage_10_Enemy = new float[] { 8 + 16 * (30 + Stage_10_OffsetX), -(8 + 16 * (41 + Stage_10_OffsetY)), 8 + 16 * (30 + Stage_10_OffsetX), -(8 + 16 * (41 + Stage_10_OffsetY)), 8 + 16 * (30 + Stage_10_OffsetX), -(8 + 16 * (41 + Stage_10_OffsetY)), 8 + 16 * (34 + Stage_10_OffsetX), -(8 + 16 * (41 + Stage_10_OffsetY)), 8 + 16 * (34 + Stage_10_OffsetX), -(8 + 16 * (41 + Stage_10_OffsetY)), 8 + 16 * (34 + Stage_10_OffsetX), -(8 + 16 * (41 + Stage_10_OffsetY)),
    8 + 16 * (30 + Stage_10_OffsetX), -(8 + 16 * (19 + Stage_10_OffsetY)), 8 + 16 * (30 + Stage_10_OffsetX), -(8 + 16 * (19 + Stage_10_OffsetY)), 8 + 16 * (30 + Stage_10_OffsetX), -(8 + 16 * (19 + Stage_10_OffsetY)), 8 + 16 * (34 + Stage_10_OffsetX), -(8 + 16 * (19 + Stage_10_OffsetY)), 8 + 16 * (34 + Stage_10_OffsetX), -(8 + 16 * (19 + Stage_10_OffsetY)), 8 + 16 * (34 + Stage_10_OffsetX), -(8 + 16 * (19 + Stage_10_OffsetY)), };
  /// <summary>
  /// Twenty-two pairs laid out around column 32. Most use columns 30 and 34, or 14 and 50, which
  /// sit 2 or 18 columns from 32; (32, 7) and (32, 51) lie on column 32 itself.
  /// </summary>
  public static float[] Stage_10_Item = new float[] { 8 + 16 * (30 + Stage_10_OffsetX), -(8 + 16 * (27 + Stage_10_OffsetY)), 8 + 16 * (30 + Stage_10_OffsetX), -(8 + 16 * (31 + Stage_10_OffsetY)), 8 + 16 * (30 + Stage_10_OffsetX), -(8 + 16 * (39 + Stage_10_OffsetY)), 8 + 16 * (34 + Stage_10_OffsetX), -(8 + 16 * (27 + Stage_10_OffsetY)), 8 + 16 * (34 + Stage_10_OffsetX), -(8 + 16 * (31 + Stage_10_OffsetY)), 8 + 16 * (34 + Stage_10_OffsetX), -(8 + 16 * (39 + Stage_10_OffsetY)), 8 + 16 * (14 + Stage_10_OffsetX), -(8 + 16 * (31 + Stage_10_OffsetY)), 8 + 16 * (50 + Stage_10_OffsetX), -(8 + 16 * (31 + Stage_10_OffsetY)), 8 + 16 * (30 + Stage_10_OffsetX), -(8 + 16 * (27 + Stage_10_OffsetY)), 8 + 16 * (30 + Stage_10_OffsetX), -(8 + 16 * (31 + Stage_10_OffsetY)), 8 + 16 * (30 + Stage_10_OffsetX), -(8 + 16 * (39 + Stage_10_OffsetY)), 8 + 16 * (34 + Stage_10_OffsetX), -(8 + 16 * (27 + Stage_10_OffsetY)), 8 + 16 * (34 + Stage_10_OffsetX), -(8 + 16 * (31 + Stage_10_OffsetY)), 8 + 16 * (34 + Stage_10_OffsetX), -(8 + 16 * (39 + Stage_10_OffsetY)), 8 + 16 * (14 + Stage_10_OffsetX), -(8 + 16 * (19 + Stage_10_OffsetY)), 8 + 16 * (50 + Stage_10_OffsetX), -(8 + 16 * (19 + Stage_10_OffsetY)), 8 + 16 * (30 + Stage_10_OffsetX), -(8 + 16 * (27 + Stage_10_OffsetY)), 8 + 16 * (32 + Stage_10_OffsetX), -(8 + 16 * (7 + Stage_10_OffsetY)), 8 + 16 * (30 + Stage_10_OffsetX), -(8 + 16 * (39 + Stage_10_OffsetY)), 8 + 16 * (34 + Stage_10_OffsetX), -(8 + 16 * (27 + Stage_10_OffsetY)), 8 + 16 * (32 + Stage_10_OffsetX), -(8 + 16 * (51 + Stage_10_OffsetY)), 8 + 16 * (34 + Stage_10_OffsetX), -(8 + 16 * (39 + Stage_10_OffsetY)), };
  /// <summary>
  /// Five pairs; the third and fifth are both tile (30, 17), which is (488, -280).
  /// </summary>
  public static float[] Stage_10_Item_AD = new float[] { 8 + 16 * (14 + Stage_10_OffsetX), -(8 + 16 * (27 + Stage_10_OffsetY)), 8 + 16 * (50 + Stage_10_OffsetX), -(8 + 16 * (27 + Stage_10_OffsetY)), 8 + 16 * (30 + Stage_10_OffsetX), -(8 + 16 * (17 + Stage_10_OffsetY)), 8 + 16 * (30 + Stage_10_OffsetX), -(8 + 16 * (31 + Stage_10_OffsetY)), 8 + 16 * (30 + Stage_10_OffsetX), -(8 + 16 * (17 + Stage_10_OffsetY)), };
  /// <summary>
  /// A plain int stored beside the teleport list rather than derived from it.
  /// </summary>
  public static int Stage_10_Teleport_Number = 31;
  /// <summary>
  /// Pairs written in four groups separated by blank lines; the blank lines and the trailing comma
  /// add no elements. The first pair, tile (14, 15), is (232, -248).
  /// </summary>
  public static float[] Stage_10_Teleport = new float[] {
    8 + 16 * (14 + Stage_10_OffsetX), -(8 + 16 * (15 + Stage_10_OffsetY)), 8 + 16 * (18 + Stage_10_OffsetX), -(8 + 16 * (19 + Stage_10_OffsetY)),
    8 + 16 * (24 + Stage_10_OffsetX), -(8 + 16 * (15 + Stage_10_OffsetY)), 8 + 16 * (26 + Stage_10_OffsetX), -(8 + 16 * (17 + Stage_10_OffsetY)),
    8 + 16 * (16 + Stage_10_OffsetX), -(8 + 16 * (23 + Stage_10_OffsetY)), 8 + 16 * (24 + Stage_10_OffsetX), -(8 + 16 * (23 + Stage_10_OffsetY)),
    8 + 16 * (16 + Stage_10_OffsetX), -(8 + 16 * (31 + Stage_10_OffsetY)), 8 + 16 * (20 + Stage_10_OffsetX), -(8 + 16 * (29 + Stage_10_OffsetY)),

    8 + 16 * (24 + Stage_10_OffsetX), -(8 + 16 * (31 + Stage_10_OffsetY)), 8 + 16 * (20 + Stage_10_OffsetX), -(8 + 16 * (35 + Stage_10_OffsetY)),
    8 + 16 * (16 + Stage_10_OffsetX), -(8 + 16 * (39 + Stage_10_OffsetY)), 8 + 16 * (16 + Stage_10_OffsetX), -(8 + 16 * (43 + Stage_10_OffsetY)),
    8 + 16 * (24 + Stage_10_OffsetX), -(8 + 16 * (39 + Stage_10_OffsetY)), 8 + 16 * (24 + Stage_10_OffsetX), -(8 + 16 * (43 + Stage_10_OffsetY)),
    8 + 16 * (24 + Stage_10_OffsetX), -(8 + 16 * (47 + Stage_10_OffsetY)), 8 + 16 * (24 + Stage_10_OffsetX), -(8 + 16 * (51 + Stage_10_OffsetY)),

    8 + 16 * (40 + Stage_10_OffsetX), -(8 + 16 * (39 + Stage_10_OffsetY)), 8 + 16 * (40 + Stage_10_OffsetX), -(8 + 16 * (43 + Stage_10_OffsetY)),
    8 + 16 * (40 + Stage_10_OffsetX), -(8 + 16 * (48 + Stage_10_OffsetY)), 8 + 16 * (40 + Stage_10_OffsetX), -(8 + 16 * (51 + Stage_10_OffsetY)),
    8 + 16 * (48 + Stage_10_OffsetX), -(8 + 16 * (39 + Stage_10_OffsetY)), 8 + 16 * (48 + Stage_10_OffsetX), -(8 + 16 * (43 + Stage_10_OffsetY)),

    8 + 16 * (40 + Stage_10_OffsetX), -(8 + 16 * (15 + Stage_10_OffsetY)), 8 + 16 * (38 + Stage_10_OffsetX), -(8 + 16 * (17 + Stage_10_OffsetY)),
    8 + 16 * (50 + Stage_10_OffsetX), -(8 + 16 * (15 + Stage_10_OffsetY)), 8 + 16 * (46 + Stage_10_OffsetX), -(8 + 16 * (19 + Stage_10_OffsetY)),
    8 + 16 * (40 + Stage_10_OffsetX), -(8 + 16 * (23 + Stage_10_OffsetY)), 8 + 16 * (48 + Stage_10_OffsetX), -(8 + 16 * (23 + Stage_10_OffsetY)),
    8 + 16 * (40 + Stage_10_OffsetX), -(8 + 16 * (31 + Stage_10_OffsetY)), 8 + 16 * (44 + Stage_10_OffsetX), -(8 + 16 * (29 + Stage_10_OffsetY)),
    8 + 16 * (48 + Stage_10_OffsetX), -(8 + 16 * (31 + Stage_10_OffsetY)),
  };
  // ▲▼▲▼▲ - Stage 10 - ▲▼▲▼▲ //



  // ▼▲▼▲▼ - Stage 11 - ▼▲▼▲▼ //
  private static int Stage_11_OffsetX = 0;
  /// <summary>
  /// Zero; each Stage_11 position adds it to its row index.
  /// </summary>
  private static int Stage_11_OffsetY = 0;
  /// <summary>
  /// Tile (43, 13) gives (696, -216), three times.
  /// </summary>
  public static float[] Stage_11_PLAYER = new float[] { 8 + 16 * (43 + Stage_11_OffsetX), -(8 + 16 * (13 + Stage_11_OffsetY)), 8 + 16 * (43 + Stage_11_OffsetX), -(8 + 16 * (13 + Stage_11_OffsetY)), 8 + 16 * (43 + Stage_11_OffsetX), -(8 + 16 * (13 + Stage_11_OffsetY)), };
  /// <summary>
  /// Tile (15, 52): x = 248 and y = -(-4 + 832) = -828.
  /// </summary>
  public static float[] Stage_11_EXIT = new float[] { 8 + 16 * (15 + Stage_11_OffsetX), -(-4 + 16 * (52 + Stage_11_OffsetY)), };
  /// <summary>
  /// Keys at tiles (31, 28), (17, 15) and (25, 44), which are (504, -452), (280, -244) and (408,
  /// -708).
  /// </summary>
  public static float[] Stage_11_KEY = new float[] { 8 + 16 * (31 + Stage_11_OffsetX), -(4 + 16 * (28 + Stage_11_OffsetY)), 8 + 16 * (17 + Stage_11_OffsetX), -(4 + 16 * (15 + Stage_11_OffsetY)), 8 + 16 * (25 + Stage_11_OffsetX), -(4 + 16 * (44 + Stage_11_OffsetY)), };
  /// <summary>
  /// Pairs (3, 0), (2, 45), (2, 30).
  /// </summary>
  public static float[] Stage_11_TIME = new float[] { 3f, 0f, 2f, 45f, 2f, 30f };
  /// <summary>
  /// Three runs of three at tiles (27, 4), (18, 61) and (50, 62); the last is (808, -1000).
  /// </summary>
  public static float[] Stage_11_Enemy = new float[] { 8 + 16 * (27 + Stage_11_OffsetX), -(8 + 16 * (4 + Stage_11_OffsetY)), 8 + 16 * (27 + Stage_11_OffsetX), -(8 + 16 * (4 + Stage_11_OffsetY)), 8 + 16 * (27 + Stage_11_OffsetX), -(8 + 16 * (4 + Stage_11_OffsetY)), 8 + 16 * (18 + Stage_11_OffsetX), -(8 + 16 * (61 + Stage_11_OffsetY)), 8 + 16 * (18 + Stage_11_OffsetX), -(8 + 16 * (61 + Stage_11_OffsetY)), 8 + 16 * (18 + Stage_11_OffsetX), -(8 + 16 * (61 + Stage_11_OffsetY)), 8 + 16 * (50 + Stage_11_OffsetX), -(8 + 16 * (62 + Stage_11_OffsetY)), 8 + 16 * (50 + Stage_11_OffsetX), -(8 + 16 * (62 + Stage_11_OffsetY)), 8 + 16 * (50 + Stage_11_OffsetX), -(8 + 16 * (62 + Stage_11_OffsetY)), };
  /// <summary>
  /// Fourteen pairs; tiles (6, 17), (20, 22), (46, 62) and (57, 19) each appear twice. The third,
  /// tile (17, 15) at (280, -248), is the second key's tile, 4 units lower than the key because
  /// keys use 4 + 16 * row.
  /// </summary>
  public static float[] Stage_11_Item = new float[] { 8 + 16 * (6 + Stage_11_OffsetX), -(8 + 16 * (17 + Stage_11_OffsetY)), 8 + 16 * (46 + Stage_11_OffsetX), -(8 + 16 * (62 + Stage_11_OffsetY)), 8 + 16 * (17 + Stage_11_OffsetX), -(8 + 16 * (15 + Stage_11_OffsetY)), 8 + 16 * (20 + Stage_11_OffsetX), -(8 + 16 * (11 + Stage_11_OffsetY)), 8 + 16 * (20 + Stage_11_OffsetX), -(8 + 16 * (22 + Stage_11_OffsetY)), 8 + 16 * (57 + Stage_11_OffsetX), -(8 + 16 * (19 + Stage_11_OffsetY)), 8 + 16 * (43 + Stage_11_OffsetX), -(8 + 16 * (8 + Stage_11_OffsetY)), 8 + 16 * (35 + Stage_11_OffsetX), -(8 + 16 * (37 + Stage_11_OffsetY)), 8 + 16 * (6 + Stage_11_OffsetX), -(8 + 16 * (17 + Stage_11_OffsetY)), 8 + 16 * (12 + Stage_11_OffsetX), -(8 + 16 * (4 + Stage_11_OffsetY)), 8 + 16 * (20 + Stage_11_OffsetX), -(8 + 16 * (22 + Stage_11_OffsetY)), 8 + 16 * (43 + Stage_11_OffsetX), -(8 + 16 * (2 + Stage_11_OffsetY)), 8 + 16 * (46 + Stage_11_OffsetX), -(8 + 16 * (62 + Stage_11_OffsetY)), 8 + 16 * (57 + Stage_11_OffsetX), -(8 + 16 * (19 + Stage_11_OffsetY)), };
  /// <summary>
  /// Five pairs; the second and fifth share column 13, at rows 54 and 56.
  /// </summary>
  public static float[] Stage_11_Item_AD = new float[] { 8 + 16 * (41 + Stage_11_OffsetX), -(8 + 16 * (4 + Stage_11_OffsetY)), 8 + 16 * (13 + Stage_11_OffsetX), -(8 + 16 * (54 + Stage_11_OffsetY)), 8 + 16 * (55 + Stage_11_OffsetX), -(8 + 16 * (34 + Stage_11_OffsetY)), 8 + 16 * (8 + Stage_11_OffsetX), -(8 + 16 * (17 + Stage_11_OffsetY)), 8 + 16 * (13 + Stage_11_OffsetX), -(8 + 16 * (56 + Stage_11_OffsetY)), };
  /// <summary>
  /// 29, the same as the number of pairs listed in Stage_11_Teleport.
  /// </summary>
  public static int Stage_11_Teleport_Number = 29;
  /// <summary>
  /// The first three source rows hold four pairs each and the rest two or one; the first pair is
  /// tile (13, 4), which is (216, -72).
  /// </summary>
  public static float[] Stage_11_Teleport = new float[] {
    8 + 16 * (13 + Stage_11_OffsetX), -(8 + 16 * (4 + Stage_11_OffsetY)), 8 + 16 * (24 + Stage_11_OffsetX), -(8 + 16 * (3 + Stage_11_OffsetY)), 8 + 16 * (18 + Stage_11_OffsetX), -(8 + 16 * (11 + Stage_11_OffsetY)), 8 + 16 * (27 + Stage_11_OffsetX), -(8 + 16 * (12 + Stage_11_OffsetY)),
    8 + 16 * (8 + Stage_11_OffsetX), -(8 + 16 * (18 + Stage_11_OffsetY)), 8 + 16 * (17 + Stage_11_OffsetX), -(8 + 16 * (18 + Stage_11_OffsetY)), 8 + 16 * (23 + Stage_11_OffsetX), -(8 + 16 * (22 + Stage_11_OffsetY)), 8 + 16 * (27 + Stage_11_OffsetX), -(8 + 16 * (25 + Stage_11_OffsetY)),
    8 + 16 * (7 + Stage_11_OffsetX), -(8 + 16 * (30 + Stage_11_OffsetY)), 8 + 16 * (15 + Stage_11_OffsetX), -(8 + 16 * (30 + Stage_11_OffsetY)), 8 + 16 * (7 + Stage_11_OffsetX), -(8 + 16 * (38 + Stage_11_OffsetY)), 8 + 16 * (12 + Stage_11_OffsetX), -(8 + 16 * (45 + Stage_11_OffsetY)),
    8 + 16 * (30 + Stage_11_OffsetX), -(8 + 16 * (38 + Stage_11_OffsetY)), 8 + 16 * (25 + Stage_11_OffsetX), -(8 + 16 * (57 + Stage_11_OffsetY)),
    8 + 16 * (33 + Stage_11_OffsetX), -(8 + 16 * (46 + Stage_11_OffsetY)), 8 + 16 * (35 + Stage_11_OffsetX), -(8 + 16 * (57 + Stage_11_OffsetY)),
    8 + 16 * (47 + Stage_11_OffsetX), -(8 + 16 * (59 + Stage_11_OffsetY)), 8 + 16 * (40 + Stage_11_OffsetX), -(8 + 16 * (51 + Stage_11_OffsetY)),
    8 + 16 * (41 + Stage_11_OffsetX), -(8 + 16 * (43 + Stage_11_OffsetY)), 8 + 16 * (39 + Stage_11_OffsetX), -(8 + 16 * (36 + Stage_11_OffsetY)),
    8 + 16 * (48 + Stage_11_OffsetX), -(8 + 16 * (30 + Stage_11_OffsetY)), 8 + 16 * (34 + Stage_11_OffsetX), -(8 + 16 * (29 + Stage_11_OffsetY)),
    8 + 16 * (42 + Stage_11_OffsetX), -(8 + 16 * (21 + Stage_11_OffsetY)), 8 + 16 * (31 + Stage_11_OffsetX), -(8 + 16 * (14 + Stage_11_OffsetY)),
    8 + 16 * (39 + Stage_11_OffsetX), -(8 + 16 * (15 + Stage_11_OffsetY)), 8 + 16 * (48 + Stage_11_OffsetX), -(8 + 16 * (15 + Stage_11_OffsetY)),
    8 + 16 * (46 + Stage_11_OffsetX), -(8 + 16 * (7 + Stage_11_OffsetY)), 8 + 16 * (40 + Stage_11_OffsetX), -(8 + 16 * (3 + Stage_11_OffsetY)),
    8 + 16 * (54 + Stage_11_OffsetX), -(8 + 16 * (46 + Stage_11_OffsetY)),
  };
  // ▲▼▲▼▲ - Stage 11 - ▲▼▲▼▲ //



  // ▼▲▼▲▼ - Stage 12 - ▼▲▼▲▼ //
  private static int Stage_12_OffsetX = 0;
  /// <summary>
  /// Zero; the exit's column term below also carries a - 0 that leaves it unchanged.
  /// </summary>
  private static int Stage_12_OffsetY = 0;
  /// <summary>
  /// Tile (19, 13) gives (312, -216), three times.
  /// </summary>
  public static float[] Stage_12_PLAYER = new float[] { 8 + 16 * (19 + Stage_12_OffsetX), -(8 + 16 * (13 + Stage_12_OffsetY)), 8 + 16 * (19 + Stage_12_OffsetX), -(8 + 16 * (13 + Stage_12_OffsetY)), 8 + 16 * (19 + Stage_12_OffsetX), -(8 + 16 * (13 + Stage_12_OffsetY)), };
  /// <summary>
  /// Column 11 - 0 = 11 and row 62 give x = 184 and y = -(-4 + 992) = -988.
  /// </summary>
  public static float[] Stage_12_EXIT = new float[] { 8 + 16 * (11 + Stage_12_OffsetX - 0), -(-4 + 16 * (62 + Stage_12_OffsetY)), };
  /// <summary>
  /// Tile (11, 47), which is (184, -760), in the exit's column 11.
  /// </summary>
  public static float[] Stage_12_BARRIER = new float[] { 8 + 16 * (11 + Stage_12_OffsetX), -(8 + 16 * (47 + Stage_12_OffsetY)), };
  /// <summary>
  /// Keys at tiles (53, 15), (46, 26) and (39, 42), which are (856, -244), (744, -420) and (632,
  /// -676).
  /// </summary>
  public static float[] Stage_12_KEY = new float[] { 8 + 16 * (53 + Stage_12_OffsetX), -(4 + 16 * (15 + Stage_12_OffsetY)), 8 + 16 * (46 + Stage_12_OffsetX), -(4 + 16 * (26 + Stage_12_OffsetY)), 8 + 16 * (39 + Stage_12_OffsetX), -(4 + 16 * (42 + Stage_12_OffsetY)), };
  /// <summary>
  /// Pairs (3, 45), (3, 0), (2, 45).
  /// </summary>
  public static float[] Stage_12_TIME = new float[] { 3f, 45f, 3f, 0f, 2f, 45f };
  /// <summary>
  /// Four runs of three at tiles (32, 26), (50, 55), (12, 46) and (11, 58); the last is (184,
  /// -936), in column 11 with the barrier and the exit.
  /// </summary>
  public static float[] Stage_12_Enemy = new float[] { 8 + 16 * (32 + Stage_12_OffsetX), -(8 + 16 * (26 + Stage_12_OffsetY)), 8 + 16 * (32 + Stage_12_OffsetX), -(8 + 16 * (26 + Stage_12_OffsetY)), 8 + 16 * (32 + Stage_12_OffsetX), -(8 + 16 * (26 + Stage_12_OffsetY)), 8 + 16 * (50 + Stage_12_OffsetX), -(8 + 16 * (55 + Stage_12_OffsetY)), 8 + 16 * (50 + Stage_12_OffsetX), -(8 + 16 * (55 + Stage_12_OffsetY)), 8 + 16 * (50 + Stage_12_OffsetX), -(8 + 16 * (55 + Stage_12_OffsetY)), 8 + 16 * (12 + Stage_12_OffsetX), -(8 + 16 * (46 + Stage_12_OffsetY)), 8 + 16 * (12 + Stage_12_OffsetX), -(8 + 16 * (46 + Stage_12_OffsetY)), 8 + 16 * (12 + Stage_12_OffsetX), -(8 + 16 * (46 + Stage_12_OffsetY)), 8 + 16 * (11 + Stage_12_OffsetX), -(8 + 16 * (58 + Stage_12_OffsetY)), 8 + 16 * (11 + Stage_12_OffsetX), -(8 + 16 * (58 + Stage_12_OffsetY)), 8 + 16 * (11 + Stage_12_OffsetX), -(8 + 16 * (58 + Stage_12_OffsetY)), };
  /// <summary>
  /// Thirteen pairs; tiles (31, 28) and (35, 54) each appear twice. The last, tile (46, 26) at
  /// (744, -424), is the second key's tile, 4 units lower than the key.
  /// </summary>
  public static float[] Stage_12_Item = new float[] { 8 + 16 * (3 + Stage_12_OffsetX), -(8 + 16 * (30 + Stage_12_OffsetY)), 8 + 16 * (8 + Stage_12_OffsetX), -(8 + 16 * (8 + Stage_12_OffsetY)), 8 + 16 * (30 + Stage_12_OffsetX), -(8 + 16 * (9 + Stage_12_OffsetY)), 8 + 16 * (31 + Stage_12_OffsetX), -(8 + 16 * (28 + Stage_12_OffsetY)), 8 + 16 * (35 + Stage_12_OffsetX), -(8 + 16 * (54 + Stage_12_OffsetY)), 8 + 16 * (47 + Stage_12_OffsetX), -(8 + 16 * (18 + Stage_12_OffsetY)), 8 + 16 * (54 + Stage_12_OffsetX), -(8 + 16 * (29 + Stage_12_OffsetY)), 8 + 16 * (62 + Stage_12_OffsetX), -(8 + 16 * (53 + Stage_12_OffsetY)), 8 + 16 * (6 + Stage_12_OffsetX), -(8 + 16 * (20 + Stage_12_OffsetY)), 8 + 16 * (16 + Stage_12_OffsetX), -(8 + 16 * (8 + Stage_12_OffsetY)), 8 + 16 * (31 + Stage_12_OffsetX), -(8 + 16 * (28 + Stage_12_OffsetY)), 8 + 16 * (35 + Stage_12_OffsetX), -(8 + 16 * (54 + Stage_12_OffsetY)), 8 + 16 * (46 + Stage_12_OffsetX), -(8 + 16 * (26 + Stage_12_OffsetY)), };
  /// <summary>
  /// Five pairs; the first, tile (7, 8), is (120, -136).
  /// </summary>
  public static float[] Stage_12_Item_AD = new float[] { 8 + 16 * (7 + Stage_12_OffsetX), -(8 + 16 * (8 + Stage_12_OffsetY)), 8 + 16 * (42 + Stage_12_OffsetX), -(8 + 16 * (10 + Stage_12_OffsetY)), 8 + 16 * (14 + Stage_12_OffsetX), -(8 + 16 * (38 + Stage_12_OffsetY)), 8 + 16 * (16 + Stage_12_OffsetX), -(8 + 16 * (42 + Stage_12_OffsetY)), 8 + 16 * (27 + Stage_12_OffsetX), -(8 + 16 * (48 + Stage_12_OffsetY)), };
  // ▲▼▲▼▲ - Stage 12 - ▲▼▲▼▲ //



  // ▼▲▼▲▼ - Stage 13 - ▼▲▼▲▼ //
  private static int Stage_13_OffsetX = 0;
  /// <summary>
  /// Zero; every Stage_13 row index is used as written.
  /// </summary>
  private static int Stage_13_OffsetY = 0;
  /// <summary>
  /// Tile (15, 19) gives (248, -312), three times.
  /// </summary>
  public static float[] Stage_13_PLAYER = new float[] { 8 + 16 * (15 + Stage_13_OffsetX), -(8 + 16 * (19 + Stage_13_OffsetY)), 8 + 16 * (15 + Stage_13_OffsetX), -(8 + 16 * (19 + Stage_13_OffsetY)), 8 + 16 * (15 + Stage_13_OffsetX), -(8 + 16 * (19 + Stage_13_OffsetY)), };
  /// <summary>
  /// Tile (60, 24): x = 968 and y = -(-4 + 384) = -380.
  /// </summary>
  public static float[] Stage_13_EXIT = new float[] { 8 + 16 * (60 + Stage_13_OffsetX), -(-4 + 16 * (24 + Stage_13_OffsetY)), };
  /// <summary>
  /// Keys at tiles (30, 63), (44, 72) and (17, 70), which are (488, -1012), (712, -1156) and (280,
  /// -1124).
  /// </summary>
  public static float[] Stage_13_KEY = new float[] { 8 + 16 * (30 + Stage_13_OffsetX), -(4 + 16 * (63 + Stage_13_OffsetY)), 8 + 16 * (44 + Stage_13_OffsetX), -(4 + 16 * (72 + Stage_13_OffsetY)), 8 + 16 * (17 + Stage_13_OffsetX), -(4 + 16 * (70 + Stage_13_OffsetY)), };
  /// <summary>
  /// Pairs (3, 30), (3, 0), (2, 45).
  /// </summary>
  public static float[] Stage_13_TIME = new float[] { 3f, 30f, 3f, 0f, 2f, 45f };
  /// <summary>
  /// Five runs of three at tiles (13, 64), (32, 49), (69, 72), (58, 24) and (61, 24); the last two
  /// lie on the exit's row 24, two columns left and one column right of its column 60.
  /// </summary>
  public static float[] Stage_13_Enemy = new float[] { 8 + 16 * (13 + Stage_13_OffsetX), -(8 + 16 * (64 + Stage_13_OffsetY)), 8 + 16 * (13 + Stage_13_OffsetX), -(8 + 16 * (64 + Stage_13_OffsetY)), 8 + 16 * (13 + Stage_13_OffsetX), -(8 + 16 * (64 + Stage_13_OffsetY)), 8 + 16 * (32 + Stage_13_OffsetX), -(8 + 16 * (49 + Stage_13_OffsetY)), 8 + 16 * (32 + Stage_13_OffsetX), -(8 + 16 * (49 + Stage_13_OffsetY)), 8 + 16 * (32 + Stage_13_OffsetX), -(8 + 16 * (49 + Stage_13_OffsetY)), 8 + 16 * (69 + Stage_13_OffsetX), -(8 + 16 * (72 + Stage_13_OffsetY)), 8 + 16 * (69 + Stage_13_OffsetX), -(8 + 16 * (72 + Stage_13_OffsetY)), 8 + 16 * (69 + Stage_13_OffsetX), -(8 + 16 * (72 + Stage_13_OffsetY)), 8 + 16 * (58 + Stage_13_OffsetX), -(8 + 16 * (24 + Stage_13_OffsetY)), 8 + 16 * (58 + Stage_13_OffsetX), -(8 + 16 * (24 + Stage_13_OffsetY)), 8 + 16 * (58 + Stage_13_OffsetX), -(8 + 16 * (24 + Stage_13_OffsetY)), 8 + 16 * (61 + Stage_13_OffsetX), -(8 + 16 * (24 + Stage_13_OffsetY)), 8 + 16 * (61 + Stage_13_OffsetX), -(8 + 16 * (24 + Stage_13_OffsetY)), 8 + 16 * (61 + Stage_13_OffsetX), -(8 + 16 * (24 + Stage_13_OffsetY)), };
  /// <summary>
  /// Twelve pairs; tiles (30, 39) and (70, 42) each appear twice.
  /// </summary>
  public static float[] Stage_13_Item = new float[] { 8 + 16 * (23 + Stage_13_OffsetX), -(8 + 16 * (78 + Stage_13_OffsetY)), 8 + 16 * (30 + Stage_13_OffsetX), -(8 + 16 * (39 + Stage_13_OffsetY)), 8 + 16 * (34 + Stage_13_OffsetX), -(8 + 16 * (50 + Stage_13_OffsetY)), 8 + 16 * (55 + Stage_13_OffsetX), -(8 + 16 * (53 + Stage_13_OffsetY)), 8 + 16 * (70 + Stage_13_OffsetX), -(8 + 16 * (42 + Stage_13_OffsetY)), 8 + 16 * (69 + Stage_13_OffsetX), -(8 + 16 * (65 + Stage_13_OffsetY)), 8 + 16 * (9 + Stage_13_OffsetX), -(8 + 16 * (42 + Stage_13_OffsetY)), 8 + 16 * (10 + Stage_13_OffsetX), -(8 + 16 * (62 + Stage_13_OffsetY)), 8 + 16 * (30 + Stage_13_OffsetX), -(8 + 16 * (39 + Stage_13_OffsetY)), 8 + 16 * (40 + Stage_13_OffsetX), -(8 + 16 * (25 + Stage_13_OffsetY)), 8 + 16 * (66 + Stage_13_OffsetX), -(8 + 16 * (70 + Stage_13_OffsetY)), 8 + 16 * (70 + Stage_13_OffsetX), -(8 + 16 * (42 + Stage_13_OffsetY)), };
  /// <summary>
  /// Five pairs; the fourth, tile (56, 24) at (904, -392), is on the exit's row.
  /// </summary>
  public static float[] Stage_13_Item_AD = new float[] { 8 + 16 * (45 + Stage_13_OffsetX), -(8 + 16 * (74 + Stage_13_OffsetY)), 8 + 16 * (33 + Stage_13_OffsetX), -(8 + 16 * (50 + Stage_13_OffsetY)), 8 + 16 * (58 + Stage_13_OffsetX), -(8 + 16 * (32 + Stage_13_OffsetY)), 8 + 16 * (56 + Stage_13_OffsetX), -(8 + 16 * (24 + Stage_13_OffsetY)), 8 + 16 * (64 + Stage_13_OffsetX), -(8 + 16 * (38 + Stage_13_OffsetY)), };
  /// <summary>
  /// 31, the same as the number of pairs listed in Stage_13_Teleport.
  /// </summary>
  public static int Stage_13_Teleport_Number = 31;
  /// <summary>
  /// Source rows hold between two and five pairs; the first pair is tile (13, 30), which is (216,
  /// -488).
  /// </summary>
  public static float[] Stage_13_Teleport = new float[] {
    8 + 16 * (13 + Stage_13_OffsetX), -(8 + 16 * (30 + Stage_13_OffsetY)), 8 + 16 * (14 + Stage_13_OffsetX), -(8 + 16 * (39 + Stage_13_OffsetY)), 8 + 16 * (16 + Stage_13_OffsetX), -(8 + 16 * (46 + Stage_13_OffsetY)), 8 + 16 * (17 + Stage_13_OffsetX), -(8 + 16 * (55 + Stage_13_OffsetY)),
    8 + 16 * (36 + Stage_13_OffsetX), -(8 + 16 * (30 + Stage_13_OffsetY)), 8 + 16 * (27 + Stage_13_OffsetX), -(8 + 16 * (37 + Stage_13_OffsetY)), 8 + 16 * (32 + Stage_13_OffsetX), -(8 + 16 * (42 + Stage_13_OffsetY)), 8 + 16 * (27 + Stage_13_OffsetX), -(8 + 16 * (50 + Stage_13_OffsetY)), 8 + 16 * (37 + Stage_13_OffsetX), -(8 + 16 * (50 + Stage_13_OffsetY)),
    8 + 16 * (17 + Stage_13_OffsetX), -(8 + 16 * (63 + Stage_13_OffsetY)), 8 + 16 * (23 + Stage_13_OffsetX), -(8 + 16 * (70 + Stage_13_OffsetY)), 8 + 16 * (32 + Stage_13_OffsetX), -(8 + 16 * (75 + Stage_13_OffsetY)), 8 + 16 * (40 + Stage_13_OffsetX), -(8 + 16 * (73 + Stage_13_OffsetY)),
    8 + 16 * (38 + Stage_13_OffsetX), -(8 + 16 * (64 + Stage_13_OffsetY)), 8 + 16 * (51 + Stage_13_OffsetX), -(8 + 16 * (73 + Stage_13_OffsetY)), 8 + 16 * (67 + Stage_13_OffsetX), -(8 + 16 * (75 + Stage_13_OffsetY)),
    8 + 16 * (57 + Stage_13_OffsetX), -(8 + 16 * (64 + Stage_13_OffsetY)), 8 + 16 * (59 + Stage_13_OffsetX), -(8 + 16 * (56 + Stage_13_OffsetY)), 8 + 16 * (67 + Stage_13_OffsetX), -(8 + 16 * (52 + Stage_13_OffsetY)), 8 + 16 * (53 + Stage_13_OffsetX), -(8 + 16 * (50 + Stage_13_OffsetY)),
    8 + 16 * (45 + Stage_13_OffsetX), -(8 + 16 * (56 + Stage_13_OffsetY)), 8 + 16 * (61 + Stage_13_OffsetX), -(8 + 16 * (45 + Stage_13_OffsetY)), 8 + 16 * (52 + Stage_13_OffsetX), -(8 + 16 * (42 + Stage_13_OffsetY)), 8 + 16 * (69 + Stage_13_OffsetX), -(8 + 16 * (40 + Stage_13_OffsetY)),
    8 + 16 * (48 + Stage_13_OffsetX), -(8 + 16 * (38 + Stage_13_OffsetY)), 8 + 16 * (64 + Stage_13_OffsetX), -(8 + 16 * (35 + Stage_13_OffsetY)), 8 + 16 * (56 + Stage_13_OffsetX), -(8 + 16 * (34 + Stage_13_OffsetY)),
    8 + 16 * (50 + Stage_13_OffsetX), -(8 + 16 * (28 + Stage_13_OffsetY)), 8 + 16 * (68 + Stage_13_OffsetX), -(8 + 16 * (24 + Stage_13_OffsetY)),
    8 + 16 * (68 + Stage_13_OffsetX), -(8 + 16 * (24 + Stage_13_OffsetY)), 8 + 16 * (45 + Stage_13_OffsetX), -(8 + 16 * (22 + Stage_13_OffsetY)),
  };
  // ▲▼▲▼▲ - Stage 13 - ▲▼▲▼▲ //



  // ▼▲▼▲▼ - Stage 14 - ▼▲▼▲▼ //
  private static int Stage_14_OffsetX = 0;
  /// <summary>
  /// Zero; every Stage_14 row index is used as written.
  /// </summary>
  private static int Stage_14_OffsetY = 0;
  /// <summary>
  /// Tile (28, 8) gives (456, -136), three times.
  /// </summary>
  public static float[] Stage_14_PLAYER = new float[] { 8 + 16 * (28 + Stage_14_OffsetX), -(8 + 16 * (8 + Stage_14_OffsetY)), 8 + 16 * (28 + Stage_14_OffsetX), -(8 + 16 * (8 + Stage_14_OffsetY)), 8 + 16 * (28 + Stage_14_OffsetX), -(8 + 16 * (8 + Stage_14_OffsetY)), };
  /// <summary>
  /// Tile (52, 38): x = 840 and y = -(-4 + 608) = -604.
  /// </summary>
  public static float[] Stage_14_EXIT = new float[] { 8 + 16 * (52 + Stage_14_OffsetX), -(-4 + 16 * (38 + Stage_14_OffsetY)), };
  /// <summary>
  /// Keys at tiles (14, 20), (48, 24) and (55, 45), which are (232, -324), (776, -388) and (888,
  /// -724).
  /// </summary>
  public static float[] Stage_14_KEY = new float[] { 8 + 16 * (14 + Stage_14_OffsetX), -(4 + 16 * (20 + Stage_14_OffsetY)), 8 + 16 * (48 + Stage_14_OffsetX), -(4 + 16 * (24 + Stage_14_OffsetY)), 8 + 16 * (55 + Stage_14_OffsetX), -(4 + 16 * (45 + Stage_14_OffsetY)), };
  /// <summary>
  /// Pairs (3, 30), (3, 0), (2, 45); Stages 05, 09, 13 and 15 hold the same six numbers in their
  /// own arrays.
  /// </summary>
  public static float[] Stage_14_TIME = new float[] { 3f, 30f, 3f, 0f, 2f, 45f };
  /// <summary>
  /// Five runs of three at tiles (8, 21), (46, 10), (25, 25), (10, 45) and (37, 24).
  /// </summary>
  public static float[] Stage_14_Enemy = new float[] { 8 + 16 * (8 + Stage_14_OffsetX), -(8 + 16 * (21 + Stage_14_OffsetY)), 8 + 16 * (8 + Stage_14_OffsetX), -(8 + 16 * (21 + Stage_14_OffsetY)), 8 + 16 * (8 + Stage_14_OffsetX), -(8 + 16 * (21 + Stage_14_OffsetY)), 8 + 16 * (46 + Stage_14_OffsetX), -(8 + 16 * (10 + Stage_14_OffsetY)), 8 + 16 * (46 + Stage_14_OffsetX), -(8 + 16 * (10 + Stage_14_OffsetY)), 8 + 16 * (46 + Stage_14_OffsetX), -(8 + 16 * (10 + Stage_14_OffsetY)), 8 + 16 * (25 + Stage_14_OffsetX), -(8 + 16 * (25 + Stage_14_OffsetY)), 8 + 16 * (25 + Stage_14_OffsetX), -(8 + 16 * (25 + Stage_14_OffsetY)), 8 + 16 * (25 + Stage_14_OffsetX), -(8 + 16 * (25 + Stage_14_OffsetY)), 8 + 16 * (10 + Stage_14_OffsetX), -(8 + 16 * (45 + Stage_14_OffsetY)), 8 + 16 * (10 + Stage_14_OffsetX), -(8 + 16 * (45 + Stage_14_OffsetY)), 8 + 16 * (10 + Stage_14_OffsetX), -(8 + 16 * (45 + Stage_14_OffsetY)), 8 + 16 * (37 + Stage_14_OffsetX), -(8 + 16 * (24 + Stage_14_OffsetY)), 8 + 16 * (37 + Stage_14_OffsetX), -(8 + 16 * (24 + Stage_14_OffsetY)), 8 + 16 * (37 + Stage_14_OffsetX), -(8 + 16 * (24 + Stage_14_OffsetY)), };
  /// <summary>
  /// Eleven pairs; tiles (20, 13) and (40, 13) each appear twice, both on row 13 (y = -216).
  /// </summary>
  public static float[] Stage_14_Item = new float[] { 8 + 16 * (8 + Stage_14_OffsetX), -(8 + 16 * (41 + Stage_14_OffsetY)), 8 + 16 * (20 + Stage_14_OffsetX), -(8 + 16 * (13 + Stage_14_OffsetY)), 8 + 16 * (30 + Stage_14_OffsetX), -(8 + 16 * (22 + Stage_14_OffsetY)), 8 + 16 * (36 + Stage_14_OffsetX), -(8 + 16 * (40 + Stage_14_OffsetY)), 8 + 16 * (40 + Stage_14_OffsetX), -(8 + 16 * (13 + Stage_14_OffsetY)), 8 + 16 * (44 + Stage_14_OffsetX), -(8 + 16 * (25 + Stage_14_OffsetY)), 8 + 16 * (8 + Stage_14_OffsetX), -(8 + 16 * (45 + Stage_14_OffsetY)), 8 + 16 * (12 + Stage_14_OffsetX), -(8 + 16 * (19 + Stage_14_OffsetY)), 8 + 16 * (20 + Stage_14_OffsetX), -(8 + 16 * (13 + Stage_14_OffsetY)), 8 + 16 * (40 + Stage_14_OffsetX), -(8 + 16 * (13 + Stage_14_OffsetY)), 8 + 16 * (47 + Stage_14_OffsetX), -(8 + 16 * (25 + Stage_14_OffsetY)), };
  /// <summary>
  /// Five pairs; the first, tile (19, 21), is (312, -344).
  /// </summary>
  public static float[] Stage_14_Item_AD = new float[] { 8 + 16 * (19 + Stage_14_OffsetX), -(8 + 16 * (21 + Stage_14_OffsetY)), 8 + 16 * (42 + Stage_14_OffsetX), -(8 + 16 * (24 + Stage_14_OffsetY)), 8 + 16 * (17 + Stage_14_OffsetX), -(8 + 16 * (40 + Stage_14_OffsetY)), 8 + 16 * (39 + Stage_14_OffsetX), -(8 + 16 * (45 + Stage_14_OffsetY)), 8 + 16 * (31 + Stage_14_OffsetX), -(8 + 16 * (14 + Stage_14_OffsetY)), };
  /// <summary>
  /// 24, the same as the number of pairs listed in Stage_14_Teleport.
  /// </summary>
  public static int Stage_14_Teleport_Number = 24;
  /// <summary>
  /// The first three source rows hold four pairs each and the next six hold two; the first pair is
  /// tile (23, 12), which is (376, -200).
  /// </summary>
  public static float[] Stage_14_Teleport = new float[] {
    8 + 16 * (23 + Stage_14_OffsetX), -(8 + 16 * (12 + Stage_14_OffsetY)), 8 + 16 * (25 + Stage_14_OffsetX), -(8 + 16 * (19 + Stage_14_OffsetY)), 8 + 16 * (12 + Stage_14_OffsetX), -(8 + 16 * (20 + Stage_14_OffsetY)), 8 + 16 * (8 + Stage_14_OffsetX), -(8 + 16 * (26 + Stage_14_OffsetY)),
    8 + 16 * (19 + Stage_14_OffsetX), -(8 + 16 * (24 + Stage_14_OffsetY)), 8 + 16 * (18 + Stage_14_OffsetX), -(8 + 16 * (30 + Stage_14_OffsetY)), 8 + 16 * (28 + Stage_14_OffsetX), -(8 + 16 * (29 + Stage_14_OffsetY)), 8 + 16 * (8 + Stage_14_OffsetX), -(8 + 16 * (36 + Stage_14_OffsetY)),
    8 + 16 * (10 + Stage_14_OffsetX), -(8 + 16 * (45 + Stage_14_OffsetY)), 8 + 16 * (13 + Stage_14_OffsetX), -(8 + 16 * (41 + Stage_14_OffsetY)), 8 + 16 * (23 + Stage_14_OffsetX), -(8 + 16 * (36 + Stage_14_OffsetY)), 8 + 16 * (22 + Stage_14_OffsetX), -(8 + 16 * (45 + Stage_14_OffsetY)),
    8 + 16 * (31 + Stage_14_OffsetX), -(8 + 16 * (40 + Stage_14_OffsetY)), 8 + 16 * (37 + Stage_14_OffsetX), -(8 + 16 * (40 + Stage_14_OffsetY)),
    8 + 16 * (43 + Stage_14_OffsetX), -(8 + 16 * (36 + Stage_14_OffsetY)), 8 + 16 * (46 + Stage_14_OffsetX), -(8 + 16 * (43 + Stage_14_OffsetY)),
    8 + 16 * (37 + Stage_14_OffsetX), -(8 + 16 * (31 + Stage_14_OffsetY)), 8 + 16 * (47 + Stage_14_OffsetX), -(8 + 16 * (26 + Stage_14_OffsetY)),
    8 + 16 * (33 + Stage_14_OffsetX), -(8 + 16 * (24 + Stage_14_OffsetY)), 8 + 16 * (40 + Stage_14_OffsetX), -(8 + 16 * (24 + Stage_14_OffsetY)),
    8 + 16 * (42 + Stage_14_OffsetX), -(8 + 16 * (18 + Stage_14_OffsetY)), 8 + 16 * (46 + Stage_14_OffsetX), -(8 + 16 * (13 + Stage_14_OffsetY)),
    8 + 16 * (38 + Stage_14_OffsetX), -(8 + 16 * (15 + Stage_14_OffsetY)), 8 + 16 * (31 + Stage_14_OffsetX), -(8 + 16 * (15 + Stage_14_OffsetY)),
  };
  // ▲▼▲▼▲ - Stage 14 - ▲▼▲▼▲ //



  // ▼▲▼▲▼ - Stage 15 - ▼▲▼▲▼ //
  private static int Stage_15_OffsetX = 0;
  /// <summary>
  /// Zero, like Stage_15_OffsetX.
  /// </summary>
  private static int Stage_15_OffsetY = 0;
  /// <summary>
  /// Tile (13, 14) gives (216, -232), three times.
  /// </summary>
  public static float[] Stage_15_PLAYER = new float[] { 8 + 16 * (13 + Stage_15_OffsetX), -(8 + 16 * (14 + Stage_15_OffsetY)), 8 + 16 * (13 + Stage_15_OffsetX), -(8 + 16 * (14 + Stage_15_OffsetY)), 8 + 16 * (13 + Stage_15_OffsetX), -(8 + 16 * (14 + Stage_15_OffsetY)), };
  /// <summary>
  /// Tile (56, 27): x = 904 and y = -(-4 + 432) = -428.
  /// </summary>
  public static float[] Stage_15_EXIT = new float[] { 8 + 16 * (56 + Stage_15_OffsetX), -(-4 + 16 * (27 + Stage_15_OffsetY)), };
  /// <summary>
  /// Keys at tiles (22, 36), (30, 43) and (44, 9), which are (360, -580), (488, -692) and (712,
  /// -148).
  /// </summary>
  public static float[] Stage_15_KEY = new float[] { 8 + 16 * (22 + Stage_15_OffsetX), -(4 + 16 * (36 + Stage_15_OffsetY)), 8 + 16 * (30 + Stage_15_OffsetX), -(4 + 16 * (43 + Stage_15_OffsetY)), 8 + 16 * (44 + Stage_15_OffsetX), -(4 + 16 * (9 + Stage_15_OffsetY)), };
  /// <summary>
  /// Pairs (3, 30), (3, 0), (2, 45).
  /// </summary>
  public static float[] Stage_15_TIME = new float[] { 3f, 30f, 3f, 0f, 2f, 45f };
  /// <summary>
  /// Five runs of three at tiles (10, 43), (18, 35), (54, 27), (61, 54) and (43, 5); (54, 27) at
  /// (872, -440) is two columns left of the exit, on its row.
  /// </summary>
  public static float[] Stage_15_Enemy = new float[] { 8 + 16 * (10 + Stage_15_OffsetX), -(8 + 16 * (43 + Stage_15_OffsetY)), 8 + 16 * (10 + Stage_15_OffsetX), -(8 + 16 * (43 + Stage_15_OffsetY)), 8 + 16 * (10 + Stage_15_OffsetX), -(8 + 16 * (43 + Stage_15_OffsetY)), 8 + 16 * (18 + Stage_15_OffsetX), -(8 + 16 * (35 + Stage_15_OffsetY)), 8 + 16 * (18 + Stage_15_OffsetX), -(8 + 16 * (35 + Stage_15_OffsetY)), 8 + 16 * (18 + Stage_15_OffsetX), -(8 + 16 * (35 + Stage_15_OffsetY)), 8 + 16 * (54 + Stage_15_OffsetX), -(8 + 16 * (27 + Stage_15_OffsetY)), 8 + 16 * (54 + Stage_15_OffsetX), -(8 + 16 * (27 + Stage_15_OffsetY)), 8 + 16 * (54 + Stage_15_OffsetX), -(8 + 16 * (27 + Stage_15_OffsetY)), 8 + 16 * (61 + Stage_15_OffsetX), -(8 + 16 * (54 + Stage_15_OffsetY)), 8 + 16 * (61 + Stage_15_OffsetX), -(8 + 16 * (54 + Stage_15_OffsetY)), 8 + 16 * (61 + Stage_15_OffsetX), -(8 + 16 * (54 + Stage_15_OffsetY)), 8 + 16 * (43 + Stage_15_OffsetX), -(8 + 16 * (5 + Stage_15_OffsetY)), 8 + 16 * (43 + Stage_15_OffsetX), -(8 + 16 * (5 + Stage_15_OffsetY)), 8 + 16 * (43 + Stage_15_OffsetX), -(8 + 16 * (5 + Stage_15_OffsetY)), };
  /// <summary>
  /// Twelve pairs; tiles (3, 54), (22, 15) and (41, 5) each appear twice, and (41, 5) sits two
  /// columns left of the enemy run at (43, 5).
  /// </summary>
  public static float[] Stage_15_Item = new float[] { 8 + 16 * (3 + Stage_15_OffsetX), -(8 + 16 * (54 + Stage_15_OffsetY)), 8 + 16 * (10 + Stage_15_OffsetX), -(8 + 16 * (5 + Stage_15_OffsetY)), 8 + 16 * (22 + Stage_15_OffsetX), -(8 + 16 * (15 + Stage_15_OffsetY)), 8 + 16 * (39 + Stage_15_OffsetX), -(8 + 16 * (29 + Stage_15_OffsetY)), 8 + 16 * (41 + Stage_15_OffsetX), -(8 + 16 * (5 + Stage_15_OffsetY)), 8 + 16 * (57 + Stage_15_OffsetX), -(8 + 16 * (53 + Stage_15_OffsetY)), 8 + 16 * (3 + Stage_15_OffsetX), -(8 + 16 * (54 + Stage_15_OffsetY)), 8 + 16 * (22 + Stage_15_OffsetX), -(8 + 16 * (6 + Stage_15_OffsetY)), 8 + 16 * (22 + Stage_15_OffsetX), -(8 + 16 * (15 + Stage_15_OffsetY)), 8 + 16 * (22 + Stage_15_OffsetX), -(8 + 16 * (36 + Stage_15_OffsetY)), 8 + 16 * (41 + Stage_15_OffsetX), -(8 + 16 * (5 + Stage_15_OffsetY)), 8 + 16 * (41 + Stage_15_OffsetX), -(8 + 16 * (39 + Stage_15_OffsetY)), };
  /// <summary>
  /// Five pairs; the first, tile (5, 34), is (88, -552).
  /// </summary>
  public static float[] Stage_15_Item_AD = new float[] { 8 + 16 * (5 + Stage_15_OffsetX), -(8 + 16 * (34 + Stage_15_OffsetY)), 8 + 16 * (24 + Stage_15_OffsetX), -(8 + 16 * (42 + Stage_15_OffsetY)), 8 + 16 * (50 + Stage_15_OffsetX), -(8 + 16 * (21 + Stage_15_OffsetY)), 8 + 16 * (41 + Stage_15_OffsetX), -(8 + 16 * (21 + Stage_15_OffsetY)), 8 + 16 * (32 + Stage_15_OffsetX), -(8 + 16 * (49 + Stage_15_OffsetY)), };
  /// <summary>
  /// 22, the same as the number of pairs listed in Stage_15_Teleport.
  /// </summary>
  public static int Stage_15_Teleport_Number = 22;
  /// <summary>
  /// Five source rows of four pairs and a last row of two; with zero offsets the first pair is tile
  /// (21, 6), which is (344, -104).
  /// </summary>
  public static float[] Stage_15_Teleport = new float[] {
    8 + 16 * (21 + Stage_15_OffsetX), -(8 + 16 * (6 + Stage_15_OffsetX)), 8 + 16 * (8 + Stage_15_OffsetX), -(8 + 16 * (14 + Stage_15_OffsetX)), 8 + 16 * (19 + Stage_15_OffsetX), -(8 + 16 * (20 + Stage_15_OffsetX)), 8 + 16 * (11 + Stage_15_OffsetX), -(8 + 16 * (26 + Stage_15_OffsetX)),
    8 + 16 * (3 + Stage_15_OffsetX), -(8 + 16 * (30 + Stage_15_OffsetX)), 8 + 16 * (14 + Stage_15_OffsetX), -(8 + 16 * (34 + Stage_15_OffsetX)), 8 + 16 * (5 + Stage_15_OffsetX), -(8 + 16 * (41 + Stage_15_OffsetX)), 8 + 16 * (10 + Stage_15_OffsetX), -(8 + 16 * (45 + Stage_15_OffsetX)),
    8 + 16 * (5 + Stage_15_OffsetX), -(8 + 16 * (51 + Stage_15_OffsetX)), 8 + 16 * (19 + Stage_15_OffsetX), -(8 + 16 * (45 + Stage_15_OffsetX)), 8 + 16 * (24 + Stage_15_OffsetX), -(8 + 16 * (54 + Stage_15_OffsetX)), 8 + 16 * (30 + Stage_15_OffsetX), -(8 + 16 * (41 + Stage_15_OffsetX)),
    8 + 16 * (32 + Stage_15_OffsetX), -(8 + 16 * (47 + Stage_15_OffsetX)), 8 + 16 * (40 + Stage_15_OffsetX), -(8 + 16 * (42 + Stage_15_OffsetX)), 8 + 16 * (43 + Stage_15_OffsetX), -(8 + 16 * (50 + Stage_15_OffsetX)), 8 + 16 * (60 + Stage_15_OffsetX), -(8 + 16 * (53 + Stage_15_OffsetX)),
    8 + 16 * (54 + Stage_15_OffsetX), -(8 + 16 * (35 + Stage_15_OffsetX)), 8 + 16 * (45 + Stage_15_OffsetX), -(8 + 16 * (22 + Stage_15_OffsetX)), 8 + 16 * (39 + Stage_15_OffsetX), -(8 + 16 * (18 + Stage_15_OffsetX)), 8 + 16 * (52 + Stage_15_OffsetX), -(8 + 16 * (14 + Stage_15_OffsetX)),
    8 + 16 * (46 + Stage_15_OffsetX), -(8 + 16 * (9 + Stage_15_OffsetX)), 8 + 16 * (39 + Stage_15_OffsetX), -(8 + 16 * (5 + Stage_15_OffsetX)),
  };
  // ▲▼▲▼▲ - Stage 15 - ▲▼▲▼▲ //



  // ▼▲▼▲▼ - Stage 16 - ▼▲▼▲▼ //
  private static int Stage_16_OffsetX = 0;
  /// <summary>
  /// Zero; every Stage_16 row index is used as written.
  /// </summary>
  private static int Stage_16_OffsetY = 0;
  /// <summary>
  /// Tile (6, 34) gives (104, -552), three times.
  /// </summary>
  public static float[] Stage_16_PLAYER = new float[] { 8 + 16 * (6 + Stage_16_OffsetX), -(8 + 16 * (34 + Stage_16_OffsetY)), 8 + 16 * (6 + Stage_16_OffsetX), -(8 + 16 * (34 + Stage_16_OffsetY)), 8 + 16 * (6 + Stage_16_OffsetX), -(8 + 16 * (34 + Stage_16_OffsetY)), };
  /// <summary>
  /// Tile (59, 60): x = 952 and y = -(-4 + 960) = -956.
  /// </summary>
  public static float[] Stage_16_EXIT = new float[] { 8 + 16 * (59 + Stage_16_OffsetX), -(-4 + 16 * (60 + Stage_16_OffsetY)), };
  /// <summary>
  /// Keys at tiles (35, 24), (8, 62) and (43, 53), which are (568, -388), (136, -996) and (696,
  /// -852).
  /// </summary>
  public static float[] Stage_16_KEY = new float[] { 8 + 16 * (35 + Stage_16_OffsetX), -(4 + 16 * (24 + Stage_16_OffsetY)), 8 + 16 * (8 + Stage_16_OffsetX), -(4 + 16 * (62 + Stage_16_OffsetY)), 8 + 16 * (43 + Stage_16_OffsetX), -(4 + 16 * (53 + Stage_16_OffsetY)), };
  /// <summary>
  /// Pairs (4, 0), (3, 30), (3, 0); this is the only TIME table whose first value is 4.
  /// </summary>
  public static float[] Stage_16_TIME = new float[] { 4f, 0f, 3f, 30f, 3f, 0f };
  /// <summary>
  /// Five runs of three at tiles (2, 65), (52, 17), (57, 60), (50, 54) and (44, 41); (57, 60) at
  /// (920, -968) is two columns left of the exit, on its row.
  /// </summary>
  public static float[] Stage_16_Enemy = new float[] { 8 + 16 * (2 + Stage_16_OffsetX), -(8 + 16 * (65 + Stage_16_OffsetY)), 8 + 16 * (2 + Stage_16_OffsetX), -(8 + 16 * (65 + Stage_16_OffsetY)), 8 + 16 * (2 + Stage_16_OffsetX), -(8 + 16 * (65 + Stage_16_OffsetY)), 8 + 16 * (52 + Stage_16_OffsetX), -(8 + 16 * (17 + Stage_16_OffsetY)), 8 + 16 * (52 + Stage_16_OffsetX), -(8 + 16 * (17 + Stage_16_OffsetY)), 8 + 16 * (52 + Stage_16_OffsetX), -(8 + 16 * (17 + Stage_16_OffsetY)), 8 + 16 * (57 + Stage_16_OffsetX), -(8 + 16 * (60 + Stage_16_OffsetY)), 8 + 16 * (57 + Stage_16_OffsetX), -(8 + 16 * (60 + Stage_16_OffsetY)), 8 + 16 * (57 + Stage_16_OffsetX), -(8 + 16 * (60 + Stage_16_OffsetY)), 8 + 16 * (50 + Stage_16_OffsetX), -(8 + 16 * (54 + Stage_16_OffsetY)), 8 + 16 * (50 + Stage_16_OffsetX), -(8 + 16 * (54 + Stage_16_OffsetY)), 8 + 16 * (50 + Stage_16_OffsetX), -(8 + 16 * (54 + Stage_16_OffsetY)), 8 + 16 * (44 + Stage_16_OffsetX), -(8 + 16 * (41 + Stage_16_OffsetY)), 8 + 16 * (44 + Stage_16_OffsetX), -(8 + 16 * (41 + Stage_16_OffsetY)), 8 + 16 * (44 + Stage_16_OffsetX), -(8 + 16 * (41 + Stage_16_OffsetY)), };
  /// <summary>
  /// Fifteen pairs; tile (36, 61) appears twice, and the largest column, 63, gives x = 8 + 16 * 63
  /// = 1016.
  /// </summary>
  public static float[] Stage_16_Item = new float[] { 8 + 16 * (2 + Stage_16_OffsetX), -(8 + 16 * (31 + Stage_16_OffsetY)), 8 + 16 * (7 + Stage_16_OffsetX), -(8 + 16 * (30 + Stage_16_OffsetY)), 8 + 16 * (24 + Stage_16_OffsetX), -(8 + 16 * (11 + Stage_16_OffsetY)), 8 + 16 * (39 + Stage_16_OffsetX), -(8 + 16 * (30 + Stage_16_OffsetY)), 8 + 16 * (35 + Stage_16_OffsetX), -(8 + 16 * (44 + Stage_16_OffsetY)), 8 + 16 * (36 + Stage_16_OffsetX), -(8 + 16 * (61 + Stage_16_OffsetY)), 8 + 16 * (52 + Stage_16_OffsetX), -(8 + 16 * (63 + Stage_16_OffsetY)), 8 + 16 * (60 + Stage_16_OffsetX), -(8 + 16 * (50 + Stage_16_OffsetY)), 8 + 16 * (4 + Stage_16_OffsetX), -(8 + 16 * (38 + Stage_16_OffsetY)), 8 + 16 * (6 + Stage_16_OffsetX), -(8 + 16 * (63 + Stage_16_OffsetY)), 8 + 16 * (10 + Stage_16_OffsetX), -(8 + 16 * (27 + Stage_16_OffsetY)), 8 + 16 * (35 + Stage_16_OffsetX), -(8 + 16 * (34 + Stage_16_OffsetY)), 8 + 16 * (36 + Stage_16_OffsetX), -(8 + 16 * (61 + Stage_16_OffsetY)), 8 + 16 * (42 + Stage_16_OffsetX), -(8 + 16 * (20 + Stage_16_OffsetY)), 8 + 16 * (63 + Stage_16_OffsetX), -(8 + 16 * (12 + Stage_16_OffsetY)), };
  /// <summary>
  /// Five pairs; the first, tile (14, 26), is (232, -424).
  /// </summary>
  public static float[] Stage_16_Item_AD = new float[] { 8 + 16 * (14 + Stage_16_OffsetX), -(8 + 16 * (26 + Stage_16_OffsetY)), 8 + 16 * (50 + Stage_16_OffsetX), -(8 + 16 * (14 + Stage_16_OffsetY)), 8 + 16 * (51 + Stage_16_OffsetX), -(8 + 16 * (48 + Stage_16_OffsetY)), 8 + 16 * (12 + Stage_16_OffsetX), -(8 + 16 * (35 + Stage_16_OffsetY)), 8 + 16 * (45 + Stage_16_OffsetX), -(8 + 16 * (21 + Stage_16_OffsetY)), };
}
