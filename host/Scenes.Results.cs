// The host's story scenes after a stage: Stage_Results (stage, result, time, lives and AD stock,
// Continue / Retry / Exit / 1up and their Yes/No dialogs), the cut scenes Movie_02, Movie_03 and
// Movie_09 (with the credits), the endings Ending_00 and Ending_01, and the HighScore table.
// Texts and pictures of the credits are scene art and stay blank.
using UnityEngine;
using UnityEngine.UI;

namespace Host
{
    public static partial class Scenes
    {
        private static readonly bool results = Scene("Stage_Results", StageResults) && Scene("HighScore", HighScore)
            && Scene("Movie_02", Movie2) && Scene("Movie_03", Movie3) && Scene("Movie_09", Movie9)
            && Scene("Ending_00", () => Ending<Ending_00>(14)) && Scene("Ending_01", () => Ending<Ending_01>(16));

        // ---- Stage_Results -----------------------------------------------------------------------

        private static void StageResults()
        {
            Add<ResultMenuManager>("/ResultMenuManager");
            Add<RankingManager>("/RankingManager");
            Selector("/Canvas/Continue", "OnClick", Art("UI/StageResults/", GameManager.SR_ContinueNO));
            Selector("/Canvas/Retry", "OnClick", Art("UI/StageResults/", GameManager.RetryNO));
            Selector("/Canvas/Exit", "OnClick", Art("UI/StageResults/", GameManager.SR_ExitNO));
            Selector("/Canvas/AD_1up", "OnClick_1upAD", Art("UI/StageResults/", GameManager.AD_1upNO));
            foreach (string text in new[] { "StageTime_m", "StageTime_s", "StageTime_ms", "PlayerLeft", "Stock_AD" }) Obj("/Canvas/" + text).GetComponent<Text>();
            foreach (string image in new[] { "StageNo", "StageResult", "TimeFrame", "Claire", "Batu", "Batu2" }) Obj("/Canvas/" + image).GetComponent<Image>();
            Hidden("/Canvas/TimeFrame2").GetComponent<Image>();
            Hidden("/Canvas/GameOver").GetComponent<Image>();
            Hidden("/Canvas/FadeBlack").GetComponent<Image>().color = new Color(0, 0, 0, 0);
            Hidden("/Canvas/FadeBlack2").GetComponent<Image>().color = new Color(0, 0, 0, 0.5f);

            string[][] dialogs =
            {
                new[] { "RetryMessage", "RetryMenu", "Text", "Text2", "Text3" },
                new[] { "ExitMessage", "ExitMenu", "Text", "Text2" },
                new[] { "MovieRewardMessage", "AdMenu", "Text", "Text2", "Text3", "Text4", "Text5" },
            };
            foreach (string[] dialog in dialogs)
            {
                string path = "/Canvas/" + dialog[0];
                for (int i = 2; i < dialog.Length; i++) Hidden(path + "/" + dialog[i]).GetComponent<Text>();
                Hidden(path + "/Frame").GetComponent<Image>();
                YesNo(path, dialog[1]);
                Hidden(path + "/Yes");
                Hidden(path + "/No");
            }
            CanvasTutorial();
        }

        // ---- HighScore: the difficulty's top 5 and Exit ------------------------------------------

        private static void HighScore()
        {
            Add<HighScoreManager>("/HighScoreManager");
            Add<FadeInOut>("/Fade");
            // Rows 200 apart from the top; the NEW RECORD mark starts beside the first.
            for (int n = 1; n <= 5; n++) Obj("/Canvas2/Score_0" + n).GetComponent<Text>().transform.localPosition = new Vector3(0, 600 - 200 * n, 0);
            Obj("/Canvas2/NewRecord").GetComponent<Image>().transform.localPosition = new Vector3(-350, 400, 0);
            Obj("/Canvas/Difficulty").GetComponent<Image>();
            Selector("/Canvas/Exit", "OnClick", Art("UI/Common/", GameManager.ExitNO));
        }

        // ---- cut scenes: a black fade (FadeInOut) and the blank animators ---------------------------

        private static void MovieFade() { Add<FadeInOut>("/Fade").GetComponent<SpriteRenderer>().color = Color.black; }

        private static void Movie2()
        {
            MovieFade();
            Add<Movie02>("/Movie2").GetComponent<Animator>();
            Obj("/Movie2_door").GetComponent<Animator>();
            Obj("/Canvas/Massage").GetComponent<Image>().color = new Color(1, 1, 1, 0);
        }

        private static void Movie3()
        {
            MovieFade();
            Obj("/Main Camera/FadeAnimation").GetComponent<SpriteRenderer>().color = new Color(0, 0, 0, 0);
            Add<Movie03>("/Movie3").GetComponent<SpriteRenderer>();
            Obj("/Movie3_2").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
            Obj("/Movie3_2").GetComponent<Animator>().states["Movie3_Flag2"] = "Movie3_Animation2";
            Obj("/Movie3_Truck").GetComponent<Animator>().states["Truck_Move"] = "Movie3_Truck_Animation";
            Obj("/Movie3_Truck2").GetComponent<Animator>().states["Truck_Move2"] = "Movie3_Truck_Animation2";
            Obj("/map1");
            Obj("/map2");
        }

        /// <summary>The Hard ending: the player rises while the credit panel scrolls up to -730,
        /// then Credit_Manager rolls the credit block and the closing lines.</summary>
        private static void Movie9()
        {
            MovieFade();
            Add<Movie09>("/Movie9");
            Obj("/Movie9_Player").GetComponent<SpriteRenderer>();
            Add<Credit_Manager>("/Canvas/Credit").transform.localPosition = new Vector3(0, -2200, 0);
            Obj("/Canvas/Credit/Block_00").transform.localPosition = new Vector3(0, -600, 0);
            for (int n = 0; n <= 14; n++) Obj("/Canvas/Credit/Block_00/" + n.ToString("00")).GetComponent<Image>();
            for (int n = 1; n <= 6; n++) Obj("/Canvas/Credit/Block_0" + n);
            ClosingLines("/Canvas/Credit/Block_07/", "00", "01", "02A", "02B");
        }

        /// <summary>Faded-out lines of text; the last (B, the line after all difficulties) hidden.</summary>
        private static void ClosingLines(string block, params string[] lines)
        {
            foreach (string line in lines) Obj(block + line).GetComponent<Text>().color = new Color(1, 1, 1, 0);
            Hidden(block + lines[lines.Length - 1]);
        }

        /// <summary>Ending_00 (Easy) and Ending_01 (Normal): the running player, the credit pictures
        /// and the closing lines, under a fade.</summary>
        private static void Ending<T>(int pictures) where T : Component
        {
            Add<T>("/Ending");
            Obj("/Main Camera/Fade").GetComponent<SpriteRenderer>();
            Obj("/Player").GetComponent<SpriteRenderer>();
            for (int n = 0; n < pictures; n++) Obj("/Canvas/Credit/Block_00/" + n.ToString("00")).GetComponent<Image>().color = new Color(1, 1, 1, 0);
            ClosingLines("/Canvas/Credit/Block_01/", "00", "01", "03", "02A", "02B");
        }
    }
}
