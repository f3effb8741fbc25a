/*
 * Provides a data grid for invoice lines that steers cell navigation and opens lookup dialogs for
 * some columns. When the grid repositions a cell, OnCellPositionAdjusting reads the matching line
 * from the attached Table's lineTable and walks columns 0 to 4 for the next cell to stop on, or
 * moves on to the next line. HandleEscapeKey sends a key on columns 0, 2 and 3 to the account,
 * cost-centre or particular dialog, and moves on only once a value is picked. Picked values are
 * kept in three fields exposed through SearchText, Category and Keyword.
 */
namespace Branches
{
    using System;
    using System.Windows.Forms;

    public class FilterGrid: App.Controls.ExtendedDataGrid
    {
        /// <summary>
        /// Supplies the line data checked during navigation; assign it through Table before the
        /// grid moves cells, because OnCellPositionAdjusting reads it directly.
        /// </summary>
        private InvoiceEditForm table;
        private string searchText;
        private string category;
        private string keyword;
        /// <summary>
        /// All three picked values start from the same localized text, so they read equal until a
        /// dialog returns a selection.
        /// </summary>
        public FilterGrid() : base()
        {
            this.searchText = Localization.StringTable.GetText4();
            this.category = Localization.StringTable.GetText4();
            this.keyword = Localization.StringTable.GetText4();
        }
        public InvoiceEditForm Table
        {
            get
            {
                InvoiceEditForm k;
                k = table;
                return k;
            }
            set
            {
                table = value;
            }
        }
        protected override void OnCellPositionAdjusting(App.Controls.ExtendedDataGrid.CellPosition k)
        {
            int l;
            l = -1;
            // A line whose field named by CachedString849 is empty or whitespace sends the
            // position back to column 0 and keeps the same line.
            if (table.lineTable.Rows[k.GetColumnIndex()][Localization.StringTable.CachedString849()].ToString().Trim().Length == 0)
            {
                k.SetRowIndex(0);
            }
            else
            {
                // The step defaults to -1, walking left. It becomes 1 when the target column is at
                // or past the current column, or when the target is 0 while the current column is
                // 4. For example, target 3 with current column 2 gives a step of 1.
                if ((k.GetRowIndex() == 0 && CurrentCell.ColumnIndex == 4) || k.GetRowIndex() >= CurrentCell.ColumnIndex)
                {
                    l = 1;
                }
                var m = k.GetRowIndex();
                // Stops at the first column whose column uses system colours and whose cell uses
                // its default style. Column 1 is never a stop, and column 2 must also be visible.
                // For example, target 1 with current column 3 gives step -1, so it checks column 1
                // and then 0, and m = -1 ends the loop.
                while (m >= 0 && m <= 4)
                {
                    switch (m)
                    {
                        case 0:
                            if (((App.StyledTextColumn2)Columns[m]).UseSystemColors && ((App.NumericTextCell)Rows[k.GetColumnIndex()].Cells[m]).UseDefaultStyle)
                            {
                                k.SetRowIndex(m);
                                return;
                            }
                            break;
                        case 1:
                            break;
                        case 2:
                            if (((App.StyledTextColumn2)Columns[m]).UseSystemColors && Columns[m].Visible && ((App.NumericTextCell)Rows[k.GetColumnIndex()].Cells[m]).UseDefaultStyle)
                            {
                                k.SetRowIndex(m);
                                return;
                            }
                            break;
                        case 3:
                            if (((App.StyledTextColumn2)Columns[m]).UseSystemColors && ((App.NumericTextCell)Rows[k.GetColumnIndex()].Cells[m]).UseDefaultStyle)
                            {
                                k.SetRowIndex(m);
                                return;
                            }
                            break;
                        case 4:
                            if (((App.NumericTextColumn)Columns[m]).UseSystemColors && ((App.StyledTextCell)Rows[k.GetColumnIndex()].Cells[m]).UseDefaultColors)
                            {
                                k.SetRowIndex(m);
                                return;
                            }
                            break;
                    }
                    m = checked(m + l);
                }
                // When no column qualifies, the position moves to the next line unless this is the
                // last grid row, then starts at column 0 either way.
                if (k.GetColumnIndex() < checked(RowCount - 1))
                {
                    k.SetColumnIndex(checked(k.GetColumnIndex() + 1));
                }
                k.SetRowIndex(0);
            }
        }
        /// <summary>
        /// A key on a lookup column opens that column's dialog. On success the key goes to
        /// ProcessTabKey. A cancelled or disabled lookup returns true, so the key is consumed and
        /// the cell stays put. Column 1, columns above 3 and a missing current cell use the base
        /// handler.
        /// </summary>
        public override bool HandleEscapeKey(Keys k)
        {
            if (CurrentCell == null)
            {
                return base.HandleEscapeKey(k);
            }
            int m, n;
            m = CurrentCell.ColumnIndex;
            n = CurrentCell.RowIndex;
            switch (m)
            {
                case 0:
                    if (SearchAccount(n))
                    {
                        return ProcessTabKey(k);
                    }
                    else
                    {
                        return true;
                    }
                case 1:
                    break;
                case 2:
                    if (SearchCostCenter(n))
                    {
                        return ProcessTabKey(k);
                    }
                    else
                    {
                        return true;
                    }
                case 3:
                    if (SearchParticular(n))
                    {
                        return ProcessTabKey(k);
                    }
                    else
                    {
                        return true;
                    }
            }
            return base.HandleEscapeKey(k);
        }
        /// <summary>
        /// Opens the lookup in End mode only when IsStylingEnabled is true. It returns true and
        /// stores the account in searchText on a selection. On cancel or when disabled it returns
        /// false and searchText is unchanged. The form is closed after both dialog outcomes.
        /// </summary>
        public bool SearchAccount(int k)
        {
            if (!IsStylingEnabled())
            {
                return false;
            }
            var l = new Reports2.AccountLookupForm(Reports2.AccountLookupForm.LookupMode.End);
            if (l.ShowDialog() == DialogResult.Cancel)
            {
                l.Close();
                return false;
            }
            searchText = l.GetSelectedAccount();
            l.Close();
            return true;
        }
        public string SearchText
        {
            get
            {
                string k;
                k = searchText;
                return k;
            }
            set
            {
                searchText = value;
            }
        }
        /// <summary>
        /// Same contract as SearchAccount, but this one stores the picked cost centre in category.
        /// </summary>
        public bool SearchCostCenter(int k)
        {
            if (!IsStylingEnabled())
            {
                return false;
            }
            var l = new Reports2.CostCenterPicker();
            if (l.ShowDialog() == DialogResult.Cancel)
            {
                l.Close();
                return false;
            }
            // Read back through Category after a true return.
            category = l.SelectedCostCenter;
            l.Close();
            return true;
        }
        public string Category
        {
            get
            {
                string k;
                k = category;
                return k;
            }
            set
            {
                category = value;
            }
        }
        /// <summary>
        /// Same contract as SearchAccount, but this one stores the chosen particular in keyword.
        /// </summary>
        public bool SearchParticular(int k)
        {
            if (!IsStylingEnabled())
            {
                return false;
            }
            var l = new Reports.PartSearchDialog();
            if (l.ShowDialog() == DialogResult.Cancel)
            {
                l.Close();
                return false;
            }
            // Read back through Keyword; a cancelled dialog keeps the earlier value.
            keyword = l.ParticularName;
            l.Close();
            return true;
        }
        public string Keyword
        {
            get
            {
                string k;
                k = keyword;
                return k;
            }
            set
            {
                keyword = value;
            }
        }
        /// <summary>
        /// Numbers the column positions 0 to 4 that the navigation walk covers. Last shares the
        /// value 4 with Four, so converting 4 to a name can yield either.
        /// </summary>
        public enum ColumnKind
        {
            Zero = 0,
            One = 1,
            Two = 2,
            Three = 3,
            Four = 4,
            Last = 4
        }
    }
}
