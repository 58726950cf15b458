/*
 * Shows a fixed about dialog built in code, with product name, assembly version and company read
 * from the running assembly's attributes, and one OK button that closes it.
 */
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace GN_PowiadomieniaSMS
{
    /// <summary>
    /// O programie: nazwa, wersja i firma z atrybutów zestawu.
    /// </summary>
    public class F_About : Form
    {
        public F_About()
        {
            Assembly asm = typeof(F_About).Assembly;
            Text = "O programie";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            ClientSize = new Size(320, 130);
            Label lblInfo = new Label { Bounds = new Rectangle(12, 12, 296, 70), Name = "lblInfo" };
            // A missing attribute makes the null-conditional yield null, which concatenates as
            // empty text and leaves a blank line instead of throwing.
            lblInfo.Text = asm.GetCustomAttribute<AssemblyProductAttribute>()?.Product + "\n"
                + "Wersja " + asm.GetName().Version + "\n"
                + asm.GetCustomAttribute<AssemblyCompanyAttribute>()?.Company;
            Button btnOK = new Button { Text = "OK", DialogResult = DialogResult.OK, Bounds = new Rectangle(233, 95, 75, 25) };
            Controls.AddRange(new Control[] { lblInfo, btnOK });
            AcceptButton = CancelButton = btnOK;
        }
    }
}
