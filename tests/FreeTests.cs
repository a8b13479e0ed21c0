/*
 * Seeds a named player's saved PlayerPrefs and drives the game through GameRun from the main menu
 * into FreeMode. The tests then check the printed scene loads, the lines that show printed, and
 * the prefs the run saved. One test picks Stage 02 on Normal, plays it by a fixed route and
 * returns to check its Top 3 page. The other flicks between pages and presses Hard before any
 * Normal clear is saved.
 */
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
            // prefs is pasted inside the JSON object right after user_name, so each caller's
            // string must start with a comma to keep the file valid JSON.
            File.WriteAllText(Path.Combine(game.Data, "playerprefs.json"), "{\"uuid\":\"0123456789abcdef0123456789abcdef\",\"user_name\":\"Alice\"" + prefs + "}");
            return game.Run(new[] { "wait 6", "press /Canvas/Free", "wait 3" }.Concat(then).ToArray());
        }

        /// <summary>Stage 02 on Normal: thirteen tiles left and eight up to the key, seven left and
        /// eight up to the exit, away from the wardens' rounds.</summary>
        private static readonly string[] Stage02Normal =
        {
            "wait 8", "tap 540 960", "wait 3",
            "flick 540 960 340 960", "wait 4.2", "tap 540 960", "wait 0.5", "flick 540 960 540 1160", "wait 2.5", "tap 540 960", "wait 0.5",
            "flick 540 960 340 960", "wait 2.2", "tap 540 960", "wait 0.5", "flick 540 960 540 1160", "wait 2.5", "tap 540 960", "wait 5",
        };

        [Fact]
        public void AStagePickedOnPage2IsPlayedOnNormalAndItsClearTimeGoesIntoItsTop3OnReturn()
        {
            using var game = new GameRun();
            // The flick from x 900 to x 100 is a right-to-left swipe across the page list. The
            // later show of the content at -1350 is the page 2 position.
            string output = AtFreeMode(game, ",\"FreeMode_DispStage\":2,\"Stage02_Time_01\":\"00m10s000\"",
                new[] { "flick 900 1000 100 1000", "wait 1", "press /CanvasDiff/Normal", "press /Canvas/Go", "wait 3" }.Concat(Stage02Normal)
                .Concat(new[] { "press /Canvas/Exit", "wait 1", "press /Canvas/ExitMessage/Yes", "wait 3", "show " + Content }).ToArray());
            Assert.Contains("scene Stage_02A\n", output);
            Assert.Equal("Normal", game.Pref("FreeMode_GameLevel").GetString());
            // The seeded slot-01 time of 00m10s000 is faster, so the new 16.7 s clear lands in
            // slot 02. The string is matched exactly, in the written format rather than the seeded
            // one.
            Assert.Equal("00:16:700", game.Pref("Stage02_Time_02").GetString());
            // Index 1 is everything printed after the first results scene, so FreeMode must load
            // after Stage_Results, not before it.
            Assert.Contains("scene FreeMode\n", output.Split("scene Stage_Results")[1]);
            // The first show line for the content begins with its position, and -1350 means the
            // list came back at page 2.
            Assert.StartsWith("-1350, 0)", output.Split(Content + " (")[1]);
            Assert.Contains("text=\"00m10s000\"", GameRun.Line(output, Content + "/Page02/Top3/Score_01"));
            Assert.Contains("text=\"00:16:700\"", GameRun.Line(output, Content + "/Page02/Top3/Score_02"));
            Assert.NotNull(GameRun.Line(output, Content + "/Page02/Top3/NewRecord"));
            Assert.Equal("", game.Errors);
        }

        [Fact]
        public void PagesTurnOnlyWithinTheUnlockedStagesAndHardStaysLockedUntilNormalIsCleared()
        {
            using var game = new GameRun();
            string right = "flick 100 1000 900 1000", left = "flick 900 1000 100 1000", show = "show " + Content;
            string output = AtFreeMode(game, ",\"FreeMode_DispStage\":2", right, "wait 1", show, left, "wait 1", show, left, "wait 1", show,
                "press /CanvasDiff/Hard", "show /CanvasDiff", "press /Canvas/Go", "wait 3");
            // Splitting on the content path gives one piece per show, in order: after the right
            // flick, then after each of the two left flicks.
            string[] at = output.Split(Content + " (");
            Assert.StartsWith("-400, 0)", at[1]);
            Assert.StartsWith("-1350, 0)", at[2]);
            // The second left flick leaves the list at -1350, and Page03 never appears, so page 2
            // is the last page reachable with these prefs.
            Assert.StartsWith("-1350, 0)", at[3]);
            Assert.Null(GameRun.Line(output, Content + "/Page03"));
            // Easy_ON still shown and Hard_ON absent after the Hard press mean the press was
            // refused. Go then starts Stage_02A with Easy saved as the level.
            Assert.NotNull(GameRun.Line(output, "/CanvasDiff/Easy_ON"));
            Assert.Null(GameRun.Line(output, "/CanvasDiff/Hard_ON"));
            Assert.Contains("scene Stage_02A\n", output);
            Assert.Equal("Easy", game.Pref("FreeMode_GameLevel").GetString());
        }
    }
}
