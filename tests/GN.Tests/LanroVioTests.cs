/*
 * Exercises three behaviours of the lanroVio library: reading and writing INI values, Enter
 * handling in its grid, and the filter expression built by its filter form. Each test builds its
 * own temporary file, grid or table, so the tests share no state. The UI helper shows forms, calls
 * non-public members and presses buttons in dialogs.
 */
using System.Data;
using System.IO;
using System.Windows.Forms;
using lanroVio;
using Xunit;

namespace GN.Tests
{
    /// <summary>
    /// Reguły biblioteki lanroVio, na których stoją zadania programów.
    /// </summary>
    public class LanroVioTests
    {
        [Fact]
        public void INIFile_BrakPlikuSekcjiKlucza_ZapisIPoprawka()
        {
            // A new temporary directory holds no file yet, so the first read checks that a missing
            // file yields an empty string rather than an error.
            string file = Path.Combine(UI.TempDir(), "test.ini");
            Assert.Equal("", INIFile.ReadValue("Settings", "Token", file));
            INIFile.WriteValue("Settings", "Token", "abc", file);
            INIFile.WriteValue("Rejestracja", "Numer", "1", file);
            INIFile.WriteValue("Settings", "SenderName", "Firma", file);
            // Section and key differ from the first write only in letter case. The later read with
            // the original casing returns "xyz", and the file holds one "TOKEN" line, so matching
            // ignores case and the existing line is rewritten with the new key spelling.
            INIFile.WriteValue("settings", "TOKEN", "xyz", file);
            Assert.Equal("xyz", INIFile.ReadValue("Settings", "Token", file));
            Assert.Equal("Firma", INIFile.ReadValue("Settings", "SenderName", file));
            Assert.Equal("1", INIFile.ReadValue("Rejestracja", "Numer", file));
            // The key exists only under Settings, so the lookup is scoped to the section and reads
            // as missing.
            Assert.Equal("", INIFile.ReadValue("Rejestracja", "Token", file));
            // Sections keep the order of their first write, and a key added later goes inside its
            // own section rather than at the end of the file.
            Assert.Equal(new[] { "[Settings]", "TOKEN=xyz", "SenderName=Firma", "[Rejestracja]", "Numer=1" }, File.ReadAllLines(file));
        }

        [Fact]
        public void Siatka_EnterWOstatniejKomorceBezWierszaNowego_ZostajeWWierszu()
        {
            using (Form form = new Form())
            {
                // Without the new-row placeholder, column 1 of row 0 is the last cell of the whole
                // grid.
                gnDataGridView grid = new gnDataGridView { AllowUserToAddRows = false };
                grid.Columns.Add("A", "A");
                grid.Columns.Add("B", "B");
                grid.Rows.Add("1", "2");
                form.Controls.Add(grid);
                UI.Show(form);
                grid.CurrentCell = grid[1, 0];
                // True means the grid consumed Enter, and the current cell wraps to column 0 of
                // the same row instead of moving to another row.
                Assert.True((bool)UI.Call(grid, "ProcessDialogKey", Keys.Return));
                Assert.Equal(grid[0, 0], grid.CurrentCell);
            }
        }

        [Fact]
        public void FiltrBudowany_WartoscCytowanaBezpiecznie_AnulowanieBezFiltra()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("PlugInName");
            // The first value holds an apostrophe, an asterisk, brackets and a percent sign, all
            // of which are special in RowFilter syntax. The second value shares the "O'Brien"
            // start.
            dt.Rows.Add("O'Brien*[x]%");
            dt.Rows.Add("O'Brienek");
            using (F_FilterBuilderForm form = new F_FilterBuilderForm { Fields4Filter = new[] { "Nazwa" }, FieldsNames = new[] { "PlugInName" }, Fields4FilterType = new[] { "S" } })
            {
                // Only the first row matches "Brien*[x]", so the characters are taken literally
                // and the value is matched inside the text, not only at its start.
                UI.Run(() => form.ShowDialog(), f => { UI.Field<TextBox>(f, "tbValue").Text = "Brien*[x]"; UI.Click(f, "Filtruj"); });
                dt.DefaultView.RowFilter = form.GetFiter();
                Assert.Single(dt.DefaultView);
                // Cancelling after an earlier successful filter leaves GetFiter empty, so the
                // earlier expression is not kept.
                UI.Run(() => form.ShowDialog(), f => UI.Click(f, "Anuluj"));
                Assert.Equal("", form.GetFiter());
            }
        }
    }
}
