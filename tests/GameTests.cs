/*
 * Tests the game form by starting play through the "New Game" menu item and advancing it with
 * direct GameTic calls. It then checks the score, lives, speed, paddle and brick array, and
 * samples pixels from DrawToBitmap. It also covers the settings round trip through frmOptions and
 * Config.xml, how Config.xml text is parsed, the About dialog and the embedded sounds.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BreakMyBricks;
using Xunit;

namespace BreakMyBricks.Tests
{
    public class GameTests : FormTest
    {
        /// <summary>
        /// The form is never shown, so the tests step it themselves with GameTic.
        /// </summary>
        private static frmBreakOut NewGame()
        {
            frmBreakOut game = new frmBreakOut();
            ClickGame(game, "New Game");
            return game;
        }

        [Fact]
        public void StartDrawsWallBallAndPaddleOnAGradientAndWaitsForTheMenu()
        {
            frmBreakOut game = new frmBreakOut();
            game.Show();
            Assert.Equal("Break My Bricks", game.Text);
            Assert.Equal(new Size(240, 268), game.ClientSize);
            Assert.Equal(new[] { "Game", "About" }, game.Menu.MenuItems.Cast<MenuItem>().Select(m => m.Text));
            using (Bitmap shot = new Bitmap(240, 268))
            {
                game.DrawToBitmap(shot, new Rectangle(0, 0, 240, 268));
                Assert.Equal(Color.Red.ToArgb(), shot.GetPixel(10, 10).ToArgb());
                Assert.Equal(Color.BurlyWood.ToArgb(), shot.GetPixel(30, 258).ToArgb());
                // Only R below 100 and R equal to B are required, so the exact gradient colours
                // can change without failing this check.
                Color background = shot.GetPixel(230, 230);
                Assert.True(background.R < 100 && background.R == background.B, background.ToString());
            }
            // A score still at 0 after 300 ms of pumping shows that displaying the form does not
            // start play by itself.
            Pump(() => false, 300);
            Assert.Equal(0, game.Score);
        }

        [Fact]
        public void BallBreaksABrickItTouchesForTenPointsAndVibratesWhenAsked()
        {
            frmBreakOut game = NewGame();
            game.Speed = 7;
            // At speed 7 the first tick scores nothing and the second one reaches a brick.
            game.GameTic();
            Assert.Equal(0, game.Score);
            game.MyConfig.Vibrate = true;
            game.MyConfig.VibrateTime = 1;
            TextWriter stdout = Console.Out;
            StringWriter led = new StringWriter();
            // Vibration is written to standard output as Led lines, so the output is captured
            // here. A VibrateTime of 1 keeps the on and off pair short.
            Console.SetOut(led);
            try { game.GameTic(); }
            finally { Console.SetOut(stdout); }
            Assert.Equal(10, game.Score);
            Assert.Equal("Score: 10", game.Text);
            Assert.Single(game.brickArray.Cast<frmBreakOut.Brick>(), b => !b.isVisible);
            // The output ends in a newline, so the split yields a final empty string, and Trim
            // strips any '\r'.
            Assert.Equal(new[] { "Led 1: On", "Led 1: Off", "" }, led.ToString().Split('\n').Select(l => l.Trim()));
        }

        [Fact]
        public void BallMissedByThePaddleCostsOneBallAndComesBackOverIt()
        {
            frmBreakOut game = NewGame();
            game.PaddlePosition = 140;
            // Ends as soon as a ball is lost, with 500 ticks as the upper bound.
            for (int tick = 0; tick < 500 && game.Balls == 3; tick++)
                game.GameTic();
            Assert.Equal(2, game.Balls);
            using (Bitmap shot = new Bitmap(240, 268))
            {
                game.DrawToBitmap(shot, new Rectangle(0, 0, 240, 268));
                int[] ball = Enumerable.Range(0, 240).Where(x => shot.GetPixel(x, 144).ToArgb() == Color.Blue.ToArgb()).ToArray();
                // The paddle was moved to 140 and is 75 wide in a new game, so its centre is 140 +
                // 37.5 = 177.5. The respawned ball's blue run on row 144 must be centred within 2
                // of that value.
                Assert.InRange((ball.Min() + ball.Max()) / 2.0, 175.5, 179.5);
            }
        }

        [Fact]
        public void PaddleUnderTheBallSendsItBackUp()
        {
            frmBreakOut game = NewGame();
            game.PaddlePosition = 0;
            // The paddle spans the whole width, so the ball cannot be missed.
            game.PaddleSize = game.ClientSize.Width;
            int bounces = 0;
            for (int tick = 0; tick < 200; tick++)
            {
                double yVel = game.yVel;
                int score = game.Score;
                game.GameTic();
                // A velocity flip from downward to upward with no change in score counts as a
                // paddle bounce. A brick hit would have raised the score.
                if (yVel > 0 && game.yVel < 0 && game.Score == score)
                    bounces++;
            }
            Assert.NotEqual(0, bounces);
            Assert.Equal(3, game.Balls);
        }

        [Fact]
        public void ClearedWallBringsTheNextWithMoreColumnsFasterAndASmallerPaddleTillANewGame()
        {
            frmBreakOut game = NewGame();
            double speed = game.Speed;
            foreach (frmBreakOut.Brick brick in game.brickArray)
                brick.isVisible = false;
            game.GameTic();
            Assert.Equal(speed + 0.5, game.Speed);
            // The ball's velocity magnitude must equal the new speed to 6 decimals. For example, a
            // speed of 7 becomes 7.5.
            Assert.Equal(speed + 0.5, Math.Sqrt(game.xVel * game.xVel + game.yVel * game.yVel), 6);
            // Per the expected values, each cleared wall shrinks the paddle from 75 to 65 and
            // widens the wall from 7 columns to 9. New Game restores both.
            Assert.Equal(65, game.PaddleSize);
            Assert.Equal(9, game.brickArray.GetLength(1));
            Assert.All(game.brickArray.Cast<frmBreakOut.Brick>(), b => Assert.True(b.isVisible));
            ClickGame(game, "New Game");
            Assert.Equal(speed, game.Speed);
            Assert.Equal(75, game.PaddleSize);
            Assert.Equal(7, game.brickArray.GetLength(1));
        }

        [Fact]
        public void PauseStopsPlayResumeGoesOnAndExitCloses()
        {
            frmBreakOut game = new frmBreakOut();
            game.Show();
            ClickGame(game, "New Game");
            ClickGame(game, "Pause / Resume");
            Pump(() => false, 300);
            Assert.Equal(0, game.Score);
            ClickGame(game, "Pause / Resume");
            // Waits up to 5 s for the first score after resuming.
            Pump(() => game.Score > 0, 5000);
            Assert.NotEqual(0, game.Score);
            ClickGame(game, "Exit");
            Assert.True(game.IsDisposed);
        }

        [Fact]
        public void SavedOptionsAreWrittenHandedToTheGameAndResumePlay()
        {
            frmBreakOut game = new frmBreakOut();
            game.Show();
            // The test relies on the Options item blocking until the dialog closes. This timer
            // ticks inside that dialog's message loop, fills the controls and clicks Save, which
            // is MenuItems[0].
            Timer player = new Timer { Interval = 50 };
            player.Tick += delegate
            {
                frmOptions options = Open<frmOptions>();
                if (options == null)
                    return;
                // Stopping the timer first keeps a later tick from acting on a second dialog.
                player.Stop();
                ((CheckBox)options.Controls["chkVibrate"]).Checked = true;
                ((NumericUpDown)options.Controls["nudVibrateTime"]).Value = 250;
                ((CheckBox)options.Controls["chkSound"]).Checked = false;
                ((NumericUpDown)options.Controls["nudSpeed"]).Value = 41;
                options.Menu.MenuItems[0].PerformClick();
            };
            player.Start();
            ClickGame(game, "Options");

            // A fresh BaseClass re-reads Config.xml to prove the file was written, while
            // game.MyConfig proves that Changed reached the game.
            BaseClass saved = new BaseClass();
            saved.LoadConfiguration();
            foreach (Configuration config in new[] { game.MyConfig, saved.MyConfig })
            {
                Assert.True(config.Vibrate);
                Assert.Equal(250, config.VibrateTime);
                Assert.False(config.PlaySound);
                Assert.Equal(41, config.Speed);
            }
            Assert.Equal(41, game.Speed);
            // Save returns Yes, so play is expected to resume without a further click.
            Pump(() => game.Score > 0, 5000);
            Assert.NotEqual(0, game.Score);
        }

        [Theory]
        [InlineData("1", "TRUE", true, true)]
        [InlineData("true", "yes", false, false)]
        public void OnlyOneTurnsVibrationOnAndOtherSoundTextKeepsTheDefault(string vibrate, string sound, bool vibrates, bool plays)
        {
            // In these rows Vibrate turns on only for "1" and not for "true". Sound gives true for
            // "TRUE" and false for "yes". VibrateTime and Speed read as 5 and 7 in both rows.
            File.WriteAllText(Path.Combine(AppDir, "Config.xml"), string.Format(
                "<Configuration><Vibrate>{0}</Vibrate><VibrateTime>5</VibrateTime><Sound>{1}</Sound><Speed>7</Speed></Configuration>",
                vibrate, sound));
            BaseClass form = new BaseClass();
            form.LoadConfiguration();
            Assert.Equal(vibrates, form.MyConfig.Vibrate);
            Assert.Equal(plays, form.MyConfig.PlaySound);
            Assert.Equal(5, form.MyConfig.VibrateTime);
            Assert.Equal(7, form.MyConfig.Speed);
        }

        [Fact]
        public void AboutShowsItsPictureAndCloses()
        {
            frmBreakOut game = new frmBreakOut();
            // MenuItems[1] is the About item, and the About dialog's only menu item closes it.
            game.Menu.MenuItems[1].PerformClick();
            frmAbout about = Open<frmAbout>();
            Assert.Equal(new Size(98, 103), ((PictureBox)about.Controls["pictureBox1"]).Image.Size);
            about.Menu.MenuItems[0].PerformClick();
            Assert.True(about.IsDisposed);
        }

        [Fact]
        public void BothSoundsAreEmbeddedUnderTheNamesTheGameLoads()
        {
            foreach (string name in new[] { "BreakOut.explode.wav", "BreakOut.paddle.wav" })
                Assert.NotNull(typeof(frmBreakOut).Assembly.GetManifestResourceStream(name));
        }
    }
}
