/*
 * A modal picker that lets the user filter a staff list by keyword and return one staff code. On
 * load the form queries the store once into staffTable. After that, every edit of the search box
 * rebuilds the grid from that cached table through RefreshList and keeps the grid's current sort
 * column and direction. OK, Enter or a double-click copies the code of the current row into
 * selectedValue and closes the form with DialogResult.OK; the caller then reads the code through
 * SelectedValue. The control setters move event handlers whenever a control is assigned, which is
 * how the designer code wires up the events.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using App;
using App.Controls;
using Branches;
using Localization;
namespace Reports
{
	/// <summary>
	/// Controls live in private fields that are reached through getter and setter method pairs. The
	/// setters for the buttons, the grid and the search box also move event subscriptions, and
	/// every setter is synchronized on the form instance.
	/// </summary>
	[DesignerGenerated()]
	public class StaffSearchForm : ScaledForm
	{
		//Form overrides dispose to clean up the component list.
		[DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			try
			{
				// The designer container is disposed only on an explicit Dispose. base.Dispose
				// runs in finally, so the form's own cleanup still happens if that call throws.
				if (disposing && components != null)
				{
					components.Dispose();
				}
			}
			finally
			{
				base.Dispose(disposing);
			}
		}

		//Required by the Windows Form Designer
		private System.ComponentModel.IContainer components;
		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.OKButton(new ScalingButton());
			this.CancelButton(new ScalingButton());
			this.StaffListGrid(new ExtendedDataGrid());
			this.StaffCodeColumn(new StyledTextColumn2());
			this.StaffNameColumn(new StyledTextColumn2());
			this.StaffCNameColumn(new StyledTextColumn2());
			this.SearchKeywordBox(new OverwriteTextBox());
			this.SearchKeywordLabel(new ScaledLabel());
			((System.ComponentModel.ISupportInitialize)StaffListGrid()).BeginInit();
			SuspendLayout();
			//'Button_OK
			OKButton().Armed = true;
			OKButton().ScalingEnabled = true;
			OKButton().Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte(136));
			OKButton().Location = new Point(602, 267);
			OKButton().Margin = new Padding(2, 28, 2, 2);
			OKButton().Name = StringTable.GetString1901();
			OKButton().LeftOffset = 0;
			OKButton().WidthOffset = 0;
			OKButton().Size = new Size(96, 24);
			OKButton().TabIndex = 6;
			OKButton().Text = StringTable.LoadString1114();
			OKButton().ToolTipText = StringTable.GetText4();
			OKButton().UseVisualStyleBackColor = true;
			//'Button_Cancel
			CancelButton().Armed = true;
			CancelButton().ScalingEnabled = true;
			CancelButton().DialogResult = DialogResult.Cancel;
			CancelButton().Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte(136));
			CancelButton().Location = new Point(702, 267);
			CancelButton().Margin = new Padding(2, 28, 2, 2);
			CancelButton().Name = StringTable.GetString1902();
			CancelButton().LeftOffset = 0;
			CancelButton().WidthOffset = 0;
			CancelButton().Size = new Size(96, 24);
			CancelButton().TabIndex = 7;
			CancelButton().Text = StringTable.LoadString1115();
			CancelButton().ToolTipText = StringTable.GetText4();
			CancelButton().UseVisualStyleBackColor = true;
			//'DataGridView_StaffList
			StaffListGrid().SetStylingEnabled(true);
			StaffListGrid().AllowUserToAddRows = false;
			StaffListGrid().AllowUserToDeleteRows = false;
			StaffListGrid().AllowUserToResizeRows = false;
			StaffListGrid().ColumnHeadersHeight = 25;
			StaffListGrid().ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			StaffListGrid().Columns.AddRange(new DataGridViewColumn[] {StaffCodeColumn(), StaffNameColumn(), StaffCNameColumn()});
			StaffListGrid().EditMode = DataGridViewEditMode.EditOnEnter;
			StaffListGrid().Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte(0));
			StaffListGrid().Location = new Point(11, 48);
			StaffListGrid().Margin = new Padding(2);
			StaffListGrid().MultiSelect = false;
			StaffListGrid().Name = StringTable.CachedString5216();
			StaffListGrid().ReadOnly = true;
			StaffListGrid().RowHeadersWidth = 30;
			StaffListGrid().RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			StaffListGrid().RowTemplate.Height = 27;
			StaffListGrid().SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			StaffListGrid().SetLeftOffset(0);
			StaffListGrid().SetWidthOffset(0);
			StaffListGrid().Size = new Size(787, 189);
			StaffListGrid().TabIndex = 8;
			//'Column_StaffCode
			StaffCodeColumn().HeaderText = StringTable.CachedString5217();
			StaffCodeColumn().Name = StringTable.CachedString5218();
			StaffCodeColumn().ReadOnly = true;
			StaffCodeColumn().Width = 140;
			//'Column_StaffName
			StaffNameColumn().HeaderText = StringTable.GetString1906();
			StaffNameColumn().Name = StringTable.CachedString5219();
			StaffNameColumn().ReadOnly = true;
			StaffNameColumn().Width = 310;
			//'Column_StaffCName
			StaffCNameColumn().HeaderText = StringTable.GetString1908();
			StaffCNameColumn().Name = StringTable.CachedString5220();
			StaffCNameColumn().ReadOnly = true;
			StaffCNameColumn().Width = 285;
			//'TextBox_SearchKeyWord
			SearchTextBox().SetEditable(true);
			SearchTextBox().BackColor = SystemColors.Window;
			SearchTextBox().SetDefaultBackColor(SystemColors.Window);
			SearchTextBox().SetReadOnlyBackColor(Color.FromArgb(255, 255, 208));
			SearchTextBox().CharacterCasing = CharacterCasing.Upper;
			SearchTextBox().Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte(0));
			SearchTextBox().ForeColor = SystemColors.WindowText;
			SearchTextBox().SetDefaultForeColor(SystemColors.WindowText);
			SearchTextBox().SetReadOnlyForeColor(SystemColors.WindowText);
			SearchTextBox().SetChangedSinceEnter(false);
			SearchTextBox().Location = new Point(146, 11);
			SearchTextBox().Margin = new Padding(2);
			SearchTextBox().MaxLength = 50;
			SearchTextBox().Name = StringTable.GetString1910();
			SearchTextBox().SetLastSelectionStart(0);
			SearchTextBox().SetLastSelectionLength(0);
			SearchTextBox().Size = new Size(500, 22);
			SearchTextBox().TabIndex = 38;
			SearchTextBox().SetStoredTag(StringTable.GetText4());
			SearchTextBox().WordWrap = false;
			//'Label_SearchKeyWord
			SearchLabel().SetAppendTitleSuffix(true);
			SearchLabel().Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte(0));
			SearchLabel().Location = new Point(12, 14);
			SearchLabel().Margin = new Padding(2);
			SearchLabel().Name = StringTable.GetString1911();
			SearchLabel().SetLeftOffset(0);
			SearchLabel().SetWidthOffset(0);
			SearchLabel().Size = new Size(130, 22);
			SearchLabel().TabIndex = 37;
			SearchLabel().Text = StringTable.GetString1912();
			SearchLabel().SetHintText(StringTable.GetText4());
			//'StaffAuthority
			AcceptButton = OKButton();
			AutoScaleMode = AutoScaleMode.None;
			base.CancelButton = CancelButton();
			ClientSize = new Size(809, 302);
			SetClientHeight(302);
			SetClientWidth(809);
			ControlBox = false;
			Controls.Add(SearchTextBox());
			Controls.Add(SearchLabel());
			Controls.Add(StaffListGrid());
			Controls.Add(CancelButton());
			Controls.Add(OKButton());
			Name = StringTable.CachedString5221();
			StartPosition = FormStartPosition.CenterParent;
			Text = StringTable.CachedString5222();
			((System.ComponentModel.ISupportInitialize)StaffListGrid()).EndInit();
			ResumeLayout(false);
		}

		private ScalingButton _OKButton;

		internal virtual ScalingButton OKButton()
		{
			ScalingButton button = _OKButton;
			return button;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		internal virtual void OKButton(ScalingButton value)
		{
			// A new delegate is built on each call, but delegates over the same method and target
			// compare equal, so -= removes the one added earlier. Removing the handler from the
			// old button first stops a replaced button from calling OKButton_Click. It also keeps
			// a button that is assigned twice from being subscribed twice.
			EventHandler handler = new EventHandler(OKButton_Click);

			ScalingButton button = _OKButton;
			if (button != null)
			{
				button.Click -= handler;
			}
			_OKButton = value;
			button = _OKButton;
			if (button != null)
			{
				button.Click += handler;
			}
		}

		private ScalingButton _CancelButton;

		internal virtual ScalingButton CancelButton()
		{
			ScalingButton button = _CancelButton;
			return button;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		internal virtual void CancelButton(ScalingButton value)
		{
			// Uses the same swap as the OK button. The Cancel button also has DialogResult.Cancel
			// set, which by itself closes a modal form when the button is clicked.
			EventHandler handler = new EventHandler(CancelButton_Click);

			ScalingButton button = _CancelButton;
			if (button != null)
			{
				button.Click -= handler;
			}
			_CancelButton = value;
			button = _CancelButton;
			if (button != null)
			{
				button.Click += handler;
			}
		}

		private StyledTextColumn2 _StaffCodeColumn;

		internal virtual StyledTextColumn2 StaffCodeColumn()
		{
			StyledTextColumn2 column = _StaffCodeColumn;
			return column;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		internal virtual void StaffCodeColumn(StyledTextColumn2 value)
		{
			_StaffCodeColumn = value;
		}

		private StyledTextColumn2 _StaffNameColumn;

		internal virtual StyledTextColumn2 StaffNameColumn()
		{
			StyledTextColumn2 column = _StaffNameColumn;
			return column;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		internal virtual void StaffNameColumn(StyledTextColumn2 value)
		{
			_StaffNameColumn = value;
		}

		private StyledTextColumn2 _StaffCNameColumn;

		internal virtual StyledTextColumn2 StaffCNameColumn()
		{
			StyledTextColumn2 column = _StaffCNameColumn;
			return column;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		internal virtual void StaffCNameColumn(StyledTextColumn2 value)
		{
			_StaffCNameColumn = value;
		}

		private ExtendedDataGrid _StaffListGrid;

		internal virtual ExtendedDataGrid StaffListGrid()
		{
			ExtendedDataGrid grid = _StaffListGrid;
			return grid;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		internal virtual void StaffListGrid(ExtendedDataGrid value)
		{
			// Both handlers move together from the old grid to the new one: a header click sends
			// focus back to the search box, and a double-click confirms the current row.
			DataGridViewCellMouseEventHandler headerHandler = new DataGridViewCellMouseEventHandler(StaffListGrid_ColumnHeaderMouseClick);
			EventHandler doubleClickHandler = new EventHandler(StaffListGrid_DoubleClick);

			ExtendedDataGrid grid = _StaffListGrid;
			if (grid != null)
			{
				grid.ColumnHeaderMouseClick -= headerHandler;
				grid.DoubleClick -= doubleClickHandler;
			}
			_StaffListGrid = value;
			grid = _StaffListGrid;
			if (grid != null)
			{
				grid.ColumnHeaderMouseClick += headerHandler;
				grid.DoubleClick += doubleClickHandler;
			}
		}

		private StyledTextColumn2 _PrefixColumn;

		internal virtual StyledTextColumn2 PrefixColumn()
		{
			StyledTextColumn2 column = _PrefixColumn;
			return column;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		internal virtual void PrefixColumn(StyledTextColumn2 value)
		{
			_PrefixColumn = value;
		}

		private OverwriteTextBox _SearchKeywordBox;

		internal virtual OverwriteTextBox SearchTextBox()
		{
			OverwriteTextBox textBox = _SearchKeywordBox;
			return textBox;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		internal virtual void SearchKeywordBox(OverwriteTextBox value)
		{
			// TextChanged drives the filtering, so assigning a box here is what makes typing
			// refresh the grid.
			EventHandler handler = new EventHandler(SearchKeywordBox_TextChanged);

			OverwriteTextBox textBox = _SearchKeywordBox;
			if (textBox != null)
			{
				textBox.TextChanged -= handler;
			}
			_SearchKeywordBox = value;
			textBox = _SearchKeywordBox;
			if (textBox != null)
			{
				textBox.TextChanged += handler;
			}
		}

		private ScaledLabel _SearchKeywordLabel;

		internal virtual ScaledLabel SearchLabel()
		{
			ScaledLabel label = _SearchKeywordLabel;
			return label;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		internal virtual void SearchKeywordLabel(ScaledLabel value)
		{
			_SearchKeywordLabel = value;
		}
		#region Constructor

		public StaffSearchForm()
        {
            // Load is hooked before InitializeComponent, so the query runs when the form is first
            // shown, after all controls exist.
            Load += new EventHandler(this.StaffSearchForm_Load);

            // selectedValue starts as the GetText4 entry. SelectedValue returns this value when
            // the dialog is cancelled, because only ConfirmSelection changes it.
            selectedValue = StringTable.GetText4();

            // After the controls exist, the grid is sorted ascending on the column that also
            // supplies the returned code. This sets SortedColumn before Load calls RefreshList,
            // which reads SortedColumn.Name.
            this.InitializeComponent();
						//変則ソートの初期イベントを回避
						StaffListGrid().Sort(StaffListGrid().Columns[StringTable.CachedString5223()], System.ComponentModel.ListSortDirection.Ascending);
		}
		#endregion

		#region Form Event

		private void CancelButton_Click(object sender, EventArgs e)
		{
			// Setting DialogResult on a modal form closes it, and selectedValue is left unchanged.
			DialogResult = DialogResult.Cancel;
		}

		private void OKButton_Click(object sender, EventArgs e)
		{
			ConfirmSelection();
		}

		private void StaffListGrid_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			// Sends focus back to the search box after a header click so the user can keep typing.
			SearchTextBox().Focus();
		}

		private void StaffListGrid_DoubleClick(object sender, EventArgs e)
		{
			// A double-click confirms the same way OK does, and ConfirmSelection ignores it when
			// there is no current row.
			ConfirmSelection();
		}

		private void StaffSearchForm_Load(object sender, EventArgs e)
		{
			// The query is described on a SchemaNode: the data source, session token and table
			// entry go into Title, Description and Note. Name gets four qualified columns of that
			// table joined by the GetText37 separator, and Mapping repeats the first of those
			// columns.
			SchemaNode query = new SchemaNode();
            query.Reset();
			query.Title = StartupChecks.DataSource;
			query.Description = StartupChecks.SessionToken;
			query.Note = StringTable.CachedString2120();

            //SQLFROM句作成
            string fromClause = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString2120(), StringTable.CachedString305());
            fromClause = fromClause + StringTable.GetText37() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString2120(), StringTable.CachedString2121());
            fromClause = fromClause + StringTable.GetText37() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString2120(), StringTable.CachedString2124());
            fromClause = fromClause + StringTable.GetText37() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString2120(), StringTable.CachedString2123());
            query.Name = fromClause;
            query.Alias = StartupChecks.ActiveStore.TrueValue();
            query.Mapping = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString2120(), StringTable.CachedString305());
            query.Destination = StringTable.CachedString5224();

            // The table is loaded once, when the form loads; filtering afterwards works only on
            // this copy and never queries the store again.
            staffTable = StartupChecks.ActiveStore.QueryTable(query);

			//明細を表示
			RefreshList();
		}

		#endregion

		#region Public Property

		/// <summary>
		/// Returns the code chosen by the last confirmation, or the starting value set in the
		/// constructor.
		/// </summary>
		public string SelectedValue()
        {
            return selectedValue;

        }

		#endregion

		#region Propety

		private DataTable staffTable;
		private string selectedValue;

		#endregion

		#region Private Method

		private void ConfirmSelection()
		{
			// With no current row, such as an empty list after filtering, the dialog stays open
			// and selectedValue is unchanged.
			if (StaffListGrid().CurrentRow == null)
			{
				return;
			}

			// The code is read from the cell by column name. That cell holds the staffTable value
			// at index 1, copied there by RefreshList, so the sort order has no effect on the
			// result.
			selectedValue = StaffListGrid().CurrentRow.Cells[StringTable.CachedString5223()].Value.ToString();

			DialogResult = DialogResult.OK;
		}

		private void RefreshList()
		{
			bool ascending = true;

			string sortKey = StringTable.GetText4();
			// noMatch stays true unless at least one row passes the filter, and it decides whether
			// OK is enabled.
			bool noMatch = true;

			//検索キーワード取得
			var keyword = SearchTextBox().Text.Trim().ToUpper();
			// keyword is the whole trimmed, upper-cased text and is used for the code prefix test;
			// keywords splits it on single spaces for the name tests. Two spaces in a row produce
			// an empty word, and IndexOf with an empty string returns 0, so such input matches
			// every row.
			var keywords = SearchTextBox().Text.Trim().ToUpper().Split(new char[] { ' ' });

			//現在のソート項目を取得
			var sortedColumn = StaffListGrid().SortedColumn;

			//変則ソートのためイベントで取得できず
			var isAscending = (StaffListGrid().SortOrder == SortOrder.Ascending);
			// direction defaults to Ascending, the enum's zero value, so when the grid reports no
			// sort order the list is sorted ascending again.
			global::System.ComponentModel.ListSortDirection direction = default(global::System.ComponentModel.ListSortDirection);
			bool isDescending;
			if (isAscending)
			{
				ascending = true;
				direction = global::System.ComponentModel.ListSortDirection.Ascending;
			}
			else
			{
				isDescending = (StaffListGrid().SortOrder == SortOrder.Descending);
				if (isDescending)
				{
					ascending = false;
					direction = global::System.ComponentModel.ListSortDirection.Descending;
				}
			}

			// The sort column and order were read before this clear so that they can be applied
			// again after the rebuild.
			StaffListGrid().Rows.Clear();

			//ソート項目の変則判定
			sortKey = sortedColumn.Name.Substring(7);

			if (! ascending)
			{
				sortKey = sortKey + StringTable.GetString2632();
			}

			var lastRow = staffTable.Rows.Count - 1;
			// Each row is tested in turn. For example, typing "ta" gives the keyword "TA". A row
			// whose index-1 value is "ta001" passes the prefix test, because "TA001".Substring(0,
			// 2) equals "TA". Otherwise the row passes if "TA" occurs in the upper-cased value at
			// index 2 or 3. The length check comes first so that Substring does not throw on
			// shorter codes.
			for (var row = 0; row <= lastRow; row++)
			{
				bool matched = false;

				if (keyword.Length == 0)
				{
					//条件指定無し
					matched = true;
				}
				else if ((staffTable.Rows[row][0 + 1].ToString().Length >= keyword.Length) && (Operators.CompareString(staffTable.Rows[row][0 + 1].ToString().ToUpper().Substring(0, keyword.Length), keyword, false) == 0))
				{
					//社員コード前方一致
					matched = true;
				}
				else
				{
					//カタカナ社員名、職員名部分一致
					int lastWord = keywords.Length - 1;
					// One word found in either name column is enough to match. The loop keeps
					// running after a match, but later words cannot reset matched to false.
					for (int word = 0; word <= lastWord; word++)
					{
						if (staffTable.Rows[row][0 + 2].ToString().ToUpper().IndexOf(keywords[word]) >= 0)
						{
							matched = true;
						}
						else if (staffTable.Rows[row][0 + 3].ToString().ToUpper().IndexOf(keywords[word]) >= 0)
						{
							matched = true;
						}
					}
				}

				if (matched)
				{
					// The new row is always the last one, so Rows.Count - 1 addresses it. Its
					// three cells receive the staffTable values at indexes 1, 2 and 3.
					StaffListGrid().Rows.Add();

					StaffListGrid().Rows[StaffListGrid().Rows.Count - 1].Cells[StringTable.CachedString5223()].Value = staffTable.Rows[row][0 + 1].ToString();
					StaffListGrid().Rows[StaffListGrid().Rows.Count - 1].Cells[StringTable.CachedString5225()].Value = staffTable.Rows[row][0 + 2].ToString();
					StaffListGrid().Rows[StaffListGrid().Rows.Count - 1].Cells[StringTable.CachedString5226()].Value = staffTable.Rows[row][0 + 3].ToString();

					noMatch = false;
				}
			}

			//データグリッドビューをソート
			StaffListGrid().Sort(sortedColumn, direction);

			// OK is disabled when the filter leaves the grid empty, so Enter through AcceptButton
			// cannot confirm with no rows.
			OKButton().Enabled = ! noMatch;
		}

		#endregion

		#region Form Event

		private void SearchKeywordBox_TextChanged(object sender, EventArgs e)
		{
			// The grid is rebuilt on every change to the text, and focus is then put back on the
			// box so typing continues.
			RefreshList();
			SearchTextBox().Focus();
		}

		#endregion

		private enum SortOption : int
		{
			Primary = 0,
			Secondary = 1,
			Tertiary = 2,
			Quaternary = 3,
		}
	}
}
