/*
 * Collects a phone number, sender and message for one SMS in a dialog. The send button validates
 * the input and closes with OK only when it passes. The caller then reads Phone, Messsage and
 * Sender from the properties.
 */
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using sellaVex;

namespace GN_PowiadomieniaSMS
{
    /// <summary>
    /// Wysłanie jednego SMS-a: telefon, treść i nadawca, sprawdzane przed OK.
    /// </summary>
    public class F_SendSMS : Form
    {
        private TextBox tbPhone = new TextBox { Name = "tbPhone" };
        private TextBox tbSender = new TextBox { Name = "tbSender" };
        private TextBox tbMessage = new TextBox { Name = "tbMessage", Multiline = true, ScrollBars = ScrollBars.Vertical };

        public F_SendSMS()
        {
            Text = "Wyślij SMS";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            ClientSize = new Size(420, 220);
            tbPhone.SetBounds(90, 12, 150, 21);
            tbSender.SetBounds(90, 42, 150, 21);
            // The sender starts from MyParams.SenderName and can be changed in this dialog for the
            // current message.
            tbSender.Text = MyParams.SenderName;
            tbMessage.SetBounds(90, 72, 318, 100);
            Button btnSend = new Button { Name = "btnSend", Text = "Wyślij", Bounds = new Rectangle(252, 184, 75, 25) };
            btnSend.Click += (s, e) => SendIt();
            Button btnExit = new Button { Text = "Anuluj", DialogResult = DialogResult.Cancel, Bounds = new Rectangle(333, 184, 75, 25) };
            Controls.AddRange(new Control[] {
                new Label { Text = "Telefon:", Bounds = new Rectangle(12, 15, 75, 20) }, tbPhone,
                new Label { Text = "Nadawca:", Bounds = new Rectangle(12, 45, 75, 20) }, tbSender,
                new Label { Text = "Treść:", Bounds = new Rectangle(12, 75, 75, 20) }, tbMessage,
                btnSend, btnExit });
            CancelButton = btnExit;
        }

        /// <summary>
        /// Numer telefonu - same cyfry.
        /// </summary>
        public string Phone { get { return Regex.Replace(tbPhone.Text, "[^0-9]", ""); } }
        public string Messsage { get { return tbMessage.Text; } }
        public string Sender { get { return tbSender.Text.Trim(); } }

        private void SendIt()
        {
            // Phone keeps digits only, so "+48 600-700-800" gives "48600700800" (11 digits) and
            // passes, while "600 700 80" gives 8 digits and is refused.
            if (Phone.Length < 9 || Phone.Length > 11)
            {
                MsgBox.Show("Podaj prawidłowy numer telefonu (od 9 do 11 cyfr)", "Uwaga");
                return;
            }
            // Whitespace-only text is refused, although Messsage itself returns the text
            // untrimmed.
            if (Messsage.Trim().Length == 0)
            {
                MsgBox.Show("Podaj treść wiadomości", "Uwaga");
                return;
            }
            // Setting DialogResult closes the modal dialog; returning earlier keeps it open for
            // correction.
            DialogResult = DialogResult.OK;
        }
    }
}
