namespace TalnoNor
{
    partial class F_RemoteFileList
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F_RemoteFileList));
            this.panButtons = new System.Windows.Forms.Panel();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnChooseIt = new System.Windows.Forms.Button();
            this.lblChooseFile = new System.Windows.Forms.Label();
            this.dgRemoteFileList = new System.Windows.Forms.DataGridView();
            this.dgcFileName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgcOpis = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgcWersja = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgRemoteFileList)).BeginInit();
            this.SuspendLayout();
            // 
            // panButtons
            // 
            this.panButtons.Controls.Add(this.btnExit);
            this.panButtons.Controls.Add(this.btnChooseIt);
            this.panButtons.Dock = System.Windows.Forms.DockStyle.Right;
            this.panButtons.Location = new System.Drawing.Point(698, 0);
            this.panButtons.Name = "panButtons";
            this.panButtons.Size = new System.Drawing.Size(128, 519);
            this.panButtons.TabIndex = 2;
            // 
            // btnExit
            // 
            this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExit.CausesValidation = false;
            this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnExit.Image = ((System.Drawing.Image)(resources.GetObject("btnExit.Image")));
            this.btnExit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExit.Location = new System.Drawing.Point(15, 52);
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
            this.lblChooseFile.Size = new System.Drawing.Size(141, 15);
            this.lblChooseFile.TabIndex = 0;
            this.lblChooseFile.Text = "Wybierz plik do pobrania";
            // 
            // dgRemoteFileList
            // 
            this.dgRemoteFileList.AllowUserToAddRows = false;
            this.dgRemoteFileList.AllowUserToDeleteRows = false;
            this.dgRemoteFileList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgRemoteFileList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgcFileName,
            this.dgcOpis,
            this.dgcWersja});
            this.dgRemoteFileList.Location = new System.Drawing.Point(12, 42);
            this.dgRemoteFileList.Name = "dgRemoteFileList";
            this.dgRemoteFileList.ReadOnly = true;
            this.dgRemoteFileList.RowHeadersVisible = false;
            this.dgRemoteFileList.Size = new System.Drawing.Size(676, 465);
            this.dgRemoteFileList.TabIndex = 1;
            // 
            // dgcFileName
            // 
            this.dgcFileName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dgcFileName.DataPropertyName = "Nazwa";
            this.dgcFileName.HeaderText = "Nazwa";
            this.dgcFileName.Name = "dgcFileName";
            this.dgcFileName.ReadOnly = true;
            // 
            // dgcOpis
            // 
            this.dgcOpis.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dgcOpis.DataPropertyName = "Opis";
            this.dgcOpis.HeaderText = "Opis";
            this.dgcOpis.Name = "dgcOpis";
            this.dgcOpis.ReadOnly = true;
            // 
            // dgcWersja
            // 
            this.dgcWersja.DataPropertyName = "Wersja";
            this.dgcWersja.HeaderText = "Wersja";
            this.dgcWersja.MinimumWidth = 100;
            this.dgcWersja.Name = "dgcWersja";
            this.dgcWersja.ReadOnly = true;
            // 
            // F_RemoteFileList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnExit;
            this.ClientSize = new System.Drawing.Size(826, 519);
            this.Controls.Add(this.dgRemoteFileList);
            this.Controls.Add(this.lblChooseFile);
            this.Controls.Add(this.panButtons);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "F_RemoteFileList";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Lista plików w zdalnej lokalizacji";
            this.Shown += new System.EventHandler(this.F_RemoteFileList_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.F_RemoteFileList_KeyDown);
            this.panButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgRemoteFileList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panButtons;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Button btnChooseIt;
        private System.Windows.Forms.Label lblChooseFile;
        private System.Windows.Forms.DataGridView dgRemoteFileList;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgcFileName;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgcOpis;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgcWersja;
    }
}
