using System;
using System.Windows.Forms;

namespace To_Do_Enhanced
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// Windows Forms requires a single-threaded apartment on the UI thread for the clipboard,
        /// the file dialogs and the notify icon this program uses.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // Visual styles and the text rendering default must be set before the first window is
            // created, which is why they come before the form is constructed.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Blocks until MainForm closes.
            Application.Run(new MainForm());
        }
    }
}
