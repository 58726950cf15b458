/*
 * Dialog that takes a licence code, typed or loaded from a text file, and accepts it only when
 * LicRoczna.DecodeLic succeeds and the decoded module name equals this assembly's product name in
 * upper case. An accepted code is written to the INI file whose path the constructor received, and
 * the dialog ends with OK. Every other outcome warns that the program runs in DEMO mode and ends
 * with Cancel, leaving the INI file as it was.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using lanroVio;

namespace lanroVio
{
    public partial class F_Licencja : Form
    {
        /// <summary>
        /// The name is upper-cased for the comparison in btnSave_Click, which uses Equals and so
        /// matches case exactly: the decoded module name must also be upper case.
        /// </summary>
        private string AssemblyProduct
        {
            get
            {
                object[] attributes = System.Reflection.Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(System.Reflection.AssemblyProductAttribute), false);
                if (attributes.Length == 0)
                {
                    return "";
                }
                return ((System.Reflection.AssemblyProductAttribute)attributes[0]).Product.ToUpper();
            }
        }
        private string INIAppSettings = "";
        public F_Licencja(string iniAppSettings)
        {
            InitializeComponent();
            INIAppSettings = iniAppSettings;
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            LicRoczna lic = new LicRoczna();
            if (lic.DecodeLic(tbKodLicencji.Text))
            {
                if (lic.NazwaMod.Equals(this.AssemblyProduct))
                {
                    INIFile.WriteValue("Rejestracja", "Numer", tbKodLicencji.Text, INIAppSettings);
                    this.DialogResult = DialogResult.OK;
                }
                else
                {
                    MessageBox.Show("Licencja nie od tego modułu - program będzie pracować w wersji DEMO",
                     "Ostrzeżenie", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    this.DialogResult = DialogResult.Cancel;
                }
            }
            else
            {
                MessageBox.Show("Błędna licencja - program będzie pracować w wersji DEMO",
                    "Ostrzeżenie", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.DialogResult = DialogResult.Cancel;
            }
            this.Close();
        }

        private void F_Licencja_Load(object sender, EventArgs e)
        {
        }

        private void btnWczytajLicencje_Click(object sender, EventArgs e)
        {
            if (dlgOpen.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // The whole file, including any line breaks, becomes the code. A read failure
                    // is ignored and leaves the text box unchanged.
                    tbKodLicencji.Text = File.ReadAllText(dlgOpen.FileName);
                }
                catch { }
            }
        }
    }
}
