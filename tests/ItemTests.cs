using System.Globalization;
using System.IO;
using System.Linq;
using Xunit;

namespace Tests
{
    public class ItemTests
    {
        /// <summary>From the main menu, Story, Continue, through the intro into the maze.</summary>
        private static readonly string[] Continue = { "wait 6", "press /Canvas/Story", "wait 2", "press /Canvas2/Continue", "wait 3", "wait 8", "tap 540 960", "wait 3" };

        /// <summary>Continues a story saved on the given stage and level.</summary>
        private static string Play(GameRun game, int stage, string level, string prefs, params string[] then)
        {
            File.WriteAllText(Path.Combine(game.Data, "playerprefs.json"), "{\"uuid\":\"0123456789abcdef0123456789abcdef\",\"user_name\":\"Alice\",\"PlayerLeft\":3,\"StartStage\":"
                + stage + ",\"Story_GameLevel\":\"" + level + "\"" + prefs + "}");
            return game.Run(Continue.Concat(then).ToArray());
        }

        /// <summary>A flick that way and a tap after the given seconds, which stops at the next tile.</summary>
        private static string[] Walk(int dx, int dy, string seconds)
        {
            return new[] { "flick 540 960 " + (540 + 200 * dx) + " " + (960 + 200 * dy), "wait " + seconds, "tap 540 960", "wait 1" };
        }

        private static string[] Then(params string[][] parts) { return parts.SelectMany(p => p).ToArray(); }

        /// <summary>The lines of the show'th full show (0 first) that start with path.</summary>
        private static string Shown(string output, int show, string path)
        {
            string part = output.Split("/GameMaster (0, 0)\n")[show + 1];
            return part.Split('\n').FirstOrDefault(l => l.StartsWith(path + " ("));
        }

        [Fact]
        public void AnAmplifierPickedUpIsHeldOnTheButtonAndWidensTheCameraUntilItsTimeRunsOut()
        {
            using var game = new GameRun();
            // Stage 15 on Easy: the third amplifier lies one tile down and nine right of the start.
            string output = Play(game, 15, "Easy", "", Then(Walk(0, -1, "0.1"), Walk(1, 0, "3.1"), new[] { "show /Canvas/PowerUp", "press /Canvas/PowerUp", "wait 2", "show", "wait 10", "show" }));
            Assert.Contains("/Canvas/PowerUp (0, 0) sprite=PU_Amplifier\n", output);
            Assert.Null(Shown(output, 0, "/Amplifier_03"));
            Assert.EndsWith("size=280", Shown(output, 0, "/Main Camera"));
            Assert.EndsWith("sprite=PU_None alpha=0.5", Shown(output, 0, "/Canvas/PowerUp"));
            Assert.EndsWith("size=165", Shown(output, 1, "/Main Camera"));
        }

        [Fact]
        public void OnNormalAnItemIsHalfSeenInTheSightCircleAndSeenInTheSightLine()
        {
            using var game = new GameRun();
            // Stage 04 on Normal: the second amplifier lies six tiles below the start; walk to the tile diagonal to it.
            string output = Play(game, 4, "Normal", "", Then(Walk(-1, 0, "0.1"), Walk(0, -1, "1.5"), new[] { "show" }, Walk(0, -1, "0.1"), new[] { "show" }));
            Assert.EndsWith("sprite=UnknownItem_0", Shown(output, 0, "/Amplifier_02"));
            Assert.EndsWith(")", Shown(output, 0, "/Amplifier_01"));
            Assert.EndsWith("sprite=Item_1", Shown(output, 1, "/Amplifier_02"));
        }

        [Fact]
        public void AnAdTokenIsStockedUpTo50AndSavedAtOnceAndTheStageHasNoneOnceItsTokenWasTaken()
        {
            using var game = new GameRun();
            // Stage 01 on Easy: a token lies two tiles left of the start.
            string first = Play(game, 1, "Easy", ",\"Stock_AD1\":50", Then(Walk(-1, 0, "0.7"), new[] { "show /Canvas_Tutorial" }));
            Assert.Equal(50, game.Pref("Stock_AD1").GetInt32());
            Assert.Equal(1, game.Pref("Get_AD1").GetInt32());
            // The first token of a save stops the stage to tell what the stock is for.
            Assert.Contains("[1UP AD]", GameRun.Line(first, "/Canvas_Tutorial/Tutorial/msgbox/MainText"));
            string again = game.Run(Continue.Append("show").ToArray());
            Assert.Contains("/Key (", again);
            Assert.DoesNotContain("/AD_", again);

            // Free mode places no tokens: stage 01 from the free-mode select.
            using var free = new GameRun();
            ResultsTests.Save(free, "\"PlayerLeft\":3");
            string output = free.Run("wait 6", "press /Canvas/Free", "wait 3", "press /Canvas/Go", "wait 3", "wait 8", "tap 540 960", "wait 3", "show");
            Assert.Contains("scene Stage_01B\n", output);
            Assert.DoesNotContain("/AD_", output.Split("scene Stage_01B")[1]);
        }

        [Fact]
        public void ATeleportLandsThePlayerOnOneOfTheStagesTeleportPoints()
        {
            using var game = new GameRun();
            // Stage 11 on Easy: a teleport item lies five tiles above the start; the jump comes after the effect.
            string output = Play(game, 11, "Easy", "", Then(Walk(0, 1, "1.6"), new[] { "press /Canvas/PowerUp", "wait 11", "show /Player" }));
            string at = GameRun.Line(output, "/Player");
            float[] points = LevelDesign.Stage_11_Teleport;
            Assert.Contains(Enumerable.Range(0, points.Length / 2), n => at.StartsWith(string.Format(CultureInfo.InvariantCulture, "/Player ({0}, {1})", points[2 * n], points[2 * n + 1])));
        }
    }
}
