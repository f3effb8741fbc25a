using System;
using System.Diagnostics;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Localization;

namespace App.Controls
{
	/// <summary>
	/// Data grid with the same one-time scaling as the other scaling controls. Tab moves through a
	/// position that subclasses may adjust (to skip cells that take no input), Escape goes through
	/// HandleEscapeKey (where subclasses open lookups), and cell entry and clicks on locked cells
	/// are passed on to subscribers.
	/// </summary>
	public class ExtendedDataGrid : DataGridView
	{
		/// <summary>
		/// Raised when a cell is entered. apply carries IsStylingEnabled, so handlers skip their
		/// work while the grid is being filled; rowChanged tells whether the row differs from the
		/// one entered before.
		/// </summary>
		public delegate void CellFocusChangedHandler(object sender, DataGridViewCellEventArgs e, bool apply, bool rowChanged);

		/// <summary>
		/// Raised when a locked cell's editor is clicked.
		/// </summary>
		public delegate void StructureChangedHandler(object sender);

		/// <summary>
		/// The cell the grid is about to move to. The slot read by GetRowIndex holds the grid
		/// column and the slot read by GetColumnIndex holds the grid row, which is how every
		/// subclass reads and writes it.
		/// </summary>
		public class CellPosition
		{
			private int rowIndex;

			private int columnIndex;

			public CellPosition(int rowIndex, int columnIndex)
			{
				this.rowIndex = rowIndex;
				this.columnIndex = columnIndex;
			}

			public int GetRowIndex()
			{
				return rowIndex;
			}

			public void SetRowIndex(int value)
			{
				rowIndex = value;
			}

			public int GetColumnIndex()
			{
				return columnIndex;
			}

			public void SetColumnIndex(int value)
			{
				columnIndex = value;
			}
		}

		private float originalFontSize;

		private int originalHeight;

		private int originalLeft;

		private int originalTop;

		private int originalWidth;

		private bool scaled;

		private int leftOffset;

		private int widthOffset;

		private int styleMode;

		private bool stylingEnabled;

		private int lastRowIndex;

		private string controlKey;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private CellFocusChangedHandler cellFocusChangedHandlers;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private StructureChangedHandler structureChangedHandlers;

		public ExtendedDataGrid()
		{
			scaled = false;
			leftOffset = 0;
			widthOffset = 0;
			styleMode = 0;
			stylingEnabled = true;
			lastRowIndex = -1;
			// The key is the name DataStore.ProcessPending matches for this class.
			controlKey = StringTable.CachedString340();
			object self = this;
			DataStore.Enqueue(ref self, controlKey);
		}

		public bool IsStylingEnabled()
		{
			return stylingEnabled;
		}

		public void SetStylingEnabled(bool value)
		{
			stylingEnabled = value;
		}

		public void SetStyleMode(int value)
		{
			styleMode = value;
		}

		public void SetLeftOffset(int value)
		{
			leftOffset = value;
		}

		public void SetWidthOffset(int value)
		{
			widthOffset = value;
		}

		/// <summary>
		/// The editor of the cell being edited, as a text box; null when no cell is in edit mode
		/// or its editor is not a text box.
		/// </summary>
		public TextBox EditingTextBox()
		{
			return EditingControl as TextBox;
		}

		/// <summary>
		/// The editor of a numeric cell being edited; null when the current editor is another
		/// kind.
		/// </summary>
		public NumericEditingControl EditingNumericBox()
		{
			return EditingControl as NumericEditingControl;
		}

		/// <summary>
		/// Scales the font, size, position, column widths and row heights once, and only after
		/// DataStore is initialized. While AppConfig.IsBusy the offsets are taken off before
		/// scaling, as for the other scaling controls.
		/// </summary>
		public void ApplyScaling()
		{
			if (!DataStore.Initialized)
			{
				return;
			}
			if (scaled)
			{
				return;
			}
			ScaleHelper.ScaleFontAndBounds(this, widthOffset, leftOffset, out originalFontSize, out originalHeight, out originalWidth, out originalLeft, out originalTop);
			foreach (DataGridViewColumn column in Columns)
			{
				column.Width = ScaleHelper.ScaleEdge(column.Width, ScaleHelper.ScaleMode.Linear);
			}
			ColumnHeadersHeight = ScaleHelper.ScaleEdge(ColumnHeadersHeight, ScaleHelper.ScaleMode.Linear);
			RowHeadersWidth = ScaleHelper.ScaleEdge(RowHeadersWidth, ScaleHelper.ScaleMode.Linear);
			RowTemplate.Height = ScaleHelper.ScaleEdge(RowTemplate.Height, ScaleHelper.ScaleMode.Linear);
			scaled = true;
		}

		/// <summary>
		/// Marks the named column's header with the sort direction and clears the mark from every
		/// other column.
		/// </summary>
		public void AppendHeaderMarker(string columnName, bool ascending)
		{
			foreach (DataGridViewColumn column in Columns)
			{
				column.HeaderText = column.HeaderText.TrimEnd(AscendingMarker, DescendingMarker).TrimEnd();
				if (string.Equals(column.Name, columnName, StringComparison.Ordinal))
				{
					column.HeaderText = column.HeaderText + " " + (ascending ? AscendingMarker : DescendingMarker);
				}
			}
		}

		private const char AscendingMarker = '\u25B2';

		private const char DescendingMarker = '\u25BC';

		/// <summary>
		/// Called with the cell Tab would move to; a subclass changes the position to skip cells
		/// that take no input.
		/// </summary>
		protected virtual void OnCellPositionAdjusting(CellPosition position)
		{
		}

		/// <summary>
		/// Escape on the grid or in a cell editor. The default cancels the edit as usual;
		/// subclasses open their lookups here and return true when the key is used up.
		/// </summary>
		public virtual bool HandleEscapeKey(Keys keyData)
		{
			return ProcessEscapeKey(keyData);
		}

		/// <summary>
		/// Tab and Escape reach the grid here while a cell is being edited.
		/// </summary>
		protected override bool ProcessDialogKey(Keys keyData)
		{
			switch (keyData & Keys.KeyCode)
			{
				case Keys.Tab:
					return ProcessTabKey(keyData);
				case Keys.Escape:
					return HandleEscapeKey(keyData);
			}
			return base.ProcessDialogKey(keyData);
		}

		/// <summary>
		/// Tab and Escape reach the grid here while no cell is being edited.
		/// </summary>
		protected override bool ProcessDataGridViewKey(KeyEventArgs e)
		{
			switch (e.KeyCode)
			{
				case Keys.Tab:
					return ProcessTabKey(e.KeyData);
				case Keys.Escape:
					return HandleEscapeKey(e.KeyData);
			}
			return base.ProcessDataGridViewKey(e);
		}

		/// <summary>
		/// Tab proposes the next cell (Shift+Tab the previous one), wrapping from the last column
		/// to column 0 of the next row; the proposal goes through OnCellPositionAdjusting before
		/// the move. Where the result is not a visible cell, or on the first cell with Shift+Tab,
		/// the grid's own Tab handling runs instead. Subclasses reach this one too when they pass a
		/// key on as Tab.
		/// </summary>
		protected new bool ProcessTabKey(Keys keyData)
		{
			if (CurrentCell == null || (keyData & (Keys.Control | Keys.Alt)) != Keys.None)
			{
				return base.ProcessTabKey(keyData);
			}
			bool backward = (keyData & Keys.Shift) == Keys.Shift;
			int row = CurrentCell.RowIndex;
			int column = checked(CurrentCell.ColumnIndex + (backward ? -1 : 1));
			if (column < 0)
			{
				return base.ProcessTabKey(keyData);
			}
			if (column >= ColumnCount)
			{
				column = 0;
				if (row < checked(RowCount - 1))
				{
					row = checked(row + 1);
				}
			}
			CellPosition position = new CellPosition(column, row);
			OnCellPositionAdjusting(position);
			column = position.GetRowIndex();
			row = position.GetColumnIndex();
			if (row < 0 || row >= RowCount || column < 0 || column >= ColumnCount || !Columns[column].Visible || !Rows[row].Visible)
			{
				return base.ProcessTabKey(keyData);
			}
			SetCurrentCellAddressCore(column, row, true, true, false);
			return true;
		}

		protected override void OnCellEnter(DataGridViewCellEventArgs e)
		{
			base.OnCellEnter(e);
			bool rowChanged = e.RowIndex != lastRowIndex;
			lastRowIndex = e.RowIndex;
			CellFocusChangedHandler handler = cellFocusChangedHandlers;
			if (handler != null)
			{
				handler(this, e, stylingEnabled, rowChanged);
			}
		}

		/// <summary>
		/// Editors are reused between cells, so the click hook is removed before it is added.
		/// </summary>
		protected override void OnEditingControlShowing(DataGridViewEditingControlShowingEventArgs e)
		{
			base.OnEditingControlShowing(e);
			NumericEditingControl numericEditor = e.Control as NumericEditingControl;
			if (numericEditor != null)
			{
				numericEditor.RemoveClickHandler(RaiseStructureChanged);
				numericEditor.AddClickHandler(RaiseStructureChanged);
			}
			StyledEditingControl styledEditor = e.Control as StyledEditingControl;
			if (styledEditor != null)
			{
				styledEditor.Clicked -= RaiseStructureChanged;
				styledEditor.Clicked += RaiseStructureChanged;
			}
		}

		private void RaiseStructureChanged()
		{
			StructureChangedHandler handler = structureChangedHandlers;
			if (handler != null)
			{
				handler(this);
			}
		}

		/// <summary>
		/// Lock-free add and remove, retrying the compare-exchange until no other thread replaced
		/// the delegate in between, as in the other controls.
		/// </summary>
		public void AddCellFocusChanged(CellFocusChangedHandler handler)
		{
			CellFocusChangedHandler current = cellFocusChangedHandlers;
			CellFocusChangedHandler original;
			do
			{
				original = current;
				CellFocusChangedHandler value = (CellFocusChangedHandler)Delegate.Combine(original, handler);
				current = Interlocked.CompareExchange(ref cellFocusChangedHandlers, value, original);
			}
			while (current != original);
		}

		public void RemoveCellFocusChanged(CellFocusChangedHandler handler)
		{
			CellFocusChangedHandler current = cellFocusChangedHandlers;
			CellFocusChangedHandler original;
			do
			{
				original = current;
				CellFocusChangedHandler value = (CellFocusChangedHandler)Delegate.Remove(original, handler);
				current = Interlocked.CompareExchange(ref cellFocusChangedHandlers, value, original);
			}
			while (current != original);
		}

		public void AddStructureChanged(StructureChangedHandler handler)
		{
			StructureChangedHandler current = structureChangedHandlers;
			StructureChangedHandler original;
			do
			{
				original = current;
				StructureChangedHandler value = (StructureChangedHandler)Delegate.Combine(original, handler);
				current = Interlocked.CompareExchange(ref structureChangedHandlers, value, original);
			}
			while (current != original);
		}
	}
}
