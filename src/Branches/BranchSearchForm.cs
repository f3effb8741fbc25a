/*
 * Shows a modal branch picker that queries the branch table once on Load. FilterBranches then
 * copies matching rows into the grid each time the search text changes, keeping the grid's current
 * sort column and direction. Choosing a row by OK, Enter or double-click stores its code and
 * closes the dialog with OK, after which callers read it through GetSelectedCode. Cancel or Escape
 * closes with Cancel and leaves the code at its initial value. The constructor's sort on the code
 * column must run before the first filter, since FilterBranches reads the grid's sorted column.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using App;
using App.Controls;
using Localization;


namespace Branches
{
	[Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
	public class BranchSearchForm : ScaledForm
	{
		#region Const

		private enum BranchColumn : int
		{
			BranchCode = 0,
			BranchName = 1,
			BranchCName = 2,
			Prefix = 3
		}

		#endregion

		[DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			try
			{
				if (disposing && (components != null))
				{
					components.Dispose();
				}
			}
			finally
			{
				base.Dispose(disposing);
			}
		}

		/// <summary>
		/// OK is the AcceptButton, so Enter triggers it. Cancel is both the CancelButton and
		/// carries DialogResult.Cancel, so Escape closes the form. The search box upper-cases input
		/// and takes at most 50 characters, and the grid is read-only with single full-row
		/// selection.
		/// </summary>
		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.SetOkButton(new ScalingButton());
			this.SetCancelButton(new ScalingButton());
			this.SetBranchGrid(new ExtendedDataGrid());
			this.SetBranchCodeColumn(new StyledTextColumn2());
			this.SetBranchNameColumn(new StyledTextColumn2());
			this.SetBranchCNameColumn(new StyledTextColumn2());
			this.SetSearchTextBox(new OverwriteTextBox());
			this.SetSearchLabel(new ScaledLabel());
			((System.ComponentModel.ISupportInitialize)GetBranchGrid()).BeginInit();
			this.SuspendLayout();
			this.GetOkButton().Armed = true;
			this.GetOkButton().ScalingEnabled = true;
			this.GetOkButton().Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 136);
			this.GetOkButton().Location = new System.Drawing.Point(602, 267);
			this.GetOkButton().Margin = new System.Windows.Forms.Padding(2, 28, 2, 2);
			this.GetOkButton().Name = StringTable.OkButtonName();
			this.GetOkButton().LeftOffset = 0;
			this.GetOkButton().WidthOffset = 0;
			this.GetOkButton().Size = new System.Drawing.Size(96, 24);
			this.GetOkButton().TabIndex = 6;
			this.GetOkButton().Text = StringTable.OkButtonText();
			this.GetOkButton().ToolTipText = StringTable.GetText4();
			this.GetOkButton().UseVisualStyleBackColor = true;
			this.GetCancelButton().Armed = true;
			this.GetCancelButton().ScalingEnabled = true;
			this.GetCancelButton().DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.GetCancelButton().Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 136);
			this.GetCancelButton().Location = new System.Drawing.Point(702, 267);
			this.GetCancelButton().Margin = new System.Windows.Forms.Padding(2, 28, 2, 2);
			this.GetCancelButton().Name = StringTable.CancelButtonName();
			this.GetCancelButton().LeftOffset = 0;
			this.GetCancelButton().WidthOffset = 0;
			this.GetCancelButton().Size = new System.Drawing.Size(96, 24);
			this.GetCancelButton().TabIndex = 7;
			this.GetCancelButton().Text = StringTable.CancelButtonText();
			this.GetCancelButton().ToolTipText = StringTable.GetText4();
			this.GetCancelButton().UseVisualStyleBackColor = true;
			this.GetBranchGrid().SetStylingEnabled(true);
			this.GetBranchGrid().AllowUserToAddRows = false;
			this.GetBranchGrid().AllowUserToDeleteRows = false;
			this.GetBranchGrid().AllowUserToResizeRows = false;
			this.GetBranchGrid().ColumnHeadersHeight = 25;
			this.GetBranchGrid().ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.GetBranchGrid().Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.GetBranchCodeColumn(),
            this.GetBranchNameColumn(),
            this.GetBranchCNameColumn()});
			this.GetBranchGrid().EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.GetBranchGrid().Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.GetBranchGrid().Location = new System.Drawing.Point(11, 48);
			this.GetBranchGrid().Margin = new System.Windows.Forms.Padding(2);
			this.GetBranchGrid().MultiSelect = false;
			this.GetBranchGrid().Name = StringTable.BranchGridName();
			this.GetBranchGrid().ReadOnly = true;
			this.GetBranchGrid().RowHeadersWidth = 30;
			this.GetBranchGrid().RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.GetBranchGrid().RowTemplate.Height = 27;
			this.GetBranchGrid().SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.GetBranchGrid().SetLeftOffset(0);
			this.GetBranchGrid().SetWidthOffset(0);
			this.GetBranchGrid().Size = new System.Drawing.Size(787, 189);
			this.GetBranchGrid().TabIndex = 8;
			this.GetBranchCodeColumn().HeaderText = StringTable.CachedString226();
			this.GetBranchCodeColumn().Name = StringTable.BranchCodeColumnName();
			this.GetBranchCodeColumn().ReadOnly = true;
			this.GetBranchCodeColumn().Width = 140;
			this.GetBranchNameColumn().HeaderText = StringTable.BranchNameHeader();
			this.GetBranchNameColumn().Name = StringTable.BranchNameColumnName();
			this.GetBranchNameColumn().ReadOnly = true;
			this.GetBranchNameColumn().Width = 310;
			this.GetBranchCNameColumn().HeaderText = StringTable.BranchCNameHeader();
			this.GetBranchCNameColumn().Name = StringTable.BranchCNameColumnName();
			this.GetBranchCNameColumn().ReadOnly = true;
			this.GetBranchCNameColumn().Width = 285;
			this.GetSearchTextBox().SetEditable(true);
			this.GetSearchTextBox().BackColor = System.Drawing.SystemColors.Window;
			this.GetSearchTextBox().SetDefaultBackColor(System.Drawing.SystemColors.Window);
			this.GetSearchTextBox().SetReadOnlyBackColor(System.Drawing.Color.FromArgb(255, 255, 208));
			this.GetSearchTextBox().CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.GetSearchTextBox().Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.GetSearchTextBox().ForeColor = System.Drawing.SystemColors.WindowText;
			this.GetSearchTextBox().SetDefaultForeColor(System.Drawing.SystemColors.WindowText);
			this.GetSearchTextBox().SetReadOnlyForeColor(System.Drawing.SystemColors.WindowText);
			this.GetSearchTextBox().SetChangedSinceEnter(false);
			this.GetSearchTextBox().Location = new System.Drawing.Point(146, 11);
			this.GetSearchTextBox().Margin = new System.Windows.Forms.Padding(2);
			this.GetSearchTextBox().MaxLength = 50;
			this.GetSearchTextBox().Name = StringTable.SearchTextBoxName();
			this.GetSearchTextBox().SetLastSelectionStart(0);
			this.GetSearchTextBox().SetLastSelectionLength(0);
			this.GetSearchTextBox().Size = new System.Drawing.Size(500, 22);
			this.GetSearchTextBox().TabIndex = 38;
			this.GetSearchTextBox().SetStoredTag(StringTable.GetText4());
			this.GetSearchTextBox().WordWrap = false;
			this.GetSearchLabel().SetAppendTitleSuffix(true);
			this.GetSearchLabel().Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.GetSearchLabel().Location = new System.Drawing.Point(12, 14);
			this.GetSearchLabel().Margin = new System.Windows.Forms.Padding(2);
			this.GetSearchLabel().Name = StringTable.SearchLabelName();
			this.GetSearchLabel().SetLeftOffset(0);
			this.GetSearchLabel().SetWidthOffset(0);
			this.GetSearchLabel().Size = new System.Drawing.Size(130, 22);
			this.GetSearchLabel().TabIndex = 37;
			this.GetSearchLabel().Text = StringTable.SearchLabelText();
			this.GetSearchLabel().SetHintText(StringTable.GetText4());
			this.AcceptButton = this.GetOkButton();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.CancelButton = this.GetCancelButton();
			this.ClientSize = new System.Drawing.Size(809, 302);
			this.SetClientHeight(302);
			this.SetClientWidth(809);
			this.ControlBox = false;
			this.Controls.Add(this.GetSearchTextBox());
			this.Controls.Add(this.GetSearchLabel());
			this.Controls.Add(this.GetBranchGrid());
			this.Controls.Add(this.GetCancelButton());
			this.Controls.Add(this.GetOkButton());
			this.Name = StringTable.BranchSearchFormName();
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = StringTable.BranchSearchFormText();
			((System.ComponentModel.ISupportInitialize)GetBranchGrid()).EndInit();
			this.ResumeLayout(false);
		}

		#region Button_OK

		internal virtual ScalingButton GetOkButton()
		{
			return okButton;
		}
		/// <summary>
		/// Replacing the button moves the Click handler from the old button to the new one, under a
		/// lock on this instance.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetOkButton(ScalingButton value)
		{
			System.EventHandler e = new System.EventHandler(this.OkButton_Click);
			if (okButton != null)
			{
				okButton.Click -= e;
			}
			okButton = value;
			if (okButton != null)
			{
				okButton.Click += e;
			}
		}
		private ScalingButton okButton;

		#endregion

		#region Button_Cancel

		internal virtual ScalingButton GetCancelButton()
		{
			return cancelButton;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetCancelButton(ScalingButton value)
		{
			System.EventHandler e = new System.EventHandler(this.CancelButton_Click);
			if (cancelButton != null)
			{
				cancelButton.Click -= e;
			}
			cancelButton = value;
			if (cancelButton != null)
			{
				cancelButton.Click += e;
			}
		}
		private ScalingButton cancelButton;

		#endregion

		#region Column_BranchCode

		internal virtual StyledTextColumn2 GetBranchCodeColumn()
		{
			return branchCodeColumn;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetBranchCodeColumn(StyledTextColumn2 value)
		{
			branchCodeColumn = value;
		}
		private StyledTextColumn2 branchCodeColumn;

		#endregion

		#region Column_BranchName

		internal virtual StyledTextColumn2 GetBranchNameColumn()
		{
			return branchNameColumn;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetBranchNameColumn(StyledTextColumn2 value)
		{
			branchNameColumn = value;
		}
		private StyledTextColumn2 branchNameColumn;

		#endregion

		#region Column_BranchCName

		internal virtual StyledTextColumn2 GetBranchCNameColumn()
		{
			return branchCNameColumn;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetBranchCNameColumn(StyledTextColumn2 value)
		{
			branchCNameColumn = value;
		}
		private StyledTextColumn2 branchCNameColumn;

		#endregion

		#region DataGridView_BranchList

		internal virtual ExtendedDataGrid GetBranchGrid()
		{
			return branchGrid;
		}
		/// <summary>
		/// Moves both the header-click and double-click handlers to the new grid together.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetBranchGrid(ExtendedDataGrid value)
		{
			DataGridViewCellMouseEventHandler e = new DataGridViewCellMouseEventHandler(this.BranchGrid_ColumnHeaderMouseClick);
			EventHandler f = new EventHandler(this.BranchGrid_DoubleClick);

			if (branchGrid != null)
			{
				branchGrid.ColumnHeaderMouseClick -= e;
				branchGrid.DoubleClick -= f;
			}
			branchGrid = value;
			if (branchGrid != null)
			{
				branchGrid.ColumnHeaderMouseClick += e;
				branchGrid.DoubleClick += f;
			}
		}
		private ExtendedDataGrid branchGrid;

		#endregion

		#region Column_Prefix

		internal virtual StyledTextColumn2 GetPrefixColumn()
		{
			return prefixColumn;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetPrefixColumn(StyledTextColumn2 value)
		{
			prefixColumn = value;
		}
		private StyledTextColumn2 prefixColumn;

		#endregion

		#region TextBox_SearchKeyWord

		internal virtual OverwriteTextBox GetSearchTextBox()
		{
			return searchTextBox;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetSearchTextBox(OverwriteTextBox value)
		{
			System.EventHandler e = new System.EventHandler(this.SearchTextBox_TextChanged);
			if (searchTextBox != null)
			{
				searchTextBox.TextChanged -= e;
			}
			searchTextBox = value;
			if (searchTextBox != null)
			{
				searchTextBox.TextChanged += e;
			}
		}
		private OverwriteTextBox searchTextBox;

		#endregion

		#region Label_SearchKeyWord

		internal virtual ScaledLabel GetSearchLabel()
		{
			return searchLabel;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetSearchLabel(ScaledLabel value)
		{
			searchLabel = value;
		}
		private ScaledLabel searchLabel;

		#endregion

		#region Key

		private IContainer components;
		/// <summary>
		/// Filled once by the Load handler; FilterBranches reads columns 1 to 3 of its rows by
		/// position.
		/// </summary>
		private DataTable branchTable;
		/// <summary>
		/// Keeps its initial value until a row is chosen.
		/// </summary>
		private string selectedCode;

		#endregion

		#region Method

		/// <summary>
		/// Load fires only when the form is shown, after construction. The sort needs the code
		/// column created by InitializeComponent, and it sets the SortedColumn that FilterBranches
		/// depends on.
		/// </summary>
		public BranchSearchForm()
		{
			this.Load += this.BranchSearchForm_Load;
			this.selectedCode = StringTable.GetText4();
			this.InitializeComponent();
			this.GetBranchGrid().Sort(this.GetBranchGrid().Columns[StringTable.BranchCodeCellKey()], System.ComponentModel.ListSortDirection.Ascending);
		}

		private void CancelButton_Click(object sender, EventArgs e)
		{
			this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		}

		private void OkButton_Click(object sender, EventArgs e)
		{
			this.SelectCurrentRow();
		}

		/// <summary>
		/// Returns focus to the search box so typing can continue after a header click.
		/// </summary>
		private void BranchGrid_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			this.GetSearchTextBox().Focus();
		}

		private void BranchGrid_DoubleClick(object sender, EventArgs e)
		{
			this.SelectCurrentRow();
		}

		private void BranchSearchForm_Load(object sender, EventArgs e)
		{
			// Selects four qualified columns joined by GetText37. The filter reads result columns
			// 1, 2 and 3 into the code, name and second-name cells, so this order must match.
			SchemaNode query = new SchemaNode();
			string sSQL = StartupChecks.DataAccess.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString226(), StringTable.CachedString305());
			sSQL = sSQL + StringTable.GetText37() + StartupChecks.DataAccess.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString226(), StringTable.CachedString227());
			sSQL = sSQL + StringTable.GetText37() + StartupChecks.DataAccess.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString226(), StringTable.BranchNameField());
			sSQL = sSQL + StringTable.GetText37() + StartupChecks.DataAccess.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString226(), StringTable.BranchCNameField());
			query.Reset();
			query.Title = StartupChecks.DataSource;
			query.Description = StartupChecks.SessionToken;
			query.Note = StringTable.CachedString226();
			query.Name = sSQL;
			query.Alias = StartupChecks.DataAccess.TrueValue();
			query.Mapping = StartupChecks.DataAccess.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString226(), StringTable.CachedString305());
			query.Destination = StringTable.BranchQueryTarget();
			// The first filter runs before anything is typed, so the empty keyword lets every row
			// through.
			this.branchTable = StartupChecks.DataAccess.QueryTable(query);
			this.FilterBranches();
		}

		public string GetSelectedCode()
		{
			return this.selectedCode;
		}

		/// <summary>
		/// Without a current row nothing happens and the dialog stays open; otherwise the code
		/// cell's text is stored, and setting DialogResult closes the modal dialog.
		/// </summary>
		private void SelectCurrentRow()
		{
			if (this.GetBranchGrid().CurrentRow == null)
			{
				return;
			}
			this.selectedCode = this.GetBranchGrid().CurrentRow.Cells[StringTable.BranchCodeCellKey()].Value.ToString();
			this.DialogResult = System.Windows.Forms.DialogResult.OK;
		}

		/// <summary>
		/// Rebuilds the grid from branchTable. A row passes when the search text is empty, or its
		/// code starts with the whole search text. It also passes when any space-separated word
		/// appears in its name or second-name column. All comparisons use upper-cased text: AB
		/// keeps code ab12, and NORTH HUB keeps a row whose name contains HUB.
		/// </summary>
		private void FilterBranches()
		{
			bool ascending = true;
			string sortKey = StringTable.GetText4();
			bool noMatches = true;
			string keyword = this.GetSearchTextBox().Text.Trim().ToUpper();
			string[] words = this.GetSearchTextBox().Text.Trim().ToUpper().Split(new char[]
						{
							' '
						});
			// The sort column and direction are captured before the rows are cleared and
			// re-applied after refilling; with no sort order the direction stays Ascending.
			DataGridViewColumn sortedColumn = this.GetBranchGrid().SortedColumn;
			ListSortDirection direction = ListSortDirection.Ascending;

			if (this.GetBranchGrid().SortOrder == System.Windows.Forms.SortOrder.Ascending)
			{
				ascending = true;
				direction = System.ComponentModel.ListSortDirection.Ascending;
			}
			else
			{
				if (this.GetBranchGrid().SortOrder == System.Windows.Forms.SortOrder.Descending)
				{
					ascending = false;
					direction = System.ComponentModel.ListSortDirection.Descending;
				}
			}
			this.GetBranchGrid().Rows.Clear();

			sortKey = sortedColumn.Name.Substring(7);
			if (!ascending)
			{
				sortKey = sortKey + StringTable.DescendingSuffix();
			}

			int lastRow = this.branchTable.Rows.Count - 1;
			for (int i = 0; i <= lastRow; i++)
			{
				bool matched = false;
				if (keyword.Length == 0)
				{
					matched = true;
				}
				else
				{
					// The length test comes first so Substring never runs past a shorter code.
					if (this.branchTable.Rows[i][1].ToString().Length >= keyword.Length && Microsoft.VisualBasic.CompilerServices.Operators.CompareString(this.branchTable.Rows[i][1].ToString().ToUpper().Substring(0, keyword.Length), keyword, false) == 0)
					{
						matched = true;
					}
					else
					{
						// Word matching keeps looping after a hit, but the row is still added only
						// once.
						int lastWord = words.Length - 1;
						for (int j = 0; j <= lastWord; j++)
						{
							if (this.branchTable.Rows[i][2].ToString().ToUpper().IndexOf(words[j]) >= 0)
							{
								matched = true;
							}
							else
							{
								if (this.branchTable.Rows[i][3].ToString().ToUpper().IndexOf(words[j]) >= 0)
								{
									matched = true;
								}
							}
						}
					}
				}
				if (matched)
				{
					this.GetBranchGrid().Rows.Add();
					this.GetBranchGrid().Rows[this.GetBranchGrid().Rows.Count - 1].Cells[StringTable.BranchCodeCellKey()].Value = this.branchTable.Rows[i][1].ToString();
					this.GetBranchGrid().Rows[this.GetBranchGrid().Rows.Count - 1].Cells[StringTable.BranchNameCellKey()].Value = this.branchTable.Rows[i][2].ToString();
					this.GetBranchGrid().Rows[this.GetBranchGrid().Rows.Count - 1].Cells[StringTable.BranchCNameCellKey()].Value = this.branchTable.Rows[i][3].ToString();
					noMatches = false;
				}
			}
			this.GetBranchGrid().Sort(sortedColumn, direction);
			// OK is disabled whenever the filter leaves no rows, so Enter cannot accept an empty
			// grid.
			this.GetOkButton().Enabled = !noMatches;
		}

		/// <summary>
		/// Runs on every keystroke, then puts focus back on the search box.
		/// </summary>
		private void SearchTextBox_TextChanged(object sender, EventArgs e)
		{
			this.FilterBranches();
			this.GetSearchTextBox().Focus();
		}
		#endregion
	}
}
