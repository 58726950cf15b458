/*
 * Runs the import dialog as the main form with visual styles, passing the executable path from
 * which the dialog derives its connection file.
 */
using System;
using System.Windows.Forms;
namespace SMSPlugIn
{
    static class Program
    {
        /// <summary>
        /// Punkt wejścia dla głównego kodu programu.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new F_ImportDanych(Application.ExecutablePath));
        }
    }
}
