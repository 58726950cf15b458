/*
 * Wraps MessageBox.Show in shorter overloads. Each overload supplies an empty caption, the OK
 * button or no icon where an argument is missing, then passes everything to the four-argument
 * version, which returns the button the user pressed.
 */
using System.Windows.Forms;

namespace sellaVex
{
    /// <summary>
    /// Okno komunikatu; każda wersja zwraca wybrany przycisk.
    /// </summary>
    public static class MsgBox
    {
        public static DialogResult Show(string text)
        {
            return Show(text, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.None);
        }

        public static DialogResult Show(string text, string caption)
        {
            return Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.None);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons)
        {
            return Show(text, caption, buttons, MessageBoxIcon.None);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(text, caption, buttons, icon);
        }
    }
}
