using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using App;
using App.Controls;
using Localization;
using Reports2;

namespace Branches
{
	[Microsoft.VisualBasic.CompilerServices.DesignerGenerated]
	public class ReportForm2 : FileDropControl
	{
		private System.ComponentModel.IContainer components;
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		[System.Runtime.CompilerServices.AccessedThroughProperty("Button_Reset")]
		private ScalingButton _Button_Reset;
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		[System.Runtime.CompilerServices.AccessedThroughProperty("Button_Print")]
		private ScalingButton _Button_Print;
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		[System.Runtime.CompilerServices.AccessedThroughProperty("ComboBox_Language")]
		private StyledComboBox _ComboBox_Language;
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		[System.Runtime.CompilerServices.AccessedThroughProperty("Label_Language")]
		private ScaledLabel _Label_Language;
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		[System.Runtime.CompilerServices.AccessedThroughProperty("DateBox_EndDate")]
		private DateTextBox _DateBox_EndDate;
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		[System.Runtime.CompilerServices.AccessedThroughProperty("Label_EndDate")]
		private ScaledLabel _Label_EndDate;
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		[System.Runtime.CompilerServices.AccessedThroughProperty("DateBox_StartDate")]
		private DateTextBox _DateBox_StartDate;
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		[System.Runtime.CompilerServices.AccessedThroughProperty("Label_StartDate")]
		private ScaledLabel _Label_StartDate;
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		[System.Runtime.CompilerServices.AccessedThroughProperty("ComboBox_Printer")]
		private StyledComboBox _ComboBox_Printer;
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		[System.Runtime.CompilerServices.AccessedThroughProperty("Label_Printer")]
		private ScaledLabel _Label_Printer;
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		[System.Runtime.CompilerServices.AccessedThroughProperty("Button_Test")]
		private ScalingButton _Button_Test;
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		[System.Runtime.CompilerServices.AccessedThroughProperty("Button_Preview")]
		private ScalingButton _Button_Preview;
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		[System.Runtime.CompilerServices.AccessedThroughProperty("NumericUpDown_DisclosureLevel")]
		private ThemedNumericUpDown _NumericUpDown_DisclosureLevel;
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		[System.Runtime.CompilerServices.AccessedThroughProperty("Label_DisclosureLevel")]
		private ScaledLabel _Label_DisclosureLevel;
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		[System.Runtime.CompilerServices.AccessedThroughProperty("ComboBox_ConfirmStatus")]
		private StyledComboBox _ComboBox_ConfirmStatus;
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		[System.Runtime.CompilerServices.AccessedThroughProperty("Label_ConfirmStatus")]
		private ScaledLabel _Label_ConfirmStatus;
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		[System.Runtime.CompilerServices.AccessedThroughProperty("ComboBox_FromFiscalDate")]
		private StyledComboBox _ComboBox_FromFiscalDate;
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		[System.Runtime.CompilerServices.AccessedThroughProperty("Label_FromFiscalDate")]
		private ScaledLabel _Label_FromFiscalDate;
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		[System.Runtime.CompilerServices.AccessedThroughProperty("Button_SearchAcctCode")]
		private ScalingButton _Button_SearchAcctCode;
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		[System.Runtime.CompilerServices.AccessedThroughProperty("TextBox_AcctCode")]
		private OverwriteTextBox _TextBox_AcctCode;
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		[System.Runtime.CompilerServices.AccessedThroughProperty("Label_AcctCode")]
		private ScaledLabel _Label_AcctCode;
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		[System.Runtime.CompilerServices.AccessedThroughProperty("TextBox_AcctName")]
		private OverwriteTextBox _TextBox_AcctName;
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		[System.Runtime.CompilerServices.AccessedThroughProperty("Label_AcctName")]
		private ScaledLabel _Label_AcctName;
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		[System.Runtime.CompilerServices.AccessedThroughProperty("Panel_BranchList")]
		private BranchCheckListForm _Panel_BranchList;
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		[System.Runtime.CompilerServices.AccessedThroughProperty("Label_BranchList")]
		private ScaledLabel _Label_BranchList;
		
		private CustomTabPage tabPage;
		
		private LedgerBuilder ledgerBuilder;
		
		private RowCursor reportRows;
		
		private string currentDate;
		
		private int accountLevel;
		
		private string accountFilter;
		
		[System.Diagnostics.DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			try
			{
				bool hasComponents;
				
				if (disposing)
				{
					hasComponents = components != null;
				}
				else
				{
					hasComponents = false;
				}
				
				bool disposeComponents = hasComponents;
				
				if (disposeComponents)
				{
					components.Dispose();
				}
			}
			finally
			{
				base.Dispose(disposing);
			}
		}
		
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.SetResetButton(new ScalingButton());
			this.SetPrintButton(new ScalingButton());
			this.SetLanguageCombo(new StyledComboBox());
			this.SetLanguageLabel(new ScaledLabel());
			this.SetEndDateBox(new DateTextBox());
			this.SetEndDateLabel(new ScaledLabel());
			this.SetStartDateBox(new DateTextBox());
			this.SetStartDateLabel(new ScaledLabel());
			this.SetPrinterCombo(new StyledComboBox());
			this.SetPrinterLabel(new ScaledLabel());
			this.SetTestButton(new ScalingButton());
			this.SetPreviewButton(new ScalingButton());
			this.SetDisclosureLevelBox(new ThemedNumericUpDown());
			this.SetDisclosureLevelLabel(new ScaledLabel());
			this.SetConfirmStatusCombo(new StyledComboBox());
			SetConfirmStatusLabel(new ScaledLabel());
			this.SetFromFiscalDateCombo(new StyledComboBox());
			SetFromFiscalDateLabel(new ScaledLabel());
			this.SetSearchButton(new ScalingButton());
			this.SetAcctCodeBox(new OverwriteTextBox());
			SetAcctCodeLabel(new ScaledLabel());
			this.SetAcctNameBox(new OverwriteTextBox());
			SetAcctNameLabel(new ScaledLabel());
			this.SetBranchPanel(new BranchCheckListForm());
			SetBranchLabel(new ScaledLabel());
			((System.ComponentModel.ISupportInitialize)ClearMenus()).BeginInit();
			this.SuspendLayout();
			// 
			// Button_Reset
			// 
			RunLayoutSequence().Armed = true;
			RunLayoutSequence().ScalingEnabled = true;
			RunLayoutSequence().Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
			RunLayoutSequence().Location = new System.Drawing.Point(11, 591);
			RunLayoutSequence().Margin = new System.Windows.Forms.Padding(2, 28, 2, 2);
			RunLayoutSequence().Name = StringTable.GetText2154();
			RunLayoutSequence().LeftOffset = 0;
			RunLayoutSequence().WidthOffset = 0;
			RunLayoutSequence().Size = new System.Drawing.Size(110, 24);
			RunLayoutSequence().TabIndex = 190;
			RunLayoutSequence().TabStop = false;
			RunLayoutSequence().Text = StringTable.GetText2155();
			RunLayoutSequence().ToolTipText = StringTable.GetText4();
			RunLayoutSequence().UseVisualStyleBackColor = true;
			// 
			// Button_Print
			// 
			ReadFileFilter().Armed = true;
			ReadFileFilter().ScalingEnabled = true;
			ReadFileFilter().Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
			ReadFileFilter().Location = new System.Drawing.Point(239, 591);
			ReadFileFilter().Margin = new System.Windows.Forms.Padding(2, 28, 2, 2);
			ReadFileFilter().Name = StringTable.GetText2156();
			ReadFileFilter().LeftOffset = 0;
			ReadFileFilter().WidthOffset = 0;
			ReadFileFilter().Size = new System.Drawing.Size(110, 24);
			ReadFileFilter().TabIndex = 189;
			ReadFileFilter().TabStop = false;
			ReadFileFilter().Text = StringTable.GetText2157();
			ReadFileFilter().ToolTipText = StringTable.GetText4();
			ReadFileFilter().UseVisualStyleBackColor = true;
			// 
			// ComboBox_Language
			// 
			ReadTextAppendEnabled().SetEnabled(true);
			ReadTextAppendEnabled().BackColor = System.Drawing.SystemColors.Window;
			ReadTextAppendEnabled().SetNormalBackColor(System.Drawing.SystemColors.Window);
			ReadTextAppendEnabled().SetDisabledBackColor(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(208))))));
			ReadTextAppendEnabled().DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
			ReadTextAppendEnabled().DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			ReadTextAppendEnabled().Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			ReadTextAppendEnabled().ForeColor = System.Drawing.SystemColors.WindowText;
			ReadTextAppendEnabled().SetNormalForeColor(System.Drawing.SystemColors.WindowText);
			ReadTextAppendEnabled().SetDisabledForeColor(System.Drawing.SystemColors.WindowText);
			ReadTextAppendEnabled().FormattingEnabled = true;
			ReadTextAppendEnabled().SetOwnerDrawEnabled(false);
			ReadTextAppendEnabled().Location = new System.Drawing.Point(175, 265);
			ReadTextAppendEnabled().Margin = new System.Windows.Forms.Padding(2);
			ReadTextAppendEnabled().Name = StringTable.GetText2158();
			ReadTextAppendEnabled().SetLeftOffset(0);
			ReadTextAppendEnabled().SetWidthOffset(0);
			ReadTextAppendEnabled().Size = new System.Drawing.Size(146, 26);
			ReadTextAppendEnabled().TabIndex = 208;
			ReadTextAppendEnabled().SetStoredText(StringTable.GetText4());
			// 
			// Label_Language
			// 
			ResetMenus().SetAppendTitleSuffix(true);
			ResetMenus().Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			ResetMenus().Location = new System.Drawing.Point(11, 268);
			ResetMenus().Margin = new System.Windows.Forms.Padding(2);
			ResetMenus().Name = StringTable.GetText2159();
			ResetMenus().SetLeftOffset(0);
			ResetMenus().SetWidthOffset(0);
			ResetMenus().Size = new System.Drawing.Size(160, 22);
			ResetMenus().TabIndex = 207;
			ResetMenus().Text = StringTable.GetText2160();
			ResetMenus().SetHintText(StringTable.GetText4());
			// 
			// DateBox_EndDate
			// 
			CanDropFiles().UseDateMask = false;
			CanDropFiles().ControlEnabled = true;
			CanDropFiles().BackColor = System.Drawing.SystemColors.Window;
			CanDropFiles().EnabledBackColor = System.Drawing.SystemColors.Window;
			CanDropFiles().DisabledBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(208)))));
			CanDropFiles().FillMode = DateTextBox.DatePreset.FirstDayOfWeek;
			CanDropFiles().Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			CanDropFiles().ForeColor = System.Drawing.SystemColors.WindowText;
			CanDropFiles().EnabledForeColor = System.Drawing.SystemColors.WindowText;
			CanDropFiles().DisabledForeColor = System.Drawing.SystemColors.WindowText;
			CanDropFiles().DateValue = new System.DateTime(((long)(0)));
			CanDropFiles().SelectOnEnter = false;
			CanDropFiles().Location = new System.Drawing.Point(175, 110);
			CanDropFiles().Margin = new System.Windows.Forms.Padding(2);
			CanDropFiles().MaxLength = 10;
			CanDropFiles().Name = StringTable.GetText2444();
			CanDropFiles().CompactDate = StringTable.GetText4();
			CanDropFiles().LeftInset = 0;
			CanDropFiles().WidthInset = 0;
			CanDropFiles().Size = new System.Drawing.Size(100, 22);
			CanDropFiles().TabIndex = 200;
			CanDropFiles().Text = StringTable.CachedString260();
			CanDropFiles().PlaceholderText = StringTable.GetText4();
			CanDropFiles().WordWrap = false;
			// 
			// Label_EndDate
			// 
			ReadIsScaled().SetAppendTitleSuffix(true);
			ReadIsScaled().Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			ReadIsScaled().Location = new System.Drawing.Point(11, 113);
			ReadIsScaled().Margin = new System.Windows.Forms.Padding(2);
			ReadIsScaled().Name = StringTable.GetText2445();
			ReadIsScaled().SetLeftOffset(0);
			ReadIsScaled().SetWidthOffset(0);
			ReadIsScaled().Size = new System.Drawing.Size(157, 22);
			ReadIsScaled().TabIndex = 199;
			ReadIsScaled().Text = StringTable.GetText2446();
			ReadIsScaled().SetHintText(StringTable.GetText4());
			// 
			// DateBox_StartDate
			// 
			GetStartDateBox().UseDateMask = false;
			GetStartDateBox().ControlEnabled = true;
			GetStartDateBox().BackColor = System.Drawing.SystemColors.Window;
			GetStartDateBox().EnabledBackColor = System.Drawing.SystemColors.Window;
			GetStartDateBox().DisabledBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(208)))));
			GetStartDateBox().FillMode = DateTextBox.DatePreset.Custom;
			GetStartDateBox().Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			GetStartDateBox().ForeColor = System.Drawing.SystemColors.WindowText;
			GetStartDateBox().EnabledForeColor = System.Drawing.SystemColors.WindowText;
			GetStartDateBox().DisabledForeColor = System.Drawing.SystemColors.WindowText;
			GetStartDateBox().DateValue = new System.DateTime(((long)(0)));
			GetStartDateBox().SelectOnEnter = false;
			GetStartDateBox().Location = new System.Drawing.Point(175, 84);
			GetStartDateBox().Margin = new System.Windows.Forms.Padding(2);
			GetStartDateBox().MaxLength = 10;
			GetStartDateBox().Name = StringTable.GetText2447();
			GetStartDateBox().CompactDate = StringTable.GetText4();
			GetStartDateBox().LeftInset = 0;
			GetStartDateBox().WidthInset = 0;
			GetStartDateBox().Size = new System.Drawing.Size(100, 22);
			GetStartDateBox().TabIndex = 198;
			GetStartDateBox().Text = StringTable.CachedString260();
			GetStartDateBox().PlaceholderText = StringTable.GetText4();
			GetStartDateBox().WordWrap = false;
			// 
			// Label_StartDate
			// 
			GetStartDateLabel().SetAppendTitleSuffix(true);
			GetStartDateLabel().Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			GetStartDateLabel().Location = new System.Drawing.Point(11, 87);
			GetStartDateLabel().Margin = new System.Windows.Forms.Padding(2);
			GetStartDateLabel().Name = StringTable.GetText2448();
			GetStartDateLabel().SetLeftOffset(0);
			GetStartDateLabel().SetWidthOffset(0);
			GetStartDateLabel().Size = new System.Drawing.Size(157, 22);
			GetStartDateLabel().TabIndex = 197;
			GetStartDateLabel().Text = StringTable.GetText2449();
			GetStartDateLabel().SetHintText(StringTable.GetText4());
			// 
			// ComboBox_Printer
			// 
			GetPrinterCombo().SetEnabled(true);
			GetPrinterCombo().BackColor = System.Drawing.SystemColors.Window;
			GetPrinterCombo().SetNormalBackColor(System.Drawing.SystemColors.Window);
			GetPrinterCombo().SetDisabledBackColor(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(208))))));
			GetPrinterCombo().DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
			GetPrinterCombo().DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			GetPrinterCombo().Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			GetPrinterCombo().ForeColor = System.Drawing.SystemColors.WindowText;
			GetPrinterCombo().SetNormalForeColor(System.Drawing.SystemColors.WindowText);
			GetPrinterCombo().SetDisabledForeColor(System.Drawing.SystemColors.WindowText);
			GetPrinterCombo().FormattingEnabled = true;
			GetPrinterCombo().SetOwnerDrawEnabled(false);
			GetPrinterCombo().Location = new System.Drawing.Point(175, 295);
			GetPrinterCombo().Margin = new System.Windows.Forms.Padding(2);
			GetPrinterCombo().Name = StringTable.GetText2173();
			GetPrinterCombo().SetLeftOffset(0);
			GetPrinterCombo().SetWidthOffset(0);
			GetPrinterCombo().Size = new System.Drawing.Size(288, 26);
			GetPrinterCombo().Sorted = true;
			GetPrinterCombo().TabIndex = 210;
			GetPrinterCombo().SetStoredText(StringTable.GetText4());
			// 
			// Label_Printer
			// 
			GetPrinterLabel().SetAppendTitleSuffix(true);
			GetPrinterLabel().Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			GetPrinterLabel().Location = new System.Drawing.Point(11, 298);
			GetPrinterLabel().Margin = new System.Windows.Forms.Padding(2);
			GetPrinterLabel().Name = StringTable.GetText2174();
			GetPrinterLabel().SetLeftOffset(0);
			GetPrinterLabel().SetWidthOffset(0);
			GetPrinterLabel().Size = new System.Drawing.Size(160, 22);
			GetPrinterLabel().TabIndex = 209;
			GetPrinterLabel().Text = StringTable.GetText2175();
			GetPrinterLabel().SetHintText(StringTable.GetText4());
			// 
			// Button_Test
			// 
			ScaleControlLayout().Armed = true;
			ScaleControlLayout().ScalingEnabled = true;
			ScaleControlLayout().Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
			ScaleControlLayout().Location = new System.Drawing.Point(353, 591);
			ScaleControlLayout().Margin = new System.Windows.Forms.Padding(2, 28, 2, 2);
			ScaleControlLayout().Name = StringTable.GetText2187();
			ScaleControlLayout().LeftOffset = 0;
			ScaleControlLayout().WidthOffset = 0;
			ScaleControlLayout().Size = new System.Drawing.Size(110, 24);
			ScaleControlLayout().TabIndex = 217;
			ScaleControlLayout().TabStop = false;
			ScaleControlLayout().Text = StringTable.GetText2188();
			ScaleControlLayout().ToolTipText = StringTable.GetText4();
			ScaleControlLayout().UseVisualStyleBackColor = true;
			// 
			// Button_Preview
			// 
			InvokeLayoutHooks().Armed = true;
			InvokeLayoutHooks().ScalingEnabled = true;
			InvokeLayoutHooks().Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
			InvokeLayoutHooks().Location = new System.Drawing.Point(125, 591);
			InvokeLayoutHooks().Margin = new System.Windows.Forms.Padding(2, 28, 2, 2);
			InvokeLayoutHooks().Name = StringTable.GetText2176();
			InvokeLayoutHooks().LeftOffset = 0;
			InvokeLayoutHooks().WidthOffset = 0;
			InvokeLayoutHooks().Size = new System.Drawing.Size(110, 24);
			InvokeLayoutHooks().TabIndex = 218;
			InvokeLayoutHooks().TabStop = false;
			InvokeLayoutHooks().Text = StringTable.GetText2177();
			InvokeLayoutHooks().ToolTipText = StringTable.GetText4();
			InvokeLayoutHooks().UseVisualStyleBackColor = true;
			// 
			// NumericUpDown_DisclosureLevel
			// 
			ClearMenus().WriteEnabledState(true);
			ClearMenus().BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			ClearMenus().WriteEnabledBackColor(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255))))));
			ClearMenus().WriteDisabledBackColor(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(208))))));
			ClearMenus().Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			ClearMenus().ForeColor = System.Drawing.SystemColors.WindowText;
			ClearMenus().WriteEnabledForeColor(System.Drawing.SystemColors.WindowText);
			ClearMenus().WriteDisabledForeColor(System.Drawing.SystemColors.WindowText);
			ClearMenus().WriteColorsCustomized(false);
			ClearMenus().Location = new System.Drawing.Point(175, 186);
			ClearMenus().Margin = new System.Windows.Forms.Padding(2);
			ClearMenus().Maximum = new decimal(new int[] {
            4,
            0,
            0,
            0});
			ClearMenus().Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			ClearMenus().Name = StringTable.GetText2450();
			ClearMenus().ReadOnly = true;
			ClearMenus().WriteStoredOffsetX(0);
			ClearMenus().WriteStoredOffsetY(0);
			ClearMenus().Size = new System.Drawing.Size(60, 25);
			ClearMenus().TabIndex = 248;
			ClearMenus().TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			ClearMenus().WriteTag(StringTable.GetText4());
			ClearMenus().Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			// 
			// Label_DisclosureLevel
			// 
			HideFileMenu().SetAppendTitleSuffix(true);
			HideFileMenu().Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			HideFileMenu().Location = new System.Drawing.Point(11, 189);
			HideFileMenu().Margin = new System.Windows.Forms.Padding(2);
			HideFileMenu().Name = StringTable.GetText2451();
			HideFileMenu().SetLeftOffset(0);
			HideFileMenu().SetWidthOffset(0);
			HideFileMenu().Size = new System.Drawing.Size(157, 22);
			HideFileMenu().TabIndex = 247;
			HideFileMenu().Text = StringTable.GetText2452();
			HideFileMenu().SetHintText(StringTable.GetText4());
			// 
			// ComboBox_ConfirmStatus
			// 
			HideAlternateMenu().SetEnabled(true);
			HideAlternateMenu().BackColor = System.Drawing.SystemColors.Window;
			HideAlternateMenu().SetNormalBackColor(System.Drawing.SystemColors.Window);
			HideAlternateMenu().SetDisabledBackColor(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(208))))));
			HideAlternateMenu().DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
			HideAlternateMenu().DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			HideAlternateMenu().Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			HideAlternateMenu().ForeColor = System.Drawing.SystemColors.WindowText;
			HideAlternateMenu().SetNormalForeColor(System.Drawing.SystemColors.WindowText);
			HideAlternateMenu().SetDisabledForeColor(System.Drawing.SystemColors.WindowText);
			HideAlternateMenu().FormattingEnabled = true;
			HideAlternateMenu().SetOwnerDrawEnabled(false);
			HideAlternateMenu().Location = new System.Drawing.Point(175, 225);
			HideAlternateMenu().Margin = new System.Windows.Forms.Padding(2);
			HideAlternateMenu().Name = StringTable.GetText2453();
			HideAlternateMenu().SetLeftOffset(0);
			HideAlternateMenu().SetWidthOffset(0);
			HideAlternateMenu().Size = new System.Drawing.Size(146, 26);
			HideAlternateMenu().TabIndex = 250;
			HideAlternateMenu().SetStoredText(StringTable.GetText4());
			// 
			// Label_ConfirmStatus
			// 
			ReadStoredOffsetX().SetAppendTitleSuffix(true);
			ReadStoredOffsetX().Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			ReadStoredOffsetX().Location = new System.Drawing.Point(11, 228);
			ReadStoredOffsetX().Margin = new System.Windows.Forms.Padding(2);
			ReadStoredOffsetX().Name = StringTable.GetText2454();
			ReadStoredOffsetX().SetLeftOffset(0);
			ReadStoredOffsetX().SetWidthOffset(0);
			ReadStoredOffsetX().Size = new System.Drawing.Size(160, 22);
			ReadStoredOffsetX().TabIndex = 249;
			ReadStoredOffsetX().Text = StringTable.GetText2455();
			ReadStoredOffsetX().SetHintText(StringTable.GetText4());
			// 
			// ComboBox_FromFiscalDate
			// 
			ReadStoredOffsetY().SetEnabled(true);
			ReadStoredOffsetY().BackColor = System.Drawing.SystemColors.Window;
			ReadStoredOffsetY().SetNormalBackColor(System.Drawing.SystemColors.Window);
			ReadStoredOffsetY().SetDisabledBackColor(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(208))))));
			ReadStoredOffsetY().DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
			ReadStoredOffsetY().DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			ReadStoredOffsetY().Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			ReadStoredOffsetY().ForeColor = System.Drawing.SystemColors.WindowText;
			ReadStoredOffsetY().SetNormalForeColor(System.Drawing.SystemColors.WindowText);
			ReadStoredOffsetY().SetDisabledForeColor(System.Drawing.SystemColors.WindowText);
			ReadStoredOffsetY().FormattingEnabled = true;
			ReadStoredOffsetY().SetOwnerDrawEnabled(false);
			ReadStoredOffsetY().Location = new System.Drawing.Point(175, 146);
			ReadStoredOffsetY().Margin = new System.Windows.Forms.Padding(2);
			ReadStoredOffsetY().Name = StringTable.GetText2456();
			ReadStoredOffsetY().SetLeftOffset(0);
			ReadStoredOffsetY().SetWidthOffset(0);
			ReadStoredOffsetY().Size = new System.Drawing.Size(146, 26);
			ReadStoredOffsetY().TabIndex = 252;
			ReadStoredOffsetY().SetStoredText(StringTable.GetText4());
			// 
			// Label_FromFiscalDate
			// 
			GetFromFiscalDateLabel().SetAppendTitleSuffix(true);
			GetFromFiscalDateLabel().Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			GetFromFiscalDateLabel().Location = new System.Drawing.Point(11, 149);
			GetFromFiscalDateLabel().Margin = new System.Windows.Forms.Padding(2);
			GetFromFiscalDateLabel().Name = StringTable.GetText2457();
			GetFromFiscalDateLabel().SetLeftOffset(0);
			GetFromFiscalDateLabel().SetWidthOffset(0);
			GetFromFiscalDateLabel().Size = new System.Drawing.Size(160, 22);
			GetFromFiscalDateLabel().TabIndex = 251;
			GetFromFiscalDateLabel().Text = StringTable.GetText2458();
			GetFromFiscalDateLabel().SetHintText(StringTable.GetText4());
			// 
			// Button_SearchAcctCode
			// 
			GetSearchButton().Armed = true;
			GetSearchButton().ScalingEnabled = true;
			GetSearchButton().BackColor = System.Drawing.Color.Transparent;
			GetSearchButton().Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
			GetSearchButton().Image = AppResources.GetBitmap81();
			GetSearchButton().Location = new System.Drawing.Point(299, 22);
			GetSearchButton().Margin = new System.Windows.Forms.Padding(2);
			GetSearchButton().Name = StringTable.GetText2031();
			GetSearchButton().LeftOffset = 0;
			GetSearchButton().WidthOffset = 0;
			GetSearchButton().Size = new System.Drawing.Size(22, 22);
			GetSearchButton().TabIndex = 258;
			GetSearchButton().TabStop = false;
			GetSearchButton().ToolTipText = StringTable.GetText4();
			GetSearchButton().UseVisualStyleBackColor = true;
			// 
			// TextBox_AcctCode
			// 
			GetAcctCodeBox().SetEditable(true);
			GetAcctCodeBox().BackColor = System.Drawing.SystemColors.Window;
			GetAcctCodeBox().SetDefaultBackColor(System.Drawing.SystemColors.Window);
			GetAcctCodeBox().SetReadOnlyBackColor(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(208))))));
			GetAcctCodeBox().CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			GetAcctCodeBox().Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			GetAcctCodeBox().ForeColor = System.Drawing.SystemColors.WindowText;
			GetAcctCodeBox().SetDefaultForeColor(System.Drawing.SystemColors.WindowText);
			GetAcctCodeBox().SetReadOnlyForeColor(System.Drawing.SystemColors.WindowText);
			GetAcctCodeBox().SetChangedSinceEnter(false);
			GetAcctCodeBox().Location = new System.Drawing.Point(175, 22);
			GetAcctCodeBox().Margin = new System.Windows.Forms.Padding(2);
			GetAcctCodeBox().MaxLength = 12;
			GetAcctCodeBox().Name = StringTable.GetText2003();
			GetAcctCodeBox().SetLastSelectionStart(0);
			GetAcctCodeBox().SetLastSelectionLength(0);
			GetAcctCodeBox().Size = new System.Drawing.Size(120, 22);
			GetAcctCodeBox().TabIndex = 257;
			GetAcctCodeBox().SetStoredTag(StringTable.GetText4());
			GetAcctCodeBox().WordWrap = false;
			// 
			// Label_AcctCode
			// 
			GetAcctCodeLabel().SetAppendTitleSuffix(true);
			GetAcctCodeLabel().Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			GetAcctCodeLabel().Location = new System.Drawing.Point(11, 25);
			GetAcctCodeLabel().Margin = new System.Windows.Forms.Padding(2);
			GetAcctCodeLabel().Name = StringTable.GetText2004();
			GetAcctCodeLabel().SetLeftOffset(0);
			GetAcctCodeLabel().SetWidthOffset(0);
			GetAcctCodeLabel().Size = new System.Drawing.Size(160, 22);
			GetAcctCodeLabel().TabIndex = 256;
			GetAcctCodeLabel().Text = StringTable.GetText2005();
			GetAcctCodeLabel().SetHintText(StringTable.GetText4());
			// 
			// TextBox_AcctName
			// 
			GetAcctNameBox().SetEditable(false);
			GetAcctNameBox().BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(208)))));
			GetAcctNameBox().SetDefaultBackColor(System.Drawing.SystemColors.Window);
			GetAcctNameBox().SetReadOnlyBackColor(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(208))))));
			GetAcctNameBox().CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			GetAcctNameBox().Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			GetAcctNameBox().ForeColor = System.Drawing.SystemColors.WindowText;
			GetAcctNameBox().SetDefaultForeColor(System.Drawing.SystemColors.WindowText);
			GetAcctNameBox().SetReadOnlyForeColor(System.Drawing.SystemColors.WindowText);
			GetAcctNameBox().SetChangedSinceEnter(false);
			GetAcctNameBox().Location = new System.Drawing.Point(175, 48);
			GetAcctNameBox().Margin = new System.Windows.Forms.Padding(2);
			GetAcctNameBox().MaxLength = 0;
			GetAcctNameBox().Name = StringTable.GetText2000();
			GetAcctNameBox().SetLastSelectionStart(0);
			GetAcctNameBox().SetLastSelectionLength(100);
			GetAcctNameBox().Size = new System.Drawing.Size(440, 22);
			GetAcctNameBox().TabIndex = 260;
			GetAcctNameBox().SetStoredTag(StringTable.GetText4());
			GetAcctNameBox().WordWrap = false;
			// 
			// Label_AcctName
			// 
			GetAcctNameLabel().SetAppendTitleSuffix(true);
			GetAcctNameLabel().Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			GetAcctNameLabel().Location = new System.Drawing.Point(11, 51);
			GetAcctNameLabel().Margin = new System.Windows.Forms.Padding(2);
			GetAcctNameLabel().Name = StringTable.GetText2001();
			GetAcctNameLabel().SetLeftOffset(0);
			GetAcctNameLabel().SetWidthOffset(0);
			GetAcctNameLabel().Size = new System.Drawing.Size(160, 22);
			GetAcctNameLabel().TabIndex = 259;
			GetAcctNameLabel().Text = StringTable.GetText2002();
			GetAcctNameLabel().SetHintText(StringTable.GetText4());
			// 
			// Panel_BranchList
			// 
			((ThemedPanel)GetBranchPanel()).WriteEnabledState(true);
			GetBranchPanel().AutoScroll = true;
			GetBranchPanel().BackColor = System.Drawing.SystemColors.Window;
			((ThemedPanel)GetBranchPanel()).WriteEnabledBackColor(System.Drawing.SystemColors.Window);
			GetBranchPanel().WriteDisabledBackColor(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(208))))));
			GetBranchPanel().BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			GetBranchPanel().Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			GetBranchPanel().Location = new System.Drawing.Point(675, 51);
			GetBranchPanel().Margin = new System.Windows.Forms.Padding(2);
			GetBranchPanel().Name = StringTable.GetText2184();
			GetBranchPanel().WriteStoredMarginY(100);
			GetBranchPanel().WriteStoredMarginZ(100);
			GetBranchPanel().Size = new System.Drawing.Size(535, 535);
			GetBranchPanel().TabIndex = 267;
			GetBranchPanel().Visible = false;
			// 
			// Label_BranchList
			// 
			GetBranchLabel().SetAppendTitleSuffix(true);
			GetBranchLabel().Font = new System.Drawing.Font(StringTable.CachedString241(), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			GetBranchLabel().Location = new System.Drawing.Point(675, 25);
			GetBranchLabel().Margin = new System.Windows.Forms.Padding(2);
			GetBranchLabel().Name = StringTable.GetText2185();
			GetBranchLabel().SetLeftOffset(100);
			GetBranchLabel().SetWidthOffset(0);
			GetBranchLabel().Size = new System.Drawing.Size(220, 22);
			GetBranchLabel().TabIndex = 268;
			GetBranchLabel().Text = StringTable.GetText2186();
			GetBranchLabel().SetHintText(StringTable.GetText4());
			GetBranchLabel().Visible = false;
			// 
			// ReportForm2
			// 
			this.Controls.Add(GetBranchPanel());
			this.Controls.Add(GetBranchLabel());
			this.Controls.Add(GetAcctNameBox());
			this.Controls.Add(GetAcctNameLabel());
			this.Controls.Add(GetSearchButton());
			this.Controls.Add(GetAcctCodeBox());
			this.Controls.Add(GetAcctCodeLabel());
			this.Controls.Add(ReadStoredOffsetY());
			this.Controls.Add(GetFromFiscalDateLabel());
			this.Controls.Add(HideAlternateMenu());
			this.Controls.Add(ReadStoredOffsetX());
			this.Controls.Add(ClearMenus());
			this.Controls.Add(HideFileMenu());
			this.Controls.Add(InvokeLayoutHooks());
			this.Controls.Add(ScaleControlLayout());
			this.Controls.Add(GetPrinterCombo());
			this.Controls.Add(GetPrinterLabel());
			this.Controls.Add(ReadTextAppendEnabled());
			this.Controls.Add(ResetMenus());
			this.Controls.Add(CanDropFiles());
			this.Controls.Add(ReadIsScaled());
			this.Controls.Add(GetStartDateBox());
			this.Controls.Add(GetStartDateLabel());
			this.Controls.Add(RunLayoutSequence());
			this.Controls.Add(ReadFileFilter());
			this.Name = StringTable.GetText2459();
			this.Padding = new System.Windows.Forms.Padding(9);
			base.WriteStoredOffsetY(200);
			this.Size = new System.Drawing.Size(1232, 626);
			((System.ComponentModel.ISupportInitialize)ClearMenus()).EndInit();
			this.ResumeLayout(false);
		}
		
		[System.Runtime.CompilerServices.SpecialName()]
		internal virtual ScalingButton RunLayoutSequence()
		{
			ScalingButton control;
			
			control = _Button_Reset;
			
			return control;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		[System.Runtime.CompilerServices.SpecialName()]
		internal virtual void SetResetButton(ScalingButton value)
		{
			System.EventHandler handler;
			
			handler = new System.EventHandler(this.Button_Reset_Click);
			
			ScalingButton current;
			
			current = _Button_Reset;
			
			if (current != null)
			{
				current.Click -= handler;
			}
			
			_Button_Reset = value;
			
			current = _Button_Reset;
			
			if (current != null)
			{
				current.Click += handler;
			}
		}
		
		[System.Runtime.CompilerServices.SpecialName()]
		internal virtual ScalingButton ReadFileFilter()
		{
			ScalingButton control;
			
			control = _Button_Print;
			
			return control;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		[System.Runtime.CompilerServices.SpecialName()]
		internal virtual void SetPrintButton(ScalingButton value)
		{
			System.EventHandler handler;
			
			handler = new System.EventHandler(this.Button_Print_Click);
			
			ScalingButton current;
			
			current = _Button_Print;
			
			if (current != null)
			{
				current.Click -= handler;
			}
			
			_Button_Print = value;
			
			current = _Button_Print;
			
			if (current != null)
			{
				current.Click += handler;
			}
		}
		
		[System.Runtime.CompilerServices.SpecialName()]
		internal virtual StyledComboBox ReadTextAppendEnabled()
		{
			StyledComboBox control;
			
			control = _ComboBox_Language;
			
			return control;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		[System.Runtime.CompilerServices.SpecialName()]
		internal virtual void SetLanguageCombo(StyledComboBox value)
		{
			_ComboBox_Language = value;
		}
		
		[System.Runtime.CompilerServices.SpecialName()]
		internal virtual ScaledLabel ResetMenus()
		{
			ScaledLabel control;
			
			control = _Label_Language;
			
			return control;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		[System.Runtime.CompilerServices.SpecialName()]
		internal virtual void SetLanguageLabel(ScaledLabel value)
		{
			_Label_Language = value;
		}
		
		[System.Runtime.CompilerServices.SpecialName()]
		internal virtual DateTextBox CanDropFiles()
		{
			DateTextBox control;
			
			control = _DateBox_EndDate;
			
			return control;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		[System.Runtime.CompilerServices.SpecialName()]
		internal virtual void SetEndDateBox(DateTextBox value)
		{
			System.ComponentModel.CancelEventHandler handler;
			
			handler = new System.ComponentModel.CancelEventHandler(this.DateBox_EndDate_Validating);
			
			DateTextBox current;
			
			current = _DateBox_EndDate;
			
			if (current != null)
			{
				current.Validating -= handler;
			}
			
			_DateBox_EndDate = value;
			
			current = _DateBox_EndDate;
			
			if (current != null)
			{
				current.Validating += handler;
			}
		}
		
		[System.Runtime.CompilerServices.SpecialName()]
		internal virtual ScaledLabel ReadIsScaled()
		{
			ScaledLabel control;
			
			control = _Label_EndDate;
			
			return control;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		[System.Runtime.CompilerServices.SpecialName()]
		internal virtual void SetEndDateLabel(ScaledLabel value)
		{
			_Label_EndDate = value;
		}
		
		[System.Runtime.CompilerServices.SpecialName()]
		internal virtual DateTextBox GetStartDateBox()
		{
			DateTextBox control;
			
			control = _DateBox_StartDate;
			
			return control;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		[System.Runtime.CompilerServices.SpecialName()]
		internal virtual void SetStartDateBox(DateTextBox value)
		{
			System.EventHandler handler;
			
			handler = new System.EventHandler(DateBox_StartDate_Validated);
			
			DateTextBox current;
			
			current = _DateBox_StartDate;
			
			if (current != null)
			{
				current.Validated -= handler;
			}
			
			_DateBox_StartDate = value;
			
			current = _DateBox_StartDate;
			
			if (current != null)
			{
				current.Validated += handler;
			}
		}
		
		[System.Runtime.CompilerServices.SpecialName()]
		internal virtual ScaledLabel GetStartDateLabel()
		{
			ScaledLabel control;
			
			control = _Label_StartDate;
			
			return control;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		[System.Runtime.CompilerServices.SpecialName()]
		internal virtual void SetStartDateLabel(ScaledLabel value)
		{
			_Label_StartDate = value;
		}
		
		[System.Runtime.CompilerServices.SpecialName()]
		internal virtual StyledComboBox GetPrinterCombo()
		{
			StyledComboBox control;
			
			control = _ComboBox_Printer;
			
			return control;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		[System.Runtime.CompilerServices.SpecialName()]
		internal virtual void SetPrinterCombo(StyledComboBox value)
		{
			_ComboBox_Printer = value;
		}
		
		[System.Runtime.CompilerServices.SpecialName()]
		internal virtual ScaledLabel GetPrinterLabel()
		{
			ScaledLabel control;
			
			control = _Label_Printer;
			
			return control;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		[System.Runtime.CompilerServices.SpecialName()]
		internal virtual void SetPrinterLabel(ScaledLabel value)
		{
			_Label_Printer = value;
		}
		
		[System.Runtime.CompilerServices.SpecialName()]
		internal virtual ScalingButton ScaleControlLayout()
		{
			ScalingButton control;
			
			control = _Button_Test;
			
			return control;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		[System.Runtime.CompilerServices.SpecialName()]
		internal virtual void SetTestButton(ScalingButton value)
		{
			System.EventHandler handler;
			
			handler = new System.EventHandler(this.Button_Test_Click);
			
			ScalingButton current;
			
			current = _Button_Test;
			
			if (current != null)
			{
				current.Click -= handler;
			}
			
			_Button_Test = value;
			
			current = _Button_Test;
			
			if (current != null)
			{
				current.Click += handler;
			}
		}
		
		[System.Runtime.CompilerServices.SpecialName()]
		internal virtual ScalingButton InvokeLayoutHooks()
		{
			ScalingButton control;
			
			control = _Button_Preview;
			
			return control;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		[System.Runtime.CompilerServices.SpecialName()]
		internal virtual void SetPreviewButton(ScalingButton value)
		{
			System.EventHandler handler;
			
			handler = new System.EventHandler(this.Button_Preview_Click);
			
			ScalingButton current;
			
			current = _Button_Preview;
			
			if (current != null)
			{
				current.Click -= handler;
			}
			
			_Button_Preview = value;
			
			current = _Button_Preview;
			
			if (current != null)
			{
				current.Click += handler;
			}
		}
		
		[System.Runtime.CompilerServices.SpecialName()]
		internal virtual ThemedNumericUpDown ClearMenus()
		{
			ThemedNumericUpDown control;
			
			control = _NumericUpDown_DisclosureLevel;
			
			return control;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		[System.Runtime.CompilerServices.SpecialName()]
		internal virtual void SetDisclosureLevelBox(ThemedNumericUpDown value)
		{
			_NumericUpDown_DisclosureLevel = value;
		}
		
		[System.Runtime.CompilerServices.SpecialName()]
		internal virtual ScaledLabel HideFileMenu()
		{
			ScaledLabel control;
			
			control = _Label_DisclosureLevel;
			
			return control;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		[System.Runtime.CompilerServices.SpecialName()]
		internal virtual void SetDisclosureLevelLabel(ScaledLabel value)
		{
			_Label_DisclosureLevel = value;
		}
		
		[System.Runtime.CompilerServices.SpecialName()]
		internal virtual StyledComboBox HideAlternateMenu()
		{
			StyledComboBox control;
			
			control = _ComboBox_ConfirmStatus;
			
			return control;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		[System.Runtime.CompilerServices.SpecialName()]
		internal virtual void SetConfirmStatusCombo(StyledComboBox value)
		{
			_ComboBox_ConfirmStatus = value;
		}
		
		[System.Runtime.CompilerServices.SpecialName()]
		internal virtual ScaledLabel ReadStoredOffsetX()
		{
			ScaledLabel control;
			
			control = _Label_ConfirmStatus;
			
			return control;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		[System.Runtime.CompilerServices.SpecialName()]
		internal virtual void SetConfirmStatusLabel(ScaledLabel value)
		{
			_Label_ConfirmStatus = value;
		}
		
		[System.Runtime.CompilerServices.SpecialName()]
		internal virtual StyledComboBox ReadStoredOffsetY()
		{
			StyledComboBox control;
			
			control = _ComboBox_FromFiscalDate;
			
			return control;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		[System.Runtime.CompilerServices.SpecialName()]
		internal virtual void SetFromFiscalDateCombo(StyledComboBox value)
		{
			_ComboBox_FromFiscalDate = value;
		}
		
		[System.Runtime.CompilerServices.SpecialName()]
		internal virtual ScaledLabel GetFromFiscalDateLabel()
		{
			ScaledLabel control;
			
			control = _Label_FromFiscalDate;
			
			return control;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		[System.Runtime.CompilerServices.SpecialName()]
		internal virtual void SetFromFiscalDateLabel(ScaledLabel value)
		{
			_Label_FromFiscalDate = value;
		}
		
		[System.Runtime.CompilerServices.SpecialName()]
		internal virtual ScalingButton GetSearchButton()
		{
			ScalingButton control;
			
			control = _Button_SearchAcctCode;
			
			return control;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		[System.Runtime.CompilerServices.SpecialName()]
		internal virtual void SetSearchButton(ScalingButton value)
		{
			System.EventHandler handler;
			
			handler = new System.EventHandler(this.Button_SearchAcctCode_Click);
			
			ScalingButton current;
			
			current = _Button_SearchAcctCode;
			
			if (current != null)
			{
				current.Click -= handler;
			}
			
			_Button_SearchAcctCode = value;
			
			current = _Button_SearchAcctCode;
			
			if (current != null)
			{
				current.Click += handler;
			}
		}
		
		[System.Runtime.CompilerServices.SpecialName()]
		internal virtual OverwriteTextBox GetAcctCodeBox()
		{
			OverwriteTextBox control;
			
			control = _TextBox_AcctCode;
			
			return control;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		[System.Runtime.CompilerServices.SpecialName()]
		internal virtual void SetAcctCodeBox(OverwriteTextBox value)
		{
			System.Windows.Forms.KeyPressEventHandler keyPressHandler;
			
			keyPressHandler = new System.Windows.Forms.KeyPressEventHandler(this.TextBox_AcctCode_KeyPress);
			
			System.ComponentModel.CancelEventHandler validatingHandler;
			
			validatingHandler = new System.ComponentModel.CancelEventHandler(this.TextBox_AcctCode_Validating);
			
			OverwriteTextBox current;
			
			current = _TextBox_AcctCode;
			
			if (current != null)
			{
				current.KeyPress -= keyPressHandler;
				current.Validating -= validatingHandler;
			}
			
			_TextBox_AcctCode = value;
			
			current = _TextBox_AcctCode;
			
			if (current != null)
			{
				current.KeyPress += keyPressHandler;
				current.Validating += validatingHandler;
			}
		}
		
		[System.Runtime.CompilerServices.SpecialName()]
		internal virtual ScaledLabel GetAcctCodeLabel()
		{
			ScaledLabel control;
			
			control = _Label_AcctCode;
			
			return control;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		[System.Runtime.CompilerServices.SpecialName()]
		internal virtual void SetAcctCodeLabel(ScaledLabel value)
		{
			_Label_AcctCode = value;
		}
		
		[System.Runtime.CompilerServices.SpecialName()]
		internal virtual OverwriteTextBox GetAcctNameBox()
		{
			OverwriteTextBox control;
			
			control = _TextBox_AcctName;
			
			return control;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		[System.Runtime.CompilerServices.SpecialName()]
		internal virtual void SetAcctNameBox(OverwriteTextBox value)
		{
			_TextBox_AcctName = value;
		}
		
		[System.Runtime.CompilerServices.SpecialName()]
		internal virtual ScaledLabel GetAcctNameLabel()
		{
			ScaledLabel control;
			
			control = _Label_AcctName;
			
			return control;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		[System.Runtime.CompilerServices.SpecialName()]
		internal virtual void SetAcctNameLabel(ScaledLabel value)
		{
			_Label_AcctName = value;
		}
		
		[System.Runtime.CompilerServices.SpecialName()]
		internal virtual BranchCheckListForm GetBranchPanel()
		{
			BranchCheckListForm control;
			
			control = _Panel_BranchList;
			
			return control;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		[System.Runtime.CompilerServices.SpecialName()]
		internal virtual void SetBranchPanel(BranchCheckListForm value)
		{
			_Panel_BranchList = value;
		}
		
		[System.Runtime.CompilerServices.SpecialName()]
		internal virtual ScaledLabel GetBranchLabel()
		{
			ScaledLabel control;
			
			control = _Label_BranchList;
			
			return control;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		[System.Runtime.CompilerServices.SpecialName()]
		internal virtual void SetBranchLabel(ScaledLabel value)
		{
			_Label_BranchList = value;
		}
		
		public ReportForm2(CustomTabPage page)
		{
			Load += new System.EventHandler(ReportForm2_Load);
			tabPage = null;
			
			InitializeComponent();
			
			tabPage = page;
			
			tabPage.Session = this;
			
			GetBranchLabel().Visible = true;
			GetBranchPanel().Visible = true;
		}
		
		private void Button_Preview_Click(object sender, System.EventArgs e)
		{
			RunReport(Reports2.ProgressDialog.TaskKind.None);
		}
		
		private void Button_Print_Click(object sender, System.EventArgs e)
		{
			RunReport(Reports2.ProgressDialog.TaskKind.Idle);
		}
		
		private void RunReport(Reports2.ProgressDialog.TaskKind kind)
		{
			var criteria = this.CollectCriteria();
			bool noAccount = string.IsNullOrEmpty(this.GetAcctCodeBox().Text);

			if (noAccount)
			{
				var caption = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.GetText2190(), StringTable.GetText1480(), AppConfig.LastFileName);
				var message = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.GetText2190(), StringTable.GetText2460(), AppConfig.LastFileName);

				MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
			}
			else
			{
				bool noBranch = this.GetBranchPanel().ReadDisabledBackColor() == 0;

				if (noBranch)
				{
					var caption = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.GetText2190(), StringTable.GetText1480(), AppConfig.LastFileName);
					var message = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.GetText2190(), StringTable.GetText2191(), AppConfig.LastFileName);

					MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
				}
				else
				{
					criteria.SetOutputKind(kind);

					var dialog = new Reports2.ProgressDialog(this.tabPage.Title, kind, criteria);

					dialog.SetPredicate(new Reports2.ProgressDialog.WorkerPredicate(this.ExportReport));

					bool bln = kind == Reports2.ProgressDialog.TaskKind.Idle;

					if (bln)
					{
						dialog.SetPrinterName(this.GetPrinterCombo().Text);
					}

					dialog.ShowDialog();
					ResetForm();
				}
			}
		}
		
		private void Button_Reset_Click(object sender, System.EventArgs e)
		{
			GetBranchPanel().ReadStoredMarginX();
			ResetForm();
		}
		
		private void Button_SearchAcctCode_Click(object sender, System.EventArgs e)
		{
			this.ShowAccountLookup(this.GetAcctCodeBox());
		}
		
		private void Button_Test_Click(object sender, System.EventArgs e)
		{
			var criteria = this.CollectCriteria();
			bool noAccount = string.IsNullOrEmpty(this.GetAcctCodeBox().Text);

			if (noAccount)
			{
				var caption = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.GetText2461(), StringTable.GetText1480(), AppConfig.LastFileName);
				var message = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.GetText2461(), StringTable.GetText2460(), AppConfig.LastFileName);

				MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
			}
			else
			{
				bool noBranch = this.GetBranchPanel().ReadDisabledBackColor() == 0;

				if (noBranch)
				{
					var caption = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.GetText2190(), StringTable.GetText1480(), AppConfig.LastFileName);
					var message = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.GetText2190(), StringTable.GetText2191(), AppConfig.LastFileName);

					MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
				}
				else
				{
					criteria.SetOutputKind(Reports2.ProgressDialog.TaskKind.None);

					this.ExportReport(criteria, null, null);
					ResetForm();
				}
			}
		}
		
		private void DateBox_EndDate_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			bool endBeforeStart = Operators.CompareString(this.CanDropFiles().IsoDate, this.GetStartDateBox().IsoDate, false) < 0;

			if (endBeforeStart)
			{
				var caption = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.GetText2462(), StringTable.GetText1480(), AppConfig.LastFileName);
				var message = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.GetText2462(), StringTable.GetText2463(), AppConfig.LastFileName);

				MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);

				e.Cancel = true;
			}
		}
		
		private void DateBox_StartDate_Validated(object sender, System.EventArgs e)
		{
			bool startAfterEnd = Operators.CompareString(this.GetStartDateBox().IsoDate, this.CanDropFiles().IsoDate, false) > 0;

			if (startAfterEnd)
			{
				this.CanDropFiles().CompactDate = this.GetStartDateBox().IsoDate;
			}
		}
		
		private void ReportForm2_Load(object sender, System.EventArgs e)
		{
			var fiscalPeriodNode = new SchemaNode();
			var accountTypeNode = new SchemaNode();
			var nodes = new SchemaNode[2];
			RowCursor accountTypes = null;

			if (!AppHelpers.SaveRecordWithDialog(AppConfig.AuthToken, StartupChecks.SessionToken, StringTable.GetText2464(), StringTable.GetText1963(), this.tabPage.Title, true, true))
			{
				base.ResetMenus();
				MyServices.AppShell.MainForm.CompanyDesktop.RemovePage(MyServices.AppShell.MainForm.CompanyDesktop.GetTabControl().SelectedTab);
			}
			else
			{
				this.EnableShortcuts();

				if (!DataStore.DebuggerAttached)
				{
					this.ScaleControlLayout().Visible = false;
				}

				this.currentDate = AppHelpers.GetFormattedDate(DateHelper.FormatCompactDate(DateAndTime.Now));
				this.GetStartDateBox().PresetText = DateHelper.FormatCompactDate(DateHelper.ParseDate(this.currentDate).AddDays(1d));
				fiscalPeriodNode.Reset();
				fiscalPeriodNode.Title = StartupChecks.DataSource;
				fiscalPeriodNode.Description = StartupChecks.SessionToken;
				fiscalPeriodNode.Note = StringTable.GetText1742();
				fiscalPeriodNode.Name = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.GetText1742(), StringTable.GetText1743());

				var recordFiscalPeriodQry = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.GetText1742(), StringTable.GetText1743());
				recordFiscalPeriodQry = recordFiscalPeriodQry + StringTable.CachedString217() + StartupChecks.ActiveStore.DescendingKeyword();
				fiscalPeriodNode.Mapping = recordFiscalPeriodQry;
				fiscalPeriodNode.Destination = StringTable.GetText2465();
				accountTypeNode.Reset();
				accountTypeNode.Title = StartupChecks.DataSource;
				accountTypeNode.Description = StartupChecks.SessionToken;
				accountTypeNode.Note = StringTable.CachedString226();
				var recordAccountTypeQry = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString226(), StringTable.CachedString227());
				recordAccountTypeQry = recordAccountTypeQry + StringTable.GetText37() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString226(), StringTable.GetText2200());
				recordAccountTypeQry = recordAccountTypeQry + StringTable.GetText37() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString226(), StringTable.GetText2201());
				recordAccountTypeQry = recordAccountTypeQry + StringTable.GetText37() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString226(), StringTable.GetText2229());
				accountTypeNode.Name = recordAccountTypeQry;
				accountTypeNode.Mapping = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString226(), StringTable.GetText2229());
				accountTypeNode.Destination = StringTable.GetText2230();
				nodes[0] = fiscalPeriodNode;
				nodes[1] = accountTypeNode;

				var recordSet = StartupChecks.ActiveStore.QueryTables(StartupChecks.DataSource, nodes);

				var recordFiscalPeriod = new RowCursor(recordSet[0]);
				accountTypes = new RowCursor(recordSet[1]);
				accountTypes.AddIndex(StringTable.GetText2229(), StringTable.GetText4());
				this.ReadStoredOffsetY().Items.Clear();
				this.ReadStoredOffsetY().Items.Add(Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.GetText2466(), StringTable.GetText1738(), AppConfig.LastFileName));

				bool bln = recordFiscalPeriod.Count() > 0;

				if (bln)
				{
					this.ReadStoredOffsetY().Items.Add(StringTable.CachedString249());
				}

				recordFiscalPeriod.MoveFirst();

				while (!recordFiscalPeriod.IsEof())
				{
					this.ReadStoredOffsetY().Items.Add(DateHelper.FormatDateDefault(recordFiscalPeriod.GetString(StringTable.GetText1743())));

					recordFiscalPeriod.MoveNext();
				}

				AppHelpers.PopulateSortOptions(this.HideAlternateMenu());
				AppHelpers.FillChoices(this.ReadTextAppendEnabled());
				AppHelpers.LoadPrinterList(this.GetPrinterCombo());
				this.GetBranchPanel().AddCheckBox(Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.GetText2466(), StringTable.GetText2227(), AppConfig.LastFileName), StringTable.GetText4(), Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.GetText2466(), StringTable.GetText2227(), AppConfig.LastFileName));

				accountTypes.MoveFirst();

				while (!accountTypes.IsEof())
				{
					this.GetBranchPanel().AddCheckBox(StringTable.LoadString485() + accountTypes.GetString(StringTable.GetText2229()) + StringTable.GetText1069() + accountTypes.GetString(StringTable.GetText2200()).Trim(),
							accountTypes.GetString(StringTable.CachedString227()), accountTypes.GetString(StringTable.GetText2229()));

					accountTypes.MoveNext();
				}

				this.ResetForm();
			}
		}
		
		public override void OnSettingsApplied(CustomTabPage.TabPageFlag flag)
		{
			switch (flag)
			{
				case CustomTabPage.TabPageFlag.Slot2:
					this.RunLayoutSequence().TryClick();
					break;
				case CustomTabPage.TabPageFlag.Slot3:
					this.InvokeLayoutHooks().TryClick();
					break;
				case CustomTabPage.TabPageFlag.Slot4:
					this.ReadFileFilter().TryClick();
					break;
			}
		}
		
		private void EnableShortcuts()
		{
			this.tabPage.SetFlag(CustomTabPage.TabPageFlag.Slot2, true);
			this.tabPage.SetFlag(CustomTabPage.TabPageFlag.Slot3, true);
			this.tabPage.SetFlag(CustomTabPage.TabPageFlag.Slot4, true);
		}
		
		public void BuildReportData(object data, Reports2.ProgressDialog dialog, BackgroundWorker worker)
		{
			var criteria = (ReportCriteria)data;
			var tempName = StartupChecks.ActiveStore.MakeUniqueName();
			var branchColumn = new ColumnDef();
			var levelColumn = new ColumnDef();
			var query = new SchemaNode();
			string selectList = null;
			var index = 0;
			ledgerBuilder = new LedgerBuilder();
			this.ledgerBuilder.CurrentAccount = criteria.GetPeriod();
			this.ledgerBuilder.RangeEnd = criteria.GetFromDate();
			this.ledgerBuilder.RangeStart = criteria.GetToDate();
			this.ledgerBuilder.Footer = this.GetBranchPanel();
			this.ledgerBuilder.ReportType = criteria.GetStatusFilter();
			this.ledgerBuilder.HasPriorPeriod = false;
			this.ledgerBuilder.IncludeClosing = false;
			this.ledgerBuilder.IncludeRange = false;
			this.ledgerBuilder.ProcessSubLedger = true;
			this.ledgerBuilder.Generate();

			branchColumn.Reset();
			branchColumn.Name = StartupChecks.DataSource;
			branchColumn.Type = StartupChecks.SessionToken;
			branchColumn.Length = StringTable.CachedString866();
			branchColumn.Decimals = StringTable.CachedString999();

			branchColumn.Format = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString999(), StringTable.CachedString849()) +
				StringTable.CachedString1000() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString849());

			levelColumn.Reset();
			levelColumn.Name = StartupChecks.DataSource;
			levelColumn.Type = StartupChecks.SessionToken;
			levelColumn.Length = StringTable.CachedString866();
			levelColumn.Decimals = StringTable.GetText2192();
			int full_level;
			checked { full_level = criteria.GetAccountLevel() + System.Convert.ToInt32(criteria.GetDisclosureLevel()); }
			if (full_level == 2)
			{
				levelColumn.Format = StartupChecks.ActiveStore.TableColumn(StringTable.GetText2192(), StringTable.CachedString849()) +
					StringTable.CachedString1000() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString999(), StringTable.GetText1274());
			}
			else if (full_level == 3)
			{
				levelColumn.Format = StartupChecks.ActiveStore.TableColumn(StringTable.GetText2192(), StringTable.CachedString849()) +
					StringTable.CachedString1000() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString999(), StringTable.GetText1275());
			}
			else if (full_level == 4)
			{
				levelColumn.Format = StartupChecks.ActiveStore.TableColumn(StringTable.GetText2192(), StringTable.CachedString849()) +
					StringTable.CachedString1000() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString999(), StringTable.GetText1276());
			}
			else
			{
				levelColumn.Format = StartupChecks.ActiveStore.TableColumn(StringTable.GetText2192(), StringTable.CachedString849()) +
					StringTable.CachedString1000() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString999(), StringTable.GetText1277());
			}

			query.Reset();
			query.Title = StartupChecks.DataSource;
			query.Description = StartupChecks.SessionToken;
			query.Note = StringTable.CachedString864();
			query.Label = StringTable.CachedString846();

			if (criteria.GetAccountLevel() == 1)
			{
				selectList = StartupChecks.ActiveStore.TableColumn(StringTable.GetText2192(), StringTable.GetText1273(), StringTable.GetText2467());
			}
			else if (criteria.GetAccountLevel() == 2)
			{
				selectList = StartupChecks.ActiveStore.TableColumn(StringTable.GetText2192(), StringTable.GetText1274(), StringTable.GetText2467());
			}
			else if (criteria.GetAccountLevel() == 3)
			{
				selectList = StartupChecks.ActiveStore.TableColumn(StringTable.GetText2192(), StringTable.GetText1275(), StringTable.GetText2467());
			}
			else if (criteria.GetAccountLevel() == 4)
			{
				selectList = StartupChecks.ActiveStore.TableColumn(StringTable.GetText2192(), StringTable.GetText1276(), StringTable.GetText2467());
			}

			checked { full_level = criteria.GetAccountLevel() + System.Convert.ToInt32(criteria.GetDisclosureLevel()); }

			if (full_level == 2)
			{
				selectList = selectList + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.GetText2192(), StringTable.GetText1274(), StringTable.CachedString849());
			}
			else if (full_level == 3)
			{
				selectList = selectList + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.GetText2192(), StringTable.GetText1275(), StringTable.CachedString849());
			}
			else if (full_level == 4)
			{
				selectList = selectList + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.GetText2192(), StringTable.GetText1276(), StringTable.CachedString849());
			}
			else if (full_level == 5)
			{
				selectList = selectList + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.GetText2192(), StringTable.GetText1277(), StringTable.CachedString849());
			}

			selectList = selectList + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.GetText2192(), StringTable.GetText1246());
			selectList = selectList + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.GetText2192(), StringTable.GetText1247());
			selectList = selectList + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.GetText2192(), StringTable.GetText1255());

			var recordBranchIdQry = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString856()) +
				StringTable.CachedString228() + StartupChecks.ActiveStore.EscapeValue(criteria.GetFromDate()) + StringTable.CachedString216();
			var recordBranchListQry = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString854());
			var recordBranchListRelationQry = StringTable.CachedString272();

			var recordBranchQry = StartupChecks.ActiveStore.IfExpression(recordBranchIdQry, recordBranchListQry, recordBranchListRelationQry);

			selectList = selectList + StringTable.GetText37() + StartupChecks.ActiveStore.SumOf(recordBranchQry, StringTable.GetText2468());

			checked { full_level = criteria.GetRowCount() - 1; }

			for (index = 0; index <= full_level; index++)
			{
				recordBranchIdQry = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString227()) + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(criteria.GetColumnHeader(index)) + StringTable.CachedString216();
				recordBranchIdQry = recordBranchIdQry + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
				recordBranchIdQry = recordBranchIdQry + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString856()) + StringTable.CachedString857() + StartupChecks.ActiveStore.EscapeValue(criteria.GetFromDate()) + StringTable.CachedString216();
				recordBranchListQry = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString854());
				recordBranchListRelationQry = StringTable.CachedString272();

				recordBranchQry = StartupChecks.ActiveStore.IfExpression(recordBranchIdQry, recordBranchListQry, recordBranchListRelationQry);
				int columnNumber;
				checked { columnNumber = 1000 + index; }
				selectList = selectList + StringTable.GetText37() + StartupChecks.ActiveStore.SumOf(recordBranchQry, StringTable.GetText2469() + columnNumber.ToString().Substring(1));
			}

			query.Name = selectList;
			query.SetColumnAt(0, branchColumn);
			query.SetColumnAt(1, levelColumn);

			string otherPredicate = this.ledgerBuilder.BuildFileLink(StringTable.CachedString846());
			otherPredicate = otherPredicate + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
			otherPredicate = otherPredicate + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString856()) + StringTable.CachedString859() + StartupChecks.ActiveStore.EscapeValue(criteria.GetToDate()) + StringTable.CachedString216();
			otherPredicate = otherPredicate + this.GetBranchPanel().BuildQuery(StringTable.CachedString846(), true);

			if (Operators.CompareString(criteria.GetFilter(), StringTable.GetText1259(), false) != 0)
			{
				otherPredicate = otherPredicate + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
				if (criteria.GetAccountLevel() == 1)
				{
					otherPredicate = otherPredicate + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.GetText2192(), StringTable.GetText1273()) + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(criteria.GetAcctCode()) + StringTable.CachedString216();
				}
				else if (criteria.GetAccountLevel() == 2)
				{
					otherPredicate = otherPredicate + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.GetText2192(), StringTable.GetText1274()) + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(criteria.GetAcctCode()) + StringTable.CachedString216();
				}
				else if (criteria.GetAccountLevel() == 3)
				{
					otherPredicate = otherPredicate + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.GetText2192(), StringTable.GetText1275()) + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(criteria.GetAcctCode()) + StringTable.CachedString216();
				}
				else if (criteria.GetAccountLevel() == 4)
				{
					otherPredicate = otherPredicate + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.GetText2192(), StringTable.GetText1276()) + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(criteria.GetAcctCode()) + StringTable.CachedString216();
				}
			}

			if (Operators.CompareString(criteria.GetStatusFilter(), StringTable.CachedString306(), false) == 0)
			{
				otherPredicate = otherPredicate + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
				otherPredicate = otherPredicate + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.GetText1076());
			}
			else if (Operators.CompareString(criteria.GetStatusFilter(), StringTable.CachedString310(), false) == 0)
			{
				otherPredicate = otherPredicate + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
				otherPredicate = otherPredicate + StringTable.CachedString217() + StartupChecks.ActiveStore.NotKeyword();
				otherPredicate = otherPredicate + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.GetText1076());
			}

			query.Alias = otherPredicate;

			query.Source = StartupChecks.ActiveStore.QuoteIdentifier(StringTable.CachedString849());

			var groupBy = StartupChecks.ActiveStore.QuoteIdentifier(StringTable.GetText2468()) + StringTable.GetText1073();
			checked
			{
				for (index = 0; index <= criteria.GetRowCount() - 1; index++)
				{
					groupBy = groupBy + StringTable.CachedString217() + StartupChecks.ActiveStore.OrKeyword();
					groupBy = groupBy + StringTable.CachedString217() + StartupChecks.ActiveStore.QuoteIdentifier(StringTable.GetText2469() + (1000 + index).ToString().Substring(1)) + StringTable.GetText1073();
				}
			}

			query.Target = groupBy;
			query.Destination = StringTable.GetText2470();

			this.reportRows = new RowCursor(StartupChecks.ActiveStore.QueryTable(query));
			this.reportRows.AddIndex(StringTable.CachedString849(), StringTable.GetText1926());
			this.reportRows.UseIndex(StringTable.GetText1926());
		}
		
		public bool ExportReport(object data, Reports2.ProgressDialog dialog = null, BackgroundWorker worker = null)
		{
			var criteria = (ReportCriteria)data;
			string templatePath = null;

			this.BuildReportData(data, dialog, worker);

			if (worker != null)
			{
				if (worker.CancellationPending)
				{
					this.ledgerBuilder.SaveReport();

					return false;
				}

				worker.ReportProgress(40);
			}

			if (this.reportRows.Count() == 0)
			{
				this.ledgerBuilder.SaveReport();

				return false;
			}

			var session = new Reports2.ProgressDialog.ExcelSession();
			var excel = session.ExcelApp;
			
			checked
			{
				if (worker == null)
				{
					excel.Visible = true;
				}

				if (worker != null)
				{
					if (worker.CancellationPending)
					{
						session.Close2();
						this.ledgerBuilder.SaveReport();

						return false;
					}

					worker.ReportProgress(50);
				}

				string groupBy = criteria.GetOutputMode();

				if (Operators.CompareString(groupBy, StringTable.CachedString320(), false) != 0)
				{
					if (Operators.CompareString(groupBy, StringTable.CachedString290(), false) == 0)
					{
						templatePath = Utilities.SaveBytesToFile(AppResources.GetBytes15(), StringTable.LoadString607(), null);
					}
					else
					{
						templatePath = Utilities.SaveBytesToFile(AppResources.GetBytes14(), StringTable.LoadString607(), null);
					}
				}
				else
				{
					templatePath = Utilities.SaveBytesToFile(AppResources.GetBytes14(), StringTable.LoadString607(), null);
				}

				var workbook = excel.Workbooks.Open(templatePath);
				((Microsoft.Office.Interop.Excel._Workbook)workbook).Activate();
				var sheet = (Worksheet)workbook.Sheets[StringTable.GetText2464()];

				((Microsoft.Office.Interop.Excel._Worksheet)sheet).Activate();

				groupBy = criteria.GetOutputMode();

				if (Operators.CompareString(groupBy, StringTable.CachedString320(), false) != 0)
				{
					if (Operators.CompareString(groupBy, StringTable.CachedString290(), false) == 0)
					{
						sheet.Range[StringTable.CachedString877()].Formula = AppConfig.DetailMessage;
					}
				}
				else
				{
					sheet.Range[StringTable.CachedString877()].Formula = AppConfig.StatusMessage;
				}

				sheet.Range[StringTable.GetText2204()].Formula =
					Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.GetText2205(), StringTable.GetText2471(), criteria.GetOutputMode()) +
					StringTable.LoadString443() + this.GetBranchPanel().GetSelectionText() + StringTable.LoadString444();

				var col_1 = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.GetText2205(), StringTable.GetText2207(), criteria.GetOutputMode());

				col_1 = col_1.Replace(StringTable.GetText2208(), DateHelper.FormatDate(DateAndTime.Today, StringTable.CachedString254(), false));
				sheet.Range[StringTable.GetText2472()].Formula = col_1;
				col_1 = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.GetText2205(), StringTable.GetText2473(), criteria.GetOutputMode());
				col_1 = col_1.Replace(StringTable.GetText2474(), DateHelper.FormatDate(DateHelper.ParseDate(criteria.GetFromDate()).AddDays(-1d), true));
				sheet.Range[StringTable.GetText2475()].Formula = col_1;

				int scaleDigit;

				for (scaleDigit = 0; scaleDigit <= criteria.GetRowCount() - 1; scaleDigit++)
				{
					sheet.Range[RangeHelper.CellReference(4, scaleDigit + 4)].Formula = criteria.GetColumnValue(scaleDigit);
				}

				sheet.Range[StringTable.GetText2432()].Formula = AppConfig.ReportFormat;

				for (scaleDigit = 0; scaleDigit <= criteria.GetRowCount() - 1; scaleDigit++)
				{
					sheet.Range[RangeHelper.CellReference(5, scaleDigit + 4)].Formula = AppConfig.ReportFormat;
				}

				sheet.Range[StringTable.GetText2476()].Formula = AppConfig.ReportFormat;

				this.reportRows.MoveFirst();

				var rowLoc = 7;

				while (!this.reportRows.IsEof())
				{
					var firstAccountSegment = true;

					if (Operators.CompareString(this.reportRows.GetString(StringTable.GetText2467()), criteria.GetAcctCode(), false) == 0)
					{
						firstAccountSegment = false;
					}

					if ((decimal.Compare(this.reportRows.GetDecimal(StringTable.GetText2468()), decimal.Zero) != 0))
					{
						firstAccountSegment = false;
					}

					for (scaleDigit = 0; scaleDigit <= (criteria.GetRowCount() - 1); scaleDigit++)
					{
						if ((decimal.Compare(this.reportRows.GetDecimal(StringTable.GetText2469() + (1000 + scaleDigit).ToString().Substring(1)), decimal.Zero) != 0))
						{
							firstAccountSegment = false;
						}
					}

					if (firstAccountSegment)
					{
						this.reportRows.MoveNext();
						continue;
					}

					if (Operators.CompareString(this.reportRows.GetString(StringTable.CachedString849()).Substring(0, 1), StringTable.GetText2371(), false) != 0)
					{
						sheet.Range[StringTable.CachedString238() + rowLoc.ToString()].Formula = this.reportRows.GetString(StringTable.CachedString849());
					}

					sheet.Range[StringTable.GetText2215() + rowLoc.ToString()].Formula =
						Utilities.SelectTextOrFallback(this.reportRows.GetString(StringTable.GetText1246()), this.reportRows.GetString(StringTable.GetText1247()), criteria.GetOutputMode());

					sheet.Range[StringTable.CachedString306() + rowLoc.ToString()].Formula = this.reportRows.GetDecimal(StringTable.GetText2468());

					for (scaleDigit = 0; scaleDigit <= criteria.GetRowCount() - 1; scaleDigit++)
					{
						sheet.Range[RangeHelper.CellReference(rowLoc, scaleDigit + 4)].Formula =
							this.reportRows.GetDecimal(StringTable.GetText2469() + (1000 + scaleDigit).ToString().Substring(1));
					}

					sheet.Range[StringTable.GetText2477() + rowLoc.ToString()].Formula =
						StringTable.GetText2478() + rowLoc + StringTable.GetText2479() + rowLoc + StringTable.LoadString444();

					rowLoc += 2;
					this.reportRows.MoveNext();

					if (worker != null)
					{
						if (worker.CancellationPending)
						{
							session.Close2();

							return false;
						}

						worker.ReportProgress(50 + (int)Math.Round((double)this.reportRows.Position() / (double)this.reportRows.Count() * 40d));
					}
				}

				rowLoc = rowLoc - 1;
				sheet.Range[StringTable.CachedString306() + rowLoc.ToString()].Formula =
					StringTable.GetText2480() + (rowLoc - 1).ToString() + StringTable.GetText2481();

				for (scaleDigit = 0; scaleDigit <= criteria.GetRowCount() - 1; scaleDigit++)
				{
					sheet.Range[RangeHelper.CellReference(rowLoc, scaleDigit + 4)].Formula =
						StringTable.GetText2482() + RangeHelper.CellReference(6, scaleDigit + 4) + StringTable.CachedString237() +
						RangeHelper.CellReference(rowLoc - 1, scaleDigit + 4) + StringTable.LoadString444();
				}

				sheet.Range[StringTable.GetText2477() + rowLoc.ToString()].Formula =
					StringTable.GetText2483() + (rowLoc - 1).ToString() + StringTable.LoadString444();

				RangeHelper.ApplyBorders(excel, sheet, StringTable.GetText2484() + (rowLoc - 1).ToString(), Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous,
					true, true, true, true, true, false);

				RangeHelper.ApplyBorders(excel, sheet, StringTable.GetText2484() + (rowLoc - 1).ToString(), Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous,
					Microsoft.Office.Interop.Excel.XlBorderWeight.xlHairline, false, false, false, false, false, true);

				RangeHelper.ApplyBorders(excel, sheet, StringTable.CachedString306() + rowLoc + StringTable.GetText2485() + rowLoc,
					Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous, true, true, true, true, true, true);

				((Microsoft.Office.Interop.Excel.Range)sheet.Rows[rowLoc + StringTable.CachedString237() + rowLoc]).Select();
				((Microsoft.Office.Interop.Excel.Range)excel.Selection).RowHeight = 24.3;
				((Microsoft.Office.Interop.Excel.Range)excel.Selection).Font.Bold = true;
				((Microsoft.Office.Interop.Excel.Range)sheet.Columns[RangeHelper.CellReference(1, criteria.GetRowCount() + 4, RangeHelper.AddressPart.Column) + StringTable.GetText2479()]).Select();
				((Microsoft.Office.Interop.Excel.Range)excel.Selection).Delete();

				if (this.reportRows.Count() == 0)
				{
					session.Close2();
				}
				else
				{
					if (criteria.GetOutputKind() == Reports2.ProgressDialog.TaskKind.None)
					{
						sheet.Range[StringTable.GetText2486()].Select();
						workbook.Save();
						workbook.Close();
						session.Close2();
						Process.Start(templatePath);
						AppHelpers.LogEvent(templatePath);
					}
					else if (criteria.GetOutputKind() == Reports2.ProgressDialog.TaskKind.Idle)
					{
						workbook.PrintOut();
						workbook.Close();
						File.Delete(templatePath);
						session.Close2();
					}
				}

				if (worker != null)
				{
					worker.ReportProgress(100);
				}

				return true;
			}
		}
		
		private void ResetForm()
		{
			this.GetAcctCodeBox().Text = StringTable.GetText4();
			this.GetAcctNameBox().Text = StringTable.GetText4();
			this.accountLevel = 0;
			this.accountFilter = StringTable.GetText4();
			this.GetStartDateBox().ApplyFillMode();
			this.CanDropFiles().ApplyFillMode();
			this.ReadStoredOffsetY().SelectedIndex = 0;
			this.ClearMenus().Value = decimal.One;
			this.HideAlternateMenu().SelectedIndex = 0;
			this.ReadTextAppendEnabled().SelectedIndex = 0;
			AppHelpers.SelectDefaultPrinter(this.GetPrinterCombo());
			this.GetAcctCodeBox().Focus();
		}
		
		private void ShowAccountLookup(OverwriteTextBox target)
		{
			var lookup = new AccountLookupForm(AccountLookupForm.LookupMode.Contains);

			if ((lookup.ShowDialog() == System.Windows.Forms.DialogResult.Cancel))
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
				System.Windows.Forms.SendKeys.Send(StringTable.CachedString245());
			}
		}

		public ReportCriteria CollectCriteria()
		{
			var criteria = new ReportCriteria();
			var branches = this.GetBranchPanel().ReadScaledWidth();

			criteria.SetAcctCode(this.GetAcctCodeBox().Text);
			criteria.SetAccountLevel(this.accountLevel);
			criteria.SetFilter(this.accountFilter);
			criteria.SetFromDate(this.GetStartDateBox().IsoDate);
			criteria.SetToDate(this.CanDropFiles().IsoDate);

			if (this.ReadStoredOffsetY().SelectedIndex == 0)
			{
				criteria.SetPeriod(AppHelpers.GetFormattedDate(this.GetStartDateBox().IsoDate));
			}
			else
			{
				criteria.SetPeriod(DateHelper.ReverseDateParts(this.ReadStoredOffsetY().Text));
			}

			criteria.SetDisclosureLevel(this.ClearMenus().Value);

			switch (this.HideAlternateMenu().SelectedIndex)
			{
				case 0:

					criteria.SetStatusFilter(StringTable.CachedString238());
					break;
				case 1:

					criteria.SetStatusFilter(StringTable.CachedString306());
					break;
				case 2:

					criteria.SetStatusFilter(StringTable.CachedString310());
					break;
			}

			switch (this.ReadTextAppendEnabled().SelectedIndex)
			{
				case 0:

					criteria.SetOutputMode(AppConfig.LastFileName);
					break;
				case 1:

					criteria.SetOutputMode(StringTable.CachedString320());
					break;
				case 2:

					criteria.SetOutputMode(StringTable.CachedString290());
					break;
				case 3:

					criteria.SetOutputMode(StringTable.CachedString291());
					break;
			}

			criteria.SetBranchName(this.GetPrinterCombo().Text);

			checked
			{
				for (int i = 0; i <= (branches.Length - 1); i++)
				{
					criteria.SetColumnHeader(i, branches[i].Split(new char[] { ',' })[0]);
					criteria.SetColumnValue(i, branches[i].Split(new char[] { ',' })[1]);
				}

				criteria.SetRowCount(branches.Length);
			}

			return criteria;
		}
		
		private void TextBox_AcctCode_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar == ((char)(27)))
			{
				ShowAccountLookup(GetAcctCodeBox());

				e.Handled = true;
			}
		}
		
		private void TextBox_AcctCode_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			string loc;

			if (string.IsNullOrEmpty(this.GetAcctCodeBox().Text))
			{
				this.GetAcctNameBox().Text = StringTable.GetText4();
				this.accountLevel = 0;
				this.accountFilter = StringTable.GetText4();
			}
			else
			{
				StartupChecks.ClientInfo.Refresh(this.GetAcctCodeBox().Text);

				if (StartupChecks.ClientInfo.RowCount == 0)
				{
					var caption = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.GetText2487(), StringTable.GetText1480(), AppConfig.LastFileName);
					loc = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.GetText2487(), StringTable.GetText2148(), AppConfig.LastFileName);

					MessageBox.Show(loc, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);

					e.Cancel = true;
				}
				else
				{
					if ((Operators.CompareString(StartupChecks.ClientInfo.GetTextValue(StringTable.GetText1249()), StringTable.CachedString306(), false) != 0))
					{
						var caption = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.GetText2487(), StringTable.GetText1480(), AppConfig.LastFileName);
						loc = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.GetText2487(), StringTable.GetText2488(), AppConfig.LastFileName);

						MessageBox.Show(loc, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);

						e.Cancel = true;
					}
					else
					{
						if (Translator.IsSupportedLanguage(StringTable.GetText4()) && StartupChecks.ClientInfo.GetTextValue(StringTable.GetText1247()).Trim().Length != 0)
						{
							this.GetAcctNameBox().Text = StartupChecks.ClientInfo.GetTextValue(StringTable.GetText1247());
						}
						else
						{
							this.GetAcctNameBox().Text = StartupChecks.ClientInfo.GetTextValue(StringTable.GetText1246());
						}

						this.accountLevel = StartupChecks.ClientInfo.GetIntValue(StringTable.GetText1272());
						this.accountFilter = StartupChecks.ClientInfo.GetTextValue(StringTable.GetText1255());
					}
				}
			}
		}

		public class ReportCriteria
		{
			private string acctCode;

			private int accountLevel;

			private string filter;

			private string fromDate;

			private string toDate;

			private string period;

			private decimal disclosureLevel;

			private string statusFilter;

			private string outputMode;

			private string branchName;

			private Reports2.ProgressDialog.TaskKind outputKind;

			private string[] columnValues;

			private string[] columnHeaders;

			private int rowCount;

			public ReportCriteria()
			{
				acctCode = StringTable.GetText4();
				accountLevel = 0;
				filter = StringTable.GetText4();
				fromDate = StringTable.GetText4();
				toDate = StringTable.GetText4();
				period = StringTable.GetText4();
				disclosureLevel = decimal.One;
				statusFilter = StringTable.CachedString238();
				outputMode = StringTable.CachedString320();
				branchName = StringTable.GetText4();
				columnValues = new string[250];
				columnHeaders = new string[250];
				rowCount = 0;
			}

			public string GetAcctCode()
			{
				return acctCode;
			}

			public void SetAcctCode(string value)
			{
				acctCode = value;
			}

			public int GetAccountLevel()
			{
				return accountLevel;
			}

			public void SetAccountLevel(int value)
			{
				accountLevel = value;
			}

			public string GetFilter()
			{
				return filter;
			}

			public void SetFilter(string value)
			{
				filter = value;
			}

			public string GetFromDate()
			{
				return fromDate;
			}

			public void SetFromDate(string value)
			{
				fromDate = value;
			}

			public string GetToDate()
			{
				return toDate;
			}

			public void SetToDate(string value)
			{
				toDate = value;
			}

			public string GetPeriod()
			{
				return period;
			}

			public void SetPeriod(string value)
			{
				period = value;
			}

			public decimal GetDisclosureLevel()
			{
				return disclosureLevel;
			}

			public void SetDisclosureLevel(decimal value)
			{
				disclosureLevel = value;
			}

			public string GetStatusFilter()
			{
				return statusFilter;
			}

			public void SetStatusFilter(string value)
			{
				statusFilter = value;
			}

			public string GetOutputMode()
			{
				return outputMode;
			}

			public void SetOutputMode(string value)
			{
				outputMode = value;
			}

			public string GetBranchName()
			{
				return branchName;
			}

			public void SetBranchName(string value)
			{
				branchName = value;
			}

			public Reports2.ProgressDialog.TaskKind GetOutputKind()
			{
				return outputKind;
			}

			public void SetOutputKind(Reports2.ProgressDialog.TaskKind value)
			{
				outputKind = value;
			}

			public string[] GetColumnValues()
			{
				return columnValues;
			}

			public string GetColumnValue(int index)
			{
				return columnValues[index];
			}

			public void SetColumnValue(int index, string value)
			{
				columnValues[index] = value;
			}

			public string[] GetColumnHeaders()
			{
				return columnHeaders;
			}

			public string GetColumnHeader(int index)
			{
				return columnHeaders[index];
			}

			public void SetColumnHeader(int index, string value)
			{
				columnHeaders[index] = value;
			}

			public int GetRowCount()
			{
				return rowCount;
			}

			public void SetRowCount(int value)
			{
				rowCount = value;
			}
		}
	}
}
