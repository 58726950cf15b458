/*
 * Provides a date column for a DataGridView whose cells are edited with a date picker. The column
 * installs CalendarCell as its template. When editing starts, the grid creates the control named
 * by EditType, and the cell copies its DateTime value into that control. On each value change the
 * picker marks itself changed and tells the grid the cell is dirty. The grid then reads the result
 * back through the formatted-value members as a short date string.
 */
using System;
using System.Windows.Forms;

namespace GN_PowiadomieniaSMS
{
    /// <summary>
    /// Kolumna daty siatki, edytowana polem wyboru daty.
    /// </summary>
    public class CalendarColumn : DataGridViewColumn
    {
        public CalendarColumn() : base(new CalendarCell())
        {
        }

        public override DataGridViewCell CellTemplate
        {
            get { return base.CellTemplate; }
            set
            {
                // Null passes through so the template can be cleared; any other cell type is
                // refused because the column depends on CalendarCell's editing control and
                // DateTime value type.
                if (value != null && !(value is CalendarCell))
                    throw new InvalidCastException("Wymagana komórka typu CalendarCell");
                base.CellTemplate = value;
            }
        }
    }

    public class CalendarCell : DataGridViewTextBoxCell
    {
        public CalendarCell()
        {
            // "d" is the short date pattern, so stored values display without time, matching the
            // picker's Short format.
            Style.Format = "d";
        }

        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            // Bez wywołania bazowej komórki tekstowej, która podstawia własne pole tekstowe.
            CalendarEditingControl ctl = DataGridView.EditingControl as CalendarEditingControl;
            if (ctl != null)
                ctl.Value = Value is DateTime ? (DateTime)Value : DateTime.Now.Date;
        }

        public override Type EditType { get { return typeof(CalendarEditingControl); } }
        public override Type ValueType { get { return typeof(DateTime); } }
        /// <summary>
        /// New rows start empty rather than with a date, so only a picked date reaches the data.
        /// </summary>
        public override object DefaultNewRowValue { get { return DBNull.Value; } }
    }

    public class CalendarEditingControl : DateTimePicker, IDataGridViewEditingControl
    {
        private bool valueChanged;

        public CalendarEditingControl()
        {
            Format = DateTimePickerFormat.Short;
        }

        public object EditingControlFormattedValue
        {
            get { return Value.ToShortDateString(); }
            set
            {
                DateTime date;
                if (value is string && DateTime.TryParse((string)value, out date))
                    Value = date;
            }
        }

        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
        {
            return EditingControlFormattedValue;
        }

        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
        {
            Font = dataGridViewCellStyle.Font;
        }

        public int EditingControlRowIndex { get; set; }

        public bool EditingControlWantsInputKey(Keys key, bool dataGridViewWantsInputKey)
        {
            // Masking with KeyCode drops Shift, Ctrl and Alt, so Shift+Left is still handled as
            // Left by the picker.
            switch (key & Keys.KeyCode)
            {
                case Keys.Left: case Keys.Up: case Keys.Down: case Keys.Right:
                case Keys.Home: case Keys.End: case Keys.PageDown: case Keys.PageUp:
                    return true;
                default:
                    // Other keys go to the picker only when the grid does not claim them; Tab,
                    // which the grid wants for moving between cells, returns false here.
                    return !dataGridViewWantsInputKey;
            }
        }

        public void PrepareEditingControlForEdit(bool selectAll)
        {
        }

        public bool RepositionEditingControlOnValueChange { get { return false; } }
        public DataGridView EditingControlDataGridView { get; set; }
        public bool EditingControlValueChanged { get { return valueChanged; } set { valueChanged = value; } }
        public Cursor EditingPanelCursor { get { return base.Cursor; } }

        protected override void OnValueChanged(EventArgs eventargs)
        {
            valueChanged = true;
            if (EditingControlDataGridView != null)
                EditingControlDataGridView.NotifyCurrentCellDirty(true);
            base.OnValueChanged(eventargs);
        }
    }
}
