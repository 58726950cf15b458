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
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run( new F_PlugIns( @"G:\_Work\_MyWork\CSharp\RENRONEX-Obrot\RENRONEX-Obrot\bin\Release\Wtyczki",
                                            "RENRONEX-OBROT",
                                            "TEST",
                                            "Data Source=192.168.1.10,1433;Initial Catalog=dev;Integrated Security=False;Persist Security Info=True;User ID=sa;Password=<password>;Application Name=RENRONEX-Obrot"));
        }
    }
}
