/*
 * Checks the one-time tutorial about the stocked 1UP ad on the first results screen: it appears, a
 * tap on its message box closes it, and a later run on the same data does not show it again.
 */
using System.Linq;
using Xunit;

namespace Tests
{
    public class TutorialTests
    {
        [Fact]
        public void TheAdTutorialShowsOnTheFirstResultsWithAStockAndATapClosesItForGood()
        {
            using var game = new GameRun();
            ResultsTests.Save(game, "\"Stock_AD1\":1");
            string[] toResults = ResultsTests.NewEasyRun.Append("wait 181").Append("show /Canvas_Tutorial").ToArray();
            string output = game.Run(toResults.Append("press /Canvas_Tutorial/Tutorial/msgbox").Append("show /Canvas_Tutorial").ToArray());
            Assert.Equal("", game.Errors);
            Assert.Contains("[1UP AD] stock", GameRun.Line(output, "/Canvas_Tutorial/Tutorial/msgbox/MainText"));
            Assert.EndsWith("text=\"Tap to close\"", GameRun.Line(output, "/Canvas_Tutorial/Tutorial/StartText"));
            // There are two /Canvas_Tutorial lines but only one for its Tutorial child: after the
            // tap the canvas is still shown, but the tutorial panel is gone.
            Assert.Equal(2, output.Split("/Canvas_Tutorial (").Length - 1);
            Assert.Equal(1, output.Split("/Canvas_Tutorial/Tutorial (").Length - 1);

            // The program again on the same data, a new game to the next results: no tutorial.
            output = game.Run(toResults);
            Assert.Contains("scene Stage_Results\n", output);
            Assert.Null(GameRun.Line(output, "/Canvas_Tutorial/Tutorial"));
        }
    }
}
