/*
 * Drives the SMS notification main window through its private fields and event handlers, with the
 * UI helper answering, in order, each dialog a handler opens. The constructor resets settings and
 * shows a fresh F_Main, closes the licence window and acknowledges the demo message, so each test
 * starts from an unlicensed demo instance with an empty contact table. Tests reach the contact
 * DataTable, the grid and the template box by field name and call the import, export, paste,
 * template and send handlers directly. They then check table rows, grid phones, written files and
 * dialog texts.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using GN_PowiadomieniaSMS;
using lanroVio;
using Xunit;

namespace GN.Tests
{
    /// <summary>
    /// Zadania programu GN_PowiadomieniaSMS przez kod F_Main.
    /// </summary>
    public class MainTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new class instance for each test, so each Fact gets its own main form
        /// and its own temporary directory.
        /// </summary>
        readonly F_Main main;
        readonly List<string> startTexts;
        readonly string dir = UI.TempDir();

        /// <summary>
        /// Start: ekran powitalny, okno licencji (Zakończ), komunikat o wersji DEMO.
        /// </summary>
        public MainTests()
        {
            // Runs before F_Main is built, so each test begins from the same stored settings.
            UI.ResetSettings();
            main = new F_Main();
            // The handlers close the licence window with "Zakończ" and answer OK to the demo
            // notice. startTexts keeps their texts in that order for the start test.
            startTexts = UI.Run(() => UI.Show(main), f => UI.Click(f, "Zakończ"), UI.Answer(DialogResult.OK));
        }

        public void Dispose()
        {
            main.Dispose();
        }

        /// <summary>
        /// Read through the field on every access, so tests see whatever table the form holds at
        /// that moment.
        /// </summary>
        DataTable Table { get { return UI.Field<DataTable>(main, "dt"); } }
        T Control<T>(string name) { return UI.Field<T>(main, name); }
        /// <summary>
        /// Calls the handler by name with the given sender and empty event args, skipping the menu
        /// item that normally raises it.
        /// </summary>
        void Click(string handler, object sender = null) { UI.Call(main, handler, sender, EventArgs.Empty); }

        /// <summary>
        /// Fills all five columns. The amount 12.5 is what the export test expects to see written
        /// as "12.50".
        /// </summary>
        void AddRow(string phone, string name)
        {
            DataRow r = Table.NewRow();
            r["Telefon"] = phone; r["Nazwa"] = name; r["Data"] = new DateTime(2026, 1, 5); r["Faktura"] = "FV/1"; r["Kwota"] = 12.5m;
            Table.Rows.Add(r);
        }

        [Fact]
        public void Start_BezLicencji_WersjaDemo()
        {
            Assert.Contains("Wczytaj plik licencji", startTexts[0]);
            Assert.Contains("Wersja demonstracyjna", startTexts[1]);
            Assert.True(UI.Field<bool>(main, "demoVersion"));
            // Start-up creates the module's template folder under the binary directory even in
            // demo mode.
            Assert.True(Directory.Exists(Path.Combine(UI.BinDir, "Szablony", "GN-POWIADOMIENIA SMS")));
        }

        [Fact]
        public void Start_BezTokenu_OknoInformacjiZnikaPrzyOknieLicencji()
        {
            // An empty INI file means no stored token, which is the case that shows the
            // "Informacja" window.
            File.WriteAllText(Path.Combine(UI.BinDir, "GN_PowiadomieniaSMS.ini"), "");
            // Finds the information window by its caption among all open forms.
            Func<bool> info = () => Application.OpenForms.Cast<Form>().Any(f => f.Text == "Informacja");
            bool seen = false, gone = false;
            using (F_Main second = new F_Main())
                UI.Run(() => UI.Show(second), f =>
                {
                    Stopwatch sw = Stopwatch.StartNew();
                    // Polls for up to 8000 ms while the licence window is open. DoEvents keeps the
                    // message loop running so the information window can appear and close during
                    // the wait.
                    while (!gone && sw.ElapsedMilliseconds < 8000)
                    {
                        seen |= info();
                        // gone can only become true after seen, so a window that has not opened
                        // yet does not count as closed.
                        gone = seen && !info();
                        Application.DoEvents();
                        Thread.Sleep(20);
                    }
                    UI.Click(f, "Zakończ");
                }, UI.Answer(DialogResult.OK));
            // On failure the message reports both flags, which shows whether the window never
            // appeared or never closed.
            Assert.True(seen && gone, "okno informacji: pokazane " + seen + ", zamknięte " + gone);
        }

        [Fact]
        public void Wtyczki_ObcaBibliotekaNieZatrzymujeMenu()
        {
            // Two foreign assemblies, one sorting before and one after the real plugins, plus a
            // second copy of the real plugin, all in the shared plugin folder.
            string[] extra = { "A_obca.dll", "SMSPlugIn2.dll", "Z_obca.dll" };
            extra = Array.ConvertAll(extra, name => Path.Combine(MyParams.PlugInPath, name));
            // Builds an assembly with the plugin's namespace and class name whose AppName returns
            // another application's name, so only that check can tell it apart.
            var result = new Microsoft.CSharp.CSharpCodeProvider().CompileAssemblyFromSource(new System.CodeDom.Compiler.CompilerParameters { OutputAssembly = extra[0] },
                "namespace SMSPlugIn { public class PlugInInfo { public string AppName() { return \"RENRONEX-OBROT\"; } } }");
            Assert.Empty(result.Errors);
            // A byte-identical foreign file sorting last, which checks that loading carries on
            // past the first rejected file.
            File.Copy(extra[0], extra[2]);
            File.Copy(Path.Combine(MyParams.PlugInPath, "SMSPlugIn.dll"), extra[1]);
            try
            {
                UI.Call(main, "LoadPlugIns");
                var items = Control<ToolStripMenuItem>("cmsMenu_ImportWtyczki").DropDownItems.Cast<ToolStripItem>();
                // Each menu item's Tag holds the plugin path. Sorting the file names makes the
                // check independent of load order, and only the two real plugins remain.
                Assert.Equal(new[] { "SMSPlugIn.dll", "SMSPlugIn2.dll" }, items.Select(x => Path.GetFileName((string)x.Tag)).OrderBy(x => x));
            }
            finally
            {
                // Deleted in finally because the plugin folder is shared, and leftovers would
                // change the menu in other tests.
                foreach (string file in extra)
                    File.Delete(file);
            }
        }

        [Fact]
        public void ImportCSV_DopisujeWierszeWedlugRegulWklejania()
        {
            string csv = Path.Combine(dir, "lista.csv");
            // The first phone has 13 digits and is stored as "48601601601", its first 11 digits.
            // The second row's date "brak" becomes DBNull and its amount "abc" becomes 0, while
            // the row itself is still imported.
            File.WriteAllText(csv, "Telefon;Nazwa;Data;Faktura;Kwota\n4860160160199;Jan Kowalski;2026-01-05;FV/1;12\n601602603;Anna;brak;FV/2;abc\n");
            UI.Run(() => Click("cmsMenu_ImportCSV_Click"), f => { UI.Field<TextBox>(f, "tbFile").Text = csv; UI.Click(f, "Importuj"); });
            // GridPhones checks that the grid shows the same rows as the table.
            Assert.Equal(new[] { "48601601601", "601602603" }, UI.GridPhones(main));
            Assert.Equal(2, Table.Rows.Count);
            Assert.Equal("48601601601", Table.Rows[0]["Telefon"]);
            Assert.Equal(new DateTime(2026, 1, 5), Table.Rows[0]["Data"]);
            Assert.Equal(12m, Table.Rows[0]["Kwota"]);
            Assert.Equal(DBNull.Value, Table.Rows[1]["Data"]);
            Assert.Equal(0m, Convert.ToDecimal(Table.Rows[1]["Kwota"]));
        }

        [Fact]
        public void ImportXML_TelefonCyfryBezTelefonuPomijany_Dopisanie()
        {
            string xml = Path.Combine(dir, "lista.xml");
            // "+48 601-601-601" keeps only its digits, giving "48601601601". The contact without
            // Telefon is skipped, a missing Faktura becomes an empty string, and "5.50" is parsed
            // with a point as the decimal separator.
            File.WriteAllText(xml, "<XMLListaTelefonow><Kontakt><Telefon>+48 601-601-601</Telefon><Nazwa>Jan</Nazwa><Data>2026-02-01</Data><Kwota>5.50</Kwota></Kontakt>"
                + "<Kontakt><Nazwa>Bez telefonu</Nazwa></Kontakt></XMLListaTelefonow>");
            UI.Run(() => Click("cmsMenu_ImportXML_Click"), UI.File(xml));
            Assert.Equal(1, Table.Rows.Count);
            Assert.Equal("48601601601", Table.Rows[0]["Telefon"]);
            Assert.Equal("", Table.Rows[0]["Faktura"]);
            Assert.Equal(5.5m, Table.Rows[0]["Kwota"]);

            // Importing into a non-empty table asks whether to append. Its text is the second
            // dialog, after the file picker. Yes keeps the existing row, so the same phone appears
            // twice.
            var texts = UI.Run(() => Click("cmsMenu_ImportXML_Click"), UI.File(xml), UI.Answer(DialogResult.Yes));
            Assert.Contains("Czy dopisać", texts[1]);
            Assert.Equal(new[] { "48601601601", "48601601601" }, UI.GridPhones(main));
        }

        [Fact]
        public void WklejZArkusza_WierszePoTabulatorach()
        {
            AddRow("500500500", "Stary");
            // komórka siatki w trakcie edycji, jak po wpisaniu kontaktu
            DataGridView grid = Control<DataGridView>("dgMain");
            grid.CurrentCell = grid.Rows[0].Cells["dgcNazwiskoImie"];
            grid.BeginEdit(true);
            // Two tab-separated rows. The second row has only two cells, and it is still pasted
            // with its missing columns left unset.
            Clipboard.SetText("601602603\tJan\t2026-01-05\tFV/2\t7\r\n605606607\tAnna\r\n");
            // Answering Yes to deleting the existing rows replaces "Stary", so only the pasted
            // rows remain, even though the edit on that row is still open.
            var texts = UI.Run(() => Click("cmsMenu_PasteFromExcel_Click"), UI.Answer(DialogResult.Yes));
            Assert.Contains("skasować istniejące", texts[0]);
            Assert.Equal(new[] { "601602603", "605606607" }, Table.Rows.Cast<DataRow>().Select(r => (string)r["Telefon"]));
            Assert.Equal(new[] { "601602603", "605606607" }, UI.GridPhones(main));
            Assert.Equal(7m, Table.Rows[0]["Kwota"]);
        }

        [Fact]
        public void EdycjaSiatki_PierwszyKontaktKlawiszeIKolumnaDaty()
        {
            // pierwszy kontakt wpisany w wiersz nowy pustej listy
            DataGridView grid = Control<DataGridView>("dgMain");
            // Types into the new-row placeholder of an empty list. Moving the current cell to row
            // 0 commits it as a real row.
            grid.CurrentCell = grid.Rows[grid.NewRowIndex].Cells["dgcTelefon"];
            grid.BeginEdit(true);
            grid.EditingControl.Text = "601";
            grid.CurrentCell = grid.Rows[0].Cells["dgcNazwiskoImie"];
            Assert.Equal(new[] { "601" }, UI.GridPhones(main));
            Assert.Equal("601", Table.Rows.Cast<DataRow>().Single()["Telefon"]);
            // wiersz nowy opuszczony bez wpisu nie zostaje na liście
            grid.CurrentCell = grid.Rows[grid.NewRowIndex].Cells["dgcNazwiskoImie"];
            grid.BeginEdit(true);
            grid.CurrentCell = grid.Rows[0].Cells["dgcTelefon"];
            Application.DoEvents();
            Assert.Equal(new[] { "601" }, UI.GridPhones(main));
            Assert.Equal(1, Table.Rows.Count);

            // Raises the protected OnKeyPress on the editing control through reflection. A true
            // result means the column rejected the key.
            Func<string, char, bool> press = (column, key) =>
            {
                grid.CurrentCell = grid.Rows[0].Cells[column];
                grid.BeginEdit(true);
                KeyPressEventArgs e = new KeyPressEventArgs(key);
                typeof(Control).GetMethod("OnKeyPress", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid.EditingControl, new object[] { e });
                grid.EndEdit();
                return e.Handled;
            };
            // The date column edits through a DateTimePicker, and only the date part of the stored
            // value is compared.
            grid.CurrentCell = grid.Rows[0].Cells["dgcData"];
            grid.BeginEdit(true);
            ((DateTimePicker)grid.EditingControl).Value = new DateTime(2026, 3, 9);
            grid.EndEdit();
            Assert.Equal(new DateTime(2026, 3, 9), ((DateTime)Table.Rows[0]["Data"]).Date);

            // Telefon and Kwota both reject letters and accept digits.
            Assert.True(press("dgcTelefon", 'a'));
            Assert.False(press("dgcTelefon", '5'));
            Assert.True(press("dgcKwota", 'x'));
            Assert.False(press("dgcKwota", '3'));
        }

        [Fact]
        public void Szablon_ZapisTylkoDoFolderuSzablonow_OdczytINowy()
        {
            TextBox tbSzablon = Control<TextBox>("tbSzablon");
            tbSzablon.Text = "Dzień dobry <Nazwisko>";
            // A random name inside the template folder avoids clashing with real templates.
            string file = Path.Combine(MyParams.TemplatePath, "test" + Guid.NewGuid().ToString("N") + ".sms");
            // The first save picks a path outside the template folder. It is refused with a
            // message answered OK, and a second file dialog then saves inside the folder.
            var texts = UI.Run(() => Click("btnSave_Click"), UI.File(Path.Combine(dir, "obcy.sms")), UI.Answer(DialogResult.OK), UI.File(file));
            Assert.Contains("Nie możesz zmieniać folderu", texts[1]);
            Assert.False(File.Exists(Path.Combine(dir, "obcy.sms")));
            Assert.Equal("Dzień dobry <Nazwisko>", File.ReadAllText(file));
            // A successful save also makes the new file the current template.
            Assert.Equal(file, MyParams.CurrTemplateFile);

            // Marks the template as edited, so New first asks whether to discard it, and Yes
            // clears the text.
            UI.SetField(main, "templateEdited", true);
            UI.Run(() => Click("btnNew_Click"), UI.Answer(DialogResult.Yes));
            Assert.Equal("", tbSzablon.Text);

            // Opening the saved file restores the exact text, which checks that save and open
            // round-trip.
            UI.Run(() => Click("btnFileOpen_Click"), UI.File(file));
            Assert.Equal("Dzień dobry <Nazwisko>", tbSzablon.Text);
            File.Delete(file);
        }

        [Fact]
        public void Szablon_WstawPoleIPodglad()
        {
            Control<TextBox>("tbSzablon").Text = "Faktura ";
            // Places the caret at 8, the length of "Faktura ", so the field is inserted at the
            // end.
            Control<TextBox>("tbSzablon").SelectionStart = 8;
            Click("cmsPola_Item_Click", Control<ToolStripMenuItem>("cmsPola_Faktura"));
            Assert.Equal("Faktura <Faktura>", Control<TextBox>("tbSzablon").Text);
            string preview = Control<TextBox>("tbPreview").Text;
            // The preview replaces <Faktura> with a sample number ending in the current month and
            // year.
            Assert.Equal("Faktura FV/0001/" + DateTime.Now.ToString("MM/yyyy"), preview);
            // The character count follows the preview, not the template with its placeholders.
            Assert.Equal("Liczba znaków: " + preview.Length, Control<Label>("lblLiczbaZnakow").Text);
        }

        [Fact]
        public void Eksport_XMLiCSV()
        {
            AddRow("601602603", "Jan Kowalski");
            // A row without a phone, which the XML export leaves out but the CSV export keeps.
            AddRow("", "Bez telefonu");
            string xml = Path.Combine(dir, "eksport.xml");
            UI.Run(() => Click("cmsMenuSave_XML_Click"), UI.File(xml));
            var kontakty = System.Xml.Linq.XDocument.Load(xml).Root.Elements("Kontakt").ToList();
            Assert.Single(kontakty);
            // The amount 12.5 is written with two decimals and a point.
            Assert.Equal("12.50", (string)kontakty[0].Element("Kwota"));
            // The folder of the last XML export is stored in the settings INI under XMLTransFldr.
            Assert.Equal(dir, INIFile.ReadValue("Settings", "XMLTransFldr", MyParams.SettingFile()));

            string csv = Path.Combine(dir, "eksport.csv");
            UI.Run(() => Click("cmsMenuSave_CSV_Click"), UI.File(csv));
            string[] lines = File.ReadAllLines(csv);
            // A header line plus both rows, including the one without a phone.
            Assert.Equal(3, lines.Length);
            Assert.Equal("Telefon;Nazwa (nazwisko i imię);Data;Faktura / tytuł;Kwota", lines[0]);
            Assert.StartsWith("601602603;Jan Kowalski;", lines[1]);
            Assert.StartsWith(";Bez telefonu;", lines[2]);
        }

        [Fact]
        public void UstawieniaAPI_ZapisWINIiZamianaLiter()
        {
            UI.Run(() => Click("cmsUstawienia_UstawieniaAPI_Click"), f =>
            {
                UI.Field<TextBox>(f, "tbToken").Text = "abcdefghijklmnopqrstuvwxyz";
                UI.Field<TextBox>(f, "tbSenderName").Text = "Firma";
                UI.Field<CheckBox>(f, "chkConvertToASCII").Checked = true;
                UI.Click(f, "Zapisz");
            });
            // Saving the API settings writes the token to the INI and updates the in-memory sender
            // name.
            Assert.Equal("abcdefghijklmnopqrstuvwxyz", INIFile.ReadValue("Settings", "Token", MyParams.SettingFile()));
            Assert.Equal("Firma", MyParams.SenderName);
            Control<TextBox>("tbSzablon").Text = "Zażółć <Nazwisko>";
            // With ASCII conversion on, "Zażółć" loses its diacritics in the preview, and
            // <Nazwisko> becomes the sample name.
            Assert.Equal("Zazolc Kowalski Jan", Control<TextBox>("tbPreview").Text);
        }

        [Fact]
        public void WyslijJedenSMS_DoSkrzynkiBramki()
        {
            // With no token the handler only shows a message about the token and opens no send
            // window.
            var texts = UI.Run(() => Click("cmsMenuSend_SendSingle_Click"), UI.Answer(DialogResult.OK));
            Assert.Contains("token", texts[0]);

            string outbox = Path.Combine(dir, "outbox.txt");
            // The gateway is directed by this variable to a file, which receives one tab-separated
            // line per sent message, as the assertion reads it.
            Environment.SetEnvironmentVariable("SMSAPI_OUTBOX", outbox);
            MyParams.TokenSMS = "abcdefghijklmnopqrstuvwxyz";
            texts = UI.Run(() => Click("cmsMenuSend_SendSingle_Click"), f =>
            {
                // "+48 601 602 603 4" has 12 digits, one more than the allowed 9 to 11, so sending
                // is refused and the window stays open for a second try.
                UI.Type(UI.Field<TextBox>(f, "tbPhone"), "+48 601 602 603 4");
                UI.Field<TextBox>(f, "tbMessage").Text = "Przypomnienie";
                UI.Click(f, "Wyślij");
            }, UI.Answer(DialogResult.OK), f =>
            {
                // The phone is cleared and retyped with 11 digits. The message text stays from the
                // first attempt.
                UI.Field<TextBox>(f, "tbPhone").Text = "";
                UI.Type(UI.Field<TextBox>(f, "tbPhone"), "+48601602603");
                UI.Field<TextBox>(f, "tbSender").Text = "Firma";
                UI.Click(f, "Wyślij");
            });
            Assert.Contains("od 9 do 11 cyfr", texts[1]);
            // The line holds the phone as digits only, then the sender and the message.
            Assert.Equal("48601602603\tFirma\tPrzypomnienie", File.ReadAllLines(outbox).Single());

            // bramka nieosiągalna: komunikat zamiast awarii okna
            Environment.SetEnvironmentVariable("SMSAPI_OUTBOX", Path.Combine(dir, "brak", "outbox.txt"));
            // The outbox now points into a folder that does not exist, so writing the message
            // fails.
            texts = UI.Run(() => Click("cmsMenuSend_SendSingle_Click"), f =>
            {
                UI.Type(UI.Field<TextBox>(f, "tbPhone"), "601602603");
                UI.Field<TextBox>(f, "tbMessage").Text = "Przypomnienie";
                UI.Click(f, "Wyślij");
            }, UI.Answer(DialogResult.OK));
            Assert.Contains("Błąd wysyłania", texts[1]);
        }

        [Fact]
        public void WysylkaMasowa_WDemoOdmowa()
        {
            AddRow("601602603", "Jan");
            // Mass sending is refused in demo mode even when the list has a contact to send to.
            var texts = UI.Run(() => Click("cmsMenuSend_SendMany_Click"), UI.Answer(DialogResult.OK));
            Assert.Contains("W wersji DEMO masowa wysyłka nie jest dostępna", texts[0]);
        }

        [Fact]
        public void MenedzerWtyczek_ListaWtyczekModulu()
        {
            DataTable files = null;
            UI.Run(() => Click("cmsUstawienia_PlugIns_Click"), f =>
            {
                // Reads the file list behind the grid's BindingSource, then closes the manager
                // from inside the handler so the run can return.
                files = (DataTable)((BindingSource)UI.Field<DataGridView>(f, "dgFileList").DataSource).DataSource;
                f.Close();
            });
            Assert.Equal("SMSPlugIn", files.Rows[0]["FileName"]);
        }

        [Fact]
        public void OProgramie_NazwaIFirma()
        {
            // The About window is closed with its OK button after its text is captured.
            var texts = UI.Run(() => Click("cmsUstawienia_OProgramie_Click"), f => UI.Click(f, "OK"));
            Assert.Contains("GN-Powiadomienia SMS", texts[0]);
            Assert.Contains("Example Soft", texts[0]);
        }

        [Fact]
        public void PomocZdalna_UruchamiaQuickassist()
        {
            string log = Path.Combine(dir, "qa.log");
            Environment.SetEnvironmentVariable("QUICKASSIST_LOG", log);
            // Puts a stub quickassist first on PATH, joined with ":" as on Unix, so the handler
            // starts the stub, which writes to the log named above.
            Environment.SetEnvironmentVariable("PATH", Path.Combine(UI.RepoDir, "stubs", "quickassist") + ":" + Environment.GetEnvironmentVariable("PATH"));
            Click("cmsUstawienia_SzybkaPomocZdalna_Click");
            // The stub runs in its own process, so the log is polled up to 50 times at 100 ms,
            // giving it five seconds to appear.
            for (int i = 0; i < 50 && !File.Exists(log); i++) Thread.Sleep(100);
            Assert.Contains("pomoc zdalną", File.ReadAllText(log));
        }
    }
}
