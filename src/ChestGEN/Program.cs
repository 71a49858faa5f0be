/*
 * Starts the Windows Forms app and runs Form1 as its main window until that form closes.
 */
using System;
using System.Windows.Forms;

namespace ChestGEN
{
    static class Program
    {
        /// <summary>
        /// Point d'entrée principal de l'application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            // Must run before any window is created, which is why it precedes building Form1.
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }
}
