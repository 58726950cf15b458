/*
 * Shows a database GUID and a plugin name in read-only boxes and accepts an activation key only if
 * it equals the key Lic4Plugin derives from those two values. The constructor stores both values,
 * Load writes them into the read-only boxes, and Shown moves focus to the key box. Saving, by
 * button or accelerator, runs ValidateChildren, whose Validating handler does the comparison. Only
 * on success is the result set to OK and the dialog closed, after which the caller reads
 * GetActivationNumber.
 */
using norneVia;
using lanroVio;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Lic4Plugins
{
    public partial class F_Lic4PluginsAdd : Form
    {
        Guid _dbSID = Guid.Empty;
        string _pluginName = string.Empty;

        public F_Lic4PluginsAdd( Guid dbSID, string pluginName)
        {
            InitializeComponent();
            _dbSID = dbSID;
            _pluginName = pluginName;
        }

        public string GetActivationNumber { get { return tbActivationNumber.Text; } }

        private void F_Lic4PluginsAdd_Load(object sender, EventArgs e)
        {
            tbdbSID.Text = _dbSID.ToString().ToUpper();
            tbPlugInName.Text = _pluginName;
        }

        #region Formularz

        private void F_Lic4PluginsAdd_KeyDown(object sender, KeyEventArgs e)
        {
            // Only keys found in the shared accelerator table are marked handled; any other key
            // goes on to the focused control.
            AcceleratorKey ak = new AcceleratorKey(e.KeyData);
            Accelerators accelEnum = Accelerators.Unspecified;
            if (Parametry.accelHash.ContainsKey(ak))
            {
                accelEnum = (Accelerators)Parametry.accelHash[e.KeyData];
                switch (accelEnum)
                {
                    case Accelerators.Exit:
                        DialogResult = DialogResult.Cancel;
                        Close();
                        break;
                    case Accelerators.Save:
                        SaveIt();
                        break;
                }
                e.Handled = true;
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            SaveIt();
        }

        private void btnCopy_Click(object sender, EventArgs e)
        {
            tbdbSID.SelectAll();
            Clipboard.SetText(tbdbSID.SelectedText);
        }

        private void btnCopyPlugInName_Click(object sender, EventArgs e)
        {
            tbPlugInName.SelectAll();
            Clipboard.SetText(tbPlugInName.SelectedText);
        }

        private void F_Lic4PluginsAdd_Shown(object sender, EventArgs e)
        {
            tbActivationNumber.Focus();
        }

        /// <summary>
        /// ValidateChildren is needed because AutoValidate lets focus leave an invalid box, so a
        /// wrong key can still be in place at save time; the Exit button has CausesValidation off,
        /// so cancelling is never blocked.
        /// </summary>
        private void SaveIt()
        {
            if (this.ValidateChildren())
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void tbActivationNumber_Validating(object sender, CancelEventArgs e)
        {
            // Empty input fails at once; otherwise the text must match exactly, and since the box
            // forces upper case and the generated key uses upper-case hex, letter case cannot
            // cause a mismatch.
            e.Cancel = (tbActivationNumber.TextLength == 0);
            if (!e.Cancel)
            {
                Lic4Plugin lic = new Lic4Plugin(_pluginName, _dbSID);
                e.Cancel = !tbActivationNumber.Text.Equals(lic.LicActivationNumber());
            }
            if (e.Cancel) errorProv.SetError(tbActivationNumber, "Błędny lub za krótki numer aktywacji");
        }

        private void tbActivationNumber_Validated(object sender, EventArgs e)
        {
            // Clears the error mark once validation passes, so it shows only while the key is
            // wrong.
            errorProv.SetError(tbActivationNumber, string.Empty);
        }

        #endregion

    }
}
