using lanroVio;
using SMSApi.Api;
using SMSApi.Api.Action;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Xml.Serialization;
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Threading;
using sellaVex;

namespace GN_PowiadomieniaSMS
{
    /// <summary>
    /// Main window. It holds the contact grid bound to dt, the template editor with a live preview,
    /// the CSV, XML, clipboard and plug-in imports, the exports, SMS sending, and the licence check
    /// that runs when the form is first shown.
    /// </summary>
    public class F_Main : Form
    {
        /// <summary>
        /// The column order Status, Telefon, Nazwa, Data, Faktura, Kwota is relied on. Clipboard
        /// and CSV import map source column n to table column n + 1, and the send loop writes the
        /// icon to grid cell 0.
        /// </summary>
        DataTable dt;
        /// <summary>
        /// Set only when the licence dialog is cancelled at start-up. It blocks bulk sending, while
        /// single sending stays available.
        /// </summary>
        bool demoVersion;
        /// <summary>
        /// Set only by typing in tbSzablon. Save, New and Open clear it, and it drives the
        /// unsaved-changes prompts.
        /// </summary>
        bool templateEdited;
        IClient client;
        LicRoczna licRoczna = new LicRoczna();
        /// <summary>
        /// Matches every non-digit, so Replace(..., "") keeps digits only. For example, "+48
        /// 601-601-601" becomes "48601601601".
        /// </summary>
        Regex numOnly = new Regex("[^0-9]");

        #region konstruktor i procedury niestandardowe
        /// <summary>
        /// The order matters: splash first, then the controls, then the table bound to dgMain, then
        /// the folders that depend on ModuleName.
        /// </summary>
        public F_Main()
        {
            // The splash is modal, so construction continues only after it closes.
            using (F_SplashScreen splash = new F_SplashScreen(GN_PowiadomieniaSMS.Properties.Resources.GN_splash))
            {
                splash.ShowDialog();
            }
            
            InitializeComponent();
            // Tag keeps the original caption. Later status texts are built from Tag plus a suffix,
            // so suffixes replace each other instead of piling up.
            lblInfo.Tag = lblInfo.Text;
            // Only the designer columns appear, bound by DataPropertyName. dgcSts has none, so its
            // icon comes from CellFormatting and from the send loop.
            dgMain.AutoGenerateColumns = false;
            dgcKwota.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            CreateTable();

            WindowState = FormWindowState.Maximized;

            //ustaw nazwę modułu z tytułu aplikacji
            object[] attributes = System.Reflection.Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(System.Reflection.AssemblyProductAttribute), false);
            // The product name, upper-cased, names the template and plug-in subfolders and must
            // match each plug-in's AppName.
            if (attributes.Length != 0)
                CommonInfo.ModuleName = ((System.Reflection.AssemblyProductAttribute)attributes[0]).Product.ToUpper().Trim();
            
            // Templates and plug-ins live under the executable's folder.
            MyParams.AppPath = Path.GetDirectoryName(Application.ExecutablePath);
            // The folder is created up front because the save dialog refuses any other folder.
            MyParams.TemplatePath = Path.Combine(MyParams.AppPath, "Szablony", CommonInfo.ModuleName); 
            if(!Directory.Exists(MyParams.TemplatePath))
                Directory.CreateDirectory(MyParams.TemplatePath);

            // Created here so that Directory.GetFiles in LoadPlugIns finds the folder instead of
            // throwing.
            MyParams.PlugInPath = Path.Combine(MyParams.AppPath, "Wtyczki", CommonInfo.ModuleName);
            if (!Directory.Exists(MyParams.PlugInPath))
                Directory.CreateDirectory(MyParams.PlugInPath);
        }

        /// <summary>
        /// Builds a fresh table and rebinds the grid, replacing any previous rows.
        /// </summary>
        private void CreateTable()
        {
            dt = new DataTable();
            // Status is the send state shown as an icon: 0 none, 1 wait, 2 transmit, 3 error, 4
            // sent. The send loop writes only 3 and 4.
            DataColumn dc = new DataColumn("Status", typeof(byte));
            dc.DefaultValue = 0;
            dt.Columns.Add(dc);
            dc = new DataColumn("Telefon", typeof(string));
            // 11 digits fits a two-digit country code plus a nine-digit number, as in the preview
            // sample "48601601601".
            dc.MaxLength = 11;
            dt.Columns.Add(dc);
            dc = new DataColumn("Nazwa", typeof(string));
            // The limits 11, 250 and 30 are repeated as literals in ReadFromXMLFile, so change
            // them together.
            dc.MaxLength = 250;
            dt.Columns.Add(dc);
            dc = new DataColumn("Data", typeof(DateTime));
            dt.Columns.Add(dc);
            dc = new DataColumn("Faktura", typeof(string));
            dc.MaxLength = 30;
            dt.Columns.Add(dc);
            dc = new DataColumn("Kwota", typeof(Decimal));
            dc.DefaultValue = 0;
            dt.Columns.Add(dc);

            dgMain.DataSource = dt;
        }

        private void PasteFromExcel()
        {
            // An empty clipboard, or one without text, skips the paste with no message.
            string txt = Clipboard.GetText();
            if (txt != string.Empty)
            {
                // Spreadsheet rows arrive as CRLF-separated text. Dropping "\n" and splitting on
                // "\r" with RemoveEmptyEntries yields one entry per row and no blank trailing row.
                // For example, "601\tJan\r\n602\tAnna\r\n" gives two rows.
                string[] rows = txt.Replace("\n", "").Split(new char[] { '\r' }, StringSplitOptions.RemoveEmptyEntries);
                if (rows.Length < 1)
                {
                    new Thread(new ParameterizedThreadStart(SplashInfoThread.DoWork)).Start("Brak danych w schowku");
                    return;
                }

                if (dt.Rows.Count > 0)
                {
                    // "Yes" clears the table and "No" appends the pasted rows.
                    if (MsgBox.Show("Czy skasować istniejące wiersze?", "Uwaga", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        dt.Clear();
                }

                DataRow newRow;
                string[] colData;
                DateTime pDate;
                decimal pDecimal;
                // Starts at 1 because column 0 is Status, so the first pasted column lands in
                // Telefon. It is reset to 1 after each row.
                int colIndex = 1;
                foreach (string row in rows)
                {
                    newRow = dt.NewRow();
                    // Cells within a row are tab-separated, as spreadsheets copy them.
                    colData = row.Split('\t');
                    // Any exception while filling or adding a row drops only that row, and the
                    // paste continues with the next one.
                    try
                    {
                        foreach (string data in colData)
                        {
                            // Pasted columns beyond the last table column are ignored rather than
                            // causing an error.
                            if (colIndex < dt.Columns.Count)
                            {
                                if (dt.Columns[colIndex].DataType.Equals(typeof(decimal)))
                                {
                                    // A value that does not parse leaves the column default: Kwota
                                    // stays 0 and Data stays DBNull.
                                    if (decimal.TryParse(data, out pDecimal))
                                        newRow[colIndex] = pDecimal;
                                }
                                else
                                    if (dt.Columns[colIndex].DataType.Equals(typeof(DateTime)))
                                    {
                                        if (DateTime.TryParse(data, out pDate))
                                            newRow[colIndex] = pDate;
                                    }
                                    else
                                        if (dt.Columns[colIndex].DataType.Equals(typeof(string)))
                                            newRow[colIndex] = data.Left(dt.Columns[colIndex].MaxLength);
                                        else
                                            newRow[colIndex] = data;
                            }

                            colIndex++;
                        }

                        dt.Rows.Add(newRow);
                    }
                    catch { }

                    colIndex = 1;
                }
            }
        }

        private void SaveTemplate()
        {
            // An empty template is not saved and no dialog opens.
            if (tbSzablon.TextLength > 0)
            {
                using (SaveFileDialog dlg = new SaveFileDialog())
                {
                    dlg.DefaultExt = "sms";
                    dlg.Title = "Zapisz plik szablonu SMS jako..";
                    dlg.InitialDirectory = MyParams.TemplatePath;
                    // Without a current template file, "Szablon.sms" is offered as the file name.
                    dlg.FileName = MyParams.CurrTemplateFile == string.Empty ? "Szablon.sms" : Path.GetFileName(MyParams.CurrTemplateFile);
                    dlg.Filter = "Szablony SMS|*.SMS";
                    // The FileOk check keeps the dialog open until a file in TemplatePath is
                    // chosen.
                    dlg.FileOk += new CancelEventHandler(dlg_FileOk);

                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        try
                        {
                            File.WriteAllText(dlg.FileName, tbSzablon.Text);
                            // The current file, the label and the edited flag change only after
                            // the write succeeds.
                            MyParams.CurrTemplateFile = dlg.FileName;
                            lblInfo.Text = lblInfo.Tag + " - Szablon " + Path.GetFileName(dlg.FileName);
                            templateEdited = false;
                        }
                        catch (Exception ex) { MsgBox.Show("Błąd: " + ex.Message); }
                    }
                }
            }
        }

        /// <summary>
        /// Runs at load and again after the settings dialog. Each run rereads the settings file
        /// and, when the remembered template exists, reloads it into the editor, replacing the
        /// editor's text.
        /// </summary>
        private void SetupParams()
        {
            MyParams.TokenSMS = INIFile.ReadValue(MyParams.IniSection.Settings.ToString(), "Token", MyParams.SettingFile());
            if (string.IsNullOrEmpty(MyParams.TokenSMS))
                new Thread(new ParameterizedThreadStart(SplashInfoThread.DoWork)).Start("Ustaw token API w ustawieniach");

            // Only the exact value "Y" turns ASCII conversion on.
            MyParams.ConvertToASCII = INIFile.ReadValue(MyParams.IniSection.Settings.ToString(), "ConvertToASCII", MyParams.SettingFile()) == "Y";
            MyParams.SenderName = INIFile.ReadValue(MyParams.IniSection.Settings.ToString(), "SenderName", MyParams.SettingFile());
            MyParams.CurrTemplateFile = INIFile.ReadValue("UserParams", "CurrentTemplateFile", MyParams.SettingFile());
            // The template is read only if the remembered file still exists. Otherwise the label
            // reports that no template is loaded.
            if (!string.IsNullOrEmpty(MyParams.CurrTemplateFile) && File.Exists(MyParams.CurrTemplateFile))
            {
                // A read failure leaves the editor and the label as they were.
                try
                {
                    tbSzablon.Text = File.ReadAllText(MyParams.CurrTemplateFile);
                    lblInfo.Text = lblInfo.Tag + " - Nadawca: " +
                        (MyParams.SenderName == string.Empty ? "domyślny" : MyParams.SenderName) +
                        " - Szablon " + Path.GetFileName(MyParams.CurrTemplateFile);
                }
                catch { }
            }
            else
                lblInfo.Text = lblInfo.Tag + " - Nadawca: " +
                    (MyParams.SenderName == string.Empty ? "domyślny" : MyParams.SenderName) +
                    " - brak szablonu wysyłki";

            //podgląd wiadomości
            tbPreview.Text = MyParams.ConvertTemplateToText(tbSzablon.Text,
                                                            "48601601601",
                                                            "Kowalski Jan",
                                                            DateTime.Now.Date,
                                                            "FV/0001/" + DateTime.Now.ToString("MM/yyyy"),
                                                            1234.56m);
            // The count is of the preview filled with sample data, so a real message's length
            // varies with each contact's values.
            lblLiczbaZnakow.Text = string.Format("Liczba znaków: {0}", tbPreview.TextLength);
        }
        #endregion

        #region wtyczki
        /// <summary>
        /// Loads contacts from an XMLListaTelefonow file into dt and asks whether to append when
        /// the table already has rows. Used by the XML import and by plug-ins.
        /// </summary>
        private void ReadFromXMLFile(string pathToXMLFile)
        {
            try
            {
                XMLListaTelefonow importDekretow = new XMLListaTelefonow();
                XmlSerializer deserializer = new XmlSerializer(typeof(XMLListaTelefonow));
                // FileMode.Open throws for a missing file. The error ends in the catch below and
                // nothing is added.
                using (FileStream stream = new FileStream(pathToXMLFile, FileMode.Open))
                    importDekretow = (XMLListaTelefonow)deserializer.Deserialize(System.Xml.XmlReader.Create(stream));

                // An empty or missing contact list leaves the table unchanged.
                if (importDekretow.ListaKontaktow == null || importDekretow.ListaKontaktow.Count == 0)
                {
                    MsgBox.Show("W podanym pkiku nie ma kontaktów");
                    return;
                }

                if (dt.Rows.Count > 0)
                {
                    // "No" clears the table and "Yes" appends. This is the opposite of the paste
                    // prompt, where "Yes" clears.
                    if (MsgBox.Show("Czy dopisać do aktualnej listy kontaktów/telefonów", "Uwaga",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                        dt.Rows.Clear();
                }

                DataRow drNew;
                for (int i = 0; i < importDekretow.ListaKontaktow.Count; i++)
                    if (!string.IsNullOrEmpty(importDekretow.ListaKontaktow[i].Telefon))
                    {
                        drNew = dt.NewRow();
                        // The phone is stored as digits only, cut to 11, and contacts without a
                        // phone are skipped.
                        drNew["Telefon"] = numOnly.Replace(importDekretow.ListaKontaktow[i].Telefon.Trim(), "").Left(11);
                        drNew["Nazwa"] = importDekretow.ListaKontaktow[i].Nazwa.Left(250);
                        drNew["Faktura"] = importDekretow.ListaKontaktow[i].Faktura.Left(30);
                        // Without a date, Data stays DBNull.
                        if (importDekretow.ListaKontaktow[i].Data.HasValue)
                            drNew["Data"] = importDekretow.ListaKontaktow[i].Data;
                        drNew["Kwota"] = importDekretow.ListaKontaktow[i].Kwota;
                        dt.Rows.Add(drNew);
                    }
            }
            catch (Exception ex)
            {
                // The inner message is added because XmlSerializer wraps XML parse errors in an
                // outer exception.
                MsgBox.Show("Błąd: " + ex.Message + (ex.InnerException != null ? "\n" + ex.InnerException.Message : string.Empty));
            }
        }

        /// <summary>
        /// Rebuilds the plug-in submenu from the DLLs in PlugInPath. It is called only from Load,
        /// so plug-ins added later appear after a restart.
        /// </summary>
        private void LoadPlugIns()
        {
            cmsMenu_ImportWtyczki.DropDownItems.Clear();
            ToolStripMenuItem mnuItem;

            string[] plugInFiles = Directory.GetFiles(MyParams.PlugInPath, "*.dll", SearchOption.TopDirectoryOnly);
            for (int i = 0; i < plugInFiles.Length; i++)
            {
                //załaduj moduł do pamięci (biblioteka natywna lub uszkodzona jest pomijana)
                System.Reflection.Assembly reflDLL;
                try
                {
                    // Loading from bytes leaves the DLL file unlocked, so it can be replaced or
                    // deleted while the program runs.
                    reflDLL = System.Reflection.Assembly.Load(File.ReadAllBytes(plugInFiles[i]));
                }
                catch (BadImageFormatException)
                {
                    // Only a damaged or non-.NET image is skipped here. Other exceptions leave
                    // LoadPlugIns.
                    continue;
                }
                //zdefiniuj zmienną pomocniczą dla zadań, które chcemy wykonać na cały klasa(NIE dotyczą konkretnej instancji)
                Type classInfoOnly = reflDLL.GetType("SMSPlugIn.PlugInInfo");

                if (classInfoOnly != null)
                {
                    //przypisz do zmiennej metodę znajdującą się w konkretnej instancji klasy PlugInInfo
                    System.Reflection.MethodInfo methInfo = classInfoOnly.GetMethod("AppName");
                    //sprawdź, czy klasa posiada taką metodę
                    if (methInfo == null)
                        continue;

                    //wywołaj metodę klasy PlugInInfo zdefiniowaną bezparametrowo, zwracającą string(w tym przypadku nazwę naszego programu)
                    object classInstance = Activator.CreateInstance(classInfoOnly);
                    // A plug-in whose AppName differs, ignoring case, from this module's name is
                    // not listed.
                    if (Convert.ToString(methInfo.Invoke(classInstance, null)).ToUpper() != CommonInfo.ModuleName.ToUpper())
                        continue;

                    // AppName, PlugInDescr and PlugInReg must be public parameterless instance
                    // methods, and PlugInInfo needs a public parameterless constructor. A missing
                    // method skips the DLL.
                    methInfo = classInfoOnly.GetMethod("PlugInDescr");
                    if (methInfo == null)
                        continue;
                    classInstance = Activator.CreateInstance(classInfoOnly);
                    string _menuText = Convert.ToString(methInfo.Invoke(classInstance, null));

                    methInfo = classInfoOnly.GetMethod("PlugInReg");
                    if (methInfo == null)
                        continue;
                    classInstance = Activator.CreateInstance(classInfoOnly);
                    string _regPath = Convert.ToString(methInfo.Invoke(classInstance, null));

                    mnuItem = new ToolStripMenuItem();
                    // The index keeps the item names unique.
                    mnuItem.Name = "cms" + Path.GetFileNameWithoutExtension(plugInFiles[i]) + i.ToString();
                    mnuItem.Text = _menuText;
                    // The menu item's Tag carries the DLL path, which the click handler reads back
                    // to load the plug-in again.
                    mnuItem.Tag = plugInFiles[i];
                    mnuItem.Click += new EventHandler(cms_ExecutePlugIn_Click);
                    cmsMenu_ImportWtyczki.DropDownItems.Add(mnuItem);
                }
            }
        }
        #endregion

        #region zdarzenia formy i kontrolek

        private void cms_ExecutePlugIn_Click(object sender, EventArgs e)
        {
            // A missing Tag becomes an empty path, which fails File.Exists and shows the message.
            string _plugIn = (sender as ToolStripMenuItem).Tag as string ?? string.Empty;
            if (!File.Exists(_plugIn))
            {
                MsgBox.Show("Brak dostępu do tej wtyczki");
                return;
            }

            try
            {
                // The DLL is loaded again from bytes on every click, and its
                // SMSPlugIn.F_ImportDanych type must derive from Form.
                Type masterXMLType = System.Reflection.Assembly.Load(File.ReadAllBytes(_plugIn)).GetType("SMSPlugIn.F_ImportDanych");

                if (masterXMLType == null)
                {
                    MsgBox.Show("Wtyczka nie zawiera metody do importu danych");
                    return;
                }

                // The plug-in's import form is built with its own DLL path as the only constructor
                // argument.
                Form formMasterType = (Form)Activator.CreateInstance(masterXMLType, new object[] { _plugIn });

                if (formMasterType.ShowDialog() == DialogResult.OK)
                {
                    // GetPathToXML is called on the closed form, so the plug-in must keep the path
                    // after its dialog closes.
                    System.Reflection.MethodInfo methInfo = masterXMLType.GetMethod("GetPathToXML");
                    //sprawdź, czy klasa posiada taką metodę
                    if (methInfo == null)
                        throw new Exception("Brak metody zwracania plików XML w bibliotece.");

                    // A null or empty path from the plug-in counts as a failed export, and nothing
                    // is imported.
                    string pathToXML = (methInfo.Invoke(formMasterType, null) as string ?? string.Empty);
                    if (pathToXML.Length > 0)
                        ReadFromXMLFile(pathToXML);
                    else 
                    {
                        MsgBox.Show("Wystąpił problem z generacją pliku XML Dekretów", "Uwaga");
                        btnSave.Enabled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                MsgBox.Show("Błąd: " + ex.Message);
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void F_Main_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Closing the main window ends the whole application, including any other open forms.
            Application.Exit();
        }

        private void cmsMenu_ImportCSV_Click(object sender, EventArgs e)
        {
            // Clearing happens before the import dialog opens, so answering "No" appends the
            // imported rows to the table.
            if (dt.Rows.Count > 0)
                if (MsgBox.Show("Tabela zawiera już listę, czy skasować przed dopisaniem nowych?", "Uwaga", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    dt.Rows.Clear();

            // ref passes this form's table, so imported rows go straight into the grid's source.
            using (F_ImportCSV dlg = new F_ImportCSV(ref dt))
                dlg.ShowDialog();
        }

        private void cmsMenu_PasteFromExcel_Click(object sender, EventArgs e)
        {
            PasteFromExcel();
        }

        //ikona statusu wysyłki
        private void dgMain_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Only status-column cells get an icon. A row without a Status column is left
            // unformatted through the caught exception.
            if (e.RowIndex > -1 && e.ColumnIndex == dgMain.Columns["dgcSts"].Index)
            {
                try
                {
                    if (dgMain.Rows[e.RowIndex].DataBoundItem != null)
                        switch (Convert.ToInt32(((DataRowView)dgMain.Rows[e.RowIndex].DataBoundItem)["Status"]))
                        {
                            case 1: e.Value = imgList.Images["Wait"]; break;
                            case 2: e.Value = imgList.Images["Transmit"]; break;
                            case 3: e.Value = imgList.Images["Error"]; break;
                            case 4: e.Value = imgList.Images["OK"]; break;
                            default: e.Value = imgList.Images["Empty"]; break;
                        }
                    else
                        e.Value = imgList.Images["Empty"];
                }
                catch (IndexOutOfRangeException) { }
            }
        }

        private void tbSzablon_TextChanged(object sender, EventArgs e)
        {
            // Only typing in the focused box marks the template as edited. Loading a file or
            // clearing it in code does not.
            if (tbSzablon.Focused)
                templateEdited = true;

            // The preview is rebuilt on every change with the same sample values as in
            // SetupParams.
            tbPreview.Text = MyParams.ConvertTemplateToText(tbSzablon.Text,
                                                            "48601601601",
                                                            "Kowalski Jan",
                                                            DateTime.Now.Date,
                                                            "FV/0001/" + DateTime.Now.ToString("MM/yyyy"),
                                                            1234.56m);
            lblLiczbaZnakow.Text = string.Format("Liczba znaków: {0}", tbPreview.TextLength);
        }

        /// <summary>
        /// Attached to the template save dialog. The folder test is plain string equality, so only
        /// the exact TemplatePath text passes, in the same case.
        /// </summary>
        private void dlg_FileOk(object sender, CancelEventArgs e)
        {
            // Templates may be saved only directly in TemplatePath. Cancelling FileOk keeps the
            // dialog open.
            if (Path.GetDirectoryName((sender as SaveFileDialog).FileName) != MyParams.TemplatePath)
            {
                MsgBox.Show("Nie możesz zmieniać folderu zapisu. Dozwolony " + MyParams.TemplatePath);
                e.Cancel = true;
            }
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            // "Yes" discards the unsaved edits.
            if (templateEdited && MsgBox.Show("Nie zapisano zmian w bieżącym szablonie, czy mimo to utworzyć nowy?", "Uwaga", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                return;

            tbSzablon.Text = string.Empty;
            templateEdited = false;
            MyParams.CurrTemplateFile = string.Empty;
            lblInfo.Text = lblInfo.Tag + " - brak szablonu wysyłki";
        }

        private void btnFileOpen_Click(object sender, EventArgs e)
        {
            if (templateEdited && MsgBox.Show("Nie zapisano zmian w bieżącym szablonie, czy mimo to załadować nowy?", "Uwaga", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                return;

            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.DefaultExt = "sms";
                dlg.Title = "Wskaż plik szablonu SMS";
                dlg.InitialDirectory = MyParams.TemplatePath;
                dlg.Multiselect = false;
                dlg.Filter = "Szablony SMS|*.SMS";

                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    MyParams.CurrTemplateFile = dlg.FileName;
                    try
                    {
                        tbSzablon.Text = File.ReadAllText(dlg.FileName);
                        lblInfo.Text = lblInfo.Tag + " - Szablon " + Path.GetFileName(dlg.FileName);
                    }
                    catch (Exception ex) { MsgBox.Show("Błąd: " + ex.Message); }
                    // Reset even when reading fails, so a failed load does not trigger a save
                    // prompt.
                    templateEdited = false;
                }
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            SaveTemplate();
        }

        //Wstaw pole tabeli do tekstu szablonu
        private void cmsPola_Item_Click(object sender, EventArgs e)
        {
            // Inserts the item's Tag at the caret as a placeholder, for example "<Kwota>". The
            // Tags Telefon, Nazwisko, Data, Faktura and Kwota must match the names that
            // ConvertTemplateToText replaces.
            tbSzablon.Paste(string.Format("<{0}>", (sender as ToolStripMenuItem).Tag as string ?? string.Empty));
        }

        //akceleratory klawiszowe
        private void F_Main_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview lets the form see keys before its controls do. Keys found in accelHash
            // are marked handled, so the focused control does not get them.
            e.Handled = false;
            AcceleratorKey key = new AcceleratorKey(e.KeyData);
            Accelerators accelResult = Accelerators.Unspecified;

            if (Parametry.accelHash.ContainsKey(key))
            {
                // Only Exit has an action here.
                accelResult = (Accelerators)Parametry.accelHash[e.KeyData];
                if (accelResult == Accelerators.Exit)
                    Close();

                e.Handled = true;
            }
        }

        private void cmsUstawienia_UstawieniaAPI_Click(object sender, EventArgs e)
        {
            using (F_Ustawienia dlg = new F_Ustawienia())
            {
                dlg.ShowDialog();
                // Rereads the token, sender and template so the new settings apply without a
                // restart.
                SetupParams();
            }
        }

        //załaduj parametry i wtyczki przy starcie programu
        private void F_Main_Load(object sender, EventArgs e)
        {
            // Settings load first. The licence check runs later, in Shown.
            SetupParams();
            LoadPlugIns();
        }

        private void F_Main_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Declining, or cancelling the save dialog, still closes the form and drops the edits.
            if (templateEdited && MsgBox.Show("Nie zapisano, szablonu, zapisać?", "Uwaga", MessageBoxButtons.YesNo) == DialogResult.Yes)
                SaveTemplate();

            // Written on every close, even when empty, so the next start loads whichever template
            // was current.
            INIFile.WriteValue("UserParams", "CurrentTemplateFile", MyParams.CurrTemplateFile, MyParams.SettingFile());
        }

        private void cmsMenuSend_SendMany_Click(object sender, EventArgs e)
        {
            if (demoVersion)
            {
                MsgBox.Show("W wersji DEMO masowa wysyłka nie jest dostępna");
                return;
            }

            // A token shorter than 20 characters is treated as unset before any client is created.
            if (string.IsNullOrEmpty(MyParams.TokenSMS) || MyParams.TokenSMS.Length < 20)
            {
                MsgBox.Show("Błędny lub nie ustawiony token, sprawdź w ustawieniach API");
                return;
            }

            if (tbSzablon.TextLength == 0)
            {
                MsgBox.Show("Nie wybrano szablonu");
                return;
            }

            // The form stays disabled for the whole synchronous send loop so the list and template
            // cannot change mid-run.
            Enabled = false;
            // A new OAuth client is built from the current token on every run.
            client = new ClientOAuth(MyParams.TokenSMS);
            var api = new SMSFactory(client);
            DataRowView drv;
            string phone;
            string txtInfo;
            F_ProgressForm pbProgress = new F_ProgressForm();
            pbProgress.MinProgressValue = 0;
            // The maximum counts every grid row, including rows with no bound item, because
            // StepProgress runs once per grid row.
            pbProgress.MaxProgressValue = dgMain.Rows.Count ;
            pbProgress.InfoMsg = "Trwa wysyłanie...";
            // Rows are sent in grid display order, with one blocking request each on the UI
            // thread.
            for (int i = 0; i < dgMain.Rows.Count; i++)
            {
                if (dgMain.Rows[i].DataBoundItem != null)
                {
                    drv = (DataRowView)dgMain.Rows[i].DataBoundItem;
                    // Keeps digits only, so "+48 601-601-601" is sent as "48601601601".
                    phone = numOnly.Replace(drv["Telefon"] as string ?? string.Empty, "");
                    pbProgress.StepMsg = "na telefon " + phone;

                    // After stripping non-digits, numbers shorter than 9 digits are not sent and
                    // are marked as an error (Status 3).
                    if (phone.Length >= 9)
                        try
                        {
                            // A missing Data defaults to today and a missing Kwota defaults to 0,
                            // so every placeholder gets a value.
                            txtInfo = MyParams.ConvertTemplateToText(tbSzablon.Text, 
                                phone, 
                                drv["Nazwa"] as string ?? string.Empty, 
                                drv["Data"] == DBNull.Value ? DateTime.Now.Date : (DateTime)drv["Data"], 
                                drv["Faktura"] as string ?? string.Empty, 
                                drv["Kwota"] == DBNull.Value ? 0 : (decimal)drv["Kwota"]);
                            // Any exception from filling the template or sending marks the row as
                            // an error (Status 3), and the loop goes on with the next row.
                            api.ActionSend()
                                .SetPartner("YOUR_PARTNER_ID")
                                .SetText(txtInfo)
                                .SetTo(phone)
                                .SetSender(MyParams.SenderName)
                                .Execute();

                            // BeginEdit/EndEdit commit the status into the DataTable, so it
                            // survives export and grid refresh.
                            drv.BeginEdit();
                            drv["Status"] = 4;
                            drv.EndEdit();

                            // Cell 0 is dgcSts, and setting it shows the result at once.
                            dgMain.Rows[i].Cells[0].Value = imgList.Images["OK"];
                        }
                        catch
                        {
                            drv.BeginEdit();
                            drv["Status"] = 3;
                            drv.EndEdit();

                            dgMain.Rows[i].Cells[0].Value = imgList.Images["Error"];
                        }
                    else
                    {
                        drv.BeginEdit();
                        drv["Status"] = 3;
                        drv.EndEdit();

                        dgMain.Rows[i].Cells[0].Value = imgList.Images["Error"];
                    }
                }

                pbProgress.StepProgress();
            }

            pbProgress.Close();
            Enabled = true;
        }

        private void cmsMenuSend_SendSingle_Click(object sender, EventArgs e)
        {
            // Unlike bulk sending, this path is open in demo mode, and only the token is checked.
            if (string.IsNullOrEmpty(MyParams.TokenSMS) || MyParams.TokenSMS.Length < 20)
            {
                MsgBox.Show("Błędny lub nie ustawiony token, sprawdź w ustawieniach API");
                return;
            }

            using (F_SendSMS dlg = new F_SendSMS())
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    client = new ClientOAuth(MyParams.TokenSMS);

                    try
                    {
                        new SMSFactory(client)
                            .ActionSend()
                            .SetPartner("YOUR_PARTNER_ID")
                            .SetText(dlg.Messsage)
                            .SetTo(dlg.Phone)
                            .SetSender(dlg.Sender)
                            .Execute();
                    }
                    catch (Exception ex)
                    {
                        MsgBox.Show("Błąd wysyłania: " + ex.Message);
                    }
                }
        }

        private void btnPolaTabeli_MouseEnter(object sender, EventArgs e)
        {
            // Opens the field menu on hover, without a click.
            btnPolaTabeli.ShowDropDownMenu();
        }

        private void F_Main_Shown(object sender, EventArgs e)
        {
            // Runs once, after the form is visible, so the licence dialogs appear over the main
            // window.
            string nrLic = INIFile.ReadValue(MyParams.IniSection.Rejestracja.ToString(), "Numer", MyParams.SettingFile());
            // Keeps asking for a licence until DecodeLic accepts the number read back from the
            // settings file. Cancel switches to demo mode instead.
            while (!licRoczna.DecodeLic(nrLic))
            {
                // The dialog gets the settings file path, and the loop rereads the number from
                // that file, so the dialog must store an accepted number there.
                using (F_Licencja lic = new F_Licencja(MyParams.SettingFile()))
                    if (lic.ShowDialog() == DialogResult.Cancel)
                    {
                        // Demo mode leaves the status labels at their designer defaults.
                        demoVersion = true;
                        MsgBox.Show("Brak licencji. Wersja demonstracyjna. Obsługuje jedynie wysyłanie jednego SMS-a");
                        break;
                    }

                nrLic = INIFile.ReadValue(MyParams.IniSection.Rejestracja.ToString(), "Numer", MyParams.SettingFile());
            }

            if (!demoVersion)
            {
                try
                {
                    // Rok holds a yyyyMMdd value, and the licence expires one year after that
                    // date. A parse failure jumps to the empty catch and leaves the status labels
                    // at their designer defaults.
                    DateTime dateXpr = DateTime.ParseExact(licRoczna.Rok.ToString(), "yyyyMMdd", CultureInfo.InvariantCulture).AddYears(1);
                    // The renewal warning appears only during the last 15 days before expiry, not
                    // after it.
                    if (DateTime.Now.AddDays(15d) > dateXpr && DateTime.Now < dateXpr)
                        new Thread(new ParameterizedThreadStart(SplashInfoThread.DoWork)).Start("Licencja wygaśnie w dniu " + dateXpr.ToString("d") + ", zakup wznowienie");

                    if (DateTime.Now >= dateXpr)
                    {
                        MsgBox.Show("Okres użytkowania licencji minął, wczytaj nową licencję", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        // Clearing the stored number forces DecodeLic to fail, so a new licence
                        // must be entered. Cancelling that dialog ends the application.
                        nrLic = string.Empty;
                        INIFile.WriteValue(MyParams.IniSection.Rejestracja.ToString(), "Numer", nrLic, MyParams.SettingFile());
                        while (!licRoczna.DecodeLic(nrLic))
                        {
                            using (F_Licencja lic = new F_Licencja(MyParams.SettingFile()))
                                if (lic.ShowDialog() == DialogResult.Cancel)
                                {
                                    // Ends the message loop of this thread. The return skips the
                                    // label updates.
                                    Application.ExitThread();
                                    return;
                                }

                            nrLic = INIFile.ReadValue(MyParams.IniSection.Rejestracja.ToString(), "Numer", MyParams.SettingFile());
                        }
                    }

                    // Reached only with a licence that DecodeLic accepted.
                    lblLicencjaNIP.Text = licRoczna.NIP;
                    lblWaznaDo.Text = dateXpr.ToString("d");
                    lblNrLicencji.Text = licRoczna.NumerLic;
                }
                catch { }
            }
        }

        private void cmsUstawienia_OProgramie_Click(object sender, EventArgs e)
        {
            using (F_About about = new F_About())
                about.ShowDialog();
        }

        //szybka pomoc zdalna
        private void cmsUstawienia_SzybkaPomocZdalna_Click(object sender, EventArgs e)
        {
            // UseShellExecute lets the shell locate quickassist.exe. A failure to start it is not
            // caught here.
            ProcessStartInfo psi = new ProcessStartInfo();
            psi.FileName = "quickassist.exe";
            psi.UseShellExecute = true;
            psi.CreateNoWindow = false;

            Process p = new Process();
            p.StartInfo = psi;
            p.Start();
        }

        private void cmsMenuSave_XML_Click(object sender, EventArgs e)
        {
            if (dt.Rows.Count == 0)
            {
                MsgBox.Show("Nie ma nic do wyeksportowania");
                return;
            }

            XMLListaTelefonow exportData = new XMLListaTelefonow();
            XMLKontakt kontakt;
            List<XMLKontakt> lista = new List<XMLKontakt>();
            // Walks the table in its own order, not in the grid's sort order.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Rows without a phone number are not exported.
                string tel = dt.Rows[i]["Telefon"] as string ?? string.Empty;
                if (!tel.Equals(string.Empty))
                {
                    kontakt = new XMLKontakt();
                    kontakt.Telefon = tel;
                    kontakt.Nazwa = dt.Rows[i]["Nazwa"] as string ?? string.Empty;
                    kontakt.Faktura = dt.Rows[i]["Faktura"] as string ?? string.Empty;
                    if (dt.Rows[i]["Data"] != DBNull.Value)
                        kontakt.Data = (DateTime)dt.Rows[i]["Data"];

                    if (dt.Rows[i]["Kwota"] != DBNull.Value)
                        kontakt.Kwota = (decimal)dt.Rows[i]["Kwota"];

                    lista.Add(kontakt);
                }
            }

            if(lista.Count == 0)
            {
                MsgBox.Show("Nie wyeksportowano żadnego kontaktu z telefonem");
                return;
            }
            
            exportData.ListaKontaktow = lista;
            using (SaveFileDialog sfd = new SaveFileDialog())
            {
                //folder z ostatniej operacji
                string defFolder = INIFile.ReadValue(MyParams.IniSection.Settings.ToString(), "XMLTransFldr", MyParams.SettingFile());
                // Falls back to the desktop when no folder has been stored yet.
                if (defFolder.Equals(string.Empty))
                    defFolder = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);

                sfd.InitialDirectory = defFolder;
                sfd.DefaultExt = "xml";
                // The default file name carries the current date, in the form
                // Wykaz_kontaktow_yyyyMMdd.
                sfd.FileName = string.Format("Wykaz_kontaktow_{0:yyyyMMdd}", DateTime.Now.Date);
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        using (StreamWriter file = new StreamWriter(sfd.FileName, false))
                        {
                            XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
                            // An empty prefix and namespace keep the default xmlns attributes out
                            // of the exported XML.
                            ns.Add(string.Empty, string.Empty);
                            XmlSerializer serializer = new XmlSerializer(typeof(XMLListaTelefonow));
                            serializer.Serialize(file, exportData, ns);
                            file.Flush();

                            // Remembers the folder last used for XML, which both import and export
                            // open first.
                            if (!defFolder.Equals(Path.GetDirectoryName(sfd.FileName)))
                                INIFile.WriteValue(MyParams.IniSection.Settings.ToString(), "XMLTransFldr", Path.GetDirectoryName(sfd.FileName), MyParams.SettingFile());
                        }
                    }
                    catch (Exception ex)
                    {
                        MsgBox.Show("Błąd: " + ex.Message);
                    }
                }
            }
        }

        private void cmsMenuSave_CSV_Click(object sender, EventArgs e)
        {
            // The CSV export is taken from the grid, not from dt.
            CommonInfo.ExtractDatagridToCSV(dgMain);
        }

        private void cmsMenu_ImportXML_Click(object sender, EventArgs e)
        {
            OpenFileDialog odf = new OpenFileDialog();
            odf.Filter = "Pliki XML|*.XML";
            odf.Multiselect = false;
            string defFolder = INIFile.ReadValue(MyParams.IniSection.Settings.ToString(), "XMLTransFldr", MyParams.SettingFile());
            if (defFolder.Equals(string.Empty))
                defFolder = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);

            odf.InitialDirectory = defFolder;

            if (odf.ShowDialog() == DialogResult.OK)
                ReadFromXMLFile(odf.FileName);
        }

        private void dgMain_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // The same editing control is reused across cells. Both handlers are detached first so
            // they do not stack or leak into other columns.
            e.Control.KeyPress -= new KeyPressEventHandler(dgcTelefon_KeyPress);
            e.Control.KeyPress -= new KeyPressEventHandler(dgcKwota_KeyPress);

            // Only the Telefon and Kwota text boxes get key filters. Other columns accept any
            // typed text.
            if (dgMain.CurrentCell.ColumnIndex == dgcTelefon.Index)
            {
                TextBox tb = e.Control as TextBox;
                if (tb != null)
                    tb.KeyPress += new KeyPressEventHandler(dgcTelefon_KeyPress);
            }
            else
                if(dgMain.CurrentCell.ColumnIndex == dgcKwota.Index)
                {
                    TextBox tb = e.Control as TextBox;
                    if (tb != null)
                        tb.KeyPress += new KeyPressEventHandler(dgcKwota_KeyPress);
                }
        }

        private void dgcTelefon_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Allows only control keys, such as Backspace, and digits.
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar)) //cyyfry i key "bksp"
            {
                e.Handled = true;
                return;
            }

            // Stops typing at the Telefon MaxLength of 11 characters; Backspace and typing over a
            // selection still work.
            if(!char.IsControl(e.KeyChar) && (sender as TextBox).TextLength - (sender as TextBox).SelectionLength >= dt.Columns["Telefon"].MaxLength)
                e.Handled = true;
        }

        private void dgcKwota_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Uses only the first character of the current culture's currency decimal separator.
            char key = Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencyDecimalSeparator[0];
            if (!(char.IsControl(e.KeyChar) || (char.IsDigit(e.KeyChar) | e.KeyChar == key))) //cyfry i key "bksp"
                e.Handled = true;
            
            // Allows only one decimal separator per value.
            if (e.KeyChar == key && (sender as TextBox).Text.IndexOf(key) > -1)
                e.Handled = true;

            // Caps typed input at 12 characters; Backspace and typing over a selection still work.
            if (!char.IsControl(e.KeyChar) && (sender as TextBox).TextLength - (sender as TextBox).SelectionLength >= 12)
                e.Handled = true;
        }

        private void cmsMenu_ImportWtyczki_Click(object sender, EventArgs e)
        {
            // The message appears only when no plug-in was listed. Otherwise the click just opens
            // the submenu.
            if (cmsMenu_ImportWtyczki.DropDownItems.Count == 0)
                MsgBox.Show("Nie zarejestrowano żadnych wtyczek do importu danych");
        }

        private void mnuMain_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
        }

        private void mnuMain_Exit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void cmsUstawienia_PlugIns_Click(object sender, EventArgs e)
        {
            try
            {
                // The plug-in manager is an optional DLL next to the executable. Without it, only
                // a message is shown.
                string pathToPlugIns = Path.Combine(MyParams.AppPath, "RENRONEX-PlugInMgr.dll");

                if (!File.Exists(pathToPlugIns))
                {
                    MsgBox.Show("Brak biblioteki " + Path.GetFileName(pathToPlugIns), "Uwaga");
                    return;
                }

                //załadowanie formy zarządania wtyczkami
                Type formPlugIns = System.Reflection.Assembly.Load(File.ReadAllBytes(pathToPlugIns)).GetType("TalnoNor.F_PlugInsNoDB");
                if (formPlugIns != null)
                    ((Form)Activator.CreateInstance(formPlugIns, new object[] { MyParams.PlugInPath, CommonInfo.ModuleName })).ShowDialog();
            }
            catch (Exception ex)
            {
                MsgBox.Show("Błąd: " + ex.Message);
            }
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F_Main));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.cmsPola = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmsPola_Telefon = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsPola_Nazwisko = new System.Windows.Forms.ToolStripMenuItem();
            this.cmPola_Data = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsPola_Faktura = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsPola_Kwota = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmsMenu_ImportCSV = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsMenu_ImportXML = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsMenu_PasteFromExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.cmsMenu_ImportWtyczki = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMain_Import = new System.Windows.Forms.ToolStripMenuItem();
            this.gbTop = new System.Windows.Forms.GroupBox();
            this.mnuMain = new System.Windows.Forms.MenuStrip();
            this.mnuMain_Save = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsMenuSave = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmsMenuSave_CSV = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsMenuSave_XML = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMain_Send = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsMenuSend = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmsMenuSend_SendSingle = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsMenuSend_SendMany = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMain_Exit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMain_Ustawienia = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsUstawienia = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmsUstawienia_UstawieniaAPI = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsUstawienia_PlugIns = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.cmsUstawienia_SzybkaPomocZdalna = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsUstawienia_OProgramie = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.lblLicencjaInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblLicencjaNIP = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblNrLicencjiInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblNrLicencji = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblWaznaDoInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblWaznaDo = new System.Windows.Forms.ToolStripStatusLabel();
            this.tabCtrl = new System.Windows.Forms.TabControl();
            this.tabPgListaNumerow = new System.Windows.Forms.TabPage();
            this.dgMain = new lanroVio.gnDataGridView();
            this.dgcSts = new System.Windows.Forms.DataGridViewImageColumn();
            this.dgcTelefon = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgcNazwiskoImie = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgcData = new GN_PowiadomieniaSMS.CalendarColumn();
            this.dgcFaktura = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgcKwota = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblInfo = new System.Windows.Forms.Label();
            this.tabPageSzablon = new System.Windows.Forms.TabPage();
            this.lblLiczbaZnakow = new System.Windows.Forms.Label();
            this.lblPreview = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnPolaTabeli = new lanroVio.DropDownButton();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnFileOpen = new System.Windows.Forms.Button();
            this.btnNew = new System.Windows.Forms.Button();
            this.lblSzablon = new System.Windows.Forms.Label();
            this.tbPreview = new norneVia.gnTextBox();
            this.tbSzablon = new norneVia.gnTextBox();
            this.imgList = new System.Windows.Forms.ImageList(this.components);
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.calendarColumn1 = new GN_PowiadomieniaSMS.CalendarColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cmsPola.SuspendLayout();
            this.cmsMenu.SuspendLayout();
            this.gbTop.SuspendLayout();
            this.mnuMain.SuspendLayout();
            this.cmsMenuSave.SuspendLayout();
            this.cmsMenuSend.SuspendLayout();
            this.cmsUstawienia.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.tabCtrl.SuspendLayout();
            this.tabPgListaNumerow.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgMain)).BeginInit();
            this.tabPageSzablon.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmsPola
            // 
            this.cmsPola.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmsPola_Telefon,
            this.cmsPola_Nazwisko,
            this.cmPola_Data,
            this.cmsPola_Faktura,
            this.cmsPola_Kwota});
            this.cmsPola.Name = "cmsMenu";
            this.cmsPola.Size = new System.Drawing.Size(125, 114);
            // 
            // cmsPola_Telefon
            // 
            this.cmsPola_Telefon.Name = "cmsPola_Telefon";
            this.cmsPola_Telefon.Size = new System.Drawing.Size(124, 22);
            this.cmsPola_Telefon.Tag = "Telefon";
            this.cmsPola_Telefon.Text = "Telefon";
            this.cmsPola_Telefon.Click += new System.EventHandler(this.cmsPola_Item_Click);
            // 
            // cmsPola_Nazwisko
            // 
            this.cmsPola_Nazwisko.Name = "cmsPola_Nazwisko";
            this.cmsPola_Nazwisko.Size = new System.Drawing.Size(124, 22);
            this.cmsPola_Nazwisko.Tag = "Nazwisko";
            this.cmsPola_Nazwisko.Text = "Nazwisko";
            this.cmsPola_Nazwisko.Click += new System.EventHandler(this.cmsPola_Item_Click);
            // 
            // cmPola_Data
            // 
            this.cmPola_Data.Name = "cmPola_Data";
            this.cmPola_Data.Size = new System.Drawing.Size(124, 22);
            this.cmPola_Data.Tag = "Data";
            this.cmPola_Data.Text = "Data";
            this.cmPola_Data.Click += new System.EventHandler(this.cmsPola_Item_Click);
            // 
            // cmsPola_Faktura
            // 
            this.cmsPola_Faktura.Name = "cmsPola_Faktura";
            this.cmsPola_Faktura.Size = new System.Drawing.Size(124, 22);
            this.cmsPola_Faktura.Tag = "Faktura";
            this.cmsPola_Faktura.Text = "Faktura";
            this.cmsPola_Faktura.Click += new System.EventHandler(this.cmsPola_Item_Click);
            // 
            // cmsPola_Kwota
            // 
            this.cmsPola_Kwota.Name = "cmsPola_Kwota";
            this.cmsPola_Kwota.Size = new System.Drawing.Size(124, 22);
            this.cmsPola_Kwota.Tag = "Kwota";
            this.cmsPola_Kwota.Text = "Kwota";
            this.cmsPola_Kwota.Click += new System.EventHandler(this.cmsPola_Item_Click);
            // 
            // cmsMenu
            // 
            this.cmsMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmsMenu_ImportCSV,
            this.cmsMenu_ImportXML,
            this.cmsMenu_PasteFromExcel,
            this.toolStripMenuItem1,
            this.cmsMenu_ImportWtyczki});
            this.cmsMenu.Name = "cmsMenu";
            this.cmsMenu.OwnerItem = this.mnuMain_Import;
            this.cmsMenu.Size = new System.Drawing.Size(214, 98);
            // 
            // cmsMenu_ImportCSV
            // 
            this.cmsMenu_ImportCSV.Name = "cmsMenu_ImportCSV";
            this.cmsMenu_ImportCSV.Size = new System.Drawing.Size(213, 22);
            this.cmsMenu_ImportCSV.Text = "Import w formacie CSV";
            this.cmsMenu_ImportCSV.Click += new System.EventHandler(this.cmsMenu_ImportCSV_Click);
            // 
            // cmsMenu_ImportXML
            // 
            this.cmsMenu_ImportXML.Name = "cmsMenu_ImportXML";
            this.cmsMenu_ImportXML.Size = new System.Drawing.Size(213, 22);
            this.cmsMenu_ImportXML.Text = "Import w formacie XML ";
            this.cmsMenu_ImportXML.Click += new System.EventHandler(this.cmsMenu_ImportXML_Click);
            // 
            // cmsMenu_PasteFromExcel
            // 
            this.cmsMenu_PasteFromExcel.Name = "cmsMenu_PasteFromExcel";
            this.cmsMenu_PasteFromExcel.Size = new System.Drawing.Size(213, 22);
            this.cmsMenu_PasteFromExcel.Text = "Wklej z arkusza ";
            this.cmsMenu_PasteFromExcel.Click += new System.EventHandler(this.cmsMenu_PasteFromExcel_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(210, 6);
            // 
            // cmsMenu_ImportWtyczki
            // 
            this.cmsMenu_ImportWtyczki.Name = "cmsMenu_ImportWtyczki";
            this.cmsMenu_ImportWtyczki.Size = new System.Drawing.Size(213, 22);
            this.cmsMenu_ImportWtyczki.Text = "Import za pomocą wtyczki";
            this.cmsMenu_ImportWtyczki.Click += new System.EventHandler(this.cmsMenu_ImportWtyczki_Click);
            // 
            // mnuMain_Import
            // 
            this.mnuMain_Import.DropDown = this.cmsMenu;
            this.mnuMain_Import.Image = ((System.Drawing.Image)(resources.GetObject("mnuMain_Import.Image")));
            this.mnuMain_Import.Name = "mnuMain_Import";
            this.mnuMain_Import.Size = new System.Drawing.Size(105, 42);
            this.mnuMain_Import.Text = "Import/nowy";
            this.mnuMain_Import.ToolTipText = "Załaduj/stwórz nowy";
            // 
            // gbTop
            // 
            this.gbTop.Controls.Add(this.mnuMain);
            this.gbTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbTop.Location = new System.Drawing.Point(3, 3);
            this.gbTop.Name = "gbTop";
            this.gbTop.Size = new System.Drawing.Size(794, 66);
            this.gbTop.TabIndex = 0;
            this.gbTop.TabStop = false;
            // 
            // mnuMain
            // 
            this.mnuMain.AutoSize = false;
            this.mnuMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mnuMain.GripStyle = System.Windows.Forms.ToolStripGripStyle.Visible;
            this.mnuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuMain_Import,
            this.mnuMain_Save,
            this.mnuMain_Send,
            this.mnuMain_Exit,
            this.mnuMain_Ustawienia});
            this.mnuMain.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.mnuMain.Location = new System.Drawing.Point(3, 17);
            this.mnuMain.Name = "mnuMain";
            this.mnuMain.Size = new System.Drawing.Size(788, 46);
            this.mnuMain.TabIndex = 5;
            this.mnuMain.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.mnuMain_ItemClicked);
            // 
            // mnuMain_Save
            // 
            this.mnuMain_Save.DropDown = this.cmsMenuSave;
            this.mnuMain_Save.Image = ((System.Drawing.Image)(resources.GetObject("mnuMain_Save.Image")));
            this.mnuMain_Save.Name = "mnuMain_Save";
            this.mnuMain_Save.Size = new System.Drawing.Size(68, 42);
            this.mnuMain_Save.Text = "Zapisz";
            // 
            // cmsMenuSave
            // 
            this.cmsMenuSave.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmsMenuSave_CSV,
            this.cmsMenuSave_XML});
            this.cmsMenuSave.Name = "cmsMenuSave";
            this.cmsMenuSave.OwnerItem = this.mnuMain_Save;
            this.cmsMenuSave.Size = new System.Drawing.Size(160, 48);
            // 
            // cmsMenuSave_CSV
            // 
            this.cmsMenuSave_CSV.Name = "cmsMenuSave_CSV";
            this.cmsMenuSave_CSV.Size = new System.Drawing.Size(159, 22);
            this.cmsMenuSave_CSV.Text = "Zapisz jako CSV";
            this.cmsMenuSave_CSV.Click += new System.EventHandler(this.cmsMenuSave_CSV_Click);
            // 
            // cmsMenuSave_XML
            // 
            this.cmsMenuSave_XML.Name = "cmsMenuSave_XML";
            this.cmsMenuSave_XML.Size = new System.Drawing.Size(159, 22);
            this.cmsMenuSave_XML.Text = "Zapisz jako XML";
            this.cmsMenuSave_XML.Click += new System.EventHandler(this.cmsMenuSave_XML_Click);
            // 
            // mnuMain_Send
            // 
            this.mnuMain_Send.DropDown = this.cmsMenuSend;
            this.mnuMain_Send.Image = ((System.Drawing.Image)(resources.GetObject("mnuMain_Send.Image")));
            this.mnuMain_Send.Name = "mnuMain_Send";
            this.mnuMain_Send.Size = new System.Drawing.Size(66, 42);
            this.mnuMain_Send.Text = "Wyślij";
            // 
            // cmsMenuSend
            // 
            this.cmsMenuSend.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmsMenuSend_SendSingle,
            this.cmsMenuSend_SendMany});
            this.cmsMenuSend.Name = "cmsMenuSend";
            this.cmsMenuSend.OwnerItem = this.mnuMain_Send;
            this.cmsMenuSend.Size = new System.Drawing.Size(285, 48);
            // 
            // cmsMenuSend_SendSingle
            // 
            this.cmsMenuSend_SendSingle.Name = "cmsMenuSend_SendSingle";
            this.cmsMenuSend_SendSingle.Size = new System.Drawing.Size(284, 22);
            this.cmsMenuSend_SendSingle.Text = "Wyślij dowolny SMS";
            this.cmsMenuSend_SendSingle.Click += new System.EventHandler(this.cmsMenuSend_SendSingle_Click);
            // 
            // cmsMenuSend_SendMany
            // 
            this.cmsMenuSend_SendMany.Name = "cmsMenuSend_SendMany";
            this.cmsMenuSend_SendMany.Size = new System.Drawing.Size(284, 22);
            this.cmsMenuSend_SendMany.Text = "Wyślij SMS na podstawie szablonu i listy";
            this.cmsMenuSend_SendMany.Click += new System.EventHandler(this.cmsMenuSend_SendMany_Click);
            // 
            // mnuMain_Exit
            // 
            this.mnuMain_Exit.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.mnuMain_Exit.AutoSize = false;
            this.mnuMain_Exit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.mnuMain_Exit.Image = ((System.Drawing.Image)(resources.GetObject("mnuMain_Exit.Image")));
            this.mnuMain_Exit.Name = "mnuMain_Exit";
            this.mnuMain_Exit.Size = new System.Drawing.Size(46, 46);
            this.mnuMain_Exit.Text = "Wyjdź";
            this.mnuMain_Exit.Click += new System.EventHandler(this.mnuMain_Exit_Click);
            // 
            // mnuMain_Ustawienia
            // 
            this.mnuMain_Ustawienia.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.mnuMain_Ustawienia.DropDown = this.cmsUstawienia;
            this.mnuMain_Ustawienia.Image = ((System.Drawing.Image)(resources.GetObject("mnuMain_Ustawienia.Image")));
            this.mnuMain_Ustawienia.Name = "mnuMain_Ustawienia";
            this.mnuMain_Ustawienia.Size = new System.Drawing.Size(92, 42);
            this.mnuMain_Ustawienia.Text = "Ustawienia";
            // 
            // cmsUstawienia
            // 
            this.cmsUstawienia.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmsUstawienia_UstawieniaAPI,
            this.cmsUstawienia_PlugIns,
            this.toolStripMenuItem2,
            this.cmsUstawienia_SzybkaPomocZdalna,
            this.cmsUstawienia_OProgramie});
            this.cmsUstawienia.Name = "cmsUstawienia";
            this.cmsUstawienia.OwnerItem = this.mnuMain_Ustawienia;
            this.cmsUstawienia.Size = new System.Drawing.Size(288, 98);
            // 
            // cmsUstawienia_UstawieniaAPI
            // 
            this.cmsUstawienia_UstawieniaAPI.Name = "cmsUstawienia_UstawieniaAPI";
            this.cmsUstawienia_UstawieniaAPI.Size = new System.Drawing.Size(287, 22);
            this.cmsUstawienia_UstawieniaAPI.Text = "Ustawienia API";
            this.cmsUstawienia_UstawieniaAPI.Click += new System.EventHandler(this.cmsUstawienia_UstawieniaAPI_Click);
            // 
            // cmsUstawienia_PlugIns
            // 
            this.cmsUstawienia_PlugIns.Name = "cmsUstawienia_PlugIns";
            this.cmsUstawienia_PlugIns.Size = new System.Drawing.Size(287, 22);
            this.cmsUstawienia_PlugIns.Text = "Zarządzanie wtyczkami";
            this.cmsUstawienia_PlugIns.Click += new System.EventHandler(this.cmsUstawienia_PlugIns_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(284, 6);
            // 
            // cmsUstawienia_SzybkaPomocZdalna
            // 
            this.cmsUstawienia_SzybkaPomocZdalna.Image = ((System.Drawing.Image)(resources.GetObject("cmsUstawienia_SzybkaPomocZdalna.Image")));
            this.cmsUstawienia_SzybkaPomocZdalna.Name = "cmsUstawienia_SzybkaPomocZdalna";
            this.cmsUstawienia_SzybkaPomocZdalna.Size = new System.Drawing.Size(287, 22);
            this.cmsUstawienia_SzybkaPomocZdalna.Text = "Szybka pomoc zdalna systemu Windows";
            this.cmsUstawienia_SzybkaPomocZdalna.Click += new System.EventHandler(this.cmsUstawienia_SzybkaPomocZdalna_Click);
            // 
            // cmsUstawienia_OProgramie
            // 
            this.cmsUstawienia_OProgramie.Name = "cmsUstawienia_OProgramie";
            this.cmsUstawienia_OProgramie.Size = new System.Drawing.Size(287, 22);
            this.cmsUstawienia_OProgramie.Text = "O programie";
            this.cmsUstawienia_OProgramie.Click += new System.EventHandler(this.cmsUstawienia_OProgramie_Click);
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblLicencjaInfo,
            this.lblLicencjaNIP,
            this.lblNrLicencjiInfo,
            this.lblNrLicencji,
            this.lblWaznaDoInfo,
            this.lblWaznaDo});
            this.statusStrip.Location = new System.Drawing.Point(3, 531);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(794, 22);
            this.statusStrip.TabIndex = 1;
            this.statusStrip.Text = "statusStrip1";
            // 
            // lblLicencjaInfo
            // 
            this.lblLicencjaInfo.Name = "lblLicencjaInfo";
            this.lblLicencjaInfo.Size = new System.Drawing.Size(75, 17);
            this.lblLicencjaInfo.Text = "Licencja dla: ";
            // 
            // lblLicencjaNIP
            // 
            this.lblLicencjaNIP.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.lblLicencjaNIP.Name = "lblLicencjaNIP";
            this.lblLicencjaNIP.Size = new System.Drawing.Size(159, 17);
            this.lblLicencjaNIP.Text = "podmiot niezarejestrowany";
            // 
            // lblNrLicencjiInfo
            // 
            this.lblNrLicencjiInfo.Name = "lblNrLicencjiInfo";
            this.lblNrLicencjiInfo.Size = new System.Drawing.Size(63, 17);
            this.lblNrLicencjiInfo.Text = "Nr licencji:";
            // 
            // lblNrLicencji
            // 
            this.lblNrLicencji.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.lblNrLicencji.Name = "lblNrLicencji";
            this.lblNrLicencji.Size = new System.Drawing.Size(51, 17);
            this.lblNrLicencji.Text = "D E M O";
            // 
            // lblWaznaDoInfo
            // 
            this.lblWaznaDoInfo.Name = "lblWaznaDoInfo";
            this.lblWaznaDoInfo.Size = new System.Drawing.Size(62, 17);
            this.lblWaznaDoInfo.Text = "Ważna do:";
            // 
            // lblWaznaDo
            // 
            this.lblWaznaDo.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.lblWaznaDo.Name = "lblWaznaDo";
            this.lblWaznaDo.Size = new System.Drawing.Size(26, 17);
            this.lblWaznaDo.Text = "n/d";
            // 
            // tabCtrl
            // 
            this.tabCtrl.Controls.Add(this.tabPgListaNumerow);
            this.tabCtrl.Controls.Add(this.tabPageSzablon);
            this.tabCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabCtrl.Location = new System.Drawing.Point(3, 69);
            this.tabCtrl.Name = "tabCtrl";
            this.tabCtrl.SelectedIndex = 0;
            this.tabCtrl.Size = new System.Drawing.Size(794, 462);
            this.tabCtrl.TabIndex = 2;
            // 
            // tabPgListaNumerow
            // 
            this.tabPgListaNumerow.Controls.Add(this.dgMain);
            this.tabPgListaNumerow.Controls.Add(this.lblInfo);
            this.tabPgListaNumerow.Location = new System.Drawing.Point(4, 24);
            this.tabPgListaNumerow.Name = "tabPgListaNumerow";
            this.tabPgListaNumerow.Padding = new System.Windows.Forms.Padding(3);
            this.tabPgListaNumerow.Size = new System.Drawing.Size(786, 434);
            this.tabPgListaNumerow.TabIndex = 0;
            this.tabPgListaNumerow.Text = "Lista numerów";
            this.tabPgListaNumerow.UseVisualStyleBackColor = true;
            // 
            // dgMain
            // 
            this.dgMain.BackgroundColor = System.Drawing.Color.White;
            this.dgMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgMain.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgcSts,
            this.dgcTelefon,
            this.dgcNazwiskoImie,
            this.dgcData,
            this.dgcFaktura,
            this.dgcKwota});
            this.dgMain.ContextMenuStrip = this.cmsMenu;
            this.dgMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgMain.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgMain.Location = new System.Drawing.Point(3, 26);
            this.dgMain.Name = "dgMain";
            this.dgMain.RowHeadersWidth = 20;
            this.dgMain.RowTemplate.Height = 25;
            this.dgMain.Size = new System.Drawing.Size(780, 405);
            this.dgMain.TabIndex = 1;
            this.dgMain.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgMain_CellFormatting);
            this.dgMain.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgMain_EditingControlShowing);
            // 
            // dgcSts
            // 
            this.dgcSts.HeaderText = "Sts";
            this.dgcSts.Name = "dgcSts";
            this.dgcSts.ReadOnly = true;
            this.dgcSts.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgcSts.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dgcSts.Width = 30;
            // 
            // dgcTelefon
            // 
            this.dgcTelefon.DataPropertyName = "Telefon";
            this.dgcTelefon.HeaderText = "Telefon";
            this.dgcTelefon.Name = "dgcTelefon";
            this.dgcTelefon.Width = 120;
            // 
            // dgcNazwiskoImie
            // 
            this.dgcNazwiskoImie.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dgcNazwiskoImie.DataPropertyName = "Nazwa";
            this.dgcNazwiskoImie.HeaderText = "Nazwa (nazwisko i imię)";
            this.dgcNazwiskoImie.MinimumWidth = 200;
            this.dgcNazwiskoImie.Name = "dgcNazwiskoImie";
            // 
            // dgcData
            // 
            this.dgcData.DataPropertyName = "Data";
            this.dgcData.HeaderText = "Data";
            this.dgcData.Name = "dgcData";
            this.dgcData.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dgcData.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // dgcFaktura
            // 
            this.dgcFaktura.DataPropertyName = "Faktura";
            this.dgcFaktura.HeaderText = "Faktura / tytuł";
            this.dgcFaktura.Name = "dgcFaktura";
            this.dgcFaktura.Width = 150;
            // 
            // dgcKwota
            // 
            this.dgcKwota.DataPropertyName = "Kwota";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.Format = "N2";
            this.dgcKwota.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgcKwota.HeaderText = "Kwota";
            this.dgcKwota.Name = "dgcKwota";
            // 
            // lblInfo
            // 
            this.lblInfo.BackColor = System.Drawing.SystemColors.Info;
            this.lblInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblInfo.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.lblInfo.Location = new System.Drawing.Point(3, 3);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(780, 23);
            this.lblInfo.TabIndex = 0;
            this.lblInfo.Text = "Pozycje do wysłania";
            this.lblInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tabPageSzablon
            // 
            this.tabPageSzablon.Controls.Add(this.lblLiczbaZnakow);
            this.tabPageSzablon.Controls.Add(this.lblPreview);
            this.tabPageSzablon.Controls.Add(this.panel1);
            this.tabPageSzablon.Controls.Add(this.lblSzablon);
            this.tabPageSzablon.Controls.Add(this.tbPreview);
            this.tabPageSzablon.Controls.Add(this.tbSzablon);
            this.tabPageSzablon.Location = new System.Drawing.Point(4, 24);
            this.tabPageSzablon.Name = "tabPageSzablon";
            this.tabPageSzablon.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSzablon.Size = new System.Drawing.Size(786, 434);
            this.tabPageSzablon.TabIndex = 1;
            this.tabPageSzablon.Text = "Szablon wiadomości";
            this.tabPageSzablon.UseVisualStyleBackColor = true;
            // 
            // lblLiczbaZnakow
            // 
            this.lblLiczbaZnakow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLiczbaZnakow.Location = new System.Drawing.Point(416, 186);
            this.lblLiczbaZnakow.Name = "lblLiczbaZnakow";
            this.lblLiczbaZnakow.Size = new System.Drawing.Size(354, 15);
            this.lblLiczbaZnakow.TabIndex = 8;
            this.lblLiczbaZnakow.Text = "Liczba znaków:";
            this.lblLiczbaZnakow.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblPreview
            // 
            this.lblPreview.AutoSize = true;
            this.lblPreview.Location = new System.Drawing.Point(18, 186);
            this.lblPreview.Name = "lblPreview";
            this.lblPreview.Size = new System.Drawing.Size(175, 15);
            this.lblPreview.TabIndex = 6;
            this.lblPreview.Text = "Podgląd szablonu wiadomości";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnPolaTabeli);
            this.panel1.Controls.Add(this.btnSave);
            this.panel1.Controls.Add(this.btnFileOpen);
            this.panel1.Controls.Add(this.btnNew);
            this.panel1.Location = new System.Drawing.Point(21, 29);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(749, 35);
            this.panel1.TabIndex = 5;
            // 
            // btnPolaTabeli
            // 
            this.btnPolaTabeli.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnPolaTabeli.Location = new System.Drawing.Point(105, 0);
            this.btnPolaTabeli.Menu = this.cmsPola;
            this.btnPolaTabeli.Name = "btnPolaTabeli";
            this.btnPolaTabeli.Size = new System.Drawing.Size(111, 35);
            this.btnPolaTabeli.TabIndex = 3;
            this.btnPolaTabeli.Text = "Pole z tabeli";
            this.btnPolaTabeli.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPolaTabeli.UseVisualStyleBackColor = true;
            this.btnPolaTabeli.MouseEnter += new System.EventHandler(this.btnPolaTabeli_MouseEnter);
            // 
            // btnSave
            // 
            this.btnSave.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.Location = new System.Drawing.Point(70, 0);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(35, 35);
            this.btnSave.TabIndex = 2;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnFileOpen
            // 
            this.btnFileOpen.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnFileOpen.Image = ((System.Drawing.Image)(resources.GetObject("btnFileOpen.Image")));
            this.btnFileOpen.Location = new System.Drawing.Point(35, 0);
            this.btnFileOpen.Name = "btnFileOpen";
            this.btnFileOpen.Size = new System.Drawing.Size(35, 35);
            this.btnFileOpen.TabIndex = 1;
            this.btnFileOpen.UseVisualStyleBackColor = true;
            this.btnFileOpen.Click += new System.EventHandler(this.btnFileOpen_Click);
            // 
            // btnNew
            // 
            this.btnNew.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnNew.Image = ((System.Drawing.Image)(resources.GetObject("btnNew.Image")));
            this.btnNew.Location = new System.Drawing.Point(0, 0);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(35, 35);
            this.btnNew.TabIndex = 0;
            this.btnNew.UseVisualStyleBackColor = true;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // lblSzablon
            // 
            this.lblSzablon.AutoSize = true;
            this.lblSzablon.Location = new System.Drawing.Point(17, 13);
            this.lblSzablon.Name = "lblSzablon";
            this.lblSzablon.Size = new System.Drawing.Size(165, 15);
            this.lblSzablon.TabIndex = 0;
            this.lblSzablon.Text = "Edycja szablonu wiadomości";
            // 
            // tbPreview
            // 
            this.tbPreview.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbPreview.AutoSelectText = false;
            this.tbPreview.BackColor = System.Drawing.SystemColors.Control;
            this.tbPreview.FocusedBackColor = System.Drawing.Color.LemonChiffon;
            this.tbPreview.FocusedForeColor = System.Drawing.Color.Black;
            this.tbPreview.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbPreview.Hint = null;
            this.tbPreview.HintForeColor = System.Drawing.Color.Gray;
            this.tbPreview.Location = new System.Drawing.Point(21, 204);
            this.tbPreview.Multiline = true;
            this.tbPreview.Name = "tbPreview";
            this.tbPreview.ReadOnly = true;
            this.tbPreview.Size = new System.Drawing.Size(749, 102);
            this.tbPreview.TabIndex = 7;
            // 
            // tbSzablon
            // 
            this.tbSzablon.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbSzablon.AutoSelectText = false;
            this.tbSzablon.FocusedBackColor = System.Drawing.Color.LemonChiffon;
            this.tbSzablon.FocusedForeColor = System.Drawing.Color.Black;
            this.tbSzablon.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbSzablon.Hint = null;
            this.tbSzablon.HintForeColor = System.Drawing.Color.Gray;
            this.tbSzablon.Location = new System.Drawing.Point(21, 70);
            this.tbSzablon.Multiline = true;
            this.tbSzablon.Name = "tbSzablon";
            this.tbSzablon.Size = new System.Drawing.Size(749, 102);
            this.tbSzablon.TabIndex = 1;
            this.tbSzablon.TextChanged += new System.EventHandler(this.tbSzablon_TextChanged);
            // 
            // imgList
            // 
            this.imgList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgList.ImageStream")));
            this.imgList.TransparentColor = System.Drawing.Color.Transparent;
            this.imgList.Images.SetKeyName(0, "Empty");
            this.imgList.Images.SetKeyName(1, "Wait");
            this.imgList.Images.SetKeyName(2, "Transmit");
            this.imgList.Images.SetKeyName(3, "Error");
            this.imgList.Images.SetKeyName(4, "Ok");
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.DataPropertyName = "Telefon";
            this.dataGridViewTextBoxColumn1.HeaderText = "Telefon";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.Width = 120;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn2.DataPropertyName = "Nazwa";
            this.dataGridViewTextBoxColumn2.HeaderText = "Nazwa (nazwisko i imię)";
            this.dataGridViewTextBoxColumn2.MinimumWidth = 200;
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            // 
            // calendarColumn1
            // 
            this.calendarColumn1.DataPropertyName = "Data";
            this.calendarColumn1.HeaderText = "Data";
            this.calendarColumn1.Name = "calendarColumn1";
            this.calendarColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.calendarColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.calendarColumn1.Width = 80;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.DataPropertyName = "Faktura";
            this.dataGridViewTextBoxColumn3.HeaderText = "Faktura / tytuł";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.Width = 150;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.DataPropertyName = "Kwota";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.Format = "N2";
            this.dataGridViewTextBoxColumn4.DefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewTextBoxColumn4.HeaderText = "Kwota";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            // 
            // F_Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 556);
            this.Controls.Add(this.tabCtrl);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.gbTop);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MainMenuStrip = this.mnuMain;
            this.Name = "F_Main";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Powiadomienia SMS";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.F_Main_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.F_Main_FormClosed);
            this.Load += new System.EventHandler(this.F_Main_Load);
            this.Shown += new System.EventHandler(this.F_Main_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.F_Main_KeyDown);
            this.cmsPola.ResumeLayout(false);
            this.cmsMenu.ResumeLayout(false);
            this.gbTop.ResumeLayout(false);
            this.mnuMain.ResumeLayout(false);
            this.mnuMain.PerformLayout();
            this.cmsMenuSave.ResumeLayout(false);
            this.cmsMenuSend.ResumeLayout(false);
            this.cmsUstawienia.ResumeLayout(false);
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.tabCtrl.ResumeLayout(false);
            this.tabPgListaNumerow.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgMain)).EndInit();
            this.tabPageSzablon.ResumeLayout(false);
            this.tabPageSzablon.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox gbTop;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.TabControl tabCtrl;
        private System.Windows.Forms.TabPage tabPgListaNumerow;
        private System.Windows.Forms.Label lblInfo;
        private System.Windows.Forms.TabPage tabPageSzablon;
        private lanroVio.gnDataGridView dgMain;
        private norneVia.gnTextBox tbSzablon;
        private System.Windows.Forms.Label lblSzablon;
        private System.Windows.Forms.ContextMenuStrip cmsUstawienia;
        private System.Windows.Forms.ToolStripMenuItem cmsUstawienia_UstawieniaAPI;
        private System.Windows.Forms.ContextMenuStrip cmsMenu;
        private System.Windows.Forms.ToolStripMenuItem cmsMenu_ImportCSV;
        private System.Windows.Forms.ToolStripMenuItem cmsMenu_PasteFromExcel;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem cmsMenu_ImportWtyczki;
        private System.Windows.Forms.ImageList imgList;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnFileOpen;
        private System.Windows.Forms.Button btnNew;
        private System.Windows.Forms.ContextMenuStrip cmsPola;
        private System.Windows.Forms.ToolStripMenuItem cmsPola_Telefon;
        private System.Windows.Forms.ToolStripMenuItem cmsPola_Nazwisko;
        private System.Windows.Forms.ToolStripMenuItem cmPola_Data;
        private System.Windows.Forms.ToolStripMenuItem cmsPola_Faktura;
        private System.Windows.Forms.ToolStripMenuItem cmsPola_Kwota;
        private norneVia.gnTextBox tbPreview;
        private System.Windows.Forms.Label lblPreview;
        private System.Windows.Forms.Label lblLiczbaZnakow;
        private System.Windows.Forms.ContextMenuStrip cmsMenuSend;
        private System.Windows.Forms.ToolStripMenuItem cmsMenuSend_SendSingle;
        private System.Windows.Forms.ToolStripMenuItem cmsMenuSend_SendMany;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem cmsUstawienia_OProgramie;
        private lanroVio.DropDownButton btnPolaTabeli;
        private System.Windows.Forms.ToolStripMenuItem cmsUstawienia_SzybkaPomocZdalna;
        private System.Windows.Forms.ContextMenuStrip cmsMenuSave;
        private System.Windows.Forms.ToolStripMenuItem cmsMenuSave_CSV;
        private System.Windows.Forms.ToolStripMenuItem cmsMenuSave_XML;
        private System.Windows.Forms.ToolStripMenuItem cmsMenu_ImportXML;
        private System.Windows.Forms.DataGridViewImageColumn dgcSts;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgcTelefon;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgcNazwiskoImie;
        private CalendarColumn dgcData;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgcFaktura;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgcKwota;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private CalendarColumn calendarColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.MenuStrip mnuMain;
        private System.Windows.Forms.ToolStripMenuItem mnuMain_Import;
        private System.Windows.Forms.ToolStripMenuItem mnuMain_Save;
        private System.Windows.Forms.ToolStripMenuItem mnuMain_Send;
        private System.Windows.Forms.ToolStripMenuItem mnuMain_Exit;
        private System.Windows.Forms.ToolStripMenuItem mnuMain_Ustawienia;
        private System.Windows.Forms.ToolStripMenuItem cmsUstawienia_PlugIns;
        private System.Windows.Forms.ToolStripStatusLabel lblLicencjaInfo;
        private System.Windows.Forms.ToolStripStatusLabel lblLicencjaNIP;
        private System.Windows.Forms.ToolStripStatusLabel lblNrLicencjiInfo;
        private System.Windows.Forms.ToolStripStatusLabel lblNrLicencji;
        private System.Windows.Forms.ToolStripStatusLabel lblWaznaDoInfo;
        private System.Windows.Forms.ToolStripStatusLabel lblWaznaDo;
        #endregion
    }
}
