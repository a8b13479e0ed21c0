/*
 * A collectible item whose kind comes from the first characters of its GameObject name. That kind
 * selects the icon in the Game/Item sprite sheet and the power-up name written to PowerUpManager.
 * A player entering its trigger collects it: a power-up updates the button display, while an "AD"
 * item adds to a saved stock. The object is then deactivated. Each frame, Update draws the real,
 * unknown or no sprite according to Item_LookFlag, which the sight script sets.
 */
using UnityEngine;

public class PowerUP : MonoBehaviour {

	PowerUpManager PUM;
	PuButtonDisp PuBUTTONDISP;
	SaveManager SM;

	public Sprite[] Items;
	Sprite[] UnknownItem;
	/// <summary>
	/// Set each frame by PlayerEyeSightForItem: 2 shows the real icon, 1 shows the unknown icon and
	/// 0 hides it.
	/// </summary>
	public int Item_LookFlag = 0;
	/// <summary>
	/// 99 means the name matched no known prefix, and such an item is never drawn with its real
	/// icon.
	/// </summary>
	int ItemNO=99;

	// Use this for initialization
	void Start () {
		PUM = FindObjectOfType(typeof(PowerUpManager)) as PowerUpManager;
		PuBUTTONDISP=FindObjectOfType(typeof(PuButtonDisp)) as PuButtonDisp;
		SM = FindObjectOfType(typeof(SaveManager)) as SaveManager;
		Items=Resources.LoadAll<Sprite>("Game/Item");
		UnknownItem=Resources.LoadAll<Sprite>("Game/UnknownItem");
		ItemDisp ();
	}
	void ItemDisp(){
		// Substring(0, 4) throws on names shorter than four characters, so every item name needs
		// at least four, including "AD" items. For example, "Spee…" maps to Items[3].
		if (gameObject.name.Substring (0, 4) == "Ampl") {
			ItemNO=1;
		}else if (gameObject.name.Substring (0, 4) == "Slow") {
			ItemNO=2;
		}else if (gameObject.name.Substring (0, 4) == "Spee") {
			ItemNO=3;
		}else if (gameObject.name.Substring (0, 4) == "Stam") {
			ItemNO=4;
		}else if (gameObject.name.Substring (0, 4) == "Tele") {
			ItemNO=5;
		}else if (gameObject.name.Substring (0, 4) == "Terr") {
			ItemNO=6;
		}else if (gameObject.name.Substring (0, 2) == "AD") {
			ItemNO=0;
		}
	}

	void OnTriggerEnter2D (Collider2D collider){
		// Only colliders tagged "Player" collect the item.
		if (collider.tag == "Player") {
			if (gameObject.name.Substring (0, 4) == "Ampl") {
				PUM.PowerUpName="Amplifier";
				ItemNO=1;
			}else if (gameObject.name.Substring (0, 4) == "Slow") {
				PUM.PowerUpName="Slow";
				ItemNO=2;
			}else if (gameObject.name.Substring (0, 4) == "Spee") {
				PUM.PowerUpName="Speed";
				ItemNO=3;
			}else if (gameObject.name.Substring (0, 4) == "Stam") {
				PUM.PowerUpName="Stamina";
				ItemNO=4;
			}else if (gameObject.name.Substring (0, 4) == "Tele") {
				PUM.PowerUpName="Teleport";
				ItemNO=5;
			}else if (gameObject.name.Substring (0, 4) == "Terr") {
				PUM.PowerUpName="Terror";
				ItemNO=6;
			}else if (gameObject.name.Substring (0, 2) == "AD") {
				SaveManager.Stock_AD1=SaveManager.Stock_AD1 +1;
				// The AD stock is capped at 50.
				if (SaveManager.Stock_AD1 > 50) {
					SaveManager.Stock_AD1 = 50;
				}
				// Records the stage the AD item was taken on, then saves at once so the stock
				// survives leaving the stage.
				SaveManager.Get_AD1=(int)SaveManager.StartStage;
				SM.ItemSaveData();
				// The first AD item of a save stops the stage to tell what the stock is for.
				(FindObjectOfType(typeof(TutorialManager)) as TutorialManager).Tutorial_AD_Item();
				ItemNO=0;
			}
			if (AudioManager.SE) {
				AudioCenter.playSound (AudioManager.SE_09);
			}
			// "AD" items don't go in the power-up button slot.
			if(ItemNO != 0){
			PuBUTTONDISP.PowerUpDisp();
			}
			// Deactivating the item stops further triggers, so each one is collected once.
			gameObject.SetActive(false);
		}
	}

	void Update () {
		// An unmatched item (99) with flag 2 falls through to the final branch and stays hidden.
		if (Item_LookFlag == 2 && ItemNO != 99) {
			GetComponent<SpriteRenderer>().sprite=Items[ItemNO];
		}else if (Item_LookFlag == 1) {
			GetComponent<SpriteRenderer>().sprite=UnknownItem[0];
		}else {
			GetComponent<SpriteRenderer>().sprite=null;
		}
	}

}
