/*
 * Draws the player's status effects, such as the spawn flash, power-up auras, stun, run dust and
 * the lose animation, on two sprite children of /Player/Effects. Update runs once per unpaused
 * frame and reads flags on GameManager, PlayerControlFlick and PowerUpManager to pick which effect
 * to place and animate. The Base child shows one effect at a time. Those effects share one frame
 * index and one tick counter. The Run child has its own index and counter, so it can animate at
 * the same time. Some effects clear their own flags or PowerUpManager flags when they end, which
 * hands control to the next effect.
 */
using UnityEngine;

public class PlayerEffects : MonoBehaviour {
	//Objects
	GameManager GM;
	PlayerControlFlick PLAYER;
	PowerUpManager PUM;
	GameObject Base, Run;

	/// <summary>
	/// EffectanimIndex and e are the frame and tick counters shared by every Base-child animation.
	/// EffectanimIndex2 and e2 belong to the Run animation only.
	/// </summary>
	public int EffectanimIndex, EffectanimIndex2, e, e2;
	/// <summary>
	/// When the Base animation finishes, BaseFlag drops to 0 and PowerUpEffectFlag is raised to 1,
	/// so the power-up aura starts from frame 0.
	/// </summary>
	public int BaseFlag, PowerUpEffectFlag;
	/// <summary>
	/// Marks that the stun sprite is on screen, so the Base sprite is cleared once, on the first
	/// frame after the stun ends.
	/// </summary>
	private int StunEffectFlag;
	/// <summary>
	/// 1 shows the run dust. 2 asks Update to clear it on its next pass.
	/// </summary>
	public int RunEffectFlag;

	/// <summary>
	/// A frame is held for rate+1 calls. With rate 2, e goes 0→1→2 and the frame advances on the
	/// third call. Rate 8 holds each frame for 9 calls.
	/// </summary>
	private int EffectAnimationRate0 = 1, EffectAnimationRate1=2, EffectAnimationRate2 = 8, EffectAnimationRate3 = 16, EffectAnimationRate4 = 6;
	/// <summary>
	/// Reused vector for setting the Base child's localPosition, so no new Vector2 is made each
	/// frame.
	/// </summary>
	private Vector2 EFFE_POS = new Vector2();
	private Vector2 EFFE_Run_POS = new Vector2();
	private float EFFE_Base_PosX, EFFE_Base_PosY;
	/// <summary>
	/// The X offsets are never assigned here, so they stay 0f.
	/// </summary>
	private float EFFE_Amplifier_PosX, EFFE_Speed_PosX, EFFE_Stamina_PosX, EFFE_Teleport_PosX, EFFE_Terror_PosX, EFFE_Lose_PosX, EFFE_Stun_PosX, EFFE_Run_PosX;
	private float EFFE_Amplifier_PosY = 24f, EFFE_Speed_PosY = 16f, EFFE_Stamina_PosY = 24f, EFFE_Teleport_PosY = 9f, EFFE_Terror_PosY = 36f, EFFE_Lose_PosY = 12f, EFFE_Stun_PosY = 18f, EFFE_Run_PosY = 16f,EFFE_Run_R_PosX = -4f, EFFE_Run_L_PosX = 4f;
	private Sprite[] EFFE_Base, EFFE_Amplifier, EFFE_Speed, EFFE_Stamina, EFFE_Teleport, EFFE_Terror, EFFE_Lose, EFFE_Stun, EFFE_Run;
	// Use this for initialization
	void Start () {
		// The scene lookups and sprite loads must finish before Update, because every animation
		// method indexes these arrays.
		GM = FindObjectOfType(typeof(GameManager)) as GameManager;
		PLAYER = FindObjectOfType (typeof(PlayerControlFlick)) as PlayerControlFlick;
		PUM = FindObjectOfType (typeof(PowerUpManager)) as PowerUpManager;
		Base = GameObject.Find("/Player/Effects").transform.Find("Effe_Base").gameObject;
		Run = GameObject.Find("/Player/Effects").transform.Find("Effe_Run").gameObject;
		EFFE_Base=Resources.LoadAll<Sprite>("Char/Effect/Effe_Base");
		EFFE_Amplifier=Resources.LoadAll<Sprite>("Char/Effect/Effe_Amplifier");
		EFFE_Speed=Resources.LoadAll<Sprite>("Char/Effect/Effe_Speed");
		EFFE_Stamina=Resources.LoadAll<Sprite>("Char/Effect/Effe_Stamina");
		EFFE_Teleport=Resources.LoadAll<Sprite>("Char/Effect/Effe_Teleport");
		EFFE_Terror=Resources.LoadAll<Sprite>("Char/Effect/Effe_Terror");
		EFFE_Lose=Resources.LoadAll<Sprite>("Char/Effect/Effe_Lose");
		EFFE_Stun=Resources.LoadAll<Sprite>("Char/Effect/EFFE_Stun");
		EFFE_Run=Resources.LoadAll<Sprite>("Char/Effect/EFFE_Run");
	}

	/// <summary>
	/// Plays once. When the index runs past the last frame, the sprite is cleared and the power-up
	/// aura takes over through PowerUpEffectFlag.
	/// </summary>
	public void EffectsAnimationBase(){
		if (e < EffectAnimationRate1) {
			e = e + 1;
		} else {
			EffectanimIndex = EffectanimIndex + 1;
			e = 0;
		}
		if (EffectanimIndex >= EFFE_Base.Length) {
			EffectanimIndex=0;e=0;
			BaseFlag = 0;
			PowerUpEffectFlag=1;
			Base.GetComponent<SpriteRenderer>().sprite=null;
		}
		if (BaseFlag == 1) {
			Base.GetComponent<SpriteRenderer>().sprite=EFFE_Base[EffectanimIndex];
		}
	}
	/// <summary>
	/// Loops for as long as the Amplifier flag is 1. The sprite is only written while the flag is
	/// set.
	/// </summary>
	public void EffectsAnimationAmplifier(){
		if (e < EffectAnimationRate2) {
			e = e + 1;
		} else {
			EffectanimIndex = EffectanimIndex + 1;
			e = 0;
		}
		if (EffectanimIndex >= EFFE_Amplifier.Length) {
			EffectanimIndex=0;e=0;
		}
		if (PUM.PU_Flag_Amplifier == 1) {
			Base.GetComponent<SpriteRenderer>().sprite=EFFE_Amplifier[EffectanimIndex];
		}
	}
	public void EffectsAnimationSpeed(){
		if (e < EffectAnimationRate2) {
			e = e + 1;
		} else {
			EffectanimIndex = EffectanimIndex + 1;
			e = 0;
		}
		if (EffectanimIndex >= EFFE_Speed.Length) {
			EffectanimIndex=0;e=0;
		}
		if (PUM.PU_Flag_Speed == 1) {
			Base.GetComponent<SpriteRenderer>().sprite=EFFE_Speed[EffectanimIndex];
		}
	}
	public void EffectsAnimationStamina(){
		if (e < EffectAnimationRate3) {
			e = e + 1;
		} else {
			EffectanimIndex = EffectanimIndex + 1;
			e = 0;
		}
		if (EffectanimIndex >= EFFE_Stamina.Length) {
			EffectanimIndex=0;e=0;
		}
		if (PUM.PU_Flag_Stamina == 1) {
			Base.GetComponent<SpriteRenderer>().sprite=EFFE_Stamina[EffectanimIndex];
		}
	}
	/// <summary>
	/// Plays once at rate 1, so each frame is held for 2 calls. At the end it sets PU_Flag_Teleport
	/// to 2, and the check below then stops redrawing the sprite.
	/// </summary>
	public void EffectsAnimationTeleport(){
		if (e < EffectAnimationRate0) {
			e = e + 1;
		} else {
			EffectanimIndex = EffectanimIndex + 1;
			e = 0;
		}
		if (EffectanimIndex >= EFFE_Teleport.Length) {
			EffectanimIndex=0;e=0;
			PowerUpEffectFlag=0;
			PUM.PU_Flag_Teleport=2;
			Base.GetComponent<SpriteRenderer>().sprite=null;
		}
		if (PUM.PU_Flag_Teleport == 1) {
			Base.GetComponent<SpriteRenderer>().sprite=EFFE_Teleport[EffectanimIndex];
		}
	}
	public void EffectsAnimationTerror(){
		if (e < EffectAnimationRate2) {
			e = e + 1;
		} else {
			EffectanimIndex = EffectanimIndex + 1;
			e = 0;
		}
		if (EffectanimIndex >= EFFE_Terror.Length) {
			EffectanimIndex=0;e=0;
		}
		if (PUM.PU_Flag_Terror == 1) {
			Base.GetComponent<SpriteRenderer>().sprite=EFFE_Terror[EffectanimIndex];
		}
	}
	public void EffectsAnimationLose(){
		if (e < EffectAnimationRate2) {
			e = e + 1;
		} else {
			EffectanimIndex = EffectanimIndex + 1;
			e = 0;
		}
		if (EffectanimIndex >= EFFE_Lose.Length) {
			EffectanimIndex=0;e=0;
		}
			// Unlike the power-up animations, this one draws with no flag check, because Update
			// only calls it in the game-over branch.
			Base.GetComponent<SpriteRenderer>().sprite=EFFE_Lose[EffectanimIndex];
	}
		

	public void EffectsAnimationStun(){
		if (e < EffectAnimationRate2) {
			e = e + 1;
		} else {
			EffectanimIndex = EffectanimIndex + 1;
			e = 0;
		}
		if (EffectanimIndex >= EFFE_Stun.Length) {
			EffectanimIndex=0;e=0;
		}
			// Draws with no flag check. Update calls this only while MoveStatus is "STUN".
			Base.GetComponent<SpriteRenderer>().sprite=EFFE_Stun[EffectanimIndex];
	}

	/// <summary>
	/// Uses EffectanimIndex2 and e2, so the run dust keeps its own timing while a Base-child effect
	/// plays.
	/// </summary>
	public void EffectsAnimationRun(){
		if (e2 < EffectAnimationRate4) {
			e2 = e2 + 1;
		} else {
			EffectanimIndex2 = EffectanimIndex2 + 1;
			e2 = 0;
		}
		if (EffectanimIndex2 >= EFFE_Run.Length) {
			EffectanimIndex2=0;e2=0;
		}
		if (RunEffectFlag == 1) {
			Run.GetComponent<SpriteRenderer>().sprite=EFFE_Run[EffectanimIndex2];
		}
	}


	// Update is called once per frame
	void Update () {
		// A timeScale of 0 (paused) freezes every effect on its current frame.
		if (Time.timeScale > 0) {
			// Game over or time over takes over the Base child for the lose animation and hides
			// the run dust. All other effects are skipped.
			if (GM.gameOver == "true" || GM.timeOver=="true") {
				EFFE_POS.x=EFFE_Lose_PosX;EFFE_POS.y=EFFE_Lose_PosY;
				Base.transform.localPosition=EFFE_POS;
				Run.GetComponent<SpriteRenderer>().sprite=null;
				EffectsAnimationLose();
			} else {
				//Base
				if (BaseFlag == 1) {
					EFFE_POS.x=EFFE_Base_PosX;EFFE_POS.y=EFFE_Base_PosY;
					Base.transform.localPosition=EFFE_POS;
					EffectsAnimationBase ();
				}
				// The aura is chosen by a type flag and by PU_Flag_Common as a code from 1 to 6.
				// For example, Speed shows only when PU_Flag_Speed is 1 and Common is 3. Slow has
				// no visual. If nothing matches, the aura turns off.
				if (PowerUpEffectFlag == 1 && PLAYER.MoveStatus !="STUN") {
					if (PUM.PU_Flag_Amplifier == 1 && PUM.PU_Flag_Common == 1) {
						EFFE_POS.x=EFFE_Amplifier_PosX;EFFE_POS.y=EFFE_Amplifier_PosY;
						Base.transform.localPosition=EFFE_POS;
						EffectsAnimationAmplifier ();
					} else if (PUM.PU_Flag_Slow == 1 && PUM.PU_Flag_Common == 2) {
						//Slow
					} else if (PUM.PU_Flag_Speed == 1 && PUM.PU_Flag_Common == 3) {
						EFFE_POS.x=EFFE_Speed_PosX;EFFE_POS.y=EFFE_Speed_PosY;
						Base.transform.localPosition=EFFE_POS;
						EffectsAnimationSpeed ();
					} else if (PUM.PU_Flag_Stamina == 1 && PUM.PU_Flag_Common == 4) {
						EFFE_POS.x=EFFE_Stamina_PosX;EFFE_POS.y=EFFE_Stamina_PosY;
						Base.transform.localPosition=EFFE_POS;
						EffectsAnimationStamina ();
					} else if (PUM.PU_Flag_Teleport == 1 && PUM.PU_Flag_Common == 5) {
						EFFE_POS.x=EFFE_Teleport_PosX;EFFE_POS.y=EFFE_Teleport_PosY;
						Base.transform.localPosition=EFFE_POS;
						EffectsAnimationTeleport ();
					} else if (PUM.PU_Flag_Terror == 1 && PUM.PU_Flag_Common == 6) {
						EFFE_POS.x=EFFE_Terror_PosX;EFFE_POS.y=EFFE_Terror_PosY;
						Base.transform.localPosition=EFFE_POS;
						EffectsAnimationTerror ();
					} else {
						PowerUpEffectFlag = 0;
						Base.GetComponent<SpriteRenderer>().sprite=null;
					}
				}
				// Reaching the goal clears every power-up flag on PowerUpManager, not just the
				// visual.
				if (PLAYER.ResultFlag == "Goal") {
					PowerUpEffectFlag = 0;
					PUM.PU_Flag_Common=0;
					PUM.PU_Flag_Amplifier=0;
					PUM.PU_Flag_Slow=0;
					PUM.PU_Flag_Speed=0;
					PUM.PU_Flag_Stamina=0;
					PUM.PU_Flag_Teleport=0;
					PUM.PU_Flag_Terror=0;
					Base.GetComponent<SpriteRenderer>().sprite=null;
				}
				//Stun
				if (PLAYER.MoveStatus =="STUN") {
					EFFE_POS.x=EFFE_Stun_PosX;EFFE_POS.y=EFFE_Stun_PosY;
					Base.transform.localPosition=EFFE_POS;
					StunEffectFlag = 1;
					EffectsAnimationStun ();
					Run.GetComponent<SpriteRenderer>().sprite=null;
				} else if (PLAYER.MoveStatus != "STUN" && StunEffectFlag == 1) {
					StunEffectFlag = 0;
					Base.GetComponent<SpriteRenderer>().sprite=null;
				}
				//Run
				if (RunEffectFlag == 1 && PUM.PU_Flag_Speed != 1) {
					//Player Direction
					if (PLAYER.Direction == "right") {
						EFFE_Run_POS.x=EFFE_Run_R_PosX;
					} else if (PLAYER.Direction == "left") {
						EFFE_Run_POS.x=EFFE_Run_L_PosX;
					} else {
						EFFE_Run_POS.x=EFFE_Run_PosX;
					}
					EFFE_Run_POS.y=EFFE_Run_PosY;
					Run.transform.localPosition=EFFE_Run_POS;
					EffectsAnimationRun();
				}
				if (RunEffectFlag == 2) {
					RunEffectFlag = 0;
					Run.GetComponent<SpriteRenderer>().sprite=null;
				}
				// Getting hit or stunned cancels an active run effect at once.
				if (PLAYER.MoveStatus =="HIT" && RunEffectFlag == 1 || PLAYER.MoveStatus =="STUN" && RunEffectFlag == 1) {
					RunEffectFlag = 0;
					Run.GetComponent<SpriteRenderer>().sprite=null;
				}
				// The run dust is also suppressed while the Speed power-up is active, because the
				// Speed aura already shows movement.
				if (PLAYER.ResultFlag == "Goal" || PLAYER.ResultFlag == "Lose" || PUM.PU_Flag_Speed == 1) {
					RunEffectFlag = 0;
					Run.GetComponent<SpriteRenderer>().sprite=null;
				}
			}
		}
	}
}
