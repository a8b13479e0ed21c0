/*
 * Resizes this object's width each frame to track the player's HP. The full width stands for the
 * starting HP from LevelDesign.
 */
using UnityEngine;

public class HPgauge : MonoBehaviour {

    private PlayerControlFlick PLAYER;
    private GameObject HPG;
    public float HP;
    private float MAXscale;
    public float x;
	private Vector2 scale;
	
	void Start () {
        PLAYER = FindObjectOfType(typeof(PlayerControlFlick)) as PlayerControlFlick;
        HPG = GameObject.Find("HPgauge");
        scale = HPG.transform.localScale;
        HP = LevelDesign.LD_HP[0];
        MAXscale = scale.x;
        // Width per HP point: a full width of 2 and a starting HP of 10 give 0.2, so HP 5 draws a
        // width of 1.
        x = MAXscale / HP;
	}

    void HPgaugeSIZE() {
        scale.x = HP * x;

        // Clamps the width to the range 0 to MAXscale, so negative HP or HP above the starting
        // value cannot flip or overgrow the bar.
        if (HP <= 0) {
            scale.x = 0;
        }
        if (scale.x >= MAXscale) {
            scale.x = MAXscale;
        }

        this.transform.localScale = scale;
    }
	
	void Update () {
        HP = PLAYER.HP;
        
        HPgaugeSIZE();
	}
}
