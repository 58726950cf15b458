using System;
using System.Data;
using System.Windows.Forms;

namespace lanroVio
{
    /// <summary>
    /// Grid where Enter moves to the next visible cell across the row, wrapping to the first column
    /// of the next row, instead of moving down.
    /// </summary>
    public class gnDataGridView : DataGridView
    {
        // Under Mono, entering the new row of a grid bound to a table swaps it for an AddNew item and
        // loses the current cell and the typed text; here the new row stays and its first edit adds a
        // table row in front of it.
        private static readonly bool mono = Type.GetType("Mono.Runtime") != null;

        private DataTable MonoTable
        {
            get { return mono ? DataSource as DataTable : null; }
        }

        protected override void OnUserAddedRow(DataGridViewRowEventArgs e)
        {
            if (MonoTable == null)
                base.OnUserAddedRow(e);
            else
                // Mono moves the data position, and with it the current cell, to the last data row.
                CurrentCell = e.Row.Cells[CurrentCellAddress.X];
        }

        protected override void OnCellBeginEdit(DataGridViewCellCancelEventArgs e)
        {
            DataTable table = MonoTable;
            if (table != null && e.RowIndex == NewRowIndex)
            {
                table.Rows.Add(table.NewRow());
                CurrentCell = this[e.ColumnIndex, NewRowIndex - 1];
                BeginEdit(true);
                e.Cancel = true;
            }
            else
                base.OnCellBeginEdit(e);
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            if (keyData == Keys.Return)
            {
                int newColumn = CurrentCell.ColumnIndex;
                int newRow = CurrentCell.RowIndex;
                // On the new row Enter moves nothing but is still consumed.
                if (newRow != NewRowIndex)
                {
                    do
                    {
                        // Past the last column the search wraps to column 0. The row advances only
                        // when the current cell has no error text, so an invalid cell keeps Enter
                        // on its own row.
                        if (newColumn == Columns.Count - 1)
                        {
                            newColumn = -1;
                            if (CurrentCell.ErrorText.Equals(""))
                            {
                                newRow++;
                            }
                        }
                        newColumn++;
                    } while (!this[newColumn, newRow].Visible);
                    CurrentCell = this[newColumn, newRow];
                }
                return true;
            }
            else
                return base.ProcessDialogKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                int newColumn = CurrentCell.ColumnIndex;
                int newRow = CurrentCell.RowIndex;
                // The same move is repeated here. Any exception from it is swallowed, and the key
                // is still marked handled.
                try
                {
                    if (newRow != NewRowIndex)
                    {
                        do
                        {
                            if (newColumn == Columns.Count - 1)
                            {
                                newColumn = -1;
                                if (CurrentCell.ErrorText.Equals(""))
                                {
                                    newRow++;
                                }
                            }
                            newColumn++;
                        } while (!this[newColumn, newRow].Visible);
                        CurrentCell = this[newColumn, newRow];
                    }
                }
                catch { }
                e.Handled = true;
            }
            base.OnKeyDown(e);
        }

        protected override void OnEditingControlShowing(DataGridViewEditingControlShowingEventArgs e)
        {
            if (e.Control is ComboBox)
            {
                ComboBox cb = (ComboBox)e.Control;
                string defValue = string.Empty;
                if (Convert.ToString(this.CurrentCell.Value) == defValue)
                    cb.SelectedIndex = -1;
            }
            base.OnEditingControlShowing(e);
        }
    }
}
