/*
 * Drives the F_PlugIns plug-in registry form and FormSettingStore against a SQL Server stub,
 * checking results by querying the stub database directly rather than trusting the form. Each test
 * gets a fresh temporary application folder whose Wtyczki/RENRONEX-OBROT subfolder holds a copy of
 * this test assembly, which carries PlugInInfo, and a copy of SMSPlugIn.dll. Windows the form
 * opens are handled in order by the step callbacks given to UI.Run, and private handlers are
 * invoked through reflection. Dispose stops the stub.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using lanroVio;
using TalnoNor;
using Xunit;

namespace RENRONEXOBROT_Plugins
{
    /// <summary>
    /// Ta biblioteka testów jest zarazem wtyczką modułu RENRONEX-OBROT dla F_PlugIns.
    /// </summary>
    public class PlugInInfo
    {
        /// <summary>
        /// The registry test expects these values back: PlugInDescr in the PlugInDescr column and
        /// in the exported "Nazwa wtyczki" column, PlugInReg in the "Miejsce rejestracji" column.
        /// </summary>
        public string AppName() { return "RENRONEX-OBROT"; }
        public string PlugInDescr() { return "Wtyczka testowa"; }
        public string PlugInReg() { return "PlugIn_Test"; }
    }
}

namespace GN.Tests
{
    /// <summary>
    /// Rejestr wtyczek F_PlugIns i zmienne FormSettingStore na zastępniku SQL Server.
    /// </summary>
    public class PlugInsDbTests : IDisposable
    {
        /// <summary>
        /// The no-identifier test starts its own stub on Port + 1, so it can run while this class's
        /// stub holds Port.
        /// </summary>
        const int Port = 14341;
        readonly string app = UI.TempDir();
        readonly string plugIns;
        /// <summary>
        /// xUnit creates a new instance for each test, so every test starts its own stub; true adds
        /// the installation identifier script.
        /// </summary>
        readonly Stub sql = Stub.Sql(Port, true);

        public PlugInsDbTests()
        {
            plugIns = Path.Combine(app, "Wtyczki", "RENRONEX-OBROT");
            Directory.CreateDirectory(plugIns);
            // The copy is named TestPlugIn because that is the FileName the test selects and the
            // PlugInName it expects in the registry.
            File.Copy(Path.Combine(UI.BinDir, "GN.Tests.dll"), Path.Combine(plugIns, "TestPlugIn.dll"));
            // Used as a file the form must reject as not a valid plug-in.
            File.Copy(Path.Combine(UI.BinDir, "SMSPlugIn.dll"), Path.Combine(plugIns, "SMSPlugIn.dll"));
        }

        public void Dispose()
        {
            sql.Dispose();
        }

        /// <summary>
        /// Uses a new connection on each call, independent of the form's data, so assertions see
        /// what was written; Fill opens and closes the connection itself.
        /// </summary>
        DataTable Registered()
        {
            DataTable dt = new DataTable();
            using (SqlConnection conn = new SqlConnection(Stub.ConnectionString(Port)))
                new SqlDataAdapter("select * from toolSysplugins", conn).Fill(dt);
            return dt;
        }

        /// <summary>
        /// Builds a step for the file list window: it moves the grid's BindingSource to the row
        /// whose FileName equals file, then presses Wybierz.
        /// </summary>
        static Action<Form> Choose(string file)
        {
            return f =>
            {
                BindingSource bs = (BindingSource)UI.Field<DataGridView>(f, "dgFileList").DataSource;
                bs.Position = bs.Find("FileName", file);
                UI.Click(f, "Wybierz");
            };
        }

        [Fact]
        public void RejestrWtyczek_DodajPonownieFiltrEksportUsun()
        {
            F_PlugIns form = new F_PlugIns(app, "RENRONEX-OBROT", "TEST", Stub.ConnectionString(Port));
            UI.Show(form);

            // UI.Run returns only after every step has handled a window, so the registry can be
            // queried right after.
            UI.Run(() => UI.Call(form, "btnAdd_Click", null, EventArgs.Empty), Choose("TestPlugIn"));
            DataRow row = Registered().Rows.Cast<DataRow>().Single();
            Assert.Equal("TestPlugIn", row["PlugInName"]);
            Assert.Equal("Wtyczka testowa", row["PlugInDescr"]);
            Assert.Equal("TEST", row["Uzytkownik"]);
            // The form's own BindingSource is expected to be positioned on the newly added row.
            Assert.Equal(row["ID"], ((DataRowView)UI.Field<BindingSource>(form, "bs").Current)["ID"]);

            // The pause keeps the second Aktualizacja strictly later than the first; Single() then
            // proves re-adding the same file updates the row instead of adding one.
            Thread.Sleep(100);
            UI.Run(() => UI.Call(form, "btnAdd_Click", null, EventArgs.Empty), Choose("TestPlugIn"));
            DataRow again = Registered().Rows.Cast<DataRow>().Single();
            Assert.True((DateTime)again["Aktualizacja"] > (DateTime)row["Aktualizacja"]);

            // texts[0] is the file list, texts[1] the rejection message answered with OK; the
            // registry keeps its one row.
            var texts = UI.Run(() => UI.Call(form, "btnAdd_Click", null, EventArgs.Empty), Choose("SMSPlugIn"), UI.Answer(DialogResult.OK));
            Assert.Contains("nie jest prawidłową wtyczką", texts[1]);
            Assert.Equal(1, Registered().Rows.Count);

            UI.Run(() => UI.Call(form, "btnFilter_Click", null, EventArgs.Empty), f =>
            {
                // The quote and asterisk must neither open an error window, which UI.Run would
                // treat as unexpected, nor match the row.
                UI.Field<TextBox>(f, "tbValue").Text = "Brak'*";
                UI.Click(f, "Filtruj");
            });
            Assert.Empty(UI.Field<BindingSource>(form, "bs"));
            UI.Run(() => UI.Call(form, "btnFilter_Click", null, EventArgs.Empty), f =>
            {
                // Lower-case "plugin" still matches the one row, so the filter is expected to
                // ignore case and match inside values.
                UI.Field<TextBox>(f, "tbValue").Text = "plugin";
                UI.Click(f, "Filtruj");
            });
            Assert.Single(UI.Field<BindingSource>(form, "bs"));

            string csv = Path.Combine(app, "wtyczki.csv");
            // UI.File types the path into the save dialog and confirms it.
            UI.Run(() => UI.Call(form, "tbExportCSV_Click", null, EventArgs.Empty), UI.File(csv));
            Assert.Equal(new[] { "Nazwa wtyczki;Plik wtyczki;Miejsce rejestracji", "Wtyczka testowa;TestPlugIn;PlugIn_Test" }, File.ReadAllLines(csv));

            // F8 deletes the current row after a confirmation answered Yes.
            UI.Run(() => UI.Call(form, "F_PlugIns_KeyDown", form, new KeyEventArgs(Keys.F8)), UI.Answer(DialogResult.Yes));
            Assert.Equal(0, Registered().Rows.Count);

            // The position set before Close is expected to be restored by the next instance of the
            // form.
            form.Left = 123; form.Top = 77;
            form.Close();
            F_PlugIns reopened = new F_PlugIns(app, "RENRONEX-OBROT", "TEST", Stub.ConnectionString(Port));
            UI.Show(reopened);
            Assert.Equal(new[] { 123, 77 }, new[] { reopened.Left, reopened.Top });
            reopened.Close();
        }

        [Fact]
        public void RejestrWtyczek_BazaBezIdentyfikatora_Zamyka()
        {
            // Without the installation script the database has no identifier; the block stops this
            // stub at its end.
            using (Stub noSid = Stub.Sql(Port + 1, false))
            {
                F_PlugIns form = new F_PlugIns(app, "RENRONEX-OBROT", "TEST", Stub.ConnectionString(Port + 1));
                // The error box appears while the form is being shown, and after OK the form
                // closes itself, which disposes a modeless form.
                var texts = UI.Run(() => UI.Show(form), UI.Answer(DialogResult.OK));
                Assert.Contains("Nie udało się pobrać identyfikatora bazy", texts[0]);
                Assert.True(form.IsDisposed);
            }
        }

        [Fact]
        public void FormSettingStore_ZmienneModuluIUzytkownika()
        {
            FormSettingStore store = new FormSettingStore("F_Test");
            string cs = Stub.ConnectionString(Port);
            // A variable that does not exist yet returns the default 5; the second Set must
            // overwrite the first, giving 8.
            Assert.Equal(5, store.GetSysVarsInt("MOD", "Grupa", "Liczba", cs, 5));
            store.SetSysVarsInt("MOD", "Grupa", "Liczba", "opis", cs, 7);
            store.SetSysVarsInt("MOD", "Grupa", "Liczba", "opis", cs, 8);
            Assert.Equal(8, store.GetSysVarsInt("MOD", "Grupa", "Liczba", cs, 5));
            store.SetSysVarsText("MOD", "Grupa", "Tekst", "opis", cs, "Zażółć");
            Assert.Equal("Zażółć", store.GetSysVarsText("MOD", "Grupa", "Tekst", cs, ""));

            // Adding "a" twice keeps one entry; list order is not asserted, hence OrderBy.
            store.SetSysVarsTextToList("MOD", "Lista", "opis", cs, "a");
            store.SetSysVarsTextToList("MOD", "Lista", "opis", cs, "b");
            store.SetSysVarsTextToList("MOD", "Lista", "opis", cs, "a");
            Assert.Equal(new[] { "a", "b" }, store.GetSysVarsTextList("MOD", "Lista", cs).OrderBy(x => x));

            // A group name longer than 16 characters must still round-trip, and user variables are
            // per user, so "anna" gets the default -1.
            store.SetUsersVarsInt("MOD", "jan", "GrupaDluzszaNiz16Znakow", "Par", cs, 12);
            Assert.Equal(12, store.GetUsersVarsInt("MOD", "jan", "GrupaDluzszaNiz16Znakow", "Par", cs, 0));
            Assert.Equal(-1, store.GetUsersVarsInt("MOD", "anna", "GrupaDluzszaNiz16Znakow", "Par", cs, -1));
        }
    }
}
