using System;
using System.Windows.Forms;

namespace ToDoEnhanced
{
    static class Program
    {
        /// <summary>The main entry point for the application.</summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Blocks until MainForm closes; the two calls above must run before any window is
            // created.
            Application.Run(new MainForm());
        }
    }
}
