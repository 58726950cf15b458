namespace TalnoNor
{
    partial class F_PlugInsNoDB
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F_PlugInsNoDB));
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
            // F_PlugInsNoDB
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
            this.Name = "F_PlugInsNoDB";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Lista plików";
            this.Shown += new System.EventHandler(this.F_PlugInsNoDB_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.F_PlugInsNoDB_KeyDown);
            this.panButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgFileList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panButtons;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Button btnChooseIt;
        private System.Windows.Forms.Label lblChooseFile;
        private System.Windows.Forms.DataGridView dgFileList;
        private System.Windows.Forms.Button btnPobierz;
        private System.Windows.Forms.Button btnDeleteIt;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgcFileName;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgcOpis;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgcWersja;

    }
}
