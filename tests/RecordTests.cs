/*
 * Checks the Record screen, which shows the stage and story times saved in playerprefs.json.
 * AtRecord writes a save with a fixed uuid, the name and any extra keys, then opens the screen
 * from the main menu. The tests then flick between its two pages and scroll the stage list,
 * reading positions and text from show lines.
 */
using System.IO;
using System.Linq;
using Xunit;

namespace Tests
{
    public class RecordTests
    {
        private const string Content = "/CanvasFlick/FlickMenuContent/";
        private const string List = Content + "Free/ScrollView/ScrollContent";

        /// <summary>Runs a named player with the given saved keys from the main menu to the Record
        /// screen, then the given commands.</summary>
        private static string AtRecord(GameRun game, string prefs, params string[] then)
        {
            // prefs must be empty or start with a comma, because it is pasted straight after the
            // name inside the JSON object.
            File.WriteAllText(Path.Combine(game.Data, "playerprefs.json"), "{\"uuid\":\"0123456789abcdef0123456789abcdef\",\"user_name\":\"Alice\"" + prefs + "}");
            return game.Run(new[] { "wait 6", "press /Canvas/Record", "wait 3" }.Concat(then).ToArray());
        }

        [Fact]
        public void RecordShowsTheSavedStageTimesThenTheStoryTop5OnPage1AndBackGoesToTheMainMenu()
        {
            using var game = new GameRun();
            string output = AtRecord(game, ",\"Stage01_Time_01\":\"00m41s250\",\"Stage16_Time_02\":\"03m10s500\",\"Normal_HighScore_01\":\"25m03s120\"",
                "show", "flick 900 1000 100 1000", "wait 1", "show " + Content + "Story", "press /Canvas/Back", "wait 2");
            Assert.Contains("text=\"00m41s250\"", GameRun.Line(output, List + "/Stage01/Score_01"));
            // A stage time that is not saved shows as 99m99s999.
            Assert.Contains("text=\"99m99s999\"", GameRun.Line(output, List + "/Stage01/Score_02"));
            Assert.Contains("text=\"03m10s500\"", GameRun.Line(output, List + "/Stage16/Score_02"));
            // After the right-to-left flick the Story panel is shown at x 950.
            Assert.Contains("(950, 0)", GameRun.Line(output, Content + "Story"));
            Assert.Contains(Content + "Story/Normal/Score_01 (0, 0) text=\"25m03s120\"", output);
            Assert.Contains(Content + "Story/Hard/Score_05 (0, 0) text=\"99m99s999\"", output);
            Assert.Contains("se button02\nscene MainMenu\n", output);
            Assert.Equal("", game.Errors);
        }

        [Fact]
        public void TheStageListScrollsByFlicksWithinItsLimitsAndNotOnPage1()
        {
            using var game = new GameRun();
            string up = "flick 540 800 540 1000", down = "flick 540 1000 540 800", show = "show " + List;
            string output = AtRecord(game, "", down, "wait 1", show, up, "wait 1", show,
                up, "wait 0.2", up, "wait 0.2", up, "wait 0.2", up, "wait 0.2", up, "wait 0.2", up, "wait 0.2", up, "wait 1", show,
                "flick 900 1000 100 1000", "wait 1", down, "wait 1", show);
            // Each show prints the list once, so at[1] to at[4] are the four shows in order. The
            // first down flick leaves the list at y -1500, and one up flick moves it 500 to -1000.
            // Seven up flicks would reach 2500 but stop at 1500. On page 1 a down flick leaves y
            // at 1500 while x is -950.
            string[] at = output.Split(List + " (");
            Assert.StartsWith("0, -1500)", at[1]);
            Assert.StartsWith("0, -1000)", at[2]);
            Assert.StartsWith("0, 1500)", at[3]);
            Assert.StartsWith("-950, 1500)", at[4]);
        }
    }
}
