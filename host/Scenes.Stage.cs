// The host's stage scenes: Stage_NNA (the intro: camera on the goal, the narrator, a tap goes on)
// and Stage_NNB (the playable maze with its HUD, pause menu and dialogs), and the prefabs of the
// player and the barrier. The maps (walls) are scene art and are not written.
using UnityEngine;
using UnityEngine.UI;

namespace Host
{
    public static partial class Scenes
    {
        /// <summary>
        /// Because of the &amp;&amp; chain, Prefab/Player is registered only if Stages returns
        /// true, and Prefab/Barrier only if the Player registration also returns true.
        /// </summary>
        private static readonly bool stages = Stages() && Prefab("Prefab/Player", Player) && Prefab("Prefab/Barrier", Barrier);

        private static bool Stages()
        {
            // The loop registers 17 stages, 00 through 16, each with an A and a B scene: Stage_00A
            // through Stage_16B.
            for (int n = 0; n <= 16; n++)
            {
                string stage = "Stage_" + n.ToString("00");
                // The variable stage is declared inside the loop body, so each lambda captures its
                // own value; Stage_07A builds with "Stage_07".
                Scene(stage + "A", () => StageIntro(stage));
                // Every B scene shares one builder, which takes no stage argument.
                Scene(stage + "B", StagePlay);
            }
            return true;
        }

        /// <summary>A trigger collider; the project sets rays not to hit triggers.</summary>
        internal static T Trigger<T>(GameObject go) where T : Collider2D
        {
            T collider = go.AddComponent<T>();
            collider.isTrigger = true;
            return collider;
        }

        /// <summary>The camera, with the scripts that sit on it wherever the player is.</summary>
        private static GameObject MainCamera(bool player)
        {
            GameObject camera = Obj("/Main Camera");
            // Unity's Camera.main finds the camera by the MainCamera tag.
            camera.tag = "MainCamera";
            camera.GetComponent<Camera>();
            camera.AddComponent<GameManager>();
            // PowerUpManager is added only when the scene has a player.
            if (player) camera.AddComponent<PowerUpManager>();
            camera.AddComponent<PlayerCamera>();
            return camera;
        }

        private static void StageIntro(string stage)
        {
            // This global physics setting is set on every scene build, so raycasts pass through
            // all triggers made by Trigger.
            Physics2D.queriesHitTriggers = false;
            // The intro manager places the player, whom the camera's scripts look up at their start.
            Add<IntroManager>("/IntroManager");
            // Stage_00A opens on a cut scene, without the player.
            MainCamera(stage != "Stage_00").AddComponent<IntroCamera>();
            FadeInOut fade = Add<FadeInOut>("/Fade");
            fade.GetComponent<SpriteRenderer>().color = Color.black;
            Add<MysteriousVoice>("/MysteriousVoice");
            // Scaling x and y to 0 keeps the message box invisible until it is scaled up.
            Obj("/MysteriousVoice/MsgBox").transform.localScale = new Vector3(0, 0, 1);
            Hidden("/MysteriousVoice/MysteriousText").GetComponent<Text>();
            Hidden("/MysteriousVoice/SkipText").GetComponent<Text>();
            Obj("/MysteriousVoice/StartText").GetComponent<Text>();
            Obj("/ExitPoint/Bubble").GetComponent<SpriteRenderer>();
            // Only Stage_00 gets the Movie01 animator.
            if (stage == "Stage_00") Add<Movie01>("/Movie1").GetComponent<Animator>();
        }

        private static void StagePlay()
        {
            Physics2D.queriesHitTriggers = false;
            MainCamera(true);

            // The timer shows two minute digits, two second digits and three millisecond digits,
            // followed by the key icon.
            foreach (string digit in new[] { "TIME_mm/10", "TIME_mm/01", "TIME_ss/10", "TIME_ss/01", "TIME_sss/100", "TIME_sss/10", "TIME_sss/01", "OBJ_Key" })
                Obj("/Canvas/" + digit).GetComponent<SpriteRenderer>();
            Add<HPgauge>("/Canvas/HPgauge").transform.localScale = new Vector3(3, 1, 1);
            Pause pause = Add<Pause>("/Canvas/Pause");
            // Both pause sprites are named, so Show prints which one the button holds.
            pause._PauseOFF = new Sprite { name = "PauseOFF" };
            pause._PauseON = new Sprite { name = "PauseON" };
            pause._image = pause.GetComponent<Image>();
            Click("/Canvas/Pause", pause, "OnClick");
            PuButtonDisp power = Add<PuButtonDisp>("/Canvas/PowerUp");
            // GetFields returns public fields only; each Sprite-typed one gets a Sprite named
            // "PU_" plus the field name, and fields of other types are left unchanged.
            foreach (var f in typeof(PuButtonDisp).GetFields())
                if (f.FieldType == typeof(Sprite)) f.SetValue(power, new Sprite { name = "PU_" + f.Name });
            power._image = power.GetComponent<Image>();
            Click("/Canvas/PowerUp", power, "OnClick");

            Obj("/Canvas2/MSG").GetComponent<SpriteRenderer>();
            Obj("/Canvas2/FadeBlack").GetComponent<Image>().color = new Color(0, 0, 0, 0);
            Hidden("/Canvas2/FadeBlack");
            Hidden("/Canvas2/PauseMenu/BG").GetComponent<Image>();
            string[] buttons = { "Exit", "Restart", "Resume" };
            for (int i = 0; i < buttons.Length; i++)
            {
                string path = "/Canvas2/PauseMenu/" + buttons[i];
                // The art index is 2 * i, so Exit, Restart and Resume use indices 0, 2 and 4.
                Obj(path).GetComponent<Image>().sprite = Art("UI/PauseMenu/", 2 * i);
                Click(path, Add<PauseMenu>(path), "OnClick");
                Hidden(path);
            }
            foreach (string dialog in new[] { "RestartMessage", "ExitMessage" })
            {
                string path = "/Canvas2/" + dialog;
                foreach (string text in new[] { "Text", "Text2", "Text3" }) Hidden(path + "/" + text).GetComponent<Text>();
                Hidden(path + "/Frame").GetComponent<Image>();
                // Each dialog's buttons carry its own tag, RestartMenu or ExitMenu.
                YesNo(path, dialog == "RestartMessage" ? "RestartMenu" : "ExitMenu");
                Hidden(path + "/Yes");
                Hidden(path + "/No");
            }

            // The key is drawn 4 up and the exit 12 up from the tile that takes them.
            GameObject key = Obj("/Key");
            // The 12×12 trigger is shifted 4 down, so it covers the tile under the drawn key.
            BoxCollider2D keyArea = Trigger<BoxCollider2D>(key);
            keyArea.size = new Vector2(12, 12);
            keyArea.offset = new Vector2(0, -4);
            // Every sprite under Game/Keys is loaded into Keys.
            key.AddComponent<Key>().Keys = Resources.LoadAll<Sprite>("Game/Keys/");
            key.AddComponent<PlayerEyeSightForKey>();
            GameObject exit = Obj("/ExitPoint");
            BoxCollider2D exitArea = Trigger<BoxCollider2D>(exit);
            exitArea.size = new Vector2(12, 12);
            exitArea.offset = new Vector2(0, -12);
            exit.AddComponent<ExitPoint>().exitPoint = Resources.LoadAll<Sprite>("Game/ExitPoint/");

            // Instantiate names the copy "Player(Clone)", so the name is reset to "Player" for
            // lookups by name.
            GameObject player = (GameObject)Object.Instantiate(Resources.Load("Prefab/Player"));
            player.name = "Player";
            CanvasTutorial();
        }

        /// <summary>A dialog's Yes and No, each a YESorNO tagged with the dialog's kind.</summary>
        internal static void YesNo(string dialog, string tag)
        {
            foreach (string answer in new[] { "Yes", "No" })
            {
                GameObject button = Obj(dialog + "/" + answer);
                // The tag is the dialog kind passed in, such as RestartMenu.
                button.tag = tag;
                button.GetComponent<Image>().sprite = Art("UI/Common/", answer == "Yes" ? GameManager.YesNO : GameManager.NoNO);
                Click(dialog + "/" + answer, button.AddComponent<YESorNO>(), "OnClick");
            }
        }

        private static GameObject Player()
        {
            GameObject player = Obj("/Player");
            player.tag = "Player";
            // The player sits on the Ignore Raycast layer.
            player.layer = LayerMask.NameToLayer("Ignore Raycast");
            player.GetComponent<SpriteRenderer>();
            // Unlike the sight boxes below, the body collider is not a trigger.
            player.AddComponent<BoxCollider2D>().size = new Vector2(8, 8);
            // A kinematic body is moved by script, not by physics forces.
            player.GetComponent<Rigidbody2D>().isKinematic = true;
            player.AddComponent<PlayerControlFlick>();
            Add<PlayerEffects>("/Player/Effects");
            Obj("/Player/Effects/Effe_Base").GetComponent<SpriteRenderer>();
            Obj("/Player/Effects/Effe_Run").GetComponent<SpriteRenderer>();
            foreach (string side in new[] { "U", "D", "R", "L" })
            {
                GameObject box = Obj("/Player/Player_Eyesight_" + side);
                box.AddComponent<BoxCollider2D>().isTrigger = true;
                // The U and D boxes are stretched to 12×1, and the L and R boxes to 1×12.
                box.transform.localScale = side == "U" || side == "D" ? new Vector3(12, 1, 1) : new Vector3(1, 12, 1);
                box.AddComponent<BoxColliderSize>();
            }
            GameObject circle = Obj("/Player/Player_Eyesight_Circle");
            circle.AddComponent<CircleCollider2D>().isTrigger = true;
            circle.AddComponent<CircleColliderSize>();
            return player;
        }

        private static GameObject Barrier()
        {
            GameObject barrier = Obj("/Barrier");
            barrier.GetComponent<SpriteRenderer>();
            // The collider is a 16×16 square centred on the barrier, from -8 to 8 on both axes.
            barrier.AddComponent<PolygonCollider2D>().points = new[] { new Vector2(-8, -8), new Vector2(8, -8), new Vector2(8, 8), new Vector2(-8, 8) };
            barrier.layer = LayerMask.NameToLayer("MapCollision");
            return barrier;
        }
    }
}
