/*
 * Builds a BindingSource.Filter expression from one chosen field and a typed value. The caller
 * fills the parallel arrays Fields4Filter (labels shown in the list), FieldsNames (column names
 * used in the expression) and Fields4FilterType before showing the dialog. Because the start
 * position is manual, the caller also sets Location. After ShowDialog, the caller gets the
 * expression from GetFiter.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace lanroVio
{
    /// <summary>
    /// Okno budowy filtra: pole z listy i szukana wartość; GetFiter zwraca wyrażenie
    /// BindingSource.Filter, a "" gdy okno zamknięto bez zatwierdzenia.
    /// </summary>
    public class F_FilterBuilderForm : Form
    {
        public string[] Fields4Filter = new string[0];
        /// <summary>
        /// Needs at least as many entries as Fields4Filter, since GetFiter indexes it by the
        /// selected list position.
        /// </summary>
        public string[] FieldsNames = new string[0];
        /// <summary>
        /// Typ pola: "S" tekst, inne porównywane dokładnie.
        /// </summary>
        public string[] Fields4FilterType = new string[0];
        public string DefaultField = string.Empty;

        private ComboBox cbField = new ComboBox();
        private TextBox tbValue = new TextBox();

        public F_FilterBuilderForm()
        {
            Text = "Filtrowanie danych";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.Manual;
            MinimizeBox = MaximizeBox = false;
            ClientSize = new Size(360, 110);
            cbField.DropDownStyle = ComboBoxStyle.DropDownList;
            cbField.SetBounds(90, 12, 258, 21);
            tbValue.SetBounds(90, 42, 258, 21);
            Button btnOK = new Button { Text = "Filtruj", DialogResult = DialogResult.OK };
            btnOK.SetBounds(192, 75, 75, 25);
            Button btnCancel = new Button { Text = "Anuluj", DialogResult = DialogResult.Cancel };
            btnCancel.SetBounds(273, 75, 75, 25);
            Controls.AddRange(new Control[] {
                new Label { Text = "Pole:", Bounds = new Rectangle(12, 15, 75, 20) }, cbField,
                new Label { Text = "Wartość:", Bounds = new Rectangle(12, 45, 75, 20) }, tbValue,
                btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            Load += (s, e) =>
            {
                cbField.Items.AddRange(Fields4Filter);
                // When DefaultField is not in the list, IndexOf gives -1 and Math.Max selects the
                // first field.
                cbField.SelectedIndex = Math.Max(0, Array.IndexOf(Fields4Filter, DefaultField));
            };
        }

        public string GetFiter()
        {
            if (DialogResult != DialogResult.OK || cbField.SelectedIndex < 0 || tbValue.Text.Length == 0)
                return string.Empty;
            int i = cbField.SelectedIndex;
            // Doubling apostrophes keeps the value inside the quoted literal, so a'b becomes
            // 'a''b'.
            string value = tbValue.Text.Replace("'", "''");
            if (i < Fields4FilterType.Length && Fields4FilterType[i] == "S")
            {
                // Znaki wieloznaczne LIKE ujęte w nawiasy, by szukać ich dosłownie.
                value = value.Replace("[", "[[]").Replace("*", "[*]").Replace("%", "[%]");
                // For a text field named Nazwisko, typing 50% gives [Nazwisko] LIKE '*50[%]*',
                // which matches any text containing "50%".
                return string.Format("[{0}] LIKE '*{1}*'", FieldsNames[i], value);
            }
            // Other types, and fields with no type entry, compare the whole value as a quoted
            // literal for an exact match.
            return string.Format("[{0}] = '{1}'", FieldsNames[i], value);
        }
    }
}
