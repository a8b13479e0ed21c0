/*
 * Turns a horizontal drag on a UI element into paging across three menu panels. While the pointer
 * moves, OnDrag shifts this object's own RectTransform by a damped share of each pointer delta. On
 * release, OnEndDrag measures the swipe from the press point and picks a target, and one of the
 * ScrollPanel methods tweens the FlickContent object there with iTween. Each tween feeds its
 * values to OnUpdatePos and clears iTweenMoving in OnCompleteHandler. That flag and nowPanel are
 * the shared state that gates the next gesture, and drags in the mostly-vertical angle bands are
 * ignored.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

///<summary>
///Small Panel No.7 -> Flick
///</summary>

public class FlickMenuController7 : MonoBehaviour, IDragHandler, IBeginDragHandler, IEndDragHandler
{
	/// <summary>
	/// MenuPanel
	/// </summary>
	private GameObject FlickContent;
	/// <summary>
	/// 最初に押したときの座標
	/// </summary>
	Vector2 touchStartPos;
	/// <summary>
	/// 離したときの座標
	/// </summary>
	Vector2 touchEndPos;
	/// <summary>
	/// 初期のコンテントのポジション
	/// </summary>
	Vector2 FlickContent_pos;
	/// <summary>
	/// どのくらいスライドが動いたか
	/// </summary>
	Vector2 FlickContent_pos2;

	/// <summary>
	/// Pointer offset from the press point, rewritten by both OnDrag and OnEndDrag; the sign of its
	/// x decides the paging direction.
	/// </summary>
	Vector2 SabunPos = new Vector2();
	/// <summary>
	/// Panelの数
	/// </summary>
	int PanelMax = 2;
	/// <summary>
	/// 現在見ているPanel番号
	/// </summary>
	public int nowPanel;
	/// <summary>
	/// 移動先のポジション
	/// </summary>
	float page_posX;

	/// <summary>
	/// 0番目
	/// </summary>
	float page01_posX = -450.0f;
	/// <summary>
	/// 1番目
	/// </summary>
	float page02_posX = -1400.0f;
	/// <summary>
	/// 2番目
	/// </summary>
	float page03_posX = -2350.0f;
	/// <summary>
	/// 最大スクロールサイズ
	/// </summary>
	float page_Right_Max;

	/// <summary>
	/// Spacing between neighbouring panel positions: -450 - 950 = -1400 and -1400 - 950 = -2350.
	/// </summary>
	float page_Width = 950.0f;

	/// <summary>
	/// Past these bounds (-450 + 200 = -250 on the first-panel side, -2350 - 200 = -2550 on the
	/// last) OnDrag moves at 0.2 of the pointer delta instead of 0.5, giving a rubber-band
	/// resistance.
	/// </summary>
	float page_Flick_Limiter_Right;
	float page_Flick_Limiter_Left;

	//スクロールフラグ
	public bool iTweenMoving;
	/// <summary>
	/// スクロールスタート
	/// </summary>
	float starttime;
	/// <summary>
	/// スクロールエンド
	/// </summary>
	float endtime;
	/// <summary>
	/// スワイプした長さを保存
	/// </summary>
	float FlickDistance;
	/// <summary>
	/// 目標スワイプサイズ
	/// </summary>
	float FlickDistanceTarget;
	/// <summary>
	/// ディスプレイサイズ
	/// </summary>
	float dispSize;
	/// <summary>
	/// スワイプ量
	/// </summary>
	public float rot;


	void Start()
	{
		FlickContent = GameObject.Find("/CanvasFlick/FlickMenuContent").gameObject;
		page_Right_Max = page03_posX;

		iTween.Init(this.gameObject);
		page_Flick_Limiter_Right = page01_posX + 200.0f;
		page_Flick_Limiter_Left = page_Right_Max - 200.0f;
	}

	public void OnBeginDrag(PointerEventData eventData)
	{
		// A press during a running tween keeps the previous start point and time, so that release
		// is measured from the older gesture.
		if(!iTweenMoving)
		{
			touchStartPos = eventData.position;
			starttime = Time.time;
		}
	}

	public void OnEndDrag(PointerEventData eventData)
	{
		touchEndPos = eventData.position;
		//現在のFlickContentのポジションをとる
		FlickContent_pos = FlickContent.transform.localPosition;
		//スクロールタイム
		endtime = Time.time - starttime;
		//フリック距離をとる
		FlickDistance = Vector2.Distance(touchStartPos,touchEndPos);
		SabunPos.x = touchEndPos.x - touchStartPos.x;
		SabunPos.y = touchEndPos.y - touchStartPos.y;
		// Swipe angle in degrees, with 0 pointing right and 90 up; Atan2 already stays within
		// -180..180, so the wraps below only hold that range.
		rot = Mathf.Atan2(SabunPos.y, SabunPos.x) * 180 / Mathf.PI;
		if (180 < rot)
		{
			rot -= 360;
		}
		if (rot < -180)
		{
			rot += 360;
		}
		
		//反応させたくない方向
		if((rot >= 35 && rot <= 145)
			|| (rot <= -35 && rot >= -145))
		{
			// With the distance zeroed, the checks below cannot page forward and end in a
			// bounce-back, or an edge bounce on the first or last panel.
			FlickDistance = 0;
			// Exact float comparison, true only when the content rests precisely at the middle
			// panel's x of -1400; it is then left in place.
			if(FlickContent_pos.x == page02_posX)
			{
				SabunPos.x = 0;
				FlickContent.transform.localPosition = new Vector2(FlickContent_pos.x,FlickContent_pos.y);
				return;
			}
		}
		
		dispSize = Screen.height;

		// The required swipe scales with screen height: a 1280-pixel-tall screen needs 350 pixels,
		// a 1920-pixel one 450.
		if(dispSize < 1300)
		{
			FlickDistanceTarget = 350;
		}
		else
		{
			FlickDistanceTarget = 450;
		}

		//左に戻す処理
		if(SabunPos.x > 0)
		{
			// Swiping right on the first panel has nowhere to go, so it only snaps back to -450.
			if(!iTweenMoving && nowPanel == 0)
			{
				ScrollPanelToRight2();
			}
			else
			{
				if(!iTweenMoving)
				{
					//ある程度距離があれば進む
					if(FlickDistance >= FlickDistanceTarget)
					{
						ScrollPanelToRight();
					}
					else if(FlickDistance >= 20 && endtime <= 0.1f)
					{
						// A short but quick flick also pages: at least 20 pixels within 0.1
						// seconds of the drag starting.
						ScrollPanelToRight();
					}
					//戻っちゃう
					else
					{
						ScrollPanelToBack();
					}
				}
			}
		}
		//右に戻す処理
		else if(SabunPos.x <0)
		{
			// Mirror of the right-swipe case: on the last panel (PanelMax is 2) the content snaps
			// back to page_Right_Max.
			if(!iTweenMoving && nowPanel == PanelMax)
			{
				ScrollPanelToLeft2();
			}
			else
			{
				if(!iTweenMoving)
				{
					//ある程度距離があれば進む
					if(FlickDistance >= FlickDistanceTarget)
					{
						ScrollPanelToLeft();
					}
					else if(FlickDistance >= 20 && endtime <= 0.1f)
					{
						ScrollPanelToLeft();
					}
					//戻っちゃう
					else
					{
						ScrollPanelToBack();
					}
				}
			}
		}
	}
	
	public void OnDrag(PointerEventData eventData)
	{
		//現在のFlickContentのポジションをとる
		FlickContent_pos2 = FlickContent.transform.localPosition;
		// Uses the live pointer position, so the angle checks here reflect the current drag.
		SabunPos.x = eventData.position.x-touchStartPos.x;
		SabunPos.y = eventData.position.y-touchStartPos.y;
		rot = Mathf.Atan2(SabunPos.y, SabunPos.x) * 180 / Mathf.PI;
		if(180 < rot)
		{
			rot -= 360;
		}
		if(rot < -180)
		{
			rot += 360;
		}
		//反応させたくない方向
		if((rot >= 35 && rot <= 145)
			|| (rot <= -35 && rot >= -145))
		{
			return;
		}
		
		//縦スクロールは反応させない
		if(Mathf.Abs(SabunPos.x) < Mathf.Abs(SabunPos.y))
		{
			return;
		}
		
		if(FlickContent_pos2.x >= page_Flick_Limiter_Right)
		{
			RectTransform rect = GetComponent<RectTransform>();
			// Adds this event's pointer delta rather than the total offset, so the position
			// accumulates across calls.
			rect.localPosition += new Vector3(eventData.delta.x * 0.2f, 0, 0);
		}
		else if(FlickContent_pos2.x <= page_Flick_Limiter_Left)
		{
			RectTransform rect = GetComponent<RectTransform>();
			rect.localPosition += new Vector3(eventData.delta.x * 0.2f, 0, 0);
		}
		else
		{
			RectTransform rect = GetComponent<RectTransform>();
			rect.localPosition += new Vector3(eventData.delta.x * 0.5f, 0, 0);
		}
	}


	/// <summary>
	/// iTween oncomplete callback; clearing the flag lets OnEndDrag start the next scroll.
	/// </summary>
	void OnCompleteHandler()
	{
		iTweenMoving = false;
	}
	#region 移動処理
	
	public void ScrollPanelToLeft()
	{
		if(nowPanel == PanelMax)
		{
			return;
		}
		iTweenMoving = true;
		// Next-panel target: from nowPanel 0 it is -450 + 1 × -950 = -1400, from 1 it is -2350;
		// the tween starts from the x read at release.
		iTween.ValueTo(this.gameObject, iTween.Hash("from", FlickContent_pos.x, "to", -450f + ((nowPanel + 1) * -page_Width), "delay", 0, "time", 0.3f, "easeType", iTween.EaseType.easeOutBack, 
		               "onupdatetarget", this.gameObject, "oncomplete", "OnCompleteHandler", "onupdate", "OnUpdatePos"));
		
		// The index changes as soon as the tween starts, not when it completes.
		nowPanel ++;
	}
	
	public void ScrollPanelToRight()
	{
		if(nowPanel == 0)
		{
			return;
		}
		iTweenMoving = true;
		iTween.ValueTo(this.gameObject, iTween.Hash("from", FlickContent_pos.x, "to", -450f + ((nowPanel - 1) * -page_Width), "delay", 0, "time", 0.3f, "easeType", iTween.EaseType.easeOutBack, 
		               "onupdatetarget", this.gameObject, "oncomplete", "OnCompleteHandler", "onupdate", "OnUpdatePos"));
		
		nowPanel --;
	}

	public void ScrollPanelToLeft2()
	{
		iTweenMoving = true;
		// The last panel's resting x, -2350.
		iTween.ValueTo(this.gameObject, iTween.Hash("from", FlickContent_pos.x, "to", page_Right_Max, "delay", 0, "time", 0.3f, "easeType", iTween.EaseType.easeOutBack, 
		                                            "onupdatetarget", this.gameObject, "oncomplete", "OnCompleteHandler", "onupdate", "OnUpdatePos"));
	}
	
	public void ScrollPanelToRight2()
	{
		iTweenMoving = true;
		iTween.ValueTo(this.gameObject, iTween.Hash("from", FlickContent_pos.x, "to", -450, "delay", 0, "time", 0.3f, "easeType", iTween.EaseType.easeOutBack, 
		                                            "onupdatetarget", this.gameObject, "oncomplete", "OnCompleteHandler", "onupdate", "OnUpdatePos"));
	}
	
	/// <summary>
	/// Returns to the current panel's resting x; a nowPanel outside 0..2 keeps whatever page_posX
	/// held before.
	/// </summary>
	public void ScrollPanelToBack()
	{
		if(nowPanel == 0)
		{
			page_posX = page01_posX;
		}
		else if(nowPanel == 1)
		{
			page_posX = page02_posX;
		}
		else if(nowPanel == 2)
		{
			page_posX = page03_posX;
		}
		iTweenMoving = true;
		iTween.ValueTo(this.gameObject, iTween.Hash("from", FlickContent_pos.x, "to", page_posX, "delay", 0, "time", 0.3f, "easeType", iTween.EaseType.easeOutBack, 
		                                            "onupdatetarget", this.gameObject, "oncomplete", "OnCompleteHandler", "onupdate", "OnUpdatePos"));

	}

	void OnUpdatePos(float pos)
	{
		FlickContent.transform.localPosition = new Vector2(pos, FlickContent_pos.y);
		// Keeps FlickContent_pos in step with the tween, so a later scroll starts from where the
		// content actually is.
		FlickContent_pos = FlickContent.transform.localPosition;
	}

	#endregion
}
