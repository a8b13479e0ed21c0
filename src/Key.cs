/*
 * Controls a key or lever object. In scenes whose ninth name character is "B", it places itself at
 * LevelDesign's key position and cycles through three animation frames. Otherwise it only shows
 * its UI sprite. When the player touches it, it plays a sound, notifies ExitPoint and GameManager,
 * and then either turns into the lever-on sprite or hides the key.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Key : MonoBehaviour {

    private GameManager GM;
    private ExitPoint EP;
    private LevelDesign LD;
    private GameObject Key1;
    private string sceneName;

    private int Lever_ON_Flag = 0;
    private int ExitKeyAnimationRate = 12;
    private int ExitKeyanimIndex = 0;
    private int w = 0;
    public Sprite[] Keys;
    private Sprite[] UnknownItem;
    /// <summary>
    /// 2 shows the animated key, 1 shows UnknownItem[1], and any other value shows no sprite.
    /// </summary>
    public int Key_LookFlag = 0;

    void Start()
    {
        this.sceneName = SceneManager.GetActiveScene().name;
        GM = FindObjectOfType(typeof(GameManager)) as GameManager;
        EP = FindObjectOfType(typeof(ExitPoint)) as ExitPoint;
        LD = FindObjectOfType(typeof(LevelDesign)) as LevelDesign;

        Keys = Resources.LoadAll<Sprite>("Game/Keys");
        UnknownItem = Resources.LoadAll<Sprite>("Game/UnknownItem");

        //初期位置
        if (sceneName.Substring(8, 1) == "B")
        {
            GetComponent<SpriteRenderer>().sprite = Keys[LD.KEY_TYPE];
            // Key1 is only assigned in B scenes, and the trigger's hide step uses it.
            Key1 = GameObject.Find("Key");
            this.transform.position = LD.KEY_POS;
        }
        else
        {
            GetComponent<SpriteRenderer>().sprite = Keys[LD.UI_KEY_TYPE];
        }
    }

    private void ExitKeyAnimation()
    {

        // The frame advances after 12 counted calls plus the reset call, so each of the three
        // frames lasts 13 Updates.
        if (w < ExitKeyAnimationRate)
        {
            w++;
        }
        else
        {
            ExitKeyanimIndex++;
            w = 0;
        }

        if (ExitKeyanimIndex >= 3)
        {
            ExitKeyanimIndex = 0;
        }

        if (Key_LookFlag == 2)
        {
            GetComponent<SpriteRenderer>().sprite = Keys[LD.KEY_TYPE + ExitKeyanimIndex];
        }
        else if (Key_LookFlag == 1)
        {
            GetComponent<SpriteRenderer>().sprite = UnknownItem[1];
        }
        else
        {
            GetComponent<SpriteRenderer>().sprite = null;
        }
    }

    void OnTriggerEnter2D(Collider2D collider)
    {
        if (collider.tag == "Player")
        {
            // Once a lever has been switched on, touching it again skips the sound but still
            // repeats the ExitPoint and GameManager calls.
            if (Lever_ON_Flag != 1 && AudioManager.SE)
            {
                AudioCenter.playSound(AudioManager.SE_03);
            }
            EP.GetKeyCheck();
            GM.ObjKeyDisp();

            if (sceneName == "Stage_05B" || sceneName == "Stage_06B" || sceneName == "Stage_07B" || sceneName == "Stage_08B" || sceneName == "Stage_09B" || sceneName == "Stage_10B" || sceneName == "Stage_12B")
            {
                GetComponent<SpriteRenderer>().sprite = Keys[GameManager.Lever_ON];
                // Setting this flag stops the animation in Update, so the lever-on sprite stays in
                // place.
                Lever_ON_Flag = 1;
            }
            else
            {
                Key1.gameObject.SetActive(false);
            }
        }
    }

    private void Update()
    {
        if (Time.timeScale <= 0)
        {
            return;
        }

        if (Lever_ON_Flag == 0 && sceneName.Substring(8, 1) == "B")
        {
            ExitKeyAnimation();
        }
    }
}
