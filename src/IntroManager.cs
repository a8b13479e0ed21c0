/*
 * Sets up a stage intro scene. It reads the stage number from the scene name and spawns the player
 * prefab with the matching sprite set. It decides whether the skip prompt shows, offsets the exit
 * bubble, and starts the stage music. Update bobs the bubble, pulses the prompts, and advances
 * through SceneController.IntroNextScene when the player clicks and one of the skip or start
 * conditions holds. Stage_00A has no player or bubble, so every use of them is guarded by the
 * scene name.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class IntroManager : MonoBehaviour {

    private SceneController SC;
    private FadeInOut FIO;
    private LevelDesign LD;
    private GameObject Prefab_Player;
    private GameObject Player;
    private GameObject Bubble;
    private GameObject SkipText;
    private GameObject StartText;
    private Text _SkipText;
    private Text _StartText;
    private Vector2 BubblePos = new Vector2();
    private float SkipTextAlpha;
    private float StartTextAlpha;
    private float BubblePosY;
    private string sceneName;
    private int sceneNo;
    public float MoveSpeed = 13f;
    public float Value2 = 0.2f;
    public int Flag;
    private Sprite[] Static;

	void Start () {
        sceneName = SceneManager.GetActiveScene().name;
        // Characters 6 and 7 of the scene name hold the stage number, so "Stage_05A" gives 5.
        sceneNo = int.Parse(sceneName.Substring(6, 2));
        SC = FindObjectOfType(typeof(SceneController)) as SceneController;
        FIO = FindObjectOfType(typeof(FadeInOut)) as FadeInOut;
        LD = FindObjectOfType(typeof(LevelDesign)) as LevelDesign;

        //Prefab化したプレイヤーのゲームオブジェクトを読み込む
        if (sceneName != "Stage_00A")
        {
            Prefab_Player = (GameObject)Resources.Load("Prefab/Player");
            Player = (GameObject)Instantiate(Prefab_Player, new Vector3(0f, 0f, 0f), Quaternion.identity);
            Player.name = "Player";
            // The spawned object is renamed before this lookup so that Find returns this instance.
            Player = GameObject.Find("Player").gameObject;
            Bubble = GameObject.Find("/ExitPoint").transform.Find("Bubble").gameObject;
            BubblePos = Bubble.transform.localPosition;
        }
        SkipText = GameObject.Find("/MysteriousVoice").transform.Find("SkipText").gameObject;
        StartText = GameObject.Find("/MysteriousVoice").transform.Find("StartText").gameObject;
        _SkipText = SkipText.GetComponent<Text>();
        _StartText = StartText.GetComponent<Text>();

        // Stages 12 and later use the Player02 sprite set, and earlier stages use Player01.
        if (sceneNo >= 12)
        {
            Static = Resources.LoadAll<Sprite>("Char/Player02/Static/");
        }
        else
        {
            Static = Resources.LoadAll<Sprite>("Char/Player01/Static/");
        }

        if (sceneName != "Stage_00A")
        {
            Player.GetComponent<SpriteRenderer>().sprite = Static[0];
        }

        //スキップ可能か
        if (float.Parse(SaveManager.IntroSkipFlag) >= int.Parse(sceneName.Substring(6, 2)) && sceneName != "Stage_00A")
        {
            SkipText.gameObject.SetActive(true);
        }

        //一度ストーリーモードをクリアしたならば
        if (SaveManager.StoryModeClear_Easy == 1 || SaveManager.StoryModeClear_Normal == 1 || SaveManager.StoryModeClear_Hard == 1)
        {
            SkipText.gameObject.SetActive(true);
        }

        //一度でもフリーモードをプレイしていればスキップ可能
        if (SaveManager.FreeMode_Flag == 1) {
            SkipText.gameObject.SetActive(true);
        }

        //初期位置
        if (sceneName != "Stage_00A")
        {
            Player.transform.position = LD.PLAYER_POS;
        }

        // In barrier stages the bubble moves by the barrier's offset from the exit, plus 8 units
        // up. BubblePosY is still 0 at this point.
        if (sceneName == "Stage_05A" || sceneName == "Stage_06A" || sceneName == "Stage_07A" || sceneName == "Stage_08A" || sceneName == "Stage_09A" || sceneName == "Stage_10A" || sceneName == "Stage_12A")
        {
            BubblePos.x += (LD.BARRIER_POS.x - LD.EXIT_POS.x);
            BubblePos.y += (BubblePosY + LD.BARRIER_POS.y - LD.EXIT_POS.y + 8);
        }

        AudioSelect();
	}

    /// <summary>
    /// Maps stages to music: 00–04 play BGM_02, 05–10 play BGM_03, 11–14 play BGM_04, and 15–16
    /// play BGM_06. Only stages with a matching name start music, and only while AudioManager.BGM
    /// is true.
    /// </summary>
    private void AudioSelect()
    {
        if (sceneName == "MainMenu")
        {
        }

        if (sceneName == "Stage_00A" && AudioManager.BGM)
        {
            BgmManager.Instance.Play2(AudioManager.BGM_02);
        }

        if (sceneName == "Stage_01A" && AudioManager.BGM)
        {
            BgmManager.Instance.Play2(AudioManager.BGM_02);
        }

        if (sceneName == "Stage_02A" && AudioManager.BGM)
        {
            BgmManager.Instance.Play2(AudioManager.BGM_02);
        }

        if (sceneName == "Stage_03A" && AudioManager.BGM)
        {
            BgmManager.Instance.Play2(AudioManager.BGM_02);
        }

        if (sceneName == "Stage_04A" && AudioManager.BGM)
        {
            BgmManager.Instance.Play2(AudioManager.BGM_02);
        }

        if (sceneName == "Stage_05A" && AudioManager.BGM)
        {
            BgmManager.Instance.Play2(AudioManager.BGM_03);
        }

        if (sceneName == "Stage_06A" && AudioManager.BGM)
        {
            BgmManager.Instance.Play2(AudioManager.BGM_03);
        }

        if (sceneName == "Stage_07A" && AudioManager.BGM)
        {
            BgmManager.Instance.Play2(AudioManager.BGM_03);
        }

        if (sceneName == "Stage_08A" && AudioManager.BGM)
        {
            BgmManager.Instance.Play2(AudioManager.BGM_03);
        }

        if (sceneName == "Stage_09A" && AudioManager.BGM)
        {
            BgmManager.Instance.Play2(AudioManager.BGM_03);
        }

        if (sceneName == "Stage_10A" && AudioManager.BGM)
        {
            BgmManager.Instance.Play2(AudioManager.BGM_03);
        }

        if (sceneName == "Stage_11A" && AudioManager.BGM)
        {
            BgmManager.Instance.Play2(AudioManager.BGM_04);
        }

        if (sceneName == "Stage_12A" && AudioManager.BGM)
        {
            BgmManager.Instance.Play2(AudioManager.BGM_04);
        }

        if (sceneName == "Stage_13A" && AudioManager.BGM)
        {
            BgmManager.Instance.Play2(AudioManager.BGM_04);
        }

        if (sceneName == "Stage_14A" && AudioManager.BGM)
        {
            BgmManager.Instance.Play2(AudioManager.BGM_04);
        }

        if (sceneName == "Stage_15A" && AudioManager.BGM)
        {
            BgmManager.Instance.Play2(AudioManager.BGM_06);
        }

        if (sceneName == "Stage_16A" && AudioManager.BGM)
        {
            BgmManager.Instance.Play2(AudioManager.BGM_06);
        }
        
    }
	
	void Update () {

        // When the game is paused, no bobbing, pulsing or click handling happens.
        if (Time.timeScale <= 0)
        {
            return;
        }

        if (sceneName != "Stage_00A")
        {
            // Summing a sine step each frame makes the bubble swing around its placed position.
            BubblePosY = Mathf.Sin(Time.time * MoveSpeed) * Value2;
            BubblePos.y += BubblePosY;
            Bubble.transform.localPosition = BubblePos;
        }

        if (Input.GetKeyDown(KeyCode.Mouse0)) {

            // In Stage_00A the stage number is 0, so this test passes whenever the flag is at
            // least 0 and the free-mode branch is never reached. Only a story-mode clear lets a
            // click advance there.
            if (float.Parse(SaveManager.IntroSkipFlag) >= int.Parse(sceneName.Substring(6, 2)))
            {
                if (sceneName != "Stage_00A") { SC.IntroNextScene(); }
            }
            else if (SaveManager.FreeMode_Flag == 1) {
                SC.IntroNextScene();
            }

            if (SaveManager.StoryModeClear_Easy == 1 || SaveManager.StoryModeClear_Normal == 1 || SaveManager.StoryModeClear_Hard == 1) {
                SC.IntroNextScene();
            }
        }


        // At step 7 the intro has finished. The skip prompt gives way to a pulsing start prompt,
        // and a click moves on.
        if (FIO.Step == 7)
        {
            SkipText.gameObject.SetActive(false);
            // The absolute sine gives an alpha between 0 and 1 that pulses about every 1.57
            // seconds.
            StartTextAlpha = Mathf.Abs(Mathf.Sin(Time.time * 2));
            _StartText.color = new Color(1f, 1f, 1f, StartTextAlpha);

            if (Input.GetKeyDown(KeyCode.Mouse0)) {
                SC.IntroNextScene();
            }
        }

        if (SkipText.activeSelf) {
            SkipTextAlpha = Mathf.Abs(Mathf.Sin(Time.time * 2));
            _SkipText.color = new Color(1f, 1f, 1f, SkipTextAlpha);
        }

        //スキップされた場合の対応
        if (Flag == 1) {
            StartTextAlpha = Mathf.Abs(Mathf.Sin(Time.time * 2));
            _StartText.color = new Color(1f, 1f, 1f, StartTextAlpha);

            if (Input.GetKeyDown(KeyCode.Mouse0)) {
                SC.IntroNextScene();
            }
        }

	}
}
