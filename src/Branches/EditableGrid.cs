using System;
using System.Windows.Forms;
using App.Controls;
using App;
using Localization;
using Microsoft.VisualBasic.CompilerServices;

namespace Branches
{
	public class EditableGrid : ExtendedDataGrid
	{

		private BranchMaintenanceForm host;
		private string searchText;
	    

		/// <summary>
		/// Build Me!  Sets the default search text.
		/// </summary>
		public EditableGrid()
		{
			searchText = StringTable.GetText4();
		}

		#region "Properites"

		/// <summary>
		/// Form that holds the branch data shown in this grid
		/// </summary>
		public BranchMaintenanceForm Host
		{
			get
			{
				BranchMaintenanceForm result = host;
				return result;
			}
			set
			{
				host = value;
			}
		}

		/// <summary>
		/// Code picked in the last search
		/// </summary>
		public string SearchText
		{
			get
			{
				string result = searchText;
				return result;
			}
			set
			{
				searchText = value;
			}
		}

        /// <summary>
        /// Column Names;
        /// </summary>
        /// <remarks>For Local use only, not so useful as "public" properties</remarks>
        public enum ColumnSlot
        {
		    Column0 = 0,
		    Column1 = 1,
		    Column2 = 2,
		    Column3 = 3,
		    Column4 = 4,
		    Column5 = 5,
		    LastColumn = 5
        }


		#endregion

		/// <summary>
		/// Standard Process to control entries in action grids
		/// </summary>
		/// <param name="row">Row Control Parameter</param>
		protected override void OnCellPositionAdjusting(CellPosition row)
		{
		    // Step is -1 unless set below, so the scan walks left from the current cell toward
		    // column 0; the loop stops when the index leaves 0..LastColumn.
		    int pret_Index = -1;

			// skip if on a new or blank cell
			if (host.BranchData.Rows[row.GetColumnIndex()][StringTable.CachedString227()].ToString().Trim().Length == 0)
			{
				// Make sure the cursor is on the first "shown" cell
				row.SetRowIndex(0);
    			return;
			}

			//find out how far out we should be working from...
			// This is important in the case of the new row
			if ((row.GetRowIndex() == 0 & CurrentCell.ColumnIndex == 5) || row.GetRowIndex() >= CurrentCell.ColumnIndex)
			{
		        // Scan rightward instead: on row 0 with the cursor in column 5, or when the target
		        // slot is at or past the current cell's column.
		        pret_Index = 1;
		    }

			// Scan the row from the current cell
			for (int column = row.GetRowIndex(); column >= 0 && column <= (int)ColumnSlot.LastColumn; column = checked(column + pret_Index))
			{
				switch (column)
				{

				   // Lets look at the keyfield
				   case (int)ColumnSlot.Column0:
						// Stops on the first cell whose column and cell both still use default
						// styling, leaving the cursor there; a cell with its own style is passed
						// over.
						if (((StyledTextColumn2)Columns[column]).UseSystemColors && ((NumericTextCell)Rows[row.GetColumnIndex()].Cells[column]).UseDefaultStyle)
						{
							row.SetRowIndex(column);
							return;
						}
						break;

				    case (int)ColumnSlot.Column1:
						// Column1 is never a stop; the scan always moves past it.
						break;

					case (int)ColumnSlot.Column2:
						if (((NumericTextColumn)Columns[column]).UseSystemColors && ((StyledTextCell)Rows[row.GetColumnIndex()].Cells[column]).UseDefaultColors)
						{
							row.SetRowIndex(column);
							return;
						}
						break;

                    case (int)ColumnSlot.Column3:
						if (((NumericTextColumn)Columns[column]).UseSystemColors && ((StyledTextCell)Rows[row.GetColumnIndex()].Cells[column]).UseDefaultColors)
						{
							row.SetRowIndex(column);
							return;
						}
						break;

                    case (int)ColumnSlot.Column4:
						if (((NumericTextColumn)Columns[column]).UseSystemColors && ((StyledTextCell)Rows[row.GetColumnIndex()].Cells[column]).UseDefaultColors)
						{
							row.SetRowIndex(column);
							return;
						}
						break;

                    case (int)ColumnSlot.Column5:
						// Column5 is a check box column, so it is tested through the themed check
						// box types rather than the text cell types.
						if (((ThemedCheckBoxColumn)Columns[column]).UseDefaultColors && ((ThemedCheckBoxCell)Rows[row.GetColumnIndex()].Cells[column]).UseDefaultColors)
						{
							row.SetRowIndex(column);
							return;
						}
						break;
				 }
			}

			// Must be through, go to the next line if we are not at the end.
            if (row.GetColumnIndex() < checked(RowCount - 1))
            {
    			// Moves down only when a row remains below; on the last row the position stays on
    			// that row and only the slot is reset to 0.
    			row.SetColumnIndex(checked(row.GetColumnIndex() + 1));
            }
			// Whether or not the row advanced, the slot goes back to the first column.
			row.SetRowIndex(0);
		}

		/// <summary>
		/// Trap this so we can capture user actions on the grid.  Call the search if the user
		/// is on the first column.
		/// </summary>
		/// <param name="keyData"></param>
		/// <returns>Returns true if the search was canceled</returns>
		public override bool HandleEscapeKey(Keys keyData)
		{
            if (CurrentCell != null)
            {
                int colnum;
			    colnum = CurrentCell.ColumnIndex;

			    int rownum = CurrentCell.RowIndex;
                // Only the first column opens the branch search; other columns fall through to the
                // base handling.
                if (colnum == 0)
                {
                    // Returns a flag; True means it should do the default
                    // process; False means we need to cancel
                    if (this.SearchBranch(rownum) == true)
                    {
                        // The search finished with a code picked, so the key is passed on as a Tab
                        // to move to the next cell.
                        return ProcessTabKey(keyData);
                    }
                    else {
                        // Returning true here reports the key as handled, so nothing further runs
                        // after a cancel or a disabled search.
                        return true;
                    }
                }
            }
			return base.HandleEscapeKey(keyData);


		}

		/// <summary>
		/// Called to run the branch search
		/// </summary>
		/// <param name="theline">Row number we wish to search on</param>
		/// <remarks></remarks>
		public bool SearchBranch(int theline)
		{
			// With styling disabled no dialog opens, and the caller treats this the same as a
			// cancel.
			if (!IsStylingEnabled())
			{
				return false;
			}

			BranchSearchForm theSearchForm = new BranchSearchForm() ;

			if (theSearchForm.ShowDialog() == DialogResult.Cancel)
			{
				//We're canceled, so unload and leave.
				theSearchForm.Close();
				return false;
			}

			//get the selected code, close the form
			searchText = theSearchForm.GetSelectedCode();
			theSearchForm.Close();
			return true;

       }    
 

	}

}
