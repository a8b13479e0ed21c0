/*
 * Covers the first start: name entry on a first run, skipping it once a name is saved, and the
 * checks made on a typed name. EnterName is the shared opening for tests that start without a
 * save.
 */
using System.Linq;
using Xunit;

namespace Tests
{
    public class StartTests
    {
        /// <summary>A first run: the logos, the name Alice, the main menu.</summary>
        internal static readonly string[] EnterName =
        {
            "wait 5", "type /NameEntry/InputField Alice", "press /NameEntry Input_user_name", "press /NameEntry/Go", "wait 3",
        };

        [Fact]
        public void FirstRunEntersANameAndReachesTheMainMenuAndTheNextRunGoesStraightThere()
        {
            using var game = new GameRun();
            // A bare show after the menu loads prints the whole scene, including the version text.
            string first = game.Run(EnterName.Append("show").ToArray());
            Assert.Contains("scene Name_Entry\n", first);
            Assert.Contains("scene MainMenu\n", first);
            Assert.Contains("/Canvas2/Title/Ver (0, 0) text=\"Ver 1.0.0\"", first);
            Assert.Equal("Alice", game.Pref("user_name").GetString());

            // The second run on the same data goes straight to the main menu, so no name input
            // field is shown.
            string second = game.Run("wait 6", "show /NameEntry");
            Assert.Contains("scene MainMenu\n", second);
            Assert.Null(GameRun.Line(second, "/NameEntry/InputField"));
        }

        [Theory]
        [InlineData("   ", "Please enter at least one letter.")]
        [InlineData("ABCDEFGHIJKLMNO", "Too many characters.")]
        [InlineData("ユメ", null)]
        public void TheNameCheckWarnsOfABlankOrTooLongNameAndTakesANameEndingInByte81(string name, string warning)
        {
            using var game = new GameRun();
            string output = game.Run("wait 5", "type /NameEntry/InputField " + name, "press /NameEntry Input_user_name", "press /NameEntry/Go", "wait 3", "show /NameEntry");
            // A null warning marks a name that is accepted; the test then checks that it reached
            // the menu, raised no errors and was saved unchanged.
            if (warning == null)
            {
                Assert.Contains("scene MainMenu", output);
                Assert.Equal("", game.Errors);
                Assert.Equal(name, game.Pref("user_name").GetString());
                return;
            }
            Assert.DoesNotContain("scene MainMenu", output);
            // A rejected name leaves the Go button printed as off and the warning in Text5.
            Assert.Contains(" off", GameRun.Line(output, "/NameEntry/Go"));
            Assert.Contains(warning, GameRun.Line(output, "/NameEntry/Text5"));
        }
    }
}
