/*
 * Plays a scripted cutscene as a chain of stages. Each stage waits for an Animator clip to pass a
 * normalized time and for integer flags kept in fields. Once the public Movie3_Flag is 1, the
 * player clip plays, then the first truck clip starts and the player sprite is hidden. Next, the
 * fade sprite under the camera turns opaque, both maps are disabled, and it clears again. The
 * second truck clip then runs, the second player sprite appears and plays its clip, BGM stops, and
 * FIO.Step is set to 3.
 */
using UnityEngine;
using UnityEngine.UI;

public class Movie03 : MonoBehaviour {

	private FadeInOut FIO;

	private GameObject Fade;
	private GameObject Movie3_Player;
	private GameObject Movie3_Player2;

	private GameObject map1;
	private GameObject map2;

	private Animator Movie3;
	private Animator Movie3_2;
	private Animator Movie3_Truck;
	private Animator Movie3_Truck2;

	private SpriteRenderer spRenderer;
	private SpriteRenderer _Movie3_Player;
	private SpriteRenderer _Movie3_Player2;

	public  int Movie3_Flag;
	public  int Movie3_Flag2;
	public  int Truck_Move;
	public  int Truck_Move2;

	private float InRemainTime;
	private float OutRemainTime;
	private int fade_flag;
	private int BGM_flag;
	private float fadeInTime  = 0.5f;
	private float fadeOutTime = 0.5f;

	void Start () {

		FIO 	= ( FadeInOut ) FindObjectOfType( typeof ( FadeInOut ) );
		Fade    = GameObject.Find("/Main Camera").transform.Find("FadeAnimation").gameObject;
		Movie3_Player = GameObject.Find("/Movie3").gameObject;
		Movie3_Player2 = GameObject.Find("/Movie3_2").gameObject;

		map1 = GameObject.Find("/map1").gameObject;
		map2 = GameObject.Find("/map2").gameObject;

		Movie3  = GetComponent<Animator>();
		Movie3_2  = GameObject.Find("/Movie3_2").GetComponent<Animator>();
		Movie3_Truck  = GameObject.Find("/Movie3_Truck").GetComponent<Animator>();
		Movie3_Truck2  = GameObject.Find("/Movie3_Truck2").GetComponent<Animator>();

		spRenderer = Fade.GetComponent<SpriteRenderer>();
		_Movie3_Player = Movie3_Player.GetComponent<SpriteRenderer>(); 
		_Movie3_Player2 = Movie3_Player2.GetComponent<SpriteRenderer>(); 

		InRemainTime  = fadeInTime;
		OutRemainTime = fadeOutTime;

		if(AudioManager.BGM == true){
			BgmManager.Instance.Play2(AudioManager.BGM_10);
		}

	}

	private void FadeIn()
	{

		if(InRemainTime <= 0.0f){
			InRemainTime = 0.0f;
			fade_flag    = 1;
			map1.gameObject.SetActive (false);
			map2.gameObject.SetActive (false);
		}

		// Alpha rises as the timer falls: with fadeInTime 0.5 and 0.25 s left, alpha is 1 - 0.5 =
		// 0.5. Clamping the timer to 0 above makes the last frame exactly 1.
		float alpha = 1f - (InRemainTime / fadeInTime);
		Color color = spRenderer.color;
		color.a = alpha;
		spRenderer.color = color;

	}

	private void FadeOut()
	{
		
		float alpha = (OutRemainTime / fadeOutTime);

		// OutRemainTime is never clamped, so the ratio goes negative and is cut to 0 here.
		// Reaching 0 moves to fade_flag 2, which starts the second truck.
		if(alpha <= 0.0f){
			alpha	   = 0.0f;
			fade_flag  = 2;
			Truck_Move2 = 1;
		}

		Color color = spRenderer.color;
		color.a = alpha;
		spRenderer.color = color;

	}

	void Update () {

		// The trigger is set on every frame while the flag stays 1; the block below changes the
		// flag to 99, which stops it.
		if(Movie3_Flag == 1){
			Movie3.SetTrigger("Movie3_Flag");
			Truck_Move = 1;
		}
		
		if (!Movie3.GetCurrentAnimatorStateInfo (0).IsName ("New State")) {
			if (Movie3.GetCurrentAnimatorStateInfo (0).normalizedTime > 0.95f && Movie3_Flag == 1) {
				Movie3_Truck.SetTrigger ("Truck_Move");
				Color _color =  _Movie3_Player.color;
				_color.a = 0f;
				_Movie3_Player.color  = _color;
				Movie3_Flag = 99;
				Truck_Move  = 2;
			}
		}

		if(Movie3_Truck.GetCurrentAnimatorStateInfo(0).IsName("Movie3_Truck_Animation")){
			// fade_flag 0 limits this countdown to the first fade; FadeIn sets the flag to 1 once
			// the timer reaches 0.
			if(Movie3_Truck.GetCurrentAnimatorStateInfo(0).normalizedTime > 0.95f && Truck_Move == 2 && fade_flag == 0 ){
				InRemainTime -= Time.deltaTime;
				FadeIn();
			}
		}

		if(fade_flag == 1){
			OutRemainTime -= Time.deltaTime;
			FadeOut();
		}

		if(fade_flag == 2){
			Movie3_Truck2.SetTrigger ("Truck_Move2");
		}

		if(Movie3_Truck2.GetCurrentAnimatorStateInfo(0).IsName("Movie3_Truck_Animation2")){
			// This runs on every frame while the clip is past 0.95 and fade_flag is 2, setting the
			// trigger again each time. It stops when the last block sets fade_flag to 99.
			if(Movie3_Truck2.GetCurrentAnimatorStateInfo(0).normalizedTime > 0.95f && fade_flag == 2 ){
				fade_flag    = 2;
				Movie3_Flag2 = 1;
				Color _color =  _Movie3_Player2.color;
				_color.a = 1f;
				_Movie3_Player2.color  = _color;
				Movie3_2.SetTrigger ("Movie3_Flag2");
			}
		}

		if(Movie3_2.GetCurrentAnimatorStateInfo(0).IsName("Movie3_Animation2")){
			// BGM_flag makes the stop happen once, slightly before the final step at 1.2.
			if(Movie3_2.GetCurrentAnimatorStateInfo(0).normalizedTime > 1.1f && Movie3_Flag2 == 1 && BGM_flag == 0){
				
				BgmManager.Instance.Stop();
				BGM_flag = 1;

			}

			if(Movie3_2.GetCurrentAnimatorStateInfo(0).normalizedTime > 1.2f && Movie3_Flag2 == 1 ){
				FIO.Step = 3;
				fade_flag    = 99;
				Movie3_Flag2 = 99;
			}
		}

	}

}
