/*
 * Checks the online ranking against ncmb.json in the run's data directory, an array of records
 * with _class, NAME, UUID and TIME fields. Tests read that file and rewrite it between runs to
 * seed other players' records, then check the ranking screen's shown text or the file after a
 * rename. Setting the GAME_OFFLINE environment variable sends the run down its offline path, where
 * numbered error windows appear and no file is written.
 */
using System.IO;
using System.Linq;
using System.Text.Json.Nodes;
using Xunit;

namespace Tests
{
    public class RankingTests
    {
        /// <summary>
        /// The same commands as StartTests.EnterName: wait past the logos, then type and submit the
        /// name Alice.
        /// </summary>
        private static readonly string[] EnterName =
        {
            "wait 5", "type /NameEntry/InputField Alice", "press /NameEntry Input_user_name", "press /NameEntry/Go", "wait 3",
        };

        /// <summary>
        /// Parses the whole file on each call, so each call sees the file as it is on disk at that
        /// moment. It throws if the file does not exist.
        /// </summary>
        private static JsonArray Store(GameRun game) { return JsonNode.Parse(File.ReadAllText(Path.Combine(game.Data, "ncmb.json"))).AsArray(); }

        [Fact]
        public void TheFirstMenuVisitUploadsTheRecordsAndTheRankingListsTheTop50ByTimeWithThePlayerMarked()
        {
            using var game = new GameRun();
            game.Run(EnterName);
            JsonArray store = Store(game);
            string uuid = game.Pref("uuid").GetString();
            // The first menu visit makes 20 records for this player, each with the time 9999999.
            Assert.Equal(20, store.Count(r => (string)r["UUID"] == uuid && (int)r["TIME"] == 9999999));

            // Others' story times, shuffled, and the player's: 30.5 s is rank 31 of 56.
            store.Single(r => (string)r["_class"] == "STORY_EASY")["TIME"] = 30500;
            // k * 37 % 55 orders 1 to 55 with no ties because 37 and 55 share no factor, so the
            // screen has to sort by time rather than rely on file order. The times k * 1000 run
            // from 1 s to 55 s, so 30 others beat 30.5 s and the player is 31st.
            foreach (int k in Enumerable.Range(1, 55).OrderBy(k => k * 37 % 55))
                store.Add(new JsonObject { ["_id"] = "o" + k, ["_class"] = "STORY_EASY", ["NAME"] = "P" + k, ["UUID"] = "u" + k, ["TIME"] = k * 1000 });
            File.WriteAllText(Path.Combine(game.Data, "ncmb.json"), store.ToJsonString());

            string board = "/CanvasFlick/FlickMenuContent/Easy/RankingPlate/ScrollContentE/";
            string output = game.Run("wait 6", "press /Canvas/Ranking", "wait 4", "show /CanvasFlick/FlickMenuContent/Easy");
            Assert.Equal("", game.Errors);
            // Times are shown as minutes, seconds and milliseconds, so 30500 ms becomes 00m30s500.
            Assert.Contains("PlayerRank (0, 0) text=\"31\"", output);
            Assert.Contains("PlayerTime (0, 0) text=\"00m30s500\"", output);
            Assert.EndsWith("text=\"P30\"", GameRun.Line(output, board + "No_30/UserName"));
            // Only the player's row is coloured red (color=1,0,0); the row above holds P30 at 30
            // s.
            Assert.EndsWith("text=\"Alice\" color=1,0,0", GameRun.Line(output, board + "No_31/UserName"));
            Assert.EndsWith("text=\"00m30s500\" color=1,0,0", GameRun.Line(output, board + "No_31/UserTime"));
            // The board stops at 50 rows. The player takes row 31 and pushes each later player
            // down one, so row 50 holds P49 at 49 s and no No_51 is shown.
            Assert.EndsWith("text=\"00m49s000\"", GameRun.Line(output, board + "No_50/UserTime"));
            Assert.Null(GameRun.Line(output, board + "No_51"));
        }

        [Fact]
        public void ARenameReachesEveryRecordAndIsSavedLocally()
        {
            using var game = new GameRun();
            game.Run(EnterName.Concat(new[] {
                "press /Canvas/Option", "wait 2", "press /Canvas4/ReName", "wait 1", "type /NameEntry/InputField Bob",
                "press /NameEntry Input_user_name", "press /NameEntry/Go", "wait 3" }).ToArray());
            Assert.Equal("", game.Errors);
            // After the rename all 20 records carry the new name and none were added.
            Assert.Equal(new[] { "Bob" }, Store(game).Select(r => (string)r["NAME"]).Distinct());
            Assert.Equal(20, Store(game).Count);
            Assert.Equal("Bob", game.Pref("user_name").GetString());
        }

        [Fact]
        public void OfflineAndWithoutRecordsTheErrorWindowsShowAndOkClosesThem()
        {
            using var game = new GameRun();
            // The offline run goes through name entry and then presses Ranking; two different
            // numbered errors must appear, and OK must close the window.
            game.Env["GAME_OFFLINE"] = "1";
            string offline = game.Run(EnterName.Concat(new[] {
                "show /ERR_Message/message1", "press /ERR_Message/Button", "wait 1", "show /ERR_Message",
                "press /Canvas/Ranking", "wait 4", "show /ERR_Message/message1" }).ToArray());
            Assert.Contains("/ERR_Message/message1 (0, 0) text=\"No.901\"", offline);
            Assert.Contains("/ERR_Message/message1 (0, 0) text=\"No.301\"", offline);
            Assert.DoesNotContain("/ERR_Message (", offline);
            // No store file is written offline, so the later online run finds no records for this
            // player.
            Assert.False(File.Exists(Path.Combine(game.Data, "ncmb.json")));

            // Online again, but the records were never made.
            game.Env.Remove("GAME_OFFLINE");
            string online = game.Run("wait 6", "press /Canvas/Ranking", "wait 4", "show /ERR_Message/message1",
                "show /CanvasFlick/FlickMenuContent/Easy/PlayerInfo", "press /ERR_Message/Button", "wait 1", "show /ERR_Message");
            // Online but with no records, the ranking shows error No.303 and the player's rank as
            // dashes.
            Assert.Contains("/ERR_Message/message1 (0, 0) text=\"No.303\"", online);
            Assert.Contains("PlayerRank (0, 0) text=\"---\"", online);
            Assert.DoesNotContain("/ERR_Message (", online);
        }
    }
}
