using System;
using System.Data;
using System.Linq;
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

        // The table row added by that first edit, until the user leaves it.
        private DataRow addedRow;

        private DataTable MonoTable
        {
            get { return mono ? DataSource as DataTable : null; }
        }

        protected override void OnDataSourceChanged(EventArgs e)
        {
            DataTable table = MonoTable;
            if (table != null)
            {
                // Mono loses rows of a table cleared or filled while a cell is edited, so the edit
                // ends first.
                table.TableClearing += (s, a) => EndEditBeforeChange(table);
                table.RowChanging += (s, a) => { if (a.Action == DataRowAction.Add) EndEditBeforeChange(table); };
            }
            base.OnDataSourceChanged(e);
        }

        private void EndEditBeforeChange(DataTable table)
        {
            if (DataSource == table && IsCurrentCellInEditMode)
                EndEdit();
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
                addedRow = table.NewRow();
                table.Rows.Add(addedRow);
                CurrentCell = this[e.ColumnIndex, NewRowIndex - 1];
                BeginEdit(true);
                e.Cancel = true;
            }
            else
                base.OnCellBeginEdit(e);
        }

        protected override void OnRowLeave(DataGridViewCellEventArgs e)
        {
            base.OnRowLeave(e);
            // As the new row of .NET: the added row, once left with no value set, is dropped.
            DataRow row = addedRow;
            DataRowView view = Rows[e.RowIndex].DataBoundItem as DataRowView;
            if (row != null && view != null && view.Row == row)
            {
                addedRow = null;
                BeginInvoke((Action)(() =>
                {
                    if (row.RowState == DataRowState.Added
                        && row.ItemArray.Select((v, i) => "".Equals(v) || v.Equals(row.Table.Columns[i].DefaultValue)).All(b => b))
                        row.Table.Rows.Remove(row);
                }));
            }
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
                        // when the current cell has no error text and a next row exists, so an
                        // invalid cell or the last row (no new row) keeps Enter on its own row.
                        if (newColumn == Columns.Count - 1)
                        {
                            newColumn = -1;
                            if (CurrentCell.ErrorText.Equals("") && newRow < RowCount - 1)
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
                                if (CurrentCell.ErrorText.Equals("") && newRow < RowCount - 1)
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
