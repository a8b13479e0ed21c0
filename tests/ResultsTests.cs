/*
 * Covers the Stage_Results screen and what follows it: a clear that moves the save to the next
 * stage, retries and failures that spend lives, the rewarded movie that adds one, and the end of
 * the story with its high-score table and uploads. Runs start from StageTests.ToStage00 for a new
 * player, or from a save written by Save and continued from the main menu. Several tests call Run
 * twice on one GameRun, so the second run reads what the first left in playerprefs.json and
 * ncmb.json. Save and NewEasyRun are also used by other test classes.
 */
using System.IO;
using System.Linq;
using System.Text.Json;
using Xunit;

namespace Tests
{
    public class ResultsTests
    {
        /// <summary>
        /// Ends three seconds after Continue, before any tap into the stage, so callers add the
        /// intro steps they need, as Stage04 does.
        /// </summary>
        private static readonly string[] Continue = { "wait 5", "press /Canvas/Story", "wait 2", "press /Canvas2/Continue", "wait 3" };

        /// <summary>New Game on Easy with a name already saved, into Stage_00B.</summary>
        internal static readonly string[] NewEasyRun = StageTests.ToStage00.Skip(5).Prepend("wait 5").ToArray();

        /// <summary>
        /// Joins a start sequence and extra commands into one array. Nesting Then(Then(a, b), ...)
        /// joins two arrays and then adds single commands.
        /// </summary>
        private static string[] Then(string[] start, params string[] more) { return start.Concat(more).ToArray(); }

        internal static void Save(GameRun game, string prefs)
        {
            // Overwrites any earlier save. prefs must be one or more JSON members without a
            // leading comma, because the comma after the name is already written.
            File.WriteAllText(Path.Combine(game.Data, "playerprefs.json"), "{\"uuid\":\"u1\",\"user_name\":\"Alice\"," + prefs + "}");
        }

        [Fact]
        public void AClearShowsItsTimeAndContinueGoesOnToTheNextIntroAlsoInANewRun()
        {
            using var game = new GameRun();
            string output = game.Run(Then(Then(StageTests.ToStage00, StageTests.KeyThenExit), "wait 4", "show /Canvas", "press /Canvas/Continue", "wait 3"));
            // The clear time is saved as text such as 00m25s683; characters 3 and 4 are the
            // seconds, here 25, which must match the shown StageTime_s.
            string time = game.Pref("ClearTime_Stage00").GetString();
            Assert.Contains("sprite=StageResults_12", GameRun.Line(output, "/Canvas/StageResult"));
            Assert.EndsWith("text=\"" + time.Substring(3, 2) + "\"", GameRun.Line(output, "/Canvas/StageTime_s"));
            Assert.EndsWith("text=\"1\"", GameRun.Line(output, "/Canvas/PlayerLeft"));
            Assert.Contains("analytics Stage00_Clear GameLevel=Easy\n", output);
            // Splitting on Stage_Results checks that Stage_01A loads after the results, not
            // before.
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
            // Each wait 181 outlasts the stage's time limit, so both tries end in time over. The
            // first retry, with a life left, restarts Stage_00A. The second finds none, shows
            // GameOver and has no Yes button.
            string output = game.Run(Then(StageTests.ToStage00,
                "wait 181", "press /Canvas/Retry", "wait 1", "press /Canvas/RetryMessage/Yes", "wait 3", "wait 8", "tap 540 960", "wait 3",
                "wait 181", "show /Canvas", "press /Canvas/Retry", "wait 1", "show /Canvas/RetryMessage",
                "press /Canvas/Exit", "wait 1", "press /Canvas/ExitMessage/Yes", "wait 3"));
            Assert.Equal("", game.Errors);
            // Counting the pieces minus one gives the number of Stage_00A loads: the first entry
            // and the one retry.
            Assert.Equal(2, output.Split("scene Stage_00A\n").Length - 1);
            Assert.EndsWith("text=\"0\"", GameRun.Line(output, "/Canvas/PlayerLeft"));
            Assert.NotNull(GameRun.Line(output, "/Canvas/GameOver"));
            Assert.Null(GameRun.Line(output, "/Canvas/RetryMessage/Yes"));
            Assert.EndsWith("scene MainMenu\nbgm DS_01_mainmenu\nad banner show 0\n", output);
            // Both keys read as Undefined, so the failed run leaves no stage or lives in the save.
            Assert.Equal(JsonValueKind.Undefined, game.Pref("StartStage").ValueKind);
            Assert.Equal(JsonValueKind.Undefined, game.Pref("PlayerLeft").ValueKind);
        }

        [Fact]
        public void TheRewardedMovieGivesALifeForAnAdAndOfflineItFailsAndGivesNothing()
        {
            using var game = new GameRun();
            Save(game, "\"Stock_AD1\":2");
            string[] movie = Then(NewEasyRun, "wait 181", "press /Canvas/AD_1up", "wait 1", "press /Canvas/MovieRewardMessage/Yes", "wait 1", "show /Canvas");
            // The offline run comes first, so the lives and stock can be checked unchanged before
            // the same commands run online.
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
            // Online, the movie turns one stock into one life: lives go from 1 to 2 and the stock
            // from 2 to 1, both shown and saved.
            Assert.EndsWith("text=\"1\"", GameRun.Line(output, "/Canvas/Stock_AD"));
            Assert.Equal(2, game.Pref("PlayerLeft").GetInt32());
            Assert.Equal(1, game.Pref("Stock_AD1").GetInt32());
        }

        /// <summary>Stage_04 on Easy: 26 tiles down and 15 left to the key (the warden four rows up by
        /// then), 13 right and 12 up to the exit.</summary>
        private static readonly string[] Stage04 =
        {
            "wait 8", "tap 540 960", "flick 540 960 540 760", "wait 9.3", "tap 540 960", "wait 0.5",
            "flick 540 960 340 960", "wait 5.3", "tap 540 960", "wait 0.5", "flick 540 960 740 960", "wait 4.55", "tap 540 960", "wait 0.5",
            "flick 540 960 540 1160", "wait 4.2", "tap 540 960", "wait 4.5",
        };

        [Fact]
        public void TheLastEasyClearEndsTheStoryItsTotalTopsTheTableAndBothTimesAreUploaded()
        {
            using var game = new GameRun();
            // The save is Easy stage 4 with 2 lives, 100 s already in the story total
            // (NowHighScore), all 16 free stages open, and a table of five times from 02m10s000 to
            // 02m50s000.
            Save(game, "\"Story_GameLevel\":\"Easy\",\"StartStage\":4,\"PlayerLeft\":2,\"NowHighScore\":100,\"FreeMode_DispStage\":16,"
                + string.Join(",", Enumerable.Range(1, 5).Select(n => $"\"Easy_HighScore_0{n}\":\"02m{n}0s000\"")));
            // The store holds this player's stage 04 and Easy story records at 9999999, and a
            // second player at 110 s who stays ahead of the new total.
            File.WriteAllText(Path.Combine(game.Data, "ncmb.json"), "[" + Record("s", "STAGE_04", "u1", 9999999) + ","
                + Record("e", "STORY_EASY", "u1", 9999999) + "," + Record("b", "STORY_EASY", "u2", 110000) + "]");
            string output = game.Run(Then(Then(Continue, Stage04), "show /Canvas/StageTime_s", "press /Canvas/Continue", "wait 3", "wait 40",
                "show /Canvas2", "press /Canvas/Exit", "wait 3", "press /Canvas/Ranking", "wait 4", "show /CanvasFlick/FlickMenuContent/Easy"));
            Assert.Equal("", game.Errors);
            Assert.EndsWith("text=\"25\"", GameRun.Line(output, "/Canvas/StageTime_s"));
            Assert.Contains("scene Ending_00\nbgm DS_09_credits\nscene HighScore\n", output);

            // 100 s before and 25.683 s for stage 04: first of five, the others a place down, the fifth out.
            string[] table = { "02m05s683", "02m10s000", "02m20s000", "02m30s000", "02m40s000" };
            for (int n = 1; n <= 5; n++) Assert.EndsWith("text=\"" + table[n - 1] + "\"", GameRun.Line(output, "/Canvas2/Score_0" + n));
            // The NEW RECORD mark is at x -350; y only has to start with 39 or 40 and one more
            // digit.
            Assert.Matches(@"/Canvas2/NewRecord \(-350, (39|40)\d", output);
            Assert.Contains("scene MainMenu\n", output.Split("scene HighScore")[1]);
            // Hard was cleared before: the Easy clear leaves all 16 free-mode stages open.
            Assert.Equal(16, game.Pref("FreeMode_DispStage").GetInt32());

            // Uploaded: the stage's first clear time and the story's new best, second on the Easy page.
            JsonElement[] store = JsonDocument.Parse(File.ReadAllText(Path.Combine(game.Data, "ncmb.json"))).RootElement.EnumerateArray().ToArray();
            // store[0] is the stage 04 record and store[1] the player's Easy story record, in the
            // order they were written. 125683 is the saved 100 s plus the stage's 25.683 s.
            Assert.Equal(25683, store[0].GetProperty("TIME").GetInt32());
            Assert.Equal(25683, store[0].GetProperty("TIME_EASY").GetInt32());
            Assert.Equal(125683, store[1].GetProperty("TIME").GetInt32());
            Assert.Contains("PlayerRank (0, 0) text=\"2\"", output);
            Assert.EndsWith("text=\"02m05s683\" color=1,0,0", GameRun.Line(output, "/CanvasFlick/FlickMenuContent/Easy/RankingPlate/ScrollContentE/No_02/UserTime"));
        }

        /// <summary>
        /// Builds one store record as JSON, using the uuid as the name and the same time for TIME
        /// and TIME_EASY; the doubled braces are literal braces in the interpolated string.
        /// </summary>
        private static string Record(string id, string table, string uuid, int time)
        {
            return $"{{\"_id\":\"{id}\",\"_class\":\"{table}\",\"NAME\":\"{uuid}\",\"UUID\":\"{uuid}\",\"TIME\":{time},\"TIME_EASY\":{time}}}";
        }

        [Fact]
        public void SavedRunsGoThroughTheirCutSceneOrEndingAndTheTableExitWipesTheRun()
        {
            using var game = new GameRun();
            // StartStage 14.5 on Hard resumes at the Movie_03 cut scene before Stage_15A rather
            // than at a stage.
            Save(game, "\"Story_GameLevel\":\"Hard\",\"StartStage\":14.5,\"PlayerLeft\":2");
            Assert.Contains("scene Movie_03\nbgm DS_10_chase\nscene Stage_15A\n", game.Run(Then(Continue, "wait 10")));

            // Continue from StartStage 5 on Easy plays the ending and then the high-score table.
            // Only two scores are saved, and the second still shows in its row.
            Save(game, "\"Story_GameLevel\":\"Easy\",\"StartStage\":5,\"PlayerLeft\":2,\"Easy_HighScore_01\":\"01m40s000\",\"Easy_HighScore_02\":\"02m00s000\"");
            string output = game.Run(Then(Continue, "wait 40", "show", "press /Canvas/Exit", "wait 3"));
            Assert.Equal("", game.Errors);
            Assert.Contains("scene Ending_00\nbgm DS_09_credits\nscene HighScore\n", output);
            Assert.Contains("sprite=FreeMode_42", GameRun.Line(output, "/Canvas/Difficulty"));
            Assert.EndsWith("text=\"02m00s000\"", GameRun.Line(output, "/Canvas2/Score_02"));
            Assert.EndsWith("scene MainMenu\nbgm DS_01_mainmenu\nad banner show 0\n", output);
            // Exiting the table resets the save to stage 0 with no lives.
            Assert.Equal(0, game.Pref("StartStage").GetSingle());
            Assert.Equal(0, game.Pref("PlayerLeft").GetInt32());
        }
    }
}
