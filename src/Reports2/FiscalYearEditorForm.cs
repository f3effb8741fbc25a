using System;
using System.Data;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using App;
using App.Controls;
using Branches;
using Localization;
using Microsoft.VisualBasic.CompilerServices;

namespace Reports2
{
	/// <summary>
	/// Ends the fiscal year: lists the fiscal years of the open company (newest first) and adds a
	/// new one from the start date entered, which must be later than the newest start.
	/// </summary>
	public class FiscalYearEditorForm : OkCancelDialog
	{
		private ListBox _FiscalListBox;
		private DateTextBox _StartDateBox;

		public FiscalYearEditorForm()
		{
			Load += FiscalYearEditorForm_Load;
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			FiscalListBox = new ListBox();
			StartDateBox = new DateTextBox();
			SuspendLayout();
			FiscalListBox.Location = new Point(11, 11);
			FiscalListBox.Size = new Size(368, 124);
			FiscalListBox.TabStop = false;
			StartDateBox.Location = new Point(11, 141);
			StartDateBox.Size = new Size(120, 24);
			StartDateBox.MaxLength = 10;
			StartDateBox.TabIndex = 1;
			LayoutOkCancel(390, 216, 2, FiscalListBox, StartDateBox);
			ResumeLayout(false);
		}

		internal virtual ListBox FiscalListBox
		{
			get {
				return _FiscalListBox;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_FiscalListBox = value;
			}
		}

		internal virtual DateTextBox StartDateBox
		{
			get {
				return _StartDateBox;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_StartDateBox = value;
			}
		}

		private string latestStart = StringTable.GetText4();

		/// <summary>Reads the fiscal years of the open company, newest first.</summary>
		private void FiscalYearEditorForm_Load(object sender, EventArgs e)
		{
			SchemaNode query = new SchemaNode();
			query.Reset();
			query.Title = StartupChecks.DataSource;
			query.Description = StartupChecks.SessionToken;
			query.Note = StringTable.FiscalPeriodTable();
			query.Name = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.FiscalPeriodTable(), StringTable.FiscalStartColumn());
			query.Mapping = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.FiscalPeriodTable(), StringTable.FiscalStartColumn()) + StringTable.CachedString217() + StartupChecks.ActiveStore.DescendingKeyword();
			query.Destination = StringTable.FiscalPeriodAlias();
			DataTable periods = StartupChecks.ActiveStore.QueryTable(query);
			FiscalListBox.Items.Clear();
			foreach (DataRow row in periods.Rows) {
				FiscalListBox.Items.Add(DateHelper.FormatDateDefault(row[StringTable.FiscalStartColumn()].ToString()));
			}
			if (periods.Rows.Count > 0) {
				latestStart = periods.Rows[0][StringTable.FiscalStartColumn()].ToString();
			}
			StartDateBox.Focus();
		}

		/// <summary>
		/// Adds the new fiscal year. A start that is not later than the newest one is refused and
		/// the focus goes back to the date box.
		/// </summary>
		protected override void OkButton_Click(object sender, EventArgs e)
		{
			if (DateHelper.IsBlank(StartDateBox.IsoDate) || Operators.CompareString(StartDateBox.IsoDate, latestStart, false) <= 0) {
				StartDateBox.Focus();
				return;
			}
			DateTime createdAt = StartupChecks.ActiveStore.ReadTimestamp();
			DataTable fiscalList = StartupChecks.ActiveStore.BuildSchemaTable(DataTableLoader.BuildSchema(StringTable.FiscalListSchemaName()));
			fiscalList.Rows.Add();
			fiscalList.Rows[0][StringTable.FiscalStartColumn()] = StartDateBox.IsoDate;
			fiscalList.Rows[0][StringTable.CreatedDateColumn()] = createdAt;
			fiscalList.Rows[0][StringTable.CreatedTokenColumn()] = AppConfig.AuthToken;
			fiscalList.Rows[0][StringTable.CreatedByColumn()] = Utilities.CreateToken();
			StartupChecks.ActiveStore.BeginBatch();
			StartupChecks.ActiveStore.InsertRows(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.FiscalListTableName(), fiscalList);
			StartupChecks.ActiveStore.RunBatch(StartupChecks.DataSource);
			DialogResult = DialogResult.OK;
		}
	}
}
