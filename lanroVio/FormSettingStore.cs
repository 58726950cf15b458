/*
 * Keeps settings in two stores. In the registry under HKEY_CURRENT_USER it holds window placement
 * and string values for each form, plus values shared by the application in a Config subkey; the
 * constructor opens both keys and the registry methods use them. In SQL Server it reads and writes
 * module-wide values in toolSysVars and per-user values in toolSysUsersVars, opening a new
 * connection from the string passed to each call. Database failures are swallowed: reads return
 * the given default or an empty list, and writes do nothing, so callers cannot tell a failed write
 * from a successful one.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;
using System.Windows.Forms;

namespace lanroVio
{
    public class FormSettingStore
    {
        /// <summary>
        /// Built as Software\&lt;company&gt;\&lt;product&gt; from the assembly attributes. Under it
        /// each form gets its own subkey, next to a shared Config subkey.
        /// </summary>
        private string regPath;
        private string formName;
        /// <summary>
        /// Subkey for this form, used by the placement methods and the per-form value methods.
        /// </summary>
        private Microsoft.Win32.RegistryKey key;
        /// <summary>
        /// Config subkey, the same for every instance whatever its form name.
        /// </summary>
        private Microsoft.Win32.RegistryKey keyGlobalApp;

        public string RegistryPath
        {
            get { return regPath; }
        }

        public string FormName
        {
            get { return formName; }
        }

        public string AssemblyProduct
        {
            get
            {
                object[] attributes = System.Reflection.Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(System.Reflection.AssemblyProductAttribute), false);
                if (attributes.Length == 0)
                {
                    return "";
                }
                // Unlike the licence dialog, this uses the product name unchanged, so the registry
                // path keeps its case.
                return ((System.Reflection.AssemblyProductAttribute)attributes[0]).Product;
            }
        }

        public string AssemblyCompany
        {
            get
            {
                object[] attributes = System.Reflection.Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(System.Reflection.AssemblyCompanyAttribute), false);
                if (attributes.Length == 0)
                {
                    return "";
                }
                return ((AssemblyCompanyAttribute)attributes[0]).Company;
            }
        }

        public FormSettingStore(string formName)
        {
            // Pobranie globalnych parametrów z HKCU i utworzenie ewentualnego klucza
            regPath = "Software\\" + AssemblyCompany + "\\" + AssemblyProduct;
            this.formName = formName;
            // CreateSubKey opens the key if it exists and creates it otherwise, so the first run
            // needs no setup. Both keys stay open for the object's lifetime.
            key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(regPath + "\\" + formName);
            keyGlobalApp = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(regPath + "\\Config");
        }
        
        public void SaveSettings(Form form)
        {
            // Size and position are stored as integers, which is what the casts in ApplySettings
            // expect. The state is stored as the enum name, such as Maximized.
            key.SetValue("Height", form.Height);
            key.SetValue("Width", form.Width);
            key.SetValue("Left", form.Left);
            key.SetValue("Top", form.Top);
            key.SetValue("State", form.WindowState.ToString());
        }

        public void ApplySettings(Form form)
        {
            // A maximized form only gets its state back, and its size and position are left to the
            // form. A missing State value reads as Normal.
            if (((string)key.GetValue("State", FormWindowState.Normal.ToString())) == FormWindowState.Maximized.ToString())
            { 
                form.WindowState = FormWindowState.Maximized;
            }
            else
            {
                // Size is restored only for resizable borders, so a fixed dialog keeps its
                // designed size.
                if (form.FormBorderStyle == FormBorderStyle.Sizable
                    || form.FormBorderStyle == FormBorderStyle.SizableToolWindow)
                {
                    form.Height = (int)key.GetValue("Height", form.Height);
                    form.Width = (int)key.GetValue("Width", form.Width);
                }
                // The screen is chosen from where the form is before the stored position is
                // applied.
                Screen screen = Screen.FromControl(form);
                form.Left = (int)key.GetValue("Left", form.Left);
                form.Top = (int)key.GetValue("Top", form.Top);
                // A stored position outside the working area falls back to 20. For example, with a
                // working area 1920 pixels wide, a stored Left of 2500 or -8 becomes 20.
                if (form.Left > screen.WorkingArea.Width
                    || form.Left < 0)
                {
                    form.Left = 20;
                }
                if (form.Top > screen.WorkingArea.Height
                    || form.Top < 0)
                {
                    form.Top = 20;
                }
            }
        }

        /// <summary>
        /// Reads a string stored by SetSettingValue under this form's key, and a missing value
        /// returns _default. A value of another registry type, such as the integer Height, makes
        /// the cast throw.
        /// </summary>
        public string GetSettingValue(string _ValueName, string _default)
        {
            return (string)key.GetValue(_ValueName, _default);
        }

        /// <summary>
        /// Reads from the same per-form key as the overload without a form.
        /// </summary>
        public string GetSettingValue(Form form, string _ValueName, string _default)
        {
            return (string)key.GetValue(_ValueName, _default);
        }

        public void SetSettingValue(string _ValueName, string _value)
        {
            key.SetValue(_ValueName, _value);
        }

        public void SetSettingValue(Form form, string _ValueName, string _value)
        {
            key.SetValue(_ValueName, _value);
        }

        /// <summary>
        /// Reads from the Config subkey, which all forms of the application share.
        /// </summary>
        public string GetGlobalAppSettingValue(string _ValueName, string _default)
        {
            return (string)keyGlobalApp.GetValue(_ValueName, _default);
        }

        public void SetGlobalAppSettingValue(string _ValueName, string _value)
        {
            keyGlobalApp.SetValue(_ValueName, _value);
        }

        /// <summary>
        /// Looks up VAR_ValueI for a parameter in a group, matching either the given module or a
        /// row with an empty module name. ExecuteScalar returns null when no row matches, and a
        /// NULL column arrives as DBNull, whose cast throws. Both cases, like any connection or SQL
        /// error, end with defValue. When several rows match, the first one the server returns is
        /// used.
        /// </summary>
        public int GetSysVarsInt(string NazwaMod, string NazwaGrupy, string NazwaPar, string sqlConnStr, int defValue)
        {
            int? returnValue = null;
            try
            {
                string sql = "select VAR_ValueI from toolSysVars WHERE (NazwaMod = @NazwaMod OR NazwaMod='') AND VAR_Group=@NazwaGrupy AND VAR_Name = @NazwaPar";
                // using closes the connection also when the cast below throws
                using (SqlConnection conn = new SqlConnection(sqlConnStr))
                {
                    conn.Open();
                    SqlCommand comm = new SqlCommand(sql, conn);
                    // Null names are sent as empty strings, so a null module matches only the rows
                    // with an empty module name.
                    comm.Parameters.AddWithValue("@NazwaMod", NazwaMod ?? string.Empty);
                    comm.Parameters.AddWithValue("@NazwaGrupy", NazwaGrupy ?? string.Empty);
                    comm.Parameters.AddWithValue("@NazwaPar", NazwaPar ?? string.Empty);
                    returnValue = (int?)comm.ExecuteScalar();
                    conn.Close();
                }
            }
            catch
            {
            }
            if (returnValue.HasValue)
            {
                return returnValue.Value;
            }
            else
            {
                return defValue;
            }
        }

        /// <summary>
        /// Text counterpart of GetSysVarsInt: it reads VAR_ValueT with the same module rule. No
        /// row, a NULL value or any error returns defValue.
        /// </summary>
        public string GetSysVarsText(string NazwaMod, string NazwaGrupy, string NazwaPar, string sqlConnStr, string defValue)
        {
            string returnValue = defValue;
            try
            {
                string sql = "select VAR_ValueT from toolSysVars WHERE (NazwaMod = @NazwaMod OR NazwaMod='') AND VAR_Group=@NazwaGrupy AND VAR_Name = @NazwaPar";
                using (SqlConnection conn = new SqlConnection(sqlConnStr))
                {
                    conn.Open();
                    SqlCommand comm = new SqlCommand(sql, conn);
                    comm.Parameters.AddWithValue("@NazwaMod", NazwaMod ?? string.Empty);
                    comm.Parameters.AddWithValue("@NazwaGrupy", NazwaGrupy ?? string.Empty);
                    comm.Parameters.AddWithValue("@NazwaPar", NazwaPar ?? string.Empty);
                    object ret = comm.ExecuteScalar();
                    // A NULL column arrives as DBNull, and its cast to string throws. returnValue
                    // then keeps defValue through the catch, and using closes the connection.
                    returnValue = ret == null ? defValue : (string)ret;
                    conn.Close();
                }
            }
            catch 
            {
            }
            return returnValue;
        }

        /// <summary>
        /// Upsert of VAR_ValueI. If rows exist for the module or with an empty module name, every
        /// such row gets the value, a new Updated time and this module's name, so a shared row
        /// becomes owned by the module. Otherwise a row is inserted, and only then is Descr
        /// written.
        /// </summary>
        public void SetSysVarsInt(string NazwaMod, string NazwaGrupy, string NazwaPar, string Descr, string sqlConnStr, int parValue)
        {
            try
            {
                string sql = "if exists(select VAR_ValueT from toolSysVars WHERE (NazwaMod = @NazwaMod OR NazwaMod='') AND VAR_Group=@NazwaGrupy AND VAR_Name = @NazwaPar) UPDATE toolSysVars SET VAR_ValueI = @parValue, Updated=GETDATE(), NazwaMod=@NazwaMod WHERE (NazwaMod = @NazwaMod OR NazwaMod='') AND VAR_Group=@NazwaGrupy AND VAR_Name = @NazwaPar ELSE INSERT INTO toolSysVars (NazwaMod, VAR_Group, VAR_Name, VAR_ValueI, VAR_Description, Updated) VALUES (@NazwaMod, @NazwaGrupy, @NazwaPar, @parValue, @Descr, GETDATE())";
                SqlConnection conn = new SqlConnection(sqlConnStr);
                conn.Open();
                SqlCommand comm = new SqlCommand(sql, conn);
                comm.Parameters.AddWithValue("@NazwaMod", NazwaMod ?? string.Empty);
                comm.Parameters.AddWithValue("@NazwaGrupy", NazwaGrupy ?? string.Empty);
                comm.Parameters.AddWithValue("@NazwaPar", NazwaPar ?? string.Empty);
                comm.Parameters.AddWithValue("@Descr", Descr ?? string.Empty);
                comm.Parameters.AddWithValue("@parValue", parValue);
                comm.ExecuteNonQuery();
                conn.Close();
            }
            catch 
            {
            }
        }

        /// <summary>
        /// Same upsert as SetSysVarsInt, but for VAR_ValueT. A null value is stored as an empty
        /// string.
        /// </summary>
        public void SetSysVarsText(string NazwaMod, string NazwaGrupy, string NazwaPar, string Descr, string sqlConnStr, string parValue)
        {
            try
            {
                string sql = "if exists(select VAR_ValueT from toolSysVars WHERE (NazwaMod = @NazwaMod OR NazwaMod='') AND VAR_Group=@NazwaGrupy AND VAR_Name = @NazwaPar) UPDATE toolSysVars SET VAR_ValueT = @parValue, Updated=GETDATE(), NazwaMod=@NazwaMod WHERE (NazwaMod = @NazwaMod OR NazwaMod='') AND VAR_Group=@NazwaGrupy AND VAR_Name = @NazwaPar ELSE INSERT INTO toolSysVars (NazwaMod, VAR_Group, VAR_Name, VAR_ValueT, VAR_Description, Updated) VALUES (@NazwaMod, @NazwaGrupy, @NazwaPar, @parValue, @Descr, GETDATE())";
                SqlConnection conn = new SqlConnection(sqlConnStr);
                conn.Open();
                SqlCommand comm = new SqlCommand(sql, conn);
                comm.Parameters.AddWithValue("@NazwaMod", NazwaMod ?? string.Empty);
                comm.Parameters.AddWithValue("@NazwaGrupy", NazwaGrupy ?? string.Empty);
                comm.Parameters.AddWithValue("@NazwaPar", NazwaPar ?? string.Empty);
                comm.Parameters.AddWithValue("@Descr", Descr ?? string.Empty);
                comm.Parameters.AddWithValue("@parValue", parValue ?? string.Empty);
                comm.ExecuteNonQuery();
                conn.Close();
            }
            catch { }
        }

        #region UserVars
        /// <summary>
        /// Per-user values are stored as text, so the integer is parsed from it. An empty result
        /// (no row or an error) or text that is not an integer returns defValue; for example "12"
        /// gives 12 and "12a" gives defValue.
        /// </summary>
        public int GetUsersVarsInt(string NazwaMod, string LoginName, string NazwaGrupy, string NazwaPar, string sqlConnStr, int defValue)
        {
            string valueAsText = GetUsersVarsText(NazwaMod, LoginName, NazwaGrupy, NazwaPar, sqlConnStr, string.Empty);
            int retValue = 0;
            if (!int.TryParse(valueAsText, out retValue))
            {
                retValue = defValue;
            }
            return retValue;
        }

        /// <summary>
        /// Unlike the toolSysVars lookups, the module name must match exactly, with no fallback to
        /// rows with an empty module. The login limits the match to one user's rows.
        /// </summary>
        public string GetUsersVarsText(string NazwaMod, string LoginName, string NazwaGrupy, string NazwaPar, string sqlConnStr, string defValue)
        {
            string returnValue = defValue;
            try
            {
                string sql = "select VAR_Value from toolSysUsersVars WHERE NazwaMod = @NazwaMod AND LoginUzytk=@LoginName AND VAR_Group=@NazwaGrupy AND VAR_Name = @NazwaPar";
                using (SqlConnection conn = new SqlConnection(sqlConnStr))
                {
                    conn.Open();
                    SqlCommand comm = new SqlCommand(sql, conn);
                    comm.Parameters.AddWithValue("@NazwaMod", NazwaMod ?? string.Empty);
                    comm.Parameters.AddWithValue("@LoginName", LoginName ?? string.Empty);
                    // The group is cut to 16 characters, as SetUsersVarsText stores it.
                    comm.Parameters.AddWithValue("@NazwaGrupy", NazwaGrupy.Left(16));
                    comm.Parameters.AddWithValue("@NazwaPar", NazwaPar ?? string.Empty);
                    object ret = comm.ExecuteScalar();
                    returnValue = ret == null ? defValue : (string)ret;
                    conn.Close();
                }
            }
            catch
            {
            }
            return returnValue;
        }
        #endregion UserVars

        /// <summary>
        /// Returns the non-empty VAR_ValueT texts of the group's rows whose names begin with the
        /// group name, the numbered list that SetSysVarsTextToList builds. The module must match
        /// exactly, rows with a NULL or empty text are skipped, and a failed query returns an empty
        /// list.
        /// </summary>
        public System.Collections.Generic.List<string> GetSysVarsTextList(string NazwaMod, string NazwaGrupy, string sqlConnStr)
        {
            System.Collections.Generic.List<string> returnValue = new System.Collections.Generic.List<string>();
            try
            {
                string qSelect = "select VAR_ValueT from toolsysvars WHERE NazwaMod = @NazwaMod AND VAR_Group=@NazwaGrupy AND VAR_NAME LIKE @NazwaGrupy + '%'";
                SqlConnection conn = new SqlConnection(sqlConnStr);
                conn.Open();
                SqlCommand comm = new SqlCommand(qSelect, conn);
                comm.CommandType = System.Data.CommandType.Text;
                comm.Parameters.AddWithValue("@NazwaMod", NazwaMod ?? string.Empty);
                comm.Parameters.AddWithValue("@NazwaGrupy", NazwaGrupy ?? string.Empty);
                SqlDataAdapter dataAdapter = new SqlDataAdapter(comm);
                DataTable dt = new DataTable();
                dataAdapter.Fill(dt);
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    string val = dt.Rows[i][0] as string ?? string.Empty;
                    if (val != string.Empty)
                    {
                        returnValue.Add(val);
                    }
                }
                conn.Close();
            }
            catch
            {
            }
            return returnValue;
        }

        /// <summary>
        /// Appends parValue to a numbered list stored as rows named with the group name plus a
        /// three-digit counter. The first query takes the highest name in descending string order.
        /// For example, with group HIST and HIST004 highest, the prefix is removed, 004 parses to 4
        /// and the new name is HIST005. With no row the name is HIST000, and a suffix that does not
        /// parse counts as 0, giving HIST001.
        /// </summary>
        public void SetSysVarsTextToList(string NazwaMod, string NazwaGrupy, string Descr, string sqlConnStr, string parValue)
        {
            try
            {
                SqlConnection conn = new SqlConnection(sqlConnStr);
                conn.Open();
                SqlCommand selectComm = new SqlCommand(
                    "SELECT VAR_NAME FROM toolSysVars WHERE NazwaMod = @NazwaMod AND VAR_Group = @NazwaGrupy AND VAR_NAME LIKE @NazwaGrupy + '%' ORDER BY VAR_NAME DESC",
                    conn);
                selectComm.Parameters.AddWithValue("@NazwaMod", NazwaMod ?? string.Empty);
                selectComm.Parameters.AddWithValue("@NazwaGrupy", NazwaGrupy ?? string.Empty);
                string qCommand = selectComm.ExecuteScalar() as string ?? string.Empty;
                if (qCommand == string.Empty || !qCommand.Contains(NazwaGrupy))
                {
                    qCommand = NazwaGrupy + "000";
                }
                else
                {
                    qCommand = qCommand.Replace(NazwaGrupy, string.Empty);
                    int index = 0;
                    int.TryParse(qCommand, out index);
                    index++;
                    qCommand = NazwaGrupy + index.ToString("000");
                }
                // The insert is skipped when any row of the group, for this module or with an
                // empty module, already holds the same text, so a repeated value is not added
                // twice and the counter computed above is not consumed.
                SqlCommand insertComm = new SqlCommand(
                    "if not exists(select VAR_ValueT from toolSysVars WHERE (NazwaMod = @NazwaMod OR NazwaMod='') AND VAR_Group=@NazwaGrupy AND VAR_Name LIKE @NazwaGrupy + '%' AND VAR_VALUET=@parValue) INSERT INTO toolSysVars (NazwaMod, VAR_Group, VAR_Name, VAR_ValueT, VAR_Description, Updated) VALUES (@NazwaMod, @NazwaGrupy, @NazwaPar, @parValue, @Descr, GETDATE())",
                    conn);
                insertComm.Parameters.AddWithValue("@NazwaMod", NazwaMod ?? string.Empty);
                insertComm.Parameters.AddWithValue("@NazwaGrupy", NazwaGrupy ?? string.Empty);
                insertComm.Parameters.AddWithValue("@NazwaPar", qCommand);
                insertComm.Parameters.AddWithValue("@Descr", Descr ?? string.Empty);
                insertComm.Parameters.AddWithValue("@parValue", parValue ?? string.Empty);
                insertComm.ExecuteNonQuery();
                conn.Close();
            }
            catch
            { }
        }

        /// <summary>
        /// Stores the integer as its decimal text through SetUsersVarsText, and GetUsersVarsInt
        /// parses it back.
        /// </summary>
        public void SetUsersVarsInt(string NazwaMod, string LoginName, string NazwaGrupy, string NazwaPar, string sqlConnStr, int parValue)
        {
            SetUsersVarsText(NazwaMod, LoginName, NazwaGrupy, NazwaPar, sqlConnStr, parValue.ToString());
        }

        /// <summary>
        /// Upsert into toolSysUsersVars keyed by module, login, group and parameter. An update also
        /// sets Aktualizacja to the server time.
        /// </summary>
        public void SetUsersVarsText(string NazwaMod, string LoginName, string NazwaGrupy, string NazwaPar, string sqlConnStr, string parValue)
        {
            try
            {
                string sql = "if exists(select VAR_Value from toolSysUsersVars WHERE NazwaMod = @NazwaMod AND LoginUzytk=@LoginName AND VAR_Group=@NazwaGrupy AND VAR_Name = @NazwaPar) UPDATE toolSysUsersVars SET VAR_Value = @parValue, Aktualizacja=GETDATE() WHERE NazwaMod = @NazwaMod AND LoginUzytk=@LoginName AND VAR_Group=@NazwaGrupy AND VAR_Name = @NazwaPar ELSE INSERT INTO toolSysUsersVars (NazwaMod, LoginUzytk, VAR_Group, VAR_Name, VAR_Value, Aktualizacja) VALUES (@NazwaMod, @LoginName, @NazwaGrupy, @NazwaPar, @parValue, GETDATE())";
                // A group longer than 16 characters keeps only its first 16, and GetUsersVarsText
                // cuts the same way, so both use the same key. A null group throws here and the
                // exception is swallowed, so nothing is written.
                string grupa = NazwaGrupy.Substring(0, NazwaGrupy.Length > 16 ? 16 : NazwaGrupy.Length);
                SqlConnection conn = new SqlConnection(sqlConnStr);
                conn.Open();
                SqlCommand comm = new SqlCommand(sql, conn);
                comm.Parameters.AddWithValue("@NazwaMod", NazwaMod ?? string.Empty);
                comm.Parameters.AddWithValue("@LoginName", LoginName ?? string.Empty);
                comm.Parameters.AddWithValue("@NazwaGrupy", grupa);
                comm.Parameters.AddWithValue("@NazwaPar", NazwaPar ?? string.Empty);
                comm.Parameters.AddWithValue("@parValue", parValue ?? string.Empty);
                comm.ExecuteNonQuery();
                conn.Close();
            }
            catch
            {
            }
        }

    }

} // namespace lanroVio
