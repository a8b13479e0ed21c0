/*
 * Runs the same flick, drag and spring-back scrolling as FlickMenuController5 for one of three
 * ranking panels, chosen by this object's name, with a top limit of -1000 and an under limit of
 * 1660 local y. Flicks set the panel's Rigidbody2D velocity, drags move its local position by a
 * damped step, and Update brakes it past a limit before an iTween value tween returns it. Flicks,
 * drag moves and Update all return early while the FlickMenuController7 instance's rot lies
 * strictly between -35 and 35. A touch begin is ignored while that controller is tweening.
 * NowDragging and iTweenMoving gate Update, and add, add2 and fixed_add carry the drag step
 * between handlers.
 */
using System.Linq;
using System;

using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using TouchScript.Gestures;
using TouchScript;

public class FlickMenuController6 : MonoBehaviour
{
	/// <summary>
	/// First FlickMenuController7 found in the scene; its rot and iTweenMoving gate this
	/// controller's input and Update.
	/// </summary>
	private FlickMenuController7 FMC7;
	private GameObject ScrollContent;
	private Rigidbody2D Page1;
	private Vector2 velocity;
	private Vector2 FlickVector;
	private Vector2 ScrollContent_Pos_Stop = new Vector2(0f, 0f);
	private Vector2 ScrollContent_Pos;
	private Vector2 Transform_Pos;
	private bool iTweenMoving;
	private bool NowDragging;
	private float FlickTime;
	private float add;
	private float add2;
	private float fixed_add;
	private float add_force = 1;
	private float dispSize;
	/// <summary>
	/// Limits on local y: below -1000 or above 1660 the panel is braked and tweened back.
	/// </summary>
	private float ScrollContent_top_pos_y = -1000f;
	private float ScrollContent_Under_pos_y = 1660f;
	/// <summary>
	/// This object's name picks the panel: ScrollContentE, ScrollContentN, otherwise the Hard path.
	/// </summary>
	private string PageName;

	void Start()
	{
		PageName = this.gameObject.name;
		FMC7 = FindObjectOfType(typeof(FlickMenuController7)) as FlickMenuController7;
		if (PageName == "ScrollContentE") {
			ScrollContent = GameObject.Find("/CanvasFlick/FlickMenuContent/Easy/RankingPlate/ScrollContentE").gameObject;
		} else if (PageName == "ScrollContentN") {
			ScrollContent = GameObject.Find("/CanvasFlick/FlickMenuContent/Normal/RankingPlate/ScrollContentN").gameObject;
		} else {
			ScrollContent = GameObject.Find("/CanvasFlick/FlickMenuContent/Hard/RankingPlate/ScrollContentH").gameObject;
		}
		// The body belongs to the found panel, not to this object.
		Page1 = ScrollContent.GetComponent<Rigidbody2D>();
		ScrollContent_Pos = ScrollContent.transform.localPosition;
		iTween.Init(this.gameObject);
	}

	void OnEnable()
	{
		GetComponent<FlickGesture>().Flicked += FlickedHandle;
		GetComponent<TapGesture>().Tapped += TappedHandle;
		GetComponent<TransformGesture>().StateChanged += TransformStateChangedHandle;
		//グローバルタッチハンドラ
		if (TouchManager.Instance != null) {
			TouchManager.Instance.TouchesBegan += HandleTouchesBegan;
			TouchManager.Instance.TouchesMoved += HandleTouchesMoved;
			TouchManager.Instance.TouchesEnded += HandleTouchesEnded;
		}
	}

	void OnDisable()
	{
		GetComponent<FlickGesture>().Flicked -= FlickedHandle;
		GetComponent<TapGesture>().Tapped -= TappedHandle;
		GetComponent<TransformGesture>().StateChanged -= TransformStateChangedHandle;
		//グローバルタッチハンドラ
		if (TouchManager.Instance != null) {
			TouchManager.Instance.TouchesBegan -= HandleTouchesBegan;
			TouchManager.Instance.TouchesMoved -= HandleTouchesMoved;
			TouchManager.Instance.TouchesEnded -= HandleTouchesEnded;
		}
	}
	private void FlickedHandle(object sender, EventArgs e) {
		// No flick is handled while rot lies strictly between -35 and 35.
		if ((FMC7.rot > -35 && FMC7.rot <  35) || (FMC7.rot < -145 && FMC7.rot >  145)) { return;}
		// FlickGestureが検出したそれぞれのジェスチャーにアクセス
		FlickGesture gesture = sender as FlickGesture;
		FlickTime = gesture.ScreenFlickTime;
		FlickVector = gesture.ScreenFlickVector;
		// Velocity is cleared before the early returns, so any accepted flick first stops
		// coasting.
		Page1.velocity = new Vector2(0, 0);
		if (iTweenMoving) { return;}
		if (ScrollContent_Pos.y < ScrollContent_top_pos_y) { return;}
		if (ScrollContent_Pos.y > ScrollContent_Under_pos_y) { return;}
		//加算値初期化
		if (FlickTime <= 0.088f) {
			add2 = 0;
			fixed_add = 0;
		}
		dispSize = UnityEngine.Screen.height;
		if (dispSize < 1300) {
			add_force = 1f;
		} else {
			add_force = 0.8f;
		}
		// E.g. y 250 in 0.095 s matches no branch, so the panel stays stopped; in 0.05 s on a
		// 1080-pixel screen it gives velocity 250.
		if (FlickVector.y < 0 && FlickTime < 0.088f && FlickVector.y < -100) {
			Page1.velocity = new Vector2(0, FlickVector.y * add_force);
		} else if (FlickVector.y < 0 && FlickTime < 0.100f && FlickVector.y < -300) {
			Page1.velocity = new Vector2(0, FlickVector.y * add_force);
		} else if (FlickVector.y > 0 && FlickTime < 0.088f && FlickVector.y > 100) {
			Page1.velocity = new Vector2(0, FlickVector.y * add_force);
		} else if (FlickVector.y > 0 && FlickTime < 0.100f && FlickVector.y > 300) {
			Page1.velocity = new Vector2(0, FlickVector.y * add_force);
		}
	}

	//タッチ操作検知 - スクロール開始
	void HandleTouchesBegan(object sender, System.EventArgs e) {
		// While FMC7 is tweening, a touch neither starts dragging nor stops this panel's bounce.
		if (FMC7.iTweenMoving) { return;}
		NowDragging = true;
		iTween.Stop(this.gameObject);
		iTweenMoving = false;
		add2 = 0;
		fixed_add = 0;
	}
	//タッチ操作検知 - スクロール中
	void HandleTouchesMoved(object sender, System.EventArgs e) {
		if (iTweenMoving) { return;}
		if ((FMC7.rot > -35 && FMC7.rot <  35) || (FMC7.rot < -145 && FMC7.rot >  145)) { return;}
		//上部で押さえつける
		if (ScrollContent_Pos.y < ScrollContent_top_pos_y && !iTweenMoving && Transform_Pos.y < 0) {
			if (fixed_add == 0) { fixed_add = add;}
			if (fixed_add < -5) {fixed_add = -3;}
			add2 = Mathf.Abs(ScrollContent_Pos.y + 1500);
			add = fixed_add + add2 * 0.001f;
		}
		if (ScrollContent_Pos.y < ScrollContent_top_pos_y - 250 && Transform_Pos.y < 0) {
			add = fixed_add + add2 * 0.01f;
		}
		// The damped step may not turn the drag around; it is forced to a small step in the drag's
		// own direction.
		if (Transform_Pos.y < 0 && add > 0) {
			add = -0.1f;
		}
		//下部で押さえつける
		if (ScrollContent_Pos.y > ScrollContent_Under_pos_y && !iTweenMoving && Transform_Pos.y > 0) {
			if (fixed_add == 0) { fixed_add = add;}
			if (fixed_add > 5) {fixed_add = 3;}
			add2 = Mathf.Abs(ScrollContent_Pos.y + ScrollContent_top_pos_y);
			add = fixed_add - add2 * 0.001f;
		}

		if (ScrollContent_Pos.y > ScrollContent_Under_pos_y + 250 && Transform_Pos.y > 0) {
			add = fixed_add - add2 * 0.01f;
		}
		if (Transform_Pos.y > 0 && add < 0) {
			add = 0.1f;
		}
		//小数第２位で四捨五入
		add = Mathf.Round (add * 100.0f);
		// The rounded hundredths are divided by 100 below 1300 pixels of height, otherwise by 25:
		// a 0.5 step moves 0.5 on a small screen and 2 on a large one.
		dispSize = UnityEngine.Screen.height;
		if (dispSize < 1300) {
			add = add/100;
		} else {
			add = add/25;
		}
		Vector2 pos = ScrollContent.transform.localPosition;
		pos.y += add;
		// Moves in local space and forces local x to 0.
		ScrollContent.transform.localPosition = new Vector2(0, pos.y);
	}
	//タッチ操作検知 - スクロール中止
	void HandleTouchesEnded(object sender, System.EventArgs e) {
		//上部で押さえつける
		if (ScrollContent_Pos.y < ScrollContent_top_pos_y) {
			// Release starts the return when outside a limit; clearing NowDragging lets Update
			// brake again next frame.
			ScrollPanelToUp();
		}
		//下部で押さえつける
		if (ScrollContent_Pos.y > ScrollContent_Under_pos_y) {
			ScrollPanelToDown();
		}
		NowDragging = false;
		add2 = 0;
		fixed_add = 0;
	}
	//スワイプ検知
	private void TransformStateChangedHandle(object sender, EventArgs e) {
		TransformGesture gesture = sender as TransformGesture;
		// Stores this gesture's y delta as the next drag step for HandleTouchesMoved.
		add = gesture.DeltaPosition.y;
		Transform_Pos = (Vector2)gesture.DeltaPosition;

	}
	//タップ検知
	private void TappedHandle(object sender, System.EventArgs e) {
		// A tap stops any tween and all motion, then restarts the return if the panel sits outside
		// a limit.
		iTween.Stop(this.gameObject);
		iTweenMoving = false;
		if (iTweenMoving) { return;}

		Page1.velocity = new Vector2(0, 0);
		add = 0;
		Vector2 pos = ScrollContent.transform.localPosition;
		ScrollContent.transform.localPosition = new Vector2(0, pos.y);
		//上部で押さえつける
		if (ScrollContent_Pos.y < ScrollContent_top_pos_y && !iTweenMoving) {
			ScrollPanelToUp();
		}
		//下部で押さえつける
		if (ScrollContent_Pos.y > ScrollContent_Under_pos_y && !iTweenMoving) {
			ScrollPanelToDown();
		}
	}
	//停まった
	void OnCompleteHandler() {
		iTweenMoving = false;
		FlickTime = 0;
	}
	//上部で押さえつける
	public void ScrollPanelToUp() {
		// The flag keeps a second tween from starting while one runs; OnCompleteHandler, touch
		// begin and tap clear it.
		if (iTweenMoving) { return;}
		iTweenMoving = true;
		// Tweens y from the last known position to -1000 over 0.5 s after a 0.01 s delay, calling
		// OnUpdatePos each step.
		iTween.ValueTo(this.gameObject, iTween.Hash("from", ScrollContent_Pos.y , "to", ScrollContent_top_pos_y, "delay", 0.01f,"time", 0.5f,
			"easeType", iTween.EaseType.easeOutCubic, "onupdatetarget", this.gameObject,
			"oncomplete", "OnCompleteHandler",
			"onupdate", "OnUpdatePos"
		));
	}
	//下部で押さえつける
	public void ScrollPanelToDown() {
		if (iTweenMoving) { return;}
		// Unlike ScrollPanelToUp, this zeroes the body's velocity itself.
		Page1.velocity = new Vector2 (0, 0);
		iTweenMoving = true;
		iTween.ValueTo(this.gameObject, iTween.Hash("from", ScrollContent_Pos.y, "to", ScrollContent_Under_pos_y, "delay", 0.01f,"time", 0.5f,
			"easeType", iTween.EaseType.easeOutCubic, "onupdatetarget", this.gameObject,
			"oncomplete", "OnCompleteHandler",
			"onupdate", "OnUpdatePos"
		));
	}
	//iTweenでアニメする 
	private void OnUpdatePos(float pos) {
		// Also refreshes ScrollContent_Pos so limit checks see the tweened position during the
		// bounce.
		ScrollContent.transform.localPosition = new Vector2(0, pos);
		ScrollContent_Pos = ScrollContent.transform.localPosition;
	}

	void Update() {
		// While rot is inside the gate nothing here runs, so no braking or return starts.
		if ((FMC7.rot > -35 && FMC7.rot <  35) || (FMC7.rot < -145 && FMC7.rot >  145)) { return;}
		ScrollContent_Pos = transform.localPosition;
		// While x is off zero, x is snapped to 0 and y pinned to the first y captured; once x is
		// back at 0 the hold is cleared.
		if (ScrollContent_Pos.x != 0) {
			if (ScrollContent_Pos_Stop.y == 0) {
				ScrollContent_Pos_Stop = ScrollContent_Pos;
			}
			transform.localPosition = new Vector2(0, ScrollContent_Pos_Stop.y);
		} else {
			ScrollContent_Pos_Stop = new Vector2(0, 0);
		}
		// Braking applies only to coasting, neither while a finger is down nor during a bounce.
		if (NowDragging) { return; }
		if (iTweenMoving) { return; }
		velocity = Page1.velocity;
		//上部で押さえつける
		if (ScrollContent_Pos.y < ScrollContent_top_pos_y && velocity.y < -1) {
			add2 = Mathf.Abs(ScrollContent_Pos.y + ScrollContent_Under_pos_y);
			velocity.y = velocity.y + add2 * 0.005f;
		}
		if (ScrollContent_Pos.y < ScrollContent_top_pos_y - 100 && velocity.y < -1) {
			add2 = Mathf.Abs(ScrollContent_Pos.y + ScrollContent_Under_pos_y);
			velocity.y = velocity.y + add2 * 0.007f;
		}
		if (ScrollContent_Pos.y < ScrollContent_top_pos_y - 250 && velocity.y < -1) {
			add2 = Mathf.Abs(ScrollContent_Pos.y + ScrollContent_Under_pos_y);
			velocity.y = velocity.y + add2 * 0.05f;
		}
		if (ScrollContent_Pos.y < ScrollContent_top_pos_y - 350 && velocity.y < -1) {
			add2 = Mathf.Abs(ScrollContent_Pos.y + ScrollContent_Under_pos_y);
			velocity.y = velocity.y + add2 * 0.5f;
		}


		// Once the speed is above -1 the body is stopped and the tween takes over; the later call
		// returns early because iTweenMoving is set.
		if (ScrollContent_Pos.y < ScrollContent_top_pos_y && velocity.y > -1) {
			Page1.velocity = new Vector2(0, 0);
			velocity = Page1.velocity;
			ScrollPanelToUp();
		}
		if (ScrollContent_Pos.y < ScrollContent_top_pos_y && velocity.y >= 0) {
			Page1.velocity = new Vector2(0, 0);
			velocity = Page1.velocity;
			ScrollPanelToUp();
		}

		//下部で押さえつける
		if (ScrollContent_Pos.y > ScrollContent_Under_pos_y && velocity.y > 1) {
			add2 = Mathf.Abs(ScrollContent_Pos.y + ScrollContent_top_pos_y);
			velocity.y = velocity.y - add2 * 0.005f;
		}

		if (ScrollContent_Pos.y > ScrollContent_Under_pos_y + 100 && velocity.y > 1) {
			add2 = Mathf.Abs(ScrollContent_Pos.y + ScrollContent_top_pos_y);
			velocity.y = velocity.y - add2 * 0.007f;
		}
		if (ScrollContent_Pos.y > ScrollContent_Under_pos_y + 250 && velocity.y > 1) {
			add2 = Mathf.Abs(ScrollContent_Pos.y + ScrollContent_top_pos_y);
			velocity.y = velocity.y - add2 * 0.05f;
		}
		if (ScrollContent_Pos.y > ScrollContent_Under_pos_y + 350 && velocity.y > 1) {
			add2 = Mathf.Abs(ScrollContent_Pos.y + ScrollContent_top_pos_y);
			velocity.y = velocity.y - add2 * 0.5f;
		}


		// Once the speed is below 1 the body is stopped and the tween returns it to 1660.
		if (ScrollContent_Pos.y > ScrollContent_Under_pos_y && velocity.y < 1) {
			Page1.velocity = new Vector2(0, 0);
			velocity = Page1.velocity;
			ScrollPanelToDown();
		}
		if (ScrollContent_Pos.y > ScrollContent_Under_pos_y && velocity.y <= 0) {
			Page1.velocity = new Vector2(0, 0);
			velocity = Page1.velocity;
			ScrollPanelToDown();
		}
		// Writes back the braked velocity, or zero if a bounce started above.
		Page1.velocity = velocity;
	}
}
