using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using App.Controls;
using Branches;
using Localization;

namespace Reports2
{
    public partial class ReportForm2 : FileDropControl
    {
        //UserControl は、コンポーネント一覧に後処理を実行するために dispose をオーバーライドします。
        [DebuggerNonUserCode()]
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

        //フォーム デザイナーで必要です。
        private IContainer components;

        private ScalingButton withEventsField_ResetButton;
        private ScalingButton withEventsField_PrintButton;
        private StyledComboBox withEventsField_LanguageComboBox;
        private ScaledLabel withEventsField_LanguageLabel;
        private DateTextBox withEventsField_EndDateBox;
        private ScaledLabel withEventsField_EndDateLabel;
        private DateTextBox withEventsField_StartDateBox;
        private ScaledLabel withEventsField_StartDateLabel;
        private StyledComboBox withEventsField_PrinterComboBox;
        private ScaledLabel withEventsField_PrinterLabel;
        private ScalingButton withEventsField_TestButton;
        private ScalingButton withEventsField_PreviewButton;
        private ThemedNumericUpDown withEventsField_DisclosureLevelUpDown;
        private ScaledLabel withEventsField_DisclosureLevelLabel;
        private StyledComboBox withEventsField_ConfirmStatusComboBox;
        private ScaledLabel withEventsField_ConfirmStatusLabel;
        private StyledComboBox withEventsField_FromFiscalDateComboBox;
        private ScaledLabel withEventsField_FromFiscalDateLabel;
        private BranchCheckListForm withEventsField_BranchListPanel;
        private ScaledLabel withEventsField_BranchListLabel;

        //メモ : 以下のプロシージャはコンポーネント デザイナで必要です。
        //コンポーネント デザイナを使用して変更できます。  
        //コード エディタを使って変更しないでください。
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
            BranchListPanel = new BranchCheckListForm();
            BranchListLabel = new ScaledLabel();
            ((ISupportInitialize)DisclosureLevelUpDown).BeginInit();
            SuspendLayout();
            ResetButton.Armed = true;
            ResetButton.ScalingEnabled = true;
            ResetButton.Font = new Font(StringTable.CachedString241(), 9.0f, FontStyle.Regular, GraphicsUnit.Point, (byte)136);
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
            PrintButton.Armed = true;
            PrintButton.ScalingEnabled = true;
            PrintButton.Font = new Font(StringTable.CachedString241(), 9.0f, FontStyle.Regular, GraphicsUnit.Point, (byte)136);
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
            LanguageComboBox.SetEnabled(true);
            LanguageComboBox.BackColor = SystemColors.Window;
            LanguageComboBox.SetNormalBackColor(SystemColors.Window);
            LanguageComboBox.SetDisabledBackColor(Color.FromArgb(255, 255, 208));
            LanguageComboBox.DrawMode = DrawMode.OwnerDrawVariable;
            LanguageComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            LanguageComboBox.Font = new Font(StringTable.CachedString241(), 9.0f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            LanguageComboBox.ForeColor = SystemColors.WindowText;
            LanguageComboBox.SetNormalForeColor(SystemColors.WindowText);
            LanguageComboBox.SetDisabledForeColor(SystemColors.WindowText);
            LanguageComboBox.FormattingEnabled = true;
            LanguageComboBox.SetOwnerDrawEnabled(false);
            LanguageComboBox.Location = new Point(175, 203);
            LanguageComboBox.Margin = new Padding(2);
            LanguageComboBox.Name = StringTable.LanguageComboBoxName();
            LanguageComboBox.SetLeftOffset(0);
            LanguageComboBox.SetWidthOffset(0);
            LanguageComboBox.Size = new Size(146, 26);
            LanguageComboBox.TabIndex = 208;
            LanguageComboBox.SetStoredText(StringTable.GetText4());
            LanguageLabel.SetAppendTitleSuffix(true);
            LanguageLabel.Font = new Font(StringTable.CachedString241(), 9.0f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            LanguageLabel.Location = new Point(11, 206);
            LanguageLabel.Margin = new Padding(2);
            LanguageLabel.Name = StringTable.LanguageLabelName();
            LanguageLabel.SetLeftOffset(0);
            LanguageLabel.SetWidthOffset(0);
            LanguageLabel.Size = new Size(160, 22);
            LanguageLabel.TabIndex = 207;
            LanguageLabel.Text = StringTable.LanguageLabelText();
            LanguageLabel.SetHintText(StringTable.GetText4());
            EndDateBox.UseDateMask = false;
            EndDateBox.ControlEnabled = true;
            EndDateBox.BackColor = SystemColors.Window;
            EndDateBox.EnabledBackColor = SystemColors.Window;
            EndDateBox.DisabledBackColor = Color.FromArgb(255, 255, 208);
            EndDateBox.FillMode = DateTextBox.DatePreset.FirstDayOfWeek;
            EndDateBox.Font = new Font(StringTable.CachedString241(), 9.0f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            EndDateBox.ForeColor = SystemColors.WindowText;
            EndDateBox.EnabledForeColor = SystemColors.WindowText;
            EndDateBox.DisabledForeColor = SystemColors.WindowText;
            EndDateBox.DateValue = new DateTime(0L);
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
            EndDateLabel.SetAppendTitleSuffix(true);
            EndDateLabel.Font = new Font(StringTable.CachedString241(), 9.0f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            EndDateLabel.Location = new Point(11, 51);
            EndDateLabel.Margin = new Padding(2);
            EndDateLabel.Name = StringTable.EndDateLabelName();
            EndDateLabel.SetLeftOffset(0);
            EndDateLabel.SetWidthOffset(0);
            EndDateLabel.Size = new Size(157, 22);
            EndDateLabel.TabIndex = 199;
            EndDateLabel.Text = StringTable.EndDateLabelText();
            EndDateLabel.SetHintText(StringTable.GetText4());
            StartDateBox.UseDateMask = false;
            StartDateBox.ControlEnabled = true;
            StartDateBox.BackColor = SystemColors.Window;
            StartDateBox.EnabledBackColor = SystemColors.Window;
            StartDateBox.DisabledBackColor = Color.FromArgb(255, 255, 208);
            StartDateBox.FillMode = DateTextBox.DatePreset.Custom;
            StartDateBox.Font = new Font(StringTable.CachedString241(), 9.0f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            StartDateBox.ForeColor = SystemColors.WindowText;
            StartDateBox.EnabledForeColor = SystemColors.WindowText;
            StartDateBox.DisabledForeColor = SystemColors.WindowText;
            StartDateBox.DateValue = new DateTime(0L);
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
            StartDateLabel.SetAppendTitleSuffix(true);
            StartDateLabel.Font = new Font(StringTable.CachedString241(), 9.0f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            StartDateLabel.Location = new Point(11, 25);
            StartDateLabel.Margin = new Padding(2);
            StartDateLabel.Name = StringTable.StartDateLabelName();
            StartDateLabel.SetLeftOffset(0);
            StartDateLabel.SetWidthOffset(0);
            StartDateLabel.Size = new Size(157, 22);
            StartDateLabel.TabIndex = 197;
            StartDateLabel.Text = StringTable.StartDateLabelText();
            StartDateLabel.SetHintText(StringTable.GetText4());
            PrinterComboBox.SetEnabled(true);
            PrinterComboBox.BackColor = SystemColors.Window;
            PrinterComboBox.SetNormalBackColor(SystemColors.Window);
            PrinterComboBox.SetDisabledBackColor(Color.FromArgb(255, 255, 208));
            PrinterComboBox.DrawMode = DrawMode.OwnerDrawVariable;
            PrinterComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            PrinterComboBox.Font = new Font(StringTable.CachedString241(), 9.0f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            PrinterComboBox.ForeColor = SystemColors.WindowText;
            PrinterComboBox.SetNormalForeColor(SystemColors.WindowText);
            PrinterComboBox.SetDisabledForeColor(SystemColors.WindowText);
            PrinterComboBox.FormattingEnabled = true;
            PrinterComboBox.SetOwnerDrawEnabled(false);
            PrinterComboBox.Location = new Point(175, 233);
            PrinterComboBox.Margin = new Padding(2);
            PrinterComboBox.Name = StringTable.PrinterComboBoxName();
            PrinterComboBox.SetLeftOffset(0);
            PrinterComboBox.SetWidthOffset(0);
            PrinterComboBox.Size = new Size(288, 26);
            PrinterComboBox.Sorted = true;
            PrinterComboBox.TabIndex = 210;
            PrinterComboBox.SetStoredText(StringTable.GetText4());
            PrinterLabel.SetAppendTitleSuffix(true);
            PrinterLabel.Font = new Font(StringTable.CachedString241(), 9.0f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            PrinterLabel.Location = new Point(11, 236);
            PrinterLabel.Margin = new Padding(2);
            PrinterLabel.Name = StringTable.PrinterLabelName();
            PrinterLabel.SetLeftOffset(0);
            PrinterLabel.SetWidthOffset(0);
            PrinterLabel.Size = new Size(160, 22);
            PrinterLabel.TabIndex = 209;
            PrinterLabel.Text = StringTable.PrinterLabelText();
            PrinterLabel.SetHintText(StringTable.GetText4());
            TestButton.Armed = true;
            TestButton.ScalingEnabled = true;
            TestButton.Font = new Font(StringTable.CachedString241(), 9.0f, FontStyle.Regular, GraphicsUnit.Point, (byte)136);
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
            PreviewButton.Armed = true;
            PreviewButton.ScalingEnabled = true;
            PreviewButton.Font = new Font(StringTable.CachedString241(), 9.0f, FontStyle.Regular, GraphicsUnit.Point, (byte)136);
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
            DisclosureLevelUpDown.WriteEnabledState(true);
            DisclosureLevelUpDown.BackColor = Color.FromArgb(255, 255, 255);
            DisclosureLevelUpDown.WriteEnabledBackColor(Color.FromArgb(255, 255, 255));
            DisclosureLevelUpDown.WriteDisabledBackColor(Color.FromArgb(255, 255, 208));
            DisclosureLevelUpDown.Font = new Font(StringTable.CachedString241(), 9.0f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            DisclosureLevelUpDown.ForeColor = SystemColors.WindowText;
            DisclosureLevelUpDown.WriteEnabledForeColor(SystemColors.WindowText);
            DisclosureLevelUpDown.WriteDisabledForeColor(SystemColors.WindowText);
            DisclosureLevelUpDown.WriteColorsCustomized(false);
            DisclosureLevelUpDown.Location = new Point(175, 124);
            DisclosureLevelUpDown.Margin = new Padding(2);
            DisclosureLevelUpDown.Maximum = new decimal(new int[] { 5, 0, 0, 0 });
            DisclosureLevelUpDown.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            DisclosureLevelUpDown.Name = StringTable.DisclosureLevelUpDownName();
            DisclosureLevelUpDown.ReadOnly = true;
            DisclosureLevelUpDown.WriteStoredOffsetX(0);
            DisclosureLevelUpDown.WriteStoredOffsetY(0);
            DisclosureLevelUpDown.Size = new Size(60, 25);
            DisclosureLevelUpDown.TabIndex = 248;
            DisclosureLevelUpDown.TextAlign = HorizontalAlignment.Center;
            DisclosureLevelUpDown.WriteTag(StringTable.GetText4());
            DisclosureLevelUpDown.Value = new decimal(new int[] { 1, 0, 0, 0 });
            DisclosureLevelLabel.SetAppendTitleSuffix(true);
            DisclosureLevelLabel.Font = new Font(StringTable.CachedString241(), 9.0f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            DisclosureLevelLabel.Location = new Point(11, 127);
            DisclosureLevelLabel.Margin = new Padding(2);
            DisclosureLevelLabel.Name = StringTable.DisclosureLevelLabelName();
            DisclosureLevelLabel.SetLeftOffset(0);
            DisclosureLevelLabel.SetWidthOffset(0);
            DisclosureLevelLabel.Size = new Size(157, 22);
            DisclosureLevelLabel.TabIndex = 247;
            DisclosureLevelLabel.Text = StringTable.DisclosureLevelLabelText();
            DisclosureLevelLabel.SetHintText(StringTable.GetText4());
            ConfirmStatusComboBox.SetEnabled(true);
            ConfirmStatusComboBox.BackColor = SystemColors.Window;
            ConfirmStatusComboBox.SetNormalBackColor(SystemColors.Window);
            ConfirmStatusComboBox.SetDisabledBackColor(Color.FromArgb(255, 255, 208));
            ConfirmStatusComboBox.DrawMode = DrawMode.OwnerDrawVariable;
            ConfirmStatusComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            ConfirmStatusComboBox.Font = new Font(StringTable.CachedString241(), 9.0f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            ConfirmStatusComboBox.ForeColor = SystemColors.WindowText;
            ConfirmStatusComboBox.SetNormalForeColor(SystemColors.WindowText);
            ConfirmStatusComboBox.SetDisabledForeColor(SystemColors.WindowText);
            ConfirmStatusComboBox.FormattingEnabled = true;
            ConfirmStatusComboBox.SetOwnerDrawEnabled(false);
            ConfirmStatusComboBox.Location = new Point(175, 163);
            ConfirmStatusComboBox.Margin = new Padding(2);
            ConfirmStatusComboBox.Name = StringTable.ConfirmStatusComboBoxName();
            ConfirmStatusComboBox.SetLeftOffset(0);
            ConfirmStatusComboBox.SetWidthOffset(0);
            ConfirmStatusComboBox.Size = new Size(146, 26);
            ConfirmStatusComboBox.TabIndex = 250;
            ConfirmStatusComboBox.SetStoredText(StringTable.GetText4());
            ConfirmStatusLabel.SetAppendTitleSuffix(true);
            ConfirmStatusLabel.Font = new Font(StringTable.CachedString241(), 9.0f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            ConfirmStatusLabel.Location = new Point(11, 166);
            ConfirmStatusLabel.Margin = new Padding(2);
            ConfirmStatusLabel.Name = StringTable.ConfirmStatusLabelName();
            ConfirmStatusLabel.SetLeftOffset(0);
            ConfirmStatusLabel.SetWidthOffset(0);
            ConfirmStatusLabel.Size = new Size(160, 22);
            ConfirmStatusLabel.TabIndex = 249;
            ConfirmStatusLabel.Text = StringTable.ConfirmStatusLabelText();
            ConfirmStatusLabel.SetHintText(StringTable.GetText4());
            FromFiscalDateComboBox.SetEnabled(true);
            FromFiscalDateComboBox.BackColor = SystemColors.Window;
            FromFiscalDateComboBox.SetNormalBackColor(SystemColors.Window);
            FromFiscalDateComboBox.SetDisabledBackColor(Color.FromArgb(255, 255, 208));
            FromFiscalDateComboBox.DrawMode = DrawMode.OwnerDrawVariable;
            FromFiscalDateComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            FromFiscalDateComboBox.Font = new Font(StringTable.CachedString241(), 9.0f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            FromFiscalDateComboBox.ForeColor = SystemColors.WindowText;
            FromFiscalDateComboBox.SetNormalForeColor(SystemColors.WindowText);
            FromFiscalDateComboBox.SetDisabledForeColor(SystemColors.WindowText);
            FromFiscalDateComboBox.FormattingEnabled = true;
            FromFiscalDateComboBox.SetOwnerDrawEnabled(false);
            FromFiscalDateComboBox.Location = new Point(175, 84);
            FromFiscalDateComboBox.Margin = new Padding(2);
            FromFiscalDateComboBox.Name = StringTable.FromFiscalDateComboBoxName();
            FromFiscalDateComboBox.SetLeftOffset(0);
            FromFiscalDateComboBox.SetWidthOffset(0);
            FromFiscalDateComboBox.Size = new Size(146, 26);
            FromFiscalDateComboBox.TabIndex = 252;
            FromFiscalDateComboBox.SetStoredText(StringTable.GetText4());
            FromFiscalDateLabel.SetAppendTitleSuffix(true);
            FromFiscalDateLabel.Font = new Font(StringTable.CachedString241(), 9.0f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            FromFiscalDateLabel.Location = new Point(11, 87);
            FromFiscalDateLabel.Margin = new Padding(2);
            FromFiscalDateLabel.Name = StringTable.FromFiscalDateLabelName();
            FromFiscalDateLabel.SetLeftOffset(0);
            FromFiscalDateLabel.SetWidthOffset(0);
            FromFiscalDateLabel.Size = new Size(160, 22);
            FromFiscalDateLabel.TabIndex = 251;
            FromFiscalDateLabel.Text = StringTable.FromFiscalDateLabelText();
            FromFiscalDateLabel.SetHintText(StringTable.GetText4());
            BranchListPanel.WriteEnabledState(true);
            BranchListPanel.AutoScroll = true;
            BranchListPanel.BackColor = SystemColors.Window;
            BranchListPanel.WriteEnabledBackColor(SystemColors.Window);
            BranchListPanel.WriteDisabledBackColor(Color.FromArgb(255, 255, 208));
            BranchListPanel.BorderStyle = BorderStyle.Fixed3D;
            BranchListPanel.Font = new Font(StringTable.CachedString241(), 9.0f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            BranchListPanel.Location = new Point(675, 51);
            BranchListPanel.Margin = new Padding(2);
            BranchListPanel.Name = StringTable.BranchListPanelName();
            BranchListPanel.WriteStoredMarginY(100);
            BranchListPanel.WriteStoredMarginZ(100);
            BranchListPanel.Size = new Size(535, 535);
            BranchListPanel.TabIndex = 267;
            BranchListPanel.Visible = false;
            BranchListLabel.SetAppendTitleSuffix(true);
            BranchListLabel.Font = new Font(StringTable.CachedString241(), 9.0f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            BranchListLabel.Location = new Point(675, 25);
            BranchListLabel.Margin = new Padding(2);
            BranchListLabel.Name = StringTable.BranchListLabelName();
            BranchListLabel.SetLeftOffset(100);
            BranchListLabel.SetWidthOffset(0);
            BranchListLabel.Size = new Size(220, 22);
            BranchListLabel.TabIndex = 268;
            BranchListLabel.Text = StringTable.BranchListLabelText();
            BranchListLabel.SetHintText(StringTable.GetText4());
            BranchListLabel.Visible = false;
            Controls.Add(BranchListPanel);
            Controls.Add(BranchListLabel);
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

        internal virtual ScalingButton ResetButton
        {
            get
            {
                return withEventsField_ResetButton;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler EventHandler = new EventHandler(ResetButton_Click);
                if (withEventsField_ResetButton != null)
                {
                    withEventsField_ResetButton.Click -= EventHandler;
                }

                withEventsField_ResetButton = value;
                if (withEventsField_ResetButton != null)
                {
                    withEventsField_ResetButton.Click += EventHandler;
                }
            }
        }

        internal virtual ScalingButton PrintButton
        {
            get
            {
                return withEventsField_PrintButton;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler EventHandler = new EventHandler(PrintButton_Click);
                if (withEventsField_PrintButton != null)
                {
                    withEventsField_PrintButton.Click -= EventHandler;
                }

                withEventsField_PrintButton = value;
                if (withEventsField_PrintButton != null)
                {
                    withEventsField_PrintButton.Click += EventHandler;
                }
            }
        }

        internal virtual StyledComboBox LanguageComboBox
        {
            get
            {
                return withEventsField_LanguageComboBox;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                withEventsField_LanguageComboBox = value;
            }
        }

        internal virtual ScaledLabel LanguageLabel
        {
            get
            {
                return withEventsField_LanguageLabel;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                withEventsField_LanguageLabel = value;
            }
        }

        internal virtual DateTextBox EndDateBox
        {
            get
            {
                return withEventsField_EndDateBox;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                CancelEventHandler CancelEventHandler = new CancelEventHandler(EndDateBox_Validating);
                if (withEventsField_EndDateBox != null)
                {
                    withEventsField_EndDateBox.Validating -= CancelEventHandler;
                }

                withEventsField_EndDateBox = value;
                if (withEventsField_EndDateBox != null)
                {
                    withEventsField_EndDateBox.Validating += CancelEventHandler;
                }
            }
        }

        internal virtual ScaledLabel EndDateLabel
        {
            get
            {
                return withEventsField_EndDateLabel;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                withEventsField_EndDateLabel = value;
            }
        }

        internal virtual DateTextBox StartDateBox
        {
            get
            {
                return withEventsField_StartDateBox;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler EventHandler = new EventHandler(StartDateBox_Validated);
                if (withEventsField_StartDateBox != null)
                {
                    withEventsField_StartDateBox.Validated -= EventHandler;
                }

                withEventsField_StartDateBox = value;
                if (withEventsField_StartDateBox != null)
                {
                    withEventsField_StartDateBox.Validated += EventHandler;
                }
            }
        }

        internal virtual ScaledLabel StartDateLabel
        {
            get
            {
                return withEventsField_StartDateLabel;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                withEventsField_StartDateLabel = value;
            }
        }

        internal virtual StyledComboBox PrinterComboBox
        {
            get
            {
                return withEventsField_PrinterComboBox;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                withEventsField_PrinterComboBox = value;
            }
        }

        internal virtual ScaledLabel PrinterLabel
        {
            get
            {
                return withEventsField_PrinterLabel;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                withEventsField_PrinterLabel = value;
            }
        }

        internal virtual ScalingButton TestButton
        {
            get
            {
                return withEventsField_TestButton;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler EventHandler = new EventHandler(TestButton_Click);
                if (withEventsField_TestButton != null)
                {
                    withEventsField_TestButton.Click -= EventHandler;
                }

                withEventsField_TestButton = value;
                if (withEventsField_TestButton != null)
                {
                    withEventsField_TestButton.Click += EventHandler;
                }
            }
        }

        internal virtual ScalingButton PreviewButton
        {
            get
            {
                return withEventsField_PreviewButton;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler EventHandler = new EventHandler(PreviewButton_Click);
                if (withEventsField_PreviewButton != null)
                {
                    withEventsField_PreviewButton.Click -= EventHandler;
                }

                withEventsField_PreviewButton = value;
                if (withEventsField_PreviewButton != null)
                {
                    withEventsField_PreviewButton.Click += EventHandler;
                }
            }
        }

        internal virtual ThemedNumericUpDown DisclosureLevelUpDown
        {
            get
            {
                return withEventsField_DisclosureLevelUpDown;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                withEventsField_DisclosureLevelUpDown = value;
            }
        }

        internal virtual ScaledLabel DisclosureLevelLabel
        {
            get
            {
                return withEventsField_DisclosureLevelLabel;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                withEventsField_DisclosureLevelLabel = value;
            }
        }

        internal virtual StyledComboBox ConfirmStatusComboBox
        {
            get
            {
                return withEventsField_ConfirmStatusComboBox;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                withEventsField_ConfirmStatusComboBox = value;
            }
        }

        internal virtual ScaledLabel ConfirmStatusLabel
        {
            get
            {
                return withEventsField_ConfirmStatusLabel;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                withEventsField_ConfirmStatusLabel = value;
            }
        }

        internal virtual StyledComboBox FromFiscalDateComboBox
        {
            get
            {
                return withEventsField_FromFiscalDateComboBox;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                withEventsField_FromFiscalDateComboBox = value;
            }
        }

        internal virtual ScaledLabel FromFiscalDateLabel
        {
            get
            {
                return withEventsField_FromFiscalDateLabel;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                withEventsField_FromFiscalDateLabel = value;
            }
        }

        internal virtual BranchCheckListForm BranchListPanel
        {
            get
            {
                return withEventsField_BranchListPanel;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                withEventsField_BranchListPanel = value;
            }
        }

        internal virtual ScaledLabel BranchListLabel
        {
            get
            {
                return withEventsField_BranchListLabel;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                withEventsField_BranchListLabel = value;
            }
        }
    }
}
