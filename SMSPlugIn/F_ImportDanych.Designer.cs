using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using lanroVio;

namespace SMSPlugIn
{
    partial class F_ImportDanych
    {
        /// <summary>
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Wyczyść wszystkie używane zasoby.
        /// </summary>
        /// <param name="disposing">prawda, jeżeli zarządzane zasoby powinny zostać zlikwidowane; Fałsz w przeciwnym wypadku.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kod generowany przez Projektant formularzy systemu Windows

        /// <summary>
        /// Metoda wymagana do obsługi projektanta — nie należy modyfikować
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F_ImportDanych));
            this.panRight = new System.Windows.Forms.Panel();
            this.btnDB = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.tabWarunki = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.gbOkres = new System.Windows.Forms.GroupBox();
            this.lblDo = new System.Windows.Forms.Label();
            this.lblOd = new System.Windows.Forms.Label();
            this.gbRodzaj = new System.Windows.Forms.GroupBox();
            this.rbWezwania = new System.Windows.Forms.RadioButton();
            this.rbUpomnienia = new System.Windows.Forms.RadioButton();
            this.linkPlugInInfo = new System.Windows.Forms.LinkLabel();
            this.gbOpis = new System.Windows.Forms.GroupBox();
            this.rbAdres = new System.Windows.Forms.RadioButton();
            this.rbNajemca = new System.Windows.Forms.RadioButton();
            this.rbNazwiskoAdres = new System.Windows.Forms.RadioButton();
            this.dtpDo = new norneVia.gnDateTimePicker();
            this.dtpOd = new norneVia.gnDateTimePicker();
            this.panRight.SuspendLayout();
            this.tabWarunki.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.gbOkres.SuspendLayout();
            this.gbRodzaj.SuspendLayout();
            this.gbOpis.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtpDo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpOd)).BeginInit();
            this.SuspendLayout();
            // 
            // panRight
            // 
            this.panRight.Controls.Add(this.btnDB);
            this.panRight.Controls.Add(this.btnExit);
            this.panRight.Controls.Add(this.btnSave);
            this.panRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.panRight.Location = new System.Drawing.Point(735, 0);
            this.panRight.Name = "panRight";
            this.panRight.Size = new System.Drawing.Size(128, 278);
            this.panRight.TabIndex = 0;
            // 
            // btnDB
            // 
            this.btnDB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDB.CausesValidation = false;
            this.btnDB.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnDB.Image = ((System.Drawing.Image)(resources.GetObject("btnDB.Image")));
            this.btnDB.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDB.Location = new System.Drawing.Point(6, 218);
            this.btnDB.Name = "btnDB";
            this.btnDB.Size = new System.Drawing.Size(110, 25);
            this.btnDB.TabIndex = 13;
            this.btnDB.Text = "Baza danych";
            this.btnDB.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDB.UseVisualStyleBackColor = true;
            this.btnDB.Click += new System.EventHandler(this.btnDB_Click);
            // 
            // btnExit
            // 
            this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExit.CausesValidation = false;
            this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnExit.Image = ((System.Drawing.Image)(resources.GetObject("btnExit.Image")));
            this.btnExit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExit.Location = new System.Drawing.Point(6, 120);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(110, 25);
            this.btnExit.TabIndex = 12;
            this.btnExit.Text = "Zakończ";
            this.btnExit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(6, 89);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(110, 25);
            this.btnSave.TabIndex = 11;
            this.btnSave.Text = "Zapisz";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // tabWarunki
            // 
            this.tabWarunki.Controls.Add(this.tabPage1);
            this.tabWarunki.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabWarunki.Location = new System.Drawing.Point(0, 0);
            this.tabWarunki.Name = "tabWarunki";
            this.tabWarunki.SelectedIndex = 0;
            this.tabWarunki.Size = new System.Drawing.Size(735, 257);
            this.tabWarunki.TabIndex = 1;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.gbOpis);
            this.tabPage1.Controls.Add(this.gbOkres);
            this.tabPage1.Controls.Add(this.gbRodzaj);
            this.tabPage1.Location = new System.Drawing.Point(4, 24);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(727, 229);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Warunki wysyłki";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // gbOkres
            // 
            this.gbOkres.Controls.Add(this.dtpDo);
            this.gbOkres.Controls.Add(this.lblDo);
            this.gbOkres.Controls.Add(this.dtpOd);
            this.gbOkres.Controls.Add(this.lblOd);
            this.gbOkres.Location = new System.Drawing.Point(8, 82);
            this.gbOkres.Name = "gbOkres";
            this.gbOkres.Size = new System.Drawing.Size(681, 68);
            this.gbOkres.TabIndex = 2;
            this.gbOkres.TabStop = false;
            this.gbOkres.Text = "Okres wygenerowania";
            // 
            // lblDo
            // 
            this.lblDo.AutoSize = true;
            this.lblDo.Location = new System.Drawing.Point(256, 32);
            this.lblDo.Name = "lblDo";
            this.lblDo.Size = new System.Drawing.Size(21, 15);
            this.lblDo.TabIndex = 2;
            this.lblDo.Text = "do";
            // 
            // lblOd
            // 
            this.lblOd.AutoSize = true;
            this.lblOd.Location = new System.Drawing.Point(29, 32);
            this.lblOd.Name = "lblOd";
            this.lblOd.Size = new System.Drawing.Size(23, 15);
            this.lblOd.TabIndex = 0;
            this.lblOd.Text = "Od";
            // 
            // gbRodzaj
            // 
            this.gbRodzaj.Controls.Add(this.rbWezwania);
            this.gbRodzaj.Controls.Add(this.rbUpomnienia);
            this.gbRodzaj.Location = new System.Drawing.Point(8, 22);
            this.gbRodzaj.Name = "gbRodzaj";
            this.gbRodzaj.Size = new System.Drawing.Size(681, 54);
            this.gbRodzaj.TabIndex = 0;
            this.gbRodzaj.TabStop = false;
            this.gbRodzaj.Text = "Rodzaj";
            // 
            // rbWezwania
            // 
            this.rbWezwania.AutoSize = true;
            this.rbWezwania.Location = new System.Drawing.Point(347, 20);
            this.rbWezwania.Name = "rbWezwania";
            this.rbWezwania.Size = new System.Drawing.Size(80, 19);
            this.rbWezwania.TabIndex = 1;
            this.rbWezwania.Text = "wezwania";
            this.rbWezwania.UseVisualStyleBackColor = true;
            // 
            // rbUpomnienia
            // 
            this.rbUpomnienia.AutoSize = true;
            this.rbUpomnienia.Checked = true;
            this.rbUpomnienia.Location = new System.Drawing.Point(71, 20);
            this.rbUpomnienia.Name = "rbUpomnienia";
            this.rbUpomnienia.Size = new System.Drawing.Size(91, 19);
            this.rbUpomnienia.TabIndex = 0;
            this.rbUpomnienia.TabStop = true;
            this.rbUpomnienia.Text = "upomnienia";
            this.rbUpomnienia.UseVisualStyleBackColor = true;
            // 
            // linkPlugInInfo
            // 
            this.linkPlugInInfo.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.linkPlugInInfo.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkPlugInInfo.Location = new System.Drawing.Point(0, 257);
            this.linkPlugInInfo.Name = "linkPlugInInfo";
            this.linkPlugInInfo.Size = new System.Drawing.Size(735, 21);
            this.linkPlugInInfo.TabIndex = 10;
            this.linkPlugInInfo.TabStop = true;
            this.linkPlugInInfo.Text = "...";
            // 
            // gbOpis
            // 
            this.gbOpis.Controls.Add(this.rbNazwiskoAdres);
            this.gbOpis.Controls.Add(this.rbAdres);
            this.gbOpis.Controls.Add(this.rbNajemca);
            this.gbOpis.Location = new System.Drawing.Point(8, 156);
            this.gbOpis.Name = "gbOpis";
            this.gbOpis.Size = new System.Drawing.Size(681, 54);
            this.gbOpis.TabIndex = 3;
            this.gbOpis.TabStop = false;
            this.gbOpis.Text = "Generuj nazwę jako";
            // 
            // rbAdres
            // 
            this.rbAdres.AutoSize = true;
            this.rbAdres.Location = new System.Drawing.Point(277, 20);
            this.rbAdres.Name = "rbAdres";
            this.rbAdres.Size = new System.Drawing.Size(56, 19);
            this.rbAdres.TabIndex = 1;
            this.rbAdres.Text = "adres";
            this.rbAdres.UseVisualStyleBackColor = true;
            // 
            // rbNajemca
            // 
            this.rbNajemca.AutoSize = true;
            this.rbNajemca.Checked = true;
            this.rbNajemca.Location = new System.Drawing.Point(71, 20);
            this.rbNajemca.Name = "rbNajemca";
            this.rbNajemca.Size = new System.Drawing.Size(73, 19);
            this.rbNajemca.TabIndex = 0;
            this.rbNajemca.TabStop = true;
            this.rbNajemca.Text = "najemca";
            this.rbNajemca.UseVisualStyleBackColor = true;
            // 
            // rbNazwiskoAdres
            // 
            this.rbNazwiskoAdres.AutoSize = true;
            this.rbNazwiskoAdres.Location = new System.Drawing.Point(478, 20);
            this.rbNazwiskoAdres.Name = "rbNazwiskoAdres";
            this.rbNazwiskoAdres.Size = new System.Drawing.Size(117, 19);
            this.rbNazwiskoAdres.TabIndex = 2;
            this.rbNazwiskoAdres.Text = "najemca + adres";
            this.rbNazwiskoAdres.UseVisualStyleBackColor = true;
            // 
            // dtpDo
            // 
            this.dtpDo.AllowNull = false;
            this.dtpDo.Location = new System.Drawing.Point(298, 27);
            this.dtpDo.Name = "dtpDo";
            this.dtpDo.ShowWeekNumbers = false;
            this.dtpDo.Size = new System.Drawing.Size(110, 21);
            this.dtpDo.TabIndex = 3;
            this.dtpDo.Value = new System.DateTime(2021, 11, 15, 0, 0, 0, 0);
            // 
            // dtpOd
            // 
            this.dtpOd.AllowNull = false;
            this.dtpOd.Location = new System.Drawing.Point(71, 27);
            this.dtpOd.Name = "dtpOd";
            this.dtpOd.ShowWeekNumbers = false;
            this.dtpOd.Size = new System.Drawing.Size(110, 21);
            this.dtpOd.TabIndex = 1;
            this.dtpOd.Value = new System.DateTime(2021, 11, 15, 0, 0, 0, 0);
            // 
            // F_ImportDanych
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnExit;
            this.ClientSize = new System.Drawing.Size(863, 278);
            this.Controls.Add(this.tabWarunki);
            this.Controls.Add(this.linkPlugInInfo);
            this.Controls.Add(this.panRight);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "F_ImportDanych";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Import upomnień/wezwań z systemu RENRONEX-Czynsze";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.F_ImportDanych_FormClosing);
            this.Load += new System.EventHandler(this.F_ImportDanych_Load);
            this.Shown += new System.EventHandler(this.F_ImportDanych_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.F_ImportDanych_KeyDown);
            this.panRight.ResumeLayout(false);
            this.tabWarunki.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.gbOkres.ResumeLayout(false);
            this.gbOkres.PerformLayout();
            this.gbRodzaj.ResumeLayout(false);
            this.gbRodzaj.PerformLayout();
            this.gbOpis.ResumeLayout(false);
            this.gbOpis.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtpDo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpOd)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private Panel panRight;
        private TabControl tabWarunki;
        private TabPage tabPage1;
        private GroupBox gbOkres;
        private GroupBox gbRodzaj;
        private RadioButton rbWezwania;
        private RadioButton rbUpomnienia;
        private norneVia.gnDateTimePicker dtpOd;
        private Label lblOd;
        private norneVia.gnDateTimePicker dtpDo;
        private Label lblDo;
        private Button btnExit;
        private Button btnSave;
        private Button btnDB;
        private LinkLabel linkPlugInInfo;
        private GroupBox gbOpis;
        private RadioButton rbNazwiskoAdres;
        private RadioButton rbAdres;
        private RadioButton rbNajemca;
    }
}
