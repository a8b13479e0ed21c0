/*
 * Runs a vertically scrolling panel that can be flicked, dragged past a top limit of -1500 and an
 * under limit of 1500 local y, and springs back to the crossed limit. Flicks set a Rigidbody2D
 * velocity. TransformGesture deltas become a drag step that HandleTouchesMoved damps and applies.
 * Update brakes the coasting body past a limit and hands off to an iTween value tween that returns
 * it. NowDragging and iTweenMoving decide which of these paths may move the panel, and
 * ScrollContent_Pos is the shared position every limit check reads. Start must run first, since it
 * finds the panel and body.
 */
using System.Linq;
using System;

using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using TouchScript.Gestures;
using TouchScript;

public class FlickMenuController5 : MonoBehaviour
{
	/// <summary>
	/// Found by scene path in Start; this is the object moved by dragging and by the bounce tween.
	/// </summary>
	private GameObject ScrollContent;
	/// <summary>
	/// Body on this object; flicks set its velocity and Update brakes it past the limits.
	/// </summary>
	private Rigidbody2D Page1;
	/// <summary>
	/// Last known position, refreshed from this transform in Update and from the tween in
	/// OnUpdatePos; every limit check reads this rather than the live transform.
	/// </summary>
	private Vector2 ScrollContent_Pos;
	private Vector2 velocity;
	private Vector2 FlickVector;
	/// <summary>
	/// Y held while the x position is off zero; 0 means nothing is held, so Update captures a new
	/// value.
	/// </summary>
	private Vector2 ScrollContent_Pos_Stop = new Vector2(0f, 0f);
	private Vector2 Transform_Pos;
	private bool iTweenMoving;
	private bool NowDragging;

	private float FlickTime;
	/// <summary>
	/// add is the per-move drag step, first written by TransformStateChangedHandle; add2 is the
	/// distance past a limit; fixed_add is the step frozen on first crossing a limit and reset to 0
	/// on each touch begin and end.
	/// </summary>
	private float add;
	private float add2;
	private float fixed_add;
	/// <summary>
	/// Flick velocity multiplier: 1 below 1300 pixels of screen height, 0.8 at or above.
	/// </summary>
	private float add_force = 1;
	private float dispSize;

	void Start()
	{
		ScrollContent = GameObject.Find("/CanvasFlick/FlickMenuContent/Free/ScrollView/ScrollContent").gameObject;
		Page1 = GetComponent<Rigidbody2D>();
		ScrollContent_Pos = ScrollContent.transform.localPosition;
		iTween.Init(this.gameObject);
	}

	void OnEnable()
	{
		// The gesture events come from this object, but the TouchManager events below fire for
		// every touch, so any touch on screen starts and ends dragging here.
		GetComponent<FlickGesture>().Flicked += FlickedHandle;
		GetComponent<TapGesture>().Tapped += tappedHandle;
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
		GetComponent<TapGesture>().Tapped -= tappedHandle;
		GetComponent<TransformGesture>().StateChanged -= TransformStateChangedHandle;
		//グローバルタッチハンドラ
		if (TouchManager.Instance != null) {
			TouchManager.Instance.TouchesBegan -= HandleTouchesBegan;
			TouchManager.Instance.TouchesMoved -= HandleTouchesMoved;
			TouchManager.Instance.TouchesEnded -= HandleTouchesEnded;
		}
	}



	private void FlickedHandle(object sender, EventArgs e) {
		// FlickGestureが検出したそれぞれのジェスチャーにアクセス
		FlickGesture gesture = sender as FlickGesture;
		FlickTime = gesture.ScreenFlickTime;
		FlickVector = gesture.ScreenFlickVector;
		// Velocity is cleared before the early returns, so a flick during a bounce or past a limit
		// still stops any coasting.
		Page1.velocity = new Vector2(0, 0);
		if (iTweenMoving) { return;}
		if (ScrollContent_Pos.y < -1500) { return;}
		if (ScrollContent_Pos.y >  1500) { return;}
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
		// Only fast flicks move the panel: under 0.088 s needs more than 100 pixels, under 0.1 s
		// more than 300. E.g. y -200 in 0.095 s matches no branch and the panel stays stopped; y
		// -200 in 0.05 s on a 1080-pixel screen gives velocity -200.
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
		NowDragging = true;
		// Stopping the tween lets a new touch grab the panel mid-bounce.
		iTween.Stop(this.gameObject);
		iTweenMoving = false;
		add2 = 0;
		fixed_add = 0;
	}
	//タッチ操作検知 - スクロール中
	void HandleTouchesMoved(object sender, System.EventArgs e) {
		if (iTweenMoving) {return;}
		//上部で押さえつける
		if (ScrollContent_Pos.y < -1500 && !iTweenMoving && Transform_Pos.y < 0) {
			if (fixed_add == 0) { fixed_add = add;}
			if (fixed_add < -5) {fixed_add = -3;}
			add2 = Mathf.Abs(ScrollContent_Pos.y + 1500);
			add = fixed_add + add2 * 0.001f;
		}
		if (ScrollContent_Pos.y < -1750 && Transform_Pos.y < 0) {
			add = fixed_add + add2 * 0.01f;
		}
		// The damped step may not turn the drag around; it is forced to a small step in the drag's
		// own direction.
		if (Transform_Pos.y < 0 && add > 0) {
			add = -0.1f;
		}
		//下部で押さえつける
		if (ScrollContent_Pos.y > 1500 && !iTweenMoving && Transform_Pos.y > 0) {
			if (fixed_add == 0) { fixed_add = add;}
			if (fixed_add > 5) {fixed_add = 3;}
			add2 = Mathf.Abs(ScrollContent_Pos.y - 1500);
			add = fixed_add - add2 * 0.001f;
		}
		if (ScrollContent_Pos.y > 1750 && Transform_Pos.y > 0) {
			add = fixed_add - add2 * 0.01f;
		}
		if (Transform_Pos.y > 0 && add < 0) {
			add = 0.1f;
		}
		//小数第２位で四捨五入
		add = Mathf.Round (add * 100.0f);
		add = add/100;
		Vector2 pos = ScrollContent.transform.position;
		pos.y += add;
		// Moves in world space and forces world x to 0.
		ScrollContent.transform.position = new Vector2(0, pos.y);
	}
	//タッチ操作検知 - スクロール中止
	void HandleTouchesEnded(object sender, System.EventArgs e) {
		//上部で押さえつける
		if (ScrollContent_Pos.y < -1500) {
			// Both limits are checked on release so the panel bounces back; clearing NowDragging
			// lets Update resume braking next frame.
			ScrollPanelToUp();
		}
		//下部で押さえつける
		if (ScrollContent_Pos.y > 1500) {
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
	private void tappedHandle(object sender, System.EventArgs e) {
		// A tap stops any tween and all motion, then restarts the return if the panel sits outside
		// a limit.
		iTween.Stop(this.gameObject);
		iTweenMoving = false;
		if (iTweenMoving) { return;}
		Page1.velocity = new Vector2(0, 0);
		add = 0;
		Vector2 pos = ScrollContent.transform.position;
		ScrollContent.transform.position = new Vector2(0, pos.y);
		//上部で押さえつける
		if (ScrollContent_Pos.y < -1500 && !iTweenMoving) {
			Debug.Log ("<color=red> -- 上もどれ" + ScrollContent_Pos.y + "</color>");
			ScrollPanelToUp();
		}
		//下部で押さえつける
		if (ScrollContent_Pos.y > 1500 && !iTweenMoving) {
			Debug.Log ("<color=red> -- 下もどれ" + ScrollContent_Pos.y + "</color>");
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
		// Tweens y from the last known position to -1500 over 0.5 s after a 0.01 s delay, calling
		// OnUpdatePos each step.
		iTween.ValueTo(this.gameObject, iTween.Hash("from", ScrollContent_Pos.y , "to", -1500.0, "delay", 0.01f,"time", 0.5f,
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
		iTween.ValueTo(this.gameObject, iTween.Hash("from", ScrollContent_Pos.y, "to", 1500.0, "delay", 0.01f,"time", 0.5f,
			"easeType", iTween.EaseType.easeOutCubic, "onupdatetarget", this.gameObject,
			"oncomplete", "OnCompleteHandler",
			"onupdate", "OnUpdatePos"
			));
	}
	//iTweenでアニメする 
	private void OnUpdatePos(float pos) {
		// Also refreshes ScrollContent_Pos so limit checks see the tweened position during the
		// bounce.
		ScrollContent.transform.localPosition= new Vector2(0, pos);
		ScrollContent_Pos = ScrollContent.transform.localPosition;
	}

	void Update() {
		// Reads this object's own transform, not ScrollContent's.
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
		if (iTweenMoving) { return;}
		velocity = Page1.velocity;
		//上部で押さえつける
		if (ScrollContent_Pos.y < -1500 && velocity.y < -1) {
			add2 = Mathf.Abs(ScrollContent_Pos.y + 1500);
			velocity.y = velocity.y + add2 * 0.005f;
		}
		if (ScrollContent_Pos.y < -1600 && velocity.y < -1) {
			add2 = Mathf.Abs(ScrollContent_Pos.y + 1500);
			velocity.y = velocity.y + add2 * 0.007f;
		}
		if (ScrollContent_Pos.y < -1750 && velocity.y < -1) {
			add2 = Mathf.Abs(ScrollContent_Pos.y + 1500);
			velocity.y = velocity.y + add2 * 0.05f;
		}
		if (ScrollContent_Pos.y < -1850 && velocity.y < -1) {
			add2 = Mathf.Abs(ScrollContent_Pos.y + 1500);
			velocity.y = velocity.y + add2 * 0.5f;
		}

		// Once the speed is above -1 the body is stopped and the tween takes over; the later call
		// returns early because iTweenMoving is now set.
		if (ScrollContent_Pos.y < -1500 && velocity.y > -1) {
			Page1.velocity = new Vector2(0, 0);
			velocity = Page1.velocity;
			ScrollPanelToUp();
		}
		if (ScrollContent_Pos.y < -1500 && velocity.y >= 0) {
			Page1.velocity = new Vector2(0, 0);
			velocity = Page1.velocity;
			ScrollPanelToUp();
		}

		//下部で押さえつける
		if (ScrollContent_Pos.y > 1500 && velocity.y > 1) {
			add2 = Mathf.Abs(ScrollContent_Pos.y - 1500);
			velocity.y = velocity.y - add2 * 0.005f;
		}
		if (ScrollContent_Pos.y > 1600 && velocity.y > 1) {
			add2 = Mathf.Abs(ScrollContent_Pos.y - 1500);
			velocity.y = velocity.y - add2 * 0.007f;
		}
		if (ScrollContent_Pos.y > 1750 && velocity.y > 1) {
			add2 = Mathf.Abs(ScrollContent_Pos.y - 1500);
			velocity.y = velocity.y - add2 * 0.05f;
		}
		if (ScrollContent_Pos.y > 1850 && velocity.y > 1) {
			add2 = Mathf.Abs(ScrollContent_Pos.y - 1500);
			velocity.y = velocity.y - add2 * 0.5f;
		}

		if (ScrollContent_Pos.y > 1500 && velocity.y < 1) {
			Page1.velocity = new Vector2(0, 0);
			velocity = Page1.velocity;
			ScrollPanelToDown();
		}
		if (ScrollContent_Pos.y > 1500 && velocity.y <= 0) {
			Page1.velocity = new Vector2(0, 0);
			velocity = Page1.velocity;
			ScrollPanelToDown();
		}
		// Writes back the braked velocity, or zero if a bounce started above.
		Page1.velocity = velocity;
	}
}
