/*
 * Keeps the per-enemy state for one energy-circle enemy, which Unity drives as a MonoBehaviour,
 * and sets it up once when the object starts. The fields cover tile-based movement, probe
 * positions one step away, direction scores, sight ranges, chase and look-around timers, the frame
 * counters for each animation, and timers for the psychic, shooting and re-moving behaviours.
 * Start looks up the scene managers and the player, fills the difficulty string before the
 * difficulty-based parameters are applied, loads the Unknown sprite sets, builds the raycast layer
 * masks and grabs the Surprise and Shadow children. GameLevel_Setting picks the difficulty from
 * either the free-mode or the story save value.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

using Sound;
public partial class EnemyControl : MonoBehaviour {

    /*
     DebugFlagマネージャー
    */
    private DebugFlagManager DFM;

    /// <summary>
    /// Filled in Start with FindObjectOfType, which returns null when no object of that type is
    /// active in the scene, so each reference may be null after Start.
    /// </summary>
    private GameManager GM;
    private PlayerControlFlick PLAYER;
    private LevelDesign LD;
    private PowerUpManager PUM;

    /// <summary>
    /// Child objects of this enemy, looked up by name in Start.
    /// </summary>
    private GameObject SURPRISE;
    private GameObject SHADOW;

    private GameObject Prefab_Bullet;
    private GameObject Bullet_00;

    /*
     エナジーサークル游佐位置
    */
    public Vector2 StartPosition = new Vector2(0, 0);

    /*
     エナジーサークル現在位置
    */
    public Vector2 NowPosition;
    private Vector2 SabunPos = new Vector2(0, 0);
    private Vector2 NowSabunPos = new Vector2(0, 0);
    private Vector2 NowSabunPos_Run = new Vector2(0, 0);
    private float NowSabunPos_MAX_X = 160;
    private float NowSabunPos_MAX_Y = 160;

    /*
     エナジーサークル１つあたりのサイズ
    */
    private int TileSize = 16;

    /*
     エナジーサークルの隣を壁が有るか確認する距離
    */
    private float VrootCheckDistance_1block  = 13;
    /// <summary>
    /// Ray lengths measured against TileSize 16: 13 stays inside one tile and 29 inside two, so a
    /// hit within that range means a wall in the first or second tile.
    /// </summary>
    private float VrootCheckDistance_2block  = 29;

    /*
     プレイヤー座標IN?
    */
    private Vector2 PlayerNowPosition;
    private Vector2 PlayerFoundPosition;
    private float VrootCheckDistancePLAYER    = 160;

    private Vector2 VirtualPlayerFoundPosition_UP;
    private Vector2 VirtualPlayerFoundPosition_RIGHT;
    private Vector2 VirtualPlayerFoundPosition_LEFT;

    /*
     一マス先を見て移動方向を決定する＝仮想位置
    */
    private Vector2 VirtualPosition_UP;
    private Vector2 VirtualPosition_DOWN;
    private Vector2 VirtualPosition_RIGHT;
    private Vector2 VirtualPosition_LEFT;

    private Vector2 VirtualPosition_UP_ADD;
    private Vector2 VirtualPosition_DOWN_ADD;
    private Vector2 VirtualPosition_RIGHT_ADD;
    private Vector2 VirtualPosition_LEFT_ADD;

    private string tmpDirectionX;
    private string tmpDirectionY;

    /*
     仮想位置が過去の敵位置だったら検出してカウントする
    */
    private int VirtualEnemyPosCheck_UP_Counter;
    private int VirtualEnemyPosCheck_DOWN_Counter;
    private int VirtualEnemyPosCheck_RIGHT_Counter;
    private int VirtualEnemyPosCheck_LEFT_Counter;

    /*
     仮想位置が過去の敵位置だったらフラグを立てる
    */
    private int VirtualEnemyPosCheck_UP_Flag;
    private int VirtualEnemyPosCheck_DOWN_Flag;
    private int VirtualEnemyPosCheck_RIGHT_Flag;
    private int VirtualEnemyPosCheck_LEFT_Flag;

    /*
     仮想位置とプレイヤーの距離を測る
    */
    private float VirtualEnemyPosCheck_UP_Score;
    private float VirtualEnemyPosCheck_DOWN_Score;
    private float VirtualEnemyPosCheck_RIGHT_Score;
    private float VirtualEnemyPosCheck_LEFT_Score;

    /*
     XとYのセキュアの算出
    */
    private float X_Score;
    private float Y_Score;

    /*
     エナジーサークルが移動する小エリアを判別する名前
    */
    private string EnemyMoveChack;

    private string PlayerFound_Ranking_Vector_00;
    private string PlayerFound_Ranking_Vector_01;

    private int PlayerFound_UP_Score    = 999;
    private int PlayerFound_DOWN_Score  = 999;
    private int PlayerFound_RIGHT_Score = 999;
    private int PlayerFound_LEFT_Score  = 999;

    private int PlayerFound_Ranking_00  = 999;
    private int PlayerFound_Ranking_01  = 999;

    /*
     移動方向を格納
    */
    public string Direction;
    /// <summary>
    /// Direction history starts empty rather than null, so string comparisons against it work
    /// before any move has happened.
    /// </summary>
    public string OldDirection = string.Empty;
    public string OldDirection2 = string.Empty;
    public string OldDirectionTouch = string.Empty;

    private int Hukuro;

    /*
     移動状態を格納
    */
    public string MoveStatus = "STOP";
    public string MoveStatus_BackUp;
    public string NowMove;
    public string NowSpeed;
    private float FlamePerMove;
    private float StockFlamePerMove;
    public int t;

    private float TileMapSize = 16;

    /*
     移動速度を格納
    */
    public Vector2 SPEED = new Vector2(0, 0);
    private Vector2 StockSPEED = new Vector2(0, 0);

    /*
     アニメーションのための変数
    */
    private int AnimationRate =  8; // 変更不可
    private int AnimeIndex;

    private int i; //上下左右
    private int m = 4; // ４で固定

    /*
     キャラクターの最終判定フラグ
    */
    public string ResultFlag = string.Empty;

    /*
      ステージクリアー時のアニメーションのための変数
    */
    private int EnemyWinAnimationRate =  8; // 変更不可
    private int EnemyWinAnimeIndex;

    /*
      プレイヤーにやられた時のアニメーションのための変数
    */
    private int EnemyLoseAnimationRate = 8; // 変更不可
    private int EnemyLoseAnimeIndex;

    private int w; //上下左右

    /*
      プレイヤーを所定の距離内に近付いたら起動するアニメーションのための変数
    */
    private int EnemyTerrorAnimationRate = 8; // 変更不可
    private int EnemyTerrorAnimeIndex;

    public int UnknownFlag;

    /*
      エナジーサークルがレーダーで検出できる
    */
    private int sur_Flag;
    private float sur_FlagTimer;

    /*
     移動画像を格納
    */
    private Sprite[] Static;
    private Sprite[] Move;
    private Sprite[] Lose;
    private Sprite[] Terror;
    private Sprite[] Win;
    private Sprite[] Shoot;

    /// <summary>
    /// The only sprite arrays loaded in Start. Resources.LoadAll gives an empty array, not null,
    /// when a folder holds no sprites, so indexing into these fails on an empty folder.
    /// </summary>
    private Sprite[] UnknownMove;
    private Sprite[] UnknownStatic;
    private Sprite[] UnknownTerror;

    /*
     敵の視界からプレイヤーが落ちていたらプレイヤーの物体が逃げ切ったと判定する
    */
    private int Eyesight_Front = 100;
    private int Eyesight_Back  = 100;
    private int Eyesight_Back1 = 100;
    private int Eyesight_Back2 = 100;
    private int Eyesight_LR   = 100;

    private int EyesightChase_Front = 999;
    private int EyesightChase_Back = 999;
    private int EyesightChase_LR = 999;

    /*
     敵の視界
    */
    private Vector2 CheckDirRight = new Vector2(1, 0);
    private Vector2 CheckDirLeft  = new Vector2(-1, 0);
    private Vector2 CheckDirUp    = new Vector2(0, 1);
    private Vector2 CheckDirDown  = new Vector2(0, -1);
    private RaycastHit2D RayHit = new RaycastHit2D();
    private float CheckDistance = 13;
    private float CheckDistance2 = 9;
    private float CheckDistance3 = 4;

    private int Eyesight_up    = 100;
    private int Eyesight_down  = 100;
    private int Eyesight_right = 100;
    private int Eyesight_left  = 100;

    /// <summary>
    /// Each direction starts as "NG" until it is set otherwise.
    /// </summary>
    public string EnemyMoveUP    = "NG";
    public string EnemyMoveDOWN  = "NG";
    public string EnemyMoveRIGHT = "NG";
    public string EnemyMoveLEFT  = "NG";
    private float EnemyMoveAdjust1 = 0.25f;
    private float EnemyMoveAdjust2 = 0.75f;

    /// <summary>
    /// Set in Start. layerMask1 covers both layers together, while layerMask2 and layerMask3 each
    /// cover one of the two layers.
    /// </summary>
    int layerMask1;
    int layerMask2;
    int layerMask3;
    
    private float EnemyDirectionValue;
    public int EnemyMoveDirectionNumber;

    /*
     プレイヤーを視界で発見したら数秒プレイヤーを追いかける
    */
    public float PlayerFoundTimer;
    private float PlayerFoundTimerValue = 5f;
    private float PlayerFoundTimerValue2 = 0.25f; //プレイヤーを一瞬視界でとらえた時用
    public int PlayerFoundFlag;

    private int kyorokyoro_flag;
    private int kyorokyoro_flag_UP;
    private int kyorokyoro_flag_DOWN;
    private int kyorokyoro_flag_RIGHT;
    private int kyorokyoro_flag_LEFT;
    private float kyorokyoro_Timer;
    private float kyorokyoro_Timer_value = 0.5f;

    /*
     プレイヤーを視界で発見した時の向き
    */
    public string PlayerFoundDirection;

    private string EnemyName;

    /*
     視界判定をしないための変数
    */
    private int Area_A_UP_01 = 1;
    private int Area_A_UP_02 = 1;
    private int Area_A_UP_04 = 1;

    private int Area_A_LEFT_01 = 1;
    private int Area_A_LEFT_03 = 1;
    private int Area_A_LEFT_04 = 1;

    private int Area_B_UP_01 = 1;
    private int Area_B_UP_02 = 1;
    private int Area_B_UP_03 = 1;

    private int Area_B_RIGHT_02 = 1;
    private int Area_B_RIGHT_03 = 1;
    private int Area_B_RIGHT_04 = 1;

    private int Area_C_DOWN_02 = 1;
    private int Area_C_DOWN_03 = 1;
    private int Area_C_DOWN_04 = 1;

    private int Area_C_LEFT_01 = 1;
    private int Area_C_LEFT_02 = 1;
    private int Area_C_LEFT_03 = 1;

    private int Area_D_DOWN_01 = 1;
    private int Area_D_DOWN_03 = 1;
    private int Area_D_DOWN_04 = 1;

    private int Area_D_RIGHT_01 = 1;
    private int Area_D_RIGHT_02 = 1;
    private int Area_D_RIGHT_04 = 1;

    /// <summary>
    /// Diagonal ray directions for each area: A points up-left, B up-right, C down-left and D
    /// down-right. They are not normalised, so each one has a length of about 1.41.
    /// </summary>
    private Vector2 Area_A_Wall_Check_Ray = new Vector2(-1f,  1f);
    private Vector2 Area_B_Wall_Check_Ray = new Vector2( 1f,  1f);
    private Vector2 Area_C_Wall_Check_Ray = new Vector2(-1f, -1f);
    private Vector2 Area_D_Wall_Check_Ray = new Vector2( 1f, -1f);

    /*
     ゲーム難易度
    */
    private string GameLevel;

    /*
     ウルトラレア度差し込み情報
    */
    private int ChaseModeRunflag4Enemy;

    /*
      念力ちゃんの
    　超能力スプーン曲げソード発動頻度
    */
    public float Psychic_Timer;
    private float Psychic_Timer_Value;

    /*
      次の
    　超能力スプーン曲げソード発動頻度
    */
    private float Next_Psychic_Timer;
    private float Next_Psychic_Timer_Value;

    /*
      近寄ることによる
    　超能力スプーン曲げソード発動可能距離
    */
    private float PsychicChanceDistanceX = 80f;
    private float PsychicChanceDistanceY = 80f;

    private float Huntress_MoveAgain_Timer;
    private float Huntress_MoveAgain_Timer_Value;

    /*
      シューター軍曹の
    　マシンガンを撃つ頻度
    */
    public float Next_Shoot_Timer;
    private float Next_Shoot_Timer_Value;

    /*
      撃たれた弾の方向(player)
    */
    public string Bullet_Direction = string.Empty;
    private Vector2 Bullet_Pos = new Vector2(0, 0);

    /*
      近寄ることによる
    　マシンガンのを撃つ距離
    */
    private float ShootChanceDistanceX = 80f;
    private float ShootChanceDistanceY = 80f;

    private float Soldier_MoveAgain_Timer_Value;

    /*
      空母の
    　プレイヤーの位置確認頻度
    */
    private float MoveWalk = 28f;
    private float MoveRun = 28f;

    /// <summary>
    /// Unity calls Start once, before this object's first Update. The order matters: EnemyName is
    /// read first because the child lookups at the end search for it, and GameLevel_Setting runs
    /// before GameLevel_Param, so the difficulty string is already filled when the parameters are
    /// applied.
    /// </summary>
    void Start() {
        ///////////////
        //
        // 初期設定
        //
        ///////////////
        EnemyName = gameObject.name;
        // When several objects of a type exist, FindObjectOfType returns only one of them, so each
        // manager is expected to be unique in the scene.
        DFM = FindObjectOfType(typeof(DebugFlagManager)) as DebugFlagManager;
        GM = FindObjectOfType(typeof(GameManager)) as GameManager;
        PLAYER = FindObjectOfType(typeof(PlayerControlFlick)) as PlayerControlFlick;
        LD = FindObjectOfType(typeof(LevelDesign)) as LevelDesign;
        PUM = FindObjectOfType(typeof(PowerUpManager)) as PowerUpManager;
        GameLevel_Setting();    //ゲームの難易度によるパラメタ数値の変化
        GameLevel_Param();      //ゲームの難易度,敵の種類,によってパラメタ数値の変化

        //画像リソースの取得
        UnknownMove = Resources.LoadAll<Sprite>("Char/Unknown/Move/");
        UnknownStatic = Resources.LoadAll<Sprite>("Char/Unknown/Static/");
        UnknownTerror = Resources.LoadAll<Sprite>("Char/Unknown/Terror/");

        //物理レイヤーの取得
        layerMask1 = (1 << LayerMask.NameToLayer("MapCollision")) + (1 << LayerMask.NameToLayer("Ignore Raycast"));
        // GetMask builds the same single-bit value from the layer name, so with both layers
        // present, layerMask1 equals layerMask2 | layerMask3.
        layerMask2 = LayerMask.GetMask(new string[]{"MapCollision"});      //memo rayが当たればtrue
        layerMask3 = LayerMask.GetMask(new string[]{"Ignore Raycast"});

        //オブジェクトの取得
        SURPRISE = GameObject.Find(EnemyName).transform.Find("Surprise").gameObject;
        SHADOW = GameObject.Find(EnemyName).transform.Find("Shadow").gameObject;
    }


    /*
     - 現在のゲームの難易度を設定する -
    */
    private void GameLevel_Setting () {
        // Only a flag value of exactly 1 selects the free-mode difficulty. Any other value,
        // including 0, falls through to the story difficulty.
        if (SaveManager.FreeMode_Flag == 1) {
            GameLevel = SaveManager.FreeMode_GameLevel;
        } else {
            GameLevel = SaveManager.Story_GameLevel;
        }
    }


}
