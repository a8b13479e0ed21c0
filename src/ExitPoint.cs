/*
 * Places the exit at the level's EXIT_POS on Start and loops its sprite frames on every unpaused
 * frame, one step per nine calls. GetKeyCheck sets GetKey to 1, and nothing here clears it. Before
 * that the trigger ignores everything; afterwards a collider tagged "Player" entering the exit
 * calls PLAYER.Exit().
 */
using UnityEngine;

public class ExitPoint : MonoBehaviour
{
    PlayerControlFlick PLAYER;
    LevelDesign LD;
    public Sprite[] exitPoint; //出口アニメーション用
    private int ExitanimIndex;
    private int w;
    private int GetKey;
    private int ExitAnimationRate = 8;	// アニメーション速度

    // Use this for initialization
    void Start()
    {
        PLAYER = FindObjectOfType(typeof(PlayerControlFlick)) as PlayerControlFlick;
        LD = FindObjectOfType(typeof(LevelDesign)) as LevelDesign;
        transform.position = LD.EXIT_POS;
    }

    public void GetKeyCheck()
    { GetKey = 1; }

    private void ExitAnimation()
    {
        // カウンタ:毎フレーム毎にw加算
        if (w < ExitAnimationRate)
        { w++; }
        else
        { ExitanimIndex++; w = 0; }
        // 最大分配列番号を移したら番号を0にする
        if (ExitanimIndex >= exitPoint.Length)
        { ExitanimIndex = 0; }

        //画像の切り替え
        GetComponent<SpriteRenderer>().sprite = exitPoint[ExitanimIndex];
    }

    void OnTriggerEnter2D(Collider2D collider)
    {
        if (GetKey == 1)
        {
            if (collider.tag == "Player")
            { PLAYER.Exit(); }
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (Time.timeScale > 0.0f)
        { ExitAnimation(); }
    }
}
