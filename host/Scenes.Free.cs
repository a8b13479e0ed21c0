// The host's part for free mode: the FreeMode scene (a pager of stage pages on
// /CanvasFlick/FlickMenuContent, page 1 in the scene and the others built from the prefab
// Prefab/FreeMode_Page, the difficulty buttons, Back and Go).
using UnityEngine;
using UnityEngine.UI;

namespace Host
{
    public static partial class Scenes
    {
        private static readonly bool free = Scene("FreeMode", FreeMode) && Prefab("Prefab/FreeMode_Page", FreeModePage);

        private static void FreeMode()
        {
            Add<FreeModeManager>("/FreeModeManager");
            Obj("/CanvasFade/FadeBlack").GetComponent<Image>().color = Color.black;

            // Page N is placed at x 400 + (N - 1) * 950 and shows when the content rests at minus that.
            GameObject content = Obj("/CanvasFlick/FlickMenuContent");
            content.transform.localPosition = new Vector3(-400, 0, 0);
            content.AddComponent<FlickMenuController2>();
            Page("/CanvasFlick/FlickMenuContent/Page01").transform.localPosition = new Vector3(400, -70, 0);

            DifficultySelect level = Add<DifficultySelect>("/CanvasDiff");
            foreach (string name in new[] { "Easy", "Normal", "Hard" })
            {
                Obj("/CanvasDiff/" + name + "_ON");
                Click("/CanvasDiff/" + name, level, "OnClick" + name);
            }

            Selector("/Canvas/Back", "OnClick_FreeMode_Back", Art("UI/Common/", GameManager.BackNO));
            Selector("/Canvas/Go", "OnClick_FreeMode_Go", Art("UI/Common/", GameManager.GoNO));
        }

        /// <summary>A stage page: its number and picture, and the top 3 with the hidden new-record mark.</summary>
        private static GameObject Page(string path)
        {
            GameObject page = Obj(path);
            foreach (string image in new[] { "StageNo", "StageNo_Shadow", "BG/Stage_Image" }) Obj(path + "/" + image).GetComponent<Image>();
            for (int n = 1; n <= 3; n++) Obj(path + "/Top3/Score_0" + n).GetComponent<Text>();
            Hidden(path + "/Top3/NewRecord");
            return page;
        }

        private static GameObject FreeModePage() { return Page("/FreeMode_Page"); }
    }
}
