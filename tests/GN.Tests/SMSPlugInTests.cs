/*
 * Exercises the SMSPlugIn import form F_ImportDanych, reached through the extern alias, against a
 * SQL Server stub seeded with the czynsze.sql test data. The form keeps its connection in a .conn
 * file next to the DLL path it is given; SaveConnection writes such a file through the plug-in's
 * own licence class so that tests can skip the connection dialog. Every start shows a licence
 * window, which CancelLicence closes, leaving the form in DEMO mode. Export sets the export
 * options and saves, and the last test reaches the same form from the F_Main import menu and
 * checks the contacts in its grid.
 */
extern alias plugin;
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using GN_PowiadomieniaSMS;
using Xunit;
using F_ImportDanych = plugin::SMSPlugIn.F_ImportDanych;

namespace GN.Tests
{
    /// <summary>
    /// Wtyczka SMSPlugIn na zastępniku SQL Server: połączenie, licencja (tryb DEMO), eksport listy
    /// kontaktów, także z menu importu F_Main.
    /// </summary>
    public class SMSPlugInTests : IDisposable
    {
        const int Port = 14351;
        readonly string dir = UI.TempDir();
        /// <summary>
        /// Besides schema and installation identifier, the stub runs the test data script that
        /// supplies the reminders and phone numbers asserted below.
        /// </summary>
        readonly Stub sql = Stub.Sql(Port, true, Path.Combine(UI.RepoDir, "tests", "data", "czynsze.sql"));

        public void Dispose()
        {
            sql.Dispose();
        }

        static void SaveConnection(string conn)
        {
            // Lic4Plugin is not referenced at compile time, so it is looked up by name in the
            // plug-in assembly and invoked by reflection.
            Type type = typeof(F_ImportDanych).Assembly.GetType("Lic4Plugins.Lic4Plugin");
            object lic = Activator.CreateInstance(type, "SMSPlugIn", Guid.Empty);
            // Arguments: target file, connection name, server with port, database, login and
            // password, matching the stub's credentials.
            type.GetMethod("SaveConnection").Invoke(lic, new object[] { conn, "Test", "127.0.0.1," + Port, "dev", "sa", "Haslo-Testowe1" });
        }

        /// <summary>
        /// Step for the licence window: optionally passes "identifier|plug-in name" from its text
        /// boxes to check, then presses Zakończ.
        /// </summary>
        static Action<Form> CancelLicence(Action<string> check = null)
        {
            return f =>
            {
                if (check != null) check(UI.Field<TextBox>(f, "tbdbSID").Text + "|" + UI.Field<TextBox>(f, "tbPlugInName").Text);
                UI.Click(f, "Zakończ");
            };
        }

        /// <summary>
        /// Upomnienia od 10 do 31 stycznia 2026, nazwane adresem; pole daty początku niesie porę
        /// dnia, a upomnienie z 10 stycznia (bez pory) należy do zakresu.
        /// </summary>
        static Action<Form> Export()
        {
            // The radio choices set here are the ones a later start is expected to restore.
            return f =>
            {
                UI.Field<DateTimePicker>(f, "dtpOd").Value = new DateTime(2026, 1, 10, 14, 30, 0);
                UI.Field<DateTimePicker>(f, "dtpDo").Value = new DateTime(2026, 1, 31);
                UI.Field<RadioButton>(f, "rbUpomnienia").Checked = true;
                UI.Field<RadioButton>(f, "rbAdres").Checked = true;
                UI.Click(f, "Zapisz");
            };
        }

        [Fact]
        public void Polaczenie_KonfiguracjaTestIZapis_LicencjaAnulowanaDemo()
        {
            // Nothing is copied to this path; it only decides where the .conn file is written.
            string dll = Path.Combine(dir, "SMSPlugIn.dll");
            using (F_ImportDanych form = new F_ImportDanych(dll))
            {
                string licence = null;
                // Windows in order: 0 a question answered Yes, 1 connection settings with a wrong
                // password, 2 the login error, 3 the settings window again (new to UI.Run because
                // the error box came between) with the right password, saved, 4 the licence
                // window, 5 the DEMO notice.
                var texts = UI.Run(() => UI.Show(form), UI.Answer(DialogResult.Yes), f =>
                {
                    UI.Field<TextBox>(f, "tbConnName").Text = "Testowe";
                    UI.Field<ComboBox>(f, "cbServerList").Text = "127.0.0.1," + Port;
                    UI.Field<TextBox>(f, "tbDatabase").Text = "dev";
                    UI.Field<TextBox>(f, "tbLogin").Text = "sa";
                    UI.Field<TextBox>(f, "tbPassword").Text = "zle";
                    UI.Click(f, "Testuj połączenie");
                }, UI.Answer(DialogResult.OK), f =>
                {
                    UI.Field<TextBox>(f, "tbPassword").Text = "Haslo-Testowe1";
                    UI.Click(f, "Testuj połączenie");
                    UI.Click(f, "Zapisz");
                }, f =>
                {
                    // kopiowanie do schowka także przy błędnym numerze aktywacji
                    TextBox number = UI.Field<TextBox>(f, "tbActivationNumber");
                    number.Text = "0000-1111";
                    // Focusing first lets the mouse click move focus away and validate the field,
                    // as UI.MouseClick does.
                    number.Focus();
                    UI.MouseClick(UI.Field<Button>(f, "btnCopy"));
                    licence = Clipboard.GetText();
                    UI.MouseClick(UI.Field<Button>(f, "btnCopyPlugInName"));
                    licence += "|" + Clipboard.GetText();
                    // With the invalid number, Zapisz must leave the window open, so Zakończ
                    // closes it.
                    UI.Click(f, "Zapisz");
                    Assert.True(f.Visible);
                    UI.Click(f, "Zakończ");
                }, UI.Answer(DialogResult.OK));
                Assert.Contains("Login failed", texts[2]);
                // Clipboard text from both copy buttons: the database identifier and the plug-in
                // name.
                Assert.Equal("6F1C2A3B-4D5E-4F60-8172-93A4B5C6D7E8|SMSPlugIn", licence);
                Assert.Contains("trybie DEMO", texts[5]);
                Assert.EndsWith(" - tryb DEMO", form.Text);
                // The saved file must name the server but not hold the password in plain text.
                string conn = File.ReadAllText(Path.ChangeExtension(dll, "conn"));
                Assert.Contains("<Serwer>127.0.0.1," + Port + "</Serwer>", conn);
                Assert.DoesNotContain("Haslo-Testowe1", conn);
            }
            // drugi start czyta zapisane połączenie
            using (F_ImportDanych again = new F_ImportDanych(dll))
            {
                // With a saved connection no settings dialog appears; an enabled btnSave shows the
                // stored connection was loaded.
                UI.Run(() => UI.Show(again), CancelLicence(), UI.Answer(DialogResult.OK));
                Assert.True(UI.Field<Button>(again, "btnSave").Enabled);
            }
        }

        [Fact]
        public void Zapisz_UpomnieniaZZakresuJakoXMLIZapamietujeWybor()
        {
            string dll = Path.Combine(dir, "SMSPlugIn.dll");
            // The pre-written .conn file means startup shows only the licence window and the DEMO
            // notice.
            SaveConnection(Path.ChangeExtension(dll, "conn"));
            F_ImportDanych form = new F_ImportDanych(dll);
            UI.Run(() => UI.Show(form), CancelLicence(), UI.Answer(DialogResult.OK));
            // These choices are replaced by Export(), whose choices must be the ones remembered.
            UI.Field<RadioButton>(form, "rbWezwania").Checked = true;
            UI.Field<RadioButton>(form, "rbNajemca").Checked = true;
            Export()(form);
            Assert.Equal(DialogResult.OK, form.DialogResult);
            // Saving closes the form with OK; GetPathToXML gives the written file.
            XElement[] kontakty = XDocument.Load(form.GetPathToXML()).Root.Elements("Kontakt").ToArray();
            // Only the two reminders in range are exported; the one dated 10 January counts
            // although dtpOd holds 14:30, and Kwota is written with two decimals.
            Assert.Equal(new[] { "600123456|Lipowa 3/ 12|2026-01-10|120.50", "601222333|7|2026-01-20|80.00" },
                kontakty.Select(k => (string)k.Element("Telefon") + "|" + (string)k.Element("Nazwa") + "|" + (string)k.Element("Data") + "|" + (string)k.Element("Kwota")));

            using (F_ImportDanych again = new F_ImportDanych(dll))
            {
                UI.Run(() => UI.Show(again), CancelLicence(), UI.Answer(DialogResult.OK));
                Assert.True(UI.Field<RadioButton>(again, "rbUpomnienia").Checked);
                Assert.True(UI.Field<RadioButton>(again, "rbAdres").Checked);
            }
        }

        [Fact]
        public void ImportWtyczkaZMenuF_Main_KontaktyWSiatce()
        {
            // F_Main loads plug-ins from Wtyczki/GN-POWIADOMIENIA SMS under the binary folder, so
            // the .conn file goes there and is deleted at the end.
            string conn = Path.Combine(UI.BinDir, "Wtyczki", "GN-POWIADOMIENIA SMS", "SMSPlugIn.conn");
            SaveConnection(conn);
            // A fresh INI file keeps the missing-token window from appearing at startup.
            UI.ResetSettings();
            using (F_Main main = new F_Main())
            {
                UI.Run(() => UI.Show(main), f => UI.Click(f, "Zakończ"), UI.Answer(DialogResult.OK));
                // Exactly one plug-in entry is expected in the import menu.
                ToolStripItem item = UI.Field<ToolStripMenuItem>(main, "cmsMenu_ImportWtyczki").DropDownItems.Cast<ToolStripItem>().Single();
                Assert.Equal("Import upomnień z RENRONEX-Czynsze", item.Text);
                // The entry opens the plug-in form: licence window, DEMO notice, then the export
                // options, after which its contacts land in F_Main.
                UI.Run(() => UI.Call(main, "cms_ExecutePlugIn_Click", item, EventArgs.Empty), CancelLicence(), UI.Answer(DialogResult.OK), Export());
                DataTable dt = UI.Field<DataTable>(main, "dt");
                Assert.Equal(new[] { "600123456", "601222333" }, dt.Rows.Cast<DataRow>().Select(r => (string)r["Telefon"]));
                // Checks the grid rows the user sees, not only the bound table.
                Assert.Equal(new[] { "600123456", "601222333" }, UI.GridPhones(main));
                Assert.Equal(120.5m, dt.Rows[0]["Kwota"]);
            }
            File.Delete(conn);
        }
    }
}
