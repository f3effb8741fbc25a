/*
 * Shows a dialog that searches vouchers while the user types and returns the voucher number the
 * user picks. Each search change (load, text edit, header click, "more" click) builds a query with
 * BuildQuery and queues it through StartSearch. StartSearch appends to three parallel lists:
 * pendingQueries, queryResults and displayTables. A BackgroundWorker started in the Load handler
 * keeps running the newest queued query off the UI thread and reports its list index. The UI
 * thread then displays that result only if it is still the newest search. Confirming by OK or
 * double-click cancels the worker and stores the chosen number for SelectedVoucherNo.
 */
using App;
using App.Controls;
using Branches;
using Localization;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace Reports2
{
	/// <summary>
	/// Modal search dialog; its controls are reached only through the getter methods, and the Set
	/// methods also wire up the event handlers.
	/// </summary>
	[DesignerGenerated]
	public class VoucherSearchForm : ScaledForm
	{
		[DebuggerNonUserCode]
		protected override void Dispose(bool disposing)
		{
			// base.Dispose runs in the finally block, so the form still releases its own resources
			// if disposing the components container throws.
			try
			{
				bool flag = disposing && this.components != null;
				if (flag)
				{
					this.components.Dispose();
				}
			}
			finally
			{
				base.Dispose(disposing);
			}
		}

		/// <summary>
		/// Creates every control through its Set method, so each control's event handlers are
		/// attached before any property is set. It sets layout and styles, then makes OK the
		/// Enter-key button and Cancel the Escape-key button. The grid's BeginInit/EndInit bracket
		/// the column setup.
		/// </summary>
		[DebuggerStepThrough]
		private void InitializeComponent()
		{
			DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
			this.SetOkButton(new ScalingButton());
			this.SetCancelButton(new ScalingButton());
			this.SetVoucherGrid(new ExtendedDataGrid());
			this.SetVoucherNoColumn(new StyledTextColumn2());
			this.SetTranDateColumn(new StyledTextColumn());
			this.SetSearchBox(new OverwriteTextBox());
			this.SetSearchLabel(new ScaledLabel());
			this.SetMultiWordBLabel(new ScaledLabel());
			this.SetWildcardBLabel(new ScaledLabel());
			this.SetMultiWordALabel(new ScaledLabel());
			this.SetWildcardALabel(new ScaledLabel());
			this.SetMoreDataButton(new ScalingButton());
			this.SetWorker(new BackgroundWorker());
			((ISupportInitialize)this.VoucherGrid()).BeginInit();
			base.SuspendLayout();
			this.OkButton().Armed = false;
			this.OkButton().ScalingEnabled = true;
			this.OkButton().Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 136);
			this.OkButton().HeightOffset = 0;
			this.OkButton().Location = new Point(152, 319);
			this.OkButton().Margin = new Padding(2, 28, 2, 2);
			this.OkButton().Name = StringTable.So();
			this.OkButton().LeftOffset = 0;
			this.OkButton().WidthOffset = 0;
			this.OkButton().Size = new Size(96, 24);
			this.OkButton().TabIndex = 6;
			this.OkButton().Text = StringTable.kL();
			this.OkButton().ToolTipText = StringTable.GetText4();
			this.OkButton().UseVisualStyleBackColor = true;
			this.CancelButtonControl().Armed = true;
			this.CancelButtonControl().ScalingEnabled = true;
			this.CancelButtonControl().DialogResult = DialogResult.Cancel;
			this.CancelButtonControl().Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 136);
			this.CancelButtonControl().HeightOffset = 0;
			this.CancelButtonControl().Location = new Point(252, 319);
			this.CancelButtonControl().Margin = new Padding(2, 28, 2, 2);
			this.CancelButtonControl().Name = StringTable.SP();
			this.CancelButtonControl().LeftOffset = 0;
			this.CancelButtonControl().WidthOffset = 0;
			this.CancelButtonControl().Size = new Size(96, 24);
			this.CancelButtonControl().TabIndex = 7;
			this.CancelButtonControl().Text = StringTable.kl();
			this.CancelButtonControl().ToolTipText = StringTable.GetText4();
			this.CancelButtonControl().UseVisualStyleBackColor = true;
			this.VoucherGrid().SetStylingEnabled(true);
			this.VoucherGrid().AllowUserToAddRows = false;
			this.VoucherGrid().AllowUserToDeleteRows = false;
			this.VoucherGrid().AllowUserToResizeRows = false;
			this.VoucherGrid().ColumnHeadersHeight = 25;
			this.VoucherGrid().ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.VoucherGrid().Columns.AddRange(new DataGridViewColumn[]
			{
				this.VoucherNoColumn(),
				this.TranDateColumn()
			});
			this.VoucherGrid().EditMode = DataGridViewEditMode.EditOnEnter;
			this.VoucherGrid().Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.VoucherGrid().SetStyleMode(0);
			this.VoucherGrid().Location = new Point(11, 48);
			this.VoucherGrid().Margin = new Padding(2);
			this.VoucherGrid().MultiSelect = false;
			this.VoucherGrid().Name = StringTable.va();
			this.VoucherGrid().ReadOnly = true;
			this.VoucherGrid().RowHeadersWidth = 30;
			this.VoucherGrid().RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.VoucherGrid().RowTemplate.Height = 27;
			this.VoucherGrid().SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			this.VoucherGrid().SetLeftOffset(0);
			this.VoucherGrid().SetWidthOffset(0);
			this.VoucherGrid().Size = new Size(337, 189);
			this.VoucherGrid().TabIndex = 8;
			this.VoucherNoColumn().CellAlignment = DataGridViewContentAlignment.MiddleLeft;
			this.VoucherNoColumn().UseSystemColors = true;
			this.VoucherNoColumn().AllowEditing = true;
			this.VoucherNoColumn().NormalBackColor = Color.FromArgb(255, 255, 255);
			this.VoucherNoColumn().HighlightBackColor = Color.FromArgb(255, 255, 208);
			this.VoucherNoColumn().InputCasing = CharacterCasing.Upper;
			dataGridViewCellStyle.BackColor = Color.FromArgb(255, 255, 255);
			dataGridViewCellStyle.ForeColor = SystemColors.WindowText;
			this.VoucherNoColumn().DefaultCellStyle = dataGridViewCellStyle;
			this.VoucherNoColumn().FormatName = StringTable.CachedString320();
			this.VoucherNoColumn().NormalForeColor = SystemColors.WindowText;
			this.VoucherNoColumn().HighlightForeColor = SystemColors.WindowText;
			this.VoucherNoColumn().HeaderText = StringTable.vB();
			this.VoucherNoColumn().IsReadOnly = false;
			this.VoucherNoColumn().Name = StringTable.vb();
			this.VoucherNoColumn().ReadOnly = true;
			this.VoucherNoColumn().MaxInputLength = 0;
			this.VoucherNoColumn().SortMode = DataGridViewColumnSortMode.NotSortable;
			this.VoucherNoColumn().Width = 140;
			this.TranDateColumn().ShowHint = false;
			this.TranDateColumn().Alignment = DataGridViewContentAlignment.MiddleLeft;
			this.TranDateColumn().UseDefaultColors = true;
			this.TranDateColumn().IsHighlighted = true;
			this.TranDateColumn().ActiveBackColor = Color.FromArgb(255, 255, 255);
			this.TranDateColumn().InactiveBackColor = Color.FromArgb(255, 255, 208);
			dataGridViewCellStyle2.BackColor = Color.FromArgb(255, 255, 255);
			dataGridViewCellStyle2.ForeColor = SystemColors.WindowText;
			this.TranDateColumn().DefaultCellStyle = dataGridViewCellStyle2;
			this.TranDateColumn().DefaultText = StringTable.CachedString320();
			this.TranDateColumn().ActiveForeColor = SystemColors.WindowText;
			this.TranDateColumn().InactiveForeColor = SystemColors.WindowText;
			this.TranDateColumn().HeaderText = StringTable.vC();
			this.TranDateColumn().CanCopy = false;
			this.TranDateColumn().Name = StringTable.vc();
			this.TranDateColumn().ReadOnly = true;
			this.TranDateColumn().MaxLength = 0;
			this.TranDateColumn().SortMode = DataGridViewColumnSortMode.NotSortable;
			this.TranDateColumn().Width = 145;
			this.SearchBox().SetEditable(true);
			this.SearchBox().BackColor = SystemColors.Window;
			this.SearchBox().SetDefaultBackColor(SystemColors.Window);
			this.SearchBox().SetReadOnlyBackColor(Color.FromArgb(255, 255, 208));
			this.SearchBox().CharacterCasing = CharacterCasing.Upper;
			this.SearchBox().Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.SearchBox().ForeColor = SystemColors.WindowText;
			this.SearchBox().SetDefaultForeColor(SystemColors.WindowText);
			this.SearchBox().SetReadOnlyForeColor(SystemColors.WindowText);
			this.SearchBox().SetChangedSinceEnter(false);
			this.SearchBox().SetCursorPosition(0);
			this.SearchBox().Location = new Point(145, 11);
			this.SearchBox().Margin = new Padding(2);
			this.SearchBox().MaxLength = 12;
			this.SearchBox().Name = StringTable.ST();
			this.SearchBox().SetLastSelectionStart(0);
			this.SearchBox().SetLastSelectionLength(0);
			this.SearchBox().Size = new Size(150, 22);
			this.SearchBox().TabIndex = 38;
			this.SearchBox().SetStoredTag(StringTable.GetText4());
			this.SearchBox().WordWrap = false;
			this.SearchLabel().SetAppendTitleSuffix(true);
			this.SearchLabel().Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.SearchLabel().Location = new Point(11, 14);
			this.SearchLabel().Margin = new Padding(2);
			this.SearchLabel().Name = StringTable.St();
			this.SearchLabel().SetLeftOffset(0);
			this.SearchLabel().SetWidthOffset(0);
			this.SearchLabel().Size = new Size(130, 22);
			this.SearchLabel().TabIndex = 37;
			this.SearchLabel().Text = StringTable.SU();
			this.SearchLabel().SetHintText(StringTable.GetText4());
			this.MultiWordBLabel().SetAppendTitleSuffix(true);
			this.MultiWordBLabel().Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.MultiWordBLabel().Location = new Point(43, 267);
			this.MultiWordBLabel().Margin = new Padding(2);
			this.MultiWordBLabel().Name = StringTable.Su();
			this.MultiWordBLabel().SetLeftOffset(0);
			this.MultiWordBLabel().SetWidthOffset(0);
			this.MultiWordBLabel().Size = new Size(305, 22);
			this.MultiWordBLabel().TabIndex = 64;
			this.MultiWordBLabel().Text = StringTable.SV();
			this.MultiWordBLabel().SetHintText(StringTable.GetText4());
			this.WildcardBLabel().SetAppendTitleSuffix(true);
			this.WildcardBLabel().Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.WildcardBLabel().Location = new Point(43, 245);
			this.WildcardBLabel().Margin = new Padding(2);
			this.WildcardBLabel().Name = StringTable.Sv();
			this.WildcardBLabel().SetLeftOffset(0);
			this.WildcardBLabel().SetWidthOffset(0);
			this.WildcardBLabel().Size = new Size(305, 22);
			this.WildcardBLabel().TabIndex = 63;
			this.WildcardBLabel().Text = StringTable.SW();
			this.WildcardBLabel().SetHintText(StringTable.GetText4());
			this.MultiWordALabel().SetAppendTitleSuffix(false);
			this.MultiWordALabel().Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.MultiWordALabel().Location = new Point(11, 267);
			this.MultiWordALabel().Margin = new Padding(2);
			this.MultiWordALabel().Name = StringTable.Sw();
			this.MultiWordALabel().SetLeftOffset(0);
			this.MultiWordALabel().SetWidthOffset(0);
			this.MultiWordALabel().Size = new Size(32, 22);
			this.MultiWordALabel().TabIndex = 62;
			this.MultiWordALabel().Text = StringTable.SX();
			this.MultiWordALabel().SetHintText(StringTable.GetText4());
			this.WildcardALabel().SetAppendTitleSuffix(false);
			this.WildcardALabel().Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.WildcardALabel().Location = new Point(11, 245);
			this.WildcardALabel().Margin = new Padding(2);
			this.WildcardALabel().Name = StringTable.Sx();
			this.WildcardALabel().SetLeftOffset(0);
			this.WildcardALabel().SetWidthOffset(0);
			this.WildcardALabel().Size = new Size(32, 22);
			this.WildcardALabel().TabIndex = 61;
			this.WildcardALabel().Text = StringTable.SY();
			this.WildcardALabel().SetHintText(StringTable.GetText4());
			this.MoreDataButton().Armed = true;
			this.MoreDataButton().ScalingEnabled = true;
			this.MoreDataButton().Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 136);
			this.MoreDataButton().HeightOffset = 0;
			this.MoreDataButton().Location = new Point(52, 319);
			this.MoreDataButton().Margin = new Padding(2, 28, 2, 2);
			this.MoreDataButton().Name = StringTable.Sy();
			this.MoreDataButton().LeftOffset = 0;
			this.MoreDataButton().WidthOffset = 0;
			this.MoreDataButton().Size = new Size(96, 24);
			this.MoreDataButton().TabIndex = 65;
			this.MoreDataButton().Text = StringTable.SZ();
			this.MoreDataButton().ToolTipText = StringTable.GetText4();
			this.MoreDataButton().UseVisualStyleBackColor = true;
			this.Worker().WorkerReportsProgress = true;
			this.Worker().WorkerSupportsCancellation = true;
			this.AcceptButton = this.OkButton();
			this.AutoScaleMode = AutoScaleMode.None;
			base.CancelButton = this.CancelButtonControl();
			this.ClientSize = new Size(359, 354);
			base.SetClientHeight(354);
			base.SetClientWidth(359);
			base.ControlBox = false;
			base.Controls.Add(this.MoreDataButton());
			base.Controls.Add(this.MultiWordBLabel());
			base.Controls.Add(this.WildcardBLabel());
			base.Controls.Add(this.MultiWordALabel());
			base.Controls.Add(this.WildcardALabel());
			base.Controls.Add(this.SearchBox());
			base.Controls.Add(this.SearchLabel());
			base.Controls.Add(this.VoucherGrid());
			base.Controls.Add(this.CancelButtonControl());
			base.Controls.Add(this.OkButton());
			base.Name = StringTable.aXt();
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = StringTable.vf();
			((ISupportInitialize)this.VoucherGrid()).EndInit();
			base.ResumeLayout(false);
		}

		internal virtual ScalingButton OkButton()
		{
			return this.buttonOk;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetOkButton(ScalingButton value)
		{
			// Detaches the handler from any previous button before attaching it to the new one, so
			// each button has exactly one Click subscription even if the button is replaced.
			EventHandler value2 = new EventHandler(this.OkButton_Click);
			bool flag = this.buttonOk != null;
			if (flag)
			{
				this.buttonOk.Click -= value2;
			}
			this.buttonOk = value;
			bool flag2 = this.buttonOk != null;
			if (flag2)
			{
				this.buttonOk.Click += value2;
			}
		}

		internal virtual ScalingButton CancelButtonControl()
		{
			return this.buttonCancel;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetCancelButton(ScalingButton value)
		{
			EventHandler value2 = new EventHandler(this.CancelButton_Click);
			bool flag = this.buttonCancel != null;
			if (flag)
			{
				this.buttonCancel.Click -= value2;
			}
			this.buttonCancel = value;
			bool flag2 = this.buttonCancel != null;
			if (flag2)
			{
				this.buttonCancel.Click += value2;
			}
		}

		internal virtual ExtendedDataGrid VoucherGrid()
		{
			return this.voucherGrid;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetVoucherGrid(ExtendedDataGrid value)
		{
			// Both grid handlers are moved together from the old grid to the new one, so a
			// replaced grid never keeps header-sort or double-click subscriptions.
			DataGridViewCellMouseEventHandler value2 = new DataGridViewCellMouseEventHandler(this.VoucherGrid_ColumnHeaderMouseClick);
			DataGridViewCellMouseEventHandler value3 = new DataGridViewCellMouseEventHandler(this.VoucherGrid_CellMouseDoubleClick);
			bool flag = this.voucherGrid != null;
			if (flag)
			{
				this.voucherGrid.ColumnHeaderMouseClick -= value2;
				this.voucherGrid.CellMouseDoubleClick -= value3;
			}
			this.voucherGrid = value;
			bool flag2 = this.voucherGrid != null;
			if (flag2)
			{
				this.voucherGrid.ColumnHeaderMouseClick += value2;
				this.voucherGrid.CellMouseDoubleClick += value3;
			}
		}

		internal virtual OverwriteTextBox SearchBox()
		{
			return this.searchBox;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetSearchBox(OverwriteTextBox value)
		{
			// Every text change triggers SearchBox_TextChanged and therefore a new queued query.
			EventHandler value2 = new EventHandler(this.SearchBox_TextChanged);
			bool flag = this.searchBox != null;
			if (flag)
			{
				this.searchBox.TextChanged -= value2;
			}
			this.searchBox = value;
			bool flag2 = this.searchBox != null;
			if (flag2)
			{
				this.searchBox.TextChanged += value2;
			}
		}

		internal virtual ScaledLabel SearchLabel()
		{
			return this.searchLabel;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetSearchLabel(ScaledLabel value)
		{
			this.searchLabel = value;
		}

		internal virtual StyledTextColumn2 VoucherNoColumn()
		{
			return this.voucherNoColumn;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetVoucherNoColumn(StyledTextColumn2 value)
		{
			this.voucherNoColumn = value;
		}

		internal virtual StyledTextColumn TranDateColumn()
		{
			return this.tranDateColumn;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetTranDateColumn(StyledTextColumn value)
		{
			this.tranDateColumn = value;
		}

		internal virtual ScaledLabel MultiWordBLabel()
		{
			return this.multiWordBLabel;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetMultiWordBLabel(ScaledLabel value)
		{
			this.multiWordBLabel = value;
		}

		internal virtual ScaledLabel WildcardBLabel()
		{
			return this.wildcardBLabel;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetWildcardBLabel(ScaledLabel value)
		{
			this.wildcardBLabel = value;
		}

		internal virtual ScaledLabel MultiWordALabel()
		{
			return this.multiWordALabel;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetMultiWordALabel(ScaledLabel value)
		{
			this.multiWordALabel = value;
		}

		internal virtual ScaledLabel WildcardALabel()
		{
			return this.wildcardALabel;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetWildcardALabel(ScaledLabel value)
		{
			this.wildcardALabel = value;
		}

		internal virtual ScalingButton MoreDataButton()
		{
			return this.moreDataButton;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetMoreDataButton(ScalingButton value)
		{
			EventHandler value2 = new EventHandler(this.MoreDataButton_Click);
			bool flag = this.moreDataButton != null;
			if (flag)
			{
				this.moreDataButton.Click -= value2;
			}
			this.moreDataButton = value;
			bool flag2 = this.moreDataButton != null;
			if (flag2)
			{
				this.moreDataButton.Click += value2;
			}
		}

		internal virtual BackgroundWorker Worker()
		{
			return this.worker;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetWorker(BackgroundWorker value)
		{
			// DoWork runs on a pool thread and ProgressChanged on the UI thread; both move with
			// the worker, so only one worker ever runs the queue.
			DoWorkEventHandler value2 = new DoWorkEventHandler(this.Worker_DoWork);
			ProgressChangedEventHandler value3 = new ProgressChangedEventHandler(this.Worker_ProgressChanged);
			bool flag = this.worker != null;
			if (flag)
			{
				this.worker.DoWork -= value2;
				this.worker.ProgressChanged -= value3;
			}
			this.worker = value;
			bool flag2 = this.worker != null;
			if (flag2)
			{
				this.worker.DoWork += value2;
				this.worker.ProgressChanged += value3;
			}
		}

		public VoucherSearchForm(string primaryFilter, string secondaryFilter)
		{
			// Fields are set before InitializeComponent, because the setters it calls attach
			// handlers that later read these lists. The first search starts in the Load handler,
			// not here.
			this.Load += this.VoucherSearchForm_Load;
			this.selectedVoucherNo = StringTable.GetText4();
			this.pendingQueries = new List<SchemaNode>();
			this.queryResults = new List<DataTable>();
			this.displayTables = new List<DataTable>();
			// Rows shown per search; SearchBox_TextChanged resets it to 100 and
			// MoreDataButton_Click doubles it.
			this.rowLimit = 100;
			this.searchEnabled = true;
			this.sortColumn = 0;
			// Initial order is column 0 descending, which matches the marker placed on that header
			// in the Load handler.
			this.sortAscending = false;
			this.InitializeComponent();
			// The filters are only read later by BuildQuery, so storing them after
			// InitializeComponent is enough.
			this.secondaryFilter = secondaryFilter;
			this.primaryFilter = primaryFilter;
		}

		private void Worker_DoWork(object sender, DoWorkEventArgs e)
		{
			BackgroundWorker backgroundWorker = (BackgroundWorker)sender;
			// Polls until CancelAsync is called; each pass looks only at the newest queued query,
			// so older entries still in the list are never run.
			while (!backgroundWorker.CancellationPending)
			{
				bool flag2 = this.pendingQueries.Count != 0;
				if (flag2)
				{
					int num;
					SchemaNode query;
					lock (this.pendingQueries)
					{
						// The index and query are read under the lock because StartSearch appends
						// from the UI thread. The query itself runs outside the lock, so typing is
						// not blocked by a slow query.
						num = this.pendingQueries.Count - 1;
						query = this.pendingQueries[num];
					}
					// A null entry means this slot has already been run, so nothing happens until
					// StartSearch adds a newer one.
					bool flag3 = query != null;
					if (flag3)
					{
						DataTable table = null;
						try
						{
							table = StartupChecks.DataAccess.QueryTable(query);
						}
						catch (Exception)
						{
							// A failed query stores null and reports nothing, so the grid keeps
							// its previous contents.
							table = null;
						}
						lock (this.pendingQueries)
						{
							// num may no longer be the last index if the user queued another
							// search meanwhile; the result still goes into its own slot and
							// ProgressChanged discards it.
							this.queryResults[num] = table;
							this.pendingQueries[num] = null;
						}
						if (table != null)
						{
							// The list index travels in the ProgressPercentage field, so it is not
							// a percentage. Example: the third search reports 2.
							backgroundWorker.ReportProgress(num);
						}
					}
				}
			}
		}

		private void Worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			int progressPercentage = e.ProgressPercentage;
			bool flag = ((BackgroundWorker)sender).CancellationPending;
			if (!flag)
			{
				// Shows only the newest search. If searches 0 to 4 exist and index 3 reports, it
				// is ignored, because search 4 will report later.
				bool flag2 = progressPercentage != this.pendingQueries.Count - 1;
				if (!flag2)
				{
					this.ShowResults(progressPercentage);
				}
			}
		}

		private void CancelButton_Click(object sender, EventArgs e)
		{
			// CancelAsync only sets CancellationPending; the worker loop and ProgressChanged check
			// it, so no late results reach the grid after the dialog closes.
			this.Worker().CancelAsync();
			base.DialogResult = DialogResult.Cancel;
		}

		private void MoreDataButton_Click(object sender, EventArgs e)
		{
			// Starting from 100, the limit doubles to 200, 400 and so on up to 1677721600. After
			// that it is above 1073741824, so further clicks do nothing and the checked doubling,
			// plus the +1 in BuildQuery, stays within int range.
			bool flag = this.rowLimit > 1073741824;
			if (!flag)
			{
				this.rowLimit = checked(this.rowLimit * 2);
				this.StartSearch();
			}
		}

		private void OkButton_Click(object sender, EventArgs e)
		{
			bool flag = this.VoucherGrid().Rows.Count == 0;
			if (!flag)
			{
				// Needs a current row; the worker is cancelled before the selection is read and
				// the dialog closes with OK.
				bool flag2 = this.VoucherGrid().CurrentCell.RowIndex < 0;
				if (!flag2)
				{
					this.Worker().CancelAsync();
					this.StoreSelection();
					base.DialogResult = DialogResult.OK;
				}
			}
		}

		/// <summary>
		/// Builds the table bound to the grid, with two string columns whose names are their
		/// captions in lower case. Empty values default to the same text used elsewhere for the
		/// initial selection.
		/// </summary>
		private DataTable CreateResultTable()
		{
			DataTable dataTable = new DataTable();
			DataColumn dataColumn = new DataColumn();
			dataColumn.Caption = StringTable.Ls();
			dataColumn.ColumnName = dataColumn.Caption.ToLower();
			dataColumn.DataType = typeof(string);
			dataColumn.DefaultValue = StringTable.GetText4();
			dataTable.Columns.Add(dataColumn);
			dataColumn = new DataColumn();
			dataColumn.Caption = StringTable.vg();
			dataColumn.ColumnName = dataColumn.Caption.ToLower();
			dataColumn.DataType = typeof(string);
			dataColumn.DefaultValue = StringTable.GetText4();
			dataTable.Columns.Add(dataColumn);
			dataTable.CaseSensitive = true;
			return dataTable;
		}

		private void VoucherGrid_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			int columnIndex = e.ColumnIndex;
			int num = columnIndex;
			// Clicking the header of the current sort column reverses its direction. Clicking the
			// other column switches to it in ascending order. Other column indexes leave the sort
			// alone but still re-run the search.
			if (num != 0)
			{
				if (num == 1)
				{
					bool flag = this.sortColumn == 1;
					if (flag)
					{
						this.sortAscending = !this.sortAscending;
					}
					else
					{
						this.sortColumn = 1;
						this.sortAscending = true;
					}
					this.VoucherGrid().AppendHeaderMarker(StringTable.vc(), this.sortAscending);
				}
			}
			else
			{
				bool flag2 = this.sortColumn == 0;
				if (flag2)
				{
					this.sortAscending = !this.sortAscending;
				}
				else
				{
					this.sortColumn = 0;
					this.sortAscending = true;
				}
				this.VoucherGrid().AppendHeaderMarker(StringTable.vb(), this.sortAscending);
			}
			// Sorting is done by the query rather than by the grid, whose columns are marked
			// NotSortable, so every header click queues a fresh search.
			this.StartSearch();
		}

		private void VoucherGrid_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			bool flag = this.VoucherGrid().Rows.Count == 0;
			if (!flag)
			{
				// Header double-clicks give a RowIndex of -1 and are ignored.
				bool flag2 = e.RowIndex < 0;
				if (!flag2)
				{
					this.Worker().CancelAsync();
					this.StoreSelection();
					base.DialogResult = DialogResult.OK;
				}
			}
		}

		private void VoucherSearchForm_Load(object sender, EventArgs e)
		{
			this.VoucherGrid().AppendHeaderMarker(StringTable.vb(), false);
			// Columns were created in the designer, so auto-generation is off and each one is
			// bound by DataPropertyName to a column of the table from CreateResultTable.
			this.VoucherGrid().AutoGenerateColumns = false;
			this.VoucherGrid().Columns[0].DataPropertyName = StringTable.Ls();
			this.VoucherGrid().Columns[1].DataPropertyName = StringTable.aXU();
			bool flag = Operators.CompareString(AppConfig.LastFileName, StringTable.CachedString320(), false) != 0;
			if (flag)
			{
				// Moves these two labels up by a scaled 3 pixels, but only when
				// AppConfig.LastFileName differs from the compared string.
				this.WildcardALabel().Top = checked(this.WildcardALabel().Top - ScaleHelper.ScaleEdge(3, ScaleHelper.ScaleMode.Linear));
				this.MultiWordALabel().Top = checked(this.MultiWordALabel().Top - ScaleHelper.ScaleEdge(3, ScaleHelper.ScaleMode.Linear));
			}
			// The worker must be running before StartSearch queues the first query, or that query
			// would never be run.
			this.Worker().RunWorkerAsync();
			this.StartSearch();
		}

		private SchemaNode BuildQuery()
		{
			SchemaNode result = new SchemaNode();
			string text = StringTable.GetText4();
			bool flag = false;
			string text2 = StringTable.GetText4();
			result.Reset();
			result.Title = StartupChecks.DataSource;
			result.Description = StartupChecks.SessionToken;
			result.Note = StringTable.CachedString869();
			result.Label = StringTable.CachedString846();
			string names = StartupChecks.DataAccess.TableColumn(StringTable.CachedString846(), StringTable.CachedString848());
			names = string.Concat(names, StringTable.GetText37(), StartupChecks.DataAccess.TableColumn(StringTable.CachedString846(), StringTable.CachedString856()));
			result.Name = names;
			// The filter always requires the two columns that match primaryFilter and
			// secondaryFilter, both passed through EscapeValue and joined with the data-access
			// and-keyword.
			text = string.Concat(StartupChecks.DataAccess.TableColumn(StringTable.CachedString846(), StringTable.CachedString847()), StringTable.CachedString215(), StartupChecks.DataAccess.EscapeValue(this.primaryFilter), StringTable.CachedString216());
			text = string.Concat(text, StringTable.CachedString217(), StartupChecks.DataAccess.AndKeyword());
			text = string.Concat(new string[]
			{
				text,
				StringTable.CachedString217(),
				StartupChecks.DataAccess.TableColumn(StringTable.CachedString846(), StringTable.CachedString214()),
				StringTable.CachedString215(),
				StartupChecks.DataAccess.EscapeValue(this.secondaryFilter),
				StringTable.CachedString216()
			});
			if (this.SearchBox().Text.Trim().Length != 0)
			{
				// Comma-separated terms each become one like-condition on the voucher-number
				// column, joined with the or-keyword. Blank terms are skipped, so "A1,,B2" yields
				// two conditions. The whole group is appended with the and-keyword inside the
				// LoadString443/LoadString444 pair.
				string[] array = this.SearchBox().Text.Trim().Split(new char[]
				{
					','
				});
				int num = array.Length - 1;
				for (int i = 0; i <= num; i++)
				{
					if (array[i].Trim().Length != 0)
					{
						if (flag)
						{
							text2 = string.Concat(text2, StringTable.CachedString217(), StartupChecks.DataAccess.OrKeyword());
						}
						text2 = string.Concat(new string[]
						{
							text2,
							StringTable.CachedString217(),
							StartupChecks.DataAccess.TableColumn(StringTable.CachedString846(), StringTable.CachedString848()),
							StringTable.CachedString217(),
							StartupChecks.DataAccess.LikeKeyword(),
							StringTable.se(),
							StartupChecks.DataAccess.EscapeValue(string.Concat(StringTable.CachedString280(), array[i].Trim(), StringTable.CachedString280()), true).Replace(StringTable.CachedString280(), StartupChecks.DataAccess.Wildcard()),
							StringTable.CachedString216()
						});
						flag = true;
					}
				}
				if (flag)
				{
					text = string.Concat(text, StringTable.CachedString217(), StartupChecks.DataAccess.AndKeyword());
					text = string.Concat(text, StringTable.LoadString443());
					text = string.Concat(text, StringTable.CachedString217(), text2);
					text = string.Concat(text, StringTable.LoadString444());
				}
			}
			result.Alias = text;
			// Ordering uses the same column pair as the header click handler: column 0 orders by
			// the voucher-number column and column 1 by the other selected column. The descending
			// keyword is appended when sortAscending is false.
			bool flag2 = this.sortAscending;
			if (flag2)
			{
				switch (this.sortColumn)
				{
				case 0:
					result.Mapping = StartupChecks.DataAccess.TableColumn(StringTable.CachedString846(), StringTable.CachedString848());
					break;
				case 1:
					result.Mapping = StartupChecks.DataAccess.TableColumn(StringTable.CachedString846(), StringTable.CachedString856());
					break;
				}
			}
			else
			{
				switch (this.sortColumn)
				{
				case 0:
					result.Mapping = string.Concat(StartupChecks.DataAccess.TableColumn(StringTable.CachedString846(), StringTable.CachedString848()), StringTable.CachedString217(), StartupChecks.DataAccess.DescendingKeyword());
					break;
				case 1:
					result.Mapping = string.Concat(StartupChecks.DataAccess.TableColumn(StringTable.CachedString846(), StringTable.CachedString856()), StringTable.CachedString217(), StartupChecks.DataAccess.DescendingKeyword());
					break;
				}
			}
			result.Width = 0;
			checked
			{
				// Asks for one row more than is shown, so ShowResults can tell whether more exist.
				// With rowLimit 100, a result of 101 rows shows 100 and arms the more-data button.
				result.Precision = this.rowLimit + 1;
				result.Destination = StringTable.vi();
				return result;
			}
		}

		private void ShowResults(int value)
		{
			// Unbinds the grid before rebuilding the table, so the grid does not redraw against a
			// half-filled source.
			this.VoucherGrid().DataSource = null;
			this.displayTables[value] = this.CreateResultTable();
			// Copies at most rowLimit rows; an empty result gives -1 here and the loop body never
			// runs.
			int num = checked(Math.Min(this.queryResults[value].Rows.Count, this.rowLimit) - 1);
			for (int num2 = 0; num2 <= num; num2++)
			{
				DataRow dataRow = this.displayTables[value].NewRow();
				dataRow[StringTable.Ls()] = this.queryResults[value].Rows[num2][StringTable.CachedString848()].ToString();
				// The stored date value is converted to text and reformatted for display by
				// DateHelper.FormatDateDefault.
				dataRow[StringTable.vg()] = DateHelper.FormatDateDefault(this.queryResults[value].Rows[num2][StringTable.CachedString856()].ToString());
				this.displayTables[value].Rows.Add(dataRow);
			}
			this.VoucherGrid().DataSource = this.displayTables[value];
			if (this.queryResults[value].Rows.Count > this.rowLimit)
			{
				this.MoreDataButton().Armed = true;
			}
			else
			{
				this.MoreDataButton().Armed = false;
			}
			// OK is enabled only when the query returned at least one row.
			if (this.queryResults[value].Rows.Count != 0)
			{
				this.OkButton().Armed = true;
			}
			else
			{
				this.OkButton().Armed = false;
			}
		}

		/// <summary>
		/// Holds the initial text set in the constructor until OK or a double-click stores a
		/// selection.
		/// </summary>
		public string SelectedVoucherNo()
		{
			return this.selectedVoucherNo;
		}

		private void StartSearch()
		{
			// The lock keeps all three lists the same length, so index i means the same search in
			// each list when the worker reads them.
			lock (this.pendingQueries)
			{
				this.queryResults.Add(null);
				this.displayTables.Add(null);
				this.pendingQueries.Add(this.BuildQuery());
			}
			// Focus goes back to the search box, so the user can keep typing after clicking a
			// header or the more-data button.
			this.SearchBox().Focus();
		}

		private void SearchBox_TextChanged(object sender, EventArgs e)
		{
			// A new search text starts again at 100 rows, however often more data was requested
			// before.
			this.rowLimit = 100;
			this.StartSearch();
		}

		private void StoreSelection()
		{
			// Reads the voucher number from the current row's cell, using the column name given by
			// StringTable.vJ.
			this.selectedVoucherNo = this.VoucherGrid().CurrentRow.Cells[StringTable.vJ()].Value.ToString();
		}

		private IContainer components;

		[AccessedThroughProperty("Button_OK")]
		private ScalingButton buttonOk;

		[AccessedThroughProperty("Button_Cancel")]
		private ScalingButton buttonCancel;

		[AccessedThroughProperty("DataGridView_VoucherList")]
		private ExtendedDataGrid voucherGrid;

		[AccessedThroughProperty("TextBox_SearchKeyWord")]
		private OverwriteTextBox searchBox;

		[AccessedThroughProperty("Label_SearchKeyWord")]
		private ScaledLabel searchLabel;

		[AccessedThroughProperty("Column_VoucherNo")]
		private StyledTextColumn2 voucherNoColumn;

		[AccessedThroughProperty("Column_TranDate")]
		private StyledTextColumn tranDateColumn;

		[AccessedThroughProperty("Label_MultiWordB")]
		private ScaledLabel multiWordBLabel;

		[AccessedThroughProperty("Label_WildcardB")]
		private ScaledLabel wildcardBLabel;

		[AccessedThroughProperty("Label_MultiWordA")]
		private ScaledLabel multiWordALabel;

		[AccessedThroughProperty("Label_WildcardA")]
		private ScaledLabel wildcardALabel;

		[AccessedThroughProperty("Button_MoreData")]
		private ScalingButton moreDataButton;

		[AccessedThroughProperty("BackgroundWorker")]
		private BackgroundWorker worker;

		private string secondaryFilter;

		private string selectedVoucherNo;

		private string primaryFilter;

		/// <summary>
		/// Queued searches, with null marking one already run. The list also serves as the lock
		/// shared by the worker and StartSearch.
		/// </summary>
		private List<SchemaNode> pendingQueries;

		/// <summary>
		/// Raw results, one slot per queued search, at the same index as in pendingQueries.
		/// </summary>
		private List<DataTable> queryResults;

		/// <summary>
		/// Display tables built by ShowResults, one slot per queued search, at the same index as in
		/// pendingQueries.
		/// </summary>
		private List<DataTable> displayTables;

		private int rowLimit;

		private bool searchEnabled;

		/// <summary>
		/// 0 sorts by the first grid column and 1 by the second, as set by the header click
		/// handler.
		/// </summary>
		private int sortColumn;

		private bool sortAscending;
	}
}
