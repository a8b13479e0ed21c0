/*
 * Plays Stage_00 on Easy from an empty data directory: clearing it with the key and then the exit,
 * leaving it idle until time over, and restarting or exiting from the pause menu. ToStage00 and
 * KeyThenExit are shared with ResultsTests and OptionTests, so changing their steps or timings
 * changes those tests too. Each move in KeyThenExit is a 200-pixel flick from the screen centre, a
 * wait and a tap that stops the player after the wanted number of tiles.
 */
using System.Linq;
using Xunit;

namespace Tests
{
    public class StageTests
    {
        /// <summary>A first run: name entry, New Game on Easy, the intro and a tap into Stage_00B.</summary>
        internal static readonly string[] ToStage00 = StartTests.EnterName.Concat(new[]
        {
            "press /Canvas/Story", "wait 2", "press /Canvas2/NewGame", "wait 2", "press /Canvas3/Easy", "wait 3",
            "wait 8", "tap 540 960", "wait 3",
        }).ToArray();

        /// <summary>Stage_00 on Easy: one tile down and six right to the key, seven left and four up to the exit.</summary>
        internal static readonly string[] KeyThenExit =
        {
            "flick 540 960 540 760", "wait 0.1", "tap 540 960", "wait 1",
            "flick 540 960 740 960", "wait 1.9", "tap 540 960", "wait 1", "show /Canvas/OBJ_Key",
            "flick 540 960 340 960", "wait 2.2", "tap 540 960", "wait 1",
            "flick 540 960 540 1160", "wait 1.2", "tap 540 960", "wait 1", "show /Canvas2/MSG", "show /Player",
        };

        private static string[] Then(string[] start, params string[] more) { return start.Concat(more).ToArray(); }

        [Fact]
        public void TheKeyThenTheExitClearTheStage()
        {
            using var game = new GameRun();
            string output = game.Run(Then(Then(ToStage00, KeyThenExit), "wait 4"));
            Assert.Contains("sprite=Keys_", GameRun.Line(output, "/Canvas/OBJ_Key"));
            // (88, -72) is where the player stands at the exit. Splitting on it checks that the
            // results scene loads only after the player gets there.
            Assert.Contains("/Player (88, -72)", output);
            Assert.Contains("sprite=Common_2", GameRun.Line(output, "/Canvas2/MSG"));
            Assert.Contains("bgm DS_07_stagecomplete\n", output);
            Assert.Contains("scene Stage_Results\n", output.Split("/Player (88")[1]);
        }

        [Fact]
        public void AStageLeftIdleEndsInTimeOver()
        {
            using var game = new GameRun();
            // At 175 s the message has no sprite yet; 4 s later it shows the time-over sprite, and
            // the results follow.
            string output = game.Run(Then(ToStage00, "wait 175", "show /Canvas2/MSG", "wait 4", "show /Canvas2/MSG", "wait 4"));
            string[] shown = output.Split('\n').Where(l => l.StartsWith("/Canvas2/MSG")).ToArray();
            Assert.DoesNotContain("sprite=", shown[0]);
            Assert.Contains("sprite=Common_1", shown[1]);
            Assert.Contains("scene Stage_Results\n", output);
        }

        [Fact]
        public void RestartCostsALifeAndIsRefusedAtZeroLivesAndExitReturnsToTheMenu()
        {
            using var game = new GameRun();
            string output = game.Run(Then(ToStage00,
                "press /Canvas/Pause", "wait 1", "press /Canvas2/PauseMenu/Restart", "wait 1", "press /Canvas2/RestartMessage/Yes", "wait 3",
                "wait 8", "tap 540 960", "wait 3",
                "press /Canvas/Pause", "wait 1", "press /Canvas2/PauseMenu/Restart", "wait 1", "show /Canvas2",
                "press /Canvas2/PauseMenu/Exit", "wait 1", "press /Canvas2/ExitMessage/Yes", "wait 3"));
            // Stage_00A loads twice, for the first entry and one accepted restart. That restart
            // leaves 0 lives, so the second restart offers no Yes button.
            Assert.Equal(2, output.Split("scene Stage_00A\n").Length - 1);
            Assert.Equal(0, game.Pref("PlayerLeft").GetInt32());
            Assert.Null(GameRun.Line(output, "/Canvas2/RestartMessage/Yes"));
            Assert.EndsWith("scene MainMenu\nbgm DS_01_mainmenu\nad banner show 0\n", output);
        }
    }
}
