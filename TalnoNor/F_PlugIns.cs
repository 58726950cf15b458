/*
 * Shows the plug-in rows stored in SQL Server for one module, in a read-only grid and navigator
 * bound through a BindingSource over a DataTable. The constructor puts the module, login and
 * connection string into the static CommonInfo. Shown then opens the connection and reads the
 * database identifier. Only if that succeeds does it apply the stored window settings and call
 * LoadData. LoadData creates the adapter `da` and its commands, so it must run before AddEdit or
 * SaveData can write. Adding, deleting and saving each send changes through `da` and then call
 * LoadData, which replaces `bs` and `dt` with new objects.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using lanroVio;

namespace TalnoNor
{
	/// <summary>
	/// Window listing the plug-ins recorded in toolSysplugins for one module; it can register a
	/// library from the module's plug-in folder, delete entries, filter them and export them to
	/// CSV.
	/// </summary>
	public class F_PlugIns : Form
	{
		/// <summary>
		/// Root folder under which AddEdit builds the module's plug-in folder.
		/// </summary>
		private string _appPath;

		/// <summary>
		/// Stays Guid.Empty until Shown reads the database identifier; if it is still empty there,
		/// the window closes.
		/// </summary>
		private Guid _dbSID = Guid.Empty;

		/// <summary>
		/// Replaced on every LoadData call, so code must read the field each time rather than keep
		/// an earlier instance.
		/// </summary>
		private BindingSource bs = new BindingSource();

		private DataTable dt = new DataTable();

		/// <summary>
		/// Keyed by the form's Name; Shown applies the settings and FormClosed saves them.
		/// </summary>
		private FormSettingStore frmSettings;

		/// <summary>
		/// Null until the first LoadData call; AddEdit and SaveData call Update on it and so depend
		/// on that call having happened.
		/// </summary>
		private System.Data.SqlClient.SqlDataAdapter da;

		private IContainer components;

		/// <summary>
		/// AddNewItem and DeleteItem are null in InitializeComponent, so records are added and
		/// removed only through btnAdd, btnDelete and the accelerator keys.
		/// </summary>
		private BindingNavigator bindingNavi;

		private ToolStripLabel bindingNavigatorCount;

		private ToolStripButton bindingNaviMoveFirst;

		private ToolStripSeparator sep1;

		private ToolStripButton bindingNaviMovePrevious;

		private ToolStripTextBox bindingNaviPosition;

		private ToolStripSeparator sep2;

		private ToolStripButton bindingNaviMoveNext;

		private ToolStripButton bindingNavigatorMoveLastItem;

		private ToolStripSeparator sep3;

		private ToolStripButton btnAdd;

		private ToolStripButton btnDelete;

		private ToolStripSeparator sep4;

		private ToolStripButton btnFilter;

		private ToolStripButton btnExportToCSV;

		private ToolStripSeparator sep5;

		private ToolStripButton btnExit;

		private ToolStripSeparator sep6;

		private Panel panTopInfo;

		private Label lblWindowsInfo;

		/// <summary>
		/// ReadOnly, with user adding and deleting turned off; rows change only through the adapter
		/// code in this class.
		/// </summary>
		private DataGridView dgMain;

		private DataGridViewTextBoxColumn dgcPlugInDescr;

		private DataGridViewTextBoxColumn dgcPlugInName;

		private DataGridViewTextBoxColumn dgcPlugInReg;

		/// <summary>
		/// Module name, login and connection string are written into CommonInfo, so every later
		/// query and check in this window reads them from there.
		/// </summary>
		public F_PlugIns(string appPath, string moduleName, string loginName, string connString)
		{
			// Must come first, because the lines below use dgMain and the Name that the designer
			// code sets.
			InitializeComponent();
			_appPath = appPath;
			CommonInfo.ModuleName = moduleName;
			CommonInfo.LoginName = loginName;
			// Name has been set to "F_PlugIns" by InitializeComponent at this point, so the
			// settings key does not depend on the caller.
			frmSettings = new FormSettingStore(Name);
			dgMain.DataSource = bs;
			// The other table columns, such as ID, NazwaMod, Aktualizacja and Uzytkownik, are not
			// shown; only the three designer columns bound by DataPropertyName appear.
			dgMain.AutoGenerateColumns = false;
			// Only stored here; the connection is opened later, in Shown.
			CommonInfo.ConnectionString = connString;
			CommonInfo.DataGridDoubleBuffered(dgMain, doubleBuffered: true);
		}

		/// <summary>
		/// Reloads the module's rows and rebuilds the adapter's commands; ID selects the row to
		/// show afterwards, and -1 leaves the position at the first row.
		/// </summary>
		public void LoadData(int ID)
		{
			// Fresh BindingSource and DataTable objects are made on every call, so the grid and
			// navigator are rebound at the end even when the query fails and the table stays
			// empty.
			bs = new BindingSource();
			dt = new DataTable();
			try
			{
				// Rows are limited to the trimmed module name and sorted by registration place,
				// then by description.
				System.Data.SqlClient.SqlCommand selectCommand = new System.Data.SqlClient.SqlCommand("select * from toolSysplugins WHERE NazwaMod=@NazwaMod ORDER BY PlugInReg, PlugInDescr", CommonInfo.Conn);
				selectCommand.Parameters.AddWithValue("@NazwaMod", CommonInfo.ModuleName.Trim());
				da = new System.Data.SqlClient.SqlDataAdapter(selectCommand);
				// AddWithKey brings in the key and identity information, so the ID column is
				// filled in after inserts and Find("ID") can locate rows.
				da.MissingSchemaAction = MissingSchemaAction.AddWithKey;
				System.Data.SqlClient.SqlCommand deleteCommand = new System.Data.SqlClient.SqlCommand("DELETE FROM toolSysplugins WHERE ID=@ID", CommonInfo.Conn);
				// The trailing SELECT returns SCOPE_IDENTITY() under the name ID, which the
				// adapter copies into the new row's ID column.
				System.Data.SqlClient.SqlCommand insertCommand = new System.Data.SqlClient.SqlCommand("INSERT INTO toolSysplugins (NazwaMod,  PlugInName, PlugInDescr, PlugInReg, Aktualizacja, Uzytkownik)\r\n                                                        VALUES (@NazwaMod,  @PlugInName, @PlugInDescr, @PlugInReg, @Aktualizacja, @Uzytkownik);\r\n                                                        SELECT ID=SCOPE_IDENTITY()", CommonInfo.Conn);
				// Only the timestamp and user are updated, which matches AddEdit writing just
				// these two columns when a plug-in is registered again.
				System.Data.SqlClient.SqlCommand updateCommand = new System.Data.SqlClient.SqlCommand("UPDATE toolSysplugins SET Aktualizacja=@Aktualizacja, Uzytkownik = @Uzytkownik WHERE ID=@ID", CommonInfo.Conn);
				string column = "ID";
				// Each parameter takes its value from the DataTable column of the same name.
				deleteCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + column, SqlDbType.Int));
				deleteCommand.Parameters["@" + column].SourceVersion = DataRowVersion.Current;
				deleteCommand.Parameters["@" + column].SourceColumn = column;
				column = "NazwaMod";
				insertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + column, SqlDbType.NVarChar));
				insertCommand.Parameters["@" + column].SourceVersion = DataRowVersion.Current;
				insertCommand.Parameters["@" + column].SourceColumn = column;
				column = "PlugInName";
				insertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + column, SqlDbType.NVarChar));
				insertCommand.Parameters["@" + column].SourceVersion = DataRowVersion.Current;
				insertCommand.Parameters["@" + column].SourceColumn = column;
				column = "PlugInDescr";
				insertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + column, SqlDbType.NVarChar));
				insertCommand.Parameters["@" + column].SourceVersion = DataRowVersion.Current;
				insertCommand.Parameters["@" + column].SourceColumn = column;
				column = "PlugInReg";
				insertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + column, SqlDbType.VarChar));
				insertCommand.Parameters["@" + column].SourceVersion = DataRowVersion.Current;
				insertCommand.Parameters["@" + column].SourceColumn = column;
				column = "Aktualizacja";
				insertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + column, SqlDbType.DateTime));
				insertCommand.Parameters["@" + column].SourceVersion = DataRowVersion.Current;
				insertCommand.Parameters["@" + column].SourceColumn = column;
				column = "Uzytkownik";
				insertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + column, SqlDbType.NVarChar));
				insertCommand.Parameters["@" + column].SourceVersion = DataRowVersion.Current;
				insertCommand.Parameters["@" + column].SourceColumn = column;
				column = "ID";
				updateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + column, SqlDbType.Int));
				updateCommand.Parameters["@" + column].SourceVersion = DataRowVersion.Current;
				updateCommand.Parameters["@" + column].SourceColumn = column;
				column = "Aktualizacja";
				updateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + column, SqlDbType.DateTime));
				updateCommand.Parameters["@" + column].SourceVersion = DataRowVersion.Current;
				updateCommand.Parameters["@" + column].SourceColumn = column;
				column = "Uzytkownik";
				updateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + column, SqlDbType.NVarChar));
				updateCommand.Parameters["@" + column].SourceVersion = DataRowVersion.Current;
				updateCommand.Parameters["@" + column].SourceColumn = column;
				// With these three commands set, a single Update call sends inserts for added
				// rows, the two-column update for modified rows and deletes for removed rows.
				da.DeleteCommand = deleteCommand;
				da.InsertCommand = insertCommand;
				da.UpdateCommand = updateCommand;
				da.Fill(dt);
				bs.DataSource = dt;
			}
			catch (System.Data.SqlClient.SqlException ex)
			{
				MessageBox.Show(ex.Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			// Because bs is a new object, any filter set through FilterIt is dropped on each
			// reload, including the reloads after adding, deleting and saving.
			dgMain.DataSource = bs;
			bindingNavi.BindingSource = bs;
			if (ID != -1)
			{
				// Find returns -1 when no row has this ID, and the position then stays at the
				// first row.
				int position = bs.Find("ID", ID);
				if (position >= 0)
				{
					bs.Position = position;
				}
			}
		}

		/// <summary>
		/// Registers a library picked from the plug-in folder, or refreshes the timestamp and user
		/// when a row with the same file name already exists.
		/// </summary>
		private void AddEdit()
		{
			// Stays -1 unless the write succeeds and the row then holds an identity value.
			int id = -1;
			string plugInDescr = string.Empty;
			string plugInReg = string.Empty;
			// The folder is <appPath>\Wtyczki\<module name>. It is created if it does not exist,
			// and a failure ends the method.
			string path = Path.Combine(_appPath, "Wtyczki", CommonInfo.ModuleName);
			try
			{
				Directory.CreateDirectory(path);
			}
			catch
			{
				MessageBox.Show("Nie udało się otworzyć/założyć folderu wtyczek");
				return;
			}
			// The using block disposes the file dialog on every return path below, including the
			// early returns after failed checks.
			using (F_FileList f_FileList = new F_FileList(path))
			{
				if (f_FileList.ShowDialog() != DialogResult.OK)
				{
					return;
				}
				// For example, a chosen file "…\Wtyczki\Mod\Abc.dll" gives "Abc".
				string plugInName = Path.GetFileNameWithoutExtension(f_FileList.FileName);
				DataRowView dataRowView = null;
				try
				{
					// The type name is built from the module name with hyphens and spaces removed;
					// for example, "Mod-A 1" gives "ModA1_Plugins.PlugInInfo". The type lookup
					// ignores case.
					string name = CommonInfo.ModuleName.Replace("-", "").Replace(" ", "") + "_Plugins.PlugInInfo";
					// Loading from a byte array means the loaded assembly is not tied to the file
					// on disk.
					Assembly assembly = Assembly.Load(File.ReadAllBytes(f_FileList.FileName));
					Type type = assembly.GetType(name, throwOnError: false, ignoreCase: true);
					if (type == null)
					{
						MessageBox.Show("Plik: " + f_FileList.FileName + " nie jest prawidłową wtyczką, nie zawiera " + name);
						return;
					}
					// GetMethod finds only a public method with this exact name. An ambiguous
					// overload, or an exception thrown inside the invoked method, ends up in the
					// catch below.
					MethodInfo method = type.GetMethod("AppName");
					if (method == null)
					{
						MessageBox.Show("To nie jest prawidłowa wtyczka - brak metody AppName");
						return;
					}
					// A new instance is created before each of the three parameterless calls, so
					// the calls share no instance state. Convert.ToString turns a null result into
					// an empty string.
					object obj = Activator.CreateInstance(type);
					string appName = Convert.ToString(method.Invoke(obj, new object[0]));
					// This comparison is exact and case-sensitive, unlike the type lookup above.
					if (appName != CommonInfo.ModuleName)
					{
						MessageBox.Show("To nie jest wtyczka dla modułu " + CommonInfo.ModuleName);
						return;
					}
					method = type.GetMethod("PlugInDescr");
					if (method == null)
					{
						MessageBox.Show("To nie jest prawidłowa wtyczka - brak metody PlugInDescr");
						return;
					}
					obj = Activator.CreateInstance(type);
					plugInDescr = Convert.ToString(method.Invoke(obj, new object[0]));
					method = type.GetMethod("PlugInReg");
					if (method == null)
					{
						MessageBox.Show("To nie jest prawidłowa wtyczka - brak metody PlugInReg");
						return;
					}
					obj = Activator.CreateInstance(type);
					plugInReg = Convert.ToString(method.Invoke(obj, new object[0]));
				}
				catch (Exception ex)
				{
					MessageBox.Show("Błąd: " + ex.Message);
					return;
				}
				// Any failure in the checks above returns before this point, so a row is written
				// only after all three methods have been found and AppName has matched.
				try
				{
					// PlugInName holds the file name without its extension, so the same file
					// registered again finds its existing row.
					int position = bs.Find("PlugInName", Path.GetFileName(plugInName));
					// Find searches only the rows that pass the current filter.
					if (position != -1)
					{
						bs.Position = position;
						dataRowView = (DataRowView)bs.Current;
					}
					else
					{
						// AddNew appends a row to dt through the view. Its ID stays DBNull until
						// the insert's SELECT returns the identity.
						dataRowView = (DataRowView)bs.AddNew();
					}
					dataRowView.BeginEdit();
					// An existing row keeps its description and registration place; only new rows
					// take the values read from the library.
					if (position == -1)
					{
						dataRowView["NazwaMod"] = CommonInfo.ModuleName;
						dataRowView["PlugInName"] = Path.GetFileName(plugInName);
						dataRowView["PlugInDescr"] = plugInDescr;
						dataRowView["PlugInReg"] = plugInReg;
					}
					dataRowView["Aktualizacja"] = DateTime.Now;
					dataRowView["Uzytkownik"] = CommonInfo.LoginName;
					// The row edit and then the BindingSource edit are ended before Update, so the
					// pending row counts as added or modified when Update runs.
					dataRowView.EndEdit();
					bs.EndEdit();
					da.Update(dt);
					// After Update, the ID holds the identity returned by the insert. If it is
					// still DBNull, -1 is passed and the reload does not select any row.
					id = ((dataRowView["ID"] != DBNull.Value) ? ((int)dataRowView["ID"]) : (-1));
					LoadData(id);
				}
				catch (System.Data.SqlClient.SqlException ex)
				{
					CommonInfo.SQLErrorHandlerMsg(ex);
					// On a database error the pending row is dropped and the table is reloaded
					// from the database.
					bs.CancelEdit();
					LoadData(-1);
				}
			}
		}

		private void DeleteIt()
		{
			// Happens when the table is empty or the filter hides every row; nothing is removed.
			if (bs.Current == null)
			{
				return;
			}
			if (MessageBox.Show("Czy na pewno chcesz usunąć tą pozycję?", "Uwaga!!!", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				// The removal goes to the database at once through SaveData, with no separate save
				// step.
				bs.RemoveCurrent();
				SaveData();
			}
		}

		private void FilterIt()
		{
			F_FilterBuilderForm f_FilterBuilderForm = new F_FilterBuilderForm();
			// The three arrays are matched by position: the label shown to the user, the column
			// used in the filter, and a type code.
			f_FilterBuilderForm.Fields4Filter = new string[3]
			{
				"Nazwa wtyczki",
				"Opis wtyczki",
				"Miejsce rejestracji"
			};
			f_FilterBuilderForm.FieldsNames = new string[3]
			{
				"PlugInName",
				"PlugInDescr",
				"PlugInReg"
			};
			f_FilterBuilderForm.Fields4FilterType = new string[3]
			{
				"S",
				"S",
				"S"
			};
			f_FilterBuilderForm.DefaultField = "Nazwa wtyczki";
			// Places the dialog 20 pixels right of and below this window's top-left corner.
			f_FilterBuilderForm.Location = new Point(base.Location.X + 20, base.Location.Y + 20);
			f_FilterBuilderForm.ShowDialog();
			// Whatever the dialog returns replaces the current filter, including after the dialog
			// is closed without confirming.
			bs.Filter = f_FilterBuilderForm.GetFiter();
			// Disposed by hand because the dialog is not in a using block.
			f_FilterBuilderForm.Dispose();
		}

		/// <summary>
		/// Writes every pending change in dt, then reloads, which also resets the position and
		/// clears any filter.
		/// </summary>
		private void SaveData()
		{
			// If Validate fails, nothing is written, and the reload below still discards the
			// unsaved change.
			if (Validate())
			{
				// Ends any open edit so that it is part of the Update.
				bs.EndEdit();
				try
				{
					da.Update(dt);
				}
				catch (System.Data.SqlClient.SqlException ex)
				{
					// As in AddEdit: the error is shown and the reload below restores the table.
					CommonInfo.SQLErrorHandlerMsg(ex);
				}
			}
			// Runs after success, after a database error and after a failed validation alike.
			LoadData(-1);
		}

		private void btnDelete_Click(object sender, EventArgs e)
		{
			DeleteIt();
		}

		private void btnFilter_Click(object sender, EventArgs e)
		{
			FilterIt();
		}

		private void btnAdd_Click(object sender, EventArgs e)
		{
			AddEdit();
		}

		private void btnExit_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void tbExportCSV_Click(object sender, EventArgs e)
		{
			CommonInfo.ExtractDatagridToCSV(dgMain, CommonInfo.CSVSeparator);
		}

		private void F_PlugIns_Load(object sender, EventArgs e)
		{
		}

		private void F_PlugIns_Shown(object sender, EventArgs e)
		{
			// If the connection does not open, _dbSID keeps its empty value and the check below
			// closes the window.
			if (CommonInfo.OpenConnection())
			{
				_dbSID = CommonInfo.GetDatabaseSID();
			}
			// Without a database identifier the window closes before stored settings are applied
			// or any data is loaded.
			if (_dbSID == Guid.Empty)
			{
				MessageBox.Show("Nie udało się pobrać identyfikatora bazy dla wtyczek");
				Close();
			}
			else
			{
				frmSettings.ApplySettings(this);
				LoadData(-1);
			}
		}

		private void F_PlugIns_FormClosed(object sender, FormClosedEventArgs e)
		{
			// Also runs after the early Close in Shown, so settings are saved even when no data
			// was loaded.
			frmSettings.SaveSettings(this);
		}

		private void F_PlugIns_KeyDown(object sender, KeyEventArgs e)
		{
			// KeyPreview is set in InitializeComponent, so this handler sees keys before the
			// focused grid does.
			e.Handled = false;
			AcceleratorKey key = new AcceleratorKey(e.KeyData);
			Accelerators accelerators = Accelerators.Unspecified;
			if (Parametry.accelHash.ContainsKey(key))
			{
				// Only keys listed in the accelerator table are marked handled; all other keys
				// pass on to the focused control.
				accelerators = (Accelerators)Parametry.accelHash[e.KeyData];
				// Values in the table other than these four cases do nothing here, but the key is
				// still marked handled below.
				switch (accelerators)
				{
				case Accelerators.Insert:
					AddEdit();
					break;
				case Accelerators.Delete:
					DeleteIt();
					break;
				case Accelerators.Filter:
					FilterIt();
					break;
				case Accelerators.Exit:
					Close();
					break;
				}
				e.Handled = true;
			}
		}

		/// <summary>
		/// Standard designer pattern; components holds bindingNavi, which was created with this
		/// container.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer-built layout: a top info panel, then the navigator toolbar, then the grid
		/// filling the rest. It also wires the button Click events and the form's Load, Shown,
		/// KeyDown and FormClosed handlers.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TalnoNor.F_PlugIns));
			this.bindingNavi = new System.Windows.Forms.BindingNavigator(this.components);
			this.bindingNavigatorCount = new System.Windows.Forms.ToolStripLabel();
			this.bindingNaviMoveFirst = new System.Windows.Forms.ToolStripButton();
			this.sep1 = new System.Windows.Forms.ToolStripSeparator();
			this.bindingNaviMovePrevious = new System.Windows.Forms.ToolStripButton();
			this.bindingNaviPosition = new System.Windows.Forms.ToolStripTextBox();
			this.sep2 = new System.Windows.Forms.ToolStripSeparator();
			this.bindingNaviMoveNext = new System.Windows.Forms.ToolStripButton();
			this.bindingNavigatorMoveLastItem = new System.Windows.Forms.ToolStripButton();
			this.sep3 = new System.Windows.Forms.ToolStripSeparator();
			this.btnAdd = new System.Windows.Forms.ToolStripButton();
			this.btnDelete = new System.Windows.Forms.ToolStripButton();
			this.sep4 = new System.Windows.Forms.ToolStripSeparator();
			this.btnFilter = new System.Windows.Forms.ToolStripButton();
			this.btnExportToCSV = new System.Windows.Forms.ToolStripButton();
			this.sep5 = new System.Windows.Forms.ToolStripSeparator();
			this.btnExit = new System.Windows.Forms.ToolStripButton();
			this.sep6 = new System.Windows.Forms.ToolStripSeparator();
			this.panTopInfo = new System.Windows.Forms.Panel();
			this.lblWindowsInfo = new System.Windows.Forms.Label();
			this.dgMain = new System.Windows.Forms.DataGridView();
			this.dgcPlugInDescr = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgcPlugInName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgcPlugInReg = new System.Windows.Forms.DataGridViewTextBoxColumn();
			((System.ComponentModel.ISupportInitialize)(this.bindingNavi)).BeginInit();
			this.bindingNavi.SuspendLayout();
			this.panTopInfo.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgMain)).BeginInit();
			this.SuspendLayout();
			// 
			// bindingNavi
			// 
			this.bindingNavi.AddNewItem = null;
			this.bindingNavi.CountItem = this.bindingNavigatorCount;
			this.bindingNavi.CountItemFormat = "z {0}";
			this.bindingNavi.DeleteItem = null;
			this.bindingNavi.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bindingNaviMoveFirst,
            this.sep1,
            this.bindingNaviMovePrevious,
            this.bindingNaviPosition,
            this.bindingNavigatorCount,
            this.sep2,
            this.bindingNaviMoveNext,
            this.bindingNavigatorMoveLastItem,
            this.sep3,
            this.btnAdd,
            this.btnDelete,
            this.sep4,
            this.btnFilter,
            this.btnExportToCSV,
            this.sep5,
            this.btnExit,
            this.sep6});
			this.bindingNavi.Location = new System.Drawing.Point(0, 36);
			this.bindingNavi.MoveFirstItem = this.bindingNaviMoveFirst;
			this.bindingNavi.MoveLastItem = this.bindingNavigatorMoveLastItem;
			this.bindingNavi.MoveNextItem = this.bindingNaviMoveNext;
			this.bindingNavi.MovePreviousItem = this.bindingNaviMovePrevious;
			this.bindingNavi.Name = "bindingNavi";
			this.bindingNavi.PositionItem = this.bindingNaviPosition;
			this.bindingNavi.Size = new System.Drawing.Size(912, 25);
			this.bindingNavi.TabIndex = 13;
			this.bindingNavi.Text = "Nawigacja";
			// 
			// bindingNavigatorCount
			// 
			this.bindingNavigatorCount.Name = "bindingNavigatorCount";
			this.bindingNavigatorCount.Size = new System.Drawing.Size(29, 22);
			this.bindingNavigatorCount.Text = "z {0}";
			this.bindingNavigatorCount.ToolTipText = "Całkowita liczba rekordów";
			// 
			// bindingNaviMoveFirst
			// 
			this.bindingNaviMoveFirst.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.bindingNaviMoveFirst.Image = ((System.Drawing.Image)(resources.GetObject("bindingNaviMoveFirst.Image")));
			this.bindingNaviMoveFirst.Name = "bindingNaviMoveFirst";
			this.bindingNaviMoveFirst.RightToLeftAutoMirrorImage = true;
			this.bindingNaviMoveFirst.Size = new System.Drawing.Size(23, 22);
			this.bindingNaviMoveFirst.Text = "Pierwszy rekord";
			// 
			// sep1
			// 
			this.sep1.Name = "sep1";
			this.sep1.Size = new System.Drawing.Size(6, 25);
			// 
			// bindingNaviMovePrevious
			// 
			this.bindingNaviMovePrevious.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.bindingNaviMovePrevious.Image = ((System.Drawing.Image)(resources.GetObject("bindingNaviMovePrevious.Image")));
			this.bindingNaviMovePrevious.Name = "bindingNaviMovePrevious";
			this.bindingNaviMovePrevious.RightToLeftAutoMirrorImage = true;
			this.bindingNaviMovePrevious.Size = new System.Drawing.Size(23, 22);
			this.bindingNaviMovePrevious.Text = "Poprzedni rekord";
			// 
			// bindingNaviPosition
			// 
			this.bindingNaviPosition.AccessibleName = "Position";
			this.bindingNaviPosition.AutoSize = false;
			this.bindingNaviPosition.Name = "bindingNaviPosition";
			this.bindingNaviPosition.Size = new System.Drawing.Size(67, 23);
			this.bindingNaviPosition.Text = "0";
			this.bindingNaviPosition.ToolTipText = "Bieżąca pozycja";
			// 
			// sep2
			// 
			this.sep2.Name = "sep2";
			this.sep2.Size = new System.Drawing.Size(6, 25);
			// 
			// bindingNaviMoveNext
			// 
			this.bindingNaviMoveNext.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.bindingNaviMoveNext.Image = ((System.Drawing.Image)(resources.GetObject("bindingNaviMoveNext.Image")));
			this.bindingNaviMoveNext.Name = "bindingNaviMoveNext";
			this.bindingNaviMoveNext.RightToLeftAutoMirrorImage = true;
			this.bindingNaviMoveNext.Size = new System.Drawing.Size(23, 22);
			this.bindingNaviMoveNext.Text = "Następny rekord";
			this.bindingNaviMoveNext.ToolTipText = "Następny rekord";
			// 
			// bindingNavigatorMoveLastItem
			// 
			this.bindingNavigatorMoveLastItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.bindingNavigatorMoveLastItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMoveLastItem.Image")));
			this.bindingNavigatorMoveLastItem.Name = "bindingNavigatorMoveLastItem";
			this.bindingNavigatorMoveLastItem.RightToLeftAutoMirrorImage = true;
			this.bindingNavigatorMoveLastItem.Size = new System.Drawing.Size(23, 22);
			this.bindingNavigatorMoveLastItem.Text = "Ostatni rekord";
			// 
			// sep3
			// 
			this.sep3.Name = "sep3";
			this.sep3.Size = new System.Drawing.Size(6, 25);
			// 
			// btnAdd
			// 
			this.btnAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnAdd.Image = ((System.Drawing.Image)(resources.GetObject("btnAdd.Image")));
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.RightToLeftAutoMirrorImage = true;
			this.btnAdd.Size = new System.Drawing.Size(23, 22);
			this.btnAdd.Text = "Dodaj nowy";
			this.btnAdd.ToolTipText = "Dodaj nowy";
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			// 
			// btnDelete
			// 
			this.btnDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnDelete.Image = ((System.Drawing.Image)(resources.GetObject("btnDelete.Image")));
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.RightToLeftAutoMirrorImage = true;
			this.btnDelete.Size = new System.Drawing.Size(23, 22);
			this.btnDelete.Text = "Usuń";
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// sep4
			// 
			this.sep4.Name = "sep4";
			this.sep4.Size = new System.Drawing.Size(6, 25);
			// 
			// btnFilter
			// 
			this.btnFilter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnFilter.Image = ((System.Drawing.Image)(resources.GetObject("btnFilter.Image")));
			this.btnFilter.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnFilter.Name = "btnFilter";
			this.btnFilter.Size = new System.Drawing.Size(23, 22);
			this.btnFilter.Text = "Filtruj dane";
			this.btnFilter.Click += new System.EventHandler(this.btnFilter_Click);
			// 
			// btnExportToCSV
			// 
			this.btnExportToCSV.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnExportToCSV.Image = ((System.Drawing.Image)(resources.GetObject("btnExportToCSV.Image")));
			this.btnExportToCSV.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnExportToCSV.Name = "btnExportToCSV";
			this.btnExportToCSV.Size = new System.Drawing.Size(23, 22);
			this.btnExportToCSV.Text = "Eksportuj dane do CSV";
			this.btnExportToCSV.Click += new System.EventHandler(this.tbExportCSV_Click);
			// 
			// sep5
			// 
			this.sep5.Name = "sep5";
			this.sep5.Size = new System.Drawing.Size(6, 25);
			// 
			// btnExit
			// 
			this.btnExit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnExit.Image = ((System.Drawing.Image)(resources.GetObject("btnExit.Image")));
			this.btnExit.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnExit.Name = "btnExit";
			this.btnExit.Size = new System.Drawing.Size(23, 22);
			this.btnExit.Text = "Zamknij okno";
			this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
			// 
			// sep6
			// 
			this.sep6.Name = "sep6";
			this.sep6.Size = new System.Drawing.Size(6, 25);
			// 
			// panTopInfo
			// 
			this.panTopInfo.BackColor = System.Drawing.Color.LemonChiffon;
			this.panTopInfo.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panTopInfo.Controls.Add(this.lblWindowsInfo);
			this.panTopInfo.Dock = System.Windows.Forms.DockStyle.Top;
			this.panTopInfo.Location = new System.Drawing.Point(0, 0);
			this.panTopInfo.Name = "panTopInfo";
			this.panTopInfo.Size = new System.Drawing.Size(912, 36);
			this.panTopInfo.TabIndex = 14;
			// 
			// lblWindowsInfo
			// 
			this.lblWindowsInfo.AutoSize = true;
			this.lblWindowsInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.lblWindowsInfo.ForeColor = System.Drawing.Color.Navy;
			this.lblWindowsInfo.Location = new System.Drawing.Point(3, 6);
			this.lblWindowsInfo.Name = "lblWindowsInfo";
			this.lblWindowsInfo.Size = new System.Drawing.Size(247, 20);
			this.lblWindowsInfo.TabIndex = 15;
			this.lblWindowsInfo.Text = "Wtyczki rozszerzające system";
			// 
			// dgMain
			// 
			this.dgMain.AllowUserToAddRows = false;
			this.dgMain.AllowUserToDeleteRows = false;
			this.dgMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgMain.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgcPlugInDescr,
            this.dgcPlugInName,
            this.dgcPlugInReg});
			this.dgMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgMain.Location = new System.Drawing.Point(0, 61);
			this.dgMain.Name = "dgMain";
			this.dgMain.ReadOnly = true;
			this.dgMain.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgMain.Size = new System.Drawing.Size(912, 461);
			this.dgMain.StandardTab = true;
			this.dgMain.TabIndex = 15;
			// 
			// dgcPlugInDescr
			// 
			this.dgcPlugInDescr.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.dgcPlugInDescr.DataPropertyName = "PlugInDescr";
			this.dgcPlugInDescr.FillWeight = 200F;
			this.dgcPlugInDescr.HeaderText = "Nazwa wtyczki";
			this.dgcPlugInDescr.MinimumWidth = 200;
			this.dgcPlugInDescr.Name = "dgcPlugInDescr";
			this.dgcPlugInDescr.ReadOnly = true;
			// 
			// dgcPlugInName
			// 
			this.dgcPlugInName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.dgcPlugInName.DataPropertyName = "PlugInName";
			this.dgcPlugInName.FillWeight = 150F;
			this.dgcPlugInName.HeaderText = "Plik wtyczki";
			this.dgcPlugInName.MinimumWidth = 150;
			this.dgcPlugInName.Name = "dgcPlugInName";
			this.dgcPlugInName.ReadOnly = true;
			// 
			// dgcPlugInReg
			// 
			this.dgcPlugInReg.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.dgcPlugInReg.DataPropertyName = "PlugInReg";
			this.dgcPlugInReg.HeaderText = "Miejsce rejestracji";
			this.dgcPlugInReg.MinimumWidth = 120;
			this.dgcPlugInReg.Name = "dgcPlugInReg";
			this.dgcPlugInReg.ReadOnly = true;
			// 
			// F_PlugIns
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(912, 522);
			this.Controls.Add(this.dgMain);
			this.Controls.Add(this.bindingNavi);
			this.Controls.Add(this.panTopInfo);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.Name = "F_PlugIns";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Wtyczki do systemu";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.F_PlugIns_FormClosed);
			this.Load += new System.EventHandler(this.F_PlugIns_Load);
			this.Shown += new System.EventHandler(this.F_PlugIns_Shown);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.F_PlugIns_KeyDown);
			((System.ComponentModel.ISupportInitialize)(this.bindingNavi)).EndInit();
			this.bindingNavi.ResumeLayout(false);
			this.bindingNavi.PerformLayout();
			this.panTopInfo.ResumeLayout(false);
			this.panTopInfo.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgMain)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
