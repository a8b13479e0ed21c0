// The host's part for the online ranking: the Ranking scene (three pages Easy, Normal and Hard,
// each with the player's own line and a board of rows) and the prefabs RankingManagerOnline
// instantiates, a ranking row and the error window.
using UnityEngine;
using UnityEngine.UI;
using TouchScript.Gestures;

namespace Host
{
    public static partial class Scenes
    {
        private static readonly bool ranking = Scene("Ranking", Ranking)
            && Prefab("Prefab/RankingData", RankingData) && Prefab("Prefab/CanvasERR", CanvasERR);

        // ---- Ranking -----------------------------------------------------------------------------

        private static void Ranking()
        {
            Add<RankingPageManager>("/RankingPageManager");
            Obj("/CanvasFade/FadeBlack").GetComponent<Image>().color = Color.black;

            // The pager moves FlickMenuContent; the page at x shows when the content sits at -x.
            GameObject content = Obj("/CanvasFlick/FlickMenuContent");
            content.transform.localPosition = new Vector3(-450, 0, 0);
            content.AddComponent<FlickMenuController7>();
            string[] pages = { "Easy", "Normal", "Hard" };
            for (int i = 0; i < pages.Length; i++)
            {
                string page = "/CanvasFlick/FlickMenuContent/" + pages[i];
                Obj(page).transform.localPosition = new Vector3(450 + i * 950, 0, 0);
                foreach (string text in new[] { "PlayerRank", "PlayerName", "PlayerTime" }) Obj(page + "/PlayerInfo/" + text).GetComponent<Text>();
                GameObject board = Obj(page + "/RankingPlate/ScrollContent" + pages[i][0]);
                board.transform.localPosition = new Vector3(0, -1000, 0);
                board.AddComponent<Rigidbody2D>().gravityScale = 0;
                board.AddComponent<FlickGesture>();
                board.AddComponent<TapGesture>();
                board.AddComponent<TransformGesture>();
                board.AddComponent<FlickMenuController6>();
            }

            Selector("/Canvas/Back", "OnClick_Ranking_Back", Art("UI/Common/", GameManager.BackNO));
        }

        /// <summary>One row of a ranking board: rank, name and time.</summary>
        private static GameObject RankingData()
        {
            GameObject row = Obj("/RankingData");
            foreach (string text in new[] { "UserRank", "UserName", "UserTime" }) Obj("/RankingData/" + text).GetComponent<Text>();
            return row;
        }

        /// <summary>The error, wait and confirm window: seven texts, the code line, and the OK, YES and
        /// NO buttons showing the sprites their flash starts from.</summary>
        private static GameObject CanvasERR()
        {
            GameObject window = Obj("/CanvasERR");
            window.GetComponent<Canvas>();
            for (int i = 1; i <= 7; i++) Obj("/CanvasERR/ERR_text" + i).GetComponent<Text>();
            Obj("/CanvasERR/message1").GetComponent<Text>();
            Obj("/CanvasERR/Button").GetComponent<Image>().sprite = Art("UI/Common/", GameManager.CM_Ok_NO);
            Obj("/CanvasERR/YES").GetComponent<Image>().sprite = Art("UI/Common/", GameManager.YesNO);
            Obj("/CanvasERR/NO").GetComponent<Image>().sprite = Art("UI/Common/", GameManager.NoNO);
            foreach (string button in new[] { "Button", "YES", "NO" }) Obj("/CanvasERR/" + button).GetComponent<Button>();
            return window;
        }
    }
}
