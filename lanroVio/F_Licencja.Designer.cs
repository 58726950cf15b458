namespace lanroVio
{
    partial class F_Licencja
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F_Licencja));
            this.label1 = new System.Windows.Forms.Label();
            this.panBottomKeys = new System.Windows.Forms.Panel();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.tbKodLicencji = new System.Windows.Forms.TextBox();
            this.lblLicInfo = new System.Windows.Forms.Label();
            this.dlgOpen = new System.Windows.Forms.OpenFileDialog();
            this.btnWczytajLicencje = new System.Windows.Forms.Button();
            this.panBottomKeys.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(14, 82);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(73, 15);
            this.label1.TabIndex = 7;
            this.label1.Text = "Kod licencji:";
            // 
            // panBottomKeys
            // 
            this.panBottomKeys.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panBottomKeys.Controls.Add(this.btnSave);
            this.panBottomKeys.Controls.Add(this.btnExit);
            this.panBottomKeys.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panBottomKeys.Location = new System.Drawing.Point(0, 145);
            this.panBottomKeys.Name = "panBottomKeys";
            this.panBottomKeys.Size = new System.Drawing.Size(717, 46);
            this.panBottomKeys.TabIndex = 8;
            // 
            // btnSave
            // 
            this.btnSave.CausesValidation = false;
            this.btnSave.Location = new System.Drawing.Point(13, 9);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(121, 23);
            this.btnSave.TabIndex = 5;
            this.btnSave.Text = "Zapisz";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnExit
            // 
            this.btnExit.CausesValidation = false;
            this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnExit.Location = new System.Drawing.Point(579, 9);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(121, 23);
            this.btnExit.TabIndex = 4;
            this.btnExit.Text = "&Zakończ";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // tbKodLicencji
            // 
            this.tbKodLicencji.Location = new System.Drawing.Point(93, 79);
            this.tbKodLicencji.Name = "tbKodLicencji";
            this.tbKodLicencji.Size = new System.Drawing.Size(574, 21);
            this.tbKodLicencji.TabIndex = 9;
            // 
            // lblLicInfo
            // 
            this.lblLicInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblLicInfo.ForeColor = System.Drawing.Color.Maroon;
            this.lblLicInfo.Location = new System.Drawing.Point(17, 9);
            this.lblLicInfo.Name = "lblLicInfo";
            this.lblLicInfo.Size = new System.Drawing.Size(685, 52);
            this.lblLicInfo.TabIndex = 10;
            this.lblLicInfo.Text = resources.GetString("lblLicInfo.Text");
            this.lblLicInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dlgOpen
            // 
            this.dlgOpen.Filter = "Pliki licencji|Lic_RENRONEX*.txt|Wszystkie pliki|*.txt";
            this.dlgOpen.Title = "Wskaż plik licencji";
            // 
            // btnWczytajLicencje
            // 
            this.btnWczytajLicencje.Location = new System.Drawing.Point(673, 78);
            this.btnWczytajLicencje.Name = "btnWczytajLicencje";
            this.btnWczytajLicencje.Size = new System.Drawing.Size(32, 23);
            this.btnWczytajLicencje.TabIndex = 11;
            this.btnWczytajLicencje.Text = "...";
            this.btnWczytajLicencje.UseVisualStyleBackColor = true;
            this.btnWczytajLicencje.Click += new System.EventHandler(this.btnWczytajLicencje_Click);
            // 
            // F_Licencja
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(717, 191);
            this.Controls.Add(this.btnWczytajLicencje);
            this.Controls.Add(this.lblLicInfo);
            this.Controls.Add(this.tbKodLicencji);
            this.Controls.Add(this.panBottomKeys);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "F_Licencja";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Wczytywanie licencji";
            this.Load += new System.EventHandler(this.F_Licencja_Load);
            this.panBottomKeys.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panBottomKeys;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.TextBox tbKodLicencji;
        private System.Windows.Forms.Label lblLicInfo;
        private System.Windows.Forms.OpenFileDialog dlgOpen;
        private System.Windows.Forms.Button btnWczytajLicencje;
    }
}
