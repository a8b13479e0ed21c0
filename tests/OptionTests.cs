/*
 * Drives the game through the option screen and the quit dialog with scripted command lists, then
 * checks the printed scene, music and sound lines, the shown widgets and the saved preferences.
 * The tests start from StartTests.EnterName or from StageTests' run into Stage_00, so changing
 * those shared sequences moves every step here. The first test runs twice on one GameRun, so the
 * second run reads what the first one saved.
 */
using System.Linq;
using Xunit;

namespace Tests
{
    public class OptionTests
    {
        [Fact]
        public void BgmOffIsSavedAndTheNextRunPlaysNoMusicInTheMenuOrTheStage()
        {
            using var game = new GameRun();
            // One press on BGM in the option screen turns music off; the saved preference is the
            // string false, not a JSON boolean.
            string first = game.Run(StartTests.EnterName.Concat(new[] { "press /Canvas/Option", "wait 1", "press /Canvas4/BGM", "show /Canvas4" }).ToArray());
            Assert.Contains("bgm DS_01_mainmenu\n", first);
            Assert.Contains("sprite=Option_9", GameRun.Line(first, "/Canvas4/BGM"));
            Assert.Equal("false", game.Pref("BGM").GetString());

            // The second run skips name entry because a name is saved. It opens the options only
            // to show the toggle still off, then starts a new Easy game so that both the menu and
            // Stage_00A can be checked for any bgm line.
            string second = game.Run("wait 6", "press /Canvas/Option", "wait 1", "show /Canvas4", "press /Canvas2/Back", "wait 1",
                "press /Canvas/Story", "wait 1", "press /Canvas2/NewGame", "wait 1", "press /Canvas3/Easy", "wait 3");
            Assert.Contains("sprite=Option_9", GameRun.Line(second, "/Canvas4/BGM"));
            Assert.Contains("scene Stage_00A\n", second);
            Assert.DoesNotContain("bgm ", second);
        }

        [Fact]
        public void EscapePausesNoResumesAndYesQuitsTheHost()
        {
            using var game = new GameRun();
            string output = game.Run(StartTests.EnterName.Concat(new[]
            {
                "press /Canvas/Option", "wait 0.6", "key Escape", "wait 1", "show /Canvas4",
                "press /GameMaster/CanvasQuit/No", "wait 1", "show /Canvas4",
                "key Escape", "press /GameMaster/CanvasQuit/Yes", "wait 1", "show",
            }).ToArray());
            // Paused, the option menu does not open; after No (its button sound) it does.
            Assert.Contains("/Canvas4 (0, 0)\nse button01\n/Canvas4 (0, 0)\n/Canvas4/BGM (", output);
            // Yes on the quit dialog ends the host, so quit is the last printed line and nothing
            // reached the error output.
            Assert.EndsWith("\nquit\n", output);
            Assert.Equal("", game.Errors);
        }

        [Fact]
        public void QuittingOnTheResultsOfAClearSavesTheRunAtTheNextStage()
        {
            using var game = new GameRun();
            string output = game.Run(StageTests.ToStage00.Concat(StageTests.KeyThenExit)
                .Concat(new[] { "wait 4", "key Escape", "press /GameMaster/CanvasQuit/Yes", "wait 1" }).ToArray());
            Assert.EndsWith("\nquit\n", output);
            // Quitting on the results of a stage 0 clear leaves StartStage at 1. It is read as a
            // float because saves also hold fractional stages, such as the 14.5 in ResultsTests.
            Assert.Equal(1, game.Pref("StartStage").GetSingle());
        }
    }
}
