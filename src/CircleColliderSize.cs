/*
 * Resizes this object's circle every frame by changing its local scale. The radius shrinks while
 * the player runs (not in touch direction and not on Easy) and grows otherwise, and it is clamped
 * between a minimum and a maximum. Start caches the game, player and power-up managers and reads
 * the level from SaveManager. Update pauses with the time scale and freezes the radius while the
 * player is hit or stunned. It switches the object off once the game is cleared, over or timed
 * out, and while the amplifier power-up is on the circle only grows.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/*
*** CircleColliderSize.cs ***

ザコ敵が見つける範囲の円のColliderサイズ調整プログラム

*/


public class CircleColliderSize : MonoBehaviour {

    //ゲームマネージャ
    private GameManager GM;

    //プレーヤー
    private PlayerControlFlick PLAYER;

    //パワーアップマネージャ
    private PowerUpManager PUM;


    //Circle Colliderの初期半径
    private float CircleRadius_START;

    //Circle Colliderの半径値
    public float CircleRadiusValue = 0.5f;

    //Circle Colliderの最小半径値
    public float CircleRadius_MIN = 48f;

    //Circle Colliderの最大半径値
    public float CircleRadius_MAX = 100f;

    //Circle Colliderの現在の半径値
    public float NowCircleRadius;


    //スケールサイズ(x, y)
    public Vector2 scale;


    // Sceneの名前取得用
    private string sceneName;

    // ゲームレベル
    private string GameLevel;


    // Use this for initialization
    void Start () {
        // The scene name drives the battle-field check below; it must be at least nine characters
        // long or Substring(8,1) throws.
        sceneName = SceneManager.GetActiveScene().name;

        GM = FindObjectOfType(typeof(GameManager)) as GameManager;

        PLAYER = FindObjectOfType(typeof(PlayerControlFlick)) as PlayerControlFlick;

        PUM = FindObjectOfType(typeof(PowerUpManager)) as PowerUpManager;


        // scale is a Vector2, so z is dropped here, and the later write back to localScale sets z
        // to 0.
        scale = transform.localScale;


        // バトルフィールド
        if(sceneName.Substring(8,1) == "A")
        {
            // When the ninth character of the scene name is "A", both bounds are zero, so the
            // clamp pins the radius and the scale at 0.
            CircleRadius_MIN = 0f;
            CircleRadius_MAX = 0f;
        }


        GameLevel_Setting();
    }



    // ゲームレベル設定
    void GameLevel_Setting()
    {
        // Free mode and story mode keep separate levels; the chosen one is compared with "Easy" in
        // Update.
        if(SaveManager.FreeMode_Flag == 1)
        {
            GameLevel = SaveManager.FreeMode_GameLevel;
        }
        else
        {
            GameLevel = SaveManager.Story_GameLevel;
        }
        
    }


    public void PsychicEnemyFindCircle()
    {
        // Clamps NowCircleRadius into [CircleRadius_MIN, CircleRadius_MAX]; with the defaults 48
        // and 100, 100.5 becomes 100 and 47.5 becomes 48.
        if(NowCircleRadius > CircleRadius_MAX)
        {
            NowCircleRadius = CircleRadius_MAX;
        }
        else if(NowCircleRadius < CircleRadius_MIN)
        {
            NowCircleRadius = CircleRadius_MIN;
        }

        // Only the cached scale changes here; Update copies it to the transform afterwards.
        scale.x = 1f * NowCircleRadius;
        scale.y = 1f * NowCircleRadius;
    }

    // Update is called once per frame
    void Update () {


        // ポーズ中は処理停止
        if(Time.timeScale > 0.0f)
        {

            // ゲームオーバー/ゲームクリア/タイムオーバー
            if(GM.gameClear != "true" && GM.gameOver != "true" && GM.timeOver != "true")
            {
                // 移動状態 : 敵にヒット
                if(PLAYER.MoveStatus == "HIT")
                {
                    // Hit and stun leave both the radius and the transform's scale as they were.
                    return;
                }

                // 移動状態 : 敵にヒットしてノックバック
                if(PLAYER.MoveStatus == "STUN")
                {
                    return;
                }



                // パワーアップ効果による影響
                if(PUM.PU_Flag_Amplifier == 0)
                {

                    // パワーアップ解除による影響
                    if(PUM.Amplifier_Circle_End == 1)
                    {
                        // When the amplifier ends, the radius shrinks by one step and the power-up
                        // manager is called; no clamp or scale update runs in that frame, so
                        // localScale keeps the previous scale.
                        NowCircleRadius = NowCircleRadius + CircleRadius_START - CircleRadiusValue;
                        PUM.PU_Amplifier_Circle();
                    }
                    else
                    {

                        // Example, with CircleRadius_START at 0 since nothing here sets it and a
                        // step of 0.5: running on Normal takes 60 to 59.5 per frame, down to 48;
                        // otherwise the radius climbs back by 0.5 per frame, up to 100.
                        if(PLAYER.NowSpeed == "Run" && PLAYER.Direction != "touch" && GameLevel != "Easy")
                        {
                            NowCircleRadius = NowCircleRadius + CircleRadius_START - CircleRadiusValue;
                        }
                        else
                        {
                            NowCircleRadius = NowCircleRadius + CircleRadius_START + CircleRadiusValue;
                        }
                        PsychicEnemyFindCircle();
                    }
                    
                }
                else if(PUM.PU_Flag_Amplifier == 1)
                {
                    // While the amplifier is on, the radius grows every frame until it reaches the
                    // maximum.
                    NowCircleRadius = NowCircleRadius + CircleRadius_START + CircleRadiusValue;
                    PsychicEnemyFindCircle();
                }


                // スケールサイズに反映
                this.transform.localScale = scale;


            }
            else
            {
                // Once the game ends in any of the three ways, the object turns itself off, so
                // Update stops running.
                gameObject.SetActive(false);
            }
        }
    }
}
