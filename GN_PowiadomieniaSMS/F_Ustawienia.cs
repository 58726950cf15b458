/*
 * Edits the SMS gateway settings: the token, the sender name and the Polish-letter conversion
 * flag. They are stored as keys of the Settings section in the program's INI file. Values are read
 * into the controls on Load and written back by the save button, which then closes the dialog with
 * OK; Cancel closes without writing. Each read and write goes through INIFile, which opens the
 * file anew for every key.
 */
using System.Drawing;
using System.Windows.Forms;
using lanroVio;

namespace GN_PowiadomieniaSMS
{
    /// <summary>
    /// Ustawienia API bramki SMS: token, nazwa nadawcy, zamiana polskich liter; zapis w sekcji
    /// Settings pliku INI programu.
    /// </summary>
    public class F_Ustawienia : Form
    {
        private TextBox tbToken = new TextBox { Name = "tbToken" };
        private TextBox tbSenderName = new TextBox { Name = "tbSenderName" };
        private CheckBox chkConvertToASCII = new CheckBox { Name = "chkConvertToASCII", Text = "Zamieniaj polskie litery na łacińskie" };

        public F_Ustawienia()
        {
            Text = "Ustawienia API";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            ClientSize = new Size(420, 140);
            tbToken.SetBounds(110, 12, 298, 21);
            tbSenderName.SetBounds(110, 42, 298, 21);
            chkConvertToASCII.SetBounds(110, 70, 298, 22);
            Button btnSave = new Button { Name = "btnSave", Text = "Zapisz", Bounds = new Rectangle(252, 104, 75, 25) };
            btnSave.Click += (s, e) => SaveIt();
            Button btnExit = new Button { Text = "Anuluj", DialogResult = DialogResult.Cancel, Bounds = new Rectangle(333, 104, 75, 25) };
            Controls.AddRange(new Control[] {
                new Label { Text = "Token API:", Bounds = new Rectangle(12, 15, 95, 20) }, tbToken,
                new Label { Text = "Nadawca:", Bounds = new Rectangle(12, 45, 95, 20) }, tbSenderName,
                chkConvertToASCII, btnSave, btnExit });
            AcceptButton = btnSave;
            CancelButton = btnExit;
            // Reading in Load rather than in the constructor means the file is read only when the
            // dialog is shown.
            Load += (s, e) =>
            {
                tbToken.Text = INIFile.ReadValue(MyParams.IniSection.Settings.ToString(), "Token", MyParams.SettingFile());
                tbSenderName.Text = INIFile.ReadValue(MyParams.IniSection.Settings.ToString(), "SenderName", MyParams.SettingFile());
                // Only the exact text "Y" checks the box; a missing key reads as "" and leaves it
                // unchecked.
                chkConvertToASCII.Checked = INIFile.ReadValue(MyParams.IniSection.Settings.ToString(), "ConvertToASCII", MyParams.SettingFile()) == "Y";
            };
        }

        private void SaveIt()
        {
            // Each call rereads and rewrites the whole file, so the three keys are saved one after
            // another; a missing file or section is created by the first call.
            INIFile.WriteValue(MyParams.IniSection.Settings.ToString(), "Token", tbToken.Text.Trim(), MyParams.SettingFile());
            INIFile.WriteValue(MyParams.IniSection.Settings.ToString(), "SenderName", tbSenderName.Text.Trim(), MyParams.SettingFile());
            INIFile.WriteValue(MyParams.IniSection.Settings.ToString(), "ConvertToASCII", chkConvertToASCII.Checked ? "Y" : "N", MyParams.SettingFile());
            DialogResult = DialogResult.OK;
        }
    }
}
