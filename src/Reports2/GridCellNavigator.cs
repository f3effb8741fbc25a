/*
 * Rewrites the CellPosition passed to the override so its column ends on 0, or on 12 when that
 * cell has UseDefaultColors set. Once the scan runs past 12, it moves to column 0 of the next row.
 * ColumnIndex2 supplies the bounds the scan stays within.
 */
using System.Windows.Forms;
using App;
using App.Controls;

namespace Reports2
{
    public class GridCellNavigator : ExtendedDataGrid
    {
        public GridCellNavigator()
        {
        }

        /// <summary>
        /// The scan starts at the requested index (GetRowIndex). It steps forward when that index
        /// is at or beyond the current column and backward otherwise. Example: current column 5 and
        /// request 7. Columns 7 to 11 are passed over. Column 12 stops the scan if its cell uses
        /// default colors; otherwise the scan leaves the range at 13.
        /// </summary>
        protected override void OnCellPositionAdjusting(ExtendedDataGrid.CellPosition position)
        {
            int step = -1;
            bool forward;
            if (position.GetRowIndex() != 0 || CurrentCell.ColumnIndex != 8)
            {
                forward = position.GetRowIndex() >= CurrentCell.ColumnIndex;
            }
            else
            {
                forward = true;
            }

            if (forward)
            {
                step = 1;
            }

            int column = position.GetRowIndex();
            while (column >= (int)ColumnIndex2.Column0 && column <= (int)ColumnIndex2.LastColumn)
            {
                if (column == (int)ColumnIndex2.Column0)
                {
                    position.SetRowIndex(column);
                    return;
                }

                if (column == (int)ColumnIndex2.Column12
                    && ((StyledTextCell)Rows[position.GetColumnIndex()].Cells[column]).UseDefaultColors)
                {
                    position.SetRowIndex(column);
                    return;
                }

                column = checked(column + step);
            }

            // This is reached only by running past 12, because a backward scan always stops at 0.
            // The row index (GetColumnIndex) advances unless it is already on the last row.
            if (position.GetColumnIndex() < checked(RowCount - 1))
            {
                position.SetColumnIndex(checked(position.GetColumnIndex() + 1));
            }

            position.SetRowIndex((int)ColumnIndex2.Column0);
        }

        /// <summary>
        /// Column12 and LastColumn share the value 12, so the scan's upper bound is also its stop
        /// column.
        /// </summary>
        public enum ColumnIndex2
        {
            Column0 = 0,
            Column1 = 1,
            Column2 = 2,
            Column3 = 3,
            Column4 = 4,
            Column5 = 5,
            Column6 = 6,
            Column7 = 7,
            Column8 = 8,
            Column9 = 9,
            Column10 = 10,
            Column11 = 11,
            Column12 = 12,
            LastColumn = 12,
        }
    }
}
