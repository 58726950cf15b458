/*
 * Holds state shared by the program and its plug-ins as static fields: module and login names, the
 * connection string, one SqlConnection and the CSV separator. OpenConnection replaces Conn and
 * must succeed before the SQL helpers are used, since they all run on Conn. The helpers show a
 * SqlException in a message box and turn it, or an unusable connection, into null or -1 instead of
 * throwing. The grid helpers switch on double buffering and export visible grid columns to a CSV
 * file.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

namespace lanroVio
{
    /// <summary>
    /// Wspólny stan aplikacji i wtyczek: moduł, użytkownik, połączenie z bazą oraz funkcje
    /// pomocnicze SQL i eksportu siatki do CSV.
    /// </summary>
    public static class CommonInfo
    {
        public static string ModuleName = string.Empty;
        public static string LoginName = string.Empty;
        public static string ConnectionString = string.Empty;
        public static SqlConnection Conn;
        /// <summary>
        /// The export uses the whole string as the separator, while the CSV import takes only its
        /// first character.
        /// </summary>
        public static string CSVSeparator = ";";

        /// <summary>
        /// Otwiera Conn z ConnectionString; przy błędzie pokazuje komunikat i zwraca false.
        /// </summary>
        public static bool OpenConnection()
        {
            try
            {
                // An earlier connection is disposed first, so repeated calls do not leave older
                // connections open.
                if (Conn != null)
                    Conn.Dispose();
                Conn = new SqlConnection(ConnectionString);
                Conn.Open();
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Nie udało się połączyć z bazą danych: " + ex.Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Identyfikator instalacji zapisany we właściwości rozszerzonej bazy dbSID; Guid.Empty gdy go brak.
        /// </summary>
        public static Guid GetDatabaseSID()
        {
            // With every argument left as default, fn_listextendedproperty lists database-level
            // extended properties. The value comes back as sql_variant and is turned into text
            // before the Guid parse, so a value that is not a Guid also yields Guid.Empty.
            object sid = ReturnSingleValueFromSQL(@"SELECT value FROM fn_listextendedproperty(default, default, default, default, default, default, default) WHERE Name='dbSID'");
            Guid ret;
            return sid != null && Guid.TryParse(Convert.ToString(sid), out ret) ? ret : Guid.Empty;
        }

        /// <summary>
        /// Pierwsza kolumna pierwszego wiersza; null gdy brak wyniku, NULL lub błąd.
        /// </summary>
        public static object ReturnSingleValueFromSQL(string sql)
        {
            try
            {
                using (SqlCommand comm = new SqlCommand(sql, Conn))
                {
                    object ret = comm.ExecuteScalar();
                    // DBNull is mapped to null, so callers test one value for both "no row" and
                    // "NULL column".
                    return ret == DBNull.Value ? null : ret;
                }
            }
            catch (SqlException ex) { SQLErrorHandlerMsg(ex); }
            catch (InvalidOperationException) { }
            // Reached after a SqlException, which has already been shown to the user, or after an
            // InvalidOperationException such as a missing or closed Conn, which is ignored without
            // a message.
            return null;
        }

        public static int ExecuteNonQuerySQL(string sql)
        {
            try
            {
                using (SqlCommand comm = new SqlCommand(sql, Conn))
                    return comm.ExecuteNonQuery();
            }
            catch (SqlException ex) { SQLErrorHandlerMsg(ex); }
            catch (InvalidOperationException) { }
            // Error handling matches ReturnSingleValueFromSQL, with -1 in place of null.
            return -1;
        }

        public static void SQLErrorHandlerMsg(SqlException ex)
        {
            MessageBox.Show("Błąd bazy danych (" + ex.Number + "): " + ex.Message, "Błąd SQL", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void DataGridDoubleBuffered(DataGridView grid, bool doubleBuffered)
        {
            // DoubleBuffered is protected on Control, so it is set through reflection; double
            // buffering reduces flicker when a large grid repaints.
            typeof(Control).GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(grid, doubleBuffered, null);
        }

        public static void ExtractDatagridToCSV(DataGridView grid)
        {
            ExtractDatagridToCSV(grid, CSVSeparator);
        }

        /// <summary>
        /// Pyta o plik i zapisuje widoczne kolumny siatki (bez kolumn obrazków): nagłówki, potem
        /// wartości każdego wiersza oprócz wiersza nowego.
        /// </summary>
        public static void ExtractDatagridToCSV(DataGridView grid, string separator)
        {
            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                dlg.DefaultExt = "csv";
                dlg.Filter = "Pliki CSV|*.csv";
                dlg.Title = "Eksport danych do pliku CSV";
                if (dlg.ShowDialog() != DialogResult.OK)
                    return;

                // Columns are taken in on-screen order (DisplayIndex), not collection order;
                // hidden columns and image columns are skipped.
                var columns = grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible && !(c is DataGridViewImageColumn)).OrderBy(c => c.DisplayIndex).ToList();
                StringBuilder sb = new StringBuilder();
                sb.AppendLine(string.Join(separator, columns.Select(c => c.HeaderText)));
                foreach (DataGridViewRow row in grid.Rows)
                    if (!row.IsNewRow)
                        sb.AppendLine(string.Join(separator, columns.Select(c => Convert.ToString(row.Cells[c.Index].FormattedValue))));
                try
                {
                    File.WriteAllText(dlg.FileName, sb.ToString(), Encoding.UTF8);
                }
                catch (Exception ex)
                {
                    // A failed write is only reported in a message; the caller gets no result.
                    MessageBox.Show("Błąd zapisu: " + ex.Message, "Uwaga");
                }
            }
        }
    }
}
