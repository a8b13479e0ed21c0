using UnityEngine;

public class Movie01: MonoBehaviour
{
	private FadeInOut FIO;
	public int Movie1_Flag;
	private Animator Movie1;

	// Use this for initialization
	void Start()
	{
		FIO = FindObjectOfType(typeof(FadeInOut)) as FadeInOut;
		Movie1 = GetComponent<Animator>();
	}

	// Update is called once per frame
	void Update()
	{
		if(Movie1_Flag==1)
		{
			Movie1.SetTrigger("Movie1_Flag");
		}
		// Waits until the animator has left its idle "New State" before checking progress.
		if(!Movie1.GetCurrentAnimatorStateInfo(0).IsName("New State"))
		{
			// Step is set on every frame after 95% of the clip while Movie1_Flag is still 1,
			// because the flag is never cleared here.
			if(Movie1.GetCurrentAnimatorStateInfo(0).normalizedTime > 0.95f && Movie1_Flag == 1)
			{//アニメーション終了
				FIO.Step = 6;
			}
			
		}
	}
}
