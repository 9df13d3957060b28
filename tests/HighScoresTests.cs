/*
 * Tests the high-score table. Each test reaches frmHighScores either through the game's "High
 * Scores" item after writing HighScores.xml itself, or by ending a game through a GameTic with
 * zero balls left. It then reads the list box and the MinValue node saved in the file.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using BreakMyBricks;
using Xunit;

namespace BreakMyBricks.Tests
{
    public class HighScoresTests : FormTest
    {
        private static readonly string ScoresFile = Path.Combine(AppDir, "HighScores.xml");

        private static string Shown(frmHighScores scores)
        {
            // Each item is expected to read "name (score)".
            return string.Join(",", ((ListBox)scores.Controls["listBox1"]).Items.Cast<string>());
        }

        private static string SavedMinValue()
        {
            XmlDocument file = new XmlDocument();
            file.Load(ScoresFile);
            return file.SelectSingleNode("//MinValue").InnerText;
        }

        private static frmHighScores OpenFromTheGameMenu(params int[] points)
        {
            string xml = "<HighScores>";
            for (int i = 0; i < points.Length; i++)
                xml += string.Format("<Player{0}Score>{1}</Player{0}Score><Player{0}Name>P{1}</Player{0}Name>", i + 1, points[i]);
            File.WriteAllText(ScoresFile, xml + "<MinValue>10</MinValue></HighScores>");
            ClickGame(new frmBreakOut(), "High Scores");
            return Open<frmHighScores>();
        }

        private static frmBreakOut LoseLastBall(int score)
        {
            frmBreakOut game = new frmBreakOut();
            game.Show();
            game.Score = score;
            // With no balls left, the single tick ends the game at the given score.
            game.Balls = 0;
            game.GameTic();
            return game;
        }

        [Fact]
        public void GameOverTyingTheLowestScoreKeepsTheGameUpAndOpensNothing()
        {
            frmBreakOut game = LoseLastBall(10);
            // A score of 10 equal to the lowest entry is expected not to qualify: the game ends
            // and stays open, and no high-score form appears.
            Assert.True(game.GameOver);
            Assert.Null(Open<frmHighScores>());
            Assert.False(game.IsDisposed);
        }

        [Theory]
        [InlineData(200, "Ann (200),Player1 (100),Player2 (90),Player3 (80),Player4 (70)", "70")]
        [InlineData(50, "Player1 (100),Player2 (90),Player3 (80),Player4 (70),Ann (50)", "50")]
        public void NameAddedAfterAQualifyingGameTakesItsPlaceInTheTopFive(int score, string shown, string minValue)
        {
            LoseLastBall(score);
            frmHighScores scores = Open<frmHighScores>();
            Control name = scores.Controls["txtName"];
            Assert.True(name.Visible);
            name.Text = "Ann";
            ((Button)scores.Controls["btnAdd"]).PerformClick();
            Assert.Equal(shown, Shown(scores));
            Assert.Equal(minValue, SavedMinValue());
            Assert.False(name.Visible);
        }

        [Fact]
        public void HighScoresShowsTheSavedTableHighestFirstAndCloses()
        {
            frmHighScores scores = OpenFromTheGameMenu(30, 100, 10, 70, 90);
            // The scores were written in the order 30, 100, 10, 70, 90 and must be listed highest
            // first.
            Assert.Equal("P100 (100),P90 (90),P70 (70),P30 (30),P10 (10)", Shown(scores));
            scores.Menu.MenuItems[0].PerformClick();
            Assert.True(scores.IsDisposed);
        }

        [Fact]
        public void ResetScoresWritesAndShowsTheDefaultTable()
        {
            frmHighScores scores = OpenFromTheGameMenu(30, 100, 20, 70, 90);
            // MenuItems[1] is Reset Scores. Its table ends at 10, so the saved MinValue is "10".
            scores.Menu.MenuItems[1].PerformClick();
            Assert.Equal("Player1 (100),Player2 (90),Player3 (80),Player4 (70),Player5 (10)", Shown(scores));
            Assert.Equal("10", SavedMinValue());
        }
    }
}
