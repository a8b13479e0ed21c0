/*
 * Subscribes a logging handler to the FlickGesture's Flicked event while this component is
 * enabled, and removes it on disable.
 */
using UnityEngine;
using TouchScript.Gestures;

public class touch_test : MonoBehaviour {

	private SpriteRenderer spRenderer;

	void OnEnable()
	{
		GetComponent<FlickGesture> ().Flicked += FlickHandler;
		Debug.Log ("--- 1 ---");
	}

	void OnDisable()
	{
		GetComponent<FlickGesture>().Flicked -= FlickHandler;
		Debug.Log ("--- 2 ---");
	}

	void tappedHandler(object sender, System.EventArgs e)
	{
		spRenderer = GetComponent<SpriteRenderer> ();
		Color col0 = spRenderer.color;

		// Each call lowers opacity by 0.1, so alpha 1.0 becomes 0.9.
		col0.a -= 0.1f;
		spRenderer.color = col0;
	}

	void FlickHandler(object sender, System.EventArgs e)
	{

		Debug.Log ("--------8888888888");

	}

}
