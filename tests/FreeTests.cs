using System.IO;
using System.Linq;
using Xunit;

namespace Tests
{
    public class FreeTests
    {
        private const string Content = "/CanvasFlick/FlickMenuContent";

        /// <summary>Runs a named player with the given saved keys from the main menu to FreeMode,
        /// then the given commands.</summary>
        private static string AtFreeMode(GameRun game, string prefs, params string[] then)
        {
            File.WriteAllText(Path.Combine(game.Data, "playerprefs.json"), "{\"uuid\":\"0123456789abcdef0123456789abcdef\",\"user_name\":\"Alice\"" + prefs + "}");
            return game.Run(new[] { "wait 6", "press /Canvas/Free", "wait 3" }.Concat(then).ToArray());
        }

        [Fact]
        public void PagesTurnOnlyWithinTheUnlockedStagesAndHardStaysLockedUntilNormalIsCleared()
        {
            using var game = new GameRun();
            string right = "flick 100 1000 900 1000", left = "flick 900 1000 100 1000", show = "show " + Content;
            string output = AtFreeMode(game, ",\"FreeMode_DispStage\":2", right, "wait 1", show, left, "wait 1", show, left, "wait 1", show,
                "press /CanvasDiff/Hard", "show /CanvasDiff", "press /Canvas/Go", "wait 3");
            string[] at = output.Split(Content + " (");
            Assert.StartsWith("-400, 0)", at[1]);
            Assert.StartsWith("-1350, 0)", at[2]);
            Assert.StartsWith("-1350, 0)", at[3]);
            Assert.Null(GameRun.Line(output, Content + "/Page03"));
            Assert.NotNull(GameRun.Line(output, "/CanvasDiff/Easy_ON"));
            Assert.Null(GameRun.Line(output, "/CanvasDiff/Hard_ON"));
            Assert.Contains("scene Stage_02A\n", output);
            Assert.Equal("Easy", game.Pref("FreeMode_GameLevel").GetString());
        }
    }
}
