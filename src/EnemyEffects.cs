/*
 * Draws status effects for one enemy from a child object: a slow or terror loop on the parent's
 * Effe_Base child and a running loop on its Effe_Run child, each placed at a fixed local offset.
 * Start finds the parent's EnemyControl and those children by the parent's name and loads the
 * frames from Resources. Each unpaused frame, Update reads the enemy's status, result and
 * Psychic_Timer together with the power-up flags, and chooses which loops play and which sprites
 * are cleared.
 */
using UnityEngine;



public class EnemyEffects : MonoBehaviour
{
    PowerUpManager PUM;
    PlayerEffects PE;
    EnemyControl ENEMYCONTROL;
    private GameObject Base;
    private GameObject Run;
    private string OyaEnemyName;
    /// <summary>
    /// EffectanimIndex and e are shared by the slow and terror loops, which draw on the same Base
    /// renderer; EffectanimIndex2 and e2 belong to the run loop.
    /// </summary>
    public int EffectanimIndex;
    public int EffectanimIndex2;
    public int e;
    public int e2;
    /// <summary>
    /// With a rate of 8 a frame lasts nine calls; with 6 it lasts seven.
    /// </summary>
    private int EffectAnimationRate2 = 8;   // アニメーション速度
    private int EffectAnimationRate4 = 6;   // アニメーション速度
    //
    Sprite[] EFFE_Slow;
    Sprite[] EFFE_Terror;
    Sprite[] EFFE_Run;
    Vector2 EFFE_POS = new Vector2();
    Vector2 EFFE_Run_POS = new Vector2();
    //
    float EFFE_Slow_PosX;
    float EFFE_Terror_PosX;
    float EFFE_Run_PosX;
    float EFFE_Slow_PosY = 28.0f; //元キャラグラフィック合わせ
    float EFFE_Terror_PosY = 28.0f; //元キャラグラフィック合わせ
    float EFFE_Run_PosY = 16.0f; //元キャラグラフィック合わせ
    float EFFE_Run_R_PosX = -4.0f; //元キャラグラフィック合わせ
    float EFFE_Run_L_PosX = 4.0f; //元キャラグラフィック合わせ

    // Use this for initialization
    void Start()
    {
        // The parent is looked up again by name with GameObject.Find, so these lookups depend on
        // that name finding this enemy.
        OyaEnemyName = gameObject.transform.parent.gameObject.name;
        PUM = FindObjectOfType(typeof(PowerUpManager)) as PowerUpManager;
        PE = FindObjectOfType(typeof(PlayerEffects)) as PlayerEffects;
        ENEMYCONTROL = GameObject.Find(OyaEnemyName).GetComponent("EnemyControl") as EnemyControl;
        Base = GameObject.Find(OyaEnemyName).transform.Find("Effe_Base").gameObject;
        Run = GameObject.Find(OyaEnemyName).transform.Find("Effe_Run").gameObject;
        // The loops index these arrays and wrap at their lengths.
        EFFE_Slow = Resources.LoadAll<Sprite>("Char/Effect/Effe_Slow");
        EFFE_Terror = Resources.LoadAll<Sprite>("Char/Effect/Effe_Terror");
        EFFE_Run = Resources.LoadAll<Sprite>("Char/Effect/EFFE_Run");
    }
    
    public void EffectsAnimationSlow()
    {
        // カウンタ:毎フレーム毎にe加算
        if (e < EffectAnimationRate2)
        { e++; }
        else
        { EffectanimIndex++; e = 0; }
        // 最大分配列番号を移したら番号を0にする
        if (EffectanimIndex >= EFFE_Slow.Length)
        {
            // Frame and counter both restart at the wrap.
            EffectanimIndex = 0; e = 0;
        }

        //画像の切り替え
        if (PUM.PU_Flag_Slow == 1)
        {
            // UnknownFlag 0 clears the slow effect, so it is not drawn over an enemy in that
            // state.
            if (ENEMYCONTROL.UnknownFlag == 0)
            { Base.GetComponent<SpriteRenderer>().sprite = null; }
            else
            { Base.GetComponent<SpriteRenderer>().sprite = EFFE_Slow[(EffectanimIndex)]; }
        }
    }

    public void EffectsAnimationTerror()
    {
        // カウンタ:毎フレーム毎にe加算
        if (e < EffectAnimationRate2)
        { e++; }
        else
        { EffectanimIndex++; e = 0; }
        // 最大分配列番号を移したら番号を0にする
        if (EffectanimIndex >= EFFE_Terror.Length)
        { EffectanimIndex = 0; e = 0; }

        //画像の切り替え
        if (ENEMYCONTROL.UnknownFlag == 0)
        {
            Base.GetComponent<SpriteRenderer>().sprite = EFFE_Terror[(EffectanimIndex)];
        }
        else
        { Base.GetComponent<SpriteRenderer>().sprite = EFFE_Terror[(EffectanimIndex)]; }
    }
    //
    void EffectsAnimationRun()
    {
        // カウンタ:毎フレーム毎にe2加算
        if (e2 < EffectAnimationRate4)
        { e2++; }
        else
        { EffectanimIndex2++; e2 = 0; }
        // 最大分配列番号を移したら番号を0にする
        if (EffectanimIndex2 >= EFFE_Run.Length)
        { EffectanimIndex2 = 0; e2 = 0; }

        //画像の切り替え
        if (ENEMYCONTROL.UnknownFlag == 0)
        {
            Run.GetComponent<SpriteRenderer>().sprite = null;
        }
        else
        { Run.GetComponent<SpriteRenderer>().sprite = EFFE_Run[(EffectanimIndex2)]; }
    }
    
    // Update is called once per frame
    void Update()
    {
        if (Time.timeScale > 0.0f)
        {
            if (ENEMYCONTROL.ResultFlag != "EnemyWin" && ENEMYCONTROL.ResultFlag != "EnemyLose")
            {
                if (PE.PowerUpEffectFlag == 1)
                {
                    // The slow loop needs PowerUpEffectFlag 1, PU_Flag_Slow 1 and PU_Flag_Common
                    // 2. Otherwise Base is cleared, unless Psychic_Timer is still running for the
                    // terror effect.
                    if (PUM.PU_Flag_Slow == 1 && PUM.PU_Flag_Common == 2)
                    {
                        EFFE_POS.x = EFFE_Slow_PosX;
                        EFFE_POS.y = EFFE_Slow_PosY;
                        Base.transform.localPosition = EFFE_POS;
                        EffectsAnimationSlow();
                    }
                    else if (ENEMYCONTROL.Psychic_Timer <= 0.0f)
                    { Base.GetComponent<SpriteRenderer>().sprite = null; }
                }
                // Checked after the slow block on the same Base renderer, so while both apply, the
                // terror position and frame overwrite the slow ones.
                if (ENEMYCONTROL.MoveStatus == "TERROR" && ENEMYCONTROL.Psychic_Timer > 0.0f)
                {
                    EFFE_POS.x = EFFE_Terror_PosX;
                    EFFE_POS.y = EFFE_Terror_PosY;
                    Base.transform.localPosition = EFFE_POS;
                    EffectsAnimationTerror();
                }
                else if (ENEMYCONTROL.Psychic_Timer <= 0.0f && PUM.PU_Flag_Slow == 0)
                { Base.GetComponent<SpriteRenderer>().sprite = null; }
                //
            }
            else//ゲーム終了■EnemyWin/EnemyLose■
            {
                Base.GetComponent<SpriteRenderer>().sprite = null;
            }
            //
            if ((ENEMYCONTROL.MoveStatus == "STOP" || ENEMYCONTROL.MoveStatus == "MOVE") && ENEMYCONTROL.PlayerFoundFlag == 1)
            {
                if (ENEMYCONTROL.Direction == "right")
                { EFFE_Run_POS.x = EFFE_Run_R_PosX; }
                else if (ENEMYCONTROL.Direction == "left")
                { EFFE_Run_POS.x = EFFE_Run_L_PosX; }
                else
                { EFFE_Run_POS.x = EFFE_Run_PosX; }
                EFFE_Run_POS.y = EFFE_Run_PosY;
                Run.transform.localPosition = EFFE_Run_POS;
                EffectsAnimationRun();
            }
            else
            {
                // Cleared here outside a chase. A final test after this block also clears it in
                // SURPRISE, STUN, SHOOT or TERROR, or at a game result even while the status is
                // still STOP or MOVE.
                Run.GetComponent<SpriteRenderer>().sprite = null;
            }
            //
            if (ENEMYCONTROL.MoveStatus == "SURPRISE" || ENEMYCONTROL.MoveStatus == "STUN" || ENEMYCONTROL.MoveStatus == "SHOOT" || ENEMYCONTROL.MoveStatus == "TERROR" || ENEMYCONTROL.ResultFlag == "EnemyWin" || ENEMYCONTROL.ResultFlag == "EnemyLose")
            { Run.GetComponent<SpriteRenderer>().sprite = null; }
        }
    }
}
