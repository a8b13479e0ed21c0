// The host's tutorial overlay, /Canvas_Tutorial, shared by Stage_Results and the stage scenes:
// TutorialManager and its hidden Tutorial (the black layers, the message box with its text and its
// Button that closes it, the item picture and the "tap to close" line), which it shows and places.
using UnityEngine.UI;

namespace Host
{
    public static partial class Scenes
    {
        internal static void CanvasTutorial()
        {
            Add<TutorialManager>("/Canvas_Tutorial");
            foreach (string image in new[] { "FadeBlack", "TutorialBlack", "msgbox", "AnyObj" }) Obj("/Canvas_Tutorial/Tutorial/" + image).GetComponent<Image>();
            Obj("/Canvas_Tutorial/Tutorial/msgbox").GetComponent<Button>();
            foreach (string text in new[] { "msgbox/MainText", "StartText" }) Obj("/Canvas_Tutorial/Tutorial/" + text).GetComponent<Text>();
            Hidden("/Canvas_Tutorial/Tutorial");
        }
    }
}
