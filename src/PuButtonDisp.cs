/*
 * Drives the power-up button. PowerUpDisp shows the icon for the name waiting in
 * PowerUpManager.PowerUpName at full opacity. OnClick acts only while the game is running and the
 * player is neither hit nor stunned: it clears the player's touch input and, if an icon is shown,
 * starts the power-up and returns the button to its empty, half-transparent state.
 */
using UnityEngine;
using UnityEngine.UI;

public class PuButtonDisp : MonoBehaviour
{
	private GameManager GM;
	private PlayerControlFlick PLAYER;
	private PowerUpManager PUM;
	public Sprite None;
	public Sprite Amplifier;
	public Sprite Slow;
	public Sprite Speed;
	public Sprite Stamina;
	public Sprite Teleport;
	public Sprite Terror;

	/// <summary>
	/// _image is assigned in the Inspector, while img is this GameObject's own Image; sprites go on
	/// the former and alpha on the latter.
	/// </summary>
	public Image _image;
	private Image img;
	private float img_alpha;

	void Start()
	{
		GM = FindObjectOfType(typeof(GameManager)) as GameManager;
		PLAYER = FindObjectOfType(typeof(PlayerControlFlick)) as PlayerControlFlick;
		PUM = FindObjectOfType(typeof(PowerUpManager)) as PowerUpManager;

		_image.sprite = None;

		img = GetComponent<Image>();
		img.color = new Color(1f, 1f, 1f, 0.5f);	// 透明
	}

	//-----------------------------------------------
	//  [ボタン表示]
	//-----------------------------------------------

	public void PowerUpDisp()
	{
		// A name matching none of the six leaves the button as it was.
		if (PUM.PowerUpName == "Amplifier")
		{
			_image.sprite = Amplifier;
			img.color = new Color(1f, 1f, 1f, 1f);
		}
		else if (PUM.PowerUpName == "Slow")
		{
			_image.sprite = Slow;
			img.color = new Color(1f, 1f, 1f, 1f);
		}
		else if (PUM.PowerUpName == "Speed")
		{
			_image.sprite = Speed;
			img.color = new Color(1f, 1f, 1f, 1f);
		}
		else if (PUM.PowerUpName == "Stamina")
		{
			_image.sprite = Stamina;
			img.color = new Color(1f, 1f, 1f, 1f);
		}
		else if (PUM.PowerUpName == "Teleport")
		{
			_image.sprite = Teleport;
			img.color = new Color(1f, 1f, 1f, 1f);
		}
		else if (PUM.PowerUpName == "Terror")
		{
			_image.sprite = Terror;
			img.color = new Color(1f, 1f, 1f, 1f);
		}
	}

	public void OnClick()
	{
		// GM holds these states as strings, so each must read exactly "false" for the click to
		// count.
		if ((GM.timeOver == "false") && (GM.gameClear == "false") && (GM.gameOver == "false"))
		{
			if ((PLAYER.MoveStatus != "HIT") && (PLAYER.MoveStatus != "STUN"))
			{
				PLAYER.InputFlag = 0;
				PLAYER.touchStartPos = new Vector2();
				// The sprite records whether a pickup is held; with None shown, a click only
				// clears the touch input.
				if (_image.sprite != None)
				{
					PUM.PowerUPstart();
					_image.sprite = None;
					img.color = new Color(1f, 1f, 1f, 0.5f);	// 透明
				}
			}
		}
	}

}
