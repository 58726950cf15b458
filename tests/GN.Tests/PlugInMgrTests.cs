/*
 * Tests the database-free plugin manager over a temporary folder seeded with two DLLs. It covers
 * listing, deleting and choosing a file with keyboard shortcuts, and downloading from the plugin
 * service through a local stub started inside one test. Each test instance builds its own folder
 * and form, and Dispose releases the form. Files reads the DataTable behind a grid's
 * BindingSource, and Key calls the form's KeyDown handler directly.
 */
using System;
using System.Configuration;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TalnoNor;
using Xunit;

namespace GN.Tests
{
    /// <summary>
    /// Menedżer wtyczek bez bazy (F_PlugInsNoDB) i pobieranie z usługi wtyczek (zastępnik).
    /// </summary>
    public class PlugInMgrTests : IDisposable
    {
        /// <summary>
        /// Passed to the form and also used as the folder name on the service side, where offered
        /// files are looked up.
        /// </summary>
        const string Module = "GN-POWIADOMIENIA SMS";
        readonly string dir = UI.TempDir();
        readonly F_PlugInsNoDB form;

        public PlugInMgrTests()
        {
            // Two DLLs, so the list starts with two entries.
            File.Copy(Path.Combine(UI.BinDir, "SMSPlugIn.dll"), Path.Combine(dir, "SMSPlugIn.dll"));
            File.Copy(Path.Combine(UI.BinDir, "SMSApi.dll"), Path.Combine(dir, "SMSApi.dll"));
            form = new F_PlugInsNoDB(dir, Module);
        }

        public void Dispose()
        {
            form.Dispose();
        }

        DataTable Files(Form f, string grid = "dgFileList")
        {
            return (DataTable)((BindingSource)UI.Field<DataGridView>(f, grid).DataSource).DataSource;
        }

        void Key(Keys key)
        {
            UI.Call(form, "F_PlugInsNoDB_KeyDown", form, new KeyEventArgs(key));
        }

        [Fact]
        public void ListaUsuwanieIWybor_KlawiszamiF8AltZF10()
        {
            UI.Show(form);
            DataTable files = Files(form);
            // Names appear without the .dll extension, and the version is read from the file
            // itself.
            Assert.Equal(new[] { "SMSApi", "SMSPlugIn" }, files.Rows.Cast<DataRow>().Select(r => (string)r["FileName"]).OrderBy(n => n));
            Assert.Equal("1.0.0.0", files.Select("FileName='SMSPlugIn'")[0]["FileVersion"]);

            // No leaves both files. Yes removes the selected file from disk as well as from the
            // list.
            UI.Run(() => Key(Keys.F8), UI.Answer(DialogResult.No));
            Assert.Equal(2, Files(form).Rows.Count);
            var texts = UI.Run(() => Key(Keys.F8), UI.Answer(DialogResult.Yes));
            Assert.Contains("Czy usunąć wybrany plik?", texts[0]);
            Assert.Equal(1, Files(form).Rows.Count);
            string left = Path.Combine(dir, Files(form).Rows[0]["FileName"] + ".dll");
            Assert.Single(Directory.GetFiles(dir, "*.dll"));

            // Alt+Z picks the current row: the dialog result becomes OK and FileName gets the full
            // path of the remaining DLL.
            Key(Keys.Alt | Keys.Z);
            Assert.Equal(DialogResult.OK, form.DialogResult);
            Assert.Equal(left, form.FileName);
            using (F_PlugInsNoDB other = new F_PlugInsNoDB(dir, Module))
            {
                UI.Show(other);
                // F10 hides the form without choosing a file.
                UI.Call(other, "F_PlugInsNoDB_KeyDown", other, new KeyEventArgs(Keys.F10));
                Assert.False(other.Visible);
            }
        }

        [Fact]
        public void PobierzPlik_ZUslugiDoFolderuIZaznacza()
        {
            string remote = UI.TempDir();
            Directory.CreateDirectory(Path.Combine(remote, Module));
            File.Copy(Path.Combine(UI.BinDir, "lanroVio.dll"), Path.Combine(remote, Module, "lanroVio.dll"));
            File.Copy(Path.Combine(UI.BinDir, "SMSPlugIn.dll"), Path.Combine(remote, Module, "SMSPlugIn.dll"));
            // The stub serves the remote folder at this address until the using block disposes it.
            using (new Stub("PlugInSVC/bin/Debug/PlugInSVCStub.exe", "http://127.0.0.1:8733/PlugInSVC", remote))
            {
                UI.Show(form);
                DataTable offered = null;
                // lanroVio: nowy plik
                UI.Run(() => UI.Click(form, "Pobierz plik"), f =>
                {
                    // Grabs the offered list while the dialog is open. Position 0 selects
                    // lanroVio, which is not yet in the local folder.
                    offered = Files(f, "dgRemoteFileList");
                    ((BindingSource)UI.Field<DataGridView>(f, "dgRemoteFileList").DataSource).Position = 0;
                    UI.Click(f, "Wybierz");
                });
                Assert.Equal(new[] { "lanroVio", "SMSPlugIn" }, offered.Rows.Cast<DataRow>().Select(r => (string)r["Nazwa"]).OrderBy(n => n));
                // The downloaded file matches the source byte for byte, and it also becomes the
                // chosen FileName.
                Assert.Equal(File.ReadAllBytes(Path.Combine(remote, Module, "lanroVio.dll")), File.ReadAllBytes(Path.Combine(dir, "lanroVio.dll")));
                Assert.Equal(Path.Combine(dir, "lanroVio.dll"), form.FileName);

                // SMSPlugIn: już jest, pytanie o nadpisanie - Nie
                var texts = UI.Run(() => UI.Click(form, "Pobierz plik"), f =>
                {
                    ((BindingSource)UI.Field<DataGridView>(f, "dgRemoteFileList").DataSource).Position = 1;
                    UI.Click(f, "Wybierz");
                }, UI.Answer(DialogResult.No), f => UI.Click(f, "Zakończ"));
                // SMSPlugIn already exists locally, so an overwrite question appears. No leaves
                // three DLLs: SMSApi, SMSPlugIn and lanroVio.
                Assert.Contains("czy nadpisać", texts[1]);
                Assert.Equal(3, Directory.GetFiles(dir, "*.dll").Length);

                // nadpisanie - Tak, ale pobranie się nie udaje: stary plik zostaje
                byte[] local = File.ReadAllBytes(Path.Combine(dir, "SMSPlugIn.dll"));
                texts = UI.Run(() => UI.Click(form, "Pobierz plik"), f =>
                {
                    // The remote file is deleted after the list is shown, so the offer still
                    // exists but the download fails.
                    File.Delete(Path.Combine(remote, Module, "SMSPlugIn.dll"));
                    ((BindingSource)UI.Field<DataGridView>(f, "dgRemoteFileList").DataSource).Position = 1;
                    UI.Click(f, "Wybierz");
                }, UI.Answer(DialogResult.Yes), UI.Answer(DialogResult.OK), f => UI.Click(f, "Zakończ"));
                Assert.Contains("Problem z wgraniem", texts[2]);
                // After a failed download the local file is unchanged, so it is not replaced
                // before the new content arrives.
                Assert.Equal(local, File.ReadAllBytes(Path.Combine(dir, "SMSPlugIn.dll")));
            }
        }

        [Fact]
        public void PobierzPlik_UslugaNiedostepna_Komunikat()
        {
            UI.Show(form);
            var texts = UI.Run(() => UI.Click(form, "Pobierz plik"), UI.Answer(DialogResult.OK), f => UI.Click(f, "Zakończ"));
            // With no stub running, the error message names the service address.
            Assert.Contains("Błąd: http://127.0.0.1:8733/PlugInSVC", texts[0]);

            // bez sieci nazwa celu pingu się nie rozwiązuje
            SettingsBase settings = (SettingsBase)typeof(F_PlugInsNoDB).Assembly.GetType("TalnoNor.Properties.Settings").GetProperty("Default").GetValue(null);
            object pingHost = settings["PingHost"];
            // A name under the reserved .invalid domain never resolves, so the ping fails as it
            // would offline.
            settings["PingHost"] = "brak-sieci.invalid";
            try
            {
                texts = UI.Run(() => UI.Click(form, "Pobierz plik"), UI.Answer(DialogResult.OK));
                Assert.Contains("Nie nawiązano połączenia z internetem", texts[0]);
            }
            finally { settings["PingHost"] = pingHost; }
        }
    }
}
