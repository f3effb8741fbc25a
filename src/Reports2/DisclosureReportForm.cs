/*
 * Runs a report tab page that collects filter choices, checks them and then produces an Excel
 * workbook, with an optional branch-selection mode. On Load it checks access, fills the
 * fiscal-date, sort, language, printer and (in branch mode) branch lists, then resets the
 * controls. Preview, edit and generate clicks all build a ReportRequest, refuse to continue in
 * branch mode when no branch is checked, and hand the request to BuildWorkbook, either through a
 * ProgressDialog or directly. The row helpers write one formula row through Excel interop or
 * through EPPlus, and AppendRowValues builds those formulas from a shared string table.
 * IncludeDetails, fixed in the constructor, decides whether branch controls, queries and checks
 * take part in every step.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using App;
using App.Controls;
using Branches;
using Localization;
using Microsoft.Office.Interop.Excel;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using OfficeOpenXml.Style;
using OfficeOpenXml;

namespace Reports2
{
	public partial class DisclosureReportForm : FileDropControl
	{
		/// <summary>
		/// Moves the Click subscription from the old preview button to the new one. Removing a
		/// freshly built delegate works because delegates for the same method and target compare
		/// equal, so the old button stops firing OnPreviewClick.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetButtonPreview(ScalingButton button)
		{
			EventHandler handler = new EventHandler(OnPreviewClick);
			ScalingButton current = buttonPreview;
			if (current != null)
				current.Click -= handler;
			buttonPreview = button;
			current = buttonPreview;
			if (current != null)
				current.Click += handler;
		}

		internal virtual ThemedNumericUpDown GetNumericDisclosureLevel() => disclosureLevelSpinner;

		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetNumericDisclosureLevel(ThemedNumericUpDown control)
		{
			disclosureLevelSpinner = control;
		}

		internal virtual ScaledLabel GetLabelDisclosureLevel() => disclosureLevelLabel;

		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetLabelDisclosureLevel(ScaledLabel label)
		{
			disclosureLevelLabel = label;
		}

		internal virtual StyledComboBox GetComboConfirmStatus() => comboConfirmStatus;

		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetComboConfirmStatus(StyledComboBox comboBox)
		{
			comboConfirmStatus = comboBox;
		}

		internal virtual ScaledLabel GetLabelConfirmStatus() => confirmStatusLabel;

		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetLabelConfirmStatus(ScaledLabel label)
		{
			confirmStatusLabel = label;
		}

		internal virtual StyledComboBox GetComboFromFiscalDate() => comboFromFiscalDate;

		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetComboFromFiscalDate(StyledComboBox comboBox)
		{
			comboFromFiscalDate = comboBox;
		}

		internal virtual ScaledLabel GetLabelFromFiscalDate() => fromFiscalDateLabel;

		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetLabelFromFiscalDate(ScaledLabel label)
		{
			fromFiscalDateLabel = label;
		}

		internal virtual BranchCheckListForm GetPanelBranchList() => branchListPanel;

		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetPanelBranchList(BranchCheckListForm panel)
		{
			branchListPanel = panel;
		}

		internal virtual ScaledLabel GetLabelBranchList() => branchListLabel;

		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void SetLabelBranchList(ScaledLabel label)
		{
			branchListLabel = label;
		}

		/// <summary>
		/// Load is wired before InitializeComponent, so LoadReportData runs once the form is shown.
		/// The tab page gets this form as its Session. Branch controls are only made visible when
		/// includeDetails is true.
		/// </summary>
		public DisclosureReportForm(CustomTabPage tabPage, bool includeDetails)
		{
			Load += LoadReportData;
			presenter = default;
			InitializeComponent();
			presenter = tabPage;
			IncludeDetails = includeDetails;
			presenter.Session = this;
			if (IncludeDetails)
			{
				GetLabelBranchList().Visible = true;
				GetPanelBranchList().Visible = true;
			}
		}

		private void OnPreviewClick(object sender, EventArgs e)
		{
			OpenDialog(ProgressDialog.TaskKind.None);
		}

		private void OnEditClick(object sender, EventArgs e)
		{
			OpenDialog(ProgressDialog.TaskKind.Idle);
		}

		/// <summary>
		/// The branch check runs before the dialog is built, so an empty selection in branch mode
		/// shows an error and opens nothing. The kind is copied into the request so BuildWorkbook
		/// can tell the runs apart. Only the Idle kind, from the edit button, passes the chosen
		/// printer name. Controls are reset after the modal dialog closes.
		/// </summary>
		private void OpenDialog(ProgressDialog.TaskKind kind)
		{
			ReportRequest request = BuildRequest();
			if (bool.Parse(IncludeDetails.ToString()) == true)
			{
				if (GetPanelBranchList().CountChecked() == 0)
				{
					string title = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.NoBranchSelectedKey(), StringTable.ErrorTitleText(), AppConfig.LastFileName);
					string message = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.NoBranchSelectedKey(), StringTable.NoBranchSelectedText(), AppConfig.LastFileName);
					MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
					return;
				}

			}

			request.Profile = kind;
			var dialog = new ProgressDialog(presenter.Title, kind, request);
			dialog.SetPredicate(new ProgressDialog.WorkerPredicate(BuildWorkbook));
			if (kind == ProgressDialog.TaskKind.Idle)
			{
				dialog.SetPrinterName(PrinterComboBox().Text);
			}

			dialog.ShowDialog();
			ResetControls();
		}

		/// <summary>
		/// In branch mode all branch checkboxes are cleared before the other controls are reset.
		/// </summary>
		private void OnResetClick(object sender, EventArgs e)
		{
			if (bool.Parse(IncludeDetails.ToString()) == true)
			{
				GetPanelBranchList().UncheckAll();
			}

			ResetControls();
		}

		/// <summary>
		/// Same branch check as OpenDialog. BuildWorkbook is then called directly on the UI thread
		/// with null for the two extra arguments, so no progress dialog is shown. The profile is
		/// forced to None.
		/// </summary>
		private void OnGenerateClick(object sender, EventArgs e)
		{
			ReportRequest request = BuildRequest();
			if (bool.Parse(IncludeDetails.ToString()) == true)
			{
				if (GetPanelBranchList().CountChecked() == 0)
				{
					string title = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.NoBranchSelectedKey(), StringTable.ErrorTitleText(), AppConfig.LastFileName);
					string message = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.NoBranchSelectedKey(), StringTable.NoBranchSelectedText(), AppConfig.LastFileName);
					MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
					return;
				}

			}

			request.Profile = ProgressDialog.TaskKind.None;
			BuildWorkbook(request, null, null);
			ResetControls();
		}

		/// <summary>
		/// Compares the two date strings with a binary text comparison (the false argument), so the
		/// check only matches calendar order when both strings share the same fixed-width layout.
		/// Setting e.Cancel keeps focus on the control until the range is fixed.
		/// </summary>
		private void ValidateDateRange(object sender, CancelEventArgs e)
		{
			if (Operators.CompareString(EndDateBox().IsoDate, StartDateBox().IsoDate, false) < 0)
			{
				string title = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.DateRangeKey(), StringTable.ErrorTitleText(), AppConfig.LastFileName);
				string message = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.DateRangeKey(), StringTable.DateRangeText(), AppConfig.LastFileName);
				MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
				e.Cancel = true;
			}

		}

		/// <summary>
		/// When the start date moves past the end date, the end date is pulled up to the start
		/// date, so editing the start never leaves an inverted range.
		/// </summary>
		private void OnFromDateChanged(object sender, EventArgs e)
		{
			if (Operators.CompareString(StartDateBox().IsoDate, EndDateBox().IsoDate, false) > 0)
			{
				EndDateBox().CompactDate = StartDateBox().IsoDate;
			}

		}

		/// <summary>
		/// Writes one report row through Excel interop. The formulas row at index is laid out as
		/// follows: slot 0 goes to the leading column, slots 1..request.Count go to columns 4
		/// onward, and slot 121 goes to the total column. For example, with request.Count = 3,
		/// slots 1, 2 and 3 land in CellReference(row, 4), (row, 5) and (row, 6). The top border is
		/// applied first and the bottom border last, around the whole row range.
		/// </summary>
		private void WriteWorksheetRow(global::Microsoft.Office.Interop.Excel.Application excel, global::Microsoft.Office.Interop.Excel.Worksheet sheet, ref ReportRequest request, ref string[,] formulas, int index, int row, XlLineStyle topStyle, XlLineStyle bottomStyle)
		{
			RangeHelper.ApplyBorders(excel, sheet, StringTable.CachedString306() + Conversions.ToString(row) + StringTable.RowRangeSuffix() + Conversions.ToString(row), topStyle, true, false, false, false, false, false);
			sheet.Range[StringTable.CachedString306() + Conversions.ToString(row), Type.Missing].Formula = StringTable.FormulaPrefix() + formulas[index, 0];
			// The checked arithmetic throws rather than wraps. With request.Count = 0, lastColumn
			// is -1 and the loop writes no data columns.
			int lastColumn = checked(request.Count - 1);
			for (int column = 0; column <= lastColumn; column = checked(column + 1))
			{
				sheet.Range[RangeHelper.CellReference(row, column + 4), Type.Missing].Formula = StringTable.FormulaPrefix() + formulas[index, column + 1];
			}

			sheet.Range[StringTable.TotalColumnPrefix() + Conversions.ToString(row), Type.Missing].Formula = StringTable.FormulaPrefix() + formulas[index, 121];
			RangeHelper.ApplyBorders(excel, sheet, StringTable.CachedString306() + Conversions.ToString(row) + StringTable.RowRangeSuffix() + Conversions.ToString(row), bottomStyle, false, true, false, false, false, false);
			// A double bottom line gets a taller row. Interop sets the height through the
			// selection, so this step changes the active selection in the workbook.
			if (bottomStyle == XlLineStyle.xlDouble)
			{
				string rowRange = Conversions.ToString(row) + StringTable.CachedString237() + Conversions.ToString(row);
				((Range)sheet.Rows[rowRange, Type.Missing]).Select();
				((Range)excel.Selection).RowHeight = 24.3D;
			}

		}

		/// <summary>
		/// Does the same job as WriteWorksheetRow through EPPlus, with the same slot-to-column
		/// layout, and sets the height directly on the row instead of through a selection.
		/// </summary>
		private void WriteSheetRow(ExcelWorksheet sheet, ref ReportRequest request, ref string[,] formulas, int index, int row, ExcelBorderStyle topStyle, ExcelBorderStyle bottomStyle)
		{
			ExcelCells.ApplyBorders(sheet, StringTable.CachedString306() + Conversions.ToString(row) + StringTable.RowRangeSuffix() + Conversions.ToString(row), topStyle, true, false, false, false, false, false);
			sheet.Cells[StringTable.CachedString306() + Conversions.ToString(row)].Formula = StringTable.FormulaPrefix() + formulas[index, 0];
			int lastColumn = checked(request.Count - 1);
			for (int column = 0; column <= lastColumn; column = checked(column + 1))
			{
				sheet.Cells[RangeHelper.CellReference(row, column + 4)].Formula = StringTable.FormulaPrefix() + formulas[index, column + 1];
			}

			sheet.Cells[StringTable.TotalColumnPrefix() + Conversions.ToString(row)].Formula = StringTable.FormulaPrefix() + formulas[index, 121];
			ExcelCells.ApplyBorders(sheet, StringTable.CachedString306() + Conversions.ToString(row) + StringTable.RowRangeSuffix() + Conversions.ToString(row), bottomStyle, false, true, false, false, false, false);
			// The interop line-style value is cast to ExcelBorderStyle by its number, and the row
			// height is raised only when bottomStyle has that same numeric value.
			if (bottomStyle == (ExcelBorderStyle)XlLineStyle.xlDouble)
			{
				sheet.Row(row).Height = 24.3D;
			}

		}

		/// <summary>
		/// Grows the formulas for one row index rather than overwriting them. Each call appends
		/// separator, sheetPrefix and the matching cell reference to slot 0, to slots
		/// 1..request.Count and to slot 121. For example, two calls with prefixes P1 and P2 on an
		/// empty slot leave separator+P1+ref+separator+P2+ref, the same cell on two sheets. The
		/// slot layout must match what WriteWorksheetRow and WriteSheetRow read back.
		/// </summary>
		private void AppendRowValues(ref ReportRequest request, string separator, string sheetPrefix, ref string[,] formulas, int index, int row)
		{
			formulas[index, 0] = formulas[index, 0] + separator + sheetPrefix + StringTable.CachedString306() + Conversions.ToString(row);
			int lastColumn = checked(request.Count - 1);
			for (int column = 0; column <= lastColumn; column = checked(column + 1))
			{
				formulas[index, column + 1] = formulas[index, column + 1] + separator + sheetPrefix + RangeHelper.CellReference(row, column + 4);
			}

			formulas[index, 121] = formulas[index, 121] + separator + sheetPrefix + StringTable.TotalColumnPrefix() + Conversions.ToString(row);
		}

		/// <summary>
		/// Each access check uses its own report code depending on branch mode. If the check fails,
		/// the menus are reset and the currently selected desktop tab is removed, which ends
		/// loading before any query runs.
		/// </summary>
		private void LoadReportData(object sender, EventArgs e)
		{
			var fiscalQuery = new SchemaNode();
			var branchQuery = new SchemaNode();
			var queries = new SchemaNode[2];
			RowCursor branchCursor = null;
			if (bool.Parse(IncludeDetails.ToString()) == true)
			{
				if (!AppHelpers.SaveRecordWithDialog(AppConfig.AuthToken, StartupChecks.SessionToken, StringTable.BranchReportCode(), StringTable.ReportModule(), presenter.Title, true, true))
				{
					base.ResetMenus();
					MyServices.AppShell.MainForm.CompanyDesktop.RemovePage(MyServices.AppShell.MainForm.CompanyDesktop.GetTabControl().SelectedTab);
					return;
				}
			}
			else if (!AppHelpers.SaveRecordWithDialog(AppConfig.AuthToken, StartupChecks.SessionToken, StringTable.ReportCode(), StringTable.ReportModule(), presenter.Title, true, true))
			{
				base.ResetMenus();
				MyServices.AppShell.MainForm.CompanyDesktop.RemovePage(MyServices.AppShell.MainForm.CompanyDesktop.GetTabControl().SelectedTab);
				return;
			}

			EnableDefaultCommands();
			// The test button stays visible only while a debugger is attached.
			if (!DataStore.DebuggerAttached)
			{
				TestButton().Visible = false;
			}

			// reportCode holds today's formatted date, and the start date is preset to the day
			// after it.
			reportCode = AppHelpers.GetFormattedDate(DateHelper.FormatCompactDate(DateAndTime.Now));
			StartDateBox().PresetText = DateHelper.FormatCompactDate(DateHelper.ParseDate(reportCode).AddDays(1D));
			fiscalQuery.Reset();
			fiscalQuery.Title = StartupChecks.DataSource;
			fiscalQuery.Description = StartupChecks.SessionToken;
			fiscalQuery.Note = StringTable.FiscalTable();
			// The fiscal query reads the fiscal date column and sorts it with the store's
			// descending keyword, so the newest dates come first in the combo.
			fiscalQuery.Name = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.FiscalTable(), StringTable.FiscalDateColumn());
			fiscalQuery.Mapping = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.FiscalTable(), StringTable.FiscalDateColumn()) + StringTable.CachedString217() + StartupChecks.ActiveStore.DescendingKeyword();
			fiscalQuery.Destination = StringTable.FiscalSortKey();
			if (bool.Parse(IncludeDetails.ToString()) == true)
			{
				branchQuery.Reset();
				branchQuery.Title = StartupChecks.DataSource;
				branchQuery.Description = StartupChecks.SessionToken;
				branchQuery.Note = StringTable.CachedString226();
				branchQuery.Name = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString226(), StringTable.CachedString227()) + StringTable.GetText37() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString226(), StringTable.BranchNameColumn()) + StringTable.GetText37() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString226(), StringTable.BranchFlagColumn()) + StringTable.GetText37() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString226(), StringTable.BranchCodeColumn());
				branchQuery.Mapping = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString226(), StringTable.BranchCodeColumn());
				branchQuery.Destination = StringTable.BranchSortKey();
			}

			// queries always has two slots. Slot 1 is filled only in branch mode, and tables[1] is
			// only read in that mode.
			queries[0] = fiscalQuery;
			if (bool.Parse(IncludeDetails.ToString()) == true)
			{
				queries[1] = branchQuery;
			}

			System.Data.DataTable[] tables = StartupChecks.ActiveStore.QueryTables(StartupChecks.DataSource, queries);
			var fiscalCursor = new RowCursor(tables[0]);
			if (bool.Parse(IncludeDetails.ToString()) == true)
			{
				branchCursor = new RowCursor(tables[1]);
			}

			if (bool.Parse(IncludeDetails.ToString()) == true)
			{
				// Adds an index on the branch code column of the branch cursor.
				branchCursor.AddIndex(StringTable.BranchCodeColumn(), StringTable.GetText4());
			}

			// The combo order is: the translated "all" entry first, then one extra fixed entry
			// only when at least one fiscal date exists, then each fiscal date in query order.
			GetComboFromFiscalDate().Items.Clear();
			GetComboFromFiscalDate().Items.Add(Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.FormKey(), StringTable.AllText(), AppConfig.LastFileName));
			if (fiscalCursor.Count() > 0)
			{
				GetComboFromFiscalDate().Items.Add(StringTable.CachedString249());
			}

			fiscalCursor.MoveFirst();
			while (!fiscalCursor.IsEof())
			{
				GetComboFromFiscalDate().Items.Add(DateHelper.FormatDateDefault(fiscalCursor.GetString(StringTable.FiscalDateColumn())));
				fiscalCursor.MoveNext();
			}

			AppHelpers.PopulateSortOptions(GetComboConfirmStatus());
			AppHelpers.FillChoicesWithOption(LanguageComboBox(), true);
			AppHelpers.LoadPrinterList(PrinterComboBox());
			if (bool.Parse(IncludeDetails.ToString()) == true)
			{
				// A translated "all branches" checkbox comes first. Then one checkbox is added per
				// branch row, labelled with its code and trimmed name and keyed by its code.
				GetPanelBranchList().AddCheckBox(Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.FormKey(), StringTable.AllBranchesText(), AppConfig.LastFileName), StringTable.GetText4(), Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.FormKey(), StringTable.AllBranchesText(), AppConfig.LastFileName));
				branchCursor.MoveFirst();
				while (!branchCursor.IsEof())
				{
					GetPanelBranchList().AddCheckBox(StringTable.LoadString485() + branchCursor.GetString(StringTable.BranchCodeColumn()) + StringTable.CodeNameSeparator() + branchCursor.GetString(StringTable.BranchNameColumn()).Trim(), branchCursor.GetString(StringTable.CachedString227()), branchCursor.GetString(StringTable.BranchCodeColumn()));
					branchCursor.MoveNext();
				}
			}

			// Puts every control into its default state once the lists are filled.
			ResetControls();
		}

		/// <summary>
		/// Maps the tab page's command flags to this form's buttons. Slot2 resets, Slot3 previews
		/// and Slot4 prints, each through TryClick, and any other flag is ignored.
		/// </summary>
		public override void OnSettingsApplied(CustomTabPage.TabPageFlag flag)
		{
			switch (flag)
			{
				case CustomTabPage.TabPageFlag.Slot2:
					ResetButton().TryClick();
					break;
				case CustomTabPage.TabPageFlag.Slot3:
					PreviewButton().TryClick();
					break;
				case CustomTabPage.TabPageFlag.Slot4:
					PrintButton().TryClick();
					break;
			}

		}

		/// <summary>
		/// Turns on the same three flags that OnSettingsApplied handles, so the tab page's commands
		/// are routed back to this form.
		/// </summary>
		private void EnableDefaultCommands()
		{
			presenter.SetFlag(CustomTabPage.TabPageFlag.Slot2, true);
			presenter.SetFlag(CustomTabPage.TabPageFlag.Slot3, true);
			presenter.SetFlag(CustomTabPage.TabPageFlag.Slot4, true);
		}
	}
}
