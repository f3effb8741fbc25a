/*
 * Corrects a proposed cell position in a two-column grid so that it lands on a column where both
 * the column and the cell report UseDefaultColors. The scan starts at the proposed index and moves
 * toward one end; if neither column qualifies, the position moves to column 0 of the next row. The
 * position's GetRowIndex value is used as the column and GetColumnIndex as the row.
 */
using App;
using App.Controls;

namespace Reports2
{
    public class KeyNavigationGrid : ExtendedDataGrid
    {

        public enum CellKind
        {
            Empty = 0,
            Text = 1,
            /// <summary>
            /// TextAlias shares value 1 with Text, so the two names compare equal.
            /// </summary>
            TextAlias = 1
        }

        public KeyNavigationGrid()
        {
        }

        protected override void OnCellPositionAdjusting(ExtendedDataGrid.CellPosition position)
        {
            int step = -1;
            // Scans upward when the proposed index is at or past the current column, or is 0 while
            // the current column is 1; otherwise it scans downward.
            if (position.GetRowIndex() == 0 && CurrentCell.ColumnIndex == 1 || position.GetRowIndex() >= CurrentCell.ColumnIndex)
            {
                step = 1;
            }

            for (int column = position.GetRowIndex(); column >= 0 && column <= 1; column += step)
            {
                switch (column)
                {
                    case 0:
                        {
                            // Column 0 must be a StyledTextColumn holding DateTextBoxCell cells,
                            // and column 1 a ThemedCheckBoxColumn holding ThemedCheckBoxCell
                            // cells; any other types throw InvalidCastException.
                            if (((StyledTextColumn)Columns[column]).UseDefaultColors && ((DateTextBoxCell)Rows[position.GetColumnIndex()].Cells[column]).UseDefaultColors)
                            {
                                position.SetRowIndex(column);
                                return;
                            }

                            break;
                        }

                    case 1:
                        {
                            if (((ThemedCheckBoxColumn)Columns[column]).UseDefaultColors && ((ThemedCheckBoxCell)Rows[position.GetColumnIndex()].Cells[column]).UseDefaultColors)
                            {
                                position.SetRowIndex(column);
                                return;
                            }

                            break;
                        }
                }
            }

            // On the last row the row index stays put, so the position falls back to column 0 of
            // that same row.
            if (position.GetColumnIndex() < RowCount - 1)
            {
                position.SetColumnIndex(position.GetColumnIndex() + 1);
            }

            position.SetRowIndex(0);
        }
    }
}
