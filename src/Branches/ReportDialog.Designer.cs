using System;
using System.Windows.Forms;
using App;
using App.Controls;
using Localization;
using Reports2;

namespace Branches
{
	[global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
	public class ReportDialog : FileDropControl
	{
		//Control overrides dispose to clean up the component list.
		[global::System.Diagnostics.DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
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

		//Required by the Windows Form Designer
		private System.ComponentModel.IContainer components;
		public ReportDialog(CustomTabPage page)
		{
			Load += new System.EventHandler(ReportDialog_Load);
			tabPage = null;

			//This call is required by the Windows Form Designer.
			InitializeComponent();

			//Add any initialization after the InitializeComponent() call
			tabPage = page;
			tabPage.Session = this;

			this.BranchListLabel().Visible = true;
			this.BranchListPanel().Visible = true;
		}

		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		[global::System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.SetResetButton(new ScalingButton());
			this.SetPrintButton(new ScalingButton());
			this.SetLanguageComboBox(new StyledComboBox());
			this.SetLanguageLabel(new ScaledLabel());
			this.SetEndDateBox(new DateTextBox());
			this.SetEndDateLabel(new ScaledLabel());
			this.SetStartDateBox(new DateTextBox());
			this.SetStartDateLabel(new ScaledLabel());
			this.SetPrinterComboBox(new StyledComboBox());
			this.SetPrinterLabel(new ScaledLabel());
			this.SetTestButton(new ScalingButton());
			this.SetPreviewButton(new ScalingButton());
			this.SetDisclosureLevelBox(new ThemedNumericUpDown());
			this.SetDisclosureLevelLabel(new ScaledLabel());
			this.SetConfirmStatusComboBox(new StyledComboBox());
			this.SetConfirmStatusLabel(new ScaledLabel());
			this.SetFromFiscalDateComboBox(new StyledComboBox());
			this.SetFromFiscalDateLabel(new ScaledLabel());
			this.SetBranchListPanel(new BranchCheckListForm());
			this.SetBranchListLabel(new ScaledLabel());
			((System.ComponentModel.ISupportInitialize)this.DisclosureLevelBox()).BeginInit();
			this.SuspendLayout();
			// 
			//Button_Reset
			// 
			this.ResetButton().Armed = true;
			this.ResetButton().ScalingEnabled = true;
			this.ResetButton().Font = new System.Drawing.Font(StringTable.CachedString241(), 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(136));
			//Button_Reset.Location
			this.ResetButton().Location = new System.Drawing.Point(11, 591);
			this.ResetButton().Margin = new System.Windows.Forms.Padding(2, 28, 2, 2);
			this.ResetButton().Name = StringTable.ResetButtonName();
			this.ResetButton().LeftOffset = 0;
			this.ResetButton().WidthOffset = 0;
			this.ResetButton().Size = new System.Drawing.Size(110, 24);
			this.ResetButton().TabIndex = 190;
			this.ResetButton().TabStop = false;
			this.ResetButton().Text = StringTable.ResetButtonText();
			this.ResetButton().ToolTipText = StringTable.GetText4();
			this.ResetButton().UseVisualStyleBackColor = true;
			// 
			//Button_Print
			// 
			this.PrintButton().Armed = true;
			this.PrintButton().ScalingEnabled = true;
			this.PrintButton().Font = new System.Drawing.Font(StringTable.CachedString241(), 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(136));
			//Button_Print.Location
			this.PrintButton().Location = new System.Drawing.Point(239, 591);
			this.PrintButton().Margin = new System.Windows.Forms.Padding(2, 28, 2, 2);
			this.PrintButton().Name = StringTable.PrintButtonName();
			this.PrintButton().LeftOffset = 0;
			this.PrintButton().WidthOffset = 0;
			this.PrintButton().Size = new System.Drawing.Size(110, 24);
			this.PrintButton().TabIndex = 189;
			this.PrintButton().TabStop = false;
			this.PrintButton().Text = StringTable.PrintButtonText();
			this.PrintButton().ToolTipText = StringTable.GetText4();
			this.PrintButton().UseVisualStyleBackColor = true;
			// 
			//ComboBox_Language
			// 
			this.LanguageComboBox().SetEnabled(true);
			this.LanguageComboBox().BackColor = System.Drawing.SystemColors.Window;
			this.LanguageComboBox().SetNormalBackColor(System.Drawing.SystemColors.Window);
			this.LanguageComboBox().SetDisabledBackColor(System.Drawing.Color.FromArgb(((int)(255)), ((int)(255)), ((int)(208))));
			this.LanguageComboBox().DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
			this.LanguageComboBox().DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.LanguageComboBox().Font = new System.Drawing.Font(StringTable.CachedString241(), 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
			this.LanguageComboBox().ForeColor = System.Drawing.SystemColors.WindowText;
			this.LanguageComboBox().SetNormalForeColor(System.Drawing.SystemColors.WindowText);
			this.LanguageComboBox().SetDisabledForeColor(System.Drawing.SystemColors.WindowText);
			this.LanguageComboBox().FormattingEnabled = true;
			this.LanguageComboBox().SetOwnerDrawEnabled(false);
			//ComboBox_Language.Location
			this.LanguageComboBox().Location = new System.Drawing.Point(175, 203);
			this.LanguageComboBox().Margin = new System.Windows.Forms.Padding(2);
			this.LanguageComboBox().Name = StringTable.LanguageComboBoxName();
			this.LanguageComboBox().SetLeftOffset(0);
			this.LanguageComboBox().SetWidthOffset(0);
			this.LanguageComboBox().Size = new System.Drawing.Size(146, 26);
			this.LanguageComboBox().TabIndex = 208;
			this.LanguageComboBox().SetStoredText(StringTable.GetText4());
			// 
			//Label_Language
			// 
			this.LanguageLabel().SetAppendTitleSuffix(true);
			this.LanguageLabel().Font = new System.Drawing.Font(StringTable.CachedString241(), 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
			//Label_Language.Location
			this.LanguageLabel().Location = new System.Drawing.Point(11, 206);
			this.LanguageLabel().Margin = new System.Windows.Forms.Padding(2);
			this.LanguageLabel().Name = StringTable.LanguageLabelName();
			this.LanguageLabel().SetLeftOffset(0);
			this.LanguageLabel().SetWidthOffset(0);
			this.LanguageLabel().Size = new System.Drawing.Size(160, 22);
			this.LanguageLabel().TabIndex = 207;
			this.LanguageLabel().Text = StringTable.LanguageLabelText();
			this.LanguageLabel().SetHintText(StringTable.GetText4());
			// 
			//DateBox_EndDate
			// 
			this.EndDateBox().UseDateMask = false;
			this.EndDateBox().ControlEnabled = true;
			this.EndDateBox().BackColor = System.Drawing.SystemColors.Window;
			this.EndDateBox().EnabledBackColor = System.Drawing.SystemColors.Window;
			this.EndDateBox().DisabledBackColor = System.Drawing.Color.FromArgb(((int)(255)), ((int)(255)), ((int)(208)));
			this.EndDateBox().FillMode = DateTextBox.DatePreset.FirstDayOfWeek;
			this.EndDateBox().Font = new System.Drawing.Font(StringTable.CachedString241(), 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
			this.EndDateBox().ForeColor = System.Drawing.SystemColors.WindowText;
			this.EndDateBox().EnabledForeColor = System.Drawing.SystemColors.WindowText;
			this.EndDateBox().DisabledForeColor = System.Drawing.SystemColors.WindowText;
			this.EndDateBox().DateValue = new System.DateTime((long)0);
			this.EndDateBox().SelectOnEnter = false;
			//DateBox_EndDate.Location
			this.EndDateBox().Location = new System.Drawing.Point(175, 48);
			this.EndDateBox().Margin = new System.Windows.Forms.Padding(2);
			this.EndDateBox().MaxLength = 10;
			this.EndDateBox().Name = StringTable.EndDateBoxName();
			this.EndDateBox().CompactDate = StringTable.GetText4();
			this.EndDateBox().LeftInset = 0;
			this.EndDateBox().WidthInset = 0;
			this.EndDateBox().Size = new System.Drawing.Size(100, 22);
			this.EndDateBox().TabIndex = 200;
			this.EndDateBox().Text = StringTable.CachedString260();
			this.EndDateBox().PlaceholderText = StringTable.GetText4();
			this.EndDateBox().WordWrap = false;
			// 
			//Label_EndDate
			// 
			this.EndDateLabel().SetAppendTitleSuffix(true);
			this.EndDateLabel().Font = new System.Drawing.Font(StringTable.CachedString241(), 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
			//Label_EndDate.Location
			this.EndDateLabel().Location = new System.Drawing.Point(11, 51);
			this.EndDateLabel().Margin = new System.Windows.Forms.Padding(2);
			this.EndDateLabel().Name = StringTable.EndDateLabelName();
			this.EndDateLabel().SetLeftOffset(0);
			this.EndDateLabel().SetWidthOffset(0);
			this.EndDateLabel().Size = new System.Drawing.Size(157, 22);
			this.EndDateLabel().TabIndex = 199;
			this.EndDateLabel().Text = StringTable.EndDateLabelText();
			this.EndDateLabel().SetHintText(StringTable.GetText4());
			// 
			//DateBox_StartDate
			// 
			this.StartDateBox().UseDateMask = false;
			this.StartDateBox().ControlEnabled = true;
			this.StartDateBox().BackColor = System.Drawing.SystemColors.Window;
			this.StartDateBox().EnabledBackColor = System.Drawing.SystemColors.Window;
			this.StartDateBox().DisabledBackColor = System.Drawing.Color.FromArgb(((int)(255)), ((int)(255)), ((int)(208)));
			this.StartDateBox().FillMode = DateTextBox.DatePreset.Custom;
			this.StartDateBox().Font = new System.Drawing.Font(StringTable.CachedString241(), 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
			this.StartDateBox().ForeColor = System.Drawing.SystemColors.WindowText;
			this.StartDateBox().EnabledForeColor = System.Drawing.SystemColors.WindowText;
			this.StartDateBox().DisabledForeColor = System.Drawing.SystemColors.WindowText;
			this.StartDateBox().DateValue = new System.DateTime((long)0);
			this.StartDateBox().SelectOnEnter = false;
			//DateBox_StartDate.Location
			this.StartDateBox().Location = new System.Drawing.Point(175, 22);
			this.StartDateBox().Margin = new System.Windows.Forms.Padding(2);
			this.StartDateBox().MaxLength = 10;
			this.StartDateBox().Name = StringTable.StartDateBoxName();
			this.StartDateBox().CompactDate = StringTable.GetText4();
			this.StartDateBox().LeftInset = 0;
			this.StartDateBox().WidthInset = 0;
			this.StartDateBox().Size = new System.Drawing.Size(100, 22);
			this.StartDateBox().TabIndex = 198;
			this.StartDateBox().Text = StringTable.CachedString260();
			this.StartDateBox().PlaceholderText = StringTable.GetText4();
			this.StartDateBox().WordWrap = false;
			// 
			//Label_StartDate
			// 
			this.StartDateLabel().SetAppendTitleSuffix(true);
			this.StartDateLabel().Font = new System.Drawing.Font(StringTable.CachedString241(), 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
			//Label_StartDate.Location
			this.StartDateLabel().Location = new System.Drawing.Point(11, 25);
			this.StartDateLabel().Margin = new System.Windows.Forms.Padding(2);
			this.StartDateLabel().Name = StringTable.StartDateLabelName();
			this.StartDateLabel().SetLeftOffset(0);
			this.StartDateLabel().SetWidthOffset(0);
			this.StartDateLabel().Size = new System.Drawing.Size(157, 22);
			this.StartDateLabel().TabIndex = 197;
			this.StartDateLabel().Text = StringTable.StartDateLabelText();
			this.StartDateLabel().SetHintText(StringTable.GetText4());
			// 
			//ComboBox_Printer
			// 
			this.PrinterComboBox().SetEnabled(true);
			this.PrinterComboBox().BackColor = System.Drawing.SystemColors.Window;
			this.PrinterComboBox().SetNormalBackColor(System.Drawing.SystemColors.Window);
			this.PrinterComboBox().SetDisabledBackColor(System.Drawing.Color.FromArgb(((int)(255)), ((int)(255)), ((int)(208))));
			this.PrinterComboBox().DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
			this.PrinterComboBox().DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.PrinterComboBox().Font = new System.Drawing.Font(StringTable.CachedString241(), 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
			this.PrinterComboBox().ForeColor = System.Drawing.SystemColors.WindowText;
			this.PrinterComboBox().SetNormalForeColor(System.Drawing.SystemColors.WindowText);
			this.PrinterComboBox().SetDisabledForeColor(System.Drawing.SystemColors.WindowText);
			this.PrinterComboBox().FormattingEnabled = true;
			this.PrinterComboBox().SetOwnerDrawEnabled(false);
			//ComboBox_Printer.Location
			this.PrinterComboBox().Location = new System.Drawing.Point(175, 233);
			this.PrinterComboBox().Margin = new System.Windows.Forms.Padding(2);
			this.PrinterComboBox().Name = StringTable.PrinterComboBoxName();
			this.PrinterComboBox().SetLeftOffset(0);
			this.PrinterComboBox().SetWidthOffset(0);
			this.PrinterComboBox().Size = new System.Drawing.Size(288, 26);
			this.PrinterComboBox().Sorted = true;
			this.PrinterComboBox().TabIndex = 210;
			this.PrinterComboBox().SetStoredText(StringTable.GetText4());
			// 
			//Label_Printer
			// 
			this.PrinterLabel().SetAppendTitleSuffix(true);
			this.PrinterLabel().Font = new System.Drawing.Font(StringTable.CachedString241(), 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
			//Label_Printer.Location
			this.PrinterLabel().Location = new System.Drawing.Point(11, 236);
			this.PrinterLabel().Margin = new System.Windows.Forms.Padding(2);
			this.PrinterLabel().Name = StringTable.PrinterLabelName();
			this.PrinterLabel().SetLeftOffset(0);
			this.PrinterLabel().SetWidthOffset(0);
			this.PrinterLabel().Size = new System.Drawing.Size(160, 22);
			this.PrinterLabel().TabIndex = 209;
			this.PrinterLabel().Text = StringTable.PrinterLabelText();
			this.PrinterLabel().SetHintText(StringTable.GetText4());
			// 
			//Button_Test
			// 
			this.TestButton().Armed = true;
			this.TestButton().ScalingEnabled = true;
			this.TestButton().Font = new System.Drawing.Font(StringTable.CachedString241(), 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(136));
			//Button_Test.Location
			this.TestButton().Location = new System.Drawing.Point(353, 591);
			this.TestButton().Margin = new System.Windows.Forms.Padding(2, 28, 2, 2);
			this.TestButton().Name = StringTable.TestButtonName();
			this.TestButton().LeftOffset = 0;
			this.TestButton().WidthOffset = 0;
			this.TestButton().Size = new System.Drawing.Size(110, 24);
			this.TestButton().TabIndex = 217;
			this.TestButton().TabStop = false;
			this.TestButton().Text = StringTable.TestButtonText();
			this.TestButton().ToolTipText = StringTable.GetText4();
			this.TestButton().UseVisualStyleBackColor = true;
			// 
			//Button_Preview
			// 
			this.PreviewButton().Armed = true;
			this.PreviewButton().ScalingEnabled = true;
			this.PreviewButton().Font = new System.Drawing.Font(StringTable.CachedString241(), 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(136));
			//Button_Preview.Location
			this.PreviewButton().Location = new System.Drawing.Point(125, 591);
			this.PreviewButton().Margin = new System.Windows.Forms.Padding(2, 28, 2, 2);
			this.PreviewButton().Name = StringTable.PreviewButtonName();
			this.PreviewButton().LeftOffset = 0;
			this.PreviewButton().WidthOffset = 0;
			this.PreviewButton().Size = new System.Drawing.Size(110, 24);
			this.PreviewButton().TabIndex = 218;
			this.PreviewButton().TabStop = false;
			this.PreviewButton().Text = StringTable.PreviewButtonText();
			this.PreviewButton().ToolTipText = StringTable.GetText4();
			this.PreviewButton().UseVisualStyleBackColor = true;
			// 
			//NumericUpDown_DisclosureLevel
			// 
			this.DisclosureLevelBox().WriteEnabledState(true);
			this.DisclosureLevelBox().BackColor = System.Drawing.Color.FromArgb(((int)(255)), ((int)(255)), ((int)(255)));
			this.DisclosureLevelBox().WriteEnabledBackColor(System.Drawing.Color.FromArgb(((int)(255)), ((int)(255)), ((int)(255))));
			this.DisclosureLevelBox().WriteDisabledBackColor(System.Drawing.Color.FromArgb(((int)(255)), ((int)(255)), ((int)(208))));
			this.DisclosureLevelBox().Font = new System.Drawing.Font(StringTable.CachedString241(), 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
			this.DisclosureLevelBox().ForeColor = System.Drawing.SystemColors.WindowText;
			this.DisclosureLevelBox().WriteEnabledForeColor(System.Drawing.SystemColors.WindowText);
			this.DisclosureLevelBox().WriteDisabledForeColor(System.Drawing.SystemColors.WindowText);
			this.DisclosureLevelBox().WriteColorsCustomized(false);
			//NumericUpDown_DisclosureLevel.Location
			this.DisclosureLevelBox().Location = new System.Drawing.Point(175, 124);
			this.DisclosureLevelBox().Margin = new System.Windows.Forms.Padding(2);
			this.DisclosureLevelBox().Maximum = new decimal(new int[] {5, 0, 0, 0});
			this.DisclosureLevelBox().Minimum = new decimal(new int[] {1, 0, 0, 0});
			this.DisclosureLevelBox().Name = StringTable.DisclosureLevelBoxName();
			this.DisclosureLevelBox().ReadOnly = true;
			this.DisclosureLevelBox().WriteStoredOffsetX(0);
			this.DisclosureLevelBox().WriteStoredOffsetY(0);
			this.DisclosureLevelBox().Size = new System.Drawing.Size(60, 25);
			this.DisclosureLevelBox().TabIndex = 248;
			this.DisclosureLevelBox().TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.DisclosureLevelBox().WriteTag(StringTable.GetText4());
			this.DisclosureLevelBox().Value = new decimal(new int[] {1, 0, 0, 0});
			// 
			//Label_DisclosureLevel
			// 
			this.DisclosureLevelLabel().SetAppendTitleSuffix(true);
			this.DisclosureLevelLabel().Font = new System.Drawing.Font(StringTable.CachedString241(), 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
			//Label_DisclosureLevel.Location
			this.DisclosureLevelLabel().Location = new System.Drawing.Point(11, 127);
			this.DisclosureLevelLabel().Margin = new System.Windows.Forms.Padding(2);
			this.DisclosureLevelLabel().Name = StringTable.DisclosureLevelLabelName();
			this.DisclosureLevelLabel().SetLeftOffset(0);
			this.DisclosureLevelLabel().SetWidthOffset(0);
			this.DisclosureLevelLabel().Size = new System.Drawing.Size(157, 22);
			this.DisclosureLevelLabel().TabIndex = 247;
			this.DisclosureLevelLabel().Text = StringTable.DisclosureLevelLabelText();
			this.DisclosureLevelLabel().SetHintText(StringTable.GetText4());
			// 
			//ComboBox_ConfirmStatus
			// 
			this.ConfirmStatusComboBox().SetEnabled(true);
			this.ConfirmStatusComboBox().BackColor = System.Drawing.SystemColors.Window;
			this.ConfirmStatusComboBox().SetNormalBackColor(System.Drawing.SystemColors.Window);
			this.ConfirmStatusComboBox().SetDisabledBackColor(System.Drawing.Color.FromArgb(((int)(255)), ((int)(255)), ((int)(208))));
			this.ConfirmStatusComboBox().DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
			this.ConfirmStatusComboBox().DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ConfirmStatusComboBox().Font = new System.Drawing.Font(StringTable.CachedString241(), 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
			this.ConfirmStatusComboBox().ForeColor = System.Drawing.SystemColors.WindowText;
			this.ConfirmStatusComboBox().SetNormalForeColor(System.Drawing.SystemColors.WindowText);
			this.ConfirmStatusComboBox().SetDisabledForeColor(System.Drawing.SystemColors.WindowText);
			this.ConfirmStatusComboBox().FormattingEnabled = true;
			this.ConfirmStatusComboBox().SetOwnerDrawEnabled(false);
			//ComboBox_ConfirmStatus.Location
			this.ConfirmStatusComboBox().Location = new System.Drawing.Point(175, 163);
			this.ConfirmStatusComboBox().Margin = new System.Windows.Forms.Padding(2);
			this.ConfirmStatusComboBox().Name = StringTable.ConfirmStatusComboBoxName();
			this.ConfirmStatusComboBox().SetLeftOffset(0);
			this.ConfirmStatusComboBox().SetWidthOffset(0);
			this.ConfirmStatusComboBox().Size = new System.Drawing.Size(146, 26);
			this.ConfirmStatusComboBox().TabIndex = 250;
			this.ConfirmStatusComboBox().SetStoredText(StringTable.GetText4());
			// 
			//Label_ConfirmStatus
			// 
			this.ConfirmStatusLabel().SetAppendTitleSuffix(true);
			this.ConfirmStatusLabel().Font = new System.Drawing.Font(StringTable.CachedString241(), 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
			//Label_ConfirmStatus.Location
			this.ConfirmStatusLabel().Location = new System.Drawing.Point(11, 166);
			this.ConfirmStatusLabel().Margin = new System.Windows.Forms.Padding(2);
			this.ConfirmStatusLabel().Name = StringTable.ConfirmStatusLabelName();
			this.ConfirmStatusLabel().SetLeftOffset(0);
			this.ConfirmStatusLabel().SetWidthOffset(0);
			this.ConfirmStatusLabel().Size = new System.Drawing.Size(160, 22);
			this.ConfirmStatusLabel().TabIndex = 249;
			this.ConfirmStatusLabel().Text = StringTable.ConfirmStatusLabelText();
			this.ConfirmStatusLabel().SetHintText(StringTable.GetText4());
			// 
			//ComboBox_FromFiscalDate
			// 
			this.FromFiscalDateComboBox().SetEnabled(true);
			this.FromFiscalDateComboBox().BackColor = System.Drawing.SystemColors.Window;
			this.FromFiscalDateComboBox().SetNormalBackColor(System.Drawing.SystemColors.Window);
			this.FromFiscalDateComboBox().SetDisabledBackColor(System.Drawing.Color.FromArgb(((int)(255)), ((int)(255)), ((int)(208))));
			this.FromFiscalDateComboBox().DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
			this.FromFiscalDateComboBox().DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.FromFiscalDateComboBox().Font = new System.Drawing.Font(StringTable.CachedString241(), 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
			this.FromFiscalDateComboBox().ForeColor = System.Drawing.SystemColors.WindowText;
			this.FromFiscalDateComboBox().SetNormalForeColor(System.Drawing.SystemColors.WindowText);
			this.FromFiscalDateComboBox().SetDisabledForeColor(System.Drawing.SystemColors.WindowText);
			this.FromFiscalDateComboBox().FormattingEnabled = true;
			this.FromFiscalDateComboBox().SetOwnerDrawEnabled(false);
			//ComboBox_FromFiscalDate.Location
			this.FromFiscalDateComboBox().Location = new System.Drawing.Point(175, 84);
			this.FromFiscalDateComboBox().Margin = new System.Windows.Forms.Padding(2);
			this.FromFiscalDateComboBox().Name = StringTable.FromFiscalDateComboBoxName();
			this.FromFiscalDateComboBox().SetLeftOffset(0);
			this.FromFiscalDateComboBox().SetWidthOffset(0);
			this.FromFiscalDateComboBox().Size = new System.Drawing.Size(146, 26);
			this.FromFiscalDateComboBox().TabIndex = 252;
			this.FromFiscalDateComboBox().SetStoredText(StringTable.GetText4());
			// 
			//Label_FromFiscalDate
			// 
			this.FromFiscalDateLabel().SetAppendTitleSuffix(true);
			this.FromFiscalDateLabel().Font = new System.Drawing.Font(StringTable.CachedString241(), 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
			//Label_FromFiscalDate.Location
			this.FromFiscalDateLabel().Location = new System.Drawing.Point(11, 87);
			this.FromFiscalDateLabel().Margin = new System.Windows.Forms.Padding(2);
			this.FromFiscalDateLabel().Name = StringTable.FromFiscalDateLabelName();
			this.FromFiscalDateLabel().SetLeftOffset(0);
			this.FromFiscalDateLabel().SetWidthOffset(0);
			this.FromFiscalDateLabel().Size = new System.Drawing.Size(160, 22);
			this.FromFiscalDateLabel().TabIndex = 251;
			this.FromFiscalDateLabel().Text = StringTable.FromFiscalDateLabelText();
			this.FromFiscalDateLabel().SetHintText(StringTable.GetText4());
			// 
			//Panel_BranchList
			// 
			this.BranchListPanel().WriteEnabledState(true);
			this.BranchListPanel().AutoScroll = true;
			this.BranchListPanel().BackColor = System.Drawing.SystemColors.Window;
			this.BranchListPanel().WriteEnabledBackColor(System.Drawing.SystemColors.Window);
			this.BranchListPanel().WriteDisabledBackColor(System.Drawing.Color.FromArgb(((int)(255)), ((int)(255)), ((int)(208))));
			this.BranchListPanel().BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.BranchListPanel().Font = new System.Drawing.Font(StringTable.CachedString241(), 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
			//Panel_BranchList.Location
			this.BranchListPanel().Location = new System.Drawing.Point(675, 51);
			this.BranchListPanel().Margin = new System.Windows.Forms.Padding(2);
			this.BranchListPanel().Name = StringTable.BranchListPanelName();
			this.BranchListPanel().WriteStoredMarginY(100);
			this.BranchListPanel().WriteStoredMarginZ(100);
			this.BranchListPanel().Size = new System.Drawing.Size(535, 535);
			this.BranchListPanel().TabIndex = 267;
			this.BranchListPanel().Visible = false;
			// 
			//Label_BranchList
			// 
			this.BranchListLabel().SetAppendTitleSuffix(true);
			this.BranchListLabel().Font = new System.Drawing.Font(StringTable.CachedString241(), 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
			//Label_BranchList.Location
			this.BranchListLabel().Location = new System.Drawing.Point(675, 25);
			this.BranchListLabel().Margin = new System.Windows.Forms.Padding(2);
			this.BranchListLabel().Name = StringTable.BranchListLabelName();
			this.BranchListLabel().SetLeftOffset(100);
			this.BranchListLabel().SetWidthOffset(0);
			this.BranchListLabel().Size = new System.Drawing.Size(220, 22);
			this.BranchListLabel().TabIndex = 268;
			this.BranchListLabel().Text = StringTable.BranchListLabelText();
			this.BranchListLabel().SetHintText(StringTable.GetText4());
			this.BranchListLabel().Visible = false;
			// 
			//ReportDialog
			// 
			this.Controls.Add(this.BranchListPanel());
			this.Controls.Add(this.BranchListLabel());
			this.Controls.Add(this.FromFiscalDateComboBox());
			this.Controls.Add(this.FromFiscalDateLabel());
			this.Controls.Add(this.ConfirmStatusComboBox());
			this.Controls.Add(this.ConfirmStatusLabel());
			this.Controls.Add(this.DisclosureLevelBox());
			this.Controls.Add(this.DisclosureLevelLabel());
			this.Controls.Add(this.PreviewButton());
			this.Controls.Add(this.TestButton());
			this.Controls.Add(this.PrinterComboBox());
			this.Controls.Add(this.PrinterLabel());
			this.Controls.Add(this.LanguageComboBox());
			this.Controls.Add(this.LanguageLabel());
			this.Controls.Add(this.EndDateBox());
			this.Controls.Add(this.EndDateLabel());
			this.Controls.Add(this.StartDateBox());
			this.Controls.Add(this.StartDateLabel());
			this.Controls.Add(this.ResetButton());
			this.Controls.Add(this.PrintButton());
			this.Name = StringTable.ReportDialogName();
			this.Padding = new System.Windows.Forms.Padding(9);
			this.WriteStoredOffsetY(200);
			this.Size = new System.Drawing.Size(1232, 626);
			((System.ComponentModel.ISupportInitialize)this.DisclosureLevelBox()).EndInit();
			this.ResumeLayout(false);

		}
		private ScalingButton resetButton;

		internal virtual ScalingButton ResetButton()
		{
			 return resetButton;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		internal virtual void SetResetButton(ScalingButton value)
		{
			System.EventHandler handler = new System.EventHandler(ResetButton_Click);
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
		private ScalingButton printButton;

		internal virtual ScalingButton PrintButton()
		{
			 return printButton;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		internal virtual void SetPrintButton(ScalingButton value)
		{
			System.EventHandler handler = new System.EventHandler(PrintButton_Click);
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
		private StyledComboBox languageComboBox;

		internal virtual StyledComboBox LanguageComboBox()
		{
			 return languageComboBox;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		internal virtual void SetLanguageComboBox(StyledComboBox value)
		{

			languageComboBox = value;
		}
		private ScaledLabel languageLabel;

		internal virtual ScaledLabel LanguageLabel()
		{
			 return languageLabel;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		internal virtual void SetLanguageLabel(ScaledLabel value)
		{

			languageLabel = value;
		}
		private DateTextBox endDateBox;

		internal virtual DateTextBox EndDateBox()
		{
			 return endDateBox;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		internal virtual void SetEndDateBox(DateTextBox value)
		{
			System.ComponentModel.CancelEventHandler handler = new System.ComponentModel.CancelEventHandler(EndDateBox_Validating);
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
		private ScaledLabel endDateLabel;

		internal virtual ScaledLabel EndDateLabel()
		{
			 return endDateLabel;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		internal virtual void SetEndDateLabel(ScaledLabel value)
		{

			endDateLabel = value;
		}
		private DateTextBox startDateBox;

		internal virtual DateTextBox StartDateBox()
		{
			 return startDateBox;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		internal virtual void SetStartDateBox(DateTextBox value)
		{
			System.EventHandler handler = new System.EventHandler(StartDateBox_Validated);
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
		private ScaledLabel startDateLabel;

		internal virtual ScaledLabel StartDateLabel()
		{
			 return startDateLabel;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		internal virtual void SetStartDateLabel(ScaledLabel value)
		{

			startDateLabel = value;
		}
		private StyledComboBox printerComboBox;

		internal virtual StyledComboBox PrinterComboBox()
		{
			 return printerComboBox;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		internal virtual void SetPrinterComboBox(StyledComboBox value)
		{

			printerComboBox = value;
		}
		private ScaledLabel printerLabel;

		internal virtual ScaledLabel PrinterLabel()
		{
			 return printerLabel;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		internal virtual void SetPrinterLabel(ScaledLabel value)
		{

			printerLabel = value;
		}
		private ScalingButton testButton;

		internal virtual ScalingButton TestButton()
		{
			 return testButton;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		internal virtual void SetTestButton(ScalingButton value)
		{
			System.EventHandler handler = new System.EventHandler(TestButton_Click);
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
		private ScalingButton previewButton;

		internal virtual ScalingButton PreviewButton()
		{
			 return previewButton;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		internal virtual void SetPreviewButton(ScalingButton value)
		{
			System.EventHandler handler = new System.EventHandler(PreviewButton_Click);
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
		private ThemedNumericUpDown disclosureLevelBox;

		internal virtual ThemedNumericUpDown DisclosureLevelBox()
		{
			 return disclosureLevelBox;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		internal virtual void SetDisclosureLevelBox(ThemedNumericUpDown value)
		{

			disclosureLevelBox = value;
		}
		private ScaledLabel disclosureLevelLabel;

		internal virtual ScaledLabel DisclosureLevelLabel()
		{
			 return disclosureLevelLabel;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		internal virtual void SetDisclosureLevelLabel(ScaledLabel value)
		{

			disclosureLevelLabel = value;
		}
		private StyledComboBox confirmStatusComboBox;

		internal virtual StyledComboBox ConfirmStatusComboBox()
		{
			 return confirmStatusComboBox;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		internal virtual void SetConfirmStatusComboBox(StyledComboBox value)
		{

			confirmStatusComboBox = value;
		}
		private ScaledLabel confirmStatusLabel;

		internal virtual ScaledLabel ConfirmStatusLabel()
		{
			 return confirmStatusLabel;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		internal virtual void SetConfirmStatusLabel(ScaledLabel value)
		{

			confirmStatusLabel = value;
		}
		private StyledComboBox fromFiscalDateComboBox;

		internal virtual StyledComboBox FromFiscalDateComboBox()
		{
			 return fromFiscalDateComboBox;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		internal virtual void SetFromFiscalDateComboBox(StyledComboBox value)
		{

			fromFiscalDateComboBox = value;
		}
		private ScaledLabel fromFiscalDateLabel;

		internal virtual ScaledLabel FromFiscalDateLabel()
		{
			 return fromFiscalDateLabel;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		internal virtual void SetFromFiscalDateLabel(ScaledLabel value)
		{

			fromFiscalDateLabel = value;
		}
		private BranchCheckListForm branchListPanel;

		internal virtual BranchCheckListForm BranchListPanel()
		{
			 return branchListPanel;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		internal virtual void SetBranchListPanel(BranchCheckListForm value)
		{

			branchListPanel = value;
		}
		private ScaledLabel branchListLabel;

		internal virtual ScaledLabel BranchListLabel()
		{
			 return branchListLabel;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		internal virtual void SetBranchListLabel(ScaledLabel value)
		{

			branchListLabel = value;
		}

		private CustomTabPage tabPage;
		private Reports2.ProgressDialog progressDialog;
		private LedgerBuilder ledgerBuilder;
		private RowCursor reportRows;
		private string fiscalDateText;
		private void PreviewButton_Click(object sender, System.EventArgs e)
		{
			RunReport(Reports2.ProgressDialog.TaskKind.None);
		}
		private void PrintButton_Click(object sender, System.EventArgs e)
		{
			RunReport(Reports2.ProgressDialog.TaskKind.Idle);
		}
		private void RunReport(Reports2.ProgressDialog.TaskKind kind)
		{
			ReportOptions options = CollectOptions();
			if (BranchListPanel().CountChecked() == 0)
			{
				//您尚未選取任何公司 
				string title = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.NoBranchSelectedSection(), StringTable.MessageTitleKey(), AppConfig.LastFileName);
				string message = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.NoBranchSelectedSection(), StringTable.NoBranchSelectedKey(), AppConfig.LastFileName);

				MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
			}
			else
			{
				options.SetAction(kind);

				Reports2.ProgressDialog dialog = new Reports2.ProgressDialog(tabPage.Title, kind, options);
				dialog.SetPredicate(new Reports2.ProgressDialog.WorkerPredicate(ExportToExcel));

				if (kind == Reports2.ProgressDialog.TaskKind.Idle)
				{
					dialog.SetPrinterName(PrinterComboBox().Text);
				}
				dialog.ShowDialog();

				ResetInputs();
			}
		}
		private void ResetButton_Click(object sender, System.EventArgs e)
		{
			BranchListPanel().UncheckAll();
			ResetInputs();
		}
		private void TestButton_Click(object sender, System.EventArgs e)
		{
			ReportOptions options = CollectOptions();

			if (BranchListPanel().CountChecked() == 0)
			{
				//您尚未選取任何公司 
				string title = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.NoBranchSelectedSection(), StringTable.MessageTitleKey(), AppConfig.LastFileName);
				string message = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.NoBranchSelectedSection(), StringTable.NoBranchSelectedKey(), AppConfig.LastFileName);

				MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
			}
			else
			{
				options.SetAction(Reports2.ProgressDialog.TaskKind.None);
				ExportToExcel(options);

				ResetInputs();
			}
		}
		private void EndDateBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(EndDateBox().IsoDate, StartDateBox().IsoDate, false) < 0)
			{
				//選取範圍錯誤
				string title = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.InvalidRangeSection(), StringTable.MessageTitleKey(), AppConfig.LastFileName);
				string message = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.InvalidRangeSection(), StringTable.InvalidRangeKey(), AppConfig.LastFileName);
				MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
				e.Cancel = true;
			}
		}
		private void StartDateBox_Validated(object sender, System.EventArgs e)
		{
			if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(StartDateBox().IsoDate, EndDateBox().IsoDate, false) > 0)
			{
				EndDateBox().CompactDate = StartDateBox().IsoDate;
			}

		}
		private void ReportDialog_Load(object sender, System.EventArgs e)
		{
			SchemaNode periodQuery = new SchemaNode();
			SchemaNode branchQuery = new SchemaNode();
			SchemaNode[] queries = new SchemaNode[2];
			RowCursor branchRows = null;

			if (! AppHelpers.SaveRecordWithDialog(AppConfig.AuthToken, StartupChecks.SessionToken, StringTable.ReportSheetName(), StringTable.ReportAccessKey(), tabPage.Title, true, true))
			{
				base.ResetMenus();
				MyServices.AppShell.MainForm.CompanyDesktop.RemovePage(MyServices.AppShell.MainForm.CompanyDesktop.GetTabControl().SelectedTab);
			}
			else
			{
				EnableActions();

				if (! DataStore.DebuggerAttached)
				{
					TestButton().Visible = false;
				}

				fiscalDateText = AppHelpers.GetFormattedDate(DateHelper.FormatCompactDate(Microsoft.VisualBasic.DateAndTime.Now));

				StartDateBox().PresetText = DateHelper.FormatCompactDate(DateHelper.ParseDate(fiscalDateText).AddDays(1.0d));

				periodQuery.Reset();

				periodQuery.Title = StartupChecks.DataSource;
				periodQuery.Description = StartupChecks.SessionToken;
				periodQuery.Note = StringTable.FiscalPeriodTable();
				periodQuery.Name = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.FiscalPeriodTable(), StringTable.FiscalDateColumn());
				periodQuery.Mapping = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.FiscalPeriodTable(), StringTable.FiscalDateColumn()) + StringTable.CachedString217() + StartupChecks.ActiveStore.DescendingKeyword();
				periodQuery.Destination = StringTable.FiscalPeriodQueryName();

				branchQuery.Reset();

				branchQuery.Title = StartupChecks.DataSource;
				branchQuery.Description = StartupChecks.SessionToken;
				branchQuery.Note = StringTable.CachedString226();
				branchQuery.Name = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString226(), StringTable.CachedString227()) + StringTable.GetText37() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString226(), StringTable.BranchNameColumn()) + StringTable.GetText37() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString226(), StringTable.BranchShortNameColumn()) + StringTable.GetText37() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString226(), StringTable.BranchSortColumn());
				branchQuery.Mapping = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString226(), StringTable.BranchSortColumn());
				branchQuery.Destination = StringTable.BranchQueryName();

				queries[0] = periodQuery;
				queries[1] = branchQuery;

				System.Data.DataTable[] tables = StartupChecks.ActiveStore.QueryTables(StartupChecks.DataSource, queries);

				RowCursor periodRows = new RowCursor(tables[0]);
				branchRows = new RowCursor(tables[1]);
				branchRows.AddIndex(StringTable.BranchSortColumn(), StringTable.GetText4());

				FromFiscalDateComboBox().Items.Clear();
				FromFiscalDateComboBox().Items.Add(Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.OptionsSection(), StringTable.DefaultOptionKey(), AppConfig.LastFileName));

				if (periodRows.Count() > 0)
				{
					FromFiscalDateComboBox().Items.Add(StringTable.CachedString249());
				}
				periodRows.MoveFirst();
				while (!periodRows.IsEof())
				{
					FromFiscalDateComboBox().Items.Add(DateHelper.FormatDateDefault(periodRows.GetString(StringTable.FiscalDateColumn())));
					periodRows.MoveNext();
				}

				AppHelpers.PopulateSortOptions(ConfirmStatusComboBox());
				AppHelpers.FillChoices(LanguageComboBox());

				AppHelpers.LoadPrinterList(PrinterComboBox());
				BranchListPanel().AddCheckBox(Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.OptionsSection(), StringTable.AllBranchesKey(), AppConfig.LastFileName), StringTable.GetText4(), Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.OptionsSection(), StringTable.AllBranchesKey(), AppConfig.LastFileName));
				branchRows.MoveFirst();
				while (!branchRows.IsEof())
				{
					BranchListPanel().AddCheckBox(StringTable.LoadString485() + branchRows.GetString(StringTable.BranchSortColumn()) + StringTable.BranchLabelSeparator() + branchRows.GetString(StringTable.BranchNameColumn()).Trim(), branchRows.GetString(StringTable.CachedString227()), branchRows.GetString(StringTable.BranchSortColumn()));
					branchRows.MoveNext();
				}

				ResetInputs();
			}
		}

		public override void OnSettingsApplied(CustomTabPage.TabPageFlag flag)
		{
			switch (flag)
			{
				case  CustomTabPage.TabPageFlag.Slot2:

					ResetButton().TryClick();

					break;

				case  CustomTabPage.TabPageFlag.Slot3:

					PreviewButton().TryClick();

					break;

				case  CustomTabPage.TabPageFlag.Slot4:

					PrintButton().TryClick();

					break;
			}
		}

		public class ReportOptions
		{
			public ReportOptions()
			{
				this.startDate = StringTable.GetText4();
				this.endDate = StringTable.GetText4();

				this.fiscalDate = StringTable.GetText4();

				this.copies = 1;

				this.confirmStatus = StringTable.CachedString238();
				this.language = StringTable.CachedString320();

				this.printer = StringTable.GetText4();
				this.branchNames = new string[250];
				this.branchCodes = new string[250];

				this.branchCount = 0;
			}

			public string StartDate()
			{
				 return startDate;
			}
			public void SetStartDate(string value)
			{

				startDate = value;
			}
			private string startDate;
			public string EndDate()
			{
				 return endDate;
			}
			public void SetEndDate(string value)
			{

				endDate = value;
			}
			private string endDate;
			public string FiscalDate()
			{
				 return fiscalDate;
			}
			public void SetFiscalDate(string value)
			{

				fiscalDate = value;
			}
			private string fiscalDate;
			public decimal Copies()
			{
				 return copies;
			}
			public void SetCopies(decimal value)
			{

				copies = value;
			}
			private decimal copies;
			public string ConfirmStatus()
			{
				 return confirmStatus;
			}
			public void SetConfirmStatus(string value)
			{

				confirmStatus = value;
			}
			private string confirmStatus;
			public string Language()
			{
				 return language;
			}
			public void SetLanguage(string value)
			{

				language = value;
			}
			private string language;
			public string Printer()
			{
				 return printer;
			}
			public void SetPrinter(string value)
			{

				printer = value;
			}
			private string printer;
			public Reports2.ProgressDialog.TaskKind Action()
			{
				 return action;
			}
			public void SetAction(Reports2.ProgressDialog.TaskKind value)
			{

				action = value;
			}
			private Reports2.ProgressDialog.TaskKind action;
			public string[] BranchNames()
			{
				 return branchNames;
			}
			public string GetBranchName(int index)
			{

				string name = branchNames[index];
				return name;
			}
			public void SetBranchName(int index, string value)
			{

				branchNames[index] = value;
			}
			private string[] branchNames;
			public string[] BranchCodes()
			{
				 return branchCodes;
			}
			public string GetBranchCode(int index)
			{

				string code = branchCodes[index];
				return code;
			}
			public void SetBranchCode(int index, string value)
			{

				branchCodes[index] = value;
			}
			private string[] branchCodes;
			public int BranchCount()
			{
				 return branchCount;
			}
			public void SetBranchCount(int value)
			{

				branchCount = value;
			}
			private int branchCount;
		}

		private void EnableActions()
		{
			tabPage.SetFlag(CustomTabPage.TabPageFlag.Slot2, true);
			tabPage.SetFlag(CustomTabPage.TabPageFlag.Slot3, true);
			tabPage.SetFlag(CustomTabPage.TabPageFlag.Slot4, true);
		}

		public void BuildReportData(object state, Reports2.ProgressDialog dialog, System.ComponentModel.BackgroundWorker worker)
		{
			ReportOptions options = (ReportOptions) state;

			string uniqueName = StartupChecks.ActiveStore.MakeUniqueName();

			ColumnDef branchJoin = new ColumnDef();
			ColumnDef accountJoin = new ColumnDef();
			SchemaNode query = new SchemaNode();

			string fields = null;
			int childIndex = 0;

			ledgerBuilder = new LedgerBuilder();

			ledgerBuilder.CurrentAccount = options.FiscalDate();
			ledgerBuilder.RangeEnd = options.StartDate();
			ledgerBuilder.RangeStart = options.EndDate();
			ledgerBuilder.Footer = BranchListPanel();
			ledgerBuilder.ReportType = options.ConfirmStatus();

			ledgerBuilder.HasPriorPeriod = false;
			ledgerBuilder.IncludeClosing = false;
			ledgerBuilder.IncludeRange = false;
			ledgerBuilder.ProcessSubLedger = true;

			ledgerBuilder.Generate();

			branchJoin.Reset();
			branchJoin.Name = StartupChecks.DataSource;
			branchJoin.Type = StartupChecks.SessionToken;
			branchJoin.Length = StringTable.CachedString866();
			branchJoin.Decimals = StringTable.CachedString999();
			branchJoin.Format = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString999(), StringTable.CachedString849()) + StringTable.CachedString1000() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString849());
			accountJoin.Reset();
			accountJoin.Name = StartupChecks.DataSource;
			accountJoin.Type = StartupChecks.SessionToken;
			accountJoin.Length = StringTable.CachedString866();
			accountJoin.Decimals = StringTable.AccountTable();
			if (options.Copies() == 1)
			{
				accountJoin.Format = StartupChecks.ActiveStore.TableColumn(StringTable.AccountTable(), StringTable.CachedString849()) + StringTable.CachedString1000() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString999(), StringTable.Level1Column());
			}
			else if (options.Copies() == 2)
			{
				accountJoin.Format = StartupChecks.ActiveStore.TableColumn(StringTable.AccountTable(), StringTable.CachedString849()) + StringTable.CachedString1000() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString999(), StringTable.Level2Column());
			}
			else if (options.Copies() == 3)
			{
				accountJoin.Format = StartupChecks.ActiveStore.TableColumn(StringTable.AccountTable(), StringTable.CachedString849()) + StringTable.CachedString1000() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString999(), StringTable.Level3Column());
			}
			else if (options.Copies() == 4)
			{
				accountJoin.Format = StartupChecks.ActiveStore.TableColumn(StringTable.AccountTable(), StringTable.CachedString849()) + StringTable.CachedString1000() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString999(), StringTable.Level4Column());
			}
			else if (options.Copies() == 5)
			{
				accountJoin.Format = StartupChecks.ActiveStore.TableColumn(StringTable.AccountTable(), StringTable.CachedString849()) + StringTable.CachedString1000() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString999(), StringTable.Level5Column());
			}

			query.Reset();
			query.Title = StartupChecks.DataSource;
			query.Description = StartupChecks.SessionToken;
			query.Note = StringTable.CachedString864();
			query.Label = StringTable.CachedString846();

			fields = StringTable.GetText4();
			if (options.Copies() == 1)
			{
				fields = StartupChecks.ActiveStore.TableColumn(StringTable.AccountTable(), StringTable.Level1Column(), StringTable.CachedString849());
			}
			else if (options.Copies() == 2)
			{
				fields = StartupChecks.ActiveStore.TableColumn(StringTable.AccountTable(), StringTable.Level2Column(), StringTable.CachedString849());
			}
			else if (options.Copies() == 3)
			{
				fields = StartupChecks.ActiveStore.TableColumn(StringTable.AccountTable(), StringTable.Level3Column(), StringTable.CachedString849());
			}
			else if (options.Copies() == 4)
			{
				fields = StartupChecks.ActiveStore.TableColumn(StringTable.AccountTable(), StringTable.Level4Column(), StringTable.CachedString849());
			}
			else if (options.Copies() == 5)
			{
				fields = StartupChecks.ActiveStore.TableColumn(StringTable.AccountTable(), StringTable.Level5Column(), StringTable.CachedString849());
			}
			fields = fields + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.AccountTable(), StringTable.AccountNameColumn());
			fields = fields + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.AccountTable(), StringTable.AccountAltNameColumn());
			fields = fields + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.AccountTable(), StringTable.AccountGroupColumn());

			string condition = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString856()) + StringTable.CachedString228() + StartupChecks.ActiveStore.EscapeValue(options.StartDate()) + StringTable.CachedString216();
			string amountField = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString854());
			string fallback = StringTable.CachedString272();
			string subQuery = StartupChecks.ActiveStore.IfExpression(condition, amountField, fallback);
			fields = fields + StringTable.GetText37() + StartupChecks.ActiveStore.SumOf(subQuery, StringTable.OpeningBalanceColumn());

			int lastBranch = checked(options.BranchCount() - 1);
			int index;
			int suffixNumber;
			for (index = 0; index <= lastBranch; index = checked(index + 1))
			{
				condition = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString227()) + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(options.GetBranchCode(index)) + StringTable.CachedString216();
				condition = condition + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
				condition = condition + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString856()) + StringTable.CachedString857() + StartupChecks.ActiveStore.EscapeValue(options.StartDate()) + StringTable.CachedString216();
				amountField = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString854());
				fallback = StringTable.CachedString272();
				subQuery = StartupChecks.ActiveStore.IfExpression(condition, amountField, fallback);
				suffixNumber = checked(1000 + index);
				fields = fields + StringTable.GetText37() + StartupChecks.ActiveStore.SumOf(subQuery, StringTable.PeriodColumnPrefix() + suffixNumber.ToString().Substring(1));
			}

			query.Name = fields;
			query.SetColumnAt(0, branchJoin);
			query.SetColumnAt(1, accountJoin);

			string whereClause = ledgerBuilder.BuildFileLink(StringTable.CachedString846());

			whereClause = whereClause + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
			whereClause = whereClause + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString856()) + StringTable.CachedString859() + StartupChecks.ActiveStore.EscapeValue(options.EndDate()) + StringTable.CachedString216();
			whereClause = whereClause + BranchListPanel().BuildQuery(StringTable.CachedString846(), true);

			if (DataProviders.OrderedRecordFetcherProvider() != null)
			{
				whereClause = whereClause + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();

				decimal level = options.Copies();
				if (level == 1)
				{
					whereClause = whereClause + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.AccountTable(), StringTable.Level1Column()) + StringTable.ExclusionOperator() + StartupChecks.ActiveStore.EscapeValue(StringTable.FetcherExcludedCode()) + StringTable.CachedString216();
				}
				else if (level == 2)
				{
					whereClause = whereClause + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.AccountTable(), StringTable.Level2Column()) + StringTable.ExclusionOperator() + StartupChecks.ActiveStore.EscapeValue(StringTable.FetcherExcludedCode()) + StringTable.CachedString216();
				}
				else if (level == 3)
				{
					whereClause = whereClause + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.AccountTable(), StringTable.Level3Column()) + StringTable.ExclusionOperator() + StartupChecks.ActiveStore.EscapeValue(StringTable.FetcherExcludedCode()) + StringTable.CachedString216();
				}
				else if (level == 4)
				{
					whereClause = whereClause + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.AccountTable(), StringTable.Level4Column()) + StringTable.ExclusionOperator() + StartupChecks.ActiveStore.EscapeValue(StringTable.FetcherExcludedCode()) + StringTable.CachedString216();
				}
				else if (level == 5)
				{
					whereClause = whereClause + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.AccountTable(), StringTable.Level5Column()) + StringTable.ExclusionOperator() + StartupChecks.ActiveStore.EscapeValue(StringTable.FetcherExcludedCode()) + StringTable.CachedString216();
				}

				SchemaNode[] providerNodes = DataProviders.OrderedRecordFetcherProvider().Invoke(options.StartDate(), options.EndDate(), options.ConfirmStatus(), options.BranchCodes(), options.BranchCount());

				int lastNode = checked(providerNodes.Length - 1);
				for (index = 0; index <= lastNode; index = checked(index + 1))
				{
					query.SetChildAt(childIndex, providerNodes[index]);
					query.SetFlagAt(childIndex, false);
					childIndex = checked(childIndex + 1);
				}
			}

			if (DataProviders.AllRecordsOrderedQueryProvider() != null)
			{
				whereClause = whereClause + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();

				decimal level = options.Copies();
				if (level == 1)
				{
					whereClause = whereClause + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.AccountTable(), StringTable.Level1Column()) + StringTable.ExclusionOperator() + StartupChecks.ActiveStore.EscapeValue(StringTable.QueryExcludedCode()) + StringTable.CachedString216();
				}
				else if (level == 2)
				{
					whereClause = whereClause + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.AccountTable(), StringTable.Level2Column()) + StringTable.ExclusionOperator() + StartupChecks.ActiveStore.EscapeValue(StringTable.QueryExcludedCode()) + StringTable.CachedString216();
				}
				else if (level == 3)
				{
					whereClause = whereClause + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.AccountTable(), StringTable.Level3Column()) + StringTable.ExclusionOperator() + StartupChecks.ActiveStore.EscapeValue(StringTable.QueryExcludedCode()) + StringTable.CachedString216();
				}
				else if (level == 4)
				{
					whereClause = whereClause + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.AccountTable(), StringTable.Level4Column()) + StringTable.ExclusionOperator() + StartupChecks.ActiveStore.EscapeValue(StringTable.QueryExcludedCode()) + StringTable.CachedString216();
				}
				else if (level == 5)
				{
					whereClause = whereClause + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.AccountTable(), StringTable.Level5Column()) + StringTable.ExclusionOperator() + StartupChecks.ActiveStore.EscapeValue(StringTable.QueryExcludedCode()) + StringTable.CachedString216();
				}

				SchemaNode[] providerNodes = DataProviders.AllRecordsOrderedQueryProvider().Invoke(options.StartDate(), options.EndDate(), options.ConfirmStatus(), options.BranchCodes(), options.BranchCount());

				int lastNode = checked(providerNodes.Length - 1);
				for (index = 0; index <= lastNode; index = checked(index + 1))
				{
					query.SetChildAt(childIndex, providerNodes[index]);
					query.SetFlagAt(childIndex, false);
					childIndex = checked(childIndex + 1);
				}
			}

			if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(options.ConfirmStatus(), StringTable.CachedString306(), false) == 0)
			{
				whereClause = whereClause + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
				whereClause = whereClause + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.ConfirmedFilter());
			}
			else if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(options.ConfirmStatus(), StringTable.CachedString310(), false) == 0)
			{
				whereClause = whereClause + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
				whereClause = whereClause + StringTable.CachedString217() + StartupChecks.ActiveStore.NotKeyword();
				whereClause = whereClause + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.ConfirmedFilter());
			}

			query.Alias = whereClause;
			query.Source = StartupChecks.ActiveStore.QuoteIdentifier(StringTable.CachedString849());

			string havingClause = StartupChecks.ActiveStore.QuoteIdentifier(StringTable.OpeningBalanceColumn()) + StringTable.HavingSuffix();
			int lastHavingBranch = checked(options.BranchCount() - 1);
			for (index = 0; index <= lastHavingBranch; index = checked(index + 1))
			{
				havingClause = havingClause + StringTable.CachedString217() + StartupChecks.ActiveStore.OrKeyword();
				suffixNumber = checked(1000 + index);
				havingClause = havingClause + StringTable.CachedString217() + StartupChecks.ActiveStore.QuoteIdentifier(StringTable.PeriodColumnPrefix() + suffixNumber.ToString().Substring(1)) + StringTable.HavingSuffix();
			}

			query.Target = havingClause;
			query.Destination = StringTable.LedgerQueryName();

			reportRows = new RowCursor(StartupChecks.ActiveStore.QueryTable(query));

			reportRows.AddIndex(StringTable.AccountGroupColumn(), StringTable.GroupIndexName());
			reportRows.AddIndex(StringTable.CachedString849(), StringTable.AccountIndexName());
			reportRows.AddIndex(StringTable.GroupAccountColumns(), StringTable.GroupAccountIndexName());
		}
		public bool ExportToExcel(object state, Reports2.ProgressDialog dialog = null, System.ComponentModel.BackgroundWorker worker = null)
		{
			bool result;
			ReportOptions options = (ReportOptions) state;
			string fileName = null;

			int position, index, suffixNumber;
			bool hasGroupHeader;
			bool allZero;

			BuildReportData(state, dialog, worker);

			if (worker != null)
			{
				if (worker.CancellationPending)
				{
					ledgerBuilder.SaveReport();
					return false;
				}
				worker.ReportProgress(40);
			}

			if (reportRows.Count() == 0)
			{
				ledgerBuilder.SaveReport();
				result = false;
			}
			else
			{
				Reports2.ProgressDialog.ExcelSession session = new Reports2.ProgressDialog.ExcelSession();
				Microsoft.Office.Interop.Excel.Application excel = session.ExcelApp;

				if (worker == null)
				{
					excel.Visible = true;
				}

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

				string templateLanguage = options.Language();
				if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(templateLanguage, StringTable.CachedString320(), false) == 0)
				{
					fileName = Utilities.SaveBytesToFile(AppResources.GetBytes18(), StringTable.LoadString607(), null);
				}
				else if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(templateLanguage, StringTable.CachedString290(), false) == 0)
				{
					fileName = Utilities.SaveBytesToFile(AppResources.GetBytes19(), StringTable.LoadString607(), null);
				}
				else
				{
					fileName = Utilities.SaveBytesToFile(AppResources.GetBytes18(), StringTable.LoadString607(), null);
				}

				Microsoft.Office.Interop.Excel.Workbook workbook = excel.Workbooks.Open(fileName, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);

				((Microsoft.Office.Interop.Excel._Workbook)(workbook)).Activate();

				Microsoft.Office.Interop.Excel.Worksheet sheet = (Microsoft.Office.Interop.Excel.Worksheet) workbook.Sheets[StringTable.ReportSheetName()];

				((Microsoft.Office.Interop.Excel._Worksheet)(sheet)).Activate();

				string headerLanguage = options.Language();
				if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(headerLanguage, StringTable.CachedString320(), false) == 0)
				{
					sheet.Range[StringTable.CachedString877(), Type.Missing].Formula = AppConfig.StatusMessage;
				}
				else if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(headerLanguage, StringTable.CachedString290(), false) == 0)
				{
					sheet.Range[StringTable.CachedString877(), Type.Missing].Formula = AppConfig.DetailMessage;
				}

				sheet.Range[StringTable.TitleCell(), Type.Missing].Formula = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.ReportTextSection(), StringTable.ReportTitleKey(), options.Language()) + StringTable.LoadString443() + BranchListPanel().GetSelectionText() + StringTable.LoadString444();
				string text = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.ReportTextSection(), StringTable.PrintDateKey(), options.Language());
				text = text.Replace(StringTable.PrintDatePlaceholder(), DateHelper.FormatDate(Microsoft.VisualBasic.DateAndTime.Today, StringTable.CachedString254(), false));
				sheet.Range[StringTable.PrintDateCell(), Type.Missing].Formula = text;

				text = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.ReportTextSection(), StringTable.OpeningDateKey(), options.Language());
				text = text.Replace(StringTable.OpeningDatePlaceholder(), DateHelper.FormatDate(DateHelper.ParseDate(options.StartDate()).AddDays(-1.0d), true));
				sheet.Range[StringTable.OpeningDateCell(), Type.Missing].Formula = text;

				int lastBranch = checked(options.BranchCount() - 1);

				for (index = 0; index <= lastBranch; index = checked(index + 1))
				{
					sheet.Range[RangeHelper.CellReference(4, checked(index + 4)), Type.Missing].Formula = options.GetBranchName(index);
				}

				text = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.ReportTextSection(), StringTable.ClosingDateKey(), options.Language());
				text = text.Replace(StringTable.ClosingDatePlaceholder(), DateHelper.FormatDate(options.EndDate(), true));

				sheet.Range[StringTable.ClosingDateCell(), Type.Missing].Formula = text;

				sheet.Range[StringTable.OpeningFormatCell(), Type.Missing].Formula = AppConfig.ReportFormat;

				for (index = 0; index <= lastBranch; index = checked(index + 1))
				{
					sheet.Range[RangeHelper.CellReference(5, checked(index + 4)), Type.Missing].Formula = AppConfig.ReportFormat;
				}

				sheet.Range[StringTable.TotalFormatCell(), Type.Missing].Formula = AppConfig.ReportFormat;

				string[,] groups = ResourceLookup.BuildPairTable(options.Language(), false);
				int row = 6;
				int lastGroup = checked((int) System.Math.Round((double) groups.Length / 2.0d) - 1);
				int groupIndex;

				for (groupIndex = 0; groupIndex <= lastGroup; groupIndex = checked(groupIndex + 1))
				{
					reportRows.UseIndex(StringTable.GroupIndexName());
					reportRows.Seek(groups[groupIndex, 1].ToString());

					if (! reportRows.IsEof())
					{
						position = reportRows.Position();
						reportRows.UseIndex(StringTable.GroupAccountIndexName());
						reportRows.SetPosition(position);

						hasGroupHeader = false;

						while (!reportRows.IsEof() && Microsoft.VisualBasic.CompilerServices.Operators.CompareString(reportRows.GetString(StringTable.AccountGroupColumn()), groups[groupIndex, 1].ToString(), false) == 0)
						{
							allZero = true;

							if (reportRows.GetDecimal(StringTable.OpeningBalanceColumn()) != decimal.Zero)
							{
								allZero = false;
							}

							for (index = 0; index <= lastBranch; index = checked(index + 1))
							{
								suffixNumber = checked(1000 + index);

								if (reportRows.GetDecimal(StringTable.PeriodColumnPrefix() + suffixNumber.ToString().Substring(1)) != decimal.Zero)
								{
									allZero = false;
								}
							}

							if (allZero)
							{
								reportRows.MoveNext();
							}
							else
							{
								if (! hasGroupHeader)
								{
									sheet.Range[StringTable.AccountNameColumnLetter() + checked(row + 1).ToString(), Type.Missing].Formula = groups[groupIndex, 0];

									sheet.Range[StringTable.AccountNameColumnLetter() + checked(row + 1).ToString(), Type.Missing].Font.Bold = true;

									row = checked(row + 2);

									hasGroupHeader = true;
								}

								if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(reportRows.GetString(StringTable.CachedString849()).Substring(0, 1), StringTable.ExcludedCodePrefix(), false) != 0)
								{
									sheet.Range[StringTable.CachedString238() + row.ToString(), Type.Missing].Formula = reportRows.GetString(StringTable.CachedString849());
								}

								sheet.Range[StringTable.AccountNameColumnLetter() + row.ToString(), Type.Missing].Formula = Utilities.SelectTextOrFallback(reportRows.GetString(StringTable.AccountNameColumn()), reportRows.GetString(StringTable.AccountAltNameColumn()), options.Language());
								sheet.Range[StringTable.CachedString306() + row.ToString(), Type.Missing].Formula = reportRows.GetDecimal(StringTable.OpeningBalanceColumn());

								for (index = 0; index <= lastBranch; index = checked(index + 1))
								{
									suffixNumber = checked(1000 + index);
									sheet.Range[RangeHelper.CellReference(row, checked(index + 4)), Type.Missing].Formula = reportRows.GetDecimal(StringTable.PeriodColumnPrefix() + suffixNumber.ToString().Substring(1));
								}

								sheet.Range[StringTable.RowTotalColumnLetter() + row.ToString(), Type.Missing].Formula = StringTable.RowTotalFormulaStart() + row.ToString() + StringTable.RangeSeparator() + row.ToString() + StringTable.FormulaEnd();

								reportRows.MoveNext();

								row = checked(row + 1);
							}
						}
					}

					if (worker != null)
					{
						if (worker.CancellationPending)
						{
							session.Close2();
							ledgerBuilder.SaveReport();
							return false;
						}
						worker.ReportProgress(checked(50 + (int)System.Math.Round((40.0d * ((double) groupIndex / (double) (int) System.Math.Round((double) groups.Length / 2.0d))))));
					}
				}

				sheet.Range[StringTable.CachedString306() + row.ToString(), Type.Missing].Formula = StringTable.OpeningTotalFormulaStart() + checked(row - 1).ToString() + StringTable.FormulaEnd();

				for (index = 0; index <= lastBranch; index = checked(index + 1))
				{
					sheet.Range[RangeHelper.CellReference(row, checked(index + 4)), Type.Missing].Formula = StringTable.ColumnTotalFormulaStart() + RangeHelper.CellReference(5, checked(index + 4)) + StringTable.CachedString237() + RangeHelper.CellReference(checked(row - 1), checked(index + 4)) + StringTable.FormulaEnd();
				}

				sheet.Range[StringTable.RowTotalColumnLetter() + row.ToString(), Type.Missing].Formula = StringTable.GrandTotalFormulaStart() + checked(row - 1).ToString() + StringTable.FormulaEnd();

				RangeHelper.ApplyBorders(excel, sheet, StringTable.TableRangeStart() + checked(row - 1).ToString(), Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous, true, true, true, true, true, false);
				RangeHelper.ApplyBorders(excel, sheet, StringTable.TableRangeStart() + checked(row - 1).ToString(), Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous, Microsoft.Office.Interop.Excel.XlBorderWeight.xlHairline, false, false, false, false, false, true);
				RangeHelper.ApplyBorders(excel, sheet, StringTable.CachedString306() + row.ToString() + StringTable.TotalRowRangeSeparator() + row.ToString(), Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous, true, true, true, true, true, true);

				string selection = row.ToString() + StringTable.CachedString237() + row.ToString();

				((Microsoft.Office.Interop.Excel.Range) sheet.Rows[selection, Type.Missing]).Select();

				((Microsoft.Office.Interop.Excel.Range) excel.Selection).RowHeight = 24.3d;
				((Microsoft.Office.Interop.Excel.Range) excel.Selection).Font.Bold = true;

				selection = RangeHelper.CellReference(1, checked(options.BranchCount() + 4), RangeHelper.AddressPart.Column) + StringTable.RangeSeparator();

				((Microsoft.Office.Interop.Excel.Range) sheet.Columns[selection, Type.Missing]).Select();

				((Microsoft.Office.Interop.Excel.Range) excel.Selection).Delete(Type.Missing);

				if (reportRows.Count() == 0)
				{
					session.Close2();
				}
				else
				{
					if (options.Action() == Reports2.ProgressDialog.TaskKind.None)
					{
						sheet.Range[StringTable.HomeCell(), Type.Missing].Select();

						workbook.Save();
						((Microsoft.Office.Interop.Excel._Workbook)(workbook)).Close(Type.Missing, Type.Missing, Type.Missing);
						session.Close2();

						System.Diagnostics.Process.Start(fileName);
						AppHelpers.LogEvent(fileName);
					}
					else if (options.Action() == Reports2.ProgressDialog.TaskKind.Idle)
					{
						((Microsoft.Office.Interop.Excel._Workbook)(workbook)).PrintOut(Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
						((Microsoft.Office.Interop.Excel._Workbook)(workbook)).Close(Type.Missing, Type.Missing, Type.Missing);
						System.IO.File.Delete(fileName);

						session.Close2();
					}
				}

				ledgerBuilder.SaveReport();

				if (worker != null)
				{
					worker.ReportProgress(100);
				}

				result = true;
			}

			return result;
		}

		private void ResetInputs()
		{
			StartDateBox().ApplyFillMode();

			EndDateBox().ApplyFillMode();

			FromFiscalDateComboBox().SelectedIndex = 0;
			DisclosureLevelBox().Value = 1;
			ConfirmStatusComboBox().SelectedIndex = 0;
			LanguageComboBox().SelectedIndex = 0;
			AppHelpers.SelectDefaultPrinter(PrinterComboBox());

			StartDateBox().Focus();
		}

		public ReportOptions CollectOptions()
		{
			ReportOptions options = new ReportOptions();
			string[] branches = BranchListPanel().GetCheckedItems();

			//起始日期
			options.SetStartDate(StartDateBox().IsoDate);
			//截止日期
			options.SetEndDate(EndDateBox().IsoDate);

			//會計年度
			if (FromFiscalDateComboBox().SelectedIndex == 0)
			{
				options.SetFiscalDate(AppHelpers.GetFormattedDate(StartDateBox().IsoDate));
			}
			else
			{
				options.SetFiscalDate(DateHelper.ReverseDateParts(FromFiscalDateComboBox().Text));
			}

			//報表揭露階層
			options.SetCopies(DisclosureLevelBox().Value);

			//查帳確認狀態
			switch (ConfirmStatusComboBox().SelectedIndex)
			{
				case  0:

					options.SetConfirmStatus(StringTable.CachedString238());

					break;

				case  1:

					options.SetConfirmStatus(StringTable.CachedString306());

					break;

				case  2:

					options.SetConfirmStatus(StringTable.CachedString310());

					break;
			}

			//報表語言
			switch (LanguageComboBox().SelectedIndex)
			{
				case  0:

					options.SetLanguage(AppConfig.LastFileName);

					break;

				case  1:

					options.SetLanguage(StringTable.CachedString320());

					break;

				case  2:

					options.SetLanguage(StringTable.CachedString290());

					break;

				case  3:

					options.SetLanguage(StringTable.CachedString291());

					break;
			}

			//印表機
			options.SetPrinter(PrinterComboBox().Text);

			//公司代號清單
			int lastBranch = checked((int) branches.Length - 1);

			for (int index = 0; index <= lastBranch; index = checked(index + 1))
			{
				options.SetBranchCode(index, branches[index].Split(',')[0]);
				options.SetBranchName(index, branches[index].Split(',')[1]);
			}

			options.SetBranchCount(branches.Length);

			ReportOptions collected = options;

			return collected;
		}
	}
}
