using System;
using System.Windows.Forms;

namespace ToDoEnhanced
{
    class Program
    {
        /// <summary>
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
            Application.Run(new MainForm());
        }
    }
}
