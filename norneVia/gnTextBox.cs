/*
 * A TextBox that recolours itself while focused, paints a placeholder hint when empty and
 * unfocused, and turns Enter into Tab on single-line boxes. It also filters typed characters to
 * all text, digits only, or digits with one decimal separator. The focus handlers save the current
 * colours before applying the focused ones and restore them on leaving, so the two work as a pair;
 * read-only boxes skip this. TextAsDecimal and TextAsInt read the text back as numbers, giving
 * zero when it cannot be parsed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace norneVia
{
    public class gnTextBox : TextBox
    {
        public enum CharactersAllowed
        {
            AllChars,
            DigitsOnly,
            DigitsWithDot
        };

        private Color _hintForeColor = Color.Gray;
        private Color _focusedBackColor = Color.LemonChiffon;
        private Color _focusedForeColor = Color.Black;
        /// <summary>
        /// These hold the colours in effect before focus, which OnLostFocus restores;
        /// OnReadOnlyChanged also writes _backColor.
        /// </summary>
        private Color _backColor;
        private Color _foreColor;
        private Boolean _customBackColor = false;
        /// <summary>
        /// A new enum value is its zero member, AllChars, so by default only the negative-sign rule
        /// filters input.
        /// </summary>
        private CharactersAllowed _allowInputCharacters = new CharactersAllowed();
        private Boolean _allowNegativeSign = true;
        private Boolean _allowProcessEnterKey = false;
        private Boolean _autoSelectText = false;

        private string hint;

        [Description("Decyduje czy w trybie ReadOnly można używać niestandardowego koloru tła")]
        [Category("sybeVo Extension")]
        [DefaultValue(typeof(Boolean), "false")]
        public Boolean CustomBackColor
        {
            get { return _customBackColor; }
            set { _customBackColor = value; }
        }

        [Description("Ustawia/zwraca kolor tekstu gdy kontrolka jest aktywna (posiada focus)")]
        [Category("sybeVo Extension")]
        [DefaultValue(typeof(Color), "InfoText")]
        public Color FocusedForeColor
        {
            get { return (_focusedForeColor); }
            set { _focusedForeColor = value; }
        }

        [Description("Zaznacza cały tekst w kontrolce przy wejściu")]
        [Category("sybeVo Extension")]
        [DefaultValue(typeof(Boolean), "false")]
        public Boolean AutoSelectText
        {
            get { return (_autoSelectText); }
            set { _autoSelectText = value; }
        }

        [Description("Ustawia/zwraca kolor tła tekstu gdy kontrolka jest aktywna (posiada focus)")]
        [Category("sybeVo Extension")]
        [DefaultValue(typeof(Color), "Info")]
        public Color FocusedBackColor
        {
            get { return (_focusedBackColor); }
            set { _focusedBackColor = value; }
        }

        [Description("Ustawia format dozwolonych wprowadzanych znaków")]
        [Category("sybeVo Extension")]
        [DefaultValue(typeof(CharactersAllowed), "AllChars")]
        public CharactersAllowed AllowInputCharacters
        {
            get { return _allowInputCharacters; }
            set { _allowInputCharacters = value; }
        }

        [Description("Ustawia parametr określający, czy można wprowadzić znak '-'")]
        [Category("sybeVo Extension")]
        [DefaultValue(typeof(Boolean), "true")]
        public Boolean AllowNegativeSign
        {
            get { return _allowNegativeSign; }
            set { _allowNegativeSign = value; }
        }

        [Description("Ustawia parametr określający, czy pozwolić aplikacji dalej przetwarzać kalwisz Enter")]
        [Category("sybeVo Extension")]
        [DefaultValue(typeof(Boolean), "false")]
        public Boolean AllowProcessEnterKey
        {
            get { return _allowProcessEnterKey; }
            set { _allowProcessEnterKey = value; }
        }

        [Description("Ustawia Text typu placeholder (hint)")]
        [Category("sybeVo Extension")]
        [DefaultValue(typeof(string), "")]
        public string Hint
        {
            get { return hint; }
            // Invalidate forces a repaint, so WndProc draws the new hint right away.
            set { hint = value; Invalidate(); }
        }

        [Description("Ustawia kolor dla tekstu placeholder (hint)")]
        [Category("sybeVo Extension")]
        [DefaultValue(typeof(Color), "GrayText")]
        public Color HintForeColor
        {
            get { return _hintForeColor; }
            set { _hintForeColor = value; }
        }

        public decimal TextAsDecimal()
        {
            decimal ret = new decimal();
            // Commas become dots and ordinary and non-breaking spaces are removed before an
            // invariant parse, so '1 234,5' reads as 1234.5. If parsing fails, TryParse leaves ret
            // at 0.
            decimal.TryParse(
                Text.Replace(",", ".").Replace(" ", string.Empty).Replace("\u00A0", string.Empty).Trim(),
                NumberStyles.Any,
                CultureInfo.InvariantCulture,
                out ret);
            return (ret);
        }

        public int TextAsInt()
        {
            int ret = 0;
            int sign = 1;
            // The sign is taken only from a leading '-'; every non-digit is then stripped, so
            // '-12a3' gives -123. Empty text, or a number too big for int, fails TryParse and
            // returns 0.
            if (this.Text.StartsWith("-")) sign = -1;
            int.TryParse(Regex.Replace(this.Text, "[^0-9]", ""), out ret);
            return ret * sign;
        }

        #region Fundamentals

        protected override bool ProcessCmdKey(ref Message m, Keys k)
        {
            // 0x100 is the Windows key-down message. On a single-line box Enter is either passed
            // on unchanged or, by default, replaced with a Tab keystroke, so focus moves to the
            // next control and the Enter is swallowed.
            if (m.Msg == 0x100 && k == Keys.Enter && !this.Multiline)
            {
                if (_allowProcessEnterKey) return (base.ProcessCmdKey(ref m, k));

                SendKeys.Send("\t");
                return true;
            }
            return (base.ProcessCmdKey(ref m, k));
        }

        protected override void OnGotFocus(EventArgs e)
        {
            if (!ReadOnly)
            {
                // The current colours are saved first so that OnLostFocus can put them back.
                _backColor = BackColor;
                _foreColor = ForeColor;
                BackColor = _focusedBackColor;
                ForeColor = _focusedForeColor;

                if (_autoSelectText) SelectAll();
            }
            base.OnGotFocus(e);
        }

        protected override void OnLostFocus(EventArgs e)
        {
            if (!ReadOnly)
            {
                BackColor = _backColor;
                ForeColor = _foreColor;
            }
            base.OnLostFocus(e);
        }

        protected override void OnReadOnlyChanged(EventArgs e)
        {
            base.OnReadOnlyChanged(e);
            if (ReadOnly)
            {
                // Without CustomBackColor the box takes the system Control colour, and _backColor
                // is set to it as well.
                if (_customBackColor == false)
                    BackColor = _backColor = Color.FromKnownColor(KnownColor.Control);
                else
                    Cursor = Cursors.Arrow;
            }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);

            // The separator and minus sign come from the current culture, so with a culture that
            // uses a comma the decimal key is ','.
            NumberFormatInfo localeSettings = CultureInfo.CurrentCulture.NumberFormat;
            char separator = Convert.ToChar(localeSettings.NumberDecimalSeparator);
            char negativeSign = Convert.ToChar(localeSettings.NegativeSign);
            e.Handled = false;

            // In AllChars mode every character is accepted except the minus sign when
            // AllowNegativeSign is off.
            if (_allowInputCharacters == CharactersAllowed.AllChars)
            {
                if (e.KeyChar == negativeSign && _allowNegativeSign == false) e.Handled = true;
                return;
            }
            else if (_allowInputCharacters == CharactersAllowed.DigitsOnly)
            {
                if ((char.IsDigit(e.KeyChar) || char.IsControl(e.KeyChar) || (e.KeyChar == negativeSign && _allowNegativeSign)))
                {
                    // A minus is accepted only as the first character of text that has none yet,
                    // or when the whole text is selected and will be replaced; otherwise it is
                    // dropped.
                    if (_allowNegativeSign && e.KeyChar == negativeSign)
                    {
                        if (Text.IndexOf(negativeSign) == -1) //only one sign allowed in the string
                        {
                            if (SelectionStart == 0) return; //negative sign at index '0'                                
                        }
                        if (SelectionLength != Text.Length) e.Handled = true;
                    }
                    return;
                }
            }
            else if (_allowInputCharacters == CharactersAllowed.DigitsWithDot)
            {
                if (char.IsDigit(e.KeyChar) || char.IsControl(e.KeyChar) || (e.KeyChar == negativeSign && _allowNegativeSign) || e.KeyChar == separator)
                {
                    // Here a minus is allowed only into empty text or over a full selection, so it
                    // can only become the first character.
                    if (_allowNegativeSign && e.KeyChar == negativeSign)
                    {
                        if (Text.IndexOf(negativeSign) != -1 || Text.Length != 0)
                        {
                            if (!(SelectionLength == Text.Length)) e.Handled = true;
                        }
                    }

                    if (e.KeyChar == separator)
                    {
                        // A separator is accepted if none exists yet or the whole text is
                        // selected. A full selection is cleared first, and on empty text '0' plus
                        // the separator is inserted with the caret at the end and the keystroke
                        // consumed, so typing ',' into an empty box gives '0,'. A second separator
                        // is dropped.
                        if (Text.IndexOf(separator) == -1 || SelectionLength == TextLength)
                        {
                            if (SelectionLength == TextLength) Text = string.Empty;
                            if (TextLength == 0) { Text = "0" + separator; SelectionStart = Text.Length; SelectionLength = 0; e.Handled = true; }
                        }
                        else e.Handled = true;
                    }

                    return;
                }
            }
            // Any character the chosen mode did not accept is dropped, including letters in both
            // digit modes.
            e.Handled = true;
        }


        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);

            bool bEditMode = Focused;

            // 0xF is the paint message. The hint is drawn after the base painting, only while the
            // box is unfocused, enabled and empty, in HintForeColor on the current back colour.
            if (m.Msg == 0xF)
            {
                if (!bEditMode && string.IsNullOrEmpty(this.Text) && !string.IsNullOrEmpty(Hint) && Enabled)
                {
                    using (Graphics g = CreateGraphics())
                    {
                        TextRenderer.DrawText(g, Hint, Font, ClientRectangle,
                            _hintForeColor, BackColor, TextFormatFlags.Default);
                    }
                }
            }
        }


        #endregion
    }
}
