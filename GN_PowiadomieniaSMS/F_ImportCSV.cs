/*
 * Imports rows from a CSV file into the DataTable passed to the constructor. The user picks a
 * path, chooses whether to skip a header line and presses Import. Each non-blank line is split on
 * the first character of the shared CSV separator. Its fields are stored from the table's second
 * column onward and parsed according to each column's type. Rows go straight into the table and
 * the dialog closes with OK; a read error shows a message and leaves the form open.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using lanroVio;
using sellaVex;

namespace GN_PowiadomieniaSMS
{
    /// <summary>
    /// Import listy z pliku CSV: wiersze dopisywane do tabeli w kolejności kolumn i według reguł
    /// wklejania z arkusza (pierwsza kolumna pliku to Telefon).
    /// </summary>
    public class F_ImportCSV : Form
    {
        private DataTable dt;
        private TextBox tbFile = new TextBox { Name = "tbFile" };
        private CheckBox chkHeader = new CheckBox { Name = "chkHeader", Text = "Pierwszy wiersz zawiera nagłówki", Checked = true };

        public F_ImportCSV(ref DataTable dt)
        {
            // Rows are later added to this same table object, so the caller sees them without any
            // copying back.
            this.dt = dt;
            Text = "Import w formacie CSV";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            ClientSize = new Size(460, 110);
            tbFile.SetBounds(60, 12, 352, 21);
            Button btnBrowse = new Button { Text = "...", Bounds = new Rectangle(418, 11, 30, 23) };
            btnBrowse.Click += (s, e) => ChooseFile();
            chkHeader.SetBounds(60, 42, 352, 22);
            Button btnImport = new Button { Name = "btnImport", Text = "Importuj", Bounds = new Rectangle(292, 75, 75, 25) };
            btnImport.Click += (s, e) => ImportIt();
            Button btnExit = new Button { Text = "Anuluj", DialogResult = DialogResult.Cancel, Bounds = new Rectangle(373, 75, 75, 25) };
            Controls.AddRange(new Control[] { new Label { Text = "Plik:", Bounds = new Rectangle(12, 15, 45, 20) }, tbFile, btnBrowse, chkHeader, btnImport, btnExit });
            AcceptButton = btnImport;
            CancelButton = btnExit;
        }

        private void ChooseFile()
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Filter = "Pliki CSV|*.CSV|Wszystkie pliki|*.*";
                if (dlg.ShowDialog() == DialogResult.OK)
                    tbFile.Text = dlg.FileName;
            }
        }

        private void ImportIt()
        {
            string[] rows;
            try
            {
                // The whole file is read as UTF-8 at once; an empty or missing path ends up in the
                // catch.
                rows = File.ReadAllLines(tbFile.Text, Encoding.UTF8);
            }
            catch (Exception ex)
            {
                MsgBox.Show("Błąd: " + ex.Message);
                return;
            }

            // Only the first character is used, ";" by default.
            char separator = CommonInfo.CSVSeparator[0];
            for (int r = chkHeader.Checked ? 1 : 0; r < rows.Length; r++)
            {
                if (rows[r].Trim().Length == 0)
                    continue;
                DataRow newRow = dt.NewRow();
                // The line is split on every separator; quotes and spaces around each piece are
                // trimmed afterwards.
                string[] colData = rows[r].Split(separator);
                // Kolumna 0 to Status, więc pierwsza kolumna pliku trafia do Telefon.
                for (int i = 0; i < colData.Length && i + 1 < dt.Columns.Count; i++)
                {
                    // With a table of Status plus two columns and the line "a;b;c", i runs over 0
                    // and 1, so "a" and "b" fill columns 1 and 2 and "c" is dropped; a shorter
                    // line leaves the remaining columns unset.
                    DataColumn col = dt.Columns[i + 1];
                    string data = colData[i].Trim().Trim('"');
                    DateTime pDate;
                    decimal pDecimal;
                    if (col.DataType == typeof(decimal))
                    {
                        // Parsing uses the current culture; a value that does not parse leaves the
                        // column at its default instead of stopping the import.
                        if (decimal.TryParse(data, out pDecimal))
                            newRow[col] = pDecimal;
                    }
                    else if (col.DataType == typeof(DateTime))
                    {
                        if (DateTime.TryParse(data, out pDate))
                            newRow[col] = pDate;
                    }
                    else
                        newRow[col] = data.Left(col.MaxLength);
                }
                dt.Rows.Add(newRow);
            }
            // DialogResult is set only after every line has been processed, which closes the modal
            // dialog.
            DialogResult = DialogResult.OK;
        }
    }
}
