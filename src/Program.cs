using System;
using System.Windows.Forms;

namespace BreakMyBricks
{
    /// <summary>
    /// Starts the game by running its main form until it closes.
    /// </summary>
    internal static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [MTAThread]
        static void Main()
        {
            Application.Run(new frmBreakOut());
        }
    }
}
