/*
 * Lists the .dll files in a plug-in folder with each file's description and version, and lets the
 * user choose one, delete one or fetch a new one. The Shown event and every change to the folder
 * call LoadFiles, which rebuilds a DataTable and a new BindingSource behind the grid. Buttons and
 * accelerator keys lead to the same ChooseIt and DeleteIt routines, which read the current row of
 * that BindingSource. A caller shows the form modally and reads FileName only after an OK result.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.IO;
using System.Net.NetworkInformation;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Diagnostics;

namespace TalnoNor
{
	/// <summary>
	/// Dialog box listing the plug-in files found in the plug-in folder.
	/// The user can choose a file, delete it or download a new one.
	/// </summary>
	public class F_FileList : System.Windows.Forms.Form 
	{
		private  string _plugInPath;
		private  string _svcAddress = string.Empty;
		private IContainer components;

		private DataGridView dgFileList;
		/// <summary>
		/// Starts empty, so FileName returns an empty string until LoadFiles has run; LoadFiles
		/// then replaces this instance on every call.
		/// </summary>
		private BindingSource bs = new BindingSource();
		private DataGridViewTextBoxColumn dgcFileName;
		private DataGridViewTextBoxColumn dgcOpis;
		private DataGridViewTextBoxColumn dgcWersja;
		private Panel panButtons;
		private Button btnDeleteIt;
		private Button btnPobierz;
		private Button btnExit;
		private Button btnChooseIt;
		private Label lblChooseFile;

		#region Konstruktory
		/// <summary>
		/// On Shown, LoadFiles passes plugInPath to Directory.GetFiles, so it must name an existing
		/// folder or loading throws.
		/// </summary>
		public F_FileList(string plugInPath)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			_plugInPath = plugInPath;
			// With auto-generation off, only the three designer columns show, each bound through
			// DataPropertyName to the table columns FileName, FileDesc and FileVersion.
			dgFileList.AutoGenerateColumns = false;

		} 
		#endregion
		#region Properties

		/// <summary>
		/// Returns an empty string when no row is current. For example, a current row "Abc" in
		/// folder P yields P\Abc.dll.
		/// </summary>
		public string FileName
		{
			get
			{ if(bs.Current == null)
				{ return string.Empty; }
				// Column 0 holds the file name without extension, so ".dll" is re-appended; this
				// must match how LoadFiles strips it.
				return Path.Combine(_plugInPath, (string)((DataRowView)bs.Current)[0] + ".dll");
			}
		}
		#endregion
		#region Dispose
		
		protected override void Dispose( bool disposing )
		{
			if(disposing)
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion Dispose
		  
		#region Form Buttons
		private void btnChooseIt_Click(object sender, System.EventArgs e)
		{ ChooseIt();
		}

		private void btnPobierz_Click(object sender, System.EventArgs e)
		{ 
		  Ping ping = new Ping(); 
		  string host = Properties.Settings.Default.PingHost; 
		  byte[] buffer = new byte[32]; 
		  int timeout = 1000; 
		  PingOptions pingOptions = new PingOptions(); 
		  // A reply within 1000 ms counts as a working internet connection; only then is the
		  // remote list opened.
		  // Without any network Send throws instead of returning a status (SocketException under Mono).
		  IPStatus status;
		  try
		    { status = ping.Send(host, timeout, buffer, pingOptions).Status; }
		  catch (Exception ex) when (ex is PingException || ex is System.Net.Sockets.SocketException)
		    { status = IPStatus.Unknown; }
		  finally
		    { ping.Dispose(); }

		  if (status == IPStatus.Success) 
		    {
		    // The FileName returned by the remote dialog is passed to LoadFiles as the name to
		    // select. It is matched against the column holding names without extension; if nothing
		    // matches, the first row stays current.
		    using (F_RemoteFileList F_RemFileList = new F_RemoteFileList(_plugInPath, lanroVio.CommonInfo.ModuleName))
			 {
		    if (F_RemFileList.ShowDialog() == DialogResult.OK)
		    { LoadFiles(F_RemFileList.FileName); }
			 }
		   } 
		  else 
		    {
		      // Shown for any status other than Success, including a timeout and the caught
		      // exceptions.
		      MessageBox.Show("Nie nawiązano połączenia z internetem"
		      	,"Uwaga"); 
			} 
		}

		private void btnDeleteIt_Click(object sender, System.EventArgs e)
		{ DeleteIt();
		}

		private void btnExit_Click(object sender, System.EventArgs e)
		{ Close();
		}
		#endregion
		#region Form Events
		private void F_FileList_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{ e.Handled = false;
			// The designer sets KeyPreview, so these keys reach the form before the grid; mapped
			// keys take the same paths as the buttons, with Save acting as Wybierz.
			lanroVio.AcceleratorKey acceleratorKey = new lanroVio.AcceleratorKey(e.KeyData);
			lanroVio.Accelerators accelerator = lanroVio.Accelerators.Unspecified;
			if (lanroVio.Parametry.accelHash.ContainsKey(acceleratorKey))
			{  accelerator = (lanroVio.Accelerators) lanroVio.Parametry.accelHash[e.KeyData];
				switch (accelerator)
				{ case lanroVio.Accelerators.Exit:
						Close();
						break;
					case lanroVio.Accelerators.Delete:
						DeleteIt();
						break;
					case lanroVio.Accelerators.Save:
						ChooseIt();
						break;
				}
				// Only mapped keys are marked handled; others pass on to the focused control.
				e.Handled = true;
			}
		}

		private void F_FileList_Shown(object sender, System.EventArgs e)
		{ LoadFiles(string.Empty);
		}

		#endregion Form Events
		#region Funkcje
		/// <summary>
		/// OK only when a row is current, so callers may read FileName only after OK.
		/// </summary>
		private void ChooseIt()
		{
			// An empty folder leaves no current row, so the dialog closes with Cancel.
			if (bs.Current != null) {
				DialogResult = DialogResult.OK;
			}
			else {
				DialogResult = DialogResult.Cancel;
			}
			Close();
		}

		private void DeleteIt()
		{ if(bs.Current != null)
		   { DialogResult dr = MessageBox.Show("Czy usunąć wybrany plik?", "Uwaga",
			  MessageBoxButtons.YesNo, MessageBoxIcon.Question);
			 // Builds the path the same way as FileName and removes the file only after the user
			 // answers Yes.
			 if(dr == DialogResult.Yes)
			 { try
			   { File.Delete(Path.Combine(_plugInPath, (string)((DataRowView)bs.Current)[0] + ".dll"));
				 // Reloads so the deleted file disappears; on failure the list stays unchanged.
				 LoadFiles(string.Empty);
			   }
			   catch(Exception e)
			   { MessageBox.Show("Błąd kasowania: " + e.Message, "Uwaga");
			   }
			 }
		   }
		 }
		/// <summary>
		/// Rebuilds the list from the folder on every call, with a fresh BindingSource, so FileName
		/// and DeleteIt always read the current grid. An empty currentFile leaves the position on
		/// the first sorted row.
		/// </summary>
		private void LoadFiles(string currentFile)
		{ bs = new BindingSource();

		  // Column order matters: FileName and DeleteIt read index 0, and the loop below fills the
		  // columns by position.
		  DataTable dt = new DataTable();
		  DataColumn dc = new DataColumn("FileName", typeof(string));
		  dt.Columns.Add(dc);
		  dc = new DataColumn("FileDesc", typeof(string));
		  dt.Columns.Add(dc);
		  dc = new DataColumn("FileVersion", typeof(string));
		  dt.Columns.Add(dc);

		  // Searches only the folder's top level; with no matches the table stays empty and the
		  // grid shows no rows.
		  foreach(string fName in Directory.GetFiles(_plugInPath,"*.dll"))
		  { DataRow dr = dt.NewRow();
		    dr[0] = Path.GetFileNameWithoutExtension(fName);
			 FileVersionInfo fvi = FileVersionInfo.GetVersionInfo(fName);
			 // Comments takes priority; FileDescription is used only when Comments is empty.
			 dr[1] = (fvi.Comments == string.Empty ? fvi.FileDescription : fvi.Comments);
			 dr[2] = fvi.FileVersion;
			 dt.Rows.Add(dr);
		  }
		  bs.DataSource = dt;
		  dgFileList.DataSource = bs;
		  // Sorting happens after binding, so Find below returns a position in sorted order.
		  bs.Sort = "FileName";
		  // Find searches the sorted view, so the index it returns is a valid Position.
		  if(currentFile != string.Empty)
		  { int index = bs.Find("FileName", currentFile);
		    if(index >= 0)
			 { bs.Position = index; }
		  }
		}
		#endregion
		#region Windows Form Design
		#region Initialize Component
		/// <summary>
		/// btnExit is both the CancelButton and a Cancel-result button, so Esc or a click closes
		/// the dialog with Cancel.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F_FileList));
			this.panButtons = new System.Windows.Forms.Panel();
			this.btnDeleteIt = new System.Windows.Forms.Button();
			this.btnPobierz = new System.Windows.Forms.Button();
			this.btnExit = new System.Windows.Forms.Button();
			this.btnChooseIt = new System.Windows.Forms.Button();
			this.lblChooseFile = new System.Windows.Forms.Label();
			this.dgFileList = new System.Windows.Forms.DataGridView();
			this.dgcFileName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgcOpis = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgcWersja = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.panButtons.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgFileList)).BeginInit();
			this.SuspendLayout();
			// 
			// panButtons
			// 
			this.panButtons.Controls.Add(this.btnDeleteIt);
			this.panButtons.Controls.Add(this.btnPobierz);
			this.panButtons.Controls.Add(this.btnExit);
			this.panButtons.Controls.Add(this.btnChooseIt);
			this.panButtons.Dock = System.Windows.Forms.DockStyle.Right;
			this.panButtons.Location = new System.Drawing.Point(698, 0);
			this.panButtons.Name = "panButtons";
			this.panButtons.Size = new System.Drawing.Size(128, 519);
			this.panButtons.TabIndex = 2;
			// 
			// btnDeleteIt
			// 
			this.btnDeleteIt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnDeleteIt.Image = ((System.Drawing.Image)(resources.GetObject("btnDeleteIt.Image")));
			this.btnDeleteIt.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnDeleteIt.Location = new System.Drawing.Point(15, 126);
			this.btnDeleteIt.Name = "btnDeleteIt";
			this.btnDeleteIt.Size = new System.Drawing.Size(101, 25);
			this.btnDeleteIt.TabIndex = 4;
			this.btnDeleteIt.Text = "Usuń plik";
			this.btnDeleteIt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnDeleteIt.UseVisualStyleBackColor = true;
			this.btnDeleteIt.Click += new System.EventHandler(this.btnDeleteIt_Click);
			// 
			// btnPobierz
			// 
			this.btnPobierz.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnPobierz.Image = ((System.Drawing.Image)(resources.GetObject("btnPobierz.Image")));
			this.btnPobierz.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnPobierz.Location = new System.Drawing.Point(15, 83);
			this.btnPobierz.Name = "btnPobierz";
			this.btnPobierz.Size = new System.Drawing.Size(101, 25);
			this.btnPobierz.TabIndex = 2;
			this.btnPobierz.Text = "Pobierz plik";
			this.btnPobierz.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnPobierz.UseVisualStyleBackColor = true;
			this.btnPobierz.Click += new System.EventHandler(this.btnPobierz_Click);
			// 
			// btnExit
			// 
			this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnExit.CausesValidation = false;
			this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnExit.Image = ((System.Drawing.Image)(resources.GetObject("btnExit.Image")));
			this.btnExit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnExit.Location = new System.Drawing.Point(15, 174);
			this.btnExit.Name = "btnExit";
			this.btnExit.Size = new System.Drawing.Size(101, 25);
			this.btnExit.TabIndex = 3;
			this.btnExit.Text = "Zakończ";
			this.btnExit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnExit.UseVisualStyleBackColor = true;
			this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
			// 
			// btnChooseIt
			// 
			this.btnChooseIt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnChooseIt.Image = ((System.Drawing.Image)(resources.GetObject("btnChooseIt.Image")));
			this.btnChooseIt.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnChooseIt.Location = new System.Drawing.Point(15, 21);
			this.btnChooseIt.Name = "btnChooseIt";
			this.btnChooseIt.Size = new System.Drawing.Size(101, 25);
			this.btnChooseIt.TabIndex = 0;
			this.btnChooseIt.Text = "Wybierz";
			this.btnChooseIt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnChooseIt.UseVisualStyleBackColor = true;
			this.btnChooseIt.Click += new System.EventHandler(this.btnChooseIt_Click);
			// 
			// lblChooseFile
			// 
			this.lblChooseFile.AutoSize = true;
			this.lblChooseFile.Location = new System.Drawing.Point(12, 9);
			this.lblChooseFile.Name = "lblChooseFile";
			this.lblChooseFile.Size = new System.Drawing.Size(72, 15);
			this.lblChooseFile.TabIndex = 0;
			this.lblChooseFile.Text = "Wybierz plik";
			// 
			// dgFileList
			// 
			this.dgFileList.AllowUserToAddRows = false;
			this.dgFileList.AllowUserToDeleteRows = false;
			this.dgFileList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgFileList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgcFileName,
            this.dgcOpis,
            this.dgcWersja});
			this.dgFileList.Location = new System.Drawing.Point(12, 42);
			this.dgFileList.Name = "dgFileList";
			this.dgFileList.ReadOnly = true;
			this.dgFileList.RowHeadersVisible = false;
			this.dgFileList.Size = new System.Drawing.Size(676, 465);
			this.dgFileList.TabIndex = 1;
			// 
			// dgcFileName
			// 
			this.dgcFileName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.dgcFileName.DataPropertyName = "FileName";
			this.dgcFileName.HeaderText = "Nazwa";
			this.dgcFileName.Name = "dgcFileName";
			this.dgcFileName.ReadOnly = true;
			// 
			// dgcOpis
			// 
			this.dgcOpis.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.dgcOpis.DataPropertyName = "FileDesc";
			this.dgcOpis.FillWeight = 120F;
			this.dgcOpis.HeaderText = "Opis";
			this.dgcOpis.Name = "dgcOpis";
			this.dgcOpis.ReadOnly = true;
			// 
			// dgcWersja
			// 
			this.dgcWersja.DataPropertyName = "FileVersion";
			this.dgcWersja.HeaderText = "Wersja";
			this.dgcWersja.MinimumWidth = 100;
			this.dgcWersja.Name = "dgcWersja";
			this.dgcWersja.ReadOnly = true;
			// 
			// F_FileList
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnExit;
			this.ClientSize = new System.Drawing.Size(826, 519);
			this.Controls.Add(this.dgFileList);
			this.Controls.Add(this.lblChooseFile);
			this.Controls.Add(this.panButtons);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "F_FileList";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Lista plików";
			this.Shown += new System.EventHandler(this.F_FileList_Shown);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.F_FileList_KeyDown);
			this.panButtons.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgFileList)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion Initialize Component
		#endregion Windows Form Design

	}
}
