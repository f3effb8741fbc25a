/*
 * Builds a per-month account report for one account code over a date range and writes it into a
 * spreadsheet template that is then opened or printed. The Load handler checks access, queries the
 * fiscal dates (and the branches when branch mode is on) and fills the combo boxes. Account-code
 * validation stores the account's level and group in fields. Preview, Print and Test check the
 * inputs, and BuildReportRequest copies the controls into a ReportRequest that cuts the date range
 * into at most 120 month slices. BuildWorkbookData turns that request into a LedgerBuilder run and
 * one aggregate query, stored in the shared ledgerBuilder and reportRows fields. ExportExcelFile
 * (Excel Interop) or ExportOpenXmlFile (EPPlus) then fill the workbook from those rows and call
 * SaveReport on the builder before every return.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using App;
using App.Controls;
using Branches;
using Localization;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using OfficeOpenXml;
using OfficeOpenXml.Style;
using Excel = Microsoft.Office.Interop.Excel;

namespace Reports2;

[DesignerGenerated]
public class AccountReportForm2 : FileDropControl
{
	/// <summary>
	/// Designer container; Dispose releases it only when it is non-null and disposing is true.
	/// </summary>
	private IContainer components;

	/// <summary>
	/// Backing field for the reset button, reached through RunLayoutSequence; SetResetButton moves
	/// its Click handler when the button is replaced.
	/// </summary>
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	[AccessedThroughProperty("Button_Reset")]
	private ScalingButton _buttonReset;

	/// <summary>
	/// Backing field for the print button, reached through ReadFileFilter.
	/// </summary>
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	[AccessedThroughProperty("Button_Print")]
	private ScalingButton _buttonPrint;

	/// <summary>
	/// Backing field for the language combo, reached through ReadTextAppendEnabled; its
	/// SelectedIndex picks the request's output format.
	/// </summary>
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	[AccessedThroughProperty("ComboBox_Language")]
	private StyledComboBox _comboBoxLanguage;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	[AccessedThroughProperty("Label_Language")]
	private ScaledLabel _labelLanguage;

	/// <summary>
	/// Backing field for the end date box, reached through CanDropFiles.
	/// </summary>
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	[AccessedThroughProperty("DateBox_EndDate")]
	private DateTextBox _dateBoxEndDate;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	[AccessedThroughProperty("Label_EndDate")]
	private ScaledLabel _labelEndDate;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	[AccessedThroughProperty("DateBox_StartDate")]
	private DateTextBox _dateBoxStartDate;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	[AccessedThroughProperty("Label_StartDate")]
	private ScaledLabel _labelStartDate;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	[AccessedThroughProperty("ComboBox_Printer")]
	private StyledComboBox _comboBoxPrinter;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	[AccessedThroughProperty("Label_Printer")]
	private ScaledLabel _labelPrinter;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	[AccessedThroughProperty("Button_Test")]
	private ScalingButton _buttonTest;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	[AccessedThroughProperty("Button_Preview")]
	private ScalingButton _buttonPreview;

	/// <summary>
	/// Backing field for the level up-down, reached through ClearMenus; InitializeComponent limits
	/// it to 1..4 and makes it read-only.
	/// </summary>
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	[AccessedThroughProperty("NumericUpDown_DisclosureLevel")]
	private ThemedNumericUpDown _numericUpDownDisclosureLevel;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	[AccessedThroughProperty("Label_DisclosureLevel")]
	private ScaledLabel _labelDisclosureLevel;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	[AccessedThroughProperty("ComboBox_ConfirmStatus")]
	private StyledComboBox _comboBoxConfirmStatus;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	[AccessedThroughProperty("Label_ConfirmStatus")]
	private ScaledLabel _labelConfirmStatus;

	/// <summary>
	/// Backing field for the fiscal date combo, reached through ReadStoredOffsetY; index 0 and the
	/// later entries are turned into the request's BranchCode in different ways.
	/// </summary>
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	[AccessedThroughProperty("ComboBox_FromFiscalDate")]
	private StyledComboBox _comboBoxFromFiscalDate;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	[AccessedThroughProperty("Label_FromFiscalDate")]
	private ScaledLabel _labelFromFiscalDate;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	[AccessedThroughProperty("Button_SearchAcctCode")]
	private ScalingButton _buttonSearchAcctCode;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	[AccessedThroughProperty("TextBox_AcctCode")]
	private OverwriteTextBox _textBoxAcctCode;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	[AccessedThroughProperty("Label_AcctCode")]
	private ScaledLabel _labelAcctCode;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	[AccessedThroughProperty("TextBox_AcctName")]
	private OverwriteTextBox _textBoxAcctName;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	[AccessedThroughProperty("Label_AcctName")]
	private ScaledLabel _labelAcctName;

	/// <summary>
	/// Backing field for the branch check list; it is made visible and used only when showBranches
	/// is true.
	/// </summary>
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	[AccessedThroughProperty("Panel_BranchList")]
	private BranchCheckListForm _panelBranchList;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	[AccessedThroughProperty("Label_BranchList")]
	private ScaledLabel _labelBranchList;

	/// <summary>
	/// Fixed by the constructor. When true, the branch list is shown and loaded, at least one
	/// branch must be checked before a run, and the selection adds a query filter and goes into the
	/// sheet title.
	/// </summary>
	private bool showBranches;

	/// <summary>
	/// Tab page that hosts this control. It is the source of the dialog titles, and its flags
	/// control the toolbar slots that OnSettingsApplied receives.
	/// </summary>
	private CustomTabPage hostPage;

	/// <summary>
	/// Created anew by every BuildWorkbookData call and used by the exporters afterwards for
	/// ClassifyAccount and SaveReport, so an exporter must not touch it before BuildWorkbookData
	/// has run.
	/// </summary>
	private LedgerBuilder ledgerBuilder;

	/// <summary>
	/// Aggregate query result of the last BuildWorkbookData call, indexed on the account column;
	/// both exporters walk it from MoveFirst to Eof.
	/// </summary>
	private RowCursor reportRows;

	/// <summary>
	/// Formatted current date, set in Load; the start date preset is one day after it.
	/// </summary>
	private string currentDate;

	/// <summary>
	/// Account level from the validated client record, or 0 when the code is cleared; it becomes
	/// the request's Language and selects the query columns.
	/// </summary>
	private int acctLevel;

	/// <summary>
	/// Group value from the validated client record; it becomes the request's Heading, which
	/// decides whether BuildWorkbookData filters on the account code.
	/// </summary>
	private string acctGroup;

	[DebuggerNonUserCode]
	protected override void Dispose(bool disposing)
	{
		// base.Dispose sits in finally, so the base control is disposed even when disposing the
		// container throws.
		try
		{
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

	/// <summary>
	/// Each control is created through its Set method before any property is set, because the
	/// accessors return the backing fields and the setters attach the event handlers. BeginInit and
	/// EndInit on the level up-down enclose its Minimum, Maximum and Value so the value 1 is not
	/// checked against the defaults while they are being set. Layout stays suspended until every
	/// control has been added. The branch panel and its label start hidden until the constructor
	/// shows them.
	/// </summary>
	[DebuggerStepThrough]
	private void InitializeComponent()
	{
		SetResetButton(new ScalingButton());
		SetPrintButton(new ScalingButton());
		SetLanguageComboBox(new StyledComboBox());
		SetLanguageLabel(new ScaledLabel());
		SetEndDateBox(new DateTextBox());
		SetEndDateLabel(new ScaledLabel());
		SetStartDateBox(new DateTextBox());
		SetStartDateLabel(new ScaledLabel());
		SetPrinterComboBox(new StyledComboBox());
		SetPrinterLabel(new ScaledLabel());
		SetTestButton(new ScalingButton());
		SetPreviewButton(new ScalingButton());
		SetDisclosureLevelUpDown(new ThemedNumericUpDown());
		SetDisclosureLevelLabel(new ScaledLabel());
		SetConfirmStatusComboBox(new StyledComboBox());
		SetConfirmStatusLabel(new ScaledLabel());
		SetFromFiscalDateComboBox(new StyledComboBox());
		SetFromFiscalDateLabel(new ScaledLabel());
		SetSearchAcctCodeButton(new ScalingButton());
		SetAcctCodeTextBox(new OverwriteTextBox());
		SetAcctCodeLabel(new ScaledLabel());
		SetAcctNameTextBox(new OverwriteTextBox());
		SetAcctNameLabel(new ScaledLabel());
		SetBranchListPanel(new BranchCheckListForm());
		SetBranchListLabel(new ScaledLabel());
		((ISupportInitialize)ClearMenus()).BeginInit();
		SuspendLayout();
		RunLayoutSequence().Armed = true;
		RunLayoutSequence().ScalingEnabled = true;
		RunLayoutSequence().Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)136);
		RunLayoutSequence().Location = new Point(11, 591);
		RunLayoutSequence().Margin = new Padding(2, 28, 2, 2);
		RunLayoutSequence().Name = StringTable.uL();
		RunLayoutSequence().LeftOffset = 0;
		RunLayoutSequence().WidthOffset = 0;
		RunLayoutSequence().Size = new Size(110, 24);
		RunLayoutSequence().TabIndex = 190;
		RunLayoutSequence().TabStop = false;
		RunLayoutSequence().Text = StringTable.ul();
		RunLayoutSequence().ToolTipText = StringTable.GetText4();
		RunLayoutSequence().UseVisualStyleBackColor = true;
		ReadFileFilter().Armed = true;
		ReadFileFilter().ScalingEnabled = true;
		ReadFileFilter().Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)136);
		ReadFileFilter().Location = new Point(239, 591);
		ReadFileFilter().Margin = new Padding(2, 28, 2, 2);
		ReadFileFilter().Name = StringTable.uM();
		ReadFileFilter().LeftOffset = 0;
		ReadFileFilter().WidthOffset = 0;
		ReadFileFilter().Size = new Size(110, 24);
		ReadFileFilter().TabIndex = 189;
		ReadFileFilter().TabStop = false;
		ReadFileFilter().Text = StringTable.um();
		ReadFileFilter().ToolTipText = StringTable.GetText4();
		ReadFileFilter().UseVisualStyleBackColor = true;
		ReadTextAppendEnabled().SetEnabled(true);
		ReadTextAppendEnabled().BackColor = SystemColors.Window;
		ReadTextAppendEnabled().SetNormalBackColor(SystemColors.Window);
		ReadTextAppendEnabled().SetDisabledBackColor(Color.FromArgb(255, 255, 208));
		ReadTextAppendEnabled().DrawMode = DrawMode.OwnerDrawVariable;
		ReadTextAppendEnabled().DropDownStyle = ComboBoxStyle.DropDownList;
		ReadTextAppendEnabled().Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
		ReadTextAppendEnabled().ForeColor = SystemColors.WindowText;
		ReadTextAppendEnabled().SetNormalForeColor(SystemColors.WindowText);
		ReadTextAppendEnabled().SetDisabledForeColor(SystemColors.WindowText);
		ReadTextAppendEnabled().FormattingEnabled = true;
		ReadTextAppendEnabled().SetOwnerDrawEnabled(false);
		ReadTextAppendEnabled().Location = new Point(175, 265);
		ReadTextAppendEnabled().Margin = new Padding(2);
		ReadTextAppendEnabled().Name = StringTable.uN();
		ReadTextAppendEnabled().SetLeftOffset(0);
		ReadTextAppendEnabled().SetWidthOffset(0);
		ReadTextAppendEnabled().Size = new Size(146, 26);
		ReadTextAppendEnabled().TabIndex = 208;
		ReadTextAppendEnabled().SetStoredText(StringTable.GetText4());
		ResetMenus().SetAppendTitleSuffix(true);
		ResetMenus().Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
		ResetMenus().Location = new Point(11, 268);
		ResetMenus().Margin = new Padding(2);
		ResetMenus().Name = StringTable.un();
		ResetMenus().SetLeftOffset(0);
		ResetMenus().SetWidthOffset(0);
		ResetMenus().Size = new Size(160, 22);
		ResetMenus().TabIndex = 207;
		ResetMenus().Text = StringTable.uO();
		ResetMenus().SetHintText(StringTable.GetText4());
		CanDropFiles().UseDateMask = false;
		CanDropFiles().ControlEnabled = true;
		CanDropFiles().BackColor = SystemColors.Window;
		CanDropFiles().EnabledBackColor = SystemColors.Window;
		CanDropFiles().DisabledBackColor = Color.FromArgb(255, 255, 208);
		CanDropFiles().FillMode = DateTextBox.DatePreset.FirstDayOfWeek;
		CanDropFiles().Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
		CanDropFiles().ForeColor = SystemColors.WindowText;
		CanDropFiles().EnabledForeColor = SystemColors.WindowText;
		CanDropFiles().DisabledForeColor = SystemColors.WindowText;
		CanDropFiles().DateValue = new DateTime(0L);
		CanDropFiles().SelectOnEnter = false;
		CanDropFiles().Location = new Point(175, 110);
		CanDropFiles().Margin = new Padding(2);
		CanDropFiles().MaxLength = 10;
		CanDropFiles().Name = StringTable.xA();
		CanDropFiles().CompactDate = StringTable.GetText4();
		CanDropFiles().LeftInset = 0;
		CanDropFiles().WidthInset = 0;
		CanDropFiles().Size = new Size(100, 22);
		CanDropFiles().TabIndex = 200;
		CanDropFiles().Text = StringTable.CachedString260();
		CanDropFiles().PlaceholderText = StringTable.GetText4();
		CanDropFiles().WordWrap = false;
		ReadIsScaled().SetAppendTitleSuffix(true);
		ReadIsScaled().Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
		ReadIsScaled().Location = new Point(11, 113);
		ReadIsScaled().Margin = new Padding(2);
		ReadIsScaled().Name = StringTable.xa();
		ReadIsScaled().SetLeftOffset(0);
		ReadIsScaled().SetWidthOffset(0);
		ReadIsScaled().Size = new Size(157, 22);
		ReadIsScaled().TabIndex = 199;
		ReadIsScaled().Text = StringTable.xB();
		ReadIsScaled().SetHintText(StringTable.GetText4());
		StartDateBox().UseDateMask = false;
		StartDateBox().ControlEnabled = true;
		StartDateBox().BackColor = SystemColors.Window;
		StartDateBox().EnabledBackColor = SystemColors.Window;
		StartDateBox().DisabledBackColor = Color.FromArgb(255, 255, 208);
		StartDateBox().FillMode = DateTextBox.DatePreset.Custom;
		StartDateBox().Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
		StartDateBox().ForeColor = SystemColors.WindowText;
		StartDateBox().EnabledForeColor = SystemColors.WindowText;
		StartDateBox().DisabledForeColor = SystemColors.WindowText;
		StartDateBox().DateValue = new DateTime(0L);
		StartDateBox().SelectOnEnter = false;
		StartDateBox().Location = new Point(175, 84);
		StartDateBox().Margin = new Padding(2);
		StartDateBox().MaxLength = 10;
		StartDateBox().Name = StringTable.xb();
		StartDateBox().CompactDate = StringTable.GetText4();
		StartDateBox().LeftInset = 0;
		StartDateBox().WidthInset = 0;
		StartDateBox().Size = new Size(100, 22);
		StartDateBox().TabIndex = 198;
		StartDateBox().Text = StringTable.CachedString260();
		StartDateBox().PlaceholderText = StringTable.GetText4();
		StartDateBox().WordWrap = false;
		StartDateLabel().SetAppendTitleSuffix(true);
		StartDateLabel().Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
		StartDateLabel().Location = new Point(11, 87);
		StartDateLabel().Margin = new Padding(2);
		StartDateLabel().Name = StringTable.xC();
		StartDateLabel().SetLeftOffset(0);
		StartDateLabel().SetWidthOffset(0);
		StartDateLabel().Size = new Size(157, 22);
		StartDateLabel().TabIndex = 197;
		StartDateLabel().Text = StringTable.xc();
		StartDateLabel().SetHintText(StringTable.GetText4());
		PrinterComboBox().SetEnabled(true);
		PrinterComboBox().BackColor = SystemColors.Window;
		PrinterComboBox().SetNormalBackColor(SystemColors.Window);
		PrinterComboBox().SetDisabledBackColor(Color.FromArgb(255, 255, 208));
		PrinterComboBox().DrawMode = DrawMode.OwnerDrawVariable;
		PrinterComboBox().DropDownStyle = ComboBoxStyle.DropDownList;
		PrinterComboBox().Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
		PrinterComboBox().ForeColor = SystemColors.WindowText;
		PrinterComboBox().SetNormalForeColor(SystemColors.WindowText);
		PrinterComboBox().SetDisabledForeColor(SystemColors.WindowText);
		PrinterComboBox().FormattingEnabled = true;
		PrinterComboBox().SetOwnerDrawEnabled(false);
		PrinterComboBox().Location = new Point(175, 295);
		PrinterComboBox().Margin = new Padding(2);
		PrinterComboBox().Name = StringTable.uu();
		PrinterComboBox().SetLeftOffset(0);
		PrinterComboBox().SetWidthOffset(0);
		PrinterComboBox().Size = new Size(288, 26);
		PrinterComboBox().Sorted = true;
		PrinterComboBox().TabIndex = 210;
		PrinterComboBox().SetStoredText(StringTable.GetText4());
		PrinterLabel().SetAppendTitleSuffix(true);
		PrinterLabel().Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
		PrinterLabel().Location = new Point(11, 298);
		PrinterLabel().Margin = new Padding(2);
		PrinterLabel().Name = StringTable.uV();
		PrinterLabel().SetLeftOffset(0);
		PrinterLabel().SetWidthOffset(0);
		PrinterLabel().Size = new Size(160, 22);
		PrinterLabel().TabIndex = 209;
		PrinterLabel().Text = StringTable.uv();
		PrinterLabel().SetHintText(StringTable.GetText4());
		ScaleControlLayout().Armed = true;
		ScaleControlLayout().ScalingEnabled = true;
		ScaleControlLayout().Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)136);
		ScaleControlLayout().Location = new Point(353, 591);
		ScaleControlLayout().Margin = new Padding(2, 28, 2, 2);
		ScaleControlLayout().Name = StringTable.Vb();
		ScaleControlLayout().LeftOffset = 0;
		ScaleControlLayout().WidthOffset = 0;
		ScaleControlLayout().Size = new Size(110, 24);
		ScaleControlLayout().TabIndex = 217;
		ScaleControlLayout().TabStop = false;
		ScaleControlLayout().Text = StringTable.VC();
		ScaleControlLayout().ToolTipText = StringTable.GetText4();
		ScaleControlLayout().UseVisualStyleBackColor = true;
		InvokeLayoutHooks().Armed = true;
		InvokeLayoutHooks().ScalingEnabled = true;
		InvokeLayoutHooks().Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)136);
		InvokeLayoutHooks().Location = new Point(125, 591);
		InvokeLayoutHooks().Margin = new Padding(2, 28, 2, 2);
		InvokeLayoutHooks().Name = StringTable.uW();
		InvokeLayoutHooks().LeftOffset = 0;
		InvokeLayoutHooks().WidthOffset = 0;
		InvokeLayoutHooks().Size = new Size(110, 24);
		InvokeLayoutHooks().TabIndex = 218;
		InvokeLayoutHooks().TabStop = false;
		InvokeLayoutHooks().Text = StringTable.uw();
		InvokeLayoutHooks().ToolTipText = StringTable.GetText4();
		InvokeLayoutHooks().UseVisualStyleBackColor = true;
		ClearMenus().WriteEnabledState(true);
		ClearMenus().BackColor = Color.FromArgb(255, 255, 255);
		ClearMenus().WriteEnabledBackColor(Color.FromArgb(255, 255, 255));
		ClearMenus().WriteDisabledBackColor(Color.FromArgb(255, 255, 208));
		ClearMenus().Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
		ClearMenus().ForeColor = SystemColors.WindowText;
		ClearMenus().WriteEnabledForeColor(SystemColors.WindowText);
		ClearMenus().WriteDisabledForeColor(SystemColors.WindowText);
		ClearMenus().WriteColorsCustomized(false);
		ClearMenus().Location = new Point(175, 186);
		ClearMenus().Margin = new Padding(2);
		ClearMenus().Maximum = new decimal(new int[4] { 4, 0, 0, 0 });
		ClearMenus().Minimum = new decimal(new int[4] { 1, 0, 0, 0 });
		ClearMenus().Name = StringTable.xD();
		ClearMenus().ReadOnly = true;
		ClearMenus().WriteStoredOffsetX(0);
		ClearMenus().WriteStoredOffsetY(0);
		ClearMenus().Size = new Size(60, 25);
		ClearMenus().TabIndex = 248;
		ClearMenus().TextAlign = HorizontalAlignment.Center;
		ClearMenus().WriteTag(StringTable.GetText4());
		ClearMenus().Value = new decimal(new int[4] { 1, 0, 0, 0 });
		HideFileMenu().SetAppendTitleSuffix(true);
		HideFileMenu().Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
		HideFileMenu().Location = new Point(11, 189);
		HideFileMenu().Margin = new Padding(2);
		HideFileMenu().Name = StringTable.xd();
		HideFileMenu().SetLeftOffset(0);
		HideFileMenu().SetWidthOffset(0);
		HideFileMenu().Size = new Size(157, 22);
		HideFileMenu().TabIndex = 247;
		HideFileMenu().Text = StringTable.xE();
		HideFileMenu().SetHintText(StringTable.GetText4());
		HideAlternateMenu().SetEnabled(true);
		HideAlternateMenu().BackColor = SystemColors.Window;
		HideAlternateMenu().SetNormalBackColor(SystemColors.Window);
		HideAlternateMenu().SetDisabledBackColor(Color.FromArgb(255, 255, 208));
		HideAlternateMenu().DrawMode = DrawMode.OwnerDrawVariable;
		HideAlternateMenu().DropDownStyle = ComboBoxStyle.DropDownList;
		HideAlternateMenu().Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
		HideAlternateMenu().ForeColor = SystemColors.WindowText;
		HideAlternateMenu().SetNormalForeColor(SystemColors.WindowText);
		HideAlternateMenu().SetDisabledForeColor(SystemColors.WindowText);
		HideAlternateMenu().FormattingEnabled = true;
		HideAlternateMenu().SetOwnerDrawEnabled(false);
		HideAlternateMenu().Location = new Point(175, 225);
		HideAlternateMenu().Margin = new Padding(2);
		HideAlternateMenu().Name = StringTable.xe();
		HideAlternateMenu().SetLeftOffset(0);
		HideAlternateMenu().SetWidthOffset(0);
		HideAlternateMenu().Size = new Size(146, 26);
		HideAlternateMenu().TabIndex = 250;
		HideAlternateMenu().SetStoredText(StringTable.GetText4());
		ReadStoredOffsetX().SetAppendTitleSuffix(true);
		ReadStoredOffsetX().Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
		ReadStoredOffsetX().Location = new Point(11, 228);
		ReadStoredOffsetX().Margin = new Padding(2);
		ReadStoredOffsetX().Name = StringTable.xF();
		ReadStoredOffsetX().SetLeftOffset(0);
		ReadStoredOffsetX().SetWidthOffset(0);
		ReadStoredOffsetX().Size = new Size(160, 22);
		ReadStoredOffsetX().TabIndex = 249;
		ReadStoredOffsetX().Text = StringTable.xf();
		ReadStoredOffsetX().SetHintText(StringTable.GetText4());
		ReadStoredOffsetY().SetEnabled(true);
		ReadStoredOffsetY().BackColor = SystemColors.Window;
		ReadStoredOffsetY().SetNormalBackColor(SystemColors.Window);
		ReadStoredOffsetY().SetDisabledBackColor(Color.FromArgb(255, 255, 208));
		ReadStoredOffsetY().DrawMode = DrawMode.OwnerDrawVariable;
		ReadStoredOffsetY().DropDownStyle = ComboBoxStyle.DropDownList;
		ReadStoredOffsetY().Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
		ReadStoredOffsetY().ForeColor = SystemColors.WindowText;
		ReadStoredOffsetY().SetNormalForeColor(SystemColors.WindowText);
		ReadStoredOffsetY().SetDisabledForeColor(SystemColors.WindowText);
		ReadStoredOffsetY().FormattingEnabled = true;
		ReadStoredOffsetY().SetOwnerDrawEnabled(false);
		ReadStoredOffsetY().Location = new Point(175, 146);
		ReadStoredOffsetY().Margin = new Padding(2);
		ReadStoredOffsetY().Name = StringTable.xG();
		ReadStoredOffsetY().SetLeftOffset(0);
		ReadStoredOffsetY().SetWidthOffset(0);
		ReadStoredOffsetY().Size = new Size(146, 26);
		ReadStoredOffsetY().TabIndex = 252;
		ReadStoredOffsetY().SetStoredText(StringTable.GetText4());
		FromFiscalDateLabel().SetAppendTitleSuffix(true);
		FromFiscalDateLabel().Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
		FromFiscalDateLabel().Location = new Point(11, 149);
		FromFiscalDateLabel().Margin = new Padding(2);
		FromFiscalDateLabel().Name = StringTable.xg();
		FromFiscalDateLabel().SetLeftOffset(0);
		FromFiscalDateLabel().SetWidthOffset(0);
		FromFiscalDateLabel().Size = new Size(160, 22);
		FromFiscalDateLabel().TabIndex = 251;
		FromFiscalDateLabel().Text = StringTable.xH();
		FromFiscalDateLabel().SetHintText(StringTable.GetText4());
		SearchAcctCodeButton().Armed = true;
		SearchAcctCodeButton().ScalingEnabled = true;
		SearchAcctCodeButton().BackColor = Color.Transparent;
		SearchAcctCodeButton().Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)136);
		SearchAcctCodeButton().Image = AppResources.GetBitmap81();
		SearchAcctCodeButton().Location = new Point(299, 22);
		SearchAcctCodeButton().Margin = new Padding(2);
		SearchAcctCodeButton().Name = StringTable.tb();
		SearchAcctCodeButton().LeftOffset = 0;
		SearchAcctCodeButton().WidthOffset = 0;
		SearchAcctCodeButton().Size = new Size(22, 22);
		SearchAcctCodeButton().TabIndex = 258;
		SearchAcctCodeButton().TabStop = false;
		SearchAcctCodeButton().ToolTipText = StringTable.GetText4();
		SearchAcctCodeButton().UseVisualStyleBackColor = true;
		AcctCodeTextBox().SetEditable(true);
		AcctCodeTextBox().BackColor = SystemColors.Window;
		AcctCodeTextBox().SetDefaultBackColor(SystemColors.Window);
		AcctCodeTextBox().SetReadOnlyBackColor(Color.FromArgb(255, 255, 208));
		AcctCodeTextBox().CharacterCasing = CharacterCasing.Upper;
		AcctCodeTextBox().Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
		AcctCodeTextBox().ForeColor = SystemColors.WindowText;
		AcctCodeTextBox().SetDefaultForeColor(SystemColors.WindowText);
		AcctCodeTextBox().SetReadOnlyForeColor(SystemColors.WindowText);
		AcctCodeTextBox().SetChangedSinceEnter(false);
		AcctCodeTextBox().Location = new Point(175, 22);
		AcctCodeTextBox().Margin = new Padding(2);
		AcctCodeTextBox().MaxLength = 12;
		AcctCodeTextBox().Name = StringTable.Tn();
		AcctCodeTextBox().SetLastSelectionStart(0);
		AcctCodeTextBox().SetLastSelectionLength(0);
		AcctCodeTextBox().Size = new Size(120, 22);
		AcctCodeTextBox().TabIndex = 257;
		AcctCodeTextBox().SetStoredTag(StringTable.GetText4());
		AcctCodeTextBox().WordWrap = false;
		AcctCodeLabel().SetAppendTitleSuffix(true);
		AcctCodeLabel().Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
		AcctCodeLabel().Location = new Point(11, 25);
		AcctCodeLabel().Margin = new Padding(2);
		AcctCodeLabel().Name = StringTable.TO();
		AcctCodeLabel().SetLeftOffset(0);
		AcctCodeLabel().SetWidthOffset(0);
		AcctCodeLabel().Size = new Size(160, 22);
		AcctCodeLabel().TabIndex = 256;
		AcctCodeLabel().Text = StringTable.To();
		AcctCodeLabel().SetHintText(StringTable.GetText4());
		AcctNameTextBox().SetEditable(false);
		AcctNameTextBox().BackColor = Color.FromArgb(255, 255, 208);
		AcctNameTextBox().SetDefaultBackColor(SystemColors.Window);
		AcctNameTextBox().SetReadOnlyBackColor(Color.FromArgb(255, 255, 208));
		AcctNameTextBox().CharacterCasing = CharacterCasing.Upper;
		AcctNameTextBox().Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
		AcctNameTextBox().ForeColor = SystemColors.WindowText;
		AcctNameTextBox().SetDefaultForeColor(SystemColors.WindowText);
		AcctNameTextBox().SetReadOnlyForeColor(SystemColors.WindowText);
		AcctNameTextBox().SetChangedSinceEnter(false);
		AcctNameTextBox().Location = new Point(175, 48);
		AcctNameTextBox().Margin = new Padding(2);
		AcctNameTextBox().MaxLength = 0;
		AcctNameTextBox().Name = StringTable.TM();
		AcctNameTextBox().SetLastSelectionStart(0);
		AcctNameTextBox().SetLastSelectionLength(100);
		AcctNameTextBox().Size = new Size(440, 22);
		AcctNameTextBox().TabIndex = 260;
		AcctNameTextBox().SetStoredTag(StringTable.GetText4());
		AcctNameTextBox().WordWrap = false;
		AcctNameLabel().SetAppendTitleSuffix(true);
		AcctNameLabel().Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
		AcctNameLabel().Location = new Point(11, 51);
		AcctNameLabel().Margin = new Padding(2);
		AcctNameLabel().Name = StringTable.Tm();
		AcctNameLabel().SetLeftOffset(0);
		AcctNameLabel().SetWidthOffset(0);
		AcctNameLabel().Size = new Size(160, 22);
		AcctNameLabel().TabIndex = 259;
		AcctNameLabel().Text = StringTable.TN();
		AcctNameLabel().SetHintText(StringTable.GetText4());
		((ThemedPanel)BranchListPanel()).WriteEnabledState(true);
		BranchListPanel().AutoScroll = true;
		BranchListPanel().BackColor = SystemColors.Window;
		((ThemedPanel)BranchListPanel()).WriteEnabledBackColor(SystemColors.Window);
		BranchListPanel().WriteDisabledBackColor(Color.FromArgb(255, 255, 208));
		BranchListPanel().BorderStyle = BorderStyle.Fixed3D;
		BranchListPanel().Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
		BranchListPanel().Location = new Point(675, 51);
		BranchListPanel().Margin = new Padding(2);
		BranchListPanel().Name = StringTable.VA();
		BranchListPanel().WriteStoredMarginY(100);
		BranchListPanel().WriteStoredMarginZ(100);
		BranchListPanel().Size = new Size(535, 535);
		BranchListPanel().TabIndex = 267;
		BranchListPanel().Visible = false;
		BranchListLabel().SetAppendTitleSuffix(true);
		BranchListLabel().Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
		BranchListLabel().Location = new Point(675, 25);
		BranchListLabel().Margin = new Padding(2);
		BranchListLabel().Name = StringTable.Va();
		BranchListLabel().SetLeftOffset(100);
		BranchListLabel().SetWidthOffset(0);
		BranchListLabel().Size = new Size(220, 22);
		BranchListLabel().TabIndex = 268;
		BranchListLabel().Text = StringTable.VB();
		BranchListLabel().SetHintText(StringTable.GetText4());
		BranchListLabel().Visible = false;
		Controls.Add(BranchListPanel());
		Controls.Add(BranchListLabel());
		Controls.Add(AcctNameTextBox());
		Controls.Add(AcctNameLabel());
		Controls.Add(SearchAcctCodeButton());
		Controls.Add(AcctCodeTextBox());
		Controls.Add(AcctCodeLabel());
		Controls.Add(ReadStoredOffsetY());
		Controls.Add(FromFiscalDateLabel());
		Controls.Add(HideAlternateMenu());
		Controls.Add(ReadStoredOffsetX());
		Controls.Add(ClearMenus());
		Controls.Add(HideFileMenu());
		Controls.Add(InvokeLayoutHooks());
		Controls.Add(ScaleControlLayout());
		Controls.Add(PrinterComboBox());
		Controls.Add(PrinterLabel());
		Controls.Add(ReadTextAppendEnabled());
		Controls.Add(ResetMenus());
		Controls.Add(CanDropFiles());
		Controls.Add(ReadIsScaled());
		Controls.Add(StartDateBox());
		Controls.Add(StartDateLabel());
		Controls.Add(RunLayoutSequence());
		Controls.Add(ReadFileFilter());
		Name = StringTable.avR();
		Padding = new Padding(9);
		WriteStoredOffsetY(200);
		Size = new Size(1232, 626);
		((ISupportInitialize)ClearMenus()).EndInit();
		ResumeLayout(false);
	}

	/// <summary>
	/// Returns the reset button. The method is declared new, so it hides any base member of the
	/// same name; a call through a base-class reference reaches the base version instead.
	/// </summary>
	internal new virtual ScalingButton RunLayoutSequence()
	{
		return _buttonReset;
	}

	/// <summary>
	/// Synchronized setter for the reset button. It removes ResetButton_Click from the old button
	/// and then adds it to the new one, so a replacement never leaves the handler on two buttons or
	/// attached twice. The other Set methods that wire events follow the same pattern.
	/// </summary>
	[MethodImpl(MethodImplOptions.Synchronized)]
	internal virtual void SetResetButton(ScalingButton value)
	{
		// The delegate is created once so that the -= and += calls use an equal handler, which
		// lets the removal find the earlier subscription.
		EventHandler eventHandler = ResetButton_Click;
		ScalingButton current = _buttonReset;
		if (current != null)
		{
			current.Click -= eventHandler;
		}
		_buttonReset = value;
		current = _buttonReset;
		if (current != null)
		{
			current.Click += eventHandler;
		}
	}

	/// <summary>
	/// Returns the print button; OnSettingsApplied clicks it for Slot4.
	/// </summary>
	internal new virtual ScalingButton ReadFileFilter()
	{
		return _buttonPrint;
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	internal virtual void SetPrintButton(ScalingButton value)
	{
		EventHandler eventHandler = PrintButton_Click;
		ScalingButton current = _buttonPrint;
		if (current != null)
		{
			current.Click -= eventHandler;
		}
		_buttonPrint = value;
		current = _buttonPrint;
		if (current != null)
		{
			current.Click += eventHandler;
		}
	}

	/// <summary>
	/// Returns the language combo; Load fills it and ResetInputs selects its first item.
	/// </summary>
	internal new virtual StyledComboBox ReadTextAppendEnabled()
	{
		return _comboBoxLanguage;
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	internal virtual void SetLanguageComboBox(StyledComboBox value)
	{
		_comboBoxLanguage = value;
	}

	/// <summary>
	/// Returns the language label. Because it is new, the base method with this name runs only
	/// through base.ResetMenus, as in Load.
	/// </summary>
	internal new virtual ScaledLabel ResetMenus()
	{
		return _labelLanguage;
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	internal virtual void SetLanguageLabel(ScaledLabel value)
	{
		_labelLanguage = value;
	}

	/// <summary>
	/// Returns the end date box, whose IsoDate is the end of the report range.
	/// </summary>
	internal new virtual DateTextBox CanDropFiles()
	{
		return _dateBoxEndDate;
	}

	/// <summary>
	/// Hooks EndDateBox_Validating, which can cancel leaving the end date box.
	/// </summary>
	[MethodImpl(MethodImplOptions.Synchronized)]
	internal virtual void SetEndDateBox(DateTextBox value)
	{
		CancelEventHandler cancelEventHandler = EndDateBox_Validating;
		DateTextBox current = _dateBoxEndDate;
		if (current != null)
		{
			current.Validating -= cancelEventHandler;
		}
		_dateBoxEndDate = value;
		current = _dateBoxEndDate;
		if (current != null)
		{
			current.Validating += cancelEventHandler;
		}
	}

	/// <summary>
	/// Returns the end date label.
	/// </summary>
	internal new virtual ScaledLabel ReadIsScaled()
	{
		return _labelEndDate;
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	internal virtual void SetEndDateLabel(ScaledLabel value)
	{
		_labelEndDate = value;
	}

	/// <summary>
	/// Returns the start date box, whose IsoDate is the start of the report range and the basis of
	/// the month slices.
	/// </summary>
	internal virtual DateTextBox StartDateBox()
	{
		return _dateBoxStartDate;
	}

	/// <summary>
	/// Hooks Validated rather than Validating, so StartDateBox_Validated runs only after the start
	/// date has been accepted.
	/// </summary>
	[MethodImpl(MethodImplOptions.Synchronized)]
	internal virtual void SetStartDateBox(DateTextBox value)
	{
		EventHandler eventHandler = StartDateBox_Validated;
		DateTextBox current = _dateBoxStartDate;
		if (current != null)
		{
			current.Validated -= eventHandler;
		}
		_dateBoxStartDate = value;
		current = _dateBoxStartDate;
		if (current != null)
		{
			current.Validated += eventHandler;
		}
	}

	internal virtual ScaledLabel StartDateLabel()
	{
		return _labelStartDate;
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	internal virtual void SetStartDateLabel(ScaledLabel value)
	{
		_labelStartDate = value;
	}

	/// <summary>
	/// Returns the printer combo. Its text is passed to the progress dialog for printing and is
	/// also stored in the request.
	/// </summary>
	internal virtual StyledComboBox PrinterComboBox()
	{
		return _comboBoxPrinter;
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	internal virtual void SetPrinterComboBox(StyledComboBox value)
	{
		_comboBoxPrinter = value;
	}

	internal virtual ScaledLabel PrinterLabel()
	{
		return _labelPrinter;
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	internal virtual void SetPrinterLabel(ScaledLabel value)
	{
		_labelPrinter = value;
	}

	/// <summary>
	/// Returns the test button; Load hides it unless a debugger is attached.
	/// </summary>
	internal new virtual ScalingButton ScaleControlLayout()
	{
		return _buttonTest;
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	internal virtual void SetTestButton(ScalingButton value)
	{
		EventHandler eventHandler = TestButton_Click;
		ScalingButton current = _buttonTest;
		if (current != null)
		{
			current.Click -= eventHandler;
		}
		_buttonTest = value;
		current = _buttonTest;
		if (current != null)
		{
			current.Click += eventHandler;
		}
	}

	/// <summary>
	/// Returns the preview button; OnSettingsApplied clicks it for Slot3.
	/// </summary>
	internal new virtual ScalingButton InvokeLayoutHooks()
	{
		return _buttonPreview;
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	internal virtual void SetPreviewButton(ScalingButton value)
	{
		EventHandler eventHandler = PreviewButton_Click;
		ScalingButton current = _buttonPreview;
		if (current != null)
		{
			current.Click -= eventHandler;
		}
		_buttonPreview = value;
		current = _buttonPreview;
		if (current != null)
		{
			current.Click += eventHandler;
		}
	}

	/// <summary>
	/// Returns the level up-down; its Value becomes the request's DisclosureLevel.
	/// </summary>
	internal new virtual ThemedNumericUpDown ClearMenus()
	{
		return _numericUpDownDisclosureLevel;
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	internal virtual void SetDisclosureLevelUpDown(ThemedNumericUpDown value)
	{
		_numericUpDownDisclosureLevel = value;
	}

	/// <summary>
	/// Returns the level label.
	/// </summary>
	internal new virtual ScaledLabel HideFileMenu()
	{
		return _labelDisclosureLevel;
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	internal virtual void SetDisclosureLevelLabel(ScaledLabel value)
	{
		_labelDisclosureLevel = value;
	}

	/// <summary>
	/// Returns the status combo. BuildReportRequest maps its indexes 0, 1 and 2 to three status
	/// strings.
	/// </summary>
	internal new virtual StyledComboBox HideAlternateMenu()
	{
		return _comboBoxConfirmStatus;
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	internal virtual void SetConfirmStatusComboBox(StyledComboBox value)
	{
		_comboBoxConfirmStatus = value;
	}

	/// <summary>
	/// Returns the status label.
	/// </summary>
	internal new virtual ScaledLabel ReadStoredOffsetX()
	{
		return _labelConfirmStatus;
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	internal virtual void SetConfirmStatusLabel(ScaledLabel value)
	{
		_labelConfirmStatus = value;
	}

	/// <summary>
	/// Returns the fiscal date combo. Load puts a translated first entry in it, then another fixed
	/// entry when there are fiscal rows, then one entry per fiscal date.
	/// </summary>
	internal new virtual StyledComboBox ReadStoredOffsetY()
	{
		return _comboBoxFromFiscalDate;
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	internal virtual void SetFromFiscalDateComboBox(StyledComboBox value)
	{
		_comboBoxFromFiscalDate = value;
	}

	internal virtual ScaledLabel FromFiscalDateLabel()
	{
		return _labelFromFiscalDate;
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	internal virtual void SetFromFiscalDateLabel(ScaledLabel value)
	{
		_labelFromFiscalDate = value;
	}

	/// <summary>
	/// Returns the account search button.
	/// </summary>
	internal virtual ScalingButton SearchAcctCodeButton()
	{
		return _buttonSearchAcctCode;
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	internal virtual void SetSearchAcctCodeButton(ScalingButton value)
	{
		EventHandler eventHandler = SearchAcctCodeButton_Click;
		ScalingButton current = _buttonSearchAcctCode;
		if (current != null)
		{
			current.Click -= eventHandler;
		}
		_buttonSearchAcctCode = value;
		current = _buttonSearchAcctCode;
		if (current != null)
		{
			current.Click += eventHandler;
		}
	}

	internal virtual OverwriteTextBox AcctCodeTextBox()
	{
		return _textBoxAcctCode;
	}

	/// <summary>
	/// Hooks two handlers on the account code box: KeyPress for the lookup key and Validating for
	/// the record check. Both are moved together when the box is replaced.
	/// </summary>
	[MethodImpl(MethodImplOptions.Synchronized)]
	internal virtual void SetAcctCodeTextBox(OverwriteTextBox value)
	{
		KeyPressEventHandler keyPressEventHandler = AcctCodeTextBox_KeyPress;
		CancelEventHandler cancelEventHandler = AcctCodeTextBox_Validating;
		OverwriteTextBox current = _textBoxAcctCode;
		if (current != null)
		{
			current.KeyPress -= keyPressEventHandler;
			current.Validating -= cancelEventHandler;
		}
		_textBoxAcctCode = value;
		current = _textBoxAcctCode;
		if (current != null)
		{
			current.KeyPress += keyPressEventHandler;
			current.Validating += cancelEventHandler;
		}
	}

	internal virtual ScaledLabel AcctCodeLabel()
	{
		return _labelAcctCode;
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	internal virtual void SetAcctCodeLabel(ScaledLabel value)
	{
		_labelAcctCode = value;
	}

	/// <summary>
	/// Returns the read-only account name box, which only AcctCodeTextBox_Validating and
	/// ResetInputs write to.
	/// </summary>
	internal virtual OverwriteTextBox AcctNameTextBox()
	{
		return _textBoxAcctName;
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	internal virtual void SetAcctNameTextBox(OverwriteTextBox value)
	{
		_textBoxAcctName = value;
	}

	internal virtual ScaledLabel AcctNameLabel()
	{
		return _labelAcctName;
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	internal virtual void SetAcctNameLabel(ScaledLabel value)
	{
		_labelAcctName = value;
	}

	/// <summary>
	/// Returns the branch check list panel.
	/// </summary>
	internal virtual BranchCheckListForm BranchListPanel()
	{
		return _panelBranchList;
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	internal virtual void SetBranchListPanel(BranchCheckListForm value)
	{
		_panelBranchList = value;
	}

	internal virtual ScaledLabel BranchListLabel()
	{
		return _labelBranchList;
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	internal virtual void SetBranchListLabel(ScaledLabel value)
	{
		_labelBranchList = value;
	}

	/// <summary>
	/// tabPage must be non-null, because it is dereferenced at once to register this control as the
	/// page's Session. The Load handler is attached before InitializeComponent, so it is in place
	/// before the control can load.
	/// </summary>
	public AccountReportForm2(CustomTabPage tabPage, bool withBranches)
	{
		Load += AccountReportForm2_Load;
		hostPage = null;
		InitializeComponent();
		hostPage = tabPage;
		showBranches = withBranches;
		hostPage.Session = this;
		// The branch label and panel stay hidden unless branches were asked for. The value is
		// fixed here for the life of the form.
		if (showBranches)
		{
			BranchListLabel().Visible = true;
			BranchListPanel().Visible = true;
		}
	}

	/// <summary>
	/// Preview runs in mode None, in which the exporter saves the file and opens it with the shell.
	/// </summary>
	private void PreviewButton_Click(object sender, EventArgs e)
	{
		RunReport(ProgressDialog.TaskKind.None);
	}

	/// <summary>
	/// Print runs in mode Idle, in which the exporter prints the workbook and deletes the file.
	/// </summary>
	private void PrintButton_Click(object sender, EventArgs e)
	{
		RunReport(ProgressDialog.TaskKind.Idle);
	}

	/// <summary>
	/// Shared by Preview and Print. It rejects an empty account code, and in branch mode a list
	/// with no checked branch, each with a translated error box, before any work is done. Otherwise
	/// it hands the request and ExportOpenXmlFile to a modal ProgressDialog, which calls the
	/// exporter with itself and a worker. Inputs are reset once the dialog closes, whatever the
	/// export returned.
	/// </summary>
	private void RunReport(ProgressDialog.TaskKind kind)
	{
		// The request is built before the checks, so it is built even when the run is then
		// refused.
		ReportRequest request = BuildReportRequest();
		string caption;
		string message;
		if (AcctCodeTextBox().Text.Length == 0)
		{
			caption = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.VD(), StringTable.OM(), AppConfig.LastFileName);
			message = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.VD(), StringTable.xI(), AppConfig.LastFileName);
			MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
			return;
		}
		if (showBranches && BranchListPanel().CountChecked() == 0)
		{
			caption = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.VD(), StringTable.OM(), AppConfig.LastFileName);
			message = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.VD(), StringTable.Vd(), AppConfig.LastFileName);
			MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
			return;
		}
		request.SetReportMode(kind);
		ProgressDialog dialog = new ProgressDialog(hostPage.Title, kind, request);
		// ExportOpenXmlFile is the callback that the dialog runs; its optional parameters let it
		// match this use and the direct call in TestButton_Click.
		dialog.SetPredicate(ExportOpenXmlFile);
		// Only a print run sends the chosen printer name to the dialog.
		if (kind == ProgressDialog.TaskKind.Idle)
		{
			dialog.SetPrinterName(((ComboBox)PrinterComboBox()).Text);
		}
		dialog.ShowDialog();
		// This runs after ShowDialog returns, so the form is cleared only once the export has
		// finished or been cancelled.
		ResetInputs();
	}

	/// <summary>
	/// In branch mode the branch checks are cleared as well; ResetInputs alone does not touch them.
	/// </summary>
	private void ResetButton_Click(object sender, EventArgs e)
	{
		if (showBranches)
		{
			BranchListPanel().UncheckAll();
		}
		ResetInputs();
	}

	private void SearchAcctCodeButton_Click(object sender, EventArgs e)
	{
		ShowAccountLookup(AcctCodeTextBox());
	}

	/// <summary>
	/// Runs the same checks as RunReport but calls ExportOpenXmlFile directly on the UI thread,
	/// with a null dialog and a null worker. That gives no progress reporting and no cancellation,
	/// and mode None opens the finished file.
	/// </summary>
	private void TestButton_Click(object sender, EventArgs e)
	{
		ReportRequest request = BuildReportRequest();
		string caption;
		string message;
		if (AcctCodeTextBox().Text.Length == 0)
		{
			caption = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.xi(), StringTable.OM(), AppConfig.LastFileName);
			message = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.xi(), StringTable.xI(), AppConfig.LastFileName);
			MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
		}
		else if (showBranches && BranchListPanel().CountChecked() == 0)
		{
			caption = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.VD(), StringTable.OM(), AppConfig.LastFileName);
			message = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.VD(), StringTable.Vd(), AppConfig.LastFileName);
			MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
		}
		else
		{
			request.SetReportMode(ProgressDialog.TaskKind.None);
			ExportOpenXmlFile(request, null, null);
			ResetInputs();
		}
	}

	/// <summary>
	/// The IsoDate strings are compared with a binary string compare. Since the year and month are
	/// fixed-width leading fields (BuildReportRequest reads them at positions 0 and 4), string
	/// order follows date order. An end date earlier than the start date shows an error and
	/// cancels, which keeps focus in the end date box.
	/// </summary>
	private void EndDateBox_Validating(object sender, CancelEventArgs e)
	{
		if (Operators.CompareString(CanDropFiles().IsoDate, StartDateBox().IsoDate, false) < 0)
		{
			string caption = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.xJ(), StringTable.OM(), AppConfig.LastFileName);
			string message = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.xJ(), StringTable.xj(), AppConfig.LastFileName);
			MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
			e.Cancel = true;
		}
	}

	/// <summary>
	/// After an accepted start date that sorts after the end date, the end date box is given the
	/// start date, so the range is never left reversed from this side.
	/// </summary>
	private void StartDateBox_Validated(object sender, EventArgs e)
	{
		if (Operators.CompareString(StartDateBox().IsoDate, CanDropFiles().IsoDate, false) > 0)
		{
			CanDropFiles().CompactDate = StartDateBox().IsoDate;
		}
	}

	/// <summary>
	/// On load it first runs the access dialog, with a different key in branch mode. On failure it
	/// calls the base ResetMenus, removes the selected desktop tab and returns before anything is
	/// queried. Otherwise it fills every combo and the branch list from one QueryTables call and
	/// ends with ResetInputs.
	/// </summary>
	private void AccountReportForm2_Load(object sender, EventArgs e)
	{
		SchemaNode fiscalQuery = new SchemaNode();
		SchemaNode branchQuery = new SchemaNode();
		SchemaNode[] queries = new SchemaNode[2];
		RowCursor branchRows = null;
		if (showBranches)
		{
			if (!AppHelpers.SaveRecordWithDialog(AppConfig.AuthToken, StartupChecks.SessionToken, StringTable.avr(), StringTable.st(), hostPage.Title, true, true))
			{
				base.ResetMenus();
				MyServices.AppShell.MainForm.CompanyDesktop.RemovePage(MyServices.AppShell.MainForm.CompanyDesktop.GetTabControl().SelectedTab);
				return;
			}
		}
		else if (!AppHelpers.SaveRecordWithDialog(AppConfig.AuthToken, StartupChecks.SessionToken, StringTable.avS(), StringTable.st(), hostPage.Title, true, true))
		{
			base.ResetMenus();
			MyServices.AppShell.MainForm.CompanyDesktop.RemovePage(MyServices.AppShell.MainForm.CompanyDesktop.GetTabControl().SelectedTab);
			return;
		}
		EnableToolbarButtons();
		// The test button stays visible only while a debugger is attached.
		if (!DataStore.DebuggerAttached)
		{
			ScaleControlLayout().Visible = false;
		}
		currentDate = AppHelpers.GetFormattedDate(DateHelper.FormatCompactDate(DateAndTime.Now));
		// The start date preset is the day after the formatted current date; ResetInputs applies
		// it through ApplyFillMode.
		StartDateBox().PresetText = DateHelper.FormatCompactDate(DateHelper.ParseDate(currentDate).AddDays(1.0));
		fiscalQuery.Reset();
		fiscalQuery.Title = StartupChecks.DataSource;
		fiscalQuery.Description = StartupChecks.SessionToken;
		fiscalQuery.Note = StringTable.qN();
		// The fiscal query reads one date column and orders it with the store's descending
		// keyword, so the combo lists the newest fiscal date first.
		fiscalQuery.Name = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.qN(), StringTable.qn());
		string condition = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.qN(), StringTable.qn());
		condition = condition + StringTable.CachedString217() + StartupChecks.ActiveStore.DescendingKeyword();
		fiscalQuery.Mapping = condition;
		fiscalQuery.Destination = StringTable.xk();
		// The branch query is built only in branch mode, selecting four columns and using the last
		// one for its mapping.
		if (showBranches)
		{
			branchQuery.Reset();
			branchQuery.Title = StartupChecks.DataSource;
			branchQuery.Description = StartupChecks.SessionToken;
			branchQuery.Note = StringTable.CachedString226();
			string columns = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString226(), StringTable.CachedString227());
			columns = columns + StringTable.GetText37() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString226(), StringTable.VI());
			columns = columns + StringTable.GetText37() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString226(), StringTable.Vi());
			columns = columns + StringTable.GetText37() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString226(), StringTable.Vw());
			branchQuery.Name = columns;
			branchQuery.Mapping = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString226(), StringTable.Vw());
			branchQuery.Destination = StringTable.VX();
		}
		// The query array always has two slots; without branches the second stays null and only
		// tables[0] is read.
		queries[0] = fiscalQuery;
		if (showBranches)
		{
			queries[1] = branchQuery;
		}
		DataTable[] tables = StartupChecks.ActiveStore.QueryTables(StartupChecks.DataSource, queries);
		RowCursor fiscalRows = new RowCursor(tables[0]);
		if (showBranches)
		{
			branchRows = new RowCursor(tables[1]);
		}
		if (showBranches)
		{
			// The branch rows get an index on the same column the panel uses as each checkbox's
			// key.
			branchRows.AddIndex(StringTable.Vw(), StringTable.GetText4());
		}
		// Item 0 is always the translated entry, so the combo is never empty and ResetInputs can
		// select index 0.
		ReadStoredOffsetY().Items.Clear();
		ReadStoredOffsetY().Items.Add(Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.avs(), StringTable.qL(), AppConfig.LastFileName));
		// The extra fixed entry is added only when at least one fiscal date exists.
		if (fiscalRows.Count() > 0)
		{
			ReadStoredOffsetY().Items.Add(StringTable.CachedString249());
		}
		fiscalRows.MoveFirst();
		while (!fiscalRows.IsEof())
		{
			ReadStoredOffsetY().Items.Add(DateHelper.FormatDateDefault(fiscalRows.GetString(StringTable.qn())));
			fiscalRows.MoveNext();
		}
		AppHelpers.PopulateSortOptions(HideAlternateMenu());
		AppHelpers.FillChoicesWithOption(ReadTextAppendEnabled(), true);
		AppHelpers.LoadPrinterList(PrinterComboBox());
		if (showBranches)
		{
			// In branch mode the first checkbox is a translated entry with an empty key, and one
			// checkbox follows per branch row.
			BranchListPanel().AddCheckBox(Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.avs(), StringTable.Vv(), AppConfig.LastFileName), StringTable.GetText4(), Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.avs(), StringTable.Vv(), AppConfig.LastFileName));
			branchRows.MoveFirst();
			while (!branchRows.IsEof())
			{
				// Each branch checkbox label joins a prefix, the branch key column and the trimmed
				// name column; the other two arguments come from the first and last queried
				// columns.
				BranchListPanel().AddCheckBox(StringTable.LoadString485() + branchRows.GetString(StringTable.Vw()) + StringTable.Ko() + branchRows.GetString(StringTable.VI()).Trim(), branchRows.GetString(StringTable.CachedString227()), branchRows.GetString(StringTable.Vw()));
				branchRows.MoveNext();
			}
		}
		// Runs last because it sets SelectedIndex 0 on combos that must already have items; on an
		// empty combo that assignment throws.
		ResetInputs();
	}

	/// <summary>
	/// Toolbar slots map to buttons: Slot2 to reset, Slot3 to preview and Slot4 to print. TryClick
	/// goes through the button, so the same handlers and checks run as for a mouse click, and any
	/// other flag does nothing.
	/// </summary>
	public override void OnSettingsApplied(CustomTabPage.TabPageFlag flag)
	{
		switch (flag)
		{
		case CustomTabPage.TabPageFlag.Slot2:
			RunLayoutSequence().TryClick();
			break;
		case CustomTabPage.TabPageFlag.Slot3:
			InvokeLayoutHooks().TryClick();
			break;
		case CustomTabPage.TabPageFlag.Slot4:
			ReadFileFilter().TryClick();
			break;
		}
	}

	/// <summary>
	/// Turns on the three toolbar slots that OnSettingsApplied handles; Load calls it only after
	/// the access check has passed.
	/// </summary>
	private void EnableToolbarButtons()
	{
		hostPage.SetFlag(CustomTabPage.TabPageFlag.Slot2, true);
		hostPage.SetFlag(CustomTabPage.TabPageFlag.Slot3, true);
		hostPage.SetFlag(CustomTabPage.TabPageFlag.Slot4, true);
	}

	/// <summary>
	/// Runs ledger generation and the aggregate query for one request, leaving the results in
	/// ledgerBuilder and reportRows for the caller. The query holds the account and level columns,
	/// the account name columns, one xM sum bounded by PeriodStart, and one sum per month slice. It
	/// returns false only when the worker asks to cancel, and the caller then still calls
	/// SaveReport on the builder.
	/// </summary>
	public bool BuildWorkbookData(object requestObject, ProgressDialog dialog, BackgroundWorker worker)
	{
		ReportRequest request = (ReportRequest)requestObject;
		// MakeUniqueName is called on the store before the builder is made and before the query
		// that follows.
		StartupChecks.ActiveStore.MakeUniqueName();
		ColumnDef accountColumn = new ColumnDef();
		ColumnDef levelColumn = new ColumnDef();
		SchemaNode query = new SchemaNode();
		string columnSettings = null;
		ledgerBuilder = new LedgerBuilder();
		// BranchCode feeds CurrentAccount, PeriodStart feeds RangeEnd and PeriodEnd feeds
		// RangeStart, exactly as written. In branch mode the panel is handed over as Footer.
		ledgerBuilder.CurrentAccount = request.BranchCode();
		ledgerBuilder.RangeEnd = request.PeriodStart();
		ledgerBuilder.RangeStart = request.PeriodEnd();
		if (showBranches)
		{
			ledgerBuilder.Footer = BranchListPanel();
		}
		ledgerBuilder.ReportType = request.ConfirmStatus();
		ledgerBuilder.HasPriorPeriod = false;
		ledgerBuilder.IncludeClosing = false;
		ledgerBuilder.IncludeRange = false;
		ledgerBuilder.ProcessSubLedger = true;
		// Generate runs before the query, and the query's where clause starts from BuildFileLink
		// on this same builder.
		ledgerBuilder.Generate();
		accountColumn.Reset();
		accountColumn.Name = StartupChecks.DataSource;
		accountColumn.Type = StartupChecks.SessionToken;
		accountColumn.Length = StringTable.KH();
		accountColumn.Decimals = StringTable.CachedString999();
		accountColumn.Format = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString999(), StringTable.CachedString849()) + StringTable.CachedString1000() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString849());
		levelColumn.Reset();
		levelColumn.Name = StartupChecks.DataSource;
		levelColumn.Type = StartupChecks.SessionToken;
		levelColumn.Length = StringTable.KH();
		levelColumn.Decimals = StringTable.VE();
		// Arithmetic in this block is checked, so an overflow throws OverflowException rather than
		// wrapping.
		checked
		{
			// The level column depends on Language plus the disclosure level. For example, level 1
			// plus disclosure 2 gives 3 and the Mn column; a sum of 1 (level 0) or 5 and above
			// falls to the default Mo column.
			int levelSum = request.Language() + Convert.ToInt32(request.DisclosureLevel());
			switch (levelSum)
			{
			case 2:
				levelColumn.Format = StartupChecks.ActiveStore.TableColumn(StringTable.VE(), StringTable.CachedString849()) + StringTable.CachedString1000() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString999(), StringTable.MN());
				break;
			case 3:
				levelColumn.Format = StartupChecks.ActiveStore.TableColumn(StringTable.VE(), StringTable.CachedString849()) + StringTable.CachedString1000() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString999(), StringTable.Mn());
				break;
			case 4:
				levelColumn.Format = StartupChecks.ActiveStore.TableColumn(StringTable.VE(), StringTable.CachedString849()) + StringTable.CachedString1000() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString999(), StringTable.MO());
				break;
			default:
				levelColumn.Format = StartupChecks.ActiveStore.TableColumn(StringTable.VE(), StringTable.CachedString849()) + StringTable.CachedString1000() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString999(), StringTable.Mo());
				break;
			}
			query.Reset();
			query.Title = StartupChecks.DataSource;
			query.Description = StartupChecks.SessionToken;
			query.Note = StringTable.lT();
			query.Label = StringTable.CachedString846();
			// Language 1 to 4 picks the account code column, aliased xl. Any other value leaves
			// columnSettings null, and the string joins that follow treat null as empty.
			switch (request.Language())
			{
			case 1:
				columnSettings = StartupChecks.ActiveStore.TableColumn(StringTable.VE(), StringTable.Mm(), StringTable.xl());
				break;
			case 2:
				columnSettings = StartupChecks.ActiveStore.TableColumn(StringTable.VE(), StringTable.MN(), StringTable.xl());
				break;
			case 3:
				columnSettings = StartupChecks.ActiveStore.TableColumn(StringTable.VE(), StringTable.Mn(), StringTable.xl());
				break;
			case 4:
				columnSettings = StartupChecks.ActiveStore.TableColumn(StringTable.VE(), StringTable.MO(), StringTable.xl());
				break;
			}
			// The same sum chooses a second column, but here 5 has its own case and any other
			// value adds nothing, unlike the default above.
			levelSum = request.Language() + Convert.ToInt32(request.DisclosureLevel());
			switch (levelSum)
			{
			case 2:
				columnSettings = columnSettings + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.VE(), StringTable.MN(), StringTable.CachedString849());
				break;
			case 3:
				columnSettings = columnSettings + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.VE(), StringTable.Mn(), StringTable.CachedString849());
				break;
			case 4:
				columnSettings = columnSettings + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.VE(), StringTable.MO(), StringTable.CachedString849());
				break;
			case 5:
				columnSettings = columnSettings + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.VE(), StringTable.Mo(), StringTable.CachedString849());
				break;
			}
			// Three more columns are always added: the two name columns that the exporters pass to
			// SelectTextOrFallback, and the group column.
			columnSettings = columnSettings + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.VE(), StringTable.lZ());
			columnSettings = columnSettings + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.VE(), StringTable.lz());
			columnSettings = columnSettings + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.VE(), StringTable.Md());
			// The xM column sums the amount column only where the date comparison against
			// PeriodStart holds, and otherwise adds the CachedString272 value.
			string condition = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString856()) + StringTable.CachedString228() + StartupChecks.ActiveStore.EscapeValue(request.PeriodStart()) + StringTable.CachedString216();
			string orderBy = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString854());
			string grouping = StringTable.CachedString272();
			string expression = StartupChecks.ActiveStore.IfExpression(condition, orderBy, grouping);
			columnSettings = columnSettings + StringTable.GetText37() + StartupChecks.ActiveStore.SumOf(expression, StringTable.xM());
			// One sum column is added per month slice, bounded by that slice's start
			// (GetMonthLabel) and end (GetBranchCode) and joined with the store's AND keyword.
			int lastMonth = request.MonthCount() - 1;
			for (int i = 0; i <= lastMonth; i++)
			{
				condition = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString856()) + StringTable.CachedString857() + StartupChecks.ActiveStore.EscapeValue(request.GetMonthLabel(i)) + StringTable.CachedString216();
				condition = condition + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
				condition = condition + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString856()) + StringTable.CachedString859() + StartupChecks.ActiveStore.EscapeValue(request.GetBranchCode(i)) + StringTable.CachedString216();
				orderBy = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString854());
				grouping = StringTable.CachedString272();
				expression = StartupChecks.ActiveStore.IfExpression(condition, orderBy, grouping);
				// The alias suffix is the index as three digits: i = 7 gives 1007, and
				// Substring(1) gives 007. This fits indexes 0 to 119, the full 120 slices, and the
				// exporters rebuild the same names to read the values back.
				columnSettings = columnSettings + StringTable.GetText37() + StartupChecks.ActiveStore.SumOf(expression, StringTable.xm() + (1000 + i).ToString().Substring(1));
			}
			// The column list goes into Name, and the two ColumnDefs fill column slots 0 and 1.
			query.Name = columnSettings;
			query.SetColumnAt(0, accountColumn);
			query.SetColumnAt(1, levelColumn);
			// The where clause starts from the builder's file link, adds the date bound against
			// PeriodEnd and, in branch mode, the panel's own filter.
			condition = ledgerBuilder.BuildFileLink(StringTable.CachedString846());
			condition = condition + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
			condition = condition + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString856()) + StringTable.CachedString859() + StartupChecks.ActiveStore.EscapeValue(request.PeriodEnd()) + StringTable.CachedString216();
			if (showBranches)
			{
				condition += BranchListPanel().BuildQuery(StringTable.CachedString846(), true);
			}
			// Unless Heading equals the Mf value, rows are limited to the requested account code
			// in the column picked by Language. A Language outside 1 to 4 adds a trailing AND
			// keyword with no term after it.
			if (Operators.CompareString(request.Heading(), StringTable.Mf(), false) != 0)
			{
				condition = condition + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
				switch (request.Language())
				{
				case 1:
					condition = condition + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.VE(), StringTable.Mm()) + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(request.AcctCode()) + StringTable.CachedString216();
					break;
				case 2:
					condition = condition + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.VE(), StringTable.MN()) + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(request.AcctCode()) + StringTable.CachedString216();
					break;
				case 3:
					condition = condition + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.VE(), StringTable.Mn()) + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(request.AcctCode()) + StringTable.CachedString216();
					break;
				case 4:
					condition = condition + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.VE(), StringTable.MO()) + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(request.AcctCode()) + StringTable.CachedString216();
					break;
				}
			}
			// Status CachedString306 (combo index 1) requires the flag column, CachedString310
			// (index 2) requires NOT the flag column, and the default CachedString238 (index 0)
			// adds no term.
			if (Operators.CompareString(request.ConfirmStatus(), StringTable.CachedString306(), false) == 0)
			{
				condition = condition + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
				condition = condition + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.KS());
			}
			else if (Operators.CompareString(request.ConfirmStatus(), StringTable.CachedString310(), false) == 0)
			{
				condition = condition + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
				condition = condition + StringTable.CachedString217() + StartupChecks.ActiveStore.NotKeyword();
				condition = condition + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.KS());
			}
			query.Alias = condition;
			query.Source = StartupChecks.ActiveStore.QuoteIdentifier(StringTable.CachedString849());
			// Target joins the xM alias and every monthly alias, each followed by the Kq suffix,
			// with the store's OR keyword.
			string sortOrder = StartupChecks.ActiveStore.QuoteIdentifier(StringTable.xM()) + StringTable.Kq();
			int lastSortMonth = request.MonthCount() - 1;
			for (int j = 0; j <= lastSortMonth; j++)
			{
				sortOrder = sortOrder + StringTable.CachedString217() + StartupChecks.ActiveStore.OrKeyword();
				sortOrder = sortOrder + StringTable.CachedString217() + StartupChecks.ActiveStore.QuoteIdentifier(StringTable.xm() + (1000 + j).ToString().Substring(1)) + StringTable.Kq();
			}
			query.Target = sortOrder;
			query.Destination = StringTable.xN();
			// The query runs with OutputFormat as its second argument; reportRows is replaced on
			// every call.
			reportRows = new RowCursor(StartupChecks.ActiveStore.QueryTable(query, request.OutputFormat()));
			// The rows are indexed and ordered on the account column, which the exporters classify
			// row by row.
			reportRows.AddIndex(StringTable.CachedString849(), StringTable.sB());
			reportRows.UseIndex(StringTable.sB());
			// Cancellation is checked only once, after the query, and the step then reports 40
			// percent.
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
	}

	/// <summary>
	/// Interop version of the export. It builds the data, copies a template, fills it in a live
	/// Excel instance and then saves and opens it or prints it. A failed build or an empty result
	/// returns false without starting Excel; the progress moves from 50 to 90 while the rows are
	/// written.
	/// </summary>
	public bool ExportExcelFile(object requestObject, ProgressDialog dialog, BackgroundWorker worker)
	{
		ReportRequest request = (ReportRequest)requestObject;
		string filePath = null;
		// False here means the build was cancelled; the builder is still saved before returning.
		if (!BuildWorkbookData(requestObject, dialog, worker))
		{
			ledgerBuilder.SaveReport();
			return false;
		}
		if (reportRows.Count() == 0)
		{
			ledgerBuilder.SaveReport();
			return false;
		}
		// Excel starts only once there are rows to write.
		ProgressDialog.ExcelSession session = new ProgressDialog.ExcelSession();
		Excel.Application excel = session.ExcelApp;
		// With no worker, as in a direct call, the Excel window is made visible.
		if (worker == null)
		{
			excel.Visible = true;
		}
		// A cancel here closes the Excel session that was just opened before returning.
		if (worker != null)
		{
			if (worker.CancellationPending)
			{
				session.Close2();
				ledgerBuilder.SaveReport();
				return false;
			}
			worker.ReportProgress(50);
		}
		string outputFormat = request.OutputFormat();
		// The template depends on the output format. A format that matches neither value uses
		// the first template.
		if (Operators.CompareString(outputFormat, StringTable.CachedString320(), false) == 0)
		{
			filePath = Utilities.SaveBytesToFile(AppResources.GetBytes48(), StringTable.LoadString607(), null);
		}
		else if (Operators.CompareString(outputFormat, StringTable.CachedString290(), false) == 0)
		{
			filePath = Utilities.SaveBytesToFile(AppResources.GetBytes50(), StringTable.LoadString607(), null);
		}
		else
		{
			filePath = Utilities.SaveBytesToFile(AppResources.GetBytes48(), StringTable.LoadString607(), null);
		}
		// Opens the template copy that was written to disk and activates the worksheet named by
		// the avT key.
		Excel.Workbook workbook = excel.Workbooks.Open(filePath);
		((Excel._Workbook)workbook).Activate();
		Excel.Worksheet sheet = (Excel.Worksheet)workbook.Sheets[StringTable.avT()];
		((Excel._Worksheet)sheet).Activate();
		// Only the two known formats write a message into the header cell; any other format leaves
		// the template's content there.
		string headerFormat = request.OutputFormat();
		if (Operators.CompareString(headerFormat, StringTable.CachedString320(), false) == 0)
		{
			sheet.Range[StringTable.CachedString877()].Formula = AppConfig.StatusMessage;
		}
		else if (Operators.CompareString(headerFormat, StringTable.CachedString290(), false) == 0)
		{
			sheet.Range[StringTable.CachedString877()].Formula = AppConfig.DetailMessage;
		}
		// In branch mode the title cell gets the translated text followed by the panel's selection
		// text between two fixed strings.
		if (showBranches)
		{
			sheet.Range[StringTable.VK()].Formula = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.Vk(), StringTable.avt(), request.OutputFormat()) + StringTable.LoadString443() + BranchListPanel().GetSelectionText() + StringTable.LoadString444();
		}
		else
		{
			sheet.Range[StringTable.VK()].Formula = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.Vk(), StringTable.avU(), request.OutputFormat());
		}
		// The VM placeholder in the translated text is replaced with today's date, formatted with
		// the CachedString254 pattern.
		string cellText = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.Vk(), StringTable.Vl(), request.OutputFormat());
		cellText = cellText.Replace(StringTable.VM(), DateHelper.FormatDate(DateAndTime.Today, StringTable.CachedString254(), false));
		sheet.Range[StringTable.xO()].Formula = cellText;
		// The xP placeholder becomes the day before PeriodStart; a PeriodStart on the first of
		// March gives the last day of February.
		cellText = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.Vk(), StringTable.xo(), request.OutputFormat());
		cellText = cellText.Replace(StringTable.xP(), DateHelper.FormatDate(DateHelper.ParseDate(request.PeriodStart()).AddDays(-1.0), true));
		sheet.Range[StringTable.xp()].Formula = cellText;
		checked
		{
			// Row 4 gets one header per slice, starting at column 4: the first two characters of
			// the formatted slice start, then CachedString249, then the formatted slice end.
			int lastMonth = request.MonthCount() - 1;
			for (int i = 0; i <= lastMonth; i++)
			{
				cellText = DateHelper.FormatDate(request.GetMonthLabel(i), true).Substring(0, 2);
				cellText = cellText + StringTable.CachedString249();
				cellText = cellText + DateHelper.FormatDate(request.GetBranchCode(i), true);
				sheet.Range[RangeHelper.CellReference(4, i + 4)].Formula = cellText;
			}
			cellText = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.Vk(), StringTable.YG(), request.OutputFormat());
			cellText = cellText.Replace(StringTable.Wc(), DateHelper.FormatDate(request.PeriodEnd(), true));
			sheet.Range[StringTable.yC()].Formula = cellText;
			// Row 5 gets the ReportFormat value in the fixed XU cell, in every month column and in
			// the xQ cell.
			sheet.Range[StringTable.XU()].Formula = AppConfig.ReportFormat;
			for (int i = 0; i <= lastMonth; i++)
			{
				sheet.Range[RangeHelper.CellReference(5, i + 4)].Formula = AppConfig.ReportFormat;
			}
			sheet.Range[StringTable.xQ()].Formula = AppConfig.ReportFormat;
			reportRows.MoveFirst();
			// Data rows start at row 7 and advance by 2, so there is one row between each two
			// accounts.
			int row = 7;
			while (!reportRows.IsEof())
			{
				// A row is written only if its account code equals the requested code, or its xM
				// sum is nonzero, or any month sum is nonzero; otherwise the cursor moves on and
				// no sheet row is used.
				bool isEmpty = true;
				if (Operators.CompareString(reportRows.GetString(StringTable.xl()), request.AcctCode(), false) == 0)
				{
					isEmpty = false;
				}
				if (decimal.Compare(reportRows.GetDecimal(StringTable.xM()), decimal.Zero) != 0)
				{
					isEmpty = false;
				}
				for (int i = 0; i <= lastMonth; i++)
				{
					if (decimal.Compare(reportRows.GetDecimal(StringTable.xm() + (1000 + i).ToString().Substring(1)), decimal.Zero) != 0)
					{
						isEmpty = false;
					}
				}
				if (isEmpty)
				{
					reportRows.MoveNext();
					continue;
				}
				// The account code cell is left empty when the code starts with the wp value. An
				// empty code string would make Substring(0, 1) throw.
				if (Operators.CompareString(reportRows.GetString(StringTable.CachedString849()).Substring(0, 1), StringTable.wp(), false) != 0)
				{
					sheet.Range[StringTable.CachedString238() + row.ToString()].Formula = reportRows.GetString(StringTable.CachedString849());
				}
				// The name cell gets SelectTextOrFallback of the two name columns for the output
				// format, and the xM sum goes into the CachedString306 column.
				sheet.Range[StringTable.Vp() + row.ToString()].Formula = Utilities.SelectTextOrFallback(reportRows.GetString(StringTable.lZ()), reportRows.GetString(StringTable.lz()), request.OutputFormat());
				sheet.Range[StringTable.CachedString306() + row.ToString()].Formula = reportRows.GetDecimal(StringTable.xM());
				for (int i = 0; i <= lastMonth; i++)
				{
					sheet.Range[RangeHelper.CellReference(row, i + 4)].Formula = reportRows.GetDecimal(StringTable.xm() + (1000 + i).ToString().Substring(1));
				}
				// The xq column formula depends on ClassifyAccount. For Secondary it refers to
				// column MonthCount+3, the last month column: with three slices in columns 4, 5
				// and 6, that is column 6.
				switch (ledgerBuilder.ClassifyAccount(reportRows.GetString(StringTable.CachedString849())))
				{
				case LedgerBuilder.AccountCategory.Primary:
					sheet.Range[StringTable.xq() + row.ToString()].Formula = StringTable.avu() + row.ToString();
					break;
				case LedgerBuilder.AccountCategory.Secondary:
					sheet.Range[StringTable.xq() + row.ToString()].Formula = StringTable.xX() + RangeHelper.CellReference(row, request.MonthCount() + 3);
					break;
				default:
					sheet.Range[StringTable.xq() + row.ToString()].Formula = StringTable.yc() + row.ToString() + StringTable.xr() + row.ToString() + StringTable.xs();
					break;
				}
				// The row moves before the cursor does, so after the loop row is two past the last
				// written data row.
				row += 2;
				reportRows.MoveNext();
				if (worker != null)
				{
					if (worker.CancellationPending)
					{
						session.Close2();
						ledgerBuilder.SaveReport();
						return false;
					}
					// Progress goes from 50 to 90 by cursor position; position 5 of 10 gives 50 +
					// 20 = 70.
					worker.ReportProgress(50 + (int)Math.Round((double)reportRows.Position() / (double)reportRows.Count() * 40.0));
				}
			}
			// After the decrement, row is the row right after the last data row; with data on rows
			// 7 and 9, row ends at 11 and then 10.
			row--;
			// The totals row sums the xM column up to row-1. Each month column sums from row 6 to
			// row-1, and the xq column also refers to row-1.
			sheet.Range[StringTable.CachedString306() + row.ToString()].Formula = StringTable.avV() + (row - 1).ToString() + StringTable.xs();
			for (int i = 0; i <= lastMonth; i++)
			{
				sheet.Range[RangeHelper.CellReference(row, i + 4)].Formula = StringTable.yD() + RangeHelper.CellReference(6, i + 4) + StringTable.CachedString237() + RangeHelper.CellReference(row - 1, i + 4) + StringTable.xs();
			}
			sheet.Range[StringTable.xq() + row.ToString()].Formula = StringTable.avv() + (row - 1).ToString() + StringTable.xs();
			// Three border calls: the first two outline the data block from the xU start down to
			// row-1 and then add hairlines in it; the third borders the totals row.
			RangeHelper.ApplyBorders(excel, sheet, StringTable.xU() + (row - 1).ToString(), Excel.XlLineStyle.xlContinuous, true, true, true, true, true, false);
			RangeHelper.ApplyBorders(excel, sheet, StringTable.xU() + (row - 1).ToString(), Excel.XlLineStyle.xlContinuous, Excel.XlBorderWeight.xlHairline, false, false, false, false, false, true);
			RangeHelper.ApplyBorders(excel, sheet, StringTable.CachedString306() + row.ToString() + StringTable.xu() + row.ToString(), Excel.XlLineStyle.xlContinuous, true, true, true, true, true, true);
			// The totals row is selected, set to height 24.3 and made bold through the Excel
			// selection.
			string selection = row.ToString() + StringTable.CachedString237() + row.ToString();
			((Excel.Range)sheet.Rows[selection]).Select();
			((Excel.Range)excel.Selection).RowHeight = 24.3;
			((Excel.Range)excel.Selection).Font.Bold = true;
			// Deletes the columns starting at MonthCount+4, the first column after the last month,
			// so the template's unused month columns are removed.
			selection = RangeHelper.CellReference(1, request.MonthCount() + 4, RangeHelper.AddressPart.Column) + StringTable.xr();
			((Excel.Range)sheet.Columns[selection]).Select();
			((Excel.Range)excel.Selection).Delete();
			if (reportRows.Count() == 0)
			{
				session.Close2();
			}
			else if (request.ReportMode() == ProgressDialog.TaskKind.None)
			{
				// In preview mode a fixed cell is selected before saving, then the workbook and
				// session are closed before the shell opens the file and the event is logged.
				sheet.Range[StringTable.xV()].Select();
				workbook.Save();
				((Excel._Workbook)workbook).Close();
				session.Close2();
				Process.Start(filePath);
				AppHelpers.LogEvent(filePath);
			}
			else if (request.ReportMode() == ProgressDialog.TaskKind.Idle)
			{
				((Excel._Workbook)workbook).PrintOut();
				((Excel._Workbook)workbook).Close();
				File.Delete(filePath);
				session.Close2();
			}
			// The builder is saved on the success path as well, as on every earlier return.
			ledgerBuilder.SaveReport();
			if (worker != null)
			{
				worker.ReportProgress(100);
			}
			return true;
		}
	}

	/// <summary>
	/// EPPlus version of the export and the one that RunReport and TestButton_Click use. It fills
	/// the template file without Excel, hides the unused month columns, saves, and then opens the
	/// file or prints it through a short Excel Interop session. Data cells get values and the
	/// computed cells get formulas; progress moves from 40 to 90 while the rows are written.
	/// </summary>
	public bool ExportOpenXmlFile(object requestObject, ProgressDialog dialog = null, BackgroundWorker worker = null)
	{
		ReportRequest request = (ReportRequest)requestObject;
		string filePath = null;
		ExcelPackage package = null;
		ExcelWorkbook workbook = null;
		ExcelWorksheet sheet = null;
		// As in ExportExcelFile, a cancelled build or an empty result saves the builder and
		// returns false before any file is written.
		if (!BuildWorkbookData(requestObject, dialog, worker))
		{
			ledgerBuilder.SaveReport();
			return false;
		}
		if (reportRows.Count() == 0)
		{
			ledgerBuilder.SaveReport();
			return false;
		}
		// Template choice here tests CachedString291 first, while the Interop path tests
		// CachedString320; the default branch uses the same resource in both.
		string outputFormat = request.OutputFormat();
		// Unknown formats fall back to the default template here, as on the Interop path.
		if (Operators.CompareString(outputFormat, StringTable.CachedString291(), false) == 0)
		{
			filePath = Utilities.SaveBytesToFile(AppResources.GetBytes49(), StringTable.LoadString609(), null);
		}
		else if (Operators.CompareString(outputFormat, StringTable.CachedString290(), false) == 0)
		{
			filePath = Utilities.SaveBytesToFile(AppResources.GetBytes50(), StringTable.LoadString609(), null);
		}
		else
		{
			filePath = Utilities.SaveBytesToFile(AppResources.GetBytes48(), StringTable.LoadString609(), null);
		}
		package = new ExcelPackage(new FileInfo(filePath));
		// The package works on the copied template file, and package.Save later writes it back to
		// the same path.
		workbook = package.Workbook;
		sheet = workbook.Worksheets[StringTable.avS()];
		// The header cell always gets a value here, from GetFirstNonEmptyValueOf for the output
		// format.
		sheet.Cells[StringTable.CachedString877()].Value = AppHelpers.GetFirstNonEmptyValueOf(request.OutputFormat());
		if (showBranches)
		{
			sheet.Cells[StringTable.VK()].Value = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.Vk(), StringTable.avt(), request.OutputFormat()) + StringTable.LoadString443() + BranchListPanel().GetSelectionText() + StringTable.LoadString444();
		}
		else
		{
			sheet.Cells[StringTable.VK()].Value = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.Vk(), StringTable.avU(), request.OutputFormat());
		}
		string cellText = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.Vk(), StringTable.Vl(), request.OutputFormat());
		cellText = cellText.Replace(StringTable.VM(), DateHelper.FormatDate(DateAndTime.Today, StringTable.CachedString254(), false));
		sheet.Cells[StringTable.xO()].Value = cellText;
		cellText = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.Vk(), StringTable.xo(), request.OutputFormat());
		cellText = cellText.Replace(StringTable.xP(), DateHelper.FormatDate(DateHelper.ParseDate(request.PeriodStart()).AddDays(-1.0), true));
		sheet.Cells[StringTable.xp()].Value = cellText;
		checked
		{
			int lastMonth = request.MonthCount() - 1;
			for (int i = 0; i <= lastMonth; i++)
			{
				cellText = DateHelper.FormatDate(request.GetMonthLabel(i), true).Substring(0, 2);
				cellText = cellText + StringTable.CachedString249();
				cellText = cellText + DateHelper.FormatDate(request.GetBranchCode(i), true);
				sheet.Cells[ExcelCells.ToCellAddress(4, i + 4)].Value = cellText;
			}
			cellText = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.Vk(), StringTable.YG(), request.OutputFormat());
			cellText = cellText.Replace(StringTable.Wc(), DateHelper.FormatDate(request.PeriodEnd(), true));
			sheet.Cells[StringTable.yC()].Value = cellText;
			sheet.Cells[StringTable.XU()].Value = AppConfig.ReportFormat;
			for (int i = 0; i <= lastMonth; i++)
			{
				sheet.Cells[ExcelCells.ToCellAddress(5, i + 4)].Value = AppConfig.ReportFormat;
			}
			sheet.Cells[StringTable.xQ()].Value = AppConfig.ReportFormat;
			reportRows.MoveFirst();
			// Row layout matches the Interop path: data from row 7, one skipped row between
			// accounts, the same skip rule and the same column formulas.
			int row = 7;
			while (!reportRows.IsEof())
			{
				bool isEmpty = true;
				if (Operators.CompareString(reportRows.GetString(StringTable.xl()), request.AcctCode(), false) == 0)
				{
					isEmpty = false;
				}
				if (decimal.Compare(reportRows.GetDecimal(StringTable.xM()), decimal.Zero) != 0)
				{
					isEmpty = false;
				}
				for (int i = 0; i <= lastMonth; i++)
				{
					if (decimal.Compare(reportRows.GetDecimal(StringTable.xm() + (1000 + i).ToString().Substring(1)), decimal.Zero) != 0)
					{
						isEmpty = false;
					}
				}
				// Rows with no matching code and all-zero sums are passed over without using a
				// sheet row.
				if (isEmpty)
				{
					reportRows.MoveNext();
					continue;
				}
				if (Operators.CompareString(reportRows.GetString(StringTable.CachedString849()).Substring(0, 1), StringTable.wp(), false) != 0)
				{
					sheet.Cells[StringTable.CachedString238() + row.ToString()].Value = reportRows.GetString(StringTable.CachedString849());
				}
				sheet.Cells[StringTable.Vp() + row.ToString()].Value = Utilities.SelectTextOrFallback(reportRows.GetString(StringTable.lZ()), reportRows.GetString(StringTable.lz()), request.OutputFormat());
				sheet.Cells[StringTable.CachedString306() + row.ToString()].Value = reportRows.GetDecimal(StringTable.xM());
				for (int i = 0; i <= lastMonth; i++)
				{
					sheet.Cells[ExcelCells.ToCellAddress(row, i + 4)].Value = reportRows.GetDecimal(StringTable.xm() + (1000 + i).ToString().Substring(1));
				}
				switch (ledgerBuilder.ClassifyAccount(reportRows.GetString(StringTable.CachedString849())))
				{
				case LedgerBuilder.AccountCategory.Primary:
					sheet.Cells[StringTable.xq() + row.ToString()].Formula = StringTable.avu() + row.ToString();
					break;
				case LedgerBuilder.AccountCategory.Secondary:
					sheet.Cells[StringTable.xq() + row.ToString()].Formula = StringTable.xX() + ExcelCells.ToCellAddress(row, request.MonthCount() + 3);
					break;
				default:
					sheet.Cells[StringTable.xq() + row.ToString()].Formula = StringTable.yc() + row.ToString() + StringTable.xr() + row.ToString() + StringTable.xs();
					break;
				}
				row += 2;
				reportRows.MoveNext();
				if (worker != null)
				{
					if (worker.CancellationPending)
					{
						ledgerBuilder.SaveReport();
						return false;
					}
					// Progress goes from 40 to 90 here; position 5 of 10 gives 40 + 25 = 65. A
					// cancel returns without saving the package.
					worker.ReportProgress(40 + (int)Math.Round((double)reportRows.Position() / (double)reportRows.Count() * 50.0));
				}
			}
			// Same totals placement as the Interop path: the row right after the last data row.
			row--;
			sheet.Cells[StringTable.CachedString306() + row.ToString()].Formula = StringTable.avV() + (row - 1).ToString() + StringTable.xs();
			for (int i = 0; i <= lastMonth; i++)
			{
				sheet.Cells[ExcelCells.ToCellAddress(row, i + 4)].Formula = StringTable.yD() + ExcelCells.ToCellAddress(6, i + 4) + StringTable.CachedString237() + ExcelCells.ToCellAddress(row - 1, i + 4) + StringTable.xs();
			}
			sheet.Cells[StringTable.xq() + row.ToString()].Formula = StringTable.avv() + (row - 1).ToString() + StringTable.xs();
			// Thin borders, then hairlines, on the data block, and a thin border around the totals
			// row, matching the Interop border calls.
			ExcelCells.ApplyBorders(sheet, StringTable.xU() + (row - 1).ToString(), ExcelBorderStyle.Thin, true, true, true, true, true, false);
			ExcelCells.ApplyBorders(sheet, StringTable.xU() + (row - 1).ToString(), ExcelBorderStyle.Hair, false, false, false, false, false, true);
			ExcelCells.ApplyBorders(sheet, StringTable.CachedString306() + row.ToString() + StringTable.xu() + row.ToString(), ExcelBorderStyle.Thin, true, true, true, true, true, true);
			// Only the height is set here; the totals row is not made bold as it is on the Interop
			// path.
			sheet.Row(row).Height = 24.3;
			// Columns are hidden rather than deleted, from MonthCount+4 up to 123. With 3 slices
			// that is columns 7 to 123, and with all 120 slices the loop does not run.
			for (int column = request.MonthCount(); column <= 119; column++)
			{
				sheet.Column(column + 4).Hidden = true;
			}
			package.Save();
			// Mode None opens the saved file with the shell and logs it; mode Idle prints it.
			if (request.ReportMode() == ProgressDialog.TaskKind.None)
			{
				Process.Start(filePath);
				AppHelpers.LogEvent(filePath);
			}
			else if (request.ReportMode() == ProgressDialog.TaskKind.Idle)
			{
				// Printing opens the saved file in a new Excel session, prints only the sheet
				// named by the avW key, closes it, deletes the file and ends the session.
				ProgressDialog.ExcelSession session = new ProgressDialog.ExcelSession();
				Excel.Application excel = session.ExcelApp;
				Excel.Workbook printBook = excel.Workbooks.Open(filePath);
				((Excel._Workbook)printBook).Activate();
				Excel.Worksheet printSheet = (Excel.Worksheet)printBook.Sheets[StringTable.avW()];
				((Excel._Worksheet)printSheet).Activate();
				((Excel._Worksheet)printSheet).PrintOut();
				((Excel._Workbook)printBook).Close();
				File.Delete(filePath);
				session.Close2();
			}
			// The builder is saved on the success path after the file has been opened or printed.
			ledgerBuilder.SaveReport();
			if (worker != null)
			{
				worker.ReportProgress(100);
			}
			return true;
		}
	}

	/// <summary>
	/// Returns the form to its starting state. It clears the account fields and the cached level
	/// and group, reapplies each date box's preset, selects the first entry in every combo and sets
	/// the level to 1, its minimum. Focus goes back to the account code box.
	/// </summary>
	private void ResetInputs()
	{
		AcctCodeTextBox().Text = StringTable.GetText4();
		AcctNameTextBox().Text = StringTable.GetText4();
		acctLevel = 0;
		acctGroup = StringTable.GetText4();
		// ApplyFillMode reapplies the preset set in InitializeComponent: Custom for the start box,
		// filled from PresetText in Load, and FirstDayOfWeek for the end box.
		StartDateBox().ApplyFillMode();
		CanDropFiles().ApplyFillMode();
		((ComboBox)ReadStoredOffsetY()).SelectedIndex = 0;
		// The level returns to 1, the up-down's Minimum.
		ClearMenus().Value = decimal.One;
		((ComboBox)HideAlternateMenu()).SelectedIndex = 0;
		((ComboBox)ReadTextAppendEnabled()).SelectedIndex = 0;
		// The printer combo is set to the default printer rather than to index 0.
		AppHelpers.SelectDefaultPrinter(PrinterComboBox());
		AcctCodeTextBox().Focus();
	}

	/// <summary>
	/// Shows the account lookup modally in Contains mode. On cancel the target box gets focus and
	/// no selection. Otherwise the chosen account replaces the box text, focus returns to the box
	/// and a key string is sent to it, so it goes through the box's normal key handling.
	/// </summary>
	private void ShowAccountLookup(OverwriteTextBox target)
	{
		AccountLookupForm lookup = new AccountLookupForm(AccountLookupForm.LookupMode.Contains);
		// The lookup is closed on both paths once its result has been read.
		if (lookup.ShowDialog() == DialogResult.Cancel)
		{
			lookup.Close();
			target.Focus();
			target.SelectionLength = 0;
		}
		else
		{
			target.Text = lookup.GetSelectedAccount();
			lookup.Close();
			target.Focus();
			SendKeys.Send(StringTable.CachedString245());
		}
	}

	/// <summary>
	/// Copies the current control values into a new ReportRequest. Language and Heading come from
	/// the fields set by account validation, not from any control. It then walks up to 120 calendar
	/// months from the start date's month and keeps each month whose start sorts no later than the
	/// end date as a slice.
	/// </summary>
	public ReportRequest BuildReportRequest()
	{
		ReportRequest request = new ReportRequest();
		request.SetAcctCode(AcctCodeTextBox().Text);
		request.SetLanguage(acctLevel);
		request.SetHeading(acctGroup);
		request.SetPeriodStart(StartDateBox().IsoDate);
		request.SetPeriodEnd(CanDropFiles().IsoDate);
		// Index 0 of the fiscal combo derives the value from the start date; any other entry uses
		// the chosen text with its date parts reversed.
		if (((ComboBox)ReadStoredOffsetY()).SelectedIndex == 0)
		{
			request.SetBranchCode(AppHelpers.GetFormattedDate(StartDateBox().IsoDate));
		}
		else
		{
			request.SetBranchCode(DateHelper.ReverseDateParts(((ComboBox)ReadStoredOffsetY()).Text));
		}
		request.SetDisclosureLevel(ClearMenus().Value);
		// Status mapping: index 0 gives CachedString238, the request's default; index 1 gives
		// CachedString306; index 2 gives CachedString310. BuildWorkbookData adds its status filter
		// from these three values.
		switch (((ComboBox)HideAlternateMenu()).SelectedIndex)
		{
		case 0:
			request.SetConfirmStatus(StringTable.CachedString238());
			break;
		case 1:
			request.SetConfirmStatus(StringTable.CachedString306());
			break;
		case 2:
			request.SetConfirmStatus(StringTable.CachedString310());
			break;
		}
		// The output format label comes from the language combo's index.
		request.SetOutputFormat(AppHelpers.GetModeLabelFor(((ComboBox)ReadTextAppendEnabled()).SelectedIndex, true));
		request.SetFiscalStartDate(((ComboBox)PrinterComboBox()).Text);
		// Year and month come from fixed positions in the start IsoDate, characters 0 to 3 and 4
		// to 5.
		int year = Conversions.ToInteger(StartDateBox().IsoDate.Substring(0, 4));
		int month = Conversions.ToInteger(StartDateBox().IsoDate.Substring(4, 2));
		checked
		{
			// The loop always runs MaxRows (120) times; months whose start sorts after the end
			// date are skipped, but the month counter still advances.
			int lastIndex = request.MaxRows() - 1;
			for (int index = 0; index <= lastIndex; index++)
			{
				// (100 + month) with its first digit dropped gives two digits: month 3 gives 103
				// and then 03. The CachedString396 suffix is then appended.
				string monthStart = year.ToString() + (100 + month).ToString().Substring(1) + StringTable.CachedString396();
				// MonthCount becomes index+1 for each kept month, so it ends as one more than the
				// last kept index.
				if (Operators.CompareString(monthStart, CanDropFiles().IsoDate, false) <= 0)
				{
					request.SetMonthCount(index + 1);
					// The slice start is the later of the month start and the start date, so the
					// first slice can begin part-way through its month.
					if (Operators.CompareString(monthStart, StartDateBox().IsoDate, false) < 0)
					{
						request.SetMonthLabel(index, StartDateBox().IsoDate);
					}
					else
					{
						request.SetMonthLabel(index, monthStart);
					}
					// The slice end, stored through SetBranchCodeAt, is the earlier of the month's
					// last day and the end date, so the last slice can stop part-way through its
					// month.
					if (Operators.CompareString(DateHelper.GetLastDayOfMonth(monthStart), CanDropFiles().IsoDate, false) > 0)
					{
						request.SetBranchCodeAt(index, CanDropFiles().IsoDate);
					}
					else
					{
						request.SetBranchCodeAt(index, DateHelper.GetLastDayOfMonth(monthStart));
					}
				}
				// The month rolls over after 12: a start in November gives November, December, and
				// January of the next year at indexes 0, 1 and 2.
				if (month < 12)
				{
					month++;
				}
				else
				{
					year++;
					month = 1;
				}
			}
			return request;
		}
	}

	/// <summary>
	/// Escape (character 27) in the account code box opens the lookup; Handled stops the box from
	/// processing the key itself.
	/// </summary>
	private void AcctCodeTextBox_KeyPress(object sender, KeyPressEventArgs e)
	{
		if (e.KeyChar == (char)27)
		{
			ShowAccountLookup(AcctCodeTextBox());
			e.Handled = true;
		}
	}

	/// <summary>
	/// Checks the code against the client record when the account code box loses focus. An empty
	/// code is accepted and clears the name, level and group. An unknown code or a record whose Ma
	/// value is not CachedString306 shows an error and cancels, which keeps focus in the box. A
	/// valid record fills the name, acctLevel and acctGroup that BuildReportRequest later reads.
	/// </summary>
	private void AcctCodeTextBox_Validating(object sender, CancelEventArgs e)
	{
		if (AcctCodeTextBox().Text.Length == 0)
		{
			AcctNameTextBox().Text = StringTable.GetText4();
			acctLevel = 0;
			acctGroup = StringTable.GetText4();
			return;
		}
		// ClientInfo is shared startup state, so this refresh replaces whatever record it held
		// before.
		StartupChecks.ClientInfo.Refresh(AcctCodeTextBox().Text);
		string caption;
		string message;
		if (StartupChecks.ClientInfo.RowCount == 0)
		{
			caption = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.xv(), StringTable.OM(), AppConfig.LastFileName);
			message = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.xv(), StringTable.uI(), AppConfig.LastFileName);
			MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
			e.Cancel = true;
		}
		else if (Operators.CompareString(StartupChecks.ClientInfo.GetTextValue(StringTable.Ma()), StringTable.CachedString306(), false) != 0)
		{
			caption = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.xv(), StringTable.OM(), AppConfig.LastFileName);
			message = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.xv(), StringTable.xW(), AppConfig.LastFileName);
			MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
			e.Cancel = true;
		}
		else
		{
			// The lz name column is used when the language check passes and that column is not
			// blank after trimming; otherwise the lZ column is used.
			if (Translator.IsSupportedLanguage(StringTable.GetText4()) && StartupChecks.ClientInfo.GetTextValue(StringTable.lz()).Trim().Length != 0)
			{
				AcctNameTextBox().Text = StartupChecks.ClientInfo.GetTextValue(StringTable.lz());
			}
			else
			{
				AcctNameTextBox().Text = StartupChecks.ClientInfo.GetTextValue(StringTable.lZ());
			}
			// The level and group cached here decide the column choices and the account filter in
			// BuildWorkbookData.
			acctLevel = StartupChecks.ClientInfo.GetIntValue(StringTable.MM());
			acctGroup = StartupChecks.ClientInfo.GetTextValue(StringTable.Md());
		}
	}

	/// <summary>
	/// Holds the values of one report run, passed from the form through the progress dialog to the
	/// exporters as an object and cast back there. The slice arrays have a fixed length of MaxRows
	/// (120); only indexes below MonthCount are filled by BuildReportRequest, and an index of 120
	/// or more throws.
	/// </summary>
	public class ReportRequest
	{
		/// <summary>
		/// Fixed at 120 by the constructor with no setter; it sizes both slice arrays and bounds
		/// the loop in BuildReportRequest.
		/// </summary>
		private int maxRows;

		private string acctCode;

		/// <summary>
		/// Copy of the form's acctLevel; with DisclosureLevel it selects query columns, and on its
		/// own it selects the account code column.
		/// </summary>
		private int language;

		/// <summary>
		/// Copy of the form's acctGroup; when it differs from the Mf value the query is limited to
		/// AcctCode.
		/// </summary>
		private string heading;

		private string periodStart;

		private string periodEnd;

		/// <summary>
		/// Set from the fiscal date combo and handed to LedgerBuilder.CurrentAccount.
		/// </summary>
		private string branchCode;

		private decimal disclosureLevel;

		private string confirmStatus;

		private string outputFormat;

		private string fiscalStartDate;

		/// <summary>
		/// None makes the exporters open the saved file; Idle makes them print it and delete the
		/// file.
		/// </summary>
		private ProgressDialog.TaskKind reportMode;

		/// <summary>
		/// Number of kept month slices; the exporters use it for the sum columns, the header
		/// columns and the last month column reference.
		/// </summary>
		private int monthCount;

		/// <summary>
		/// Start date string of each month slice, clamped to the period start for the first slice.
		/// </summary>
		private string[] monthLabels;

		/// <summary>
		/// End date string of each month slice, clamped to the period end for the last slice; read
		/// back through GetBranchCode.
		/// </summary>
		private string[] branchCodes;

		public int MaxRows()
		{
			return maxRows;
		}

		public string AcctCode()
		{
			return acctCode;
		}

		public void SetAcctCode(string value)
		{
			acctCode = value;
		}

		public int Language()
		{
			return language;
		}

		public void SetLanguage(int value)
		{
			language = value;
		}

		public string Heading()
		{
			return heading;
		}

		public void SetHeading(string value)
		{
			heading = value;
		}

		public string PeriodStart()
		{
			return periodStart;
		}

		public void SetPeriodStart(string value)
		{
			periodStart = value;
		}

		public string PeriodEnd()
		{
			return periodEnd;
		}

		public void SetPeriodEnd(string value)
		{
			periodEnd = value;
		}

		public string BranchCode()
		{
			return branchCode;
		}

		public void SetBranchCode(string value)
		{
			branchCode = value;
		}

		public decimal DisclosureLevel()
		{
			return disclosureLevel;
		}

		public void SetDisclosureLevel(decimal value)
		{
			disclosureLevel = value;
		}

		public string ConfirmStatus()
		{
			return confirmStatus;
		}

		public void SetConfirmStatus(string value)
		{
			confirmStatus = value;
		}

		public string OutputFormat()
		{
			return outputFormat;
		}

		public void SetOutputFormat(string value)
		{
			outputFormat = value;
		}

		public string FiscalStartDate()
		{
			return fiscalStartDate;
		}

		public void SetFiscalStartDate(string value)
		{
			fiscalStartDate = value;
		}

		public ProgressDialog.TaskKind ReportMode()
		{
			return reportMode;
		}

		public void SetReportMode(ProgressDialog.TaskKind value)
		{
			reportMode = value;
		}

		public int MonthCount()
		{
			return monthCount;
		}

		public void SetMonthCount(int value)
		{
			monthCount = value;
		}

		/// <summary>
		/// Returns the array itself rather than a copy, so changes made through it show up in later
		/// GetMonthLabel calls.
		/// </summary>
		public string[] MonthLabels()
		{
			return monthLabels;
		}

		public string GetMonthLabel(int index)
		{
			return monthLabels[index];
		}

		public void SetMonthLabel(int index, string value)
		{
			monthLabels[index] = value;
		}

		public string[] BranchCodes()
		{
			return branchCodes;
		}

		public string GetBranchCode(int index)
		{
			return branchCodes[index];
		}

		public void SetBranchCodeAt(int index, string value)
		{
			branchCodes[index] = value;
		}

		/// <summary>
		/// The defaults match the form's first choices: disclosure level 1, the index-0 status
		/// value CachedString238 and output format CachedString320. The slice arrays are allocated
		/// here at MaxRows length.
		/// </summary>
		public ReportRequest()
		{
			maxRows = 120;
			acctCode = StringTable.GetText4();
			language = 0;
			heading = StringTable.GetText4();
			periodStart = StringTable.GetText4();
			periodEnd = StringTable.GetText4();
			branchCode = StringTable.GetText4();
			disclosureLevel = decimal.One;
			confirmStatus = StringTable.CachedString238();
			outputFormat = StringTable.CachedString320();
			fiscalStartDate = StringTable.GetText4();
			monthCount = 0;
			monthLabels = new string[maxRows];
			branchCodes = new string[maxRows];
		}
	}
}
