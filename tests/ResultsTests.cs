using System.IO;
using System.Linq;
using System.Text.Json;
using Xunit;

namespace Tests
{
    public class ResultsTests
    {
        private static readonly string[] Continue = { "wait 5", "press /Canvas/Story", "wait 2", "press /Canvas2/Continue", "wait 3" };

        /// <summary>New Game on Easy with a name already saved, into Stage_00B.</summary>
        internal static readonly string[] NewEasyRun = StageTests.ToStage00.Skip(5).Prepend("wait 5").ToArray();

        private static string[] Then(string[] start, params string[] more) { return start.Concat(more).ToArray(); }

        internal static void Save(GameRun game, string prefs)
        {
            File.WriteAllText(Path.Combine(game.Data, "playerprefs.json"), "{\"uuid\":\"u1\",\"user_name\":\"Alice\"," + prefs + "}");
        }

        [Fact]
        public void AClearShowsItsTimeAndContinueGoesOnToTheNextIntroAlsoInANewRun()
        {
            using var game = new GameRun();
            string output = game.Run(Then(Then(StageTests.ToStage00, StageTests.KeyThenExit), "wait 4", "show /Canvas", "press /Canvas/Continue", "wait 3"));
            string time = game.Pref("ClearTime_Stage00").GetString();
            Assert.Contains("sprite=StageResults_12", GameRun.Line(output, "/Canvas/StageResult"));
            Assert.EndsWith("text=\"" + time.Substring(3, 2) + "\"", GameRun.Line(output, "/Canvas/StageTime_s"));
            Assert.EndsWith("text=\"1\"", GameRun.Line(output, "/Canvas/PlayerLeft"));
            Assert.Contains("analytics Stage00_Clear GameLevel=Easy\n", output);
            Assert.Contains("scene Stage_01A\n", output.Split("scene Stage_Results")[1]);
            Assert.Equal(1, game.Pref("StartStage").GetSingle());

            // The program again on the same data: Continue resumes stage 01 and takes its life.
            Assert.EndsWith("scene Stage_01A\nbgm DS_02_asylum\n", game.Run(Continue));
            Assert.Equal(0, game.Pref("PlayerLeft").GetInt32());
        }

        [Fact]
        public void RetryCostsALifeAndAFailureWithNoLifeLeftEndsTheRunAndItsSave()
        {
            using var game = new GameRun();
            string output = game.Run(Then(StageTests.ToStage00,
                "wait 181", "press /Canvas/Retry", "wait 1", "press /Canvas/RetryMessage/Yes", "wait 3", "wait 8", "tap 540 960", "wait 3",
                "wait 181", "show /Canvas", "press /Canvas/Retry", "wait 1", "show /Canvas/RetryMessage",
                "press /Canvas/Exit", "wait 1", "press /Canvas/ExitMessage/Yes", "wait 3"));
            Assert.Equal("", game.Errors);
            Assert.Equal(2, output.Split("scene Stage_00A\n").Length - 1);
            Assert.EndsWith("text=\"0\"", GameRun.Line(output, "/Canvas/PlayerLeft"));
            Assert.NotNull(GameRun.Line(output, "/Canvas/GameOver"));
            Assert.Null(GameRun.Line(output, "/Canvas/RetryMessage/Yes"));
            Assert.EndsWith("scene MainMenu\nbgm DS_01_mainmenu\nad banner show 0\n", output);
            Assert.Equal(JsonValueKind.Undefined, game.Pref("StartStage").ValueKind);
            Assert.Equal(JsonValueKind.Undefined, game.Pref("PlayerLeft").ValueKind);
        }

        [Fact]
        public void TheRewardedMovieGivesALifeForAnAdAndOfflineItFailsAndGivesNothing()
        {
            using var game = new GameRun();
            Save(game, "\"Stock_AD1\":2");
            string[] movie = Then(NewEasyRun, "wait 181", "press /Canvas/AD_1up", "wait 1", "press /Canvas/MovieRewardMessage/Yes", "wait 1", "show /Canvas");
            game.Env["GAME_OFFLINE"] = "1";
            string output = game.Run(movie);
            Assert.Contains("ad movie failure\n", output);
            Assert.NotNull(GameRun.Line(output, "/Canvas/MovieRewardMessage/Text4"));
            Assert.Equal(1, game.Pref("PlayerLeft").GetInt32());
            Assert.Equal(2, game.Pref("Stock_AD1").GetInt32());

            game.Env.Remove("GAME_OFFLINE");
            output = game.Run(movie);
            Assert.NotNull(GameRun.Line(output, "/Canvas/MovieRewardMessage/Text3"));
            Assert.EndsWith("text=\"2\"", GameRun.Line(output, "/Canvas/PlayerLeft"));
            Assert.EndsWith("text=\"1\"", GameRun.Line(output, "/Canvas/Stock_AD"));
            Assert.Equal(2, game.Pref("PlayerLeft").GetInt32());
            Assert.Equal(1, game.Pref("Stock_AD1").GetInt32());
        }

        [Fact]
        public void SavedRunsGoThroughTheirCutSceneOrEndingAndTheTableExitWipesTheRun()
        {
            using var game = new GameRun();
            Save(game, "\"Story_GameLevel\":\"Hard\",\"StartStage\":14.5,\"PlayerLeft\":2");
            Assert.Contains("scene Movie_03\nbgm DS_10_chase\nscene Stage_15A\n", game.Run(Then(Continue, "wait 10")));

            Save(game, "\"Story_GameLevel\":\"Easy\",\"StartStage\":5,\"PlayerLeft\":2,\"Easy_HighScore_01\":\"01m40s000\",\"Easy_HighScore_02\":\"02m00s000\"");
            string output = game.Run(Then(Continue, "wait 40", "show", "press /Canvas/Exit", "wait 3"));
            Assert.Equal("", game.Errors);
            Assert.Contains("scene Ending_00\nbgm DS_09_credits\nscene HighScore\n", output);
            Assert.Contains("sprite=FreeMode_42", GameRun.Line(output, "/Canvas/Difficulty"));
            Assert.EndsWith("text=\"02m00s000\"", GameRun.Line(output, "/Canvas2/Score_02"));
            Assert.EndsWith("scene MainMenu\nbgm DS_01_mainmenu\nad banner show 0\n", output);
            Assert.Equal(0, game.Pref("StartStage").GetSingle());
            Assert.Equal(0, game.Pref("PlayerLeft").GetInt32());
        }
    }
}
