/*
 * A WinForms page collects an account code, a date range, a fiscal start, a level, a status
 * choice, a language, a printer and a set of checked page names, and produces an Excel worksheet
 * from them. On Load it fills the lists from three queries and resets the inputs. The Preview and
 * Print buttons go through RunReport, which snapshots the inputs with CollectOptions and runs
 * GenerateReport inside a ProgressDialog; the Test button calls GenerateReport directly.
 * GenerateReport first calls PrepareReportData, which builds two temporary tables, runs four
 * queries and stores the results in the four RowCursor fields that GenerateReport then reads.
 * GenerateReport checks those results, fills a worksheet from an embedded template, then opens or
 * prints it. Results and failures flow back to the caller through the ReportOptions object.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using App;
using App.Controls;
using Branches;
using Localization;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Reports2;
using ProgressDialog = Reports2.ProgressDialog;
using Excel = Microsoft.Office.Interop.Excel;

namespace Reports
{
	/// <summary>
	/// Holds the report inputs and drives report generation. The RowCursor fields are written by
	/// PrepareReportData and read by GenerateReport on the same instance, so each run replaces the
	/// cursors left by the previous one.
	/// </summary>
	[DesignerGenerated]
	public class ReportFormBase : FileDropControl
	{
		/// <summary>
		/// A snapshot of the form's inputs, built by CollectOptions and passed as the untyped state
		/// object to GenerateReport. GenerateReport also writes ResultStatus and ErrorDetail back
		/// into it, so the caller can read the outcome after the progress dialog closes.
		/// </summary>
		public class ReportOptions
		{
			/// <summary>
			/// GenerateReport's check outcome. None means neither check failed. Partial is set when
			/// the unmatched query returned rows. Mismatch is set when a mismatch row's two
			/// compared columns differ. RunReport and TestButton_Click show a message for any value
			/// other than None.
			/// </summary>
			public enum ReportState
			{
				None = 0,
				Partial = 1,
				Mismatch = 2
			}

			/// <summary>
			/// Fixed array of 129 slots. Only indexes 0 to SelectedPageCount - 1 are filled, and
			/// SetPageName at index 129 or above throws IndexOutOfRangeException.
			/// </summary>
			private string[] pageNames;

			/// <summary>
			/// Count of filled pageNames slots. PrepareReportData loops from 0 to this value minus
			/// 1, so a count of 0 adds no child queries.
			/// </summary>
			private int selectedPageCount;

			/// <summary>
			/// Copied from the account code box. It is used as an equality filter in
			/// BuildReportQuery and to keep a row in the worksheet even when all its sums are zero.
			/// </summary>
			private string acctCode;

			/// <summary>
			/// Receives the form's accountLevel. BuildReportQuery uses it to pick which of four
			/// columns holds the account code, and only the values 1 to 4 are handled there.
			/// </summary>
			private int matchCount;

			/// <summary>
			/// Receives the form's accountType. Comparing it with CachedString1259 decides whether
			/// the account filter is added and whether the special-account total is folded in.
			/// </summary>
			private string acctName;

			private string startDate;

			private string endDate;

			/// <summary>
			/// Either the start date run through GetFormattedDate or a date taken from the fiscal
			/// combo, depending on the combo's selected index.
			/// </summary>
			private string fiscalDate;

			/// <summary>
			/// The decimal value of DisclosureLevelUpDown, which is bounded 1 to 4.
			/// BuildReportQuery converts it with Convert.ToInt32 and adds it to MatchCount to pick
			/// a deeper column.
			/// </summary>
			private decimal copyCount;

			/// <summary>
			/// One of three strings chosen by the status combo's index. The constructor default
			/// equals the index 0 choice.
			/// </summary>
			private string sortKey;

			/// <summary>
			/// Chosen by the language combo. It selects the template bytes and is passed as the
			/// language to Translate for worksheet texts.
			/// </summary>
			private string statusFilter;

			private string printerName;

			/// <summary>
			/// TaskKind.None makes GenerateReport save and open the workbook. TaskKind.Idle makes
			/// it print and delete the file.
			/// </summary>
			private ProgressDialog.TaskKind reportKind;

			private ReportState resultStatus;

			private string errorDetail;

			/// <summary>
			/// Sets every field to a default. reportKind is not assigned here, so it keeps the
			/// enum's zero value until RunReport or TestButton_Click sets it.
			/// </summary>
			public ReportOptions()
			{
				pageNames = new string[129];
				selectedPageCount = 0;
				acctCode = StringTable.GetText4();
				matchCount = 0;
				acctName = StringTable.GetText4();
				startDate = StringTable.GetText4();
				endDate = StringTable.GetText4();
				fiscalDate = StringTable.GetText4();
				copyCount = 1m;
				sortKey = StringTable.CachedString238();
				statusFilter = StringTable.CachedString320();
				printerName = StringTable.GetText4();
				resultStatus = ReportState.None;
				errorDetail = StringTable.GetText4();
			}

			public string GetPageName(int index)
			{
				string result = pageNames[index];
				return result;
			}

			public void SetPageName(int index, string value)
			{
				pageNames[index] = value;
			}

			public int SelectedPageCount
			{
				get { return selectedPageCount; }
				set { selectedPageCount = value; }
			}

			public string AcctCode
			{
				get { return acctCode; }
				set { acctCode = value; }
			}

			public int MatchCount
			{
				get { return matchCount; }
				set { matchCount = value; }
			}

			public string AcctName
			{
				get { return acctName; }
				set { acctName = value; }
			}

			public string StartDate
			{
				get { return startDate; }
				set { startDate = value; }
			}

			public string EndDate
			{
				get { return endDate; }
				set { endDate = value; }
			}

			public string FiscalDate
			{
				get { return fiscalDate; }
				set { fiscalDate = value; }
			}

			public decimal CopyCount
			{
				get { return copyCount; }
				set { copyCount = value; }
			}

			public string SortKey
			{
				get { return sortKey; }
				set { sortKey = value; }
			}

			public string StatusFilter
			{
				get { return statusFilter; }
				set { statusFilter = value; }
			}

			public string PrinterName
			{
				get { return printerName; }
				set { printerName = value; }
			}

			public ProgressDialog.TaskKind ReportKind
			{
				get { return reportKind; }
				set { reportKind = value; }
			}

			public ReportState ResultStatus
			{
				get { return resultStatus; }
				set { resultStatus = value; }
			}

			public string ErrorDetail
			{
				get { return errorDetail; }
				set { errorDetail = value; }
			}
		}

		private IContainer components;

		/// <summary>
		/// Each control field is written only through its property. For controls with handlers, the
		/// property setter moves the handlers from the old control to the new one.
		/// </summary>
		[AccessedThroughProperty("ResetButton")]
		private ScalingButton resetButton;

		[AccessedThroughProperty("PrintButton")]
		private ScalingButton printButton;

		[AccessedThroughProperty("LanguageComboBox")]
		private StyledComboBox languageComboBox;

		[AccessedThroughProperty("LanguageLabel")]
		private ScaledLabel languageLabel;

		[AccessedThroughProperty("EndDateBox")]
		private DateTextBox endDateBox;

		[AccessedThroughProperty("EndDateLabel")]
		private ScaledLabel endDateLabel;

		[AccessedThroughProperty("StartDateBox")]
		private DateTextBox startDateBox;

		[AccessedThroughProperty("StartDateLabel")]
		private ScaledLabel startDateLabel;

		[AccessedThroughProperty("PrinterComboBox")]
		private StyledComboBox printerComboBox;

		[AccessedThroughProperty("PrinterLabel")]
		private ScaledLabel printerLabel;

		[AccessedThroughProperty("TestButton")]
		private ScalingButton testButton;

		[AccessedThroughProperty("PreviewButton")]
		private ScalingButton previewButton;

		[AccessedThroughProperty("DisclosureLevelUpDown")]
		private ThemedNumericUpDown disclosureLevelUpDown;

		[AccessedThroughProperty("DisclosureLevelLabel")]
		private ScaledLabel disclosureLevelLabel;

		[AccessedThroughProperty("ConfirmStatusComboBox")]
		private StyledComboBox confirmStatusComboBox;

		[AccessedThroughProperty("ConfirmStatusLabel")]
		private ScaledLabel confirmStatusLabel;

		[AccessedThroughProperty("FromFiscalDateComboBox")]
		private StyledComboBox fromFiscalDateComboBox;

		[AccessedThroughProperty("FromFiscalDateLabel")]
		private ScaledLabel fromFiscalDateLabel;

		[AccessedThroughProperty("SearchAcctCodeButton")]
		private ScalingButton searchAcctCodeButton;

		[AccessedThroughProperty("AcctCodeTextBox")]
		private OverwriteTextBox acctCodeTextBox;

		[AccessedThroughProperty("AcctCodeLabel")]
		private ScaledLabel acctCodeLabel;

		[AccessedThroughProperty("AcctNameTextBox")]
		private OverwriteTextBox acctNameTextBox;

		[AccessedThroughProperty("AcctNameLabel")]
		private ScaledLabel acctNameLabel;

		[AccessedThroughProperty("SubsidiaryListLabel")]
		private ScaledLabel subsidiaryListLabel;

		/// <summary>
		/// Holds one check box per page name. CollectOptions copies the text of each checked box
		/// into ReportOptions.
		/// </summary>
		[AccessedThroughProperty("SubsidiaryListPanel")]
		private SelectionForm subsidiaryListPanel;

		/// <summary>
		/// The hosting tab page, given to the constructor. Its Title is used for the progress
		/// dialog and the access check, and its flags enable the toolbar slots.
		/// </summary>
		private CustomTabPage tabPage;

		private ProgressDialog progressDialog;

		/// <summary>
		/// Result of the special-account query. GenerateReport may add one synthetic row to it when
		/// it is empty.
		/// </summary>
		private RowCursor specialAccountRows;

		/// <summary>
		/// Balances grouped per key column 849, indexed on that column so Seek can find a given
		/// account.
		/// </summary>
		private RowCursor reportRows;

		/// <summary>
		/// Rows from the unmatched query. If there are any, GenerateReport stops with
		/// ReportState.Partial.
		/// </summary>
		private RowCursor unmatchedRows;

		/// <summary>
		/// Pairs of values from the mismatch query. The first pair whose two columns differ stops
		/// GenerateReport with ReportState.Mismatch.
		/// </summary>
		private RowCursor mismatchRows;

		/// <summary>
		/// Today's date, formatted on Load. The start date box is preset to the day after it.
		/// </summary>
		private string baseDate;

		/// <summary>
		/// Set from column 1272 when a valid account code passes validation, and reset to 0 when
		/// the box is emptied or inputs are reset.
		/// </summary>
		private int accountLevel;

		/// <summary>
		/// Set from column 1255 when the account code passes validation. It is copied into
		/// ReportOptions.AcctName.
		/// </summary>
		private string accountType;

		/// <summary>
		/// The finally block makes base.Dispose run even if disposing the components container
		/// throws.
		/// </summary>
		[DebuggerNonUserCode]
		protected override void Dispose(bool disposing)
		{
			try
			{
				bool flag = ((disposing && components != null) ? true : false);
				if (flag)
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
		/// Creates every control, sets fixed positions and colours, then adds the controls to this
		/// page. Assigning through the properties, not the fields, is what wires the Click,
		/// Validating, Validated and KeyPress handlers. The level up-down is read-only and bounded
		/// 1 to 4, so it changes only by its arrows. The account code box upper-cases input and
		/// accepts 12 characters, while the name box is not editable. The end box's fill mode
		/// differs from the start box's, which matters when ResetInputs calls ApplyFillMode.
		/// BeginInit/EndInit and SuspendLayout/ResumeLayout bracket the setup so the up-down and
		/// the layout settle once at the end.
		/// </summary>
		[DebuggerStepThrough]
		private void InitializeComponent()
		{
			ResetButton = new ScalingButton();
			PrintButton = new ScalingButton();
			LanguageComboBox = new StyledComboBox();
			LanguageLabel = new ScaledLabel();
			EndDateBox = new DateTextBox();
			EndDateLabel = new ScaledLabel();
			StartDateBox = new DateTextBox();
			StartDateLabel = new ScaledLabel();
			PrinterComboBox = new StyledComboBox();
			PrinterLabel = new ScaledLabel();
			TestButton = new ScalingButton();
			PreviewButton = new ScalingButton();
			DisclosureLevelUpDown = new ThemedNumericUpDown();
			DisclosureLevelLabel = new ScaledLabel();
			ConfirmStatusComboBox = new StyledComboBox();
			ConfirmStatusLabel = new ScaledLabel();
			FromFiscalDateComboBox = new StyledComboBox();
			FromFiscalDateLabel = new ScaledLabel();
			SearchAcctCodeButton = new ScalingButton();
			AcctCodeTextBox = new OverwriteTextBox();
			AcctCodeLabel = new ScaledLabel();
			AcctNameTextBox = new OverwriteTextBox();
			AcctNameLabel = new ScaledLabel();
			SubsidiaryListLabel = new ScaledLabel();
			SubsidiaryListPanel = new SelectionForm();
			((ISupportInitialize)DisclosureLevelUpDown).BeginInit();
			SuspendLayout();
			ResetButton.Armed = true;
			ResetButton.ScalingEnabled = true;
			ResetButton.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 136);
			ResetButton.Location = new Point(11, 591);
			ResetButton.Margin = new Padding(2, 28, 2, 2);
			ResetButton.Name = StringTable.CachedString2154();
			ResetButton.LeftOffset = 0;
			ResetButton.WidthOffset = 0;
			ResetButton.Size = new Size(110, 24);
			ResetButton.TabIndex = 190;
			ResetButton.TabStop = false;
			ResetButton.Text = StringTable.CachedString2155();
			ResetButton.ToolTipText = StringTable.GetText4();
			ResetButton.UseVisualStyleBackColor = true;
			PrintButton.Armed = true;
			PrintButton.ScalingEnabled = true;
			PrintButton.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 136);
			PrintButton.Location = new Point(239, 591);
			PrintButton.Margin = new Padding(2, 28, 2, 2);
			PrintButton.Name = StringTable.CachedString2156();
			PrintButton.LeftOffset = 0;
			PrintButton.WidthOffset = 0;
			PrintButton.Size = new Size(110, 24);
			PrintButton.TabIndex = 189;
			PrintButton.TabStop = false;
			PrintButton.Text = StringTable.CachedString2157();
			PrintButton.ToolTipText = StringTable.GetText4();
			PrintButton.UseVisualStyleBackColor = true;
			LanguageComboBox.SetEnabled(true);
			LanguageComboBox.BackColor = SystemColors.Window;
			LanguageComboBox.SetNormalBackColor(SystemColors.Window);
			LanguageComboBox.SetDisabledBackColor(Color.FromArgb(255, 255, 208));
			LanguageComboBox.DrawMode = DrawMode.OwnerDrawVariable;
			LanguageComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			LanguageComboBox.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			LanguageComboBox.ForeColor = SystemColors.WindowText;
			LanguageComboBox.SetNormalForeColor(SystemColors.WindowText);
			LanguageComboBox.SetDisabledForeColor(SystemColors.WindowText);
			LanguageComboBox.FormattingEnabled = true;
			LanguageComboBox.SetOwnerDrawEnabled(false);
			LanguageComboBox.Location = new Point(175, 265);
			LanguageComboBox.Margin = new Padding(2);
			LanguageComboBox.Name = StringTable.CachedString2158();
			LanguageComboBox.SetLeftOffset(0);
			LanguageComboBox.SetWidthOffset(0);
			LanguageComboBox.Size = new Size(146, 26);
			LanguageComboBox.TabIndex = 208;
			LanguageComboBox.SetStoredText(StringTable.GetText4());
			LanguageLabel.SetAppendTitleSuffix(true);
			LanguageLabel.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			LanguageLabel.Location = new Point(11, 268);
			LanguageLabel.Margin = new Padding(2);
			LanguageLabel.Name = StringTable.CachedString2159();
			LanguageLabel.SetLeftOffset(0);
			LanguageLabel.SetWidthOffset(0);
			LanguageLabel.Size = new Size(160, 22);
			LanguageLabel.TabIndex = 207;
			LanguageLabel.Text = StringTable.CachedString2160();
			LanguageLabel.SetHintText(StringTable.GetText4());
			EndDateBox.UseDateMask = false;
			EndDateBox.ControlEnabled = true;
			EndDateBox.BackColor = SystemColors.Window;
			EndDateBox.EnabledBackColor = SystemColors.Window;
			EndDateBox.DisabledBackColor = Color.FromArgb(255, 255, 208);
			EndDateBox.FillMode = DateTextBox.DatePreset.FirstDayOfWeek;
			EndDateBox.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			EndDateBox.ForeColor = SystemColors.WindowText;
			EndDateBox.EnabledForeColor = SystemColors.WindowText;
			EndDateBox.DisabledForeColor = SystemColors.WindowText;
			EndDateBox.DateValue = new DateTime(0L);
			EndDateBox.SelectOnEnter = false;
			EndDateBox.Location = new Point(175, 110);
			EndDateBox.Margin = new Padding(2);
			EndDateBox.MaxLength = 10;
			EndDateBox.Name = StringTable.CachedString2444();
			EndDateBox.CompactDate = StringTable.GetText4();
			EndDateBox.LeftInset = 0;
			EndDateBox.WidthInset = 0;
			EndDateBox.Size = new Size(100, 22);
			EndDateBox.TabIndex = 200;
			EndDateBox.Text = StringTable.CachedString260();
			EndDateBox.PlaceholderText = StringTable.GetText4();
			EndDateBox.WordWrap = false;
			EndDateLabel.SetAppendTitleSuffix(true);
			EndDateLabel.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			EndDateLabel.Location = new Point(11, 113);
			EndDateLabel.Margin = new Padding(2);
			EndDateLabel.Name = StringTable.CachedString2445();
			EndDateLabel.SetLeftOffset(0);
			EndDateLabel.SetWidthOffset(0);
			EndDateLabel.Size = new Size(157, 22);
			EndDateLabel.TabIndex = 199;
			EndDateLabel.Text = StringTable.CachedString2446();
			EndDateLabel.SetHintText(StringTable.GetText4());
			StartDateBox.UseDateMask = false;
			StartDateBox.ControlEnabled = true;
			StartDateBox.BackColor = SystemColors.Window;
			StartDateBox.EnabledBackColor = SystemColors.Window;
			StartDateBox.DisabledBackColor = Color.FromArgb(255, 255, 208);
			StartDateBox.FillMode = DateTextBox.DatePreset.Custom;
			StartDateBox.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			StartDateBox.ForeColor = SystemColors.WindowText;
			StartDateBox.EnabledForeColor = SystemColors.WindowText;
			StartDateBox.DisabledForeColor = SystemColors.WindowText;
			StartDateBox.DateValue = new DateTime(0L);
			StartDateBox.SelectOnEnter = false;
			StartDateBox.Location = new Point(175, 84);
			StartDateBox.Margin = new Padding(2);
			StartDateBox.MaxLength = 10;
			StartDateBox.Name = StringTable.CachedString2447();
			StartDateBox.CompactDate = StringTable.GetText4();
			StartDateBox.LeftInset = 0;
			StartDateBox.WidthInset = 0;
			StartDateBox.Size = new Size(100, 22);
			StartDateBox.TabIndex = 198;
			StartDateBox.Text = StringTable.CachedString260();
			StartDateBox.PlaceholderText = StringTable.GetText4();
			StartDateBox.WordWrap = false;
			StartDateLabel.SetAppendTitleSuffix(true);
			StartDateLabel.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			StartDateLabel.Location = new Point(11, 87);
			StartDateLabel.Margin = new Padding(2);
			StartDateLabel.Name = StringTable.CachedString2448();
			StartDateLabel.SetLeftOffset(0);
			StartDateLabel.SetWidthOffset(0);
			StartDateLabel.Size = new Size(157, 22);
			StartDateLabel.TabIndex = 197;
			StartDateLabel.Text = StringTable.CachedString2449();
			StartDateLabel.SetHintText(StringTable.GetText4());
			PrinterComboBox.SetEnabled(true);
			PrinterComboBox.BackColor = SystemColors.Window;
			PrinterComboBox.SetNormalBackColor(SystemColors.Window);
			PrinterComboBox.SetDisabledBackColor(Color.FromArgb(255, 255, 208));
			PrinterComboBox.DrawMode = DrawMode.OwnerDrawVariable;
			PrinterComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			PrinterComboBox.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			PrinterComboBox.ForeColor = SystemColors.WindowText;
			PrinterComboBox.SetNormalForeColor(SystemColors.WindowText);
			PrinterComboBox.SetDisabledForeColor(SystemColors.WindowText);
			PrinterComboBox.FormattingEnabled = true;
			PrinterComboBox.SetOwnerDrawEnabled(false);
			PrinterComboBox.Location = new Point(175, 295);
			PrinterComboBox.Margin = new Padding(2);
			PrinterComboBox.Name = StringTable.CachedString2173();
			PrinterComboBox.SetLeftOffset(0);
			PrinterComboBox.SetWidthOffset(0);
			PrinterComboBox.Size = new Size(288, 26);
			PrinterComboBox.Sorted = true;
			PrinterComboBox.TabIndex = 210;
			PrinterComboBox.SetStoredText(StringTable.GetText4());
			PrinterLabel.SetAppendTitleSuffix(true);
			PrinterLabel.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			PrinterLabel.Location = new Point(11, 298);
			PrinterLabel.Margin = new Padding(2);
			PrinterLabel.Name = StringTable.CachedString2174();
			PrinterLabel.SetLeftOffset(0);
			PrinterLabel.SetWidthOffset(0);
			PrinterLabel.Size = new Size(160, 22);
			PrinterLabel.TabIndex = 209;
			PrinterLabel.Text = StringTable.CachedString2175();
			PrinterLabel.SetHintText(StringTable.GetText4());
			TestButton.Armed = true;
			TestButton.ScalingEnabled = true;
			TestButton.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 136);
			TestButton.Location = new Point(353, 591);
			TestButton.Margin = new Padding(2, 28, 2, 2);
			TestButton.Name = StringTable.CachedString2187();
			TestButton.LeftOffset = 0;
			TestButton.WidthOffset = 0;
			TestButton.Size = new Size(110, 24);
			TestButton.TabIndex = 217;
			TestButton.TabStop = false;
			TestButton.Text = StringTable.CachedString2188();
			TestButton.ToolTipText = StringTable.GetText4();
			TestButton.UseVisualStyleBackColor = true;
			PreviewButton.Armed = true;
			PreviewButton.ScalingEnabled = true;
			PreviewButton.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 136);
			PreviewButton.Location = new Point(125, 591);
			PreviewButton.Margin = new Padding(2, 28, 2, 2);
			PreviewButton.Name = StringTable.CachedString2176();
			PreviewButton.LeftOffset = 0;
			PreviewButton.WidthOffset = 0;
			PreviewButton.Size = new Size(110, 24);
			PreviewButton.TabIndex = 218;
			PreviewButton.TabStop = false;
			PreviewButton.Text = StringTable.CachedString2177();
			PreviewButton.ToolTipText = StringTable.GetText4();
			PreviewButton.UseVisualStyleBackColor = true;
			DisclosureLevelUpDown.WriteEnabledState(true);
			DisclosureLevelUpDown.BackColor = Color.FromArgb(255, 255, 255);
			DisclosureLevelUpDown.WriteEnabledBackColor(Color.FromArgb(255, 255, 255));
			DisclosureLevelUpDown.WriteDisabledBackColor(Color.FromArgb(255, 255, 208));
			DisclosureLevelUpDown.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			DisclosureLevelUpDown.ForeColor = SystemColors.WindowText;
			DisclosureLevelUpDown.WriteEnabledForeColor(SystemColors.WindowText);
			DisclosureLevelUpDown.WriteDisabledForeColor(SystemColors.WindowText);
			DisclosureLevelUpDown.WriteColorsCustomized(false);
			DisclosureLevelUpDown.Location = new Point(175, 186);
			DisclosureLevelUpDown.Margin = new Padding(2);
			DisclosureLevelUpDown.Maximum = new decimal(new int[4] { 4, 0, 0, 0 });
			DisclosureLevelUpDown.Minimum = new decimal(new int[4] { 1, 0, 0, 0 });
			DisclosureLevelUpDown.Name = StringTable.CachedString2450();
			DisclosureLevelUpDown.ReadOnly = true;
			DisclosureLevelUpDown.WriteStoredOffsetX(0);
			DisclosureLevelUpDown.WriteStoredOffsetY(0);
			DisclosureLevelUpDown.Size = new Size(60, 25);
			DisclosureLevelUpDown.TabIndex = 248;
			DisclosureLevelUpDown.TextAlign = HorizontalAlignment.Center;
			DisclosureLevelUpDown.WriteTag(StringTable.GetText4());
			DisclosureLevelUpDown.Value = new decimal(new int[4] { 1, 0, 0, 0 });
			DisclosureLevelLabel.SetAppendTitleSuffix(true);
			DisclosureLevelLabel.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			DisclosureLevelLabel.Location = new Point(11, 189);
			DisclosureLevelLabel.Margin = new Padding(2);
			DisclosureLevelLabel.Name = StringTable.CachedString2451();
			DisclosureLevelLabel.SetLeftOffset(0);
			DisclosureLevelLabel.SetWidthOffset(0);
			DisclosureLevelLabel.Size = new Size(157, 22);
			DisclosureLevelLabel.TabIndex = 247;
			DisclosureLevelLabel.Text = StringTable.CachedString2452();
			DisclosureLevelLabel.SetHintText(StringTable.GetText4());
			ConfirmStatusComboBox.SetEnabled(true);
			ConfirmStatusComboBox.BackColor = SystemColors.Window;
			ConfirmStatusComboBox.SetNormalBackColor(SystemColors.Window);
			ConfirmStatusComboBox.SetDisabledBackColor(Color.FromArgb(255, 255, 208));
			ConfirmStatusComboBox.DrawMode = DrawMode.OwnerDrawVariable;
			ConfirmStatusComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			ConfirmStatusComboBox.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			ConfirmStatusComboBox.ForeColor = SystemColors.WindowText;
			ConfirmStatusComboBox.SetNormalForeColor(SystemColors.WindowText);
			ConfirmStatusComboBox.SetDisabledForeColor(SystemColors.WindowText);
			ConfirmStatusComboBox.FormattingEnabled = true;
			ConfirmStatusComboBox.SetOwnerDrawEnabled(false);
			ConfirmStatusComboBox.Location = new Point(175, 225);
			ConfirmStatusComboBox.Margin = new Padding(2);
			ConfirmStatusComboBox.Name = StringTable.CachedString2453();
			ConfirmStatusComboBox.SetLeftOffset(0);
			ConfirmStatusComboBox.SetWidthOffset(0);
			ConfirmStatusComboBox.Size = new Size(146, 26);
			ConfirmStatusComboBox.TabIndex = 250;
			ConfirmStatusComboBox.SetStoredText(StringTable.GetText4());
			ConfirmStatusLabel.SetAppendTitleSuffix(true);
			ConfirmStatusLabel.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			ConfirmStatusLabel.Location = new Point(11, 228);
			ConfirmStatusLabel.Margin = new Padding(2);
			ConfirmStatusLabel.Name = StringTable.CachedString2454();
			ConfirmStatusLabel.SetLeftOffset(0);
			ConfirmStatusLabel.SetWidthOffset(0);
			ConfirmStatusLabel.Size = new Size(160, 22);
			ConfirmStatusLabel.TabIndex = 249;
			ConfirmStatusLabel.Text = StringTable.CachedString2455();
			ConfirmStatusLabel.SetHintText(StringTable.GetText4());
			FromFiscalDateComboBox.SetEnabled(true);
			FromFiscalDateComboBox.BackColor = SystemColors.Window;
			FromFiscalDateComboBox.SetNormalBackColor(SystemColors.Window);
			FromFiscalDateComboBox.SetDisabledBackColor(Color.FromArgb(255, 255, 208));
			FromFiscalDateComboBox.DrawMode = DrawMode.OwnerDrawVariable;
			FromFiscalDateComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			FromFiscalDateComboBox.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			FromFiscalDateComboBox.ForeColor = SystemColors.WindowText;
			FromFiscalDateComboBox.SetNormalForeColor(SystemColors.WindowText);
			FromFiscalDateComboBox.SetDisabledForeColor(SystemColors.WindowText);
			FromFiscalDateComboBox.FormattingEnabled = true;
			FromFiscalDateComboBox.SetOwnerDrawEnabled(false);
			FromFiscalDateComboBox.Location = new Point(175, 146);
			FromFiscalDateComboBox.Margin = new Padding(2);
			FromFiscalDateComboBox.Name = StringTable.CachedString2456();
			FromFiscalDateComboBox.SetLeftOffset(0);
			FromFiscalDateComboBox.SetWidthOffset(0);
			FromFiscalDateComboBox.Size = new Size(146, 26);
			FromFiscalDateComboBox.TabIndex = 252;
			FromFiscalDateComboBox.SetStoredText(StringTable.GetText4());
			FromFiscalDateLabel.SetAppendTitleSuffix(true);
			FromFiscalDateLabel.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			FromFiscalDateLabel.Location = new Point(11, 149);
			FromFiscalDateLabel.Margin = new Padding(2);
			FromFiscalDateLabel.Name = StringTable.CachedString2457();
			FromFiscalDateLabel.SetLeftOffset(0);
			FromFiscalDateLabel.SetWidthOffset(0);
			FromFiscalDateLabel.Size = new Size(160, 22);
			FromFiscalDateLabel.TabIndex = 251;
			FromFiscalDateLabel.Text = StringTable.CachedString2458();
			FromFiscalDateLabel.SetHintText(StringTable.GetText4());
			SearchAcctCodeButton.Armed = true;
			SearchAcctCodeButton.ScalingEnabled = true;
			SearchAcctCodeButton.BackColor = Color.Transparent;
			SearchAcctCodeButton.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 136);
			SearchAcctCodeButton.Image = AppResources.GetBitmap81();
			SearchAcctCodeButton.Location = new Point(299, 22);
			SearchAcctCodeButton.Margin = new Padding(2);
			SearchAcctCodeButton.Name = StringTable.CachedString2031();
			SearchAcctCodeButton.LeftOffset = 0;
			SearchAcctCodeButton.WidthOffset = 0;
			SearchAcctCodeButton.Size = new Size(22, 22);
			SearchAcctCodeButton.TabIndex = 255;
			SearchAcctCodeButton.TabStop = false;
			SearchAcctCodeButton.ToolTipText = StringTable.GetText4();
			SearchAcctCodeButton.UseVisualStyleBackColor = true;
			AcctCodeTextBox.SetEditable(true);
			AcctCodeTextBox.BackColor = SystemColors.Window;
			AcctCodeTextBox.SetDefaultBackColor(SystemColors.Window);
			AcctCodeTextBox.SetReadOnlyBackColor(Color.FromArgb(255, 255, 208));
			AcctCodeTextBox.CharacterCasing = CharacterCasing.Upper;
			AcctCodeTextBox.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			AcctCodeTextBox.ForeColor = SystemColors.WindowText;
			AcctCodeTextBox.SetDefaultForeColor(SystemColors.WindowText);
			AcctCodeTextBox.SetReadOnlyForeColor(SystemColors.WindowText);
			AcctCodeTextBox.SetChangedSinceEnter(false);
			AcctCodeTextBox.Location = new Point(175, 22);
			AcctCodeTextBox.Margin = new Padding(2);
			AcctCodeTextBox.MaxLength = 12;
			AcctCodeTextBox.Name = StringTable.CachedString2003();
			AcctCodeTextBox.SetLastSelectionStart(0);
			AcctCodeTextBox.SetLastSelectionLength(0);
			AcctCodeTextBox.Size = new Size(120, 22);
			AcctCodeTextBox.TabIndex = 254;
			AcctCodeTextBox.SetStoredTag(StringTable.GetText4());
			AcctCodeTextBox.WordWrap = false;
			AcctCodeLabel.SetAppendTitleSuffix(true);
			AcctCodeLabel.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			AcctCodeLabel.Location = new Point(11, 25);
			AcctCodeLabel.Margin = new Padding(2);
			AcctCodeLabel.Name = StringTable.CachedString2004();
			AcctCodeLabel.SetLeftOffset(0);
			AcctCodeLabel.SetWidthOffset(0);
			AcctCodeLabel.Size = new Size(160, 22);
			AcctCodeLabel.TabIndex = 253;
			AcctCodeLabel.Text = StringTable.CachedString2005();
			AcctCodeLabel.SetHintText(StringTable.GetText4());
			AcctNameTextBox.SetEditable(false);
			AcctNameTextBox.BackColor = Color.FromArgb(255, 255, 208);
			AcctNameTextBox.SetDefaultBackColor(SystemColors.Window);
			AcctNameTextBox.SetReadOnlyBackColor(Color.FromArgb(255, 255, 208));
			AcctNameTextBox.CharacterCasing = CharacterCasing.Upper;
			AcctNameTextBox.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			AcctNameTextBox.ForeColor = SystemColors.WindowText;
			AcctNameTextBox.SetDefaultForeColor(SystemColors.WindowText);
			AcctNameTextBox.SetReadOnlyForeColor(SystemColors.WindowText);
			AcctNameTextBox.SetChangedSinceEnter(false);
			AcctNameTextBox.Location = new Point(175, 48);
			AcctNameTextBox.Margin = new Padding(2);
			AcctNameTextBox.MaxLength = 0;
			AcctNameTextBox.Name = StringTable.CachedString2000();
			AcctNameTextBox.SetLastSelectionStart(0);
			AcctNameTextBox.SetLastSelectionLength(0);
			AcctNameTextBox.Size = new Size(440, 22);
			AcctNameTextBox.TabIndex = 262;
			AcctNameTextBox.SetStoredTag(StringTable.GetText4());
			AcctNameTextBox.WordWrap = false;
			AcctNameLabel.SetAppendTitleSuffix(true);
			AcctNameLabel.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			AcctNameLabel.Location = new Point(11, 51);
			AcctNameLabel.Margin = new Padding(2);
			AcctNameLabel.Name = StringTable.CachedString2001();
			AcctNameLabel.SetLeftOffset(0);
			AcctNameLabel.SetWidthOffset(0);
			AcctNameLabel.Size = new Size(160, 22);
			AcctNameLabel.TabIndex = 261;
			AcctNameLabel.Text = StringTable.CachedString2002();
			AcctNameLabel.SetHintText(StringTable.GetText4());
			SubsidiaryListLabel.SetAppendTitleSuffix(true);
			SubsidiaryListLabel.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			SubsidiaryListLabel.Location = new Point(675, 25);
			SubsidiaryListLabel.Margin = new Padding(2);
			SubsidiaryListLabel.Name = StringTable.GetLiteral5469();
			SubsidiaryListLabel.SetLeftOffset(0);
			SubsidiaryListLabel.SetWidthOffset(0);
			SubsidiaryListLabel.Size = new Size(220, 22);
			SubsidiaryListLabel.TabIndex = 264;
			SubsidiaryListLabel.Text = StringTable.GetLiteral5470();
			SubsidiaryListLabel.SetHintText(StringTable.GetText4());
			((ThemedPanel)SubsidiaryListPanel).WriteEnabledState(true);
			SubsidiaryListPanel.AutoScroll = true;
			SubsidiaryListPanel.BackColor = SystemColors.Window;
			((ThemedPanel)SubsidiaryListPanel).WriteEnabledBackColor(SystemColors.Window);
			SubsidiaryListPanel.WriteDisabledBackColor(Color.FromArgb(255, 255, 208));
			SubsidiaryListPanel.BorderStyle = BorderStyle.Fixed3D;
			SubsidiaryListPanel.Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			SubsidiaryListPanel.Location = new Point(675, 51);
			SubsidiaryListPanel.Margin = new Padding(2);
			SubsidiaryListPanel.Name = StringTable.GetLiteral5471();
			SubsidiaryListPanel.WriteStoredMarginY(0);
			SubsidiaryListPanel.WriteStoredMarginZ(200);
			SubsidiaryListPanel.Size = new Size(535, 535);
			SubsidiaryListPanel.TabIndex = 263;
			base.Controls.Add(SubsidiaryListLabel);
			base.Controls.Add(SubsidiaryListPanel);
			base.Controls.Add(AcctNameTextBox);
			base.Controls.Add(AcctNameLabel);
			base.Controls.Add(SearchAcctCodeButton);
			base.Controls.Add(AcctCodeTextBox);
			base.Controls.Add(AcctCodeLabel);
			base.Controls.Add(FromFiscalDateComboBox);
			base.Controls.Add(FromFiscalDateLabel);
			base.Controls.Add(ConfirmStatusComboBox);
			base.Controls.Add(ConfirmStatusLabel);
			base.Controls.Add(DisclosureLevelUpDown);
			base.Controls.Add(DisclosureLevelLabel);
			base.Controls.Add(PreviewButton);
			base.Controls.Add(TestButton);
			base.Controls.Add(PrinterComboBox);
			base.Controls.Add(PrinterLabel);
			base.Controls.Add(LanguageComboBox);
			base.Controls.Add(LanguageLabel);
			base.Controls.Add(EndDateBox);
			base.Controls.Add(EndDateLabel);
			base.Controls.Add(StartDateBox);
			base.Controls.Add(StartDateLabel);
			base.Controls.Add(ResetButton);
			base.Controls.Add(PrintButton);
			Name = StringTable.GetLiteral5472();
			Padding = new Padding(9);
			base.WriteStoredOffsetY(200);
			Size = new Size(1232, 626);
			((ISupportInitialize)DisclosureLevelUpDown).EndInit();
			ResumeLayout(false);
		}

		/// <summary>
		/// Each setter call builds a new delegate, yet removing it from the old button still works,
		/// because delegates with the same target and method compare equal. Synchronized locks this
		/// instance for the swap.
		/// </summary>
		internal virtual ScalingButton ResetButton
		{
			get
			{
				ScalingButton result = resetButton;
				return result;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler handler = new EventHandler(ResetButton_Click);
				ScalingButton button = resetButton;
				if (button != null)
				{
					button.Click -= handler;
				}
				resetButton = value;
				button = resetButton;
				if (button != null)
				{
					button.Click += handler;
				}
			}
		}

		internal virtual ScalingButton PrintButton
		{
			get
			{
				ScalingButton result = printButton;
				return result;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler handler = new EventHandler(PrintButton_Click);
				ScalingButton button = printButton;
				if (button != null)
				{
					button.Click -= handler;
				}
				printButton = value;
				button = printButton;
				if (button != null)
				{
					button.Click += handler;
				}
			}
		}

		/// <summary>
		/// No handler is attached here, so the setter only stores the control.
		/// </summary>
		internal virtual StyledComboBox LanguageComboBox
		{
			get
			{
				StyledComboBox result = languageComboBox;
				return result;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				languageComboBox = value;
			}
		}

		internal virtual ScaledLabel LanguageLabel
		{
			get
			{
				ScaledLabel result = languageLabel;
				return result;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				languageLabel = value;
			}
		}

		/// <summary>
		/// Hooks Validating rather than Validated, so EndDateBox_Validating can cancel and keep
		/// focus in the end box.
		/// </summary>
		internal virtual DateTextBox EndDateBox
		{
			get
			{
				DateTextBox result = endDateBox;
				return result;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				CancelEventHandler handler = new CancelEventHandler(EndDateBox_Validating);
				DateTextBox box = endDateBox;
				if (box != null)
				{
					box.Validating -= handler;
				}
				endDateBox = value;
				box = endDateBox;
				if (box != null)
				{
					box.Validating += handler;
				}
			}
		}

		internal virtual ScaledLabel EndDateLabel
		{
			get
			{
				ScaledLabel result = endDateLabel;
				return result;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				endDateLabel = value;
			}
		}

		/// <summary>
		/// Hooks Validated, which fires only after the start box has passed validation, so the end
		/// date is adjusted only for an accepted start date.
		/// </summary>
		internal virtual DateTextBox StartDateBox
		{
			get
			{
				DateTextBox result = startDateBox;
				return result;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler handler = new EventHandler(StartDateBox_Validated);
				DateTextBox box = startDateBox;
				if (box != null)
				{
					box.Validated -= handler;
				}
				startDateBox = value;
				box = startDateBox;
				if (box != null)
				{
					box.Validated += handler;
				}
			}
		}

		internal virtual ScaledLabel StartDateLabel
		{
			get
			{
				ScaledLabel result = startDateLabel;
				return result;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				startDateLabel = value;
			}
		}

		internal virtual StyledComboBox PrinterComboBox
		{
			get
			{
				StyledComboBox result = printerComboBox;
				return result;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				printerComboBox = value;
			}
		}

		internal virtual ScaledLabel PrinterLabel
		{
			get
			{
				ScaledLabel result = printerLabel;
				return result;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				printerLabel = value;
			}
		}

		internal virtual ScalingButton TestButton
		{
			get
			{
				ScalingButton result = testButton;
				return result;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler handler = new EventHandler(TestButton_Click);
				ScalingButton button = testButton;
				if (button != null)
				{
					button.Click -= handler;
				}
				testButton = value;
				button = testButton;
				if (button != null)
				{
					button.Click += handler;
				}
			}
		}

		internal virtual ScalingButton PreviewButton
		{
			get
			{
				ScalingButton result = previewButton;
				return result;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler handler = new EventHandler(PreviewButton_Click);
				ScalingButton button = previewButton;
				if (button != null)
				{
					button.Click -= handler;
				}
				previewButton = value;
				button = previewButton;
				if (button != null)
				{
					button.Click += handler;
				}
			}
		}

		internal virtual ThemedNumericUpDown DisclosureLevelUpDown
		{
			get
			{
				ThemedNumericUpDown result = disclosureLevelUpDown;
				return result;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				disclosureLevelUpDown = value;
			}
		}

		internal virtual ScaledLabel DisclosureLevelLabel
		{
			get
			{
				ScaledLabel result = disclosureLevelLabel;
				return result;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				disclosureLevelLabel = value;
			}
		}

		internal virtual StyledComboBox ConfirmStatusComboBox
		{
			get
			{
				StyledComboBox result = confirmStatusComboBox;
				return result;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				confirmStatusComboBox = value;
			}
		}

		internal virtual ScaledLabel ConfirmStatusLabel
		{
			get
			{
				ScaledLabel result = confirmStatusLabel;
				return result;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				confirmStatusLabel = value;
			}
		}

		internal virtual StyledComboBox FromFiscalDateComboBox
		{
			get
			{
				StyledComboBox result = fromFiscalDateComboBox;
				return result;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				fromFiscalDateComboBox = value;
			}
		}

		internal virtual ScaledLabel FromFiscalDateLabel
		{
			get
			{
				ScaledLabel result = fromFiscalDateLabel;
				return result;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				fromFiscalDateLabel = value;
			}
		}

		internal virtual ScalingButton SearchAcctCodeButton
		{
			get
			{
				ScalingButton result = searchAcctCodeButton;
				return result;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler handler = new EventHandler(SearchAcctCodeButton_Click);
				ScalingButton button = searchAcctCodeButton;
				if (button != null)
				{
					button.Click -= handler;
				}
				searchAcctCodeButton = value;
				button = searchAcctCodeButton;
				if (button != null)
				{
					button.Click += handler;
				}
			}
		}

		/// <summary>
		/// Two handlers are wired: KeyPress opens the account lookup, and Validating checks the
		/// code and loads its name, level and type.
		/// </summary>
		internal virtual OverwriteTextBox AcctCodeTextBox
		{
			get
			{
				OverwriteTextBox result = acctCodeTextBox;
				return result;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				KeyPressEventHandler keyPressHandler = new KeyPressEventHandler(AcctCodeTextBox_KeyPress);
				CancelEventHandler validatingHandler = new CancelEventHandler(AcctCodeTextBox_Validating);
				OverwriteTextBox box = acctCodeTextBox;
				if (box != null)
				{
					box.KeyPress -= keyPressHandler;
					box.Validating -= validatingHandler;
				}
				acctCodeTextBox = value;
				box = acctCodeTextBox;
				if (box != null)
				{
					box.KeyPress += keyPressHandler;
					box.Validating += validatingHandler;
				}
			}
		}

		internal virtual ScaledLabel AcctCodeLabel
		{
			get
			{
				ScaledLabel result = acctCodeLabel;
				return result;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				acctCodeLabel = value;
			}
		}

		internal virtual OverwriteTextBox AcctNameTextBox
		{
			get
			{
				OverwriteTextBox result = acctNameTextBox;
				return result;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				acctNameTextBox = value;
			}
		}

		internal virtual ScaledLabel AcctNameLabel
		{
			get
			{
				ScaledLabel result = acctNameLabel;
				return result;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				acctNameLabel = value;
			}
		}

		internal virtual ScaledLabel SubsidiaryListLabel
		{
			get
			{
				ScaledLabel result = subsidiaryListLabel;
				return result;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				subsidiaryListLabel = value;
			}
		}

		internal virtual SelectionForm SubsidiaryListPanel
		{
			get
			{
				SelectionForm result = subsidiaryListPanel;
				return result;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				subsidiaryListPanel = value;
			}
		}

		/// <summary>
		/// Load is subscribed before the controls exist, but it fires only later, when the control
		/// is first shown. Setting tabPage.Session links the page back to this control, and a null
		/// page throws NullReferenceException here.
		/// </summary>
		public ReportFormBase(CustomTabPage page)
		{
			base.Load += new EventHandler(ReportFormBase_Load);
			tabPage = null;
			InitializeComponent();
			tabPage = page;
			tabPage.Session = this;
		}

		/// <summary>
		/// TaskKind.None leads GenerateReport to save the workbook and open the file.
		/// </summary>
		private void PreviewButton_Click(object sender, EventArgs e)
		{
			RunReport(ProgressDialog.TaskKind.None);
		}

		/// <summary>
		/// TaskKind.Idle leads GenerateReport to print the workbook and delete the file.
		/// </summary>
		private void PrintButton_Click(object sender, EventArgs e)
		{
			RunReport(ProgressDialog.TaskKind.Idle);
		}

		/// <summary>
		/// Runs a report through the progress dialog. Options are read before any check, an empty
		/// account code stops with a message, and the dialog runs GenerateReport as its worker
		/// predicate. Afterward, any failure status recorded in the options is shown. The inputs
		/// are reset after a run whether it succeeded or failed, but not after the empty-code
		/// return.
		/// </summary>
		private void RunReport(ProgressDialog.TaskKind kind)
		{
			ReportOptions options = CollectOptions();
			string text = null;
			string title;
			// An account code is required. Only emptiness is tested here, since the code's
			// validity was checked by AcctCodeTextBox_Validating.
			if (AcctCodeTextBox.Text.Length == 0)
			{
				title = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.CachedString2190(), StringTable.CachedString1480(), AppConfig.LastFileName);
				text = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.CachedString2190(), StringTable.CachedString2460(), AppConfig.LastFileName);
				MessageBox.Show(text, title, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
				return;
			}
			// Runs after CollectOptions has already copied the checked page names, so the saved
			// check states do not change this run's options.
			SubsidiaryListPanel.SaveCheckedItems();
			options.ReportKind = kind;
			// The dialog receives the same options object that GenerateReport fills in, so
			// ResultStatus is readable once ShowDialog returns.
			ProgressDialog dialog = new ProgressDialog(tabPage.Title, kind, options);
			dialog.SetPredicate(new ProgressDialog.WorkerPredicate(GenerateReport));
			if (kind == ProgressDialog.TaskKind.Idle)
			{
				// The printer name is passed only for printing, since the preview path opens the
				// file instead.
				dialog.SetPrinterName(((ComboBox)PrinterComboBox).Text);
			}
			dialog.ShowDialog();
			if (options.ResultStatus != ReportOptions.ReportState.None)
			{
				title = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.CachedString2190(), StringTable.CachedString1480(), AppConfig.LastFileName);
				switch (options.ResultStatus)
				{
				case ReportOptions.ReportState.Partial:
					text = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.CachedString2190(), StringTable.GetLiteral5473(), AppConfig.LastFileName);
					break;
				case ReportOptions.ReportState.Mismatch:
					text = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.CachedString2190(), StringTable.GetLiteral5474(), AppConfig.LastFileName);
					break;
				}
				// ErrorDetail holds the first unmatched key or the mismatching value, and it
				// replaces the GetLiteral5475 placeholder in the translated message.
				text = text.Replace(StringTable.GetLiteral5475(), options.ErrorDetail);
				MessageBox.Show(text, title, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
			}
			ResetInputs();
		}

		private void ResetButton_Click(object sender, EventArgs e)
		{
			ResetInputs();
		}

		private void SearchAcctCodeButton_Click(object sender, EventArgs e)
		{
			ShowAccountLookup(AcctCodeTextBox);
		}

		/// <summary>
		/// Same flow as RunReport, but GenerateReport runs on the UI thread with no dialog or
		/// worker. That means no progress or cancel, the Excel window is made visible, and the file
		/// is opened because ReportKind is None. Load hides this button unless
		/// DataStore.DebuggerAttached is set.
		/// </summary>
		private void TestButton_Click(object sender, EventArgs e)
		{
			ReportOptions options = CollectOptions();
			string text = null;
			string title;
			if (AcctCodeTextBox.Text.Length == 0)
			{
				title = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.CachedString2461(), StringTable.CachedString1480(), AppConfig.LastFileName);
				text = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.CachedString2461(), StringTable.CachedString2460(), AppConfig.LastFileName);
				MessageBox.Show(text, title, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
				return;
			}
			SubsidiaryListPanel.SaveCheckedItems();
			options.ReportKind = ProgressDialog.TaskKind.None;
			// With a null worker, every cancellation and progress check in PrepareReportData and
			// GenerateReport is skipped.
			GenerateReport(options, null, null);
			if (options.ResultStatus != ReportOptions.ReportState.None)
			{
				title = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.CachedString2461(), StringTable.CachedString1480(), AppConfig.LastFileName);
				switch (options.ResultStatus)
				{
				case ReportOptions.ReportState.Partial:
					text = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.CachedString2461(), StringTable.GetLiteral5473(), AppConfig.LastFileName);
					break;
				case ReportOptions.ReportState.Mismatch:
					text = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.CachedString2461(), StringTable.GetLiteral5474(), AppConfig.LastFileName);
					break;
				}
				text = text.Replace(StringTable.GetLiteral5475(), options.ErrorDetail);
				MessageBox.Show(text, title, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
			}
			ResetInputs();
		}

		/// <summary>
		/// Rejects an end date before the start date. The IsoDate strings are compared ordinally
		/// (binary compare), not parsed, and setting e.Cancel keeps focus in the end box.
		/// </summary>
		private void EndDateBox_Validating(object sender, CancelEventArgs e)
		{
			if (Operators.CompareString(EndDateBox.IsoDate, StartDateBox.IsoDate, false) < 0)
			{
				string title = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.CachedString2462(), StringTable.CachedString1480(), AppConfig.LastFileName);
				string text = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.CachedString2462(), StringTable.CachedString2463(), AppConfig.LastFileName);
				MessageBox.Show(text, title, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
				e.Cancel = true;
			}
		}

		/// <summary>
		/// When the accepted start date sorts after the end date, the end date is moved up to equal
		/// it, so the end box's own validation then passes.
		/// </summary>
		private void StartDateBox_Validated(object sender, EventArgs e)
		{
			if (Operators.CompareString(StartDateBox.IsoDate, EndDateBox.IsoDate, false) > 0)
			{
				EndDateBox.CompactDate = StartDateBox.IsoDate;
			}
		}

		/// <summary>
		/// Performs the access check, then loads the fiscal dates, the accounts and the page names
		/// in one batch and fills the combos and the page check boxes. The inputs are reset only at
		/// the end, once the combos have items to select.
		/// </summary>
		private void ReportFormBase_Load(object sender, EventArgs e)
		{
			SchemaNode fiscalQuery = new SchemaNode();
			SchemaNode accountQuery = new SchemaNode();
			SchemaNode subsidiaryQuery = new SchemaNode();
			SchemaNode[] queries = new SchemaNode[3];
			// If this call returns false, the toolbar menus are reset and the currently selected
			// tab of the desktop is removed. That assumes this page is the selected tab while it
			// loads.
			if (!AppHelpers.SaveRecordWithDialog(AppConfig.AuthToken, StartupChecks.SessionToken, StringTable.GetLiteral5476(), StringTable.CachedString1963(), tabPage.Title, true, true))
			{
				base.ResetMenus();
				MyServices.Forms.MainForm.CompanyDesktop.RemovePage(MyServices.Forms.MainForm.CompanyDesktop.GetTabControl().SelectedTab);
				return;
			}
			EnableToolbarFlags();
			// The Test button stays visible only when DataStore.DebuggerAttached is true.
			if (!DataStore.DebuggerAttached)
			{
				TestButton.Visible = false;
			}
			baseDate = AppHelpers.GetFormattedDate(DateHelper.FormatCompactDate(DateAndTime.Now));
			// The start date is preset one day after baseDate, so a baseDate of day D gives a
			// preset of D + 1.
			StartDateBox.PresetText = DateHelper.FormatCompactDate(DateHelper.ParseDate(baseDate).AddDays(1.0));
			// Selects column 1743 from table 1742, ordered by that column with the store's
			// descending keyword, so the fiscal combo lists dates newest first.
			fiscalQuery.Reset();
			fiscalQuery.Title = StartupChecks.DataSource;
			fiscalQuery.Description = StartupChecks.SessionToken;
			fiscalQuery.Note = StringTable.CachedString1742();
			fiscalQuery.Name = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString1742(), StringTable.CachedString1743());
			string text = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString1742(), StringTable.CachedString1743());
			text = text + StringTable.CachedString217() + StartupChecks.ActiveStore.DescendingKeyword();
			fiscalQuery.Mapping = text;
			fiscalQuery.Destination = StringTable.CachedString2465();
			// Selects columns 1142 and 5351 from table 1141, filtered on column 1142 by the
			// escaped TempPath value.
			accountQuery.Reset();
			accountQuery.Title = StartupChecks.DataSource;
			accountQuery.Description = StartupChecks.Scope;
			accountQuery.Note = StringTable.CachedString1141();
			text = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.Scope, StringTable.CachedString1141(), StringTable.CachedString1142());
			text = text + StringTable.GetText37() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.Scope, StringTable.CachedString1141(), StringTable.GetLiteral5351());
			accountQuery.Name = text;
			accountQuery.Alias = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.Scope, StringTable.CachedString1141(), StringTable.CachedString1142()) + StringTable.CachedString2496() + StartupChecks.ActiveStore.EscapeValue(StartupChecks.TempPath) + StringTable.CachedString216();
			accountQuery.Mapping = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.Scope, StringTable.CachedString1141(), StringTable.CachedString1142());
			accountQuery.Destination = StringTable.CachedString1143();
			// Selects column 5477 from table 220, filtered on column 5478 by the escaped TempPath
			// value.
			subsidiaryQuery.Reset();
			subsidiaryQuery.Title = StartupChecks.DataSource;
			subsidiaryQuery.Description = StartupChecks.SessionToken;
			subsidiaryQuery.Note = StringTable.CachedString220();
			subsidiaryQuery.Name = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString220(), StringTable.GetLiteral5477());
			subsidiaryQuery.Alias = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString220(), StringTable.GetLiteral5478()) + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(StartupChecks.TempPath) + StringTable.CachedString216();
			subsidiaryQuery.Mapping = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString220(), StringTable.GetLiteral5477());
			subsidiaryQuery.Destination = StringTable.GetLiteral5479();
			queries[0] = fiscalQuery;
			queries[1] = accountQuery;
			queries[2] = subsidiaryQuery;
			// QueryTables returns one DataTable per query, in the order of the queries array, so
			// tables[0] to tables[2] match the fiscal, account and page queries.
			DataTable[] tables = StartupChecks.ActiveStore.QueryTables(StartupChecks.DataSource, queries);
			RowCursor fiscalDates = new RowCursor(tables[0]);
			RowCursor accounts = new RowCursor(tables[1]);
			RowCursor subsidiaries = new RowCursor(tables[2]);
			// The index on column 5477 lets Seek below test whether an account code is already
			// listed as a page.
			subsidiaries.AddIndex(StringTable.GetLiteral5477(), StringTable.GetText4());
			FromFiscalDateComboBox.Items.Clear();
			// Index 0 is a translated fixed entry, which CollectOptions reads as "use the start
			// date". If any fiscal dates exist, a second fixed entry goes in before the formatted
			// dates.
			FromFiscalDateComboBox.Items.Add(Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.GetLiteral5480(), StringTable.CachedString1738(), AppConfig.LastFileName));
			if (fiscalDates.Count() > 0)
			{
				FromFiscalDateComboBox.Items.Add(StringTable.CachedString249());
			}
			fiscalDates.MoveFirst();
			while (!fiscalDates.IsEof())
			{
				FromFiscalDateComboBox.Items.Add(DateHelper.FormatDateDefault(fiscalDates.GetString(StringTable.CachedString1743())));
				fiscalDates.MoveNext();
			}
			AppHelpers.PopulateSortOptions(ConfirmStatusComboBox);
			AppHelpers.FillChoices(LanguageComboBox);
			AppHelpers.LoadPrinterList(PrinterComboBox);
			// Every returned page name gets a check box, and each one is set to Checked.
			// CollectOptions later passes the checked names to PrepareReportData.
			subsidiaries.MoveFirst();
			while (!subsidiaries.IsEof())
			{
				SubsidiaryListPanel.AddCheckBox(subsidiaries.GetString(StringTable.GetLiteral5477()));
				SubsidiaryListPanel.CheckBoxAt(subsidiaries.Position()).CheckState = CheckState.Checked;
				subsidiaries.MoveNext();
			}
			// Two passes over the accounts add check boxes for codes not already present as page
			// names. The first pass takes rows whose column 5351 equals the GetText4 value, and
			// the second takes all others, so the first group is listed first. These boxes are not
			// set to Checked here.
			accounts.MoveFirst();
			while (!accounts.IsEof())
			{
				if (Operators.CompareString(accounts.GetString(StringTable.GetLiteral5351()), StringTable.GetText4(), false) == 0)
				{
					subsidiaries.Seek(accounts.GetString(StringTable.CachedString1142()));
					if (subsidiaries.IsEof())
					{
						SubsidiaryListPanel.AddCheckBox(accounts.GetString(StringTable.CachedString1142()));
					}
				}
				accounts.MoveNext();
			}
			accounts.MoveFirst();
			while (!accounts.IsEof())
			{
				if (Operators.CompareString(accounts.GetString(StringTable.GetLiteral5351()), StringTable.GetText4(), false) != 0)
				{
					subsidiaries.Seek(accounts.GetString(StringTable.CachedString1142()));
					if (subsidiaries.IsEof())
					{
						SubsidiaryListPanel.AddCheckBox(accounts.GetString(StringTable.CachedString1142()));
					}
				}
				accounts.MoveNext();
			}
			// This must follow the combo filling, because ResetInputs sets SelectedIndex to 0 on
			// the combos, which throws ArgumentOutOfRangeException on an empty list.
			ResetInputs();
		}

		/// <summary>
		/// Maps the toolbar slots to this page's buttons: Slot2 resets, Slot3 previews and Slot4
		/// prints. Other flags are ignored.
		/// </summary>
		public override void OnSettingsApplied(CustomTabPage.TabPageFlag flag)
		{
			switch (flag)
			{
			case CustomTabPage.TabPageFlag.Slot2:
				ResetButton.TryClick();
				break;
			case CustomTabPage.TabPageFlag.Slot3:
				PreviewButton.TryClick();
				break;
			case CustomTabPage.TabPageFlag.Slot4:
				PrintButton.TryClick();
				break;
			}
		}

		/// <summary>
		/// Called from Load after the access check passes, so the three toolbar slots become
		/// available only on a page that stays open.
		/// </summary>
		private void EnableToolbarFlags()
		{
			tabPage.SetFlag(CustomTabPage.TabPageFlag.Slot2, true);
			tabPage.SetFlag(CustomTabPage.TabPageFlag.Slot3, true);
			tabPage.SetFlag(CustomTabPage.TabPageFlag.Slot4, true);
		}

		/// <summary>
		/// Builds the data the report needs and stores it in the four RowCursor fields. The balance
		/// query and the account query each combine the session database with one child query per
		/// selected page name. Each combined query fills a uniquely named temporary table, indexed
		/// on column 849. Four queries then read those tables before they are dropped. It returns
		/// false when the worker reports cancellation, and reports progress 10, 30 and 40 along the
		/// way.
		/// </summary>
		public bool PrepareReportData(object state, ProgressDialog dialog, BackgroundWorker worker)
		{
			ReportOptions options = (ReportOptions)state;
			string balanceTable = StartupChecks.ActiveStore.MakeUniqueName();
			string checkTable = StartupChecks.ActiveStore.MakeUniqueName();
			ColumnDef joinColumn = new ColumnDef();
			SchemaNode balanceQuery = new SchemaNode();
			SchemaNode accountQuery = new SchemaNode();
			SchemaNode specialAccountQuery = new SchemaNode();
			SchemaNode reportQuery = new SchemaNode();
			SchemaNode unmatchedQuery = new SchemaNode();
			SchemaNode mismatchQuery = new SchemaNode();
			int balanceIndex = 0;
			int accountIndex = 0;
			SchemaNode[] queries = new SchemaNode[4];
			// The top-level balance query reads the session database. The loop adds one child per
			// page name, with the database name wrapped between CachedString1144 and
			// CachedString314. Children get flag false here, while the account query's children
			// get flag true.
			balanceQuery = BuildReportQuery(StartupChecks.SessionToken, options);
			int last = checked(options.SelectedPageCount - 1);
			string database;
			for (int i = 0; i <= last; i = checked(i + 1))
			{
				database = StringTable.CachedString1144() + options.GetPageName(i) + StringTable.CachedString314();
				balanceQuery.SetChildAt(balanceIndex, BuildReportQuery(database, options));
				balanceQuery.SetFlagAt(balanceIndex, false);
				balanceIndex = checked(balanceIndex + 1);
			}
			balanceQuery.Destination = StringTable.GetLiteral5481();
			// The account query likewise covers the session database plus every selected page. It
			// fills checkTable, the table the unmatched and mismatch queries inspect.
			accountQuery = BuildAccountQuery(StartupChecks.SessionToken);
			last = checked(options.SelectedPageCount - 1);
			for (int i = 0; i <= last; i = checked(i + 1))
			{
				database = StringTable.CachedString1144() + options.GetPageName(i) + StringTable.CachedString314();
				accountQuery.SetChildAt(accountIndex, BuildAccountQuery(database));
				accountQuery.SetFlagAt(accountIndex, true);
				accountIndex = checked(accountIndex + 1);
			}
			accountQuery.Destination = StringTable.GetLiteral5482();
			// Reads every column of table 1054, filtered on column 1271. GenerateReport uses the
			// first row as the special account that receives the folded-in total.
			specialAccountQuery.Reset();
			specialAccountQuery.Title = StartupChecks.DataSource;
			specialAccountQuery.Description = StartupChecks.SessionToken;
			specialAccountQuery.Note = StringTable.CachedString1054();
			specialAccountQuery.Name = StartupChecks.ActiveStore.AllColumns();
			specialAccountQuery.Alias = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString1054(), StringTable.CachedString1271());
			specialAccountQuery.Destination = StringTable.GetLiteral5483();
			// Regroups balanceTable by column 849. Rows from the session and from each page
			// database were combined into balanceTable, so the four amount columns are summed
			// again. The HAVING-style Target keeps a group when any of the four sums passes the
			// CachedString1073 test.
			reportQuery.Reset();
			reportQuery.Title = StartupChecks.DataSource;
			reportQuery.Description = StartupChecks.SessionToken;
			reportQuery.Note = balanceTable;
			string columns = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, balanceTable, StringTable.CachedString2467());
			columns = columns + StringTable.GetText37() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, balanceTable, StringTable.CachedString849());
			columns = columns + StringTable.GetText37() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, balanceTable, StringTable.CachedString1246());
			columns = columns + StringTable.GetText37() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, balanceTable, StringTable.CachedString1247());
			columns = columns + StringTable.GetText37() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, balanceTable, StringTable.CachedString1255());
			columns = columns + StringTable.GetText37() + StartupChecks.ActiveStore.SumOf(StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, balanceTable, StringTable.CachedString2468()), StringTable.CachedString2468());
			columns = columns + StringTable.GetText37() + StartupChecks.ActiveStore.SumOf(StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, balanceTable, StringTable.GetLiteral5484()), StringTable.GetLiteral5484());
			columns = columns + StringTable.GetText37() + StartupChecks.ActiveStore.SumOf(StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, balanceTable, StringTable.GetLiteral4917()), StringTable.GetLiteral4917());
			columns = columns + StringTable.GetText37() + StartupChecks.ActiveStore.SumOf(StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, balanceTable, StringTable.GetLiteral4919()), StringTable.GetLiteral4919());
			reportQuery.Name = columns;
			reportQuery.Source = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, balanceTable, StringTable.CachedString849());
			string having = StartupChecks.ActiveStore.QuoteIdentifier(StringTable.CachedString2468()) + StringTable.CachedString1073();
			having = having + StringTable.CachedString217() + StartupChecks.ActiveStore.OrKeyword();
			having = having + StringTable.CachedString217() + StartupChecks.ActiveStore.QuoteIdentifier(StringTable.GetLiteral5484()) + StringTable.CachedString1073();
			having = having + StringTable.CachedString217() + StartupChecks.ActiveStore.OrKeyword();
			having = having + StringTable.CachedString217() + StartupChecks.ActiveStore.QuoteIdentifier(StringTable.GetLiteral4917()) + StringTable.CachedString1073();
			having = having + StringTable.CachedString217() + StartupChecks.ActiveStore.OrKeyword();
			having = having + StringTable.CachedString217() + StartupChecks.ActiveStore.QuoteIdentifier(StringTable.GetLiteral4919()) + StringTable.CachedString1073();
			reportQuery.Target = having;
			reportQuery.Destination = StringTable.GetLiteral5481();
			// Groups checkTable by column 849 and counts each group. The Target condition on that
			// count decides which keys come back as unmatched, and any returned row makes
			// GenerateReport stop with Partial.
			unmatchedQuery.Reset();
			unmatchedQuery.Title = StartupChecks.DataSource;
			unmatchedQuery.Description = StartupChecks.SessionToken;
			unmatchedQuery.Note = checkTable;
			columns = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, checkTable, StringTable.CachedString849());
			columns = columns + StringTable.GetText37() + StartupChecks.ActiveStore.CountColumn(StartupChecks.DataSource, StartupChecks.SessionToken, checkTable, StringTable.CachedString849(), StringTable.GetCachedString639());
			unmatchedQuery.Name = columns;
			unmatchedQuery.Source = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, checkTable, StringTable.CachedString849());
			unmatchedQuery.Target = StartupChecks.ActiveStore.QuoteIdentifier(StringTable.GetCachedString639()) + StringTable.GetLiteral5485();
			// Join definition of kind Alternate between table 999 and table 846 on their 849
			// columns. The mismatch query uses it to pair each checkTable row with its
			// counterpart.
			joinColumn.Reset();
			joinColumn.Name = StartupChecks.DataSource;
			joinColumn.Type = StartupChecks.SessionToken;
			joinColumn.Length = StringTable.CachedString1054();
			joinColumn.Decimals = StringTable.CachedString999();
			joinColumn.Kind = ColumnDef.ColumnKind.Alternate;
			joinColumn.Format = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString999(), StringTable.CachedString849()) + StringTable.CachedString1000() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString849());
			// Selects column 849 from both sides of the join under the aliases 5486 and 5487.
			// GenerateReport compares the two per row.
			mismatchQuery.Reset();
			mismatchQuery.Title = StartupChecks.DataSource;
			mismatchQuery.Description = StartupChecks.SessionToken;
			mismatchQuery.Note = checkTable;
			mismatchQuery.Label = StringTable.CachedString846();
			columns = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString849(), StringTable.GetLiteral5486());
			columns = columns + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString999(), StringTable.CachedString849(), StringTable.GetLiteral5487());
			mismatchQuery.Name = columns;
			mismatchQuery.SetColumnAt(0, joinColumn);
			// Array order fixes the tables[] indexes used below: 0 special account, 1 report, 2
			// unmatched, 3 mismatch.
			queries[0] = specialAccountQuery;
			queries[1] = reportQuery;
			queries[2] = unmatchedQuery;
			queries[3] = mismatchQuery;
			// Both temporary tables must exist and be indexed before QueryTables runs, because
			// the report, unmatched and mismatch queries read from them.
			StartupChecks.ActiveStore.CreateTable(StartupChecks.DataSource, StartupChecks.SessionToken, balanceTable, balanceQuery, false);
			StartupChecks.ActiveStore.CreateIndex(StartupChecks.DataSource, StartupChecks.SessionToken, balanceTable, StringTable.CachedString849());
			StartupChecks.ActiveStore.CreateTable(StartupChecks.DataSource, StartupChecks.SessionToken, checkTable, accountQuery, false);
			StartupChecks.ActiveStore.CreateIndex(StartupChecks.DataSource, StartupChecks.SessionToken, checkTable, StringTable.CachedString849());
			// Cancellation is tested only between the major steps, so a batch that has started
			// always runs to its end.
			if (worker != null)
			{
				if (worker.CancellationPending)
				{
					return false;
				}
				worker.ReportProgress(10);
			}
			// The temporary tables are dropped right after the query batch runs. If QueryTables
			// throws, they are not dropped.
			DataTable[] tables = StartupChecks.ActiveStore.QueryTables(StartupChecks.DataSource, queries);
			StartupChecks.ActiveStore.DropTable(StartupChecks.DataSource, StartupChecks.SessionToken, balanceTable, false);
			StartupChecks.ActiveStore.DropTable(StartupChecks.DataSource, StartupChecks.SessionToken, checkTable, false);
			if (worker != null)
			{
				if (worker.CancellationPending)
				{
					return false;
				}
				worker.ReportProgress(30);
			}
			// The fields are replaced only after every query succeeded, so an earlier return
			// leaves the previous run's cursors in place.
			specialAccountRows = new RowCursor(tables[0]);
			reportRows = new RowCursor(tables[1]);
			unmatchedRows = new RowCursor(tables[2]);
			mismatchRows = new RowCursor(tables[3]);
			// An index on column 849 (named CachedString1926) is made active so GenerateReport's
			// Seek can find the special account's row.
			reportRows.AddIndex(StringTable.CachedString849(), StringTable.CachedString1926());
			reportRows.UseIndex(StringTable.CachedString1926());
			if (worker != null)
			{
				if (worker.CancellationPending)
				{
					return false;
				}
				worker.ReportProgress(40);
			}
			return true;
		}

		/// <summary>
		/// Builds one per-database balance query. It joins the movement table (846) to table 999,
		/// then to table 2192 at the level chosen by MatchCount + CopyCount. It selects the account
		/// column chosen by MatchCount, the deeper grouping column, three text columns and four
		/// conditional sums, and filters by end date, optional account and status. The Target keeps
		/// only groups where any sum passes the CachedString1073 test.
		/// </summary>
		public SchemaNode BuildReportQuery(string database, ReportOptions options)
		{
			ColumnDef accountJoin = new ColumnDef();
			ColumnDef levelJoin = new ColumnDef();
			SchemaNode query = new SchemaNode();
			string columns = null;
			accountJoin.Reset();
			accountJoin.Name = StartupChecks.DataSource;
			accountJoin.Type = StartupChecks.SessionToken;
			accountJoin.Length = StringTable.CachedString1054();
			accountJoin.Decimals = StringTable.CachedString999();
			accountJoin.Format = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString999(), StringTable.CachedString849()) + StringTable.CachedString1000() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString849());
			levelJoin.Reset();
			levelJoin.Name = StartupChecks.DataSource;
			levelJoin.Type = StartupChecks.SessionToken;
			levelJoin.Length = StringTable.CachedString1054();
			levelJoin.Decimals = StringTable.CachedString2192();
			// Example: MatchCount 2 with CopyCount 1 gives level 3. The level join then uses
			// column 1275, and the second switch below selects column 1275 as 849, so grouping
			// happens one level deeper than the account's own column. Level 5 falls to the default
			// branch, which names the same 1277 column that case 5 below selects.
			int level = checked(options.MatchCount + Convert.ToInt32(options.CopyCount));
			switch (level)
			{
			case 2:
				levelJoin.Format = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString2192(), StringTable.CachedString849()) + StringTable.CachedString1000() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString999(), StringTable.CachedString1274());
				break;
			case 3:
				levelJoin.Format = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString2192(), StringTable.CachedString849()) + StringTable.CachedString1000() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString999(), StringTable.CachedString1275());
				break;
			case 4:
				levelJoin.Format = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString2192(), StringTable.CachedString849()) + StringTable.CachedString1000() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString999(), StringTable.CachedString1276());
				break;
			default:
				levelJoin.Format = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString2192(), StringTable.CachedString849()) + StringTable.CachedString1000() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString999(), StringTable.CachedString1277());
				break;
			}
			query.Reset();
			query.Title = StartupChecks.DataSource;
			query.Description = database;
			query.Note = StringTable.CachedString1234();
			query.Label = StringTable.CachedString846();
			// The MatchCount column is aliased 2467. GenerateReport compares that column with
			// AcctCode to keep the account's own row in the worksheet.
			switch (options.MatchCount)
			{
			case 1:
				columns = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString2192(), StringTable.CachedString1273(), StringTable.CachedString2467());
				break;
			case 2:
				columns = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString2192(), StringTable.CachedString1274(), StringTable.CachedString2467());
				break;
			case 3:
				columns = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString2192(), StringTable.CachedString1275(), StringTable.CachedString2467());
				break;
			case 4:
				columns = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString2192(), StringTable.CachedString1276(), StringTable.CachedString2467());
				break;
			}
			switch (checked(options.MatchCount + Convert.ToInt32(options.CopyCount)))
			{
			case 2:
				columns = columns + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString2192(), StringTable.CachedString1274(), StringTable.CachedString849());
				break;
			case 3:
				columns = columns + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString2192(), StringTable.CachedString1275(), StringTable.CachedString849());
				break;
			case 4:
				columns = columns + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString2192(), StringTable.CachedString1276(), StringTable.CachedString849());
				break;
			case 5:
				columns = columns + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString2192(), StringTable.CachedString1277(), StringTable.CachedString849());
				break;
			}
			columns = columns + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString2192(), StringTable.CachedString1246());
			columns = columns + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString2192(), StringTable.CachedString1247());
			columns = columns + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString2192(), StringTable.CachedString1255());
			// The first sum adds the amount column 854 only for rows whose date column 856 meets
			// the CachedString228 test against StartDate, and adds the CachedString272 value
			// otherwise. It is aliased 2468.
			string condition = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString856()) + StringTable.CachedString228() + StartupChecks.ActiveStore.EscapeValue(options.StartDate) + StringTable.CachedString216();
			string amountColumn = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString854());
			string elseValue = StringTable.CachedString272();
			string caseExpression = StartupChecks.ActiveStore.IfExpression(condition, amountColumn, elseValue);
			columns = columns + StringTable.GetText37() + StartupChecks.ActiveStore.SumOf(caseExpression, StringTable.CachedString2468());
			// The second sum, aliased 5484, needs the level table's flag 1075 to be false and the
			// date to meet the CachedString859 test against FiscalDate.
			condition = StartupChecks.ActiveStore.NotKeyword();
			condition = condition + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString2192(), StringTable.CachedString1075());
			condition = condition + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
			condition = condition + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString856()) + StringTable.CachedString859() + StartupChecks.ActiveStore.EscapeValue(options.FiscalDate) + StringTable.CachedString216();
			amountColumn = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString854());
			elseValue = StringTable.CachedString272();
			caseExpression = StartupChecks.ActiveStore.IfExpression(condition, amountColumn, elseValue);
			columns = columns + StringTable.GetText37() + StartupChecks.ActiveStore.SumOf(caseExpression, StringTable.GetLiteral5484());
			// The third and fourth sums share the CachedString857 date test against StartDate.
			// They split on the amount column with two different tests, GetLiteral4025 and
			// GetLiteral4918, and are aliased 4917 and 4919.
			condition = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString856()) + StringTable.CachedString857() + StartupChecks.ActiveStore.EscapeValue(options.StartDate) + StringTable.CachedString216();
			condition = condition + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
			condition = condition + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString854()) + StringTable.GetLiteral4025();
			amountColumn = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString854());
			elseValue = StringTable.CachedString272();
			caseExpression = StartupChecks.ActiveStore.IfExpression(condition, amountColumn, elseValue);
			columns = columns + StringTable.GetText37() + StartupChecks.ActiveStore.SumOf(caseExpression, StringTable.GetLiteral4917());
			condition = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString856()) + StringTable.CachedString857() + StartupChecks.ActiveStore.EscapeValue(options.StartDate) + StringTable.CachedString216();
			condition = condition + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
			condition = condition + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString854()) + StringTable.GetLiteral4918();
			amountColumn = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString854());
			elseValue = StringTable.CachedString272();
			caseExpression = StartupChecks.ActiveStore.IfExpression(condition, amountColumn, elseValue);
			columns = columns + StringTable.GetText37() + StartupChecks.ActiveStore.SumOf(caseExpression, StringTable.GetLiteral4919());
			query.Name = columns;
			// Column slots 0 and 1 hold the account join and the level join, in that order.
			query.SetColumnAt(0, accountJoin);
			query.SetColumnAt(1, levelJoin);
			// Rows are always limited by the end date. The account condition is added only when
			// AcctName differs from CachedString1259, which lets that type cover all accounts.
			string filter = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString856()) + StringTable.CachedString859() + StartupChecks.ActiveStore.EscapeValue(options.EndDate) + StringTable.CachedString216();
			if (Operators.CompareString(options.AcctName, StringTable.CachedString1259(), false) != 0)
			{
				filter = filter + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
				switch (options.MatchCount)
				{
				case 1:
					filter = filter + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString2192(), StringTable.CachedString1273()) + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(options.AcctCode) + StringTable.CachedString216();
					break;
				case 2:
					filter = filter + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString2192(), StringTable.CachedString1274()) + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(options.AcctCode) + StringTable.CachedString216();
					break;
				case 3:
					filter = filter + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString2192(), StringTable.CachedString1275()) + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(options.AcctCode) + StringTable.CachedString216();
					break;
				case 4:
					filter = filter + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString2192(), StringTable.CachedString1276()) + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(options.AcctCode) + StringTable.CachedString216();
					break;
				}
			}
			// Sort key CachedString306 requires flag 1076 and CachedString310 requires its
			// negation. Any other key, including the index 0 default, adds no status condition.
			if (Operators.CompareString(options.SortKey, StringTable.CachedString306(), false) == 0)
			{
				filter = filter + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
				filter = filter + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString1076());
			}
			else if (Operators.CompareString(options.SortKey, StringTable.CachedString310(), false) == 0)
			{
				filter = filter + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
				filter = filter + StringTable.CachedString217() + StartupChecks.ActiveStore.NotKeyword();
				filter = filter + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString1076());
			}
			query.Alias = filter;
			// Grouping is by the column aliased 849, the deeper level column chosen above.
			query.Source = StartupChecks.ActiveStore.QuoteIdentifier(StringTable.CachedString849());
			string having = StartupChecks.ActiveStore.QuoteIdentifier(StringTable.CachedString2468()) + StringTable.CachedString1073();
			having = having + StringTable.CachedString217() + StartupChecks.ActiveStore.OrKeyword();
			having = having + StringTable.CachedString217() + StartupChecks.ActiveStore.QuoteIdentifier(StringTable.GetLiteral5484()) + StringTable.CachedString1073();
			having = having + StringTable.CachedString217() + StartupChecks.ActiveStore.OrKeyword();
			having = having + StringTable.CachedString217() + StartupChecks.ActiveStore.QuoteIdentifier(StringTable.GetLiteral4917()) + StringTable.CachedString1073();
			having = having + StringTable.CachedString217() + StartupChecks.ActiveStore.OrKeyword();
			having = having + StringTable.CachedString217() + StartupChecks.ActiveStore.QuoteIdentifier(StringTable.GetLiteral4919()) + StringTable.CachedString1073();
			query.Target = having;
			return query;
		}

		/// <summary>
		/// Selects column 849, the type column 1249, column 1255 and the five level columns 1273 to
		/// 1277 from table 1054 in the given database. It is used both for the session and for each
		/// selected page.
		/// </summary>
		public SchemaNode BuildAccountQuery(string database)
		{
			SchemaNode query = new SchemaNode();
			string columns = null;
			query.Reset();
			query.Title = StartupChecks.DataSource;
			query.Description = database;
			query.Note = StringTable.CachedString1054();
			columns = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, database, StringTable.CachedString1054(), StringTable.CachedString849());
			columns = columns + StringTable.GetText37() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, database, StringTable.CachedString1054(), StringTable.CachedString1249());
			columns = columns + StringTable.GetText37() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, database, StringTable.CachedString1054(), StringTable.CachedString1255());
			columns = columns + StringTable.GetText37() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, database, StringTable.CachedString1054(), StringTable.CachedString1273());
			columns = columns + StringTable.GetText37() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, database, StringTable.CachedString1054(), StringTable.CachedString1274());
			columns = columns + StringTable.GetText37() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, database, StringTable.CachedString1054(), StringTable.CachedString1275());
			columns = columns + StringTable.GetText37() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, database, StringTable.CachedString1054(), StringTable.CachedString1276());
			columns = columns + StringTable.GetText37() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, database, StringTable.CachedString1054(), StringTable.CachedString1277());
			query.Name = columns;
			return query;
		}

		/// <summary>
		/// Prepares the data, rejects unmatched or mismatching results, and then writes one
		/// worksheet row per kept group into a copy of an embedded template. Depending on
		/// ReportKind, it then opens or prints the workbook. It returns false on cancellation, on a
		/// failed check, or when no rows came back, and it records any check failure in the options
		/// passed in. The dialog and worker are null when called from TestButton_Click.
		/// </summary>
		public bool GenerateReport(object state, ProgressDialog dialog = null, BackgroundWorker worker = null)
		{
			ReportOptions options = (ReportOptions)state;
			string fileName = null;
			decimal total = default(decimal);
			// GetObjectValue returns the state as is for a reference type, so PrepareReportData
			// receives the same options object.
			if (!PrepareReportData(RuntimeHelpers.GetObjectValue(state), dialog, worker))
			{
				return false;
			}
			// Only the first unmatched key is reported, through ErrorDetail.
			if (unmatchedRows.Count() > 0)
			{
				unmatchedRows.MoveFirst();
				options.ResultStatus = ReportOptions.ReportState.Partial;
				options.ErrorDetail = unmatchedRows.GetString(StringTable.CachedString849());
				return false;
			}
			// Stops at the first row whose two compared columns differ and reports that row's 5486
			// value.
			mismatchRows.MoveFirst();
			while (!mismatchRows.IsEof())
			{
				if (Operators.CompareString(mismatchRows.GetString(StringTable.GetLiteral5486()), mismatchRows.GetString(StringTable.GetLiteral5487()), false) != 0)
				{
					options.ResultStatus = ReportOptions.ReportState.Mismatch;
					options.ErrorDetail = mismatchRows.GetString(StringTable.GetLiteral5486());
					return false;
				}
				mismatchRows.MoveNext();
			}
			if (worker != null && worker.CancellationPending)
			{
				return false;
			}
			// An empty report gives no workbook and no status, so the caller shows no message.
			if (reportRows.Count() == 0)
			{
				return false;
			}
			// Excel is started through the session only after all checks passed. Later
			// cancellation paths call Close2 so the instance does not stay open.
			ProgressDialog.ExcelSession session = new ProgressDialog.ExcelSession();
			Excel.Application app = session.ExcelApp;
			// Without a worker, the call came from the Test button, so Excel is shown on screen.
			if (worker == null)
			{
				app.Visible = true;
			}
			// For the all-accounts type, the 5484 sums of every row are added into a total that is
			// moved onto the special account's 2468 column. Example: 5484 values of 10 and 15 give
			// a total of 25, added to that account's 2468 sum.
			if (Operators.CompareString(options.AcctName, StringTable.CachedString1259(), false) == 0)
			{
				reportRows.MoveFirst();
				while (!reportRows.IsEof())
				{
					total = decimal.Add(total, reportRows.GetDecimal(StringTable.GetLiteral5484()));
					reportRows.MoveNext();
				}
				// If table 1054 returned no special account, a row is built from fixed literals so
				// the total still has an account to land on.
				if (specialAccountRows.Count() == 0)
				{
					specialAccountRows.Table().Rows.Add();
					specialAccountRows.Table().Rows[0][StringTable.CachedString849()] = StringTable.GetLiteral5488();
					specialAccountRows.Table().Rows[0][StringTable.CachedString1246()] = StringTable.GetLiteral5489();
					specialAccountRows.Table().Rows[0][StringTable.CachedString1247()] = StringTable.GetLiteral5490();
					specialAccountRows.Table().Rows[0][StringTable.CachedString1255()] = StringTable.CachedString1259();
					specialAccountRows.MoveFirst();
				}
				// A zero total changes nothing. Otherwise the special account's row is found, or
				// appended when missing, and Seek runs again so the cursor points at it before
				// SetDecimal.
				if (decimal.Compare(total, 0m) != 0)
				{
					reportRows.Seek(specialAccountRows.GetString(StringTable.CachedString849()));
					if (reportRows.IsEof())
					{
						reportRows.Table().Rows.Add();
						reportRows.Table().Rows[checked(reportRows.Table().Rows.Count - 1)][StringTable.CachedString2467()] = options.AcctCode;
						reportRows.Table().Rows[checked(reportRows.Table().Rows.Count - 1)][StringTable.CachedString849()] = specialAccountRows.GetString(StringTable.CachedString849());
						reportRows.Table().Rows[checked(reportRows.Table().Rows.Count - 1)][StringTable.CachedString1246()] = specialAccountRows.GetString(StringTable.CachedString1246());
						reportRows.Table().Rows[checked(reportRows.Table().Rows.Count - 1)][StringTable.CachedString1247()] = specialAccountRows.GetString(StringTable.CachedString1247());
						reportRows.Table().Rows[checked(reportRows.Table().Rows.Count - 1)][StringTable.CachedString1255()] = specialAccountRows.GetString(StringTable.CachedString1255());
						reportRows.Seek(specialAccountRows.GetString(StringTable.CachedString849()));
					}
					// Adds the total to whatever the row already held under 2468, so an existing
					// balance on the special account is kept.
					reportRows.SetDecimal(StringTable.CachedString2468(), decimal.Add(reportRows.GetDecimal(StringTable.CachedString2468()), total));
				}
			}
			if (worker != null)
			{
				if (worker.CancellationPending)
				{
					session.Close2();
					return false;
				}
				worker.ReportProgress(50);
			}
			string statusFilter = options.StatusFilter;
			// The template follows the chosen language. A language matching neither value uses
			// the first template.
			if (Operators.CompareString(statusFilter, StringTable.CachedString320(), false) == 0)
			{
				fileName = Utilities.SaveBytesToFile(AppResources.GetBytes21(), StringTable.LoadString607(), null);
			}
			else if (Operators.CompareString(statusFilter, StringTable.CachedString290(), false) == 0)
			{
				fileName = Utilities.SaveBytesToFile(AppResources.GetBytes22(), StringTable.LoadString607(), null);
			}
			else
			{
				fileName = Utilities.SaveBytesToFile(AppResources.GetBytes21(), StringTable.LoadString607(), null);
			}
			// The template is written to the file path returned by SaveBytesToFile and opened from
			// there, so the preview path saves to that same file.
			Excel.Workbook workbook = app.Workbooks.Open(fileName, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value);
			((Excel._Workbook)workbook).Activate();
			Excel.Worksheet worksheet = (Excel.Worksheet)workbook.Sheets[StringTable.GetLiteral4924()];
			((Excel._Worksheet)worksheet).Activate();
			// The header cell CachedString877 gets a message matched to the template. A third
			// language value leaves the template's own text.
			statusFilter = options.StatusFilter;
			if (Operators.CompareString(statusFilter, StringTable.CachedString320(), false) == 0)
			{
				worksheet.Range[StringTable.CachedString877(), Missing.Value].Formula = AppConfig.StatusMessage;
			}
			else if (Operators.CompareString(statusFilter, StringTable.CachedString290(), false) == 0)
			{
				worksheet.Range[StringTable.CachedString877(), Missing.Value].Formula = AppConfig.DetailMessage;
			}
			// These Translate calls pass options.StatusFilter as the language, so worksheet texts
			// follow the chosen language while message boxes use AppConfig.LastFileName.
			worksheet.Range[StringTable.CachedString2204(), Missing.Value].Formula = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.CachedString2205(), StringTable.GetLiteral5491(), options.StatusFilter);
			string text = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.CachedString2205(), StringTable.CachedString2207(), options.StatusFilter);
			text = text.Replace(StringTable.CachedString2208(), DateHelper.FormatDate(DateAndTime.Today, StringTable.CachedString254(), false));
			worksheet.Range[StringTable.GetLiteral5015(), Missing.Value].Formula = text;
			text = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.CachedString2205(), StringTable.GetLiteral4927(), options.StatusFilter);
			// The opening-balance heading shows the day before StartDate. A start of day D prints
			// D - 1.
			text = text.Replace(StringTable.CachedString2474(), DateHelper.FormatDate(DateHelper.ParseDate(options.StartDate).AddDays(-1.0)));
			worksheet.Range[StringTable.CachedString2475(), Missing.Value].Formula = text;
			text = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.CachedString2205(), StringTable.GetLiteral4928(), options.StatusFilter);
			text = text.Replace(StringTable.CachedString2293(), DateHelper.FormatDateDefault(options.EndDate));
			worksheet.Range[StringTable.CachedString2302(), Missing.Value].Formula = text;
			// The same AppConfig.ReportFormat value is written into six fixed cells of the
			// template.
			worksheet.Range[StringTable.GetLiteral5016(), Missing.Value].Formula = AppConfig.ReportFormat;
			worksheet.Range[StringTable.GetLiteral4929(), Missing.Value].Formula = AppConfig.ReportFormat;
			worksheet.Range[StringTable.GetLiteral4930(), Missing.Value].Formula = AppConfig.ReportFormat;
			worksheet.Range[StringTable.GetLiteral4931(), Missing.Value].Formula = AppConfig.ReportFormat;
			worksheet.Range[StringTable.GetLiteral4932(), Missing.Value].Formula = AppConfig.ReportFormat;
			worksheet.Range[StringTable.GetLiteral4933(), Missing.Value].Formula = AppConfig.ReportFormat;
			reportRows.MoveFirst();
			// Data rows start at worksheet row 7 and step by 2, so each kept group uses one row
			// plus one spacing row.
			int row = 7;
			while (!reportRows.IsEof())
			{
				// A row is written only if its 2467 column equals AcctCode, its 2468 minus 5484
				// difference is non-zero, or its 4917 or 4919 sum is non-zero. Otherwise it is
				// skipped without using a worksheet row.
				bool skip = true;
				if (Operators.CompareString(reportRows.GetString(StringTable.CachedString2467()), options.AcctCode, false) == 0)
				{
					skip = false;
				}
				if (decimal.Compare(decimal.Subtract(reportRows.GetDecimal(StringTable.CachedString2468()), reportRows.GetDecimal(StringTable.GetLiteral5484())), 0m) != 0)
				{
					skip = false;
				}
				if (decimal.Compare(reportRows.GetDecimal(StringTable.GetLiteral4917()), 0m) != 0)
				{
					skip = false;
				}
				if (decimal.Compare(reportRows.GetDecimal(StringTable.GetLiteral4919()), 0m) != 0)
				{
					skip = false;
				}
				if (skip)
				{
					reportRows.MoveNext();
					continue;
				}
				// The key column is written only when the key's first character differs from
				// CachedString2371. The key must not be empty here, because Substring(0, 1) throws
				// on an empty string.
				if (Operators.CompareString(reportRows.GetString(StringTable.CachedString849()).Substring(0, 1), StringTable.CachedString2371(), false) != 0)
				{
					worksheet.Range[StringTable.CachedString238() + row, Missing.Value].Formula = reportRows.GetString(StringTable.CachedString849());
				}
				worksheet.Range[StringTable.CachedString2215() + row, Missing.Value].Formula = Utilities.SelectTextOrFallback(reportRows.GetString(StringTable.CachedString1246()), reportRows.GetString(StringTable.CachedString1247()), options.StatusFilter);
				// The difference 2468 minus 5484 goes into one of two columns by sign. For
				// example, 100 - 150 = -50 writes 0 in column 306 and 50 in column 323.
				if (decimal.Compare(decimal.Subtract(reportRows.GetDecimal(StringTable.CachedString2468()), reportRows.GetDecimal(StringTable.GetLiteral5484())), 0m) >= 0)
				{
					worksheet.Range[StringTable.CachedString306() + row, Missing.Value].Formula = decimal.Subtract(reportRows.GetDecimal(StringTable.CachedString2468()), reportRows.GetDecimal(StringTable.GetLiteral5484()));
					worksheet.Range[StringTable.CachedString323() + row, Missing.Value].Formula = 0;
				}
				else
				{
					worksheet.Range[StringTable.CachedString306() + row, Missing.Value].Formula = 0;
					worksheet.Range[StringTable.CachedString323() + row, Missing.Value].Formula = decimal.Multiply(-1m, decimal.Subtract(reportRows.GetDecimal(StringTable.CachedString2468()), reportRows.GetDecimal(StringTable.GetLiteral5484())));
				}
				worksheet.Range[StringTable.CachedString2216() + row, Missing.Value].Formula = reportRows.GetDecimal(StringTable.GetLiteral4917());
				// The 4919 sum is written negated, so its sign is flipped relative to the 4917
				// column.
				worksheet.Range[StringTable.CachedString2217() + row, Missing.Value].Formula = decimal.Multiply(-1m, reportRows.GetDecimal(StringTable.GetLiteral4919()));
				// The two formula columns are assembled from literal pieces around the current row
				// number, so each formula refers to cells on its own row.
				worksheet.Range[StringTable.CachedString2309() + row, Missing.Value].Formula = StringTable.GetLiteral5017() + row + StringTable.GetLiteral4947() + row + StringTable.GetLiteral4946() + row + StringTable.CachedString2439() + row + StringTable.GetLiteral5018() + row + StringTable.GetLiteral4947() + row + StringTable.GetLiteral4946() + row + StringTable.CachedString2439() + row + StringTable.GetLiteral4944();
				worksheet.Range[StringTable.CachedString2310() + row, Missing.Value].Formula = StringTable.GetLiteral5017() + row + StringTable.GetLiteral4947() + row + StringTable.GetLiteral4946() + row + StringTable.CachedString2439() + row + StringTable.GetLiteral5019() + row + StringTable.GetLiteral4940() + row + StringTable.GetLiteral5020() + row + StringTable.GetLiteral5021() + row + StringTable.GetLiteral4944();
				row = checked(row + 2);
				reportRows.MoveNext();
				if (worker != null)
				{
					if (worker.CancellationPending)
					{
						session.Close2();
						return false;
					}
					// Progress runs from 50 to 90 with the cursor position. For example, position
					// 5 of 10 reports 50 + round(0.5 × 40) = 70.
					worker.ReportProgress(checked(50 + (int)Math.Round((double)reportRows.Position() / (double)reportRows.Count() * 40.0)));
				}
			}
			// After the loop, row is 2 past the last data row. Stepping back 1 puts the totals on
			// the spacing row right below it. Example: data on rows 7 and 9 leave row at 11, so
			// the totals go on row 10 and sum through row 9.
			row = checked(row - 1);
			worksheet.Range[StringTable.CachedString306() + row, Missing.Value].Formula = StringTable.GetLiteral5492() + checked(row - 1) + StringTable.LoadString444();
			worksheet.Range[StringTable.CachedString323() + row, Missing.Value].Formula = StringTable.GetLiteral5493() + checked(row - 1) + StringTable.LoadString444();
			worksheet.Range[StringTable.CachedString2216() + row, Missing.Value].Formula = StringTable.GetLiteral5494() + checked(row - 1) + StringTable.LoadString444();
			worksheet.Range[StringTable.CachedString2217() + row, Missing.Value].Formula = StringTable.GetLiteral5495() + checked(row - 1) + StringTable.LoadString444();
			worksheet.Range[StringTable.CachedString2309() + row, Missing.Value].Formula = StringTable.GetLiteral5496() + checked(row - 1) + StringTable.LoadString444();
			worksheet.Range[StringTable.CachedString2310() + row, Missing.Value].Formula = StringTable.GetLiteral5497() + checked(row - 1) + StringTable.LoadString444();
			// Borders run from the fixed literal start cell through the last data row. The second
			// call adds hairline inside borders, and the third borders the totals row from column
			// 306 to column 2312.
			RangeHelper.ApplyBorders(app, worksheet, StringTable.GetLiteral5027() + checked(row - 1), Excel.XlLineStyle.xlContinuous, true, true, true, true, true, false);
			RangeHelper.ApplyBorders(app, worksheet, StringTable.GetLiteral5027() + checked(row - 1), Excel.XlLineStyle.xlContinuous, Excel.XlBorderWeight.xlHairline, false, false, false, false, false, true);
			RangeHelper.ApplyBorders(app, worksheet, StringTable.CachedString306() + row + StringTable.CachedString2312() + row, Excel.XlLineStyle.xlContinuous, true, true, true, true, true, true);
			string rowSpec = row + StringTable.CachedString237() + row;
			((Excel.Range)worksheet.Rows[rowSpec, Missing.Value]).Select();
			((Excel.Range)app.Selection).RowHeight = 24.3;
			((Excel.Range)app.Selection).Font.Bold = true;
			if (reportRows.Count() == 0)
			{
				session.Close2();
			}
			else if (options.ReportKind == ProgressDialog.TaskKind.None)
			{
				// Preview path: a fixed cell is selected, the workbook is saved to fileName, Excel
				// is closed, and the saved file is then opened with the system's default handler
				// and logged.
				worksheet.Range[StringTable.CachedString2226(), Missing.Value].Select();
				workbook.Save();
				((Excel._Workbook)workbook).Close(Missing.Value, Missing.Value, Missing.Value);
				session.Close2();
				Process.Start(fileName);
				AppHelpers.LogEvent(fileName);
			}
			else if (options.ReportKind == ProgressDialog.TaskKind.Idle)
			{
				((Excel._Workbook)workbook).PrintOut(Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value);
				((Excel._Workbook)workbook).Close(Missing.Value, Missing.Value, Missing.Value);
				// Print path: the workbook is printed and closed without saving, and its temporary
				// file is deleted before Excel is closed.
				File.Delete(fileName);
				session.Close2();
			}
			if (worker != null)
			{
				worker.ReportProgress(100);
			}
			return true;
		}

		/// <summary>
		/// Clears the account fields and the cached level and type, re-applies each date box's fill
		/// mode, and sets the combos to index 0, the level to 1 and the printer to the default.
		/// Focus returns to the account code box. The combos must already hold items.
		/// </summary>
		private void ResetInputs()
		{
			AcctCodeTextBox.Text = StringTable.GetText4();
			AcctNameTextBox.Text = StringTable.GetText4();
			accountLevel = 0;
			accountType = StringTable.GetText4();
			StartDateBox.ApplyFillMode();
			EndDateBox.ApplyFillMode();
			((ComboBox)FromFiscalDateComboBox).SelectedIndex = 0;
			DisclosureLevelUpDown.Value = 1m;
			((ComboBox)ConfirmStatusComboBox).SelectedIndex = 0;
			((ComboBox)LanguageComboBox).SelectedIndex = 0;
			AppHelpers.SelectDefaultPrinter(PrinterComboBox);
			AcctCodeTextBox.Focus();
		}

		/// <summary>
		/// Opens the account lookup. On Cancel the box keeps its text, focus returns and the
		/// selection length is cleared. On OK the box receives the chosen code, and the
		/// CachedString245 keys are sent to the focused box.
		/// </summary>
		private void ShowAccountLookup(OverwriteTextBox box)
		{
			AccountLookupForm lookup = new AccountLookupForm(AccountLookupForm.LookupMode.Contains);
			if (lookup.ShowDialog() == DialogResult.Cancel)
			{
				lookup.Close();
				box.Focus();
				box.SelectionLength = 0;
				return;
			}
			box.Text = lookup.GetSelectedAccount();
			lookup.Close();
			box.Focus();
			SendKeys.Send(StringTable.CachedString245());
		}

		/// <summary>
		/// Copies the current inputs into a new ReportOptions. The checked page boxes are appended
		/// in panel order, and the combos' selected indexes are mapped to fixed strings. An index
		/// with no case leaves the constructor's default in place.
		/// </summary>
		public ReportOptions CollectOptions()
		{
			ReportOptions options = new ReportOptions();
			int last = checked(SubsidiaryListPanel.CheckBoxCount() - 1);
			for (int i = 0; i <= last; i = checked(i + 1))
			{
				if (SubsidiaryListPanel.CheckBoxAt(i).CheckState == CheckState.Checked)
				{
					// SelectedPageCount doubles as the next free slot, so names are packed from
					// index 0 with no gaps.
					options.SetPageName(options.SelectedPageCount, ((ButtonBase)SubsidiaryListPanel.CheckBoxAt(i)).Text);
					options.SelectedPageCount = checked(options.SelectedPageCount + 1);
				}
			}
			options.AcctCode = AcctCodeTextBox.Text;
			options.MatchCount = accountLevel;
			options.AcctName = accountType;
			options.StartDate = StartDateBox.IsoDate;
			options.EndDate = EndDateBox.IsoDate;
			// Index 0 is the fixed "use start date" entry. Any other entry's text, including the
			// second fixed entry, is passed through ReverseDateParts.
			if (((ComboBox)FromFiscalDateComboBox).SelectedIndex == 0)
			{
				options.FiscalDate = AppHelpers.GetFormattedDate(StartDateBox.IsoDate);
			}
			else
			{
				options.FiscalDate = DateHelper.ReverseDateParts(((ComboBox)FromFiscalDateComboBox).Text);
			}
			options.CopyCount = DisclosureLevelUpDown.Value;
			switch (((ComboBox)ConfirmStatusComboBox).SelectedIndex)
			{
			case 0:
				options.SortKey = StringTable.CachedString238();
				break;
			case 1:
				options.SortKey = StringTable.CachedString306();
				break;
			case 2:
				options.SortKey = StringTable.CachedString310();
				break;
			}
			// Index 0 uses AppConfig.LastFileName, the same language value the message boxes use.
			// Indexes 1 to 3 pick fixed language strings.
			switch (((ComboBox)LanguageComboBox).SelectedIndex)
			{
			case 0:
				options.StatusFilter = AppConfig.LastFileName;
				break;
			case 1:
				options.StatusFilter = StringTable.CachedString320();
				break;
			case 2:
				options.StatusFilter = StringTable.CachedString290();
				break;
			case 3:
				options.StatusFilter = StringTable.CachedString291();
				break;
			}
			options.PrinterName = ((ComboBox)PrinterComboBox).Text;
			return options;
		}

		/// <summary>
		/// Escape (character 27) opens the account lookup. Marking the key handled stops the text
		/// box from processing it further.
		/// </summary>
		private void AcctCodeTextBox_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\u001b')
			{
				ShowAccountLookup(AcctCodeTextBox);
				e.Handled = true;
			}
		}

		/// <summary>
		/// An empty code clears the name, level and type and passes. Otherwise the code is looked
		/// up through ClientInfo. If no row is found, or column 1249 does not equal
		/// CachedString306, a message is shown and the focus change is cancelled. When the code is
		/// accepted, the name, level and type are loaded.
		/// </summary>
		private void AcctCodeTextBox_Validating(object sender, CancelEventArgs e)
		{
			if (AcctCodeTextBox.Text.Length == 0)
			{
				AcctNameTextBox.Text = StringTable.GetText4();
				accountLevel = 0;
				accountType = StringTable.GetText4();
				return;
			}
			StartupChecks.ClientInfo.Refresh(AcctCodeTextBox.Text);
			if (StartupChecks.ClientInfo.RowCount == 0)
			{
				string title = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.CachedString2485(), StringTable.CachedString1480(), AppConfig.LastFileName);
				string text = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.CachedString2485(), StringTable.CachedString2148(), AppConfig.LastFileName);
				MessageBox.Show(text, title, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
				e.Cancel = true;
			}
			else if (Operators.CompareString(StartupChecks.ClientInfo.GetTextValue(StringTable.CachedString1249()), StringTable.CachedString306(), false) != 0)
			{
				string title = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.CachedString2485(), StringTable.CachedString1480(), AppConfig.LastFileName);
				string text = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.CachedString2485(), StringTable.CachedString2488(), AppConfig.LastFileName);
				MessageBox.Show(text, title, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
				e.Cancel = true;
			}
			else
			{
				// The secondary name column 1247 is used when the GetText4 language is supported
				// and that column holds more than whitespace. In every other case the primary
				// column 1246 is used.
				if (Translator.IsSupportedLanguage(StringTable.GetText4()) && StartupChecks.ClientInfo.GetTextValue(StringTable.CachedString1247()).Trim().Length != 0)
				{
					AcctNameTextBox.Text = StartupChecks.ClientInfo.GetTextValue(StringTable.CachedString1247());
				}
				else
				{
					AcctNameTextBox.Text = StartupChecks.ClientInfo.GetTextValue(StringTable.CachedString1246());
				}
				accountLevel = StartupChecks.ClientInfo.GetIntValue(StringTable.CachedString1272());
				accountType = StartupChecks.ClientInfo.GetTextValue(StringTable.CachedString1255());
			}
		}
	}
}
