/*
 * A dialog for creating or editing a SQL Server connection: it collects a name, server, login,
 * password and database. The Serwer button fills the server list by querying the network for SQL
 * Server instances. Each validated field keeps focus until its length rule is met, with an
 * ErrorProvider message that is cleared once it passes. Save starts disabled and is enabled only
 * when a test connection built from the current fields opens. Save and Exit close the dialog
 * through their DialogResult values, and callers preset or read the fields through the string
 * properties.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;

namespace lanroVio
{
    public partial class F_NewConnection : Form
    {
        public F_NewConnection()
        {
            InitializeComponent();
        }

        private void ListSqlServers()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                // The enumeration blocks the UI thread, so inputs are locked first and DoEvents
                // repaints the wait cursor and disabled controls before the call.
                gbServerParams.Enabled = false; btnExit.Enabled = false; btnSave.Enabled = false; tbConnName.Enabled = false;
                Application.DoEvents();
                System.Data.Sql.SqlDataSourceEnumerator dc = System.Data.Sql.SqlDataSourceEnumerator.Instance; 
                System.Data.DataTable dt = dc.GetDataSources();
                // Clearing first stops repeated clicks from adding the same servers twice.
                cbServerList.Items.Clear();
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Default instances report no instance name, so only named instances get the
                    // server\instance form, e.g. DB1 with SQLEXPRESS becomes DB1\SQLEXPRESS.
                    if (dt.Rows[i]["InstanceName"] is System.String)
                        cbServerList.Items.Add(dt.Rows[i]["ServerName"] + @"\" + dt.Rows[i]["InstanceName"]);
                    else
                        cbServerList.Items.Add(dt.Rows[i]["ServerName"]);
                }
            }
            finally
            {
                // Save is left disabled here, so after the server list is refreshed a new
                // successful test is needed before saving.
                tbConnName.Enabled = true; gbServerParams.Enabled = true; btnExit.Enabled = true;
                this.Cursor = Cursors.Default; 
            }
        }

        /// <summary>
        /// Uses SQL Server authentication with the combo text, which is either a listed or a typed
        /// server. PersistSecurityInfo keeps the password in the connection's ConnectionString
        /// after it is opened.
        /// </summary>
        string BuildConnStr()
        {
            SqlConnectionStringBuilder connStr = new SqlConnectionStringBuilder();
            connStr.DataSource = cbServerList.Text; connStr.InitialCatalog = tbDatabase.Text; connStr.UserID = tbLogin.Text;
            connStr.Password = tbPassword.Text; connStr.IntegratedSecurity = false; connStr.PersistSecurityInfo = true;
            return connStr.ToString();
        }

        /// <summary>
        /// These properties map straight onto control text, so values set before ShowDialog appear
        /// in the fields and can be read back after OK.
        /// </summary>
        public string NazwaPolaczenia
        {
            get { return tbConnName.Text; }
            set { tbConnName.Text = value; }
        }

        public string Serwer
        {
            get { return cbServerList.Text; }
            set { cbServerList.Text = value; }
        }

        public string Login
        {
            get { return tbLogin.Text; }
            set { tbLogin.Text = value; }
        }

        public string Haslo
        {
            get { return tbPassword.Text; }
            set { tbPassword.Text = value; }
        }

        public string BazaDanych
        {
            get { return tbDatabase.Text; }
            set { tbDatabase.Text = value; }
        }

        #region Obsluga zdarzen
        private void F_NewConnection_Load(object sender, EventArgs e)
        {
            // A preset non-empty name puts the form in edit mode and changes its title. An empty
            // name keeps the designer's title.
            if (NazwaPolaczenia.Length > 0)
                this.Text = "Edycja połączenia";
        }

        private void btnSerwer_Click(object sender, EventArgs e)
        {
            ListSqlServers();
        }

        private void tbConnName_Validating(object sender, CancelEventArgs e)
        {
            // Cancelling Validating keeps focus in the box. The connection name needs at least 3
            // characters, so "ab" is rejected while "abc" passes.
            e.Cancel = false;
            TextBox tbControl = (TextBox)sender;
            if (tbControl.Text.Length < 3)
            {
                errorProv.SetError(tbControl, "Minimalna długość nazwy to 3 znaki");
                e.Cancel = true;
            }
        }

        private void tbConnName_Validated(object sender, EventArgs e)
        {
            // Validated runs only when Validating did not cancel, so it clears an earlier error
            // message.
            errorProv.SetError((Control)sender, "");
        }

        private void cbServerList_Validating(object sender, CancelEventArgs e)
        {
            e.Cancel = false;
            ComboBox tbControl = (ComboBox)sender;
            // An empty server entry is rejected, whether the server was picked from the list or
            // typed.
            if (tbControl.Text.Length < 1)
            {
                errorProv.SetError(tbControl, "Minimalna długość nazwy serwera to 1 znak");
                e.Cancel = true;
            }
        }

        private void cbServerList_Validated(object sender, EventArgs e)
        {
            errorProv.SetError((Control)sender, "");
        }

        private void tbLogin_Validating(object sender, CancelEventArgs e)
        {
            e.Cancel = false;
            TextBox tbControl = (TextBox)sender;
            if (tbControl.Text.Length < 1)
            {
                errorProv.SetError(tbControl, "Minimalna długość nazwy loginu to 1 znak");
                e.Cancel = true;
            }
        }

        private void tbLogin_Validated(object sender, EventArgs e)
        {
            errorProv.SetError((Control)sender, "");
        }

        private void tbDatabase_Validating(object sender, CancelEventArgs e)
        {
            e.Cancel = false;
            TextBox tbControl = (TextBox)sender;
            if (tbControl.Text.Length < 1)
            {
                errorProv.SetError(tbControl, "Minimalna długość nazwy bazy danych to 1 znak");
                e.Cancel = true;
            }
        }

        private void tbDatabase_Validated(object sender, EventArgs e)
        {
            errorProv.SetError((Control)sender, "");
        }

        private void btnTestConnection_Click(object sender, EventArgs e)
        {
            // The using block disposes the connection whether or not it opened.
            using (SqlConnection conn = new SqlConnection(BuildConnStr()))
            {
                try
                {
                    conn.Open();
                    btnSave.Enabled = true;
                }
                catch (SqlException ex)
                {
                    // A failed login or an unreachable server or database disables Save again and
                    // shows the server's message.
                    btnSave.Enabled = false;
                    MessageBox.Show("Nie udało się nawiązać połączenia - zwrócony błąd: " 
                        + System.Environment.NewLine + ex.Message, "Uwaga");
                }
            }
        }
        #endregion
    }
}
