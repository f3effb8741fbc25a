/*
 * Builds a per-period balance report for subsidiary accounts into an Excel workbook from a
 * tab-page form, then opens or prints the workbook. Load checks access rights, fills the option
 * controls, and fills the subsidiary check list from three lookups. Preview, Print and Test each
 * turn the controls into a ReportOptions object through CollectOptions. ExportToExcel first calls
 * PrepareData, which builds a temporary table with BuildBalanceQuery, runs four queries (one of
 * them from BuildSubsidiaryQuery) and keeps the results in four RowCursor fields. ExportToExcel
 * then reads those fields. Validation failures come back through ReportOptions.Result and
 * ErrorDetail, and each button handler ends with ResetInputs.
 */
using App;
using App.Controls;
using Branches;
using Localization;
using Reports2;
using ProgressDialog = Reports2.ProgressDialog;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;

namespace Reports
{
	/// <summary>
	/// The form sits inside a CustomTabPage. The page's Slot2 to Slot4 flags, which EnableActions
	/// turns on, let the host press Reset, Preview and Print through OnSettingsApplied.
	/// </summary>
	[global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
	public class ReportForm2 : FileDropControl
	{
		// Windows 폼부에서 덮어쓰기는 구성 요소 목록을 정리합니다.
		[DebuggerNonUserCode()]
		protected override void Dispose(bool disposeOriginal)
		{
			// The try/finally makes base.Dispose run even when disposing the component container
			// throws.
			try
			{
				// Only the explicit disposal path (disposeOriginal true) releases the container,
				// so the finalizer path never touches other managed objects.
				if (disposeOriginal && components != null)
				{
					components.Dispose();
				}
			}
			finally
			{
				base.Dispose(disposeOriginal);
			}
		}

		// Windows 폼 디자이너에 필요합니다.
		private IContainer components;

		// 참고: 다음 프로시저는 Windows 폼 디자이너에 필요합니다.
		// Windows 폼 디자이너에서 수정하려면 이것을 사용하십시오.
		// 코드 편집기에서는 수정하지 마세요.
		[DebuggerStepThrough()]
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
			SubsidiaryListLabel = new ScaledLabel();
			SubsidiaryListPanel = new SelectionForm();
			((ISupportInitialize)DisclosureLevelUpDown).BeginInit();
			SuspendLayout();
			// 
			// ResetButton
			// 
			ResetButton.Armed = true;
			ResetButton.ScalingEnabled = true;
			ResetButton.Font = new Font(StringTable.CachedString241(), 9.0f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
			ResetButton.Location = new Point(11, 591);
			ResetButton.Margin = new Padding(2, 28, 2, 2);
			ResetButton.Name = StringTable.ResetButtonName();
			ResetButton.LeftOffset = 0;
			ResetButton.WidthOffset = 0;
			ResetButton.Size = new Size(110, 24);
			ResetButton.TabIndex = 190;
			ResetButton.TabStop = false;
			ResetButton.Text = StringTable.ResetButtonText();
			ResetButton.ToolTipText = StringTable.GetText4();
			ResetButton.UseVisualStyleBackColor = true;
			// 
			// PrintButton
			// 
			PrintButton.Armed = true;
			PrintButton.ScalingEnabled = true;
			PrintButton.Font = new Font(StringTable.CachedString241(), 9.0f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
			PrintButton.Location = new Point(239, 591);
			PrintButton.Margin = new Padding(2, 28, 2, 2);
			PrintButton.Name = StringTable.PrintButtonName();
			PrintButton.LeftOffset = 0;
			PrintButton.WidthOffset = 0;
			PrintButton.Size = new Size(110, 24);
			PrintButton.TabIndex = 189;
			PrintButton.TabStop = false;
			PrintButton.Text = StringTable.PrintButtonText();
			PrintButton.ToolTipText = StringTable.GetText4();
			PrintButton.UseVisualStyleBackColor = true;
			// 
			// LanguageComboBox
			// 
			LanguageComboBox.SetEnabled(true);
			LanguageComboBox.BackColor = SystemColors.Window;
			LanguageComboBox.SetNormalBackColor(SystemColors.Window);
			LanguageComboBox.SetDisabledBackColor(Color.FromArgb((int)(255), (int)(255), (int)(208)));
			LanguageComboBox.DrawMode = DrawMode.OwnerDrawVariable;
			LanguageComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			LanguageComboBox.Font = new Font(StringTable.CachedString241(), 9.0f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			LanguageComboBox.ForeColor = SystemColors.WindowText;
			LanguageComboBox.SetNormalForeColor(SystemColors.WindowText);
			LanguageComboBox.SetDisabledForeColor(SystemColors.WindowText);
			LanguageComboBox.FormattingEnabled = true;
			LanguageComboBox.SetOwnerDrawEnabled(false);
			LanguageComboBox.Location = new Point(175, 203);
			LanguageComboBox.Margin = new Padding(2);
			LanguageComboBox.Name = StringTable.LanguageComboName();
			LanguageComboBox.SetLeftOffset(0);
			LanguageComboBox.SetWidthOffset(0);
			LanguageComboBox.Size = new Size(146, 26);
			LanguageComboBox.TabIndex = 208;
			LanguageComboBox.SetStoredText(StringTable.GetText4());
			// 
			// LanguageLabel
			// 
			LanguageLabel.SetAppendTitleSuffix(true);
			LanguageLabel.Font = new Font(StringTable.CachedString241(), 9.0f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			LanguageLabel.Location = new Point(11, 206);
			LanguageLabel.Margin = new Padding(2);
			LanguageLabel.Name = StringTable.LanguageLabelName();
			LanguageLabel.SetLeftOffset(0);
			LanguageLabel.SetWidthOffset(0);
			LanguageLabel.Size = new Size(160, 22);
			LanguageLabel.TabIndex = 207;
			LanguageLabel.Text = StringTable.LanguageLabelText();
			LanguageLabel.SetHintText(StringTable.GetText4());
			// 
			// EndDateBox
			// 
			EndDateBox.UseDateMask = false;
			EndDateBox.ControlEnabled = true;
			EndDateBox.BackColor = SystemColors.Window;
			EndDateBox.EnabledBackColor = SystemColors.Window;
			EndDateBox.DisabledBackColor = Color.FromArgb((int)(255), (int)(255), (int)(208));
			EndDateBox.FillMode = DateTextBox.DatePreset.FirstDayOfWeek;
			EndDateBox.Font = new Font(StringTable.CachedString241(), 9.0f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			EndDateBox.ForeColor = SystemColors.WindowText;
			EndDateBox.EnabledForeColor = SystemColors.WindowText;
			EndDateBox.DisabledForeColor = SystemColors.WindowText;
			EndDateBox.DateValue = new DateTime((long)(0));
			EndDateBox.SelectOnEnter = false;
			EndDateBox.Location = new Point(175, 48);
			EndDateBox.Margin = new Padding(2);
			EndDateBox.MaxLength = 10;
			EndDateBox.Name = StringTable.EndDateBoxName();
			EndDateBox.CompactDate = StringTable.GetText4();
			EndDateBox.LeftInset = 0;
			EndDateBox.WidthInset = 0;
			EndDateBox.Size = new Size(100, 22);
			EndDateBox.TabIndex = 200;
			EndDateBox.Text = StringTable.CachedString260();
			EndDateBox.PlaceholderText = StringTable.GetText4();
			EndDateBox.WordWrap = false;
			// 
			// EndDateLabel
			// 
			EndDateLabel.SetAppendTitleSuffix(true);
			EndDateLabel.Font = new Font(StringTable.CachedString241(), 9.0f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			EndDateLabel.Location = new Point(11, 51);
			EndDateLabel.Margin = new Padding(2);
			EndDateLabel.Name = StringTable.EndDateLabelName();
			EndDateLabel.SetLeftOffset(0);
			EndDateLabel.SetWidthOffset(0);
			EndDateLabel.Size = new Size(157, 22);
			EndDateLabel.TabIndex = 199;
			EndDateLabel.Text = StringTable.EndDateLabelText();
			EndDateLabel.SetHintText(StringTable.GetText4());
			// 
			// StartDateBox
			// 
			StartDateBox.UseDateMask = false;
			StartDateBox.ControlEnabled = true;
			StartDateBox.BackColor = SystemColors.Window;
			StartDateBox.EnabledBackColor = SystemColors.Window;
			StartDateBox.DisabledBackColor = Color.FromArgb((int)(255), (int)(255), (int)(208));
			StartDateBox.FillMode = DateTextBox.DatePreset.Custom;
			StartDateBox.Font = new Font(StringTable.CachedString241(), 9.0f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			StartDateBox.ForeColor = SystemColors.WindowText;
			StartDateBox.EnabledForeColor = SystemColors.WindowText;
			StartDateBox.DisabledForeColor = SystemColors.WindowText;
			StartDateBox.DateValue = new DateTime((long)(0));
			StartDateBox.SelectOnEnter = false;
			StartDateBox.Location = new Point(175, 22);
			StartDateBox.Margin = new Padding(2);
			StartDateBox.MaxLength = 10;
			StartDateBox.Name = StringTable.StartDateBoxName();
			StartDateBox.CompactDate = StringTable.GetText4();
			StartDateBox.LeftInset = 0;
			StartDateBox.WidthInset = 0;
			StartDateBox.Size = new Size(100, 22);
			StartDateBox.TabIndex = 198;
			StartDateBox.Text = StringTable.CachedString260();
			StartDateBox.PlaceholderText = StringTable.GetText4();
			StartDateBox.WordWrap = false;
			// 
			// StartDateLabel
			// 
			StartDateLabel.SetAppendTitleSuffix(true);
			StartDateLabel.Font = new Font(StringTable.CachedString241(), 9.0f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			StartDateLabel.Location = new Point(11, 25);
			StartDateLabel.Margin = new Padding(2);
			StartDateLabel.Name = StringTable.StartDateLabelName();
			StartDateLabel.SetLeftOffset(0);
			StartDateLabel.SetWidthOffset(0);
			StartDateLabel.Size = new Size(157, 22);
			StartDateLabel.TabIndex = 197;
			StartDateLabel.Text = StringTable.StartDateLabelText();
			StartDateLabel.SetHintText(StringTable.GetText4());
			// 
			// PrinterComboBox
			// 
			PrinterComboBox.SetEnabled(true);
			PrinterComboBox.BackColor = SystemColors.Window;
			PrinterComboBox.SetNormalBackColor(SystemColors.Window);
			PrinterComboBox.SetDisabledBackColor(Color.FromArgb((int)(255), (int)(255), (int)(208)));
			PrinterComboBox.DrawMode = DrawMode.OwnerDrawVariable;
			PrinterComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			PrinterComboBox.Font = new Font(StringTable.CachedString241(), 9.0f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			PrinterComboBox.ForeColor = SystemColors.WindowText;
			PrinterComboBox.SetNormalForeColor(SystemColors.WindowText);
			PrinterComboBox.SetDisabledForeColor(SystemColors.WindowText);
			PrinterComboBox.FormattingEnabled = true;
			PrinterComboBox.SetOwnerDrawEnabled(false);
			PrinterComboBox.Location = new Point(175, 233);
			PrinterComboBox.Margin = new Padding(2);
			PrinterComboBox.Name = StringTable.PrinterComboName();
			PrinterComboBox.SetLeftOffset(0);
			PrinterComboBox.SetWidthOffset(0);
			PrinterComboBox.Size = new Size(288, 26);
			PrinterComboBox.Sorted = true;
			PrinterComboBox.TabIndex = 210;
			PrinterComboBox.SetStoredText(StringTable.GetText4());
			// 
			// PrinterLabel
			// 
			PrinterLabel.SetAppendTitleSuffix(true);
			PrinterLabel.Font = new Font(StringTable.CachedString241(), 9.0f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			PrinterLabel.Location = new Point(11, 236);
			PrinterLabel.Margin = new Padding(2);
			PrinterLabel.Name = StringTable.PrinterLabelName();
			PrinterLabel.SetLeftOffset(0);
			PrinterLabel.SetWidthOffset(0);
			PrinterLabel.Size = new Size(160, 22);
			PrinterLabel.TabIndex = 209;
			PrinterLabel.Text = StringTable.PrinterLabelText();
			PrinterLabel.SetHintText(StringTable.GetText4());
			// 
			// TestButton
			// 
			TestButton.Armed = true;
			TestButton.ScalingEnabled = true;
			TestButton.Font = new Font(StringTable.CachedString241(), 9.0f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
			TestButton.Location = new Point(353, 591);
			TestButton.Margin = new Padding(2, 28, 2, 2);
			TestButton.Name = StringTable.TestButtonName();
			TestButton.LeftOffset = 0;
			TestButton.WidthOffset = 0;
			TestButton.Size = new Size(110, 24);
			TestButton.TabIndex = 217;
			TestButton.TabStop = false;
			TestButton.Text = StringTable.TestButtonText();
			TestButton.ToolTipText = StringTable.GetText4();
			TestButton.UseVisualStyleBackColor = true;
			// 
			// PreviewButton
			// 
			PreviewButton.Armed = true;
			PreviewButton.ScalingEnabled = true;
			PreviewButton.Font = new Font(StringTable.CachedString241(), 9.0f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
			PreviewButton.Location = new Point(125, 591);
			PreviewButton.Margin = new Padding(2, 28, 2, 2);
			PreviewButton.Name = StringTable.PreviewButtonName();
			PreviewButton.LeftOffset = 0;
			PreviewButton.WidthOffset = 0;
			PreviewButton.Size = new Size(110, 24);
			PreviewButton.TabIndex = 218;
			PreviewButton.TabStop = false;
			PreviewButton.Text = StringTable.PreviewButtonText();
			PreviewButton.ToolTipText = StringTable.GetText4();
			PreviewButton.UseVisualStyleBackColor = true;
			// 
			// DisclosureLevelUpDown
			// 
			DisclosureLevelUpDown.WriteEnabledState(true);
			DisclosureLevelUpDown.BackColor = Color.FromArgb((int)(255), (int)(255), (int)(255));
			DisclosureLevelUpDown.WriteEnabledBackColor(Color.FromArgb((int)(255), (int)(255), (int)(255)));
			DisclosureLevelUpDown.WriteDisabledBackColor(Color.FromArgb((int)(255), (int)(255), (int)(208)));
			DisclosureLevelUpDown.Font = new Font(StringTable.CachedString241(), 9.0f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			DisclosureLevelUpDown.ForeColor = SystemColors.WindowText;
			DisclosureLevelUpDown.WriteEnabledForeColor(SystemColors.WindowText);
			DisclosureLevelUpDown.WriteDisabledForeColor(SystemColors.WindowText);
			DisclosureLevelUpDown.WriteColorsCustomized(false);
			DisclosureLevelUpDown.Location = new Point(175, 124);
			DisclosureLevelUpDown.Margin = new Padding(2);
			DisclosureLevelUpDown.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
			DisclosureLevelUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			DisclosureLevelUpDown.Name = StringTable.DisclosureUpDownName();
			DisclosureLevelUpDown.ReadOnly = true;
			DisclosureLevelUpDown.WriteStoredOffsetX(0);
			DisclosureLevelUpDown.WriteStoredOffsetY(0);
			DisclosureLevelUpDown.Size = new Size(60, 25);
			DisclosureLevelUpDown.TabIndex = 248;
			DisclosureLevelUpDown.TextAlign = HorizontalAlignment.Center;
			DisclosureLevelUpDown.WriteTag(StringTable.GetText4());
			DisclosureLevelUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			// 
			// DisclosureLevelLabel
			// 
			DisclosureLevelLabel.SetAppendTitleSuffix(true);
			DisclosureLevelLabel.Font = new Font(StringTable.CachedString241(), 9.0f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			DisclosureLevelLabel.Location = new Point(11, 127);
			DisclosureLevelLabel.Margin = new Padding(2);
			DisclosureLevelLabel.Name = StringTable.DisclosureLabelName();
			DisclosureLevelLabel.SetLeftOffset(0);
			DisclosureLevelLabel.SetWidthOffset(0);
			DisclosureLevelLabel.Size = new Size(157, 22);
			DisclosureLevelLabel.TabIndex = 247;
			DisclosureLevelLabel.Text = StringTable.DisclosureLabelText();
			DisclosureLevelLabel.SetHintText(StringTable.GetText4());
			// 
			// ConfirmStatusComboBox
			// 
			ConfirmStatusComboBox.SetEnabled(true);
			ConfirmStatusComboBox.BackColor = SystemColors.Window;
			ConfirmStatusComboBox.SetNormalBackColor(SystemColors.Window);
			ConfirmStatusComboBox.SetDisabledBackColor(Color.FromArgb((int)(255), (int)(255), (int)(208)));
			ConfirmStatusComboBox.DrawMode = DrawMode.OwnerDrawVariable;
			ConfirmStatusComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			ConfirmStatusComboBox.Font = new Font(StringTable.CachedString241(), 9.0f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			ConfirmStatusComboBox.ForeColor = SystemColors.WindowText;
			ConfirmStatusComboBox.SetNormalForeColor(SystemColors.WindowText);
			ConfirmStatusComboBox.SetDisabledForeColor(SystemColors.WindowText);
			ConfirmStatusComboBox.FormattingEnabled = true;
			ConfirmStatusComboBox.SetOwnerDrawEnabled(false);
			ConfirmStatusComboBox.Location = new Point(175, 163);
			ConfirmStatusComboBox.Margin = new Padding(2);
			ConfirmStatusComboBox.Name = StringTable.ConfirmStatusComboName();
			ConfirmStatusComboBox.SetLeftOffset(0);
			ConfirmStatusComboBox.SetWidthOffset(0);
			ConfirmStatusComboBox.Size = new Size(146, 26);
			ConfirmStatusComboBox.TabIndex = 250;
			ConfirmStatusComboBox.SetStoredText(StringTable.GetText4());
			// 
			// ConfirmStatusLabel
			// 
			ConfirmStatusLabel.SetAppendTitleSuffix(true);
			ConfirmStatusLabel.Font = new Font(StringTable.CachedString241(), 9.0f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			ConfirmStatusLabel.Location = new Point(11, 166);
			ConfirmStatusLabel.Margin = new Padding(2);
			ConfirmStatusLabel.Name = StringTable.ConfirmStatusLabelName();
			ConfirmStatusLabel.SetLeftOffset(0);
			ConfirmStatusLabel.SetWidthOffset(0);
			ConfirmStatusLabel.Size = new Size(160, 22);
			ConfirmStatusLabel.TabIndex = 249;
			ConfirmStatusLabel.Text = StringTable.ConfirmStatusLabelText();
			ConfirmStatusLabel.SetHintText(StringTable.GetText4());
			// 
			// FromFiscalDateComboBox
			// 
			FromFiscalDateComboBox.SetEnabled(true);
			FromFiscalDateComboBox.BackColor = SystemColors.Window;
			FromFiscalDateComboBox.SetNormalBackColor(SystemColors.Window);
			FromFiscalDateComboBox.SetDisabledBackColor(Color.FromArgb((int)(255), (int)(255), (int)(208)));
			FromFiscalDateComboBox.DrawMode = DrawMode.OwnerDrawVariable;
			FromFiscalDateComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			FromFiscalDateComboBox.Font = new Font(StringTable.CachedString241(), 9.0f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			FromFiscalDateComboBox.ForeColor = SystemColors.WindowText;
			FromFiscalDateComboBox.SetNormalForeColor(SystemColors.WindowText);
			FromFiscalDateComboBox.SetDisabledForeColor(SystemColors.WindowText);
			FromFiscalDateComboBox.FormattingEnabled = true;
			FromFiscalDateComboBox.SetOwnerDrawEnabled(false);
			FromFiscalDateComboBox.Location = new Point(175, 84);
			FromFiscalDateComboBox.Margin = new Padding(2);
			FromFiscalDateComboBox.Name = StringTable.FiscalDateComboName();
			FromFiscalDateComboBox.SetLeftOffset(0);
			FromFiscalDateComboBox.SetWidthOffset(0);
			FromFiscalDateComboBox.Size = new Size(146, 26);
			FromFiscalDateComboBox.TabIndex = 252;
			FromFiscalDateComboBox.SetStoredText(StringTable.GetText4());
			// 
			// FromFiscalDateLabel
			// 
			FromFiscalDateLabel.SetAppendTitleSuffix(true);
			FromFiscalDateLabel.Font = new Font(StringTable.CachedString241(), 9.0f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			FromFiscalDateLabel.Location = new Point(11, 87);
			FromFiscalDateLabel.Margin = new Padding(2);
			FromFiscalDateLabel.Name = StringTable.FiscalDateLabelName();
			FromFiscalDateLabel.SetLeftOffset(0);
			FromFiscalDateLabel.SetWidthOffset(0);
			FromFiscalDateLabel.Size = new Size(160, 22);
			FromFiscalDateLabel.TabIndex = 251;
			FromFiscalDateLabel.Text = StringTable.FiscalDateLabelText();
			FromFiscalDateLabel.SetHintText(StringTable.GetText4());
			// 
			// SubsidiaryListLabel
			// 
			SubsidiaryListLabel.SetAppendTitleSuffix(true);
			SubsidiaryListLabel.Font = new Font(StringTable.CachedString241(), 9.0f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			SubsidiaryListLabel.Location = new Point(563, 25);
			SubsidiaryListLabel.Margin = new Padding(2);
			SubsidiaryListLabel.Name = StringTable.SubsidiaryLabelName();
			SubsidiaryListLabel.SetLeftOffset(0);
			SubsidiaryListLabel.SetWidthOffset(0);
			SubsidiaryListLabel.Size = new Size(220, 22);
			SubsidiaryListLabel.TabIndex = 256;
			SubsidiaryListLabel.Text = StringTable.SubsidiaryLabelText();
			SubsidiaryListLabel.SetHintText(StringTable.GetText4());
			// 
			// SubsidiaryListPanel
			// 
			SubsidiaryListPanel.WriteEnabledState(true);
			SubsidiaryListPanel.AutoScroll = true;
			SubsidiaryListPanel.BackColor = SystemColors.Window;
			SubsidiaryListPanel.WriteEnabledBackColor(SystemColors.Window);
			SubsidiaryListPanel.WriteDisabledBackColor(Color.FromArgb((int)(255), (int)(255), (int)(208)));
			SubsidiaryListPanel.BorderStyle = BorderStyle.Fixed3D;
			SubsidiaryListPanel.Font = new Font(StringTable.CachedString241(), 9.0f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			SubsidiaryListPanel.Location = new Point(563, 51);
			SubsidiaryListPanel.Margin = new Padding(2);
			SubsidiaryListPanel.Name = StringTable.SubsidiaryPanelName();
			SubsidiaryListPanel.WriteStoredMarginY(0);
			SubsidiaryListPanel.WriteStoredMarginZ(200);
			SubsidiaryListPanel.Size = new Size(647, 535);
			SubsidiaryListPanel.TabIndex = 255;
			// 
			// ReportForm2
			// 
			Controls.Add(SubsidiaryListLabel);
			Controls.Add(SubsidiaryListPanel);
			Controls.Add(FromFiscalDateComboBox);
			Controls.Add(FromFiscalDateLabel);
			Controls.Add(ConfirmStatusComboBox);
			Controls.Add(ConfirmStatusLabel);
			Controls.Add(DisclosureLevelUpDown);
			Controls.Add(DisclosureLevelLabel);
			Controls.Add(PreviewButton);
			Controls.Add(TestButton);
			Controls.Add(PrinterComboBox);
			Controls.Add(PrinterLabel);
			Controls.Add(LanguageComboBox);
			Controls.Add(LanguageLabel);
			Controls.Add(EndDateBox);
			Controls.Add(EndDateLabel);
			Controls.Add(StartDateBox);
			Controls.Add(StartDateLabel);
			Controls.Add(ResetButton);
			Controls.Add(PrintButton);
			Name = StringTable.ReportFormName();
			Padding = new Padding(9);
			WriteStoredOffsetY(200);
			Size = new Size(1232, 626);
			((ISupportInitialize)DisclosureLevelUpDown).EndInit();
			ResumeLayout(false);
		}

		/// <summary>
		/// These are the backing fields for the control properties below. InitializeComponent
		/// assigns through the properties, not these fields, so the setters run and attach the
		/// event handlers.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[AccessedThroughProperty("ResetButton")]
		private ScalingButton _resetButton;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[AccessedThroughProperty("PrintButton")]
		private ScalingButton _printButton;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[AccessedThroughProperty("LanguageComboBox")]
		private StyledComboBox _languageComboBox;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[AccessedThroughProperty("LanguageLabel")]
		private ScaledLabel _languageLabel;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[AccessedThroughProperty("EndDateBox")]
		private DateTextBox _endDateBox;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[AccessedThroughProperty("EndDateLabel")]
		private ScaledLabel _endDateLabel;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[AccessedThroughProperty("StartDateBox")]
		private DateTextBox _startDateBox;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[AccessedThroughProperty("StartDateLabel")]
		private ScaledLabel _startDateLabel;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[AccessedThroughProperty("PrinterComboBox")]
		private StyledComboBox _printerComboBox;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[AccessedThroughProperty("PrinterLabel")]
		private ScaledLabel _printerLabel;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[AccessedThroughProperty("TestButton")]
		private ScalingButton _testButton;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[AccessedThroughProperty("PreviewButton")]
		private ScalingButton _previewButton;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[AccessedThroughProperty("DisclosureLevelUpDown")]
		private ThemedNumericUpDown _disclosureLevelUpDown;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[AccessedThroughProperty("DisclosureLevelLabel")]
		private ScaledLabel _disclosureLevelLabel;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[AccessedThroughProperty("ConfirmStatusComboBox")]
		private StyledComboBox _confirmStatusComboBox;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[AccessedThroughProperty("ConfirmStatusLabel")]
		private ScaledLabel _confirmStatusLabel;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[AccessedThroughProperty("FromFiscalDateComboBox")]
		private StyledComboBox _fromFiscalDateComboBox;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[AccessedThroughProperty("FromFiscalDateLabel")]
		private ScaledLabel _fromFiscalDateLabel;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[AccessedThroughProperty("SubsidiaryListLabel")]
		private ScaledLabel _subsidiaryListLabel;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[AccessedThroughProperty("SubsidiaryListPanel")]
		private SelectionForm _subsidiaryListPanel;
		
		internal virtual ScalingButton ResetButton
		{
			get
			{
				return _resetButton;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				// The setter takes the Click handler off the old button before storing the new one
				// and then adds it to the new button. Replacing the control therefore never leaves
				// the handler on a detached button or skips the new one. Synchronized makes the
				// unhook-and-hook sequence hold the instance lock.
				EventHandler handler = ResetButton_Click;
				if (_resetButton != null)
				{
					_resetButton.Click -= handler;
				}
				_resetButton = value;
				if (_resetButton != null)
				{
					_resetButton.Click += handler;
				}
			}
		}
		
		internal virtual ScalingButton PrintButton
		{
			get
			{
				return _printButton;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				// Same handler swap as ResetButton, here for PrintButton_Click. The button sends
				// the report to the printer chosen in PrinterComboBox.
				EventHandler handler = PrintButton_Click;
				if (_printButton != null)
				{
					_printButton.Click -= handler;
				}
				_printButton = value;
				if (_printButton != null)
				{
					_printButton.Click += handler;
				}
			}
		}
		
		internal virtual StyledComboBox LanguageComboBox
		{
			get
			{
				return _languageComboBox;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				// The setter only stores the control. Nothing is wired, because the combo is read
				// in CollectOptions and reset in ResetInputs.
				_languageComboBox = value;
			}
		}
		
		internal virtual ScaledLabel LanguageLabel
		{
			get
			{
				return _languageLabel;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_languageLabel = value;
			}
		}
		
		internal virtual DateTextBox EndDateBox
		{
			get
			{
				return _endDateBox;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				// Validating can cancel. While the end date is earlier than the start date, focus
				// stays in EndDateBox.
				CancelEventHandler handler = EndDateBox_Validating;
				if (_endDateBox != null)
				{
					_endDateBox.Validating -= handler;
				}
				_endDateBox = value;
				if (_endDateBox != null)
				{
					_endDateBox.Validating += handler;
				}
			}
		}
		
		internal virtual ScaledLabel EndDateLabel
		{
			get
			{
				return _endDateLabel;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_endDateLabel = value;
			}
		}
		
		internal virtual DateTextBox StartDateBox
		{
			get
			{
				return _startDateBox;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				// Validated fires only after validation has succeeded, so StartDateBox never
				// blocks focus. It only pushes the end date forward.
				EventHandler handler = StartDateBox_Validated;
				if (_startDateBox != null)
				{
					_startDateBox.Validated -= handler;
				}
				_startDateBox = value;
				if (_startDateBox != null)
				{
					_startDateBox.Validated += handler;
				}
			}
		}
		
		internal virtual ScaledLabel StartDateLabel
		{
			get
			{
				return _startDateLabel;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_startDateLabel = value;
			}
		}
		
		internal virtual StyledComboBox PrinterComboBox
		{
			get
			{
				return _printerComboBox;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				// The sorted printer list is filled at Load. Its Text goes to both the progress
				// dialog and ReportOptions.Printer.
				_printerComboBox = value;
			}
		}
		
		internal virtual ScaledLabel PrinterLabel
		{
			get
			{
				return _printerLabel;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_printerLabel = value;
			}
		}
		
		internal virtual ScalingButton TestButton
		{
			get
			{
				return _testButton;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				// The Test button runs the export on the UI thread without a progress dialog. It
				// is hidden unless a debugger is attached.
				EventHandler handler = TestButton_Click;
				if (_testButton != null)
				{
					_testButton.Click -= handler;
				}
				_testButton = value;
				if (_testButton != null)
				{
					_testButton.Click += handler;
				}
			}
		}
		
		internal virtual ScalingButton PreviewButton
		{
			get
			{
				return _previewButton;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				// The Preview button runs the export in OpenWorkbook mode.
				EventHandler handler = PreviewButton_Click;
				if (_previewButton != null)
				{
					_previewButton.Click -= handler;
				}
				_previewButton = value;
				if (_previewButton != null)
				{
					_previewButton.Click += handler;
				}
			}
		}
		
		internal virtual ThemedNumericUpDown DisclosureLevelUpDown
		{
			get
			{
				return _disclosureLevelUpDown;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				// The designer limits this control to 1 through 5 and makes it read-only. These
				// are exactly the levels DisclosureLevelColumn maps to a column.
				_disclosureLevelUpDown = value;
			}
		}
		
		internal virtual ScaledLabel DisclosureLevelLabel
		{
			get
			{
				return _disclosureLevelLabel;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_disclosureLevelLabel = value;
			}
		}
		
		internal virtual StyledComboBox ConfirmStatusComboBox
		{
			get
			{
				return _confirmStatusComboBox;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				// CollectOptions maps selected indexes 0, 1 and 2 to three ConfirmStatus strings.
				// BuildSubsidiaryQuery then turns those strings into extra filter terms.
				_confirmStatusComboBox = value;
			}
		}
		
		internal virtual ScaledLabel ConfirmStatusLabel
		{
			get
			{
				return _confirmStatusLabel;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_confirmStatusLabel = value;
			}
		}
		
		internal virtual StyledComboBox FromFiscalDateComboBox
		{
			get
			{
				return _fromFiscalDateComboBox;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				// Index 0 means "derive the fiscal date from the start date". Any other index is
				// read as a date from the item text.
				_fromFiscalDateComboBox = value;
			}
		}
		
		internal virtual ScaledLabel FromFiscalDateLabel
		{
			get
			{
				return _fromFiscalDateLabel;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_fromFiscalDateLabel = value;
			}
		}
		
		internal virtual ScaledLabel SubsidiaryListLabel
		{
			get
			{
				return _subsidiaryListLabel;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_subsidiaryListLabel = value;
			}
		}
		
		internal virtual SelectionForm SubsidiaryListPanel
		{
			get
			{
				return _subsidiaryListPanel;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				// The panel holds one check box per account or customer code. CollectOptions turns
				// the checked boxes into ReportOptions names.
				_subsidiaryListPanel = value;
			}
		}
		/// <summary>
		/// This is the hosting page. The form sets its action flags and reads its Title for the
		/// access check and the dialog caption.
		/// </summary>
		private CustomTabPage _tabPage;
		private ProgressDialog _progressDialog;
		/// <summary>
		/// Ledger rows (the first result in PrepareData). ExportToExcel uses the current row's code
		/// and labels as the target row for period totals.
		/// </summary>
		private RowCursor _headerRows;
		/// <summary>
		/// Per-period, per-account sums from BuildSubsidiaryQuery. PrepareData gives them three
		/// indexes, and ExportToExcel switches between those indexes while walking and seeking.
		/// </summary>
		private RowCursor _detailRows;
		/// <summary>
		/// Rows read back from the temporary table. If there is any row, ExportToExcel stops with
		/// EmptyList.
		/// </summary>
		private RowCursor _errorRows;
		/// <summary>
		/// Rows whose two balance columns are compared one by one. The first pair that differs
		/// stops the export with Mismatch.
		/// </summary>
		private RowCursor _checkRows;
		/// <summary>
		/// Set at Load from today's date. Its only use is to preset the start date to the following
		/// day.
		/// </summary>
		private string _fiscalStart;

		public ReportForm2(CustomTabPage tabPage) : base()
		{
			// Load is hooked before InitializeComponent, but the handler runs only when the
			// control is loaded. By then _tabPage has been assigned.
			this.Load += new EventHandler(ReportForm2_Load);
			_tabPage = null;
			// 이 호출은 Windows 폼 디자이너에 필요합니다.
			InitializeComponent();

			// InitializeComponent() 호출 뒤에 초기화 코드를 추가합니다.
			_tabPage = tabPage;
			// This links the page back to this form. tabPage must not be null, since it is
			// dereferenced here and in every handler.
			_tabPage.Session = this;
		}

		private void PreviewButton_Click(object sender, EventArgs e)
		{
			// Modes are fixed per button: Preview always uses OpenWorkbook and Print always uses
			// PrintWorkbook.
			RunReport(ProgressDialog.TaskKind.OpenWorkbook);
		}

		private void PrintButton_Click(object sender, EventArgs e)
		{
			RunReport(ProgressDialog.TaskKind.PrintWorkbook);
		}

		private void RunReport(ProgressDialog.TaskKind kind)
		{
			// The options are read from the controls before SaveCheckedItems runs. The check-box
			// states used are the ones on screen at the time of the click.
			ReportOptions options = CollectOptions();
			string msg = null;
			// 입력
			SubsidiaryListPanel.SaveCheckedItems();
			// ExportToExcel reads OutputMode at its end to choose between saving and opening the
			// file or printing it and deleting the temporary copy.
			options.OutputMode = kind;
			// The dialog receives the options as the worker argument. ExportToExcel casts that
			// argument back, so the result fields it sets are visible here after the dialog
			// closes.
			ProgressDialog dialog = new ProgressDialog(_tabPage.Title, kind, options);
			// The predicate is the work the dialog runs. The dialog passes itself and its
			// BackgroundWorker, which is what gives ExportToExcel progress reports and
			// cancellation.
			dialog.SetPredicate(new ProgressDialog.WorkerPredicate(ExportToExcel));
			if (kind == ProgressDialog.TaskKind.PrintWorkbook) {
				// The printer name is set only in print mode. Preview ignores the combo.
				dialog.SetPrinterName(PrinterComboBox.Text);
			}
			// ShowDialog is modal, so the code below runs after the work has finished or been
			// cancelled. A cancelled run leaves Result at None and shows no message.
			dialog.ShowDialog();
			
			// 표시
			if (options.Result != ReportOptions.ValidationResult.None) {
				// Message texts are looked up under this form's object path plus the report key,
				// in the language stored in AppConfig.LastFileName.
				string caption = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.ReportMessageKey(), StringTable.CautionTitleKey(), AppConfig.LastFileName);
				switch (options.Result) {
					case ReportOptions.ValidationResult.EmptyList:
						msg = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.ReportMessageKey(), StringTable.EmptyListMessageKey(), AppConfig.LastFileName);
						break;
					case ReportOptions.ValidationResult.Mismatch:
						msg = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.ReportMessageKey(), StringTable.MismatchMessageKey(), AppConfig.LastFileName);
						break;
				}
				// The detail placeholder is filled from ErrorDetail. For EmptyList that is the
				// first error row's code; for Mismatch it is the mismatching balance value.
				msg = msg.Replace(StringTable.DetailPlaceholder(), options.ErrorDetail);
				MessageBox.Show(msg, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
			}
			
			// 종료
			ResetInputs();
		}

		private void ResetButton_Click(object sender, EventArgs e)
		{
			ResetInputs();
		}

		private void TestButton_Click(object sender, EventArgs e)
		{
			// This follows the same flow as RunReport but calls ExportToExcel directly with no
			// dialog and no worker. Excel is made visible, there is no progress or cancel, and the
			// mode is always OpenWorkbook.
			ReportOptions options = CollectOptions();
			string msg = null;
			// 입력
			SubsidiaryListPanel.SaveCheckedItems();
			options.OutputMode = ProgressDialog.TaskKind.OpenWorkbook;
			ExportToExcel(options, null, null);
			
			// 표시
			if (options.Result != ReportOptions.ValidationResult.None) {
				// The messages use TestMessageKey, so their translations are looked up under a
				// different key from the Preview and Print messages.
				string caption = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.TestMessageKey(), StringTable.CautionTitleKey(), AppConfig.LastFileName);
				switch (options.Result) {
					case ReportOptions.ValidationResult.EmptyList:
						msg = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.TestMessageKey(), StringTable.EmptyListMessageKey(), AppConfig.LastFileName);
						break;
					case ReportOptions.ValidationResult.Mismatch:
						msg = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.TestMessageKey(), StringTable.MismatchMessageKey(), AppConfig.LastFileName);
						break;
				}
				msg = msg.Replace(StringTable.DetailPlaceholder(), options.ErrorDetail);
				MessageBox.Show(msg, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
			}
			
			// 종료
			ResetInputs();
		}

		private void EndDateBox_Validating(object sender, CancelEventArgs e)
		{
			// The two IsoDate strings are compared with binary string comparison. An end value
			// that sorts before the start value raises the warning.
			if (Operators.CompareString(EndDateBox.IsoDate, StartDateBox.IsoDate, false) < 0) {
				string caption = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.DateCheckKey(), StringTable.CautionTitleKey(), AppConfig.LastFileName);
				string msg = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.DateCheckKey(), StringTable.DateOrderMessageKey(), AppConfig.LastFileName);
				MessageBox.Show(msg, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
				// Setting Cancel keeps focus in EndDateBox until the order is fixed.
				e.Cancel = true;
			}
		}

		private void StartDateBox_Validated(object sender, EventArgs e)
		{
			// Instead of warning, a start date that sorts after the end date copies the start
			// value into the end box. For example, moving the start past the current end makes
			// both boxes show the start date.
			if (Operators.CompareString(StartDateBox.IsoDate, EndDateBox.IsoDate, false) > 0) {
				EndDateBox.CompactDate = StartDateBox.IsoDate;
			}
		}

		private void ReportForm2_Load(object sender, EventArgs e)
		{
			SchemaNode fiscalQuery = new SchemaNode();
			SchemaNode customerQuery = new SchemaNode();
			SchemaNode accountQuery = new SchemaNode();
			SchemaNode[] queries = new SchemaNode[3];
			// 액세스 확인
			if (!AppHelpers.SaveRecordWithDialog(AppConfig.AuthToken, StartupChecks.SessionToken, StringTable.ProgramCode(), StringTable.AccessRightKey(), _tabPage.Title, true, true)) {
				ResetMenus();
				MyServices.Forms.MainForm.CompanyDesktop.RemovePage(MyServices.Forms.MainForm.CompanyDesktop.GetTabControl().SelectedTab);
				return;
			}
			
			// 폼 초기화
			EnableActions();
			// The Test button stays visible only when a debugger is attached.
			if (!DataStore.DebuggerAttached) {
				TestButton.Visible = false;
			}
			
			// 회계 시작일을 추정
			_fiscalStart = AppHelpers.GetFormattedDate(DateHelper.FormatCompactDate(DateAndTime.Now));
			// The start date preset is the day after _fiscalStart.
			StartDateBox.PresetText = DateHelper.FormatCompactDate(DateHelper.ParseDate(_fiscalStart).AddDays(1d));
			
			// The fiscal query reads the fiscal date column. Its Mapping adds the store's
			// descending keyword, so the dates come back in descending order.
			fiscalQuery.Reset();
			fiscalQuery.Title = StartupChecks.DataSource;
			fiscalQuery.Description = StartupChecks.SessionToken;
			fiscalQuery.Note = StringTable.FiscalTable();
			fiscalQuery.Name = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.FiscalTable(), StringTable.FiscalDateColumn());
			string text = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.FiscalTable(), StringTable.FiscalDateColumn());
			text = text + StringTable.CachedString217() + StartupChecks.ActiveStore.DescendingKeyword();
			fiscalQuery.Mapping = text;
			fiscalQuery.Destination = StringTable.FiscalQueryName();
			
			// The customer query selects the code and the GetLiteral5351 column. Its Alias
			// compares the code against the escaped TempPath value.
			customerQuery.Reset();
			customerQuery.Title = StartupChecks.DataSource;
			customerQuery.Description = StartupChecks.Scope;
			customerQuery.Note = StringTable.CustomerTable();
			text = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.Scope, StringTable.CustomerTable(), StringTable.CustomerCodeColumn());
			text = text + StringTable.GetText37() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.Scope, StringTable.CustomerTable(), StringTable.GetLiteral5351());
			customerQuery.Name = text;
			customerQuery.Alias = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.Scope, StringTable.CustomerTable(), StringTable.CustomerCodeColumn()) + StringTable.CustomerFilterOperator() + StartupChecks.ActiveStore.EscapeValue(StartupChecks.TempPath) + StringTable.CachedString216();
			customerQuery.Mapping = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.Scope, StringTable.CustomerTable(), StringTable.CustomerCodeColumn());
			customerQuery.Destination = StringTable.CustomerQueryName();
			
			// The account query reads standard account codes from the SessionToken schema, with a
			// filter that uses the escaped TempPath value.
			accountQuery.Reset();
			accountQuery.Title = StartupChecks.DataSource;
			accountQuery.Description = StartupChecks.SessionToken;
			accountQuery.Note = StringTable.CachedString220();
			accountQuery.Name = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString220(), StringTable.StdAccountCodeColumn());
			accountQuery.Alias = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString220(), StringTable.StdAccountFilterColumn()) + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(StartupChecks.TempPath) + StringTable.CachedString216();
			accountQuery.Mapping = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString220(), StringTable.StdAccountCodeColumn());
			accountQuery.Destination = StringTable.StdAccountQueryName();
			queries[0] = fiscalQuery;
			queries[1] = customerQuery;
			queries[2] = accountQuery;
			// One call runs all three queries, and the results come back in array order: fiscal,
			// customers, accounts.
			System.Data.DataTable[] arrNativeDataTable = StartupChecks.ActiveStore.QueryTables(StartupChecks.DataSource, queries);
			RowCursor fiscalRows = new RowCursor(arrNativeDataTable[0]);
			RowCursor customerRows = new RowCursor(arrNativeDataTable[1]);
			RowCursor accountRows = new RowCursor(arrNativeDataTable[2]);
			// The index on the account code lets Seek in the two customer loops test whether a
			// code is already an account.
			accountRows.AddIndex(StringTable.StdAccountCodeColumn(), StringTable.GetText4());
			
			// 콤보박스 아이템선택
			FromFiscalDateComboBox.Items.Clear();
			// Item 0 is always present. With no fiscal rows, it is the only item.
			FromFiscalDateComboBox.Items.Add(Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.FiscalItemKey(), StringTable.FiscalItemDefault(), AppConfig.LastFileName));
			if (fiscalRows.Count() > 0) {
				// This extra item is added only when fiscal rows exist. In that case the dates
				// start at index 2.
				FromFiscalDateComboBox.Items.Add(StringTable.CachedString249());
			}
			
			fiscalRows.MoveFirst();
			while (!fiscalRows.IsEof()) {
				FromFiscalDateComboBox.Items.Add(DateHelper.FormatDateDefault(fiscalRows.GetString(StringTable.FiscalDateColumn())));
				fiscalRows.MoveNext();
			}
			
			// The combos are filled before ResetInputs sets SelectedIndex to 0, which would fail
			// on an empty list.
			AppHelpers.PopulateSortOptions(ConfirmStatusComboBox);
			AppHelpers.FillChoices(LanguageComboBox);
			AppHelpers.LoadPrinterList(PrinterComboBox);
			
			accountRows.MoveFirst();
			while (!accountRows.IsEof()) {
				// Every account code is added and checked. CheckBoxAt(Position()) finds the box
				// just added because the panel starts empty and gains exactly one box per row.
				SubsidiaryListPanel.AddCheckBox(accountRows.GetString(StringTable.StdAccountCodeColumn()));
				SubsidiaryListPanel.CheckBoxAt(accountRows.Position()).CheckState = CheckState.Checked;
				accountRows.MoveNext();
			}
			
			customerRows.MoveFirst();
			while (!customerRows.IsEof()) {
				// First pass: customers whose GetLiteral5351 value equals StringTable.GetText4()
				// are added without being checked here, unless the code is already an account.
				// Seek leaving the cursor at EOF means the code was not found.
				if (Operators.CompareString(customerRows.GetString(StringTable.GetLiteral5351()), StringTable.GetText4(), false) == 0) {
					accountRows.Seek(customerRows.GetString(StringTable.CustomerCodeColumn()));
					if (accountRows.IsEof()) {
						SubsidiaryListPanel.AddCheckBox(customerRows.GetString(StringTable.CustomerCodeColumn()));
					}
				}
				customerRows.MoveNext();
			}
			
			customerRows.MoveFirst();
			while (!customerRows.IsEof()) {
				// Second pass: the remaining customers, under the same not-an-account rule. These
				// boxes come after the first pass's boxes in panel order.
				if (Operators.CompareString(customerRows.GetString(StringTable.GetLiteral5351()), StringTable.GetText4(), false) != 0) {
					accountRows.Seek(customerRows.GetString(StringTable.CustomerCodeColumn()));
					if (accountRows.IsEof()) {
						SubsidiaryListPanel.AddCheckBox(customerRows.GetString(StringTable.CustomerCodeColumn()));
					}
				}
				customerRows.MoveNext();
			}
			
			// ResetInputs comes last because it selects index 0 in combos that only now have
			// items.
			ResetInputs();
		}
		
		public override void OnSettingsApplied(CustomTabPage.TabPageFlag Action)
		{
			// Flags other than Slot2, Slot3 and Slot4 are ignored. TryClick lets the button decide
			// whether the click goes through.
			switch (Action)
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

		private void EnableActions()
		{
			// These three flags match the cases OnSettingsApplied handles: Reset, Preview and
			// Print.
			_tabPage.SetFlag(CustomTabPage.TabPageFlag.Slot2, true);
			_tabPage.SetFlag(CustomTabPage.TabPageFlag.Slot3, true);
			_tabPage.SetFlag(CustomTabPage.TabPageFlag.Slot4, true);
		}

		public bool PrepareData(object _Argument, ProgressDialog _CoverPreview, System.ComponentModel.BackgroundWorker _Loader)
		{
			ReportOptions s_Arguments = (ReportOptions) _Argument;
			// The unique name is used for a temporary table that this method both creates and
			// drops.
			string strMany = StartupChecks.ActiveStore.MakeUniqueName();
			ColumnDef checkColumn = new ColumnDef();
			SchemaNode cl_SQL1 = new SchemaNode();
			SchemaNode cl_SQL2 = new SchemaNode();
			SchemaNode cl_SQL3 = new SchemaNode();
			SchemaNode cl_SQL4 = new SchemaNode();
			SchemaNode cl_SQL = new SchemaNode();
			int x = 0;
			SchemaNode[] arrSQL = new SchemaNode[3 + 1];
			x = 0;
			// The base query reads the ledger in the SessionToken schema. Each selected name adds
			// a child query on its history table, flagged true.
			cl_SQL1 = BuildBalanceQuery(StartupChecks.SessionToken);
			// Names(0) holds TempPath, so the loop starts at 1. For example, Count 4 gives k =
			// 1..3 and children x = 0..2.
			int limit = s_Arguments.Count - 1;
			for (int k = 1; k <= limit; k++) {
				string column = StringTable.HistoryColumnPrefix() + s_Arguments.Names(k) + StringTable.CachedString314();
				cl_SQL1.SetChildAt(x, BuildBalanceQuery(column));
				cl_SQL1.SetFlagAt(x, true);
				x = checked(x + 1);
			}
			
			cl_SQL1.Destination = StringTable.OpeningQueryName();
			
			// This query reads every ledger column keyed by LedgerKeyColumn. It becomes
			// _headerRows.
			cl_SQL2.Reset();
			cl_SQL2.Title = StartupChecks.DataSource;
			cl_SQL2.Description = StartupChecks.SessionToken;
			cl_SQL2.Note = StringTable.LedgerTable();
			cl_SQL2.Name = StartupChecks.ActiveStore.AllColumns();
			cl_SQL2.Alias = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.LedgerTable(), StringTable.LedgerKeyColumn());
			cl_SQL2.Destination = StringTable.LedgerQueryName();
			
			x = 0;
			// Same shape as the balance query, but with per-period sums from BuildSubsidiaryQuery
			// and children flagged false. It becomes _detailRows.
			cl_SQL3 = BuildSubsidiaryQuery(StartupChecks.SessionToken, s_Arguments);
			for (int j = 1; j <= (s_Arguments.Count - 1); j++) {
				string column = StringTable.HistoryColumnPrefix() + s_Arguments.Names(j) + StringTable.CachedString314();
				cl_SQL3.SetChildAt(x, BuildSubsidiaryQuery(column, s_Arguments));
				cl_SQL3.SetFlagAt(x, false);
				x = checked(x + 1);
			}
			
			cl_SQL3.Destination = StringTable.MonthlyQueryName();
			
			// This query reads codes back from the temporary table, ordered by the Target
			// expression. It becomes _errorRows.
			cl_SQL4.Reset();
			cl_SQL4.Title = StartupChecks.DataSource;
			cl_SQL4.Description = StartupChecks.SessionToken;
			cl_SQL4.Note = strMany;
			string msg = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, strMany, StringTable.CachedString849());
			msg = msg + StringTable.GetText37() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, strMany, StringTable.CachedString849(), StringTable.GetCachedString639());
			cl_SQL4.Name = msg;
			cl_SQL4.Source = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, strMany, StringTable.CachedString849());
			cl_SQL4.Target = StartupChecks.ActiveStore.QuoteIdentifier(StringTable.GetCachedString639()) + StringTable.SortSuffix();
			
			// This join links tables CachedString999 and CachedString846 on the key column, using
			// the Alternate kind.
			checkColumn.Reset();
			checkColumn.Name = StartupChecks.DataSource;
			checkColumn.Type = StartupChecks.SessionToken;
			checkColumn.Length = StringTable.LedgerTable();
			checkColumn.Decimals = StringTable.CachedString999();
			checkColumn.Kind = ColumnDef.ColumnKind.Alternate;
			checkColumn.Format = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString999(), StringTable.CachedString849()) + StringTable.CachedString1000() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString849());
			
			// This query selects the balance and check-balance values side by side through that
			// join. It becomes _checkRows.
			cl_SQL.Reset();
			cl_SQL.Title = StartupChecks.DataSource;
			cl_SQL.Description = StartupChecks.SessionToken;
			cl_SQL.Note = strMany;
			cl_SQL.Label = StringTable.CachedString846();
			
			msg = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString849(), StringTable.BalanceAlias());
			msg = msg + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString999(), StringTable.CachedString849(), StringTable.CheckBalanceAlias());
			cl_SQL.Name = msg;
			cl_SQL.SetColumnAt(0, checkColumn);
			
			// The array order fixes which result becomes which cursor: header, detail, error,
			// check.
			arrSQL[0] = cl_SQL2;
			arrSQL[1] = cl_SQL3;
			arrSQL[2] = cl_SQL4;
			arrSQL[3] = cl_SQL;
			
			// The temporary table, with an index on the key column, must exist before the batch at
			// 1195 runs, because two of those queries read it.
			StartupChecks.ActiveStore.CreateTable(StartupChecks.DataSource, StartupChecks.SessionToken, strMany, cl_SQL1, false);
			StartupChecks.ActiveStore.CreateIndex(StartupChecks.DataSource, StartupChecks.SessionToken, strMany, StringTable.CachedString849());
			// Cancellation is checked between the heavy steps. Progress goes 10, 30, 40 here, and
			// ExportToExcel continues from 50.
			if (_Loader != null) {
				if (_Loader.CancellationPending) {
					return false;
				}
				_Loader.ReportProgress(10);
			}
			
			DataTable[] arrNativeDataTable = StartupChecks.ActiveStore.QueryTables(StartupChecks.DataSource, arrSQL);
			
			// The table is dropped right after the batch runs. From here on, only the in-memory
			// DataTables are used.
			StartupChecks.ActiveStore.DropTable(StartupChecks.DataSource, StartupChecks.SessionToken, strMany, false);
			
			if (_Loader != null) {
				if (_Loader.CancellationPending) {
					return false;
				}
				_Loader.ReportProgress(30);
			}
			
			_headerRows = new RowCursor(arrNativeDataTable[0]);
			_detailRows = new RowCursor(arrNativeDataTable[1]);
			_errorRows = new RowCursor(arrNativeDataTable[2]);
			_checkRows = new RowCursor(arrNativeDataTable[3]);
			// Three indexes are added. ParentIndex is sought by group code, SummaryIndex by
			// (period name, account code) pairs, and DetailIndex sets the walk order inside a
			// group.
			_detailRows.AddIndex(StringTable.ParentCodeColumn(), StringTable.ParentIndexName());
			_detailRows.AddIndex(StringTable.SummaryIndexColumns(), StringTable.SummaryIndexName());
			_detailRows.AddIndex(StringTable.DetailIndexColumns(), StringTable.DetailIndexName());
			if (_Loader != null) {
				if (_Loader.CancellationPending) {
					return false;
				}
				_Loader.ReportProgress(40);
			}
			return true;
		}

		private static string DisclosureLevelColumn(decimal level)
		{
			// Levels 1 to 5 map to their level columns, and any other value returns null. Callers
			// then leave out the level join and the level column.
			if (level == 1) {
				return StringTable.Level1Column();
			}
			if (level == 2) {
				return StringTable.Level2Column();
			}
			if (level == 3) {
				return StringTable.Level3Column();
			}
			if (level == 4) {
				return StringTable.Level4Column();
			}
			if (level == 5) {
				return StringTable.Level5Column();
			}
			return null;
		}

		public SchemaNode BuildSubsidiaryQuery(string table, ReportOptions options)
		{
			ColumnDef accountJoin = new ColumnDef();
			ColumnDef historyJoin = new ColumnDef();
			SchemaNode query = new SchemaNode();
			string columns = null;
			
			accountJoin.Reset();
			accountJoin.Name = StartupChecks.DataSource;
			accountJoin.Type = StartupChecks.SessionToken;
			accountJoin.Length = StringTable.LedgerTable();
			accountJoin.Decimals = StringTable.CachedString999();
			// The account join uses the same condition as the check join in PrepareData.
			accountJoin.Format = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString999(), StringTable.CachedString849()) + StringTable.CachedString1000() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString849());
			
			historyJoin.Reset();
			historyJoin.Name = StartupChecks.DataSource;
			historyJoin.Type = StartupChecks.SessionToken;
			historyJoin.Length = StringTable.LedgerTable();
			historyJoin.Decimals = StringTable.HistoryTable();
			// historyJoin links the history table to the ledger through the chosen level column.
			// With a null level it gets no Format.
			string levelColumn = DisclosureLevelColumn(options.DisclosureLevel);
			if (levelColumn != null) {
				historyJoin.Format = StartupChecks.ActiveStore.TableColumn(StringTable.HistoryTable(), StringTable.CachedString849()) + StringTable.CachedString1000() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString999(), levelColumn);
			}
			
			query.Reset();
			query.Title = StartupChecks.DataSource;
			query.Description = table;
			query.Note = StringTable.HistoryQueryName();
			query.Label = StringTable.CachedString846();
			// The first column is a period-name literal built from the table name. Substring(9,
			// L-10) drops the first nine characters and the last one. On the SessionToken branch,
			// padding of 16-L spaces makes the literal six characters for L up to 16; for example,
			// L = 14 gives 4 characters plus 2 spaces. That branch also aliases the literal as
			// PeriodColumn.
			if (Operators.CompareString(table, StartupChecks.SessionToken, false) == 0) {
				columns = StartupChecks.ActiveStore.AliasExpression(StringTable.CachedString216() + StartupChecks.ActiveStore.EscapeValue(table.Substring(9, table.Length - 10) + Strings.Space(16 - table.Length)) + StringTable.CachedString216(), StringTable.PeriodColumn());
			} else {
				// For history tables, the same literal is built without padding or alias.
				columns = StringTable.CachedString216() + StartupChecks.ActiveStore.EscapeValue(table.Substring(9, table.Length - 10)) + StringTable.CachedString216();
			}
			
			// The level column is selected only when a level maps to a column.
			if (levelColumn != null) {
				columns = columns + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.HistoryTable(), levelColumn, StringTable.CachedString849());
			}
			columns = columns + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.HistoryTable(), StringTable.CodeLabelColumn());
			columns = columns + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.HistoryTable(), StringTable.NameColumn());
			columns = columns + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.HistoryTable(), StringTable.ParentCodeColumn());
			columns = columns + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.HistoryTable(), StringTable.IsDebitColumn());
			
			// The current-period sum adds the amount column when the date column matches the
			// StartDate condition, and otherwise adds the CachedString272 value.
			string condition = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString856()) + StringTable.CachedString228() + StartupChecks.ActiveStore.EscapeValue(options.StartDate) + StringTable.CachedString216();
			string amount = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString854());
			string otherwise = StringTable.CachedString272();
			string caseExpression = StartupChecks.ActiveStore.IfExpression(condition, amount, otherwise);
			columns = columns + StringTable.GetText37() + StartupChecks.ActiveStore.SumOf(caseExpression, StringTable.CurrentAmountAlias());
			
			// The fiscal sum also requires the IsDebit column, through TrueValue joined with AND,
			// and compares the date against FiscalDate.
			condition = StartupChecks.ActiveStore.TrueValue();
			condition = condition + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.HistoryTable(), StringTable.IsDebitColumn());
			condition = condition + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
			condition = condition + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString856()) + StringTable.CachedString859() + StartupChecks.ActiveStore.EscapeValue(options.FiscalDate) + StringTable.CachedString216();
			amount = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString854());
			otherwise = StringTable.CachedString272();
			caseExpression = StartupChecks.ActiveStore.IfExpression(condition, amount, otherwise);
			columns = columns + StringTable.GetText37() + StartupChecks.ActiveStore.SumOf(caseExpression, StringTable.FiscalAmountAlias());
			
			// The carried sum compares the date against StartDate using a different operator
			// string from the first sum.
			condition = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString856()) + StringTable.CachedString857() + StartupChecks.ActiveStore.EscapeValue(options.StartDate) + StringTable.CachedString216();
			amount = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString854());
			otherwise = StringTable.CachedString272();
			caseExpression = StartupChecks.ActiveStore.IfExpression(condition, amount, otherwise);
			columns = columns + StringTable.GetText37() + StartupChecks.ActiveStore.SumOf(caseExpression, StringTable.CarriedAmountAlias());
			query.Name = columns;
			query.SetColumnAt(0, accountJoin);
			query.SetColumnAt(1, historyJoin);
			
			// Every row is limited against EndDate. Status CachedString306 adds the Confirmed
			// column as a term. CachedString310 adds TrueValue before it. CachedString238 adds
			// nothing.
			string filter = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString856()) + StringTable.CachedString859() + StartupChecks.ActiveStore.EscapeValue(options.EndDate) + StringTable.CachedString216();
			if (Operators.CompareString(options.ConfirmStatus, StringTable.CachedString306(), false) == 0) {
				filter = filter + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
				filter = filter + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.ConfirmedColumn());
			} else if (Operators.CompareString(options.ConfirmStatus, StringTable.CachedString310(), false) == 0) {
				filter = filter + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
				filter = filter + StringTable.CachedString217() + StartupChecks.ActiveStore.TrueValue();
				filter = filter + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.ConfirmedColumn());
			}
			query.Alias = filter;
			query.Source = StartupChecks.ActiveStore.QuoteIdentifier(StringTable.CachedString849());
			
			// The Target condition joins each of the three sum aliases, each with AggregateSuffix,
			// using OR.
			string order = StartupChecks.ActiveStore.QuoteIdentifier(StringTable.CurrentAmountAlias()) + StringTable.AggregateSuffix();
			order = order + StringTable.CachedString217() + StartupChecks.ActiveStore.OrKeyword();
			order = order + StringTable.CachedString217() + StartupChecks.ActiveStore.QuoteIdentifier(StringTable.FiscalAmountAlias()) + StringTable.AggregateSuffix();
			order = order + StringTable.CachedString217() + StartupChecks.ActiveStore.OrKeyword();
			order = order + StringTable.CachedString217() + StartupChecks.ActiveStore.QuoteIdentifier(StringTable.CarriedAmountAlias()) + StringTable.AggregateSuffix();
			query.Target = order;
			return query;
		}

		public SchemaNode BuildBalanceQuery(string table)
		{
			SchemaNode query = new SchemaNode();
			string columns = null;
			query.Reset();
			query.Title = StartupChecks.DataSource;
			query.Description = table;
			query.Note = StringTable.LedgerTable();
			// The key column is followed by seven ledger columns from the schema named by table,
			// with no filter.
			columns = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, table, StringTable.LedgerTable(), StringTable.CachedString849());
			string[] extraColumns = new string[] {
				StringTable.AccountTypeColumn(),
				StringTable.ParentCodeColumn(),
				StringTable.Level1Column(),
				StringTable.Level2Column(),
				StringTable.Level3Column(),
				StringTable.Level4Column(),
				StringTable.Level5Column()
			};
			foreach (string column in extraColumns) {
				columns = columns + StringTable.GetText37() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, table, StringTable.LedgerTable(), column);
			}
			query.Name = columns;
			return query;
		}

		public bool ExportToExcel(object _Argument, ProgressDialog _CoverPreview = null, System.ComponentModel.BackgroundWorker _Loader = null)
		{
			ReportOptions s_Arguments = (ReportOptions) _Argument;
			string strFilePath = null;
			// Both arrays hold one slot per report column and are indexed by
			// ReportOptions.IndexOf, so their length (Count + 1) must cover every index that IndexOf can
			// return; a period name that matches no entry yields Count, which falls in the last
			// slot.
			decimal[] totalTemp = new decimal[s_Arguments.Count + 1];
			decimal[] totalBlank = new decimal[s_Arguments.Count + 1];
			// 입력자료에 문제가 있을 경우 function을 종료한다.
			if (!PrepareData(_Argument, _CoverPreview, _Loader)) {
				return false;
			} else if (_errorRows.Count() > 0) {
				_errorRows.MoveFirst();
				// Any error row stops the export. ErrorDetail takes the first row's code.
				s_Arguments.Result = ReportOptions.ValidationResult.EmptyList;
				s_Arguments.ErrorDetail = _errorRows.GetString(StringTable.CachedString849());
				return false;
			}
			
			_checkRows.MoveFirst();
			while (!_checkRows.IsEof()) {
				if (Operators.CompareString(_checkRows.GetString(StringTable.BalanceAlias()), _checkRows.GetString(StringTable.CheckBalanceAlias()), false) != 0) {
					s_Arguments.Result = ReportOptions.ValidationResult.Mismatch;
					s_Arguments.ErrorDetail = _checkRows.GetString(StringTable.BalanceAlias());
					return false;
				}
				_checkRows.MoveNext();
			}
			
			if (_Loader != null) {
				if (_Loader.CancellationPending) {
					return false;
				}
			}
			
			// 검색데이터가 없을 경우
			if (_detailRows.Count() == 0) {
				return false;
			}
			
			// Excel starts only after every data check has passed.
			ProgressDialog.ExcelSession excelClass = new ProgressDialog.ExcelSession();
			Excel.Application appObject = excelClass.ExcelApp;
			
			// 엑셀 프로그램을 보여줌.
			if (_Loader == null) {
				// Excel is visible only on the Test path, where there is no worker.
				appObject.Visible = true;
			}
			
			// {초기화} - 금액
			int limit5 = checked(totalTemp.Length - 1);
			for (int i = 0; i <= limit5; i = checked(i + 1)) {
				totalTemp[i] = 0;
				totalBlank[i] = 0;
			}
			
			_detailRows.MoveFirst();
			while (!_detailRows.IsEof()) {
				// Only non-debit rows count. Their fiscal amount goes to totalTemp, and current
				// minus fiscal goes to totalBlank, per period. For example, current 100 and fiscal
				// 30 add 30 and 70. A period IndexOf cannot match lands in slot Count, which the
				// loops below never read.
				if (!_detailRows.GetBoolean(StringTable.IsDebitColumn())) {
					int x = s_Arguments.IndexOf(_detailRows.GetString(StringTable.PeriodColumn()));
					totalTemp[x] = decimal.Add(totalTemp[x], _detailRows.GetDecimal(StringTable.FiscalAmountAlias()));
					totalBlank[x] = decimal.Subtract(decimal.Add(totalBlank[x], _detailRows.GetDecimal(StringTable.CurrentAmountAlias())), _detailRows.GetDecimal(StringTable.FiscalAmountAlias()));
				}
				_detailRows.MoveNext();
			}
			
			// With no ledger rows, a default row is added so the seeks at 1434 and 1443 have a
			// code and labels to use.
			if (_headerRows.Count() == 0) {
				_headerRows.Table().Rows.Add();
				_headerRows.Table().Rows[0][StringTable.CachedString849()] = StringTable.DefaultRowCode();
				_headerRows.Table().Rows[0][StringTable.CodeLabelColumn()] = StringTable.DefaultRowLabel();
				_headerRows.Table().Rows[0][StringTable.NameColumn()] = StringTable.DefaultRowName();
				_headerRows.Table().Rows[0][StringTable.ParentCodeColumn()] = StringTable.DefaultParentCode();
				_headerRows.MoveFirst();
			}
			
			int limit6 = checked(s_Arguments.Count - 1);
			// Each period with a nonzero totalTemp adds it to the current amount of the (period,
			// header code) row. A missing row is created from the header row's fields, and the
			// second Seek positions the cursor on it.
			for (int month = 0; month <= limit6; month = checked(month + 1)) {
				if (decimal.Compare(totalTemp[month], decimal.Zero) != 0) {
					_detailRows.UseIndex(StringTable.SummaryIndexName());
					_detailRows.Seek(new string[] {
						s_Arguments.Names(month),
						_headerRows.GetString(StringTable.CachedString849())
					});
					if (_detailRows.IsEof()) {
						DataTable detailTable = _detailRows.Table();
						detailTable.Rows.Add();
						DataRow lastRow = detailTable.Rows[detailTable.Rows.Count - 1];
						lastRow[StringTable.PeriodColumn()] = s_Arguments.Names(month);
						lastRow[StringTable.CachedString849()] = _headerRows.GetString(StringTable.CachedString849());
						lastRow[StringTable.CodeLabelColumn()] = _headerRows.GetString(StringTable.CodeLabelColumn());
						lastRow[StringTable.NameColumn()] = _headerRows.GetString(StringTable.NameColumn());
						lastRow[StringTable.ParentCodeColumn()] = _headerRows.GetString(StringTable.ParentCodeColumn());
						lastRow[StringTable.IsDebitColumn()] = _headerRows.GetString(StringTable.IsDebitColumn());
						
						_detailRows.Seek(new string[] {
							s_Arguments.Names(month),
							_headerRows.GetString(StringTable.CachedString849())
						});
					}
					
					_detailRows.SetDecimal(StringTable.CurrentAmountAlias(), decimal.Add(_detailRows.GetDecimal(StringTable.CurrentAmountAlias()), totalTemp[month]));
				}
			}
			
			int limit7 = checked(s_Arguments.Count - 1);
			// Each period with a nonzero totalBlank gets a new BlankRowCode row whose carried
			// amount is that total. Its labels carry the day before StartDate.
			for (int month = 0; month <= limit7; month = checked(month + 1)) {
				if (decimal.Compare(totalBlank[month], decimal.Zero) != 0) {
					_detailRows.UseIndex(StringTable.SummaryIndexName());
					DataTable detailTable = _detailRows.Table();
					detailTable.Rows.Add();
					DataRow lastRow = detailTable.Rows[detailTable.Rows.Count - 1];
					string previousDay = DateHelper.FormatDateDefault(DateHelper.AddDays(s_Arguments.StartDate, -1));
					lastRow[StringTable.PeriodColumn()] = s_Arguments.Names(month);
					lastRow[StringTable.CachedString849()] = StringTable.BlankRowCode();
					lastRow[StringTable.CodeLabelColumn()] = StringTable.BlankRowLabel().Replace(StringTable.DatePlaceholder(), previousDay);
					// The name text is translated with language CachedString290 rather than the
					// report language.
					lastRow[StringTable.NameColumn()] = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.ExcelKeySuffix(), StringTable.BlankRowLabel(), StringTable.CachedString290()).Replace(StringTable.DatePlaceholder(), previousDay);
					lastRow[StringTable.ParentCodeColumn()] = StringTable.DefaultParentCode();
					_detailRows.Seek(new string[] {
						s_Arguments.Names(month),
						StringTable.BlankRowCode()
					});
					_detailRows.SetDecimal(StringTable.CarriedAmountAlias(), totalBlank[month]);
				}
			}
			
			// 진행바
			if (_Loader != null) {
				if (_Loader.CancellationPending) {
					excelClass.Close2();
					return false;
				}
				_Loader.ReportProgress(50);
			}
			
			// 템플릿 파일을 불러온다
			string language = s_Arguments.Language;
			// These two language codes select their own template; any other language uses the
			// first one.
			if (Operators.CompareString(language, StringTable.CachedString320(), false) == 0) {
				strFilePath = Utilities.SaveBytesToFile(AppResources.GetBytes23(), StringTable.LoadString607(), null);
			} else if (Operators.CompareString(language, StringTable.CachedString290(), false) == 0) {
				strFilePath = Utilities.SaveBytesToFile(AppResources.GetBytes24(), StringTable.LoadString607(), null);
			} else {
				strFilePath = Utilities.SaveBytesToFile(AppResources.GetBytes23(), StringTable.LoadString607(), null);
			}
			
			// The workbook opened is the template copy just written to disk. That same path is
			// opened or deleted at the end.
			Excel.Workbook workbookTargetSheet = appObject.Workbooks.Open(strFilePath);
			
			// 전면으로 가져옴
			((Excel._Workbook)workbookTargetSheet).Activate();
			
			Excel.Worksheet sheetView = (Excel.Worksheet)workbookTargetSheet.Sheets[StringTable.SheetName()];
			((Excel._Worksheet)sheetView).Activate();
			// The CachedString877 cell is overwritten only for those two languages. Otherwise the
			// template's own content stays.
			if (Operators.CompareString(s_Arguments.Language, StringTable.CachedString320(), false) == 0) {
				sheetView.Range[StringTable.CachedString877()].Formula = AppConfig.StatusMessage;
			} else if (Operators.CompareString(s_Arguments.Language, StringTable.CachedString290(), false) == 0) {
				sheetView.Range[StringTable.CachedString877()].Formula = AppConfig.DetailMessage;
			}
			
			string excelKey = Utilities.BuildObjectPath(this) + StringTable.ExcelKeySuffix();
			sheetView.Range[StringTable.InfoCell()].Formula = Translator.Translate(excelKey, StringTable.InfoTextKey(), s_Arguments.Language);
			
			// The title gets start and end dates and the print-date cell gets today, all formatted
			// with CachedString254.
			string text = Translator.Translate(excelKey, StringTable.TitleTextKey(), s_Arguments.Language);
			text = text.Replace(StringTable.StartDatePlaceholder(), DateHelper.FormatDate(s_Arguments.StartDate, StringTable.CachedString254(), false));
			text = text.Replace(StringTable.EndDatePlaceholder(), DateHelper.FormatDate(s_Arguments.EndDate, StringTable.CachedString254(), false));
			sheetView.Range[StringTable.TitleCell()].Formula = text;
			text = Translator.Translate(excelKey, StringTable.PrintDateKey(), s_Arguments.Language);
			text = text.Replace(StringTable.DatePlaceholder(), DateHelper.FormatDate(DateAndTime.Today, StringTable.CachedString254(), false));
			sheetView.Range[StringTable.PrintDateCell()].Formula = text;
			
			int limit8 = checked(s_Arguments.Count - 1);
			for (int k = 0; k <= limit8; k = checked(k + 1)) {
				// Period headers go on row 5 from column 3 on. For example, Count 3 fills columns
				// 3, 4 and 5. Slot 0, the TempPath name, takes the first of these columns.
				sheetView.Range[RangeHelper.CellReference(5, checked(k + 3))].Formula = s_Arguments.Names(k).ToUpper();
			}
			
			int limit9 = checked(s_Arguments.Count - 1);
			for (int k = 0; k <= limit9; k = checked(k + 1)) {
				// Row 6 of each period column receives AppConfig.ReportFormat, as does the
				// carried-total cell.
				sheetView.Range[RangeHelper.CellReference(6, checked(k + 3))].Formula = AppConfig.ReportFormat;
			}
			
			sheetView.Range[StringTable.CarriedTotalCell()].Formula = AppConfig.ReportFormat;
			
			string[,] arrNativeVariant = ResourceLookup.BuildPairTable(s_Arguments.Language, false);
			// This holds the last row used. Starting at 6 puts the first group label on row 7 and
			// its first account on row 8.
			int Pos_ContentsDate = 6;
			
			// The pair table has two columns per row (label, group code), so half its total
			// element count gives the number of groups. For example, 10 elements make 5 groups,
			// and groupIndex runs from 0 to 4.
			int limit10 = checked((int) System.Math.Round(arrNativeVariant.Length / 2.0d) - 1);
			for (int groupIndex = 0; groupIndex <= limit10; groupIndex = checked(groupIndex + 1)) {
				// Column 1 of the pair table is the group code and column 0 is the label written
				// into the sheet.
				string groupCode = arrNativeVariant[groupIndex, 1].ToString();
				_detailRows.UseIndex(StringTable.ParentIndexName());
				_detailRows.Seek(groupCode);
				if (!_detailRows.IsEof()) {
					int position = _detailRows.Position();
					_detailRows.UseIndex(StringTable.DetailIndexName());
					// The position found through the parent index is reapplied after switching to
					// the detail index. The loops then walk detail order for as long as ParentCode
					// equals groupCode.
					_detailRows.SetPosition(position);
					// The group label is written once, just before the first account that has a
					// nonzero balance. A group whose accounts are all zero gets no label.
					bool stretchL = false;
					while (!_detailRows.IsEof() && Operators.CompareString(_detailRows.GetString(StringTable.ParentCodeColumn()), groupCode, false) == 0) {
						string balanceLittleTemp = _detailRows.GetString(StringTable.CachedString849());
						string customerCode = _detailRows.GetString(StringTable.CodeLabelColumn());
						string customerSubject = _detailRows.GetString(StringTable.NameColumn());
						bool cycle = true;
						// This inner loop consumes every consecutive row of one account across
						// periods. Any nonzero balance clears cycle: current plus carried for
						// debit rows, carried alone otherwise.
						while (!_detailRows.IsEof() && Operators.CompareString(_detailRows.GetString(StringTable.ParentCodeColumn()), groupCode, false) == 0 && Operators.CompareString(_detailRows.GetString(StringTable.CachedString849()), balanceLittleTemp, false) == 0) {
							if (_detailRows.GetBoolean(StringTable.IsDebitColumn())) {
								if (decimal.Compare(decimal.Add(_detailRows.GetDecimal(StringTable.CurrentAmountAlias()), _detailRows.GetDecimal(StringTable.CarriedAmountAlias())), decimal.Zero) != 0) {
									cycle = false;
								}
							} else {
								if (decimal.Compare(_detailRows.GetDecimal(StringTable.CarriedAmountAlias()), decimal.Zero) != 0) {
									cycle = false;
								}
							}
							_detailRows.MoveNext();
						}
						
						// 잔액이 모두 0 이면 입력하지 않는다.
						if (cycle) {
							// continue is correct here because the inner loop has already moved
							// past this account's rows.
							continue;
						}
						
						// This saves the position just past the account's rows. The summary index
						// is then used for the per-period seeks below.
						position = _detailRows.Position();
						_detailRows.UseIndex(StringTable.SummaryIndexName());
						if (!stretchL) {
							sheetView.Range[StringTable.NameColumnLetter() + checked(Pos_ContentsDate + 1)].Formula = arrNativeVariant[groupIndex, 0];
							sheetView.Range[StringTable.NameColumnLetter() + checked(Pos_ContentsDate + 1)].Font.Bold = true;
							
							// After a label on row Pos+1, data starts one row lower. For example,
							// Pos 10 puts the label on 11 and the account on 12, which leaves row
							// 10 empty between groups.
							Pos_ContentsDate = checked(Pos_ContentsDate + 2);
							stretchL = true;
						}
						
						// Codes that start with either excluded prefix leave the code cell blank,
						// but the name is still written. Substring(0, 1) needs a code at least one
						// character long.
						if (Operators.CompareString(balanceLittleTemp.Substring(0, 1), StringTable.ExcludedPrefix(), false) != 0 && Operators.CompareString(balanceLittleTemp.Substring(0, 1), StringTable.SecondExcludedPrefix(), false) != 0) {
							sheetView.Range[StringTable.CachedString238() + Pos_ContentsDate].Formula = balanceLittleTemp;
						}
						sheetView.Range[StringTable.NameColumnLetter() + Pos_ContentsDate].Formula = Utilities.SelectTextOrFallback(customerCode, customerSubject, s_Arguments.Language);
						
						int limit11 = checked(s_Arguments.Count - 1);
						for (int k = 0; k <= limit11; k = checked(k + 1)) {
							// Each period column gets a value. Debit rows show current plus
							// carried, other rows show carried, and a missing period shows 0.
							_detailRows.Seek(new string[] {
								s_Arguments.Names(k),
								balanceLittleTemp
							});
							if (!_detailRows.IsEof()) {
								if (_detailRows.GetBoolean(StringTable.IsDebitColumn())) {
									sheetView.Range[RangeHelper.CellReference(Pos_ContentsDate, checked(k + 3))].Formula = decimal.Add(_detailRows.GetDecimal(StringTable.CurrentAmountAlias()), _detailRows.GetDecimal(StringTable.CarriedAmountAlias()));
								} else {
									sheetView.Range[RangeHelper.CellReference(Pos_ContentsDate, checked(k + 3))].Formula = _detailRows.GetDecimal(StringTable.CarriedAmountAlias());
								}
							} else {
								// 해당 월정보가 없을 경우, 0 을 구성함..
								sheetView.Range[RangeHelper.CellReference(Pos_ContentsDate, checked(k + 3))].Formula = 0;
							}
						}
						
						// The total column receives a row sum formula built from the row number on
						// both sides of the separator.
						sheetView.Range[StringTable.TotalColumnLetter() + Pos_ContentsDate].Formula = StringTable.RowSumPrefix() + Pos_ContentsDate + StringTable.RangeSeparator() + Pos_ContentsDate + StringTable.LoadString444();
						
						_detailRows.UseIndex(StringTable.DetailIndexName());
						// Restoring the detail index and the saved position lets the outer loop
						// continue with the next account.
						_detailRows.SetPosition(position);
						Pos_ContentsDate = checked(Pos_ContentsDate + 1);
					}
				}
				
				// 진행바
				if (_Loader != null) {
					if (_Loader.CancellationPending) {
						excelClass.Close2();
						return false;
					}
					
					// Progress moves from 50 to 90 across the groups. For example, with 5 groups
					// and groupIndex = 2 it reports 50 + round(40 × 2/5) = 66.
					_Loader.ReportProgress(checked(50 + (int) System.Math.Round(40 * (groupIndex / (double)(int) System.Math.Round(arrNativeVariant.Length / 2.0d)))));
				}
			}
			
			int limit12 = checked(s_Arguments.Count - 1);
			for (int i = 0; i <= limit12; i = checked(i + 1)) {
				// The totals row is the next free row. Each period column sums from row 5 down to
				// the last data row.
				sheetView.Range[RangeHelper.CellReference(Pos_ContentsDate, checked(i + 3))].Formula = StringTable.ColumnSumPrefix() + RangeHelper.CellReference(5, checked(i + 3)) + StringTable.CachedString237() + RangeHelper.CellReference(checked(Pos_ContentsDate - 1), checked(i + 3)) + StringTable.LoadString444();
			}
			
			// 합계
			sheetView.Range[StringTable.TotalColumnLetter() + Pos_ContentsDate].Formula = StringTable.TotalSumPrefix() + checked(Pos_ContentsDate - 1) + StringTable.LoadString444();
			
			// The first call draws continuous lines for the first five border flags over the data
			// range. The second adds hairlines for the sixth flag only. The third frames the total
			// row on all six.
			RangeHelper.ApplyBorders(appObject, sheetView, StringTable.BorderRangeStart() + checked(Pos_ContentsDate - 1), Excel.XlLineStyle.xlContinuous, true, true, true, true, true, false);
			RangeHelper.ApplyBorders(appObject, sheetView, StringTable.BorderRangeStart() + checked(Pos_ContentsDate - 1), Excel.XlLineStyle.xlContinuous, Excel.XlBorderWeight.xlHairline, false, false, false, false, false, true);
			
			RangeHelper.ApplyBorders(appObject, sheetView, StringTable.CachedString306() + Pos_ContentsDate + StringTable.TotalRangeSeparator() + Pos_ContentsDate, Excel.XlLineStyle.xlContinuous, true, true, true, true, true, true);
			
			// The total row is selected so it can be made 24.3 points tall and bold. This works on
			// the sheet activated earlier.
			string dblTemp = Pos_ContentsDate + StringTable.CachedString237() + Pos_ContentsDate;
			((Excel.Range) sheetView.Rows[dblTemp]).Select();
			((Excel.Range) appObject.Selection).RowHeight = 24.3;
			((Excel.Range) appObject.Selection).Font.Bold = true;
			
			// The code searches up to Capacity for the first slot whose name equals
			// StringTable.GetText4(). It deletes the column address built from r+3, so slot 4
			// addresses column 7.
			int limit13 = checked(s_Arguments.Capacity - 1);
			for (int r = 0; r <= limit13; r = checked(r + 1)) {
				if (Operators.CompareString(s_Arguments.Names(r), StringTable.GetText4(), false) == 0) {
					dblTemp = RangeHelper.CellReference(1, checked(r + 3), RangeHelper.AddressPart.Column) + StringTable.RangeSeparator();
					((Excel.Range) sheetView.Columns[dblTemp]).Select();
					((Excel.Range) appObject.Selection).Delete();
					break;
				}
			}
			
			if (_detailRows.Count() == 0) {
				excelClass.Close2();
			} else {
				// 화면
				if (s_Arguments.OutputMode == ProgressDialog.TaskKind.OpenWorkbook) {
					sheetView.Range[StringTable.HomeCell()].Select();
					workbookTargetSheet.Save();
					workbookTargetSheet.Close();
					excelClass.Close2();
					System.Diagnostics.Process.Start(strFilePath);
					AppHelpers.LogEvent(strFilePath);
				} else if (s_Arguments.OutputMode == ProgressDialog.TaskKind.PrintWorkbook) {
					// Excel 프린트
					workbookTargetSheet.PrintOut();
					workbookTargetSheet.Close();
					System.IO.File.Delete(strFilePath);
					excelClass.Close2();
				}
			}
			
			// 진행바
			if (_Loader != null) {
				// 100 is reported only after the output step has finished.
				_Loader.ReportProgress(100);
			}
			
			return true;
		}
		
		private void ResetInputs()
		{
			// Each date box re-applies its own fill mode, which the designer sets to Custom for
			// the start date and FirstDayOfWeek for the end date.
			StartDateBox.ApplyFillMode();
			EndDateBox.ApplyFillMode();
			// Index 0 selects "derive the fiscal date from the start date" in CollectOptions.
			FromFiscalDateComboBox.SelectedIndex = 0;
			DisclosureLevelUpDown.Value = 1;
			ConfirmStatusComboBox.SelectedIndex = 0;
			LanguageComboBox.SelectedIndex = 0;
			AppHelpers.SelectDefaultPrinter(PrinterComboBox);
			
			// Focus returns to the start date. Leaving it later triggers StartDateBox_Validated
			// before the end date is checked.
			StartDateBox.Focus();
		}
		
		public ReportOptions CollectOptions()
		{
			ReportOptions s_Argument = new ReportOptions();
			// Slot 0 always holds TempPath, and checked boxes are appended from slot 1 in panel
			// order. For example, A checked, B unchecked and C checked give TempPath, A, C with
			// Count 3.
			s_Argument.Names(0, StartupChecks.TempPath);
			s_Argument.Count = 1;
			int limit = checked(SubsidiaryListPanel.CheckBoxCount() - 1);
			for (int x = 0; x <= limit; x = checked(x + 1)) {
				if (SubsidiaryListPanel.CheckBoxAt(x).CheckState == System.Windows.Forms.CheckState.Checked) {
					
					s_Argument.Names(s_Argument.Count, SubsidiaryListPanel.CheckBoxAt(x).Text);
					s_Argument.Count = checked(s_Argument.Count + 1);
				}
			}
			
			s_Argument.StartDate = StartDateBox.IsoDate;
			s_Argument.EndDate = EndDateBox.IsoDate;
			// Index 0 derives the fiscal date from the start date. Other indexes reverse the date
			// parts of the item text.
			if (FromFiscalDateComboBox.SelectedIndex == 0) {
				s_Argument.FiscalDate = AppHelpers.GetFormattedDate(StartDateBox.IsoDate);
			} else {
				s_Argument.FiscalDate = DateHelper.ReverseDateParts(FromFiscalDateComboBox.Text);
			}
			
			s_Argument.DisclosureLevel = DisclosureLevelUpDown.Value;
			// Indexes outside 0 to 2 keep the default status, CachedString238.
			switch (ConfirmStatusComboBox.SelectedIndex)
			{
				case 0: 
					
					s_Argument.ConfirmStatus = StringTable.CachedString238();
					break;
				case 1: 
					
					s_Argument.ConfirmStatus = StringTable.CachedString306();
					break;
				case 2: 
					
					s_Argument.ConfirmStatus = StringTable.CachedString310();
					break;
			}
			
			// Index 0 uses AppConfig.LastFileName. Indexes outside 0 to 3 keep the default,
			// CachedString320.
			switch (LanguageComboBox.SelectedIndex)
			{
				case 0: 
					
					s_Argument.Language = AppConfig.LastFileName;
					break;
				case 1: 
					
					s_Argument.Language = StringTable.CachedString320();
					break;
				case 2: 
					
					s_Argument.Language = StringTable.CachedString290();
					break;
				case 3: 
					
					s_Argument.Language = StringTable.CachedString291();
					break;
			}
			
			
			s_Argument.Printer = PrinterComboBox.Text;
			return s_Argument;
		}
		
		/// <summary>
		/// This object carries the form's choices to ExportToExcel and carries Result and
		/// ErrorDetail back. The same instance serves as the dialog's worker argument.
		/// </summary>
		public class ReportOptions
		{
			/// <summary>
			/// Capacity only limits the search for an unused column in ExportToExcel. The 129-slot
			/// array limits Names indexes to 0 through 128.
			/// </summary>
			private int _capacity = 120;
			private string[] _names = new string[129];
			private int _count = 0;
			private string _startDate = StringTable.GetText4();
			private string _endDate = StringTable.GetText4();
			private string _fiscalDate = StringTable.GetText4();
			private decimal _disclosureLevel = decimal.One;
			private string _confirmStatus = StringTable.CachedString238();
			private string _language = StringTable.CachedString320();
			private string _printer = StringTable.GetText4();
			private ProgressDialog.TaskKind _outputMode;
			/// <summary>
			/// Result stays None unless ExportToExcel finds error rows or a balance mismatch.
			/// Callers show a message only when it differs from None.
			/// </summary>
			private ValidationResult _result = ValidationResult.None;
			private string _errorDetail = StringTable.GetText4();
			
			public int Capacity
			{
				get { return _capacity; }
			}
			
			public string Names(int index)
			{
				// This pair of overloads reads and writes one name slot. Indexes outside 0 to 128
				// throw IndexOutOfRangeException.
				return _names[index];
			}
			
			public void Names(int index, string VALUE)
			{
				_names[index] = VALUE;
			}
			
			public int Count
			{
				get { return _count; }
				set { _count = value; }
			}
			
			public string StartDate
			{
				get { return _startDate; }
				set { _startDate = value; }
			}
			
			public string EndDate
			{
				get { return _endDate; }
				set { _endDate = value; }
			}
			
			public string FiscalDate
			{
				get { return _fiscalDate; }
				set { _fiscalDate = value; }
			}
			
			public decimal DisclosureLevel
			{
				get { return _disclosureLevel; }
				set { _disclosureLevel = value; }
			}
			
			public string ConfirmStatus
			{
				get { return _confirmStatus; }
				set { _confirmStatus = value; }
			}
			
			public string Language
			{
				get { return _language; }
				set { _language = value; }
			}
			
			public string Printer
			{
				get { return _printer; }
				set { _printer = value; }
			}
			
			public ProgressDialog.TaskKind OutputMode
			{
				get { return _outputMode; }
				set { _outputMode = value; }
			}
			
			public ValidationResult Result
			{
				get { return _result; }
				set { _result = value; }
			}
			
			public string ErrorDetail
			{
				get { return _errorDetail; }
				set { _errorDetail = value; }
			}
			
			/// <summary>
			/// IndexOf searches with a binary string compare and returns the first match. When
			/// nothing matches, the loop ends with i equal to Count; for example, Count 3 returns
			/// 3, and Count 0 returns 0.
			/// </summary>
			public int IndexOf(string name)
			{
				int i;
				int limit = checked(Count - 1);
				for (i = 0; i <= limit; i = checked(i + 1)) {
					if (Operators.CompareString(name, Names(i), false) == 0) {
						break;
					}
				}
				
				return i;
			}
			/// <summary>
			/// None means success or not yet run. EmptyList and Mismatch choose the warning message
			/// in RunReport and TestButton_Click.
			/// </summary>
			public enum ValidationResult
			{
				None = 0,
				EmptyList = 1,
				Mismatch = 2
			}
		}
	}
}
