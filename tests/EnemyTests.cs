using System.IO;
using System.Linq;
using Xunit;

namespace Tests
{
    public class EnemyTests
    {
        /// <summary>A saved run at stage 09 on Easy, continued into Stage_09B, then more. Agent_01
        /// starts five tiles below the player in its column: it sees the player at once, stands
        /// surprised for a second and then runs up the column.</summary>
        private static string Stage09(GameRun game, params string[] then)
        {
            File.WriteAllText(Path.Combine(game.Data, "playerprefs.json"), "{\"uuid\":\"u1\",\"user_name\":\"Alice\",\"StartStage\":9,\"PlayerLeft\":2}");
            string[] start = { "wait 5", "press /Canvas/Story", "wait 2", "press /Canvas2/Continue", "wait 3", "wait 8", "tap 540 960" };
            return game.Run(start.Concat(then).ToArray());
        }

        [Fact]
        public void AnEnemyThatReachesThePlayerEndsTheStageInGameOver()
        {
            using var game = new GameRun();
            string output = Stage09(game, "wait 10");
            Assert.Equal("", game.Errors);
            Assert.Contains("se exclamation\n", output);
            Assert.Contains("se caught\nbgm DS_08_gameover\n", output);
            Assert.Contains("scene Stage_Results\nanalytics Stage09_Failed GameLevel=Easy\n", output);
        }

        [Fact]
        public void WhereThePlayerWasSeenTheRouteCheckTakesTheWayThatSeesThePlayerSoonest()
        {
            // During the surprise the player walks three tiles left and one up. Where the agent saw
            // the player nothing is in line; the route check sees the player one step away going up
            // (to the left from there) but two going left or right, so the agent goes up, then left.
            using var game = new GameRun();
            string[] moves = { "flick 640 960 540 960", "wait 0.7", "flick 540 960 540 1060", "wait 0.3", "tap 540 960" };
            string[] watch = Enumerable.Range(0, 12).SelectMany(i => new[] { "wait 0.25", "show /Agent_01" }).ToArray();
            string output = Stage09(game, moves.Concat(watch).Append("wait 3").ToArray());
            string[] agent = output.Split('\n').Where(l => l.StartsWith("/Agent_01 (")).ToArray();
            Assert.Contains(agent, l => l.StartsWith("/Agent_01 (200, -84"));
            Assert.Contains(agent, l => l.StartsWith("/Agent_01 (1") && l.Contains(", -840)"));
            Assert.Contains("se caught\n", output);
        }
    }
}
