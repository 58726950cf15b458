/*
 * Starts the Windows Forms message loop with one F_PlugIns window, built from the configured
 * plug-in root path, two fixed strings and the configured connection string.
 */
using System;
using System.Windows.Forms;

namespace TalnoNor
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
            // This must run before any window is created, so it comes before the form is
            // constructed.
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run( new F_PlugIns( Properties.Settings.Default.PlugInRootPath,
                                            "RENRONEX-OBROT",
                                            "TEST",
                                            Properties.Settings.Default.ConnectionString));
        }
    }
}
