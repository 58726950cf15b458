/*
 * A modal dialog that reads reminder or summons records for a date range from a SQL Server
 * database and writes them as an XMLListaTelefonow file in the temp folder; the caller reads its
 * path through GetPathToXML once the dialog returns OK. When shown, it restores the last choices
 * and loads connection settings from a file beside the assembly, offering setup if a part is
 * missing. It then opens the connection and checks the database identifier and the license,
 * switching to demo mode when either check fails. Saving queries, maps rows to contacts,
 * serializes and closes; closing stores changed choices.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Xml.Serialization;
using System.IO;
using System.Windows.Forms;
using System.Reflection;
using lanroVio;
using Lic4Plugins;
using sellaVex;
using GN_PowiadomieniaSMS;
namespace SMSPlugIn
{
    public partial class F_ImportDanych : Form
    {
        
        /// <summary>
        /// Filled by SaveIt's query; each row becomes one XMLKontakt.
        /// </summary>
        private DataTable dt = new DataTable();

        private string _pathToAssembly;
        /// <summary>
        /// Stays empty until SaveIt sets it, and is reset to empty when writing the XML fails.
        /// </summary>
        private string _pathTOXMLFile = string.Empty;
        /// <summary>
        /// Set in Shown when the database identifier is missing or the license dialog is cancelled;
        /// it limits SaveIt's query to TOP 5.
        /// </summary>
        private bool demoMode;
     
        private FormSettingStore frmSetting;

        /// <summary>
        /// Connection parts are filled by lic.LoadConnection in Shown, changed by SetUpConnection
        /// and read by BuildConnString.
        /// </summary>
        private string dbConnName = String.Empty;
        private string dbName = String.Empty;
        private string dbServer = String.Empty;
        private string dbUser = String.Empty;
        private string dbPwd = String.Empty;
        private string pathToConnStr = String.Empty;
        private string connString = String.Empty;
        /// <summary>
        /// Stays Guid.Empty when the dbSID property is absent or does not parse.
        /// </summary>
        private Guid _dbSID = Guid.Empty;
        /// <summary>
        /// Created twice in Shown: first with Guid.Empty for loading the connection, then replaced
        /// by an instance built with _dbSID for the license check.
        /// </summary>
        private Lic4Plugin lic;

        /// <summary>
        /// N-nazwisko, O-nazwisko i adres, A - tylko adres
        /// </summary>
        private string generujJako = "N";
        /// <summary>
        /// The naming letter used by the last SaveIt that had rows; FormClosing stores it only when
        /// it differs from the loaded generujJako.
        /// </summary>
        private string generujJakoWybrano = "N";

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="pathToAssembly"></param>
        public F_ImportDanych(string pathToAssembly)
        {
            InitializeComponent();
            _pathToAssembly = pathToAssembly;
            // Comes after InitializeComponent because that is where this.Name, the settings key,
            // gets set.
            frmSetting = new FormSettingStore(this.Name);
        }

        /// <summary>
        /// Empty unless a SaveIt call has written the file successfully.
        /// </summary>
        public string GetPathToXML()
        {
            return _pathTOXMLFile;
        }

        /// <summary>
        /// Konfiguracja połączenia
        /// </summary>
        /// <returns></returns>
        private bool SetUpConnection()
        {
            // The dialog is prefilled with the current values; only on OK are they copied back and
            // handed to lic.SaveConnection. This relies on Shown having created lic first.
            using (F_NewConnection cNew = new F_NewConnection())
            {
                cNew.NazwaPolaczenia = dbConnName;
                cNew.Serwer = dbServer;
                cNew.BazaDanych = dbName;
                cNew.Login = dbUser;
                cNew.Haslo = dbPwd;
                if (cNew.ShowDialog() == DialogResult.OK)
                {
                    dbConnName = cNew.NazwaPolaczenia;
                    dbServer = cNew.Serwer;
                    dbName = cNew.BazaDanych;
                    dbUser = cNew.Login;
                    dbPwd = cNew.Haslo;
                    lic.SaveConnection(pathToConnStr, dbConnName, dbServer, dbName, dbUser, dbPwd);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Utwórz string połączenia
        /// </summary>
        /// <returns></returns>
        private string BuildConnString()
        {
            // Uses SQL login and password; the ApplicationName shows up as the program name of the
            // server session.
            SqlConnectionStringBuilder connSB = new SqlConnectionStringBuilder();
            connSB.ApplicationName = "GN-Powiadomienia SMS";
            connSB.DataSource = dbServer;
            connSB.InitialCatalog = dbName;
            connSB.Password = dbPwd;
            connSB.UserID = dbUser;
            return connSB.ConnectionString;
        }

        public void SaveIt()
        {
            // Keeps rows of the chosen type with a non-empty phone, earliest first. The address
            // joins the street plus a space when a street is present, the house number, and "/ "
            // plus the unit when one is present. Example: street "Polna", house "5", unit "3"
            // gives "Polna 5/ 3"; with no street and no unit it is just "5".
            string SQL = @"SELECT " + (demoMode ? @"TOP 5" : string.Empty) + @" d.NrEwid, d.Najemca, d.Telefon,w.Data, w.Kwota, 
	CASE WHEN NULLIF(LOK.Ulica,'') IS NULL THEN '' ELSE LOK.Ulica+' ' END + LOK.NrDomu + CASE WHEN NULLIF(LOK.NrLokalu,'') IS NULL THEN '' ELSE '/ '+LOK.NrLokalu END AS Adres
FROM cztDecyzjeWezwania w 
LEFT JOIN cztDecyzje d ON w.UID_Decyzji=d.UID
LEFT JOIN cztLokale LOK ON LOK.UID = d.UID_Lokalu
WHERE w.Typ = @Typ  AND NULLIF(d.Telefon,'') IS NOT NULL
AND w.Data BETWEEN @DataOd AND @DataDo
ORDER BY w.Data";

            using (SqlConnection conn = new SqlConnection(BuildConnString()))
            {
                using (SqlCommand sqlComm = new SqlCommand(SQL, conn))
                {
                    using (SqlDataAdapter da = new SqlDataAdapter(sqlComm))
                    {
                        try
                        {
                            // "U" for reminders and "W" for summons, the same letters FormClosing
                            // stores under Rodzaj.
                            sqlComm.Parameters.AddWithValue("@Typ", rbUpomnienia.Checked ? "U" : "W");
                            // BETWEEN includes both ends. The start is taken from midnight, so the
                            // whole start day counts whatever time of day the picker carries.
                            sqlComm.Parameters.AddWithValue("@DataOd", dtpOd.Value.Date);
                            // The end value is passed as is, including any time part the picker
                            // holds.
                            sqlComm.Parameters.AddWithValue("@DataDo", dtpDo.Value);
                            // Allows the query up to 300 seconds.
                            sqlComm.CommandTimeout = 300;
                            conn.Open();
                            da.Fill(dt);
                            // GetTempFileName creates an empty, uniquely named file and returns
                            // its full path; Combine returns a rooted second argument unchanged.
                            _pathTOXMLFile = Path.Combine(Path.GetTempPath(), Path.GetTempFileName());
                            XMLListaTelefonow x = new XMLListaTelefonow();
                            XMLKontakt k;
                            List<XMLKontakt> kontakty = new List<XMLKontakt>();
                            for (int i = 0; i < dt.Rows.Count; i++)
                            {
                                k = new XMLKontakt();

                                // The cast needs a non-null phone, which the WHERE clause ensures.
                                // Spaces and hyphens are removed, so "600 123-456" becomes
                                // "600123456".
                                k.Telefon = ((string)dt.Rows[i]["Telefon"]).Replace(" ", "").Replace("-","");
                                // The naming letter is recorded inside the loop, so a query with
                                // no rows leaves generujJakoWybrano unchanged.
                                if (rbNajemca.Checked)
                                {
                                    k.Nazwa = dt.Rows[i]["Najemca"] as string ?? string.Empty;
                                    generujJakoWybrano = "N";
                                } else if (rbAdres.Checked)
                                {
                                    k.Nazwa = dt.Rows[i]["Adres"] as string ?? string.Empty;
                                    generujJakoWybrano = "A";
                                } else
                                {
                                    // A NULL address comes back as DBNull, which concatenates as
                                    // empty, leaving the tenant name followed by a trailing space.
                                    k.Nazwa = (dt.Rows[i]["Najemca"] as string ?? string.Empty) + @" " + dt.Rows[i]["Adres"];
                                    generujJakoWybrano = "O";
                                }
                                // A NULL Data or Kwota makes these casts throw; the outer catch
                                // then reports the error and cancels the dialog.
                                k.Data = (DateTime)dt.Rows[i]["Data"];
                                // A zero amount is later left out of the XML by
                                // ShouldSerializeSaldoPoczAsString.
                                k.Kwota = (Decimal)dt.Rows[i]["Kwota"];
                                
                                kontakty.Add(k);
                            }
                            x.ListaKontaktow = kontakty;
                            try
                            {
                                using (StreamWriter streamWriter = new StreamWriter(_pathTOXMLFile))
                                {
                                    XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
                                    XmlSerializer xmlSerializer = new XmlSerializer(typeof(XMLListaTelefonow));
                                    xmlSerializer.Serialize(streamWriter, x, ns);
                                    streamWriter.Flush();
                                    // The result is set before Close so that the caller's
                                    // ShowDialog returns OK and can then read GetPathToXML.
                                    this.DialogResult = DialogResult.OK;
                                    this.Close();
                                }
                            }
                            catch (Exception exo)
                            {
                                MessageBox.Show(@"Błąd: " + exo.Message, @"Uwaga");
                                // Clearing the path makes GetPathToXML return empty after a failed
                                // write.
                                _pathTOXMLFile = string.Empty;
                                this.DialogResult = DialogResult.Cancel;
                                this.Close();
                            }
                        }
                        catch (Exception e3)
                        {
                            // Catches failures to connect, query or cast row values, and closes
                            // with Cancel.
                            MsgBox.Show(@"Błąd: " + e3.Message);
                            this.DialogResult = DialogResult.Cancel;
                            this.Close();
                        }
                    }
                }
            }

        }

        private void F_ImportDanych_Load(object sender, EventArgs e)
        {
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            SaveIt();
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void F_ImportDanych_Shown(object sender, EventArgs e)
        {
            // Tag keeps the loaded state so FormClosing writes Rodzaj only when the user changed
            // it.
            rbUpomnienia.Checked = frmSetting.GetSettingValue(@"Rodzaj", "U") == "U";
            rbUpomnienia.Tag = rbUpomnienia.Checked;
            if (!rbUpomnienia.Checked)
                rbWezwania.Checked = true;
            // Any stored value other than "N" or "A" selects tenant plus address, "O".
            switch (frmSetting.GetSettingValue(@"Nazwa", "N"))
            {
                case "N":
                    rbNajemca.Checked = true;
                    generujJako = "N";
                    break;
                case "A":
                    rbAdres.Checked = true;
                    generujJako = "A";
                    break;
                default:
                    rbNazwiskoAdres.Checked = true;
                    generujJako = "O";
                    break;
            }
            // The settings file is the assembly path with its extension replaced, e.g.
            // SMSPlugIn.exe becomes SMSPlugIn.conn.
            pathToConnStr = Path.ChangeExtension(_pathToAssembly, @"conn");
            string plName = Assembly.GetExecutingAssembly().GetName().Name;
            lic = new Lic4Plugin(plName, Guid.Empty);
            lic.LoadConnection(pathToConnStr, ref dbConnName, ref dbServer, ref dbName, ref dbUser, ref dbPwd);
            // If the server, user, password or database is empty, setup is offered. Save stays
            // disabled unless setup ends with OK; the connection name is not checked.
            if (dbServer == string.Empty || dbUser == string.Empty || dbPwd == string.Empty || dbName == string.Empty)
            {
                if (MsgBox.Show(@"Nie zdefiniowano połączenia do bazy danych, uruchomić konfigurację", @"Uwaga", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    if (SetUpConnection())
                        btnSave.Enabled = true;
                    else
                        btnSave.Enabled = false;
                }
                else
                    btnSave.Enabled = false;
            }
            else
                btnSave.Enabled = true;

            if (btnSave.Enabled)
            {
                // The connection string and the open connection are placed on CommonInfo before
                // the CommonInfo query calls below.
                CommonInfo.ConnectionString = this.BuildConnString();
                SqlConnection sqlConn = new SqlConnection(CommonInfo.ConnectionString);
                try
                {
                    sqlConn.Open();
                    CommonInfo.Conn = sqlConn;
                }
                catch (SqlException exc)
                {
                    CommonInfo.SQLErrorHandlerMsg(exc);
                    this.Close();
                }

                // With every argument left at default, fn_listextendedproperty lists
                // database-level properties. A value that is not a valid Guid string is swallowed
                // and leaves _dbSID empty.
                object DBSid = CommonInfo.ReturnSingleValueFromSQL(@"SELECT value FROM fn_listextendedproperty(default, default, default, default, default, default, default) WHERE Name='dbSID'");
                if (DBSid != null)
                {
                    try
                    {
                        _dbSID = new Guid((string)DBSid);
                    }
                    catch
                    {
                    }
                }
                if (_dbSID == Guid.Empty)
                {
                    MsgBox.Show(@"Baza danych nie ma identyfikatora instalacji, praca w trybie DEMO");
                    demoMode = true;
                }
                linkPlugInInfo.Text = plName + @" - Example Soft 2021";
                // Convert.ToString turns a missing row into an empty string. Quotes in the plugin
                // name are doubled because it is placed inside a SQL literal.
                string _LicID = Convert.ToString(CommonInfo.ReturnSingleValueFromSQL(string.Format(@"SELECT TOP 1 LicID FROM toolSysPlugins WHERE NazwaMod = 'RENRONEX-OBROT' AND PluginName = '{0}'", plName.Replace("'", "''"))));
                lic = new Lic4Plugin(plName, _dbSID);
                string _ActivNo = lic.LicActivationNumber();
                // On a mismatch the license dialog opens. Cancel switches to demo mode; any other
                // result stores the new activation number in toolSysPlugins.
                if (!_LicID.Equals(_ActivNo))
                {
                    F_Lic4PluginsAdd fa = new F_Lic4PluginsAdd(_dbSID, plName);
                    if (fa.ShowDialog() == DialogResult.Cancel)
                    {
                        MsgBox.Show(@"Nieprawidłowa lub brak licencji, praca w trybie DEMO");
                        demoMode = true;
                    }
                    else
                    {
                        CommonInfo.ExecuteNonQuerySQL(string.Format(@"UPDATE toolSysPlugins SET LicID='{0}' WHERE NazwaMod = 'RENRONEX-OBROT' AND PluginName = '{1}'", Convert.ToString(fa.GetActivationNumber).Replace("'", "''"), plName.Replace("'", "''")));
                    }
                }
            }
            if (demoMode)
                this.Text = this.Text + @" - tryb DEMO";
        }

        private void btnDB_Click(object sender, EventArgs e)
        {
            SetUpConnection();
        }

        /// <summary>
        /// Both settings are written only when they changed. Nazwa takes the option used by the
        /// last save, not the radio button currently checked.
        /// </summary>
        private void F_ImportDanych_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (rbUpomnienia.Checked != ((bool)rbUpomnienia.Tag))
                frmSetting.SetSettingValue(@"Rodzaj", rbUpomnienia.Checked ? @"U" : @"W");
            if (!generujJako.Equals(generujJakoWybrano))
            {
                frmSetting.SetSettingValue(@"Nazwa", generujJakoWybrano);
            }
        }

        /// <summary>
        /// KeyPreview, set in the designer, lets the form see keys before its controls do. Every
        /// key found in accelHash is marked handled, even Search, which does nothing.
        /// </summary>
        private void F_ImportDanych_KeyDown(object sender, KeyEventArgs e)
        {
            AcceleratorKey accK = new AcceleratorKey(e.KeyData);
            Accelerators acc = Accelerators.Unspecified;
            if (Parametry.accelHash.ContainsKey(accK))
            {
                acc = (Accelerators)Parametry.accelHash[e.KeyData];
                switch (acc)
                {
                    case Accelerators.Save:
                        {
                            SaveIt();
                            break;
                        }
                    case Accelerators.Exit:
                        {
                            this.DialogResult = DialogResult.Cancel;
                            this.Close();
                            break;
                        }
                    case Accelerators.Search:
                        {
                            break;
                        }
                }
                e.Handled = true;
            }
        }
    }

    /// <summary>
    /// Returns fixed name, description and registration strings and keeps no state.
    /// </summary>
    public class PlugInInfo
    {
        public string AppName()
        {
            return @"GN-Powiadomienia SMS";
        }

        public string PlugInDescr()
        {
            return @"Import upomnień z RENRONEX-Czynsze";
        }

        public string PlugInReg()
        {
            return @"PlugIn_ImportDanych";
        }
    }
}
