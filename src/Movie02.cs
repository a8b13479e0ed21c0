/*
 * Plays a cutscene from an Animator. When Movie2_Flag is 1, it triggers the main clip and a door
 * animation and fades a message image in and then out at set points of the main clip's normalized
 * time. Near the end it stops the music, and when the clip is almost done it sets FadeInOut.Step
 * to 3. fade_flag records fade progress: 0 before the fade-in ends, 1 faded in, 2 faded out.
 */
using UnityEngine;
using UnityEngine.UI;

public class Movie02: MonoBehaviour
{
	private FadeInOut FIO;
	private Animator Movie2;
	private Animator Movie2_door;
	private GameObject Massage;
	private Image _Massage;
	public int Movie2_Flag;
	public int Door_Open;
	private float InRemainTime;
	private float OutRemainTime;
	private float fadeInTime = 0.5f;
	private float fadeOutTime = 0.25f;
	private int fade_flag;
	private int BGM_flag;
	// Use this for initialization
	void Start()
	{
		FIO = FindObjectOfType(typeof(FadeInOut)) as FadeInOut;
		Movie2 = GetComponent<Animator>();
		Movie2_door= GameObject.Find("/Movie2_door").GetComponent<Animator>();
		Massage = GameObject.Find("/Canvas").transform.Find("Massage").gameObject;
		_Massage = Massage.GetComponent<Image>();
		InRemainTime = fadeInTime;
		OutRemainTime = fadeOutTime;
		
		if(AudioManager.BGM)
		{
			BgmManager.Instance.Play2(AudioManager.BGM_10);
		}
		

	}
	void FadeIn()
	{
		if(InRemainTime <= 0)
		{
			InRemainTime = 0;
			fade_flag = 1;
		}
		// Alpha is the elapsed share of 0.5 s: 0.25 s left gives 0.5.
		float h = 1-InRemainTime/fadeInTime;
		Color f = _Massage.color;
		f.a = h;
		_Massage.color = f;
	}

	void FadeOut()
	{
		// Alpha falls over 0.25 s: 0.125 s left gives 0.5.
		float h = OutRemainTime/fadeOutTime;
		if(h <= 0)
		{
			h = 0;
			fade_flag = 2;
		}
		Color f = _Massage.color;
		f.a = h;
		_Massage.color = f;

	}
	// Update is called once per frame
	void Update()
	{
		if(Movie2_Flag==1)
		{
			Movie2.SetTrigger("Movie2_Flag");
			Door_Open = 1;
		}
		// Nothing below runs while the main Animator is in its idle state named "New State".
		if(!Movie2.GetCurrentAnimatorStateInfo(0).IsName("New State"))
		{
			if(Movie2.GetCurrentAnimatorStateInfo(0).normalizedTime > 0.15f && Door_Open == 1)
			{
				Movie2_door.SetTrigger("Door_Open");
			}
			if(Movie2_door.GetCurrentAnimatorStateInfo(0).normalizedTime > 0.95f && Door_Open == 1)
			{
				Door_Open = 0;
			}
			// The chain checks the highest threshold first, so only one band acts each frame:
			// above 0.95 finish, above 0.9 stop music once, above 0.4 fade out, above 0.3 fade in.
			// For example, at 0.5 only the fade-out runs.
			if(Movie2.GetCurrentAnimatorStateInfo(0).normalizedTime > 0.95f && Movie2_Flag == 1)
			{//アニメーション終了
				FIO.Step = 3;
				Movie2_Flag = 0;
			}
			else if(Movie2.GetCurrentAnimatorStateInfo(0).normalizedTime > 0.9f && Movie2_Flag == 1 && BGM_flag == 0)
			{
				BgmManager.Instance.Stop();
				BGM_flag = 1;
			}
			else if(Movie2.GetCurrentAnimatorStateInfo(0).normalizedTime > 0.4f && Movie2_Flag == 1)
			{//フェードアウト
				OutRemainTime -= Time.deltaTime;
				FadeOut();
			}else if(Movie2.GetCurrentAnimatorStateInfo(0).normalizedTime > 0.3f && fade_flag == 0)
			{//フェードイン
				InRemainTime -= Time.deltaTime;
				FadeIn();
			}

		}
	}
}
