/*
 * Edits ledger detail rows in a grid bound to a BranchMaintenanceForm, which must be assigned
 * through Ledger or A before any handler runs, because each handler reads its tables without a
 * null check. When the base grid reports a structure change, a settlement dialog opens for the
 * current row, and the amount columns 5 to 7 are then refilled from the form's DetailTable. Cell
 * navigation skips cells whose style flags are off. Pressing the handled key on column 0, 1 or 3
 * opens an account, cost centre or part picker, and the chosen value is kept in FilterText,
 * SortText or GroupText.
 */
using System;
using System.Windows.Forms;
using App;
using App.Controls;
using Localization;
using Microsoft.VisualBasic.CompilerServices;
using Reports;

namespace Reports2
{
    public class LedgerGrid : ExtendedDataGrid
    {
        /// <summary>
        /// Source of BranchHistoryTable and DetailTable; grid row N is read as table row N in both,
        /// so grid rows must line up one to one with table rows.
        /// </summary>
        private BranchMaintenanceForm ledger;
        /// <summary>
        /// Account chosen in the last confirmed account lookup; it starts with the same StringTable
        /// text as sortText and groupText.
        /// </summary>
        private string filterText;
        private string sortText;
        private string groupText;

        public LedgerGrid()
        {
            // Registered once here, so every structure change the base grid raises runs
            // OnStructureChanged for as long as the grid lives.
            base.AddStructureChanged(new ExtendedDataGrid.StructureChangedHandler(this.OnStructureChanged));
            this.filterText = StringTable.GetText4();
            this.sortText = StringTable.GetText4();
            this.groupText = StringTable.GetText4();
        }

        private void OnStructureChanged(object sender)
        {
            int rowIndex = base.CurrentCell.RowIndex;
            int columnIndex = base.CurrentCell.ColumnIndex;
            // The reference is taken from BranchHistoryTable, while the refill below reads
            // DetailTable at the same row index.
            string reference = this.ledger.BranchHistoryTable.Rows[rowIndex][StringTable.GetReferenceColumn()].ToString();
            SettlementForm settlement = new SettlementForm(this.ledger, rowIndex, reference);
            // The refill below runs only after the modal dialog returns, so it reads DetailTable
            // in whatever state the dialog leaves it.
            settlement.ShowDialog();
            settlement.Close();
            // Subtracting 5 maps grid columns 5, 6 and 7 to cases 0, 1 and 2; any other column
            // gets no refill. In each case the column being edited is set through
            // EditingNumericBox, because that column's value lives in the open editor, and the
            // other two columns are set on their cells.
            switch (columnIndex - 5)
            {
                case 0:
                    // Column 5 is zero when the row's CachedString369 field matches
                    // AppConfig.ReportFormat exactly (the false argument gives a case-sensitive
                    // binary compare). Otherwise it takes the row's amount field.
                    if (Operators.CompareString(this.ledger.DetailTable.Rows[rowIndex][StringTable.CachedString369()].ToString(), AppConfig.ReportFormat, false) == 0)
                    {
                        this.EditingNumericBox().SetValue(Decimal.Zero);
                    }
                    else
                    {
                        this.EditingNumericBox().SetValue(Conversions.ToDecimal(this.ledger.DetailTable.Rows[rowIndex][StringTable.GetAmountColumn()]));
                    }
                    // The signed CachedString854 value is split across two columns. A positive
                    // value goes to column 6 with column 7 zeroed. A zero or negative value zeroes
                    // column 6 and puts its negation in column 7, so -250 gives 0 and 250, and 0
                    // gives 0 in both.
                    if (Decimal.Compare(Conversions.ToDecimal(this.ledger.DetailTable.Rows[rowIndex][StringTable.CachedString854()]), 0M) > 0)
                    {
                        ((StyledTextCell)this.Rows[rowIndex].Cells[6]).NumericValue = Conversions.ToDecimal(this.ledger.DetailTable.Rows[rowIndex][StringTable.CachedString854()]);
                        ((StyledTextCell)this.Rows[rowIndex].Cells[7]).NumericValue = Decimal.Zero;
                        break;
                    }
                    ((StyledTextCell)this.Rows[rowIndex].Cells[6]).NumericValue = Decimal.Zero;
                    ((StyledTextCell)this.Rows[rowIndex].Cells[7]).NumericValue = Decimal.Multiply(-1M, Conversions.ToDecimal(this.ledger.DetailTable.Rows[rowIndex][StringTable.CachedString854()]));
                    break;

                case 1:
                    // Same rules as case 0, but column 6 is the one in the editor.
                    if (Operators.CompareString(this.ledger.DetailTable.Rows[rowIndex][StringTable.CachedString369()].ToString(), AppConfig.ReportFormat, false) == 0)
                    {
                        ((StyledTextCell)this.Rows[rowIndex].Cells[5]).NumericValue = Decimal.Zero;
                    }
                    else
                    {
                        ((StyledTextCell)this.Rows[rowIndex].Cells[5]).NumericValue = Conversions.ToDecimal(this.ledger.DetailTable.Rows[rowIndex][StringTable.GetAmountColumn()]);
                    }
                    if (Decimal.Compare(Conversions.ToDecimal(this.ledger.DetailTable.Rows[rowIndex][StringTable.CachedString854()]), 0M) > 0)
                    {
                        this.EditingNumericBox().SetValue(Conversions.ToDecimal(this.ledger.DetailTable.Rows[rowIndex][StringTable.CachedString854()]));
                        ((StyledTextCell)this.Rows[rowIndex].Cells[7]).NumericValue = Decimal.Zero;
                        break;
                    }
                    this.EditingNumericBox().SetValue(Decimal.Zero);
                    ((StyledTextCell)this.Rows[rowIndex].Cells[7]).NumericValue = Decimal.Multiply(-1M, Conversions.ToDecimal(this.ledger.DetailTable.Rows[rowIndex][StringTable.CachedString854()]));
                    break;

                case 2:
                    // Same rules as case 0, but column 7 is the one in the editor.
                    if (Operators.CompareString(this.ledger.DetailTable.Rows[rowIndex][StringTable.CachedString369()].ToString(), AppConfig.ReportFormat, false) == 0)
                    {
                        ((StyledTextCell)this.Rows[rowIndex].Cells[5]).NumericValue = Decimal.Zero;
                    }
                    else
                    {
                        ((StyledTextCell)this.Rows[rowIndex].Cells[5]).NumericValue = Conversions.ToDecimal(this.ledger.DetailTable.Rows[rowIndex][StringTable.GetAmountColumn()]);
                    }
                    if (Decimal.Compare(Conversions.ToDecimal(this.ledger.DetailTable.Rows[rowIndex][StringTable.CachedString854()]), 0M) > 0)
                    {
                        ((StyledTextCell)this.Rows[rowIndex].Cells[6]).NumericValue = Conversions.ToDecimal(this.ledger.DetailTable.Rows[rowIndex][StringTable.CachedString854()]);
                        this.EditingNumericBox().SetValue(Decimal.Zero);
                        // Nothing follows the switch, so this return ends the handler just as
                        // break does.
                        return;
                    }
                    ((StyledTextCell)this.Rows[rowIndex].Cells[6]).NumericValue = Decimal.Zero;
                    this.EditingNumericBox().SetValue(Decimal.Multiply(-1M, Conversions.ToDecimal(this.ledger.DetailTable.Rows[rowIndex][StringTable.CachedString854()])));
                    break;
            }
        }

        public BranchMaintenanceForm Ledger
        {
            get
            {
                return this.ledger;
            }
            set
            {
                this.ledger = value;
            }
        }

        /// <summary>
        /// Links the grid to the ledger form whose tables it edits, as the form enters edit mode.
        /// </summary>
        public void A(FileDropControl owner)
        {
            // The cast throws InvalidCastException if owner is not a BranchMaintenanceForm.
            this.Ledger = (BranchMaintenanceForm)owner;
        }

        /// <summary>
        /// Picks where the cursor lands. The value from GetColumnIndex selects the row, and the
        /// value from GetRowIndex selects the column. The search runs from the requested column
        /// toward the side the user is moving and lands on the first cell whose column and cell
        /// style flags are both set.
        /// </summary>
        protected override void OnCellPositionAdjusting(ExtendedDataGrid.CellPosition position)
        {
            int step = -1;
            // A row whose CachedString849 field is empty or only whitespace gets no search: the
            // cursor goes straight to column 0 of the same row.
            if (this.ledger.DetailTable.Rows[position.GetColumnIndex()][StringTable.CachedString849()].ToString().Trim().Length == 0)
            {
                position.SetRowIndex(0);
            }
            else
            {
                // The scan goes backward (step -1) unless the request wraps from column 7 to
                // column 0, or the request is at or after the current column. For example, from
                // column 3 a request for column 4 scans 4, 5, 6, 7, while from column 5 it scans
                // 4, 3, 2, 1, 0.
                if ((position.GetRowIndex() == 0) && (base.CurrentCell.ColumnIndex == 7))
                {
                    step = 1;
                }
                else if (position.GetRowIndex() >= base.CurrentCell.ColumnIndex)
                {
                    step = 1;
                }
                // The bounds 0 and 7 cover all eight grid columns, the same range as CellColumn.
                for (int column = position.GetRowIndex(); (column >= 0) && (column <= 7); column += step)
                {
                    switch (column)
                    {
                        case 0:
                            if (((StyledTextColumn2)base.Columns[column]).UseSystemColors && ((NumericTextCell)base.Rows[position.GetColumnIndex()].Cells[column]).UseDefaultStyle)
                            {
                                position.SetRowIndex(column);
                                return;
                            }
                            break;

                        case 1:
                            // Only column 1 also requires the column to be visible, so a hidden
                            // column 1 is never landed on.
                            if (((StyledTextColumn2)base.Columns[column]).UseSystemColors && base.Columns[column].Visible && ((NumericTextCell)base.Rows[position.GetColumnIndex()].Cells[column]).UseDefaultStyle)
                            {
                                position.SetRowIndex(column);
                                return;
                            }
                            break;

                        case 2:
                            if (((StyledTextColumn2)base.Columns[column]).UseSystemColors && ((NumericTextCell)base.Rows[position.GetColumnIndex()].Cells[column]).UseDefaultStyle)
                            {
                                position.SetRowIndex(column);
                                return;
                            }
                            break;

                        case 3:
                            if (((StyledTextColumn2)base.Columns[column]).UseSystemColors && ((NumericTextCell)base.Rows[position.GetColumnIndex()].Cells[column]).UseDefaultStyle)
                            {
                                position.SetRowIndex(column);
                                return;
                            }
                            break;

                        case 4:
                            // Column 4 is a combo box column, so its flags are read from the
                            // themed combo box types instead of the text types.
                            if (((ThemedComboBoxColumn)base.Columns[column]).UseDefaultColors && ((ThemedComboBoxCell)base.Rows[position.GetColumnIndex()].Cells[column]).UseDefaultColors)
                            {
                                position.SetRowIndex(column);
                                return;
                            }
                            break;

                        case 5:
                            if (((NumericTextColumn)base.Columns[column]).UseSystemColors && ((StyledTextCell)base.Rows[position.GetColumnIndex()].Cells[column]).UseDefaultColors)
                            {
                                position.SetRowIndex(column);
                                return;
                            }
                            break;

                        case 6:
                            if (((NumericTextColumn)base.Columns[column]).UseSystemColors && ((StyledTextCell)base.Rows[position.GetColumnIndex()].Cells[column]).UseDefaultColors)
                            {
                                position.SetRowIndex(column);
                                return;
                            }
                            break;

                        case 7:
                            if (((NumericTextColumn)base.Columns[column]).UseSystemColors && ((StyledTextCell)base.Rows[position.GetColumnIndex()].Cells[column]).UseDefaultColors)
                            {
                                position.SetRowIndex(column);
                                return;
                            }
                            break;
                    }
                }
                // No qualifying cell was found in either direction, so the cursor moves to column
                // 0 of the next row. On the last row it stays on that row.
                if (position.GetColumnIndex() < (this.RowCount - 1))
                {
                    position.SetColumnIndex(position.GetColumnIndex() + 1);
                }
                position.SetRowIndex(0);
            }
        }

        public override bool HandleEscapeKey(Keys keyData)
        {
            if (base.CurrentCell == null)
            {
                return base.HandleEscapeKey(keyData);
            }
            // Columns 0, 1 and 3 open a picker. Columns 2 and 7, and all other columns, keep the
            // base behaviour.
            switch (base.CurrentCell.ColumnIndex)
            {
                case 0:
                    // After a confirmed pick, ProcessTabKey moves the cursor on. A cancelled or
                    // disabled lookup returns true, which marks the key as handled and leaves the
                    // cursor where it is.
                    if (this.OpenAccountLookup(base.CurrentCell.RowIndex))
                    {
                        return this.ProcessTabKey(keyData);
                    }
                    return true;

                case 1:
                    if (this.OpenCostCentreLookup(base.CurrentCell.RowIndex))
                    {
                        return this.ProcessTabKey(keyData);
                    }
                    return true;

                case 2:
                case 7:
                    return base.HandleEscapeKey(keyData);

                case 3:
                    if (this.OpenPartLookup(base.CurrentCell.RowIndex))
                    {
                        return this.ProcessTabKey(keyData);
                    }
                    return true;
            }
            return base.HandleEscapeKey(keyData);
        }

        /// <summary>
        /// Returns true only when the dialog closes with a result other than Cancel; in that case
        /// the chosen account replaces FilterText.
        /// </summary>
        public bool OpenAccountLookup(int rowIndex)
        {
            // When IsStylingEnabled is false, no dialog is shown and FilterText keeps its value.
            if (!this.IsStylingEnabled())
            {
                return false;
            }
            AccountLookupForm dialog = new AccountLookupForm(AccountLookupForm.LookupMode.End);
            // Only Cancel counts as a refusal; any other DialogResult is taken as a confirmed
            // pick.
            if (dialog.ShowDialog() == DialogResult.Cancel)
            {
                dialog.Close();
                return false;
            }
            this.filterText = dialog.GetSelectedAccount();
            dialog.Close();
            return true;
        }

        /// <summary>
        /// Can be set directly, and the next confirmed account lookup overwrites it.
        /// </summary>
        public string FilterText
        {
            get
            {
                return this.filterText;
            }
            set
            {
                this.filterText = value;
            }
        }

        /// <summary>
        /// Same pattern as OpenAccountLookup, for the cost centre picker; the result is stored in
        /// SortText.
        /// </summary>
        public bool OpenCostCentreLookup(int rowIndex)
        {
            if (!this.IsStylingEnabled())
            {
                return false;
            }
            CostCenterPicker dialog = new CostCenterPicker();
            if (dialog.ShowDialog() == DialogResult.Cancel)
            {
                dialog.Close();
                return false;
            }
            this.sortText = dialog.SelectedCostCenter;
            dialog.Close();
            return true;
        }

        /// <summary>
        /// Holds the cost centre from the last confirmed OpenCostCentreLookup. The setter allows
        /// direct changes until the next pick.
        /// </summary>
        public string SortText
        {
            get
            {
                return this.sortText;
            }
            set
            {
                this.sortText = value;
            }
        }

        /// <summary>
        /// Same pattern as OpenAccountLookup, for the part search; the result is stored in GroupText.
        /// </summary>
        public bool OpenPartLookup(int rowIndex)
        {
            if (!this.IsStylingEnabled())
            {
                return false;
            }
            PartSearchDialog dialog = new PartSearchDialog();
            if (dialog.ShowDialog() == DialogResult.Cancel)
            {
                dialog.Close();
                return false;
            }
            this.groupText = dialog.ParticularName;
            dialog.Close();
            return true;
        }

        /// <summary>
        /// Holds the particular name from the last confirmed OpenPartLookup. The setter allows
        /// direct changes until the next pick.
        /// </summary>
        public string GroupText
        {
            get
            {
                return this.groupText;
            }
            set
            {
                this.groupText = value;
            }
        }

        /// <summary>
        /// LastColumn shares the value 7 with Column7, so the enum names nine members but only
        /// eight distinct values.
        /// </summary>
        public enum CellColumn
        {
            Column0 = 0,
            Column1 = 1,
            Column2 = 2,
            Column3 = 3,
            Column4 = 4,
            Column5 = 5,
            Column6 = 6,
            Column7 = 7,
            LastColumn = 7
        }
    }
}
