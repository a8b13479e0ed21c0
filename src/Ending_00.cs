/*
 * Plays the ending. A running player sprite loops while a black fade sprite clears, three groups
 * of credit images fade in one after another, four credit texts fade in, and the screen fades back
 * to black before SceneController.ContinueScene is called with StartStage set to 17. Update runs
 * this as a state machine on Step_flag, and Block_flag picks the group or text within a step.
 * Waits between stages count frames through DelayMethod, while fades count seconds through
 * Time.deltaTime. InRemainTime and alpha are shared by every fade-in, so each stage resets
 * InRemainTime before the next one starts.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;     // <<< UnityEngine.SceneManagement
using TUIOsharp;
using TUIOsharp.Entities;
using TUIOsharp.DataProcessors;

public class Ending_00 : MonoBehaviour {
    DebugFlagManager DFM; // デバックフラグスクリプト
    SceneController SC; // シーンコントローラスクリプト

    GameObject Fade;      // フェード用スプライト

    GameObject Char_Player;        // 一番下のオブジェクト

    GameObject Credits;
    GameObject BLOCK_00;
    GameObject BLOCK_01;
    
    GameObject BLOCK_00_00;
    GameObject BLOCK_00_01;
    GameObject BLOCK_00_02;
    GameObject BLOCK_00_03;
    GameObject BLOCK_00_04;
    GameObject BLOCK_00_05;
    GameObject BLOCK_00_06;
    GameObject BLOCK_00_07;
    GameObject BLOCK_00_08;
    GameObject BLOCK_00_09;
    GameObject BLOCK_00_10;
    GameObject BLOCK_00_11;
    GameObject BLOCK_00_12;
    GameObject BLOCK_00_13;
    
    GameObject BLOCK_01_00;
    GameObject BLOCK_01_01;
    GameObject BLOCK_01_02A;
    GameObject BLOCK_01_02B;
    GameObject BLOCK_01_03;    

    Image image; //　フェード用イメージ    
    Text  text;  // テキスト
    Text  text2; // テキスト2
    
    // パラメータ
    private float waitTimerValue = 2f;  // フェードイン後待機時間
    private float fadeOutTime = 1f;     // フェードアウト時間
    private float fadeInTime = 0.5f;      // フェードイン時間
    
    /// <summary>
    /// Update's stage: 0 first wait, 1 fade sprite clearing, 2 image groups fading in, 3 pause, 4
    /// texts fading in, 5 fade back to black, 99 finished, so no stage branch runs.
    /// </summary>
    private int   Step_flag;    // 各シーンのスキップモード
    /// <summary>
    /// In step 2 it picks image group 0, 1 or 2 for MainText; in step 4 the values 3 to 6 pick the
    /// text to fade, and 99 means all texts are shown.
    /// </summary>
    private int   Block_flag;   // ブロック番号

    private float waitTimer;    // フェードイン後の待機
    private float alpha;        // 透明度
    /// <summary>
    /// Counts down from fadeInTime in steps 2, 4 and 5; the fade methods clamp it to exactly 0,
    /// which the equality checks in step 4 rely on.
    /// </summary>
    private float InRemainTime; // 残り時間
    private float OutRemainTime;// 残り時間
    
    private SpriteRenderer spRenderer_Fade;

    // プレイヤー(OP)
    private SpriteRenderer spRenderer_Char;
    private Sprite[] Player;
    private int TitleAnimationRate = 8;
    private int TitleAnimIndex = 0;  // アニメ用インデックス
    private int w = 0;

    void Start () {
        
        DFM = FindObjectOfType(typeof(DebugFlagManager)) as DebugFlagManager;
        SC = FindObjectOfType(typeof(SceneController)) as SceneController;

        Fade = GameObject.Find("/Main Camera/Fade").gameObject;

        Char_Player = GameObject.Find("/Player").gameObject;
    
        Credits   = GameObject.Find("/Canvas/Credit").gameObject;
        BLOCK_00  = Credits.transform.Find("Block_00").gameObject;
        BLOCK_01  = Credits.transform.Find("Block_01").gameObject;
        
        BLOCK_00_00  = BLOCK_00.transform.Find("00").gameObject;
        BLOCK_00_01  = BLOCK_00.transform.Find("01").gameObject;
        BLOCK_00_02  = BLOCK_00.transform.Find("02").gameObject;
        BLOCK_00_03  = BLOCK_00.transform.Find("03").gameObject;
        
        BLOCK_00_04  = BLOCK_00.transform.Find("04").gameObject;
        BLOCK_00_05  = BLOCK_00.transform.Find("05").gameObject;
        BLOCK_00_06  = BLOCK_00.transform.Find("06").gameObject;
        BLOCK_00_07  = BLOCK_00.transform.Find("07").gameObject;

        BLOCK_00_08  = BLOCK_00.transform.Find("08").gameObject;
        BLOCK_00_09  = BLOCK_00.transform.Find("09").gameObject;
        BLOCK_00_10  = BLOCK_00.transform.Find("10").gameObject;
        BLOCK_00_11  = BLOCK_00.transform.Find("11").gameObject;
        BLOCK_00_12  = BLOCK_00.transform.Find("12").gameObject;
        BLOCK_00_13  = BLOCK_00.transform.Find("13").gameObject;

        BLOCK_01_00  = BLOCK_01.transform.Find("00").gameObject;
        BLOCK_01_01  = BLOCK_01.transform.Find("01").gameObject;
        BLOCK_01_03  = BLOCK_01.transform.Find("03").gameObject;
        BLOCK_01_02A  = BLOCK_01.transform.Find("02A").gameObject;
        BLOCK_01_02B  = BLOCK_01.transform.Find("02B").gameObject;
        
        spRenderer_Char   = Char_Player.GetComponent<SpriteRenderer>();      
        spRenderer_Fade  = Fade.GetComponent<SpriteRenderer>();  

        spRenderer_Fade.color = new Color(0,0,0,1);

        OutRemainTime = fadeOutTime;
        InRemainTime = fadeInTime;

        // The run animation reads indexes 4 to 7 of this array, so the folder must supply at least
        // eight sprites.
        Player = Resources.LoadAll <Sprite>("Char/Player01/Move/");

        text2 = BLOCK_01_02A.GetComponent<Text>();
        
        // && binds tighter than ||, so 02B replaces 02A when this run's difficulty is one of the
        // three and the other two are both cleared; e.g. "Normal" with Easy and Hard cleared shows
        // 02B. text2 then points at the chosen text for the last fade of step 4.
        if(SaveManager.Story_GameLevel == "Easy"   && SaveManager.StoryModeClear_Normal==1 && SaveManager.StoryModeClear_Hard==1
        || SaveManager.Story_GameLevel == "Normal" && SaveManager.StoryModeClear_Easy==1   && SaveManager.StoryModeClear_Hard==1 
        || SaveManager.Story_GameLevel == "Hard"   && SaveManager.StoryModeClear_Easy==1   && SaveManager.StoryModeClear_Normal==1) {
            BLOCK_01_02A.gameObject.SetActive(false);
            BLOCK_01_02B.gameObject.SetActive(true);            
            text2 = BLOCK_01_02B.GetComponent<Text>();
        }
        waitTimer = waitTimerValue;
        if(AudioManager.BGM) { BgmManager.Instance.Play2(AudioManager.BGM_09); }
    }

    // エンディングテキスト
    private void MainText () {

        // Applies the shared alpha to every image of the current group: four images each in groups
        // 0 and 1, six in group 2. Any other Block_flag value changes nothing.
        if (Block_flag ==0) {
            image = BLOCK_00_00.GetComponent<Image>();
            image.color = new Color(1f, 1f, 1f, alpha); 
            image = BLOCK_00_01.GetComponent<Image>();
            image.color = new Color(1f, 1f, 1f, alpha); 
            image = BLOCK_00_02.GetComponent<Image>();   
            image.color = new Color(1f, 1f, 1f, alpha);
            image = BLOCK_00_03.GetComponent<Image>();   
            image.color = new Color(1f, 1f, 1f, alpha);                       
        }
        if (Block_flag ==1) {
            image = BLOCK_00_04.GetComponent<Image>();
            image.color = new Color(1f, 1f, 1f, alpha); 
            image = BLOCK_00_05.GetComponent<Image>();
            image.color = new Color(1f, 1f, 1f, alpha); 
            image = BLOCK_00_06.GetComponent<Image>();   
            image.color = new Color(1f, 1f, 1f, alpha);
            image = BLOCK_00_07.GetComponent<Image>();   
            image.color = new Color(1f, 1f, 1f, alpha);                    
        }        
        if (Block_flag ==2) {
            image = BLOCK_00_08.GetComponent<Image>();
            image.color = new Color(1f, 1f, 1f, alpha); 
            image = BLOCK_00_09.GetComponent<Image>();
            image.color = new Color(1f, 1f, 1f, alpha); 
            image = BLOCK_00_10.GetComponent<Image>();   
            image.color = new Color(1f, 1f, 1f, alpha);
            image = BLOCK_00_11.GetComponent<Image>();   
            image.color = new Color(1f, 1f, 1f, alpha);  
            image = BLOCK_00_12.GetComponent<Image>();   
            image.color = new Color(1f, 1f, 1f, alpha);
            image = BLOCK_00_13.GetComponent<Image>();   
            image.color = new Color(1f, 1f, 1f, alpha);                                             
        }        
    }
    private void FadeOut () {
		// Alpha falls linearly as OutRemainTime runs down; e.g. with fadeOutTime 1 and 0.25 s
		// left, alpha is 0.25. Once the time goes negative, alpha is held at 0.
		float time = OutRemainTime / fadeOutTime;
		if (time <= 0f) {
			time = 0f;
		}
        Color C_S = spRenderer_Fade.color;
        C_S.a = time;
        spRenderer_Fade.color = C_S;
	}	
    private void FadeIn () {
		if (InRemainTime <= 0f) {
			InRemainTime = 0f;
		}        
		// With fadeInTime 0.5 and 0.2 s left, alpha is 1 - 0.4 = 0.6, and it reaches 1 when the
		// clamped time hits 0. Only alpha changes, so the sprite covers the screen in black.
		float time = 1f - (InRemainTime / fadeInTime);
        Color C_S = spRenderer_Fade.color;
        C_S.a = time;
        spRenderer_Fade.color = C_S;
	}
    private void FadeInText () {
		if (InRemainTime <= 0f) {
			InRemainTime = 0f;
		}    
		alpha = 1f - (InRemainTime / fadeInTime);
        if (Step_flag<4) {MainText();}
	}
    
    private void FadeInText2 () {
		if (InRemainTime <= 0f) {
			InRemainTime = 0f;
		}    
		alpha = 1f - (InRemainTime / fadeInTime);

        // The whole color is replaced, so the text is drawn white whatever color the scene gave
        // it.
        text.color = new Color(1f,1f,1f, alpha);
    }

    
    private void PlayerRunAnimation() {    
        if(w<TitleAnimationRate){
            w++;
        }
        else {
            TitleAnimIndex++;
            w = 0;
        }    
        // w runs 0 to 8 before the index steps, so each of the four run sprites stays on screen
        // for 9 frames.
        if (TitleAnimIndex >= 4) {
                TitleAnimIndex = 0;
        }                
        // プレイヤーアニメーション
        spRenderer_Char.sprite = Player[TitleAnimIndex+4];
    }        
    
	void Update () {       
    
        // Color is a struct, so this copy is taken before any fade runs this frame. The checks in
        // steps 1 and 5 therefore see the previous frame's alpha and react one frame after the
        // fade ends.
        Color C_Fade    = spRenderer_Fade.color;      // カラー取得(フェードイン艦での不透明度)       
        
        PlayerRunAnimation();

        if (Step_flag ==0) {
            // Every frame spent in step 0 starts another 30-frame delay; the first one to finish
            // moves to step 1, and the rest set the same value again. The later delayed
            // transitions follow the same pattern.
            StartCoroutine(DelayMethod(30, () => {
                Step_flag=1;
            }));
        }    
        
        // フェードアウト演出
        if (Step_flag == 1) {
            OutRemainTime -= Time.deltaTime;   // フェードイン＆アウト
            FadeOut ();
            if (C_Fade.a <=0) {
                // 180 frames equals 3 seconds only at 60 frames per second.
                StartCoroutine(DelayMethod(180, () => { // 3秒後
                    OutRemainTime=fadeOutTime; // リセット
                    Step_flag=2; // フェードイン
                }));
            }
        }  
          
        // フェードイン演出
        if (Step_flag ==2) {
            InRemainTime -= Time.deltaTime; 
            FadeInText();  
            // A group advances only when it is fully opaque and the wait is used up. waitTimer
            // also runs down during the fade, so with the defaults a group is fully shown at 0.5 s
            // and moves on at 2 s. After group 2 the state leaves step 2 with Block_flag 3, the
            // first text.
            if(alpha >= 1 && waitTimer <= 0 ) {
                InRemainTime = fadeInTime;
                waitTimer = waitTimerValue;

                if (Block_flag==0) {
                    Block_flag = 1;
                }
                else if(Block_flag==1) {
                    Block_flag = 2;
                }
                else if(Block_flag==2) {
                    Step_flag = 3;
                    Block_flag = 3;
                }
            }
            else {
                waitTimer -= Time.deltaTime;
            }    
        }

        if (Step_flag ==3) {                      
            StartCoroutine(DelayMethod(90, () => {
                Step_flag=4;
            }));
        }
        
        // フェードイン演出
        if (Step_flag ==4) {
        
            if (Block_flag ==3) {
                text  = BLOCK_01_00.GetComponent<Text>();
                InRemainTime -= Time.deltaTime; 
                FadeInText2();
                // The exact 0 holds because FadeInText2 clamps the timer. The delayed action
                // resets it for the next text, and the four texts are held for 120, 150, 120 and
                // 120 frames.
                if (InRemainTime==0) {
                    StartCoroutine(DelayMethod(120, () => {
                        InRemainTime=fadeInTime;
                        Block_flag = 4;
                    }));
                }
            }

            if (Block_flag ==4) {
                text  = BLOCK_01_01.GetComponent<Text>();
                InRemainTime -= Time.deltaTime; 
                FadeInText2();
                if (InRemainTime==0) {
                    StartCoroutine(DelayMethod(150, () => {
                        InRemainTime=fadeInTime;
                        Block_flag = 5;
                    }));
                }
            }
            if (Block_flag ==5) {
                text  = BLOCK_01_03.GetComponent<Text>();
                InRemainTime -= Time.deltaTime; 
                FadeInText2();
                if (InRemainTime==0) {
                    StartCoroutine(DelayMethod(120, () => {
                        InRemainTime=fadeInTime;
                        Block_flag = 6;
                    }));
                }
            }
            if (Block_flag ==6) {
                text  = text2;
                InRemainTime -= Time.deltaTime; 
                FadeInText2();
                if (InRemainTime==0) {
                    StartCoroutine(DelayMethod(120, () => {
                        InRemainTime=fadeInTime;
                        Block_flag = 99;
                    }));
                }
            }
            
            if (Block_flag ==99) {
                StartCoroutine(DelayMethod(300, () => {
                    Step_flag=5;
                }));
                
                // A left mouse click skips what is left of the 300-frame hold and starts the
                // closing fade at once.
                if (Input.GetKeyDown(KeyCode.Mouse0)) {
                    Step_flag=5;
                }
            }
        }
          
        if (Step_flag ==5) {                
            // フェードイン＆アウト
            InRemainTime -= Time.deltaTime; 
            // The last text's delayed action has already reset InRemainTime to fadeInTime, so the
            // screen turns black over 0.5 s.
            FadeIn ();
            // Step_flag 99 stops this branch from calling ContinueScene again on later frames.
            if (C_Fade.a >=1) {
                SaveManager.StartStage = 17;   
                Step_flag=99; 
                SC.ContinueScene();
            }
        }
	}
    
    private IEnumerator DelayMethod(int delayFrameCount, Action action) {
        // Yields once per frame, so the action runs after delayFrameCount frames and its real
        // duration depends on the frame rate; a count of 0 runs it as soon as the coroutine
        // starts.
        for (var i = 0; i < delayFrameCount; i++) {
            yield return null;
        }
        action();
    }
}
