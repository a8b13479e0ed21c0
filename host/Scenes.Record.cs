// The Record scene (local best times): a two-page pager on /CanvasFlick/FlickMenuContent, page 0
// the stage list (Free, scrolled vertically), page 1 the story top 5 (Story), and Back.
using UnityEngine;
using UnityEngine.UI;

namespace Host
{
    public static partial class Scenes
    {
        private static readonly bool records = Scene("Record", Record);

        private static void Record()
        {
            Add<RecordManager>("/RecordManager");
            Obj("/CanvasFade/FadeBlack").GetComponent<Image>().color = Color.black;

            // Page 0 rests at x -400 and page 1 at -1350 (FlickMenuController3), so each page sits
            // at the canvas centre when shown; the list starts at its top, y -1500.
            Add<FlickMenuController3>("/CanvasFlick/FlickMenuContent").transform.localPosition = new Vector3(-400, 0, 0);
            Obj("/CanvasFlick/FlickMenuContent/Free").transform.localPosition = new Vector3(400, 0, 0);
            Obj("/CanvasFlick/FlickMenuContent/Story").transform.localPosition = new Vector3(1350, 0, 0);
            FlickMenuController4 list = Add<FlickMenuController4>("/CanvasFlick/FlickMenuContent/Free/ScrollView/ScrollContent");
            list.transform.localPosition = new Vector3(0, -1500, 0);
            for (int stage = 1; stage <= 16; stage++)
                for (int n = 1; n <= 3; n++)
                    Obj(string.Format("/CanvasFlick/FlickMenuContent/Free/ScrollView/ScrollContent/Stage{0:00}/Score_0{1}", stage, n)).GetComponent<Text>();
            foreach (string level in new[] { "Easy", "Normal", "Hard" })
                for (int n = 1; n <= 5; n++)
                    Obj("/CanvasFlick/FlickMenuContent/Story/" + level + "/Score_0" + n).GetComponent<Text>();

            Selector("/Canvas/Back", "OnClick_Record_Back", Art("UI/Common/", GameManager.BackNO));
        }
    }
}
