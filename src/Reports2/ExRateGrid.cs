/*
 * Picks which cell the caret lands on next in a three-column grid whose cells can each be marked
 * as a stop or not. OnCellPositionAdjusting starts from the proposed position in k and walks the
 * columns in one direction until it finds a column whose column-level flag and per-cell flag are
 * both true. If none qualifies, it moves to column 0 of the next row.
 * ExchangeRateForm.ApplyRowEditability sets the per-cell flags this check reads.
 */
namespace Reports2
{
    using App;
    using App.Controls;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public class ExRateGrid : ExtendedDataGrid
    {
        #region "プロパティの定義"
        /// <summary>
        /// End and EndAlias share the value 2, so they compare equal and cannot be told apart once
        /// stored.
        /// </summary>
        public enum NavigationTarget
        {
            Start = 0,
            Middle = 1,
            End = 2,
            EndAlias = 2
        }

        #endregion

        public ExRateGrid() : base()
        {
        }

        /// <summary>
        /// In this method the value from k.GetRowIndex() is used as a column index (0 to 2) and the
        /// value from k.GetColumnIndex() is used as a row index into Rows.
        /// </summary>
        protected override void OnCellPositionAdjusting(CellPosition k)
        {
            // Step is +1 when the target column is at or right of the current one, or on the wrap
            // from column 2 to 0. Otherwise it is -1. For example, going from column 1 to column 0
            // steps -1: only column 0 is tried, then the loop exits.
            int step = -1;
            if ((k.GetRowIndex() == 0 && CurrentCell.ColumnIndex == 2) || k.GetRowIndex() >= CurrentCell.ColumnIndex)
            {
                step = 1;
            }

            // The loop stops as soon as column leaves the range 0 to 2, so at most three columns
            // are tried.
            for (int column = k.GetRowIndex(); column >= 0 && column <= 2; column += step)
            {
                switch (column)
                {
                    case 0:
                        {
                            if (((StyledTextColumn2)Columns[column]).UseSystemColors && ((NumericTextCell)Rows[k.GetColumnIndex()].Cells[column]).UseDefaultStyle)
                            {
                                k.SetRowIndex(column); // 次のセル位置を設定
                                return;
                            }

                            break;
                        }

                    case 1:
                        {
                            if (((NumericTextColumn)Columns[column]).UseSystemColors && ((StyledTextCell)Rows[k.GetColumnIndex()].Cells[column]).UseDefaultColors)
                            {
                                k.SetRowIndex(column); // 次のセル位置を設定
                                return;
                            }

                            break;
                        }

                    case 2:
                        {
                            if (((ThemedCheckBoxColumn)Columns[column]).UseDefaultColors && ((ThemedCheckBoxCell)Rows[k.GetColumnIndex()].Cells[column]).UseDefaultColors)
                            {
                                k.SetRowIndex(column); // 次のセル位置を設定
                                return;
                            }

                            break;
                        }
                }
            }

            // Reached only when no column qualified. The row advances unless it is already the
            // last one, in which case the caret stays on that row at column 0.
            if (k.GetColumnIndex() < RowCount - 1)
            {
                k.SetColumnIndex(k.GetColumnIndex() + 1);
            }

            k.SetRowIndex(0);
        }
    }
}
