using System;
using System.Diagnostics;
using System.IO;

namespace GN.Tests
{
    /// <summary>
    /// Zastępnik z stubs/ uruchomiony przez test na czas jego trwania.
    /// </summary>
    sealed class Stub : IDisposable
    {
        readonly Process process;

        public Stub(string exe, params string[] args)
        {
            ProcessStartInfo psi = new ProcessStartInfo("mono", "\"" + Path.Combine(UI.RepoDir, "stubs", exe) + "\" " + string.Join(" ", Array.ConvertAll(args, a => "\"" + a + "\"")));
            psi.UseShellExecute = false;
            psi.RedirectStandardOutput = true;
            process = Process.Start(psi);
            string line = process.StandardOutput.ReadLine();
            if (line == null)
                throw new InvalidOperationException("Zastępnik " + exe + " nie wystartował");
        }

        /// <summary>
        /// Serwer SQL na porcie z bazą ze schematu, identyfikatorem instalacji (gdy withSid) i skryptem testu.
        /// </summary>
        public static Stub Sql(int port, bool withSid, string testScript = null)
        {
            string sql = Path.Combine(UI.RepoDir, "sql");
            string[] args = { port.ToString(), "sa", "Haslo-Testowe1", Path.Combine(sql, "schema.sql"), withSid ? Path.Combine(sql, "instalacja.sql") : null, testScript };
            return new Stub("SqlServer/bin/Debug/SqlServerStub.exe", Array.FindAll(args, a => a != null));
        }

        public static string ConnectionString(int port)
        {
            return "Data Source=127.0.0.1," + port + ";Initial Catalog=dev;User ID=sa;Password=Haslo-Testowe1";
        }

        public void Dispose()
        {
            try { process.Kill(); } catch (InvalidOperationException) { }
            process.WaitForExit(5000);
            process.Dispose();
            // połączenia z puli do zatrzymanego serwera nie nadają się do użycia
            System.Data.SqlClient.SqlConnection.ClearAllPools();
        }
    }
}
