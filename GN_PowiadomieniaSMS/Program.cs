/*
 * Starts the Windows Forms application and runs the main window F_Main on an STA thread until it
 * closes.
 */
using System;
using System.Windows.Forms;

namespace GN_PowiadomieniaSMS
{
    static class Program
    {
        /// <summary>
        /// Główny punkt wejścia dla aplikacji.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new F_Main());
        }
    }
}
