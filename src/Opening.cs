/*
 * Shows a sequence of logos on one Image. After 0.5 s of black, the starting sprite fades in over
 * 0.7 s, holds for 0.5 s and fades out over 0.8 s. It is then replaced by Jalvaro, which fades in,
 * holds and fades out, after which Name_Entry is loaded. Update runs the fade for the current
 * Step, and StepController counts the hold and advances Step.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Opening : MonoBehaviour {

	private GameObject Rogo;

	private Image _Rogo;

	public Sprite Cyretra;
	public Sprite Jalvaro;
	public Sprite Escapee;

	private float InRemainTime;
	private float OutRemainTime;
	private float DispRemainTime;

	private float fadeOutTime = 0.8f;
	private float fadeInTime  = 0.7f;
	private float DispTime = 0.5f;
	private int Step;

	private float BlackOutTime = 0.5f;


	void Start () {

		Rogo          = GameObject.Find("/Canvas").transform.Find("Rogo").gameObject;
		_Rogo         = Rogo.GetComponent<Image>();


		InRemainTime  = fadeInTime;
		OutRemainTime = fadeOutTime;
		DispRemainTime = DispTime;

	}

	private void FadeOut()
	{

		float alpha = (OutRemainTime / fadeOutTime);

		if(alpha <= 0.0f){
			alpha	   = 0.0f;

		}
		Color color = _Rogo.color;
		color.a = alpha;
		_Rogo.color = color;

	}

	private void FadeIn()
	{

		if(InRemainTime <= 0.0f){
			InRemainTime   = 0.0f;
		}

		float alpha = 1f - (InRemainTime / fadeInTime);
		Color color = _Rogo.color;
		color.a = alpha;
		_Rogo.color = color;

	}

	/// <summary>
	/// This is called only once alpha has reached 1, so each call spends one frame of the hold.
	/// When the hold ends, it resets DispRemainTime and InRemainTime for the next fade-in.
	/// </summary>
	private void StepController(){

		if(Step == 0){
			Step = 1;
		} else if(Step == 1){
			DispRemainTime  -= Time.deltaTime;
			if(DispRemainTime <= 0.0f){
				Step = 2;
				DispRemainTime = DispTime;
				InRemainTime = fadeInTime;
			}

		} else if(Step == 2){
			Step = 3;

		} else if(Step == 3){
			DispRemainTime  -= Time.deltaTime;
			if(DispRemainTime <= 0.0f){
				Step = 4;
				DispRemainTime = DispTime;
				InRemainTime = fadeInTime;
			}

		} else if(Step == 4){
			Step = 5;

		} else if(Step == 5){
			DispRemainTime  -= Time.deltaTime;
			if(DispRemainTime <= 0.0f){
				Step = 6;
				DispRemainTime = DispTime;
				InRemainTime = fadeInTime;
			}
		}

	}

	void Update () {

		// Read before the fade methods run, so checks use the previous frame's alpha. The branches
		// are separate ifs, so a step set in one branch can start the next branch in the same
		// frame.
		Color color = _Rogo.color;

		if(Step == 0){
			BlackOutTime -= Time.deltaTime;
			if(BlackOutTime <= 0.0f){
				Step = 1;
				BlackOutTime = 0.5f;
			}
		}

		if(Step == 1){
			InRemainTime  -= Time.deltaTime;
			FadeIn();

			if(color.a == 1.0f){
				StepController();
			}
		}

		if(Step == 2){
			OutRemainTime  -= Time.deltaTime;
			FadeOut();

			if(color.a <= 0.0f){
				_Rogo.sprite = Jalvaro;
				Step = 3;
				// The out timer is reset here because the next fade-out reuses it.
				OutRemainTime = fadeOutTime;
			}
		}

		if(Step == 3){
			InRemainTime  -= Time.deltaTime;
			FadeIn();

			if(color.a == 1.0f){
				StepController();
			}
		}
		if(Step == 4){
			OutRemainTime  -= Time.deltaTime;
			FadeOut();
			if(color.a <= 0.0f){
				SceneManager.LoadScene("Name_Entry");
				OutRemainTime = fadeOutTime;
			}
		}

		if(Step == 5){
			InRemainTime  -= Time.deltaTime;
			FadeIn();

			if(color.a == 1.0f){
				StepController();
			}
		}
		if(Step == 6){
			OutRemainTime  -= Time.deltaTime;
			FadeOut();
			if(color.a <= 0.0f){
				SceneManager.LoadScene("MainMenu");
				OutRemainTime = fadeOutTime;
			}
		}
	}
}
