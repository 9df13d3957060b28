/*
 * Base for the form tests. It snapshots Config.xml and HighScores.xml when a test instance is
 * built, and Dispose first disposes every open form and then writes both snapshots back. It also
 * gives helpers to find an open form, to click an item in the game's first menu, and to pump
 * messages.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BreakMyBricks;

namespace BreakMyBricks.Tests
{
    /// <summary>
    /// Keeps the settings and score files beside the program as they were, and closes every form a
    /// test left open.
    /// </summary>
    public abstract class FormTest : IDisposable
    {
        /// <summary>
        /// The folder of the assembly that holds frmBreakOut, where both files are expected to
        /// exist.
        /// </summary>
        protected static readonly string AppDir = Path.GetDirectoryName(typeof(frmBreakOut).Assembly.Location);
        private readonly string config = File.ReadAllText(Path.Combine(AppDir, "Config.xml"));
        private readonly string scores = File.ReadAllText(Path.Combine(AppDir, "HighScores.xml"));

        protected static T Open<T>() where T : Form
        {
            // Returns null when no form of that type is open, and throws when two are.
            return Application.OpenForms.OfType<T>().SingleOrDefault();
        }

        protected static void ClickGame(frmBreakOut game, string item)
        {
            // Throws unless exactly one item has that text.
            game.Menu.MenuItems[0].MenuItems.Cast<MenuItem>().Single(m => m.Text == item).PerformClick();
        }

        protected static void Pump(Func<bool> until, int milliseconds)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            // The condition is checked before each DoEvents, so passing () => false simply pumps
            // messages for the whole period.
            while (!until() && DateTime.Now < end)
                Application.DoEvents();
        }

        public void Dispose()
        {
            // ToList takes a copy, because disposing a form removes it from OpenForms while the
            // loop runs.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                f.Dispose();
            File.WriteAllText(Path.Combine(AppDir, "Config.xml"), config);
            File.WriteAllText(Path.Combine(AppDir, "HighScores.xml"), scores);
        }
    }
}
