/*
 * Fills the five high-score labels and the difficulty plate once in Start, using the saved data
 * for the current story difficulty. It then uses SaveManager's NewRecord code to decide whether to
 * show the "new record" mark and which row to place it on. While that code is positive, Update
 * keeps the mark bobbing up and down. LoadData2 must run before the static score strings are read.
 */
using UnityEngine;
using UnityEngine.UI;

public class HighScoreManager : MonoBehaviour {

    private SaveManager SM;
    private DebugFlagManager DFM;
    private GameObject No_01;
    private GameObject No_02;
    private GameObject No_03;
    private GameObject No_04;
    private GameObject No_05;
    private GameObject Page1;
    private GameObject NewRecord_Mark;
    private GameObject Difficulty;
    private Image _image;
    private Text _No_01;
    private Text _No_02;
    private Text _No_03;
    private Text _No_04;
    private Text _No_05;
    private Vector2 NewRecordPos;
    private float NewRecordPosY;
    private float MoveSpeed = 10f;
    private float Value = 0.8f;
    private Sprite[] Difficulty_plate;

    void Start () {
        SM = FindObjectOfType(typeof(SaveManager)) as SaveManager;
        DFM = FindObjectOfType(typeof(DebugFlagManager)) as DebugFlagManager;

        // The score rows and the new-record mark live under Canvas2, and the difficulty plate
        // lives under Canvas.
        Page1 = GameObject.Find("/Canvas2");
        No_01 = Page1.transform.Find("Score_01").gameObject;
        No_02 = Page1.transform.Find("Score_02").gameObject;
        No_03 = Page1.transform.Find("Score_03").gameObject;
        No_04 = Page1.transform.Find("Score_04").gameObject;
        No_05 = Page1.transform.Find("Score_05").gameObject;
        NewRecord_Mark = Page1.transform.Find("NewRecord").gameObject;
        Difficulty = GameObject.Find("/Canvas").transform.Find("Difficulty").gameObject;

        // The mark starts hidden and is shown further down only when NewRecord falls in one of the
        // three valid bands.
        NewRecord_Mark.gameObject.SetActive(false);

        _image = Difficulty.GetComponent<Image>();
        _No_01 = No_01.GetComponent<Text>();
        _No_02 = No_02.GetComponent<Text>();
        _No_03 = No_03.GetComponent<Text>();
        _No_04 = No_04.GetComponent<Text>();
        _No_05 = No_05.GetComponent<Text>();

        // These sprites are indexed relative to GameManager.FM_Tab_Easy, so the picture chosen
        // depends on the order of the sprites in this folder.
        Difficulty_plate = Resources.LoadAll<Sprite>("UI/FreeMode/");

        SM.LoadData2();

        // If the level string matches none of the three names, the plate and the labels keep their
        // scene values.
        if (SaveManager.Story_GameLevel == "Easy")
        {
            _image.sprite = Difficulty_plate[GameManager.FM_Tab_Easy + 0];
            _No_01.text = SaveManager.Easy_HighScore_01;
            _No_02.text = SaveManager.Easy_HighScore_02;
            _No_03.text = SaveManager.Easy_HighScore_03;
            _No_04.text = SaveManager.Easy_HighScore_04;
            _No_05.text = SaveManager.Easy_HighScore_05;
        }

        else if (SaveManager.Story_GameLevel == "Normal")
        {
            // Normal uses offset +2 and Hard uses +1, so the plate order in the folder is Easy,
            // Hard, Normal.
            _image.sprite = Difficulty_plate[GameManager.FM_Tab_Easy + 2];
            _No_01.text = SaveManager.Normal_HighScore_01;
            _No_02.text = SaveManager.Normal_HighScore_02;
            _No_03.text = SaveManager.Normal_HighScore_03;
            _No_04.text = SaveManager.Normal_HighScore_04;
            _No_05.text = SaveManager.Normal_HighScore_05;
        }

        else if (SaveManager.Story_GameLevel == "Hard")
        {
            _image.sprite = Difficulty_plate[GameManager.FM_Tab_Easy + 1];
            _No_01.text = SaveManager.Hard_HighScore_01;
            _No_02.text = SaveManager.Hard_HighScore_02;
            _No_03.text = SaveManager.Hard_HighScore_03;
            _No_04.text = SaveManager.Hard_HighScore_04;
            _No_05.text = SaveManager.Hard_HighScore_05;
        }

        //デバッグ
        if (DFM.IkinariEnding)
        {
            // A value of 13 falls in the 11–15 band and ends in 3, so the mark shows on the third
            // row.
            SM.NewRecord = 13;
        }

        // Valid codes come in three bands (1–5, 11–15, 21–25). The units digit gives the rank from
        // 1 to 5.
        if (SM.NewRecord >= 1 && SM.NewRecord <= 5)
        {
            NewRecord_Mark.gameObject.SetActive(true);
        }

        if (SM.NewRecord >= 11 && SM.NewRecord <= 15)
        {
            NewRecord_Mark.gameObject.SetActive(true);
        }

        if (SM.NewRecord >= 21 && SM.NewRecord <= 25)
        {
            NewRecord_Mark.gameObject.SetActive(true);
        }

        // Each rank below first moves the mark 200 units down from its placed position. For
        // example, code 24 is rank 4, so the mark sits 600 units lower.
        if (SM.NewRecord == 1 || SM.NewRecord == 11 || SM.NewRecord == 21) {
            NewRecordPos = NewRecord_Mark.transform.localPosition;
        }

        if (SM.NewRecord == 2 || SM.NewRecord == 12 || SM.NewRecord == 22)        {
            NewRecordPos = NewRecord_Mark.transform.localPosition;
            NewRecordPos.y -= 200;
        }

        if (SM.NewRecord == 3 || SM.NewRecord == 13 || SM.NewRecord == 23) {
            NewRecordPos = NewRecord_Mark.transform.localPosition;
            NewRecordPos.y -= 400;
        }

        if (SM.NewRecord == 4 || SM.NewRecord == 14 || SM.NewRecord == 24) {
            NewRecordPos = NewRecord_Mark.transform.localPosition;
            NewRecordPos.y -= 600;
        }

        if (SM.NewRecord == 5 || SM.NewRecord == 15 || SM.NewRecord == 25) { 
            NewRecordPos = NewRecord_Mark.transform.localPosition;
            NewRecordPos.y -= 800;
        }

	}

    /// <summary>
    /// Adding one sine sample each frame sums into an oscillation, so the mark swings around its
    /// row instead of drifting away. Each frame adds a full step, so the size of the swing depends
    /// on the frame rate.
    /// </summary>
    void NewRecord() {
        NewRecordPosY = Mathf.Sin(Time.time * MoveSpeed) * Value;
        NewRecordPos.y += NewRecordPosY;

        NewRecord_Mark.transform.localPosition = NewRecordPos;
    }

	void Update () {

	    if(SM.NewRecord > 0) {
            NewRecord();
        }	    
	}
}
