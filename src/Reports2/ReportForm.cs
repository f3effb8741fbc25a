/*
 * Collects report inputs on a tab-page form, splits the chosen date range into up to 120 monthly
 * periods, and builds an Excel workbook with one row per account: an opening sum, one sum per
 * period and a row total, grouped under headings. A button click runs CollectReportParameters and
 * then WriteOfficeOpenXmlReport inside a ProgressDialog. The writer first calls PrepareReportData,
 * which fills the shared Ledger_Instance and ReportRows fields that the writer then walks row by
 * row. ReportForm_Load must succeed first, because it checks permission and fills the combo boxes
 * and the branch list. WriteExcelReport produces the same layout through Excel interop.
 */
using App;
using App.Controls;
using Branches;
using Localization;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using OfficeOpenXml;
using OfficeOpenXml.Style;
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;

namespace Reports2
{
    /// <summary>
    /// Tab-page control for the report. The designer-style properties below attach the click and
    /// validation handlers when the controls are assigned. The constructor, Load and the button
    /// handlers then drive one report run at a time through the shared fields.
    /// </summary>
    [DesignerGenerated()]
    public class ReportForm : FileDropControl
    {

        // Form 覆寫 Dispose 以清除元件清單。
        [DebuggerNonUserCode()]
        protected override void Dispose(bool Disposing)
        {
            // The finally block makes base.Dispose run even when disposing the component container
            // throws.
            try
            {
                // InitializeComponent here never assigns components, so this null check keeps
                // Dispose from calling into a missing container.
                if (Disposing && components is object)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(Disposing);
            }
        }

        // 為 Windows Form 設計工具的必要項
        private System.ComponentModel.IContainer components;

        // 注意: 以下為 Windows Form 設計工具所需的程序
        // 可以使用 Windows Form 設計工具進行修改。
        // 請勿使用程式碼編輯器進行修改。
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            ButtonReset = new ScalingButton();
            ButtonPrint = new ScalingButton();
            ComboBoxLanguage = new StyledComboBox();
            LabelLanguage = new ScaledLabel();
            DateBoxEndDate = new DateTextBox();
            LabelEndDate = new ScaledLabel();
            DateBoxStartDate = new DateTextBox();
            LabelStartDate = new ScaledLabel();
            ComboBoxPrinter = new StyledComboBox();
            LabelPrinter = new ScaledLabel();
            ButtonTest = new ScalingButton();
            ButtonPreview = new ScalingButton();
            NumericDisclosureLevel = new ThemedNumericUpDown();
            LabelDisclosureLevel = new ScaledLabel();
            ComboBoxConfirmStatus = new StyledComboBox();
            LabelConfirmStatus = new ScaledLabel();
            ComboBoxFromFiscalDate = new StyledComboBox();
            LabelFromFiscalDate = new ScaledLabel();
            PanelBranchList = new BranchCheckListForm();
            LabelBranchList = new ScaledLabel();
            (this.NumericDisclosureLevel as System.ComponentModel.ISupportInitialize).BeginInit();
            SuspendLayout();
            // 
            // Button_Reset
            // 
            ButtonReset.Armed = true;
            ButtonReset.ScalingEnabled = true;
            ButtonReset.Font = new Font("微軟正黑體", 9.0f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
            ButtonReset.Location = new Point(11, 591);
            ButtonReset.Margin = new Padding(2, 28, 2, 2);
            ButtonReset.Name = "Button_Reset";
            ButtonReset.LeftOffset = 0;
            ButtonReset.WidthOffset = 0;
            ButtonReset.Size = new Size(110, 24);
            ButtonReset.TabIndex = 190;
            ButtonReset.TabStop = false;
            ButtonReset.Text = "↺ 重新輸入 (&L)";
            ButtonReset.ToolTipText = StringTable.GetText4();
            ButtonReset.UseVisualStyleBackColor = true;
            // 
            // Button_Print
            // 
            ButtonPrint.Armed = true;
            ButtonPrint.ScalingEnabled = true;
            ButtonPrint.Font = new Font("微軟正黑體", 9.0f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
            ButtonPrint.Location = new Point(239, 591);
            ButtonPrint.Margin = new Padding(2, 28, 2, 2);
            ButtonPrint.Name = "Button_Print";
            ButtonPrint.LeftOffset = 0;
            ButtonPrint.WidthOffset = 0;
            ButtonPrint.Size = new Size(110, 24);
            ButtonPrint.TabIndex = 189;
            ButtonPrint.TabStop = false;
            ButtonPrint.Text = "🖶 列印報表 (&P)";
            ButtonPrint.ToolTipText = StringTable.GetText4();
            ButtonPrint.UseVisualStyleBackColor = true;
            // 
            // ComboBox_Language
            // 
            ComboBoxLanguage.SetEnabled(true);
            ComboBoxLanguage.BackColor = SystemColors.Window;
            ComboBoxLanguage.SetNormalBackColor(SystemColors.Window);
            ComboBoxLanguage.SetDisabledBackColor(Color.FromArgb(255, 255, 208));
            ComboBoxLanguage.DrawMode = DrawMode.OwnerDrawVariable;
            ComboBoxLanguage.DropDownStyle = ComboBoxStyle.DropDownList;
            ComboBoxLanguage.Font = new Font("微軟正黑體", 9.0f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            ComboBoxLanguage.ForeColor = SystemColors.WindowText;
            ComboBoxLanguage.SetNormalForeColor(SystemColors.WindowText);
            ComboBoxLanguage.SetDisabledForeColor(SystemColors.WindowText);
            ComboBoxLanguage.FormattingEnabled = true;
            ComboBoxLanguage.SetOwnerDrawEnabled(false);
            ComboBoxLanguage.Location = new Point(175, 203);
            ComboBoxLanguage.Margin = new Padding(2);
            ComboBoxLanguage.Name = "ComboBox_Language";
            ComboBoxLanguage.SetLeftOffset(0);
            ComboBoxLanguage.SetWidthOffset(0);
            ComboBoxLanguage.Size = new Size(146, 26);
            ComboBoxLanguage.TabIndex = 208;
            ComboBoxLanguage.SetStoredText(StringTable.GetText4());
            // 
            // Label_Language
            // 
            LabelLanguage.SetAppendTitleSuffix(true);
            LabelLanguage.Font = new Font("微軟正黑體", 9.0f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            LabelLanguage.Location = new Point(11, 206);
            LabelLanguage.Margin = new Padding(2);
            LabelLanguage.Name = "Label_Language";
            LabelLanguage.SetLeftOffset(0);
            LabelLanguage.SetWidthOffset(0);
            LabelLanguage.Size = new Size(160, 22);
            LabelLanguage.TabIndex = 207;
            LabelLanguage.Text = "語系 (&R)：";
            LabelLanguage.SetHintText(StringTable.GetText4());
            // 
            // DateBox_EndDate
            // 
            DateBoxEndDate.UseDateMask = false;
            DateBoxEndDate.ControlEnabled = true;
            DateBoxEndDate.BackColor = SystemColors.Window;
            DateBoxEndDate.EnabledBackColor = SystemColors.Window;
            DateBoxEndDate.DisabledBackColor = Color.FromArgb(255, 255, 208);
            DateBoxEndDate.FillMode = DateTextBox.DatePreset.FirstDayOfWeek;
            DateBoxEndDate.Font = new Font("微軟正黑體", 9.0f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            DateBoxEndDate.ForeColor = SystemColors.WindowText;
            DateBoxEndDate.EnabledForeColor = SystemColors.WindowText;
            DateBoxEndDate.DisabledForeColor = SystemColors.WindowText;
            DateBoxEndDate.DateValue = new DateTime(0L);
            DateBoxEndDate.SelectOnEnter = false;
            DateBoxEndDate.Location = new Point(175, 48);
            DateBoxEndDate.Margin = new Padding(2);
            DateBoxEndDate.MaxLength = 10;
            DateBoxEndDate.Name = "DateBox_EndDate";
            DateBoxEndDate.CompactDate = StringTable.GetText4();
            DateBoxEndDate.LeftInset = 0;
            DateBoxEndDate.WidthInset = 0;
            DateBoxEndDate.Size = new Size(100, 22);
            DateBoxEndDate.TabIndex = 200;
            DateBoxEndDate.Text = "    /  /  ";
            DateBoxEndDate.PlaceholderText = StringTable.GetText4();
            DateBoxEndDate.WordWrap = false;
            // 
            // Label_EndDate
            // 
            LabelEndDate.SetAppendTitleSuffix(true);
            LabelEndDate.Font = new Font("微軟正黑體", 9.0f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            LabelEndDate.Location = new Point(11, 51);
            LabelEndDate.Margin = new Padding(2);
            LabelEndDate.Name = "Label_EndDate";
            LabelEndDate.SetLeftOffset(0);
            LabelEndDate.SetWidthOffset(0);
            LabelEndDate.Size = new Size(157, 22);
            LabelEndDate.TabIndex = 199;
            LabelEndDate.Text = "結束日期 (&E)：";
            LabelEndDate.SetHintText(StringTable.GetText4());
            // 
            // DateBox_StartDate
            // 
            DateBoxStartDate.UseDateMask = false;
            DateBoxStartDate.ControlEnabled = true;
            DateBoxStartDate.BackColor = SystemColors.Window;
            DateBoxStartDate.EnabledBackColor = SystemColors.Window;
            DateBoxStartDate.DisabledBackColor = Color.FromArgb(255, 255, 208);
            DateBoxStartDate.FillMode = DateTextBox.DatePreset.Custom;
            DateBoxStartDate.Font = new Font("微軟正黑體", 9.0f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            DateBoxStartDate.ForeColor = SystemColors.WindowText;
            DateBoxStartDate.EnabledForeColor = SystemColors.WindowText;
            DateBoxStartDate.DisabledForeColor = SystemColors.WindowText;
            DateBoxStartDate.DateValue = new DateTime(0L);
            DateBoxStartDate.SelectOnEnter = false;
            DateBoxStartDate.Location = new Point(175, 22);
            DateBoxStartDate.Margin = new Padding(2);
            DateBoxStartDate.MaxLength = 10;
            DateBoxStartDate.Name = "DateBox_StartDate";
            DateBoxStartDate.CompactDate = StringTable.GetText4();
            DateBoxStartDate.LeftInset = 0;
            DateBoxStartDate.WidthInset = 0;
            DateBoxStartDate.Size = new Size(100, 22);
            DateBoxStartDate.TabIndex = 198;
            DateBoxStartDate.Text = "    /  /  ";
            DateBoxStartDate.PlaceholderText = StringTable.GetText4();
            DateBoxStartDate.WordWrap = false;
            // 
            // Label_StartDate
            // 
            LabelStartDate.SetAppendTitleSuffix(true);
            LabelStartDate.Font = new Font("微軟正黑體", 9.0f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            LabelStartDate.Location = new Point(11, 25);
            LabelStartDate.Margin = new Padding(2);
            LabelStartDate.Name = "Label_StartDate";
            LabelStartDate.SetLeftOffset(0);
            LabelStartDate.SetWidthOffset(0);
            LabelStartDate.Size = new Size(157, 22);
            LabelStartDate.TabIndex = 197;
            LabelStartDate.Text = "開始日期 (&N)：";
            LabelStartDate.SetHintText(StringTable.GetText4());
            // 
            // ComboBox_Printer
            // 
            ComboBoxPrinter.SetEnabled(true);
            ComboBoxPrinter.BackColor = SystemColors.Window;
            ComboBoxPrinter.SetNormalBackColor(SystemColors.Window);
            ComboBoxPrinter.SetDisabledBackColor(Color.FromArgb(255, 255, 208));
            ComboBoxPrinter.DrawMode = DrawMode.OwnerDrawVariable;
            ComboBoxPrinter.DropDownStyle = ComboBoxStyle.DropDownList;
            ComboBoxPrinter.Font = new Font("微軟正黑體", 9.0f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            ComboBoxPrinter.ForeColor = SystemColors.WindowText;
            ComboBoxPrinter.SetNormalForeColor(SystemColors.WindowText);
            ComboBoxPrinter.SetDisabledForeColor(SystemColors.WindowText);
            ComboBoxPrinter.FormattingEnabled = true;
            ComboBoxPrinter.SetOwnerDrawEnabled(false);
            ComboBoxPrinter.Location = new Point(175, 233);
            ComboBoxPrinter.Margin = new Padding(2);
            ComboBoxPrinter.Name = "ComboBox_Printer";
            ComboBoxPrinter.SetLeftOffset(0);
            ComboBoxPrinter.SetWidthOffset(0);
            ComboBoxPrinter.Size = new Size(288, 26);
            ComboBoxPrinter.Sorted = true;
            ComboBoxPrinter.TabIndex = 210;
            ComboBoxPrinter.SetStoredText(StringTable.GetText4());
            // 
            // Label_Printer
            // 
            LabelPrinter.SetAppendTitleSuffix(true);
            LabelPrinter.Font = new Font("微軟正黑體", 9.0f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            LabelPrinter.Location = new Point(11, 236);
            LabelPrinter.Margin = new Padding(2);
            LabelPrinter.Name = "Label_Printer";
            LabelPrinter.SetLeftOffset(0);
            LabelPrinter.SetWidthOffset(0);
            LabelPrinter.Size = new Size(160, 22);
            LabelPrinter.TabIndex = 209;
            LabelPrinter.Text = "印表機名稱 (&P)：";
            LabelPrinter.SetHintText(StringTable.GetText4());
            // 
            // Button_Test
            // 
            ButtonTest.Armed = true;
            ButtonTest.ScalingEnabled = true;
            ButtonTest.Font = new Font("微軟正黑體", 9.0f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
            ButtonTest.Location = new Point(353, 591);
            ButtonTest.Margin = new Padding(2, 28, 2, 2);
            ButtonTest.Name = "Button_Test";
            ButtonTest.LeftOffset = 0;
            ButtonTest.WidthOffset = 0;
            ButtonTest.Size = new Size(110, 24);
            ButtonTest.TabIndex = 217;
            ButtonTest.TabStop = false;
            ButtonTest.Text = "🖶 送出 (&S)";
            ButtonTest.ToolTipText = StringTable.GetText4();
            ButtonTest.UseVisualStyleBackColor = true;
            // 
            // Button_Preview
            // 
            ButtonPreview.Armed = true;
            ButtonPreview.ScalingEnabled = true;
            ButtonPreview.Font = new Font("微軟正黑體", 9.0f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
            ButtonPreview.Location = new Point(125, 591);
            ButtonPreview.Margin = new Padding(2, 28, 2, 2);
            ButtonPreview.Name = "Button_Preview";
            ButtonPreview.LeftOffset = 0;
            ButtonPreview.WidthOffset = 0;
            ButtonPreview.Size = new Size(110, 24);
            ButtonPreview.TabIndex = 218;
            ButtonPreview.TabStop = false;
            ButtonPreview.Text = "👀 預覽 (&B)";
            ButtonPreview.ToolTipText = StringTable.GetText4();
            ButtonPreview.UseVisualStyleBackColor = true;
            // 
            // NumericUpDown_DisclosureLevel
            // 
            NumericDisclosureLevel.WriteEnabledState(true);
            NumericDisclosureLevel.BackColor = Color.FromArgb(255, 255, 255);
            NumericDisclosureLevel.WriteEnabledBackColor(Color.FromArgb(255, 255, 255));
            NumericDisclosureLevel.WriteDisabledBackColor(Color.FromArgb(255, 255, 208));
            NumericDisclosureLevel.Font = new Font("微軟正黑體", 9.0f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            NumericDisclosureLevel.ForeColor = SystemColors.WindowText;
            NumericDisclosureLevel.WriteEnabledForeColor(SystemColors.WindowText);
            NumericDisclosureLevel.WriteDisabledForeColor(SystemColors.WindowText);
            NumericDisclosureLevel.WriteColorsCustomized(false);
            NumericDisclosureLevel.Location = new Point(175, 124);
            NumericDisclosureLevel.Margin = new Padding(2);
            NumericDisclosureLevel.Maximum = 5m;
            NumericDisclosureLevel.Minimum = 1m;
            NumericDisclosureLevel.Name = "NumericUpDown_DisclosureLevel";
            NumericDisclosureLevel.ReadOnly = true;
            NumericDisclosureLevel.WriteStoredOffsetX(0);
            NumericDisclosureLevel.WriteStoredOffsetY(0);
            NumericDisclosureLevel.Size = new Size(60, 25);
            NumericDisclosureLevel.TabIndex = 248;
            NumericDisclosureLevel.TextAlign = HorizontalAlignment.Center;
            NumericDisclosureLevel.WriteTag(StringTable.GetText4());
            NumericDisclosureLevel.Value = 1m;
            // 
            // Label_DisclosureLevel
            // 
            LabelDisclosureLevel.SetAppendTitleSuffix(true);
            LabelDisclosureLevel.Font = new Font("微軟正黑體", 9.0f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            LabelDisclosureLevel.Location = new Point(11, 127);
            LabelDisclosureLevel.Margin = new Padding(2);
            LabelDisclosureLevel.Name = "Label_DisclosureLevel";
            LabelDisclosureLevel.SetLeftOffset(0);
            LabelDisclosureLevel.SetWidthOffset(0);
            LabelDisclosureLevel.Size = new Size(157, 22);
            LabelDisclosureLevel.TabIndex = 247;
            LabelDisclosureLevel.Text = "揭露等級 (&L)：";
            LabelDisclosureLevel.SetHintText(StringTable.GetText4());
            // 
            // ComboBox_ConfirmStatus
            // 
            ComboBoxConfirmStatus.SetEnabled(true);
            ComboBoxConfirmStatus.BackColor = SystemColors.Window;
            ComboBoxConfirmStatus.SetNormalBackColor(SystemColors.Window);
            ComboBoxConfirmStatus.SetDisabledBackColor(Color.FromArgb(255, 255, 208));
            ComboBoxConfirmStatus.DrawMode = DrawMode.OwnerDrawVariable;
            ComboBoxConfirmStatus.DropDownStyle = ComboBoxStyle.DropDownList;
            ComboBoxConfirmStatus.Font = new Font("微軟正黑體", 9.0f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            ComboBoxConfirmStatus.ForeColor = SystemColors.WindowText;
            ComboBoxConfirmStatus.SetNormalForeColor(SystemColors.WindowText);
            ComboBoxConfirmStatus.SetDisabledForeColor(SystemColors.WindowText);
            ComboBoxConfirmStatus.FormattingEnabled = true;
            ComboBoxConfirmStatus.SetOwnerDrawEnabled(false);
            ComboBoxConfirmStatus.Location = new Point(175, 163);
            ComboBoxConfirmStatus.Margin = new Padding(2);
            ComboBoxConfirmStatus.Name = "ComboBox_ConfirmStatus";
            ComboBoxConfirmStatus.SetLeftOffset(0);
            ComboBoxConfirmStatus.SetWidthOffset(0);
            ComboBoxConfirmStatus.Size = new Size(146, 26);
            ComboBoxConfirmStatus.TabIndex = 250;
            ComboBoxConfirmStatus.SetStoredText(StringTable.GetText4());
            // 
            // Label_ConfirmStatus
            // 
            LabelConfirmStatus.SetAppendTitleSuffix(true);
            LabelConfirmStatus.Font = new Font("微軟正黑體", 9.0f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            LabelConfirmStatus.Location = new Point(11, 166);
            LabelConfirmStatus.Margin = new Padding(2);
            LabelConfirmStatus.Name = "Label_ConfirmStatus";
            LabelConfirmStatus.SetLeftOffset(0);
            LabelConfirmStatus.SetWidthOffset(0);
            LabelConfirmStatus.Size = new Size(160, 22);
            LabelConfirmStatus.TabIndex = 249;
            LabelConfirmStatus.Text = "確認狀態 (&C)：";
            LabelConfirmStatus.SetHintText(StringTable.GetText4());
            // 
            // ComboBox_FromFiscalDate
            // 
            ComboBoxFromFiscalDate.SetEnabled(true);
            ComboBoxFromFiscalDate.BackColor = SystemColors.Window;
            ComboBoxFromFiscalDate.SetNormalBackColor(SystemColors.Window);
            ComboBoxFromFiscalDate.SetDisabledBackColor(Color.FromArgb(255, 255, 208));
            ComboBoxFromFiscalDate.DrawMode = DrawMode.OwnerDrawVariable;
            ComboBoxFromFiscalDate.DropDownStyle = ComboBoxStyle.DropDownList;
            ComboBoxFromFiscalDate.Font = new Font("微軟正黑體", 9.0f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            ComboBoxFromFiscalDate.ForeColor = SystemColors.WindowText;
            ComboBoxFromFiscalDate.SetNormalForeColor(SystemColors.WindowText);
            ComboBoxFromFiscalDate.SetDisabledForeColor(SystemColors.WindowText);
            ComboBoxFromFiscalDate.FormattingEnabled = true;
            ComboBoxFromFiscalDate.SetOwnerDrawEnabled(false);
            ComboBoxFromFiscalDate.Location = new Point(175, 84);
            ComboBoxFromFiscalDate.Margin = new Padding(2);
            ComboBoxFromFiscalDate.Name = "ComboBox_FromFiscalDate";
            ComboBoxFromFiscalDate.SetLeftOffset(0);
            ComboBoxFromFiscalDate.SetWidthOffset(0);
            ComboBoxFromFiscalDate.Size = new Size(146, 26);
            ComboBoxFromFiscalDate.TabIndex = 252;
            ComboBoxFromFiscalDate.SetStoredText(StringTable.GetText4());
            // 
            // Label_FromFiscalDate
            // 
            LabelFromFiscalDate.SetAppendTitleSuffix(true);
            LabelFromFiscalDate.Font = new Font("微軟正黑體", 9.0f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            LabelFromFiscalDate.Location = new Point(11, 87);
            LabelFromFiscalDate.Margin = new Padding(2);
            LabelFromFiscalDate.Name = "Label_FromFiscalDate";
            LabelFromFiscalDate.SetLeftOffset(0);
            LabelFromFiscalDate.SetWidthOffset(0);
            LabelFromFiscalDate.Size = new Size(160, 22);
            LabelFromFiscalDate.TabIndex = 251;
            LabelFromFiscalDate.Text = "來自 (&F)﹕";
            LabelFromFiscalDate.SetHintText(StringTable.GetText4());
            // 
            // Panel_BranchList
            // 
            ((ThemedPanel)PanelBranchList).WriteEnabledState(true);
            PanelBranchList.AutoScroll = true;
            PanelBranchList.BackColor = SystemColors.Window;
            ((ThemedPanel)PanelBranchList).WriteEnabledBackColor(SystemColors.Window);
            PanelBranchList.WriteDisabledBackColor(Color.FromArgb(255, 255, 208));
            PanelBranchList.BorderStyle = BorderStyle.Fixed3D;
            PanelBranchList.Font = new Font("微軟正黑體", 9.0f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            PanelBranchList.Location = new Point(675, 51);
            PanelBranchList.Margin = new Padding(2);
            PanelBranchList.Name = "Panel_BranchList";
            PanelBranchList.WriteStoredMarginY(100);
            PanelBranchList.WriteStoredMarginZ(100);
            PanelBranchList.Size = new Size(535, 535);
            PanelBranchList.TabIndex = 267;
            PanelBranchList.Visible = false;
            // 
            // Label_BranchList
            // 
            LabelBranchList.SetAppendTitleSuffix(true);
            LabelBranchList.Font = new Font("微軟正黑體", 9.0f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            LabelBranchList.Location = new Point(675, 25);
            LabelBranchList.Margin = new Padding(2);
            LabelBranchList.Name = "Label_BranchList";
            LabelBranchList.SetLeftOffset(100);
            LabelBranchList.SetWidthOffset(0);
            LabelBranchList.Size = new Size(220, 22);
            LabelBranchList.TabIndex = 268;
            LabelBranchList.Text = "單位代號 (&U)：";
            LabelBranchList.SetHintText(StringTable.GetText4());
            LabelBranchList.Visible = false;
            // 
            // ReportForm
            // 
            Controls.Add(PanelBranchList);
            Controls.Add(LabelBranchList);
            Controls.Add(ComboBoxFromFiscalDate);
            Controls.Add(LabelFromFiscalDate);
            Controls.Add(ComboBoxConfirmStatus);
            Controls.Add(LabelConfirmStatus);
            Controls.Add(NumericDisclosureLevel);
            Controls.Add(LabelDisclosureLevel);
            Controls.Add(ButtonPreview);
            Controls.Add(ButtonTest);
            Controls.Add(ComboBoxPrinter);
            Controls.Add(LabelPrinter);
            Controls.Add(ComboBoxLanguage);
            Controls.Add(LabelLanguage);
            Controls.Add(DateBoxEndDate);
            Controls.Add(LabelEndDate);
            Controls.Add(DateBoxStartDate);
            Controls.Add(LabelStartDate);
            Controls.Add(ButtonReset);
            Controls.Add(ButtonPrint);
            Name = "ReportForm";
            Padding = new Padding(9);
            WriteStoredOffsetY(200);
            Size = new Size(1232, 626);
            (this.NumericDisclosureLevel as System.ComponentModel.ISupportInitialize).EndInit();
            ResumeLayout(false);

        }

        /// <summary>
        /// Wiring property for the reset button. The setter moves the Click subscription from the
        /// old button to the new one, so the assignment in InitializeComponent is what connects
        /// ButtonReset_Click. MethodImplOptions.Synchronized locks the instance during set, so two
        /// assignments cannot interleave their detach and attach steps.
        /// </summary>
        internal virtual ScalingButton ButtonReset
        {
            get
            {
                return _ButtonReset;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // A fresh delegate still removes the earlier subscription, because delegate
                // equality compares the target object and the method, not the delegate instance.
                EventHandler eventHandler = new EventHandler(ButtonReset_Click);
                if (_ButtonReset is object)
                {
                    _ButtonReset.Click -= eventHandler;
                }

                _ButtonReset = value;
                // A null assignment only detaches the handler; nothing is attached to a missing
                // button.
                if (_ButtonReset is object)
                {
                    _ButtonReset.Click += eventHandler;
                }
            }
        }

        private ScalingButton _ButtonReset;
        /// <summary>
        /// Same detach-then-attach pattern as ButtonReset; assigning a button here connects it to
        /// ButtonPrint_Click, which runs the report in print mode.
        /// </summary>
        internal virtual ScalingButton ButtonPrint
        {
            get
            {
                return _ButtonPrint;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = new EventHandler(ButtonPrint_Click);
                if (_ButtonPrint is object)
                {
                    _ButtonPrint.Click -= eventHandler;
                }

                _ButtonPrint = value;
                if (_ButtonPrint is object)
                {
                    _ButtonPrint.Click += eventHandler;
                }
            }
        }

        private ScalingButton _ButtonPrint;
        /// <summary>
        /// Plain setter with no event wiring; replacing this combo box connects no handlers, and
        /// the report code only reads its SelectedIndex.
        /// </summary>
        internal virtual StyledComboBox ComboBoxLanguage
        {
            get
            {
                return _ComboBoxLanguage;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _ComboBoxLanguage = value;
            }
        }

        private StyledComboBox _ComboBoxLanguage;
        internal virtual ScaledLabel LabelLanguage
        {
            get
            {
                return _LabelLanguage;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _LabelLanguage = value;
            }
        }

        private ScaledLabel _LabelLanguage;
        /// <summary>
        /// Attaches DateBoxEndDate_Validating, so leaving the end-date box with a date earlier than
        /// the start date is refused while focus is still in the box.
        /// </summary>
        internal virtual DateTextBox DateBoxEndDate
        {
            get
            {
                return _DateBoxEndDate;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                CancelEventHandler eventHandler = new CancelEventHandler(DateBoxEndDate_Validating);
                if (_DateBoxEndDate is object)
                {
                    _DateBoxEndDate.Validating -= eventHandler;
                }

                _DateBoxEndDate = value;
                if (_DateBoxEndDate is object)
                {
                    _DateBoxEndDate.Validating += eventHandler;
                }
            }
        }

        private DateTextBox _DateBoxEndDate;
        internal virtual ScaledLabel LabelEndDate
        {
            get
            {
                return _LabelEndDate;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _LabelEndDate = value;
            }
        }

        private ScaledLabel _LabelEndDate;
        /// <summary>
        /// Attaches to Validated rather than Validating, so the start date is always accepted, and
        /// the handler then moves the end date forward when needed.
        /// </summary>
        internal virtual DateTextBox DateBoxStartDate
        {
            get
            {
                return _DateBoxStartDate;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = new EventHandler(DateBoxStartDate_Validated);
                if (_DateBoxStartDate is object)
                {
                    _DateBoxStartDate.Validated -= eventHandler;
                }

                _DateBoxStartDate = value;
                if (_DateBoxStartDate is object)
                {
                    _DateBoxStartDate.Validated += eventHandler;
                }
            }
        }

        private DateTextBox _DateBoxStartDate;
        internal virtual ScaledLabel LabelStartDate
        {
            get
            {
                return _LabelStartDate;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _LabelStartDate = value;
            }
        }

        private ScaledLabel _LabelStartDate;
        /// <summary>
        /// ComboBoxPrinter is sorted, and its Text is passed straight to the ProgressDialog as the
        /// printer name when printing.
        /// </summary>
        internal virtual StyledComboBox ComboBoxPrinter
        {
            get
            {
                return _ComboBoxPrinter;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _ComboBoxPrinter = value;
            }
        }

        private StyledComboBox _ComboBoxPrinter;
        internal virtual ScaledLabel LabelPrinter
        {
            get
            {
                return _LabelPrinter;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _LabelPrinter = value;
            }
        }

        private ScaledLabel _LabelPrinter;
        /// <summary>
        /// Connects ButtonTest_Click; ReportForm_Load hides this button unless
        /// DataStore.DebuggerAttached is true.
        /// </summary>
        internal virtual ScalingButton ButtonTest
        {
            get
            {
                return _ButtonTest;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = new EventHandler(ButtonTest_Click);
                if (_ButtonTest is object)
                {
                    _ButtonTest.Click -= eventHandler;
                }

                _ButtonTest = value;
                if (_ButtonTest is object)
                {
                    _ButtonTest.Click += eventHandler;
                }
            }
        }

        private ScalingButton _ButtonTest;
        /// <summary>
        /// Connects ButtonPreview_Click, which runs the report in the mode that saves the file and
        /// opens it.
        /// </summary>
        internal virtual ScalingButton ButtonPreview
        {
            get
            {
                return _ButtonPreview;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = new EventHandler(ButtonPreview_Click);
                if (_ButtonPreview is object)
                {
                    _ButtonPreview.Click -= eventHandler;
                }

                _ButtonPreview = value;
                if (_ButtonPreview is object)
                {
                    _ButtonPreview.Click += eventHandler;
                }
            }
        }

        private ScalingButton _ButtonPreview;
        /// <summary>
        /// The designer limits this box to 1 through 5 and makes it read-only, which keeps
        /// DisclosureField inside its mapped levels for input from this form.
        /// </summary>
        internal virtual ThemedNumericUpDown NumericDisclosureLevel
        {
            get
            {
                return _NumericDisclosureLevel;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _NumericDisclosureLevel = value;
            }
        }

        private ThemedNumericUpDown _NumericDisclosureLevel;
        internal virtual ScaledLabel LabelDisclosureLevel
        {
            get
            {
                return _LabelDisclosureLevel;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _LabelDisclosureLevel = value;
            }
        }

        private ScaledLabel _LabelDisclosureLevel;
        internal virtual StyledComboBox ComboBoxConfirmStatus
        {
            get
            {
                return _ComboBoxConfirmStatus;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _ComboBoxConfirmStatus = value;
            }
        }

        private StyledComboBox _ComboBoxConfirmStatus;
        internal virtual ScaledLabel LabelConfirmStatus
        {
            get
            {
                return _LabelConfirmStatus;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _LabelConfirmStatus = value;
            }
        }

        private ScaledLabel _LabelConfirmStatus;
        internal virtual StyledComboBox ComboBoxFromFiscalDate
        {
            get
            {
                return _ComboBoxFromFiscalDate;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _ComboBoxFromFiscalDate = value;
            }
        }

        private StyledComboBox _ComboBoxFromFiscalDate;
        internal virtual ScaledLabel LabelFromFiscalDate
        {
            get
            {
                return _LabelFromFiscalDate;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _LabelFromFiscalDate = value;
            }
        }

        private ScaledLabel _LabelFromFiscalDate;
        /// <summary>
        /// The branch checklist starts hidden in InitializeComponent and is shown only by the
        /// constructor when IsNonApprover is true.
        /// </summary>
        internal virtual BranchCheckListForm PanelBranchList
        {
            get
            {
                return _PanelBranchList;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _PanelBranchList = value;
            }
        }

        private BranchCheckListForm _PanelBranchList;
        internal virtual ScaledLabel LabelBranchList
        {
            get
            {
                return _LabelBranchList;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _LabelBranchList = value;
            }
        }

        private ScaledLabel _LabelBranchList;

        /// <summary>
        /// When true, the branch list is shown, and a run needs at least one checked branch. Load
        /// also fetches branch rows and uses a different permission key, and the query and sheet
        /// header include the selected branches.
        /// </summary>
        private bool IsNonApprover;
        /// <summary>
        /// Host tab page. The constructor registers this form as its Session, Load removes the page
        /// when permission fails, and EnableTabActions turns on its toolbar slots.
        /// </summary>
        private CustomTabPage MainForm;
        /// <summary>
        /// Rebuilt by each PrepareReportData call. Every return path of both writers calls
        /// SaveReport on it once PrepareReportData has run.
        /// </summary>
        private LedgerBuilder Ledger_Instance;
        /// <summary>
        /// Result rows of the last PrepareReportData call; the writers read it through the indexes
        /// added there.
        /// </summary>
        private RowCursor ReportRows;
        /// <summary>
        /// Today's date in the form AppHelpers.GetFormattedDate returns; Load uses it to preset the
        /// start date to the following day.
        /// </summary>
        private string CurrentDate;

        /// <summary>
        /// The Load handler is attached before InitializeComponent, so it runs once the control is
        /// first shown. instance must be non-null, because its Session is set right away.
        /// </summary>
        public ReportForm(CustomTabPage instance, bool IsNonApprover_Para)
        {
            Load += ReportForm_Load;
            MainForm = null;
            InitializeComponent();
            MainForm = instance;
            IsNonApprover = IsNonApprover_Para;
            // Hands this form to the host tab, which is how OnSettingsApplied can be reached from
            // the tab's actions.
            MainForm.Session = this;
            // The branch label and list are hidden by the designer; only a non-approver sees them.
            if (IsNonApprover)
            {
                LabelBranchList.Visible = true;
                PanelBranchList.Visible = true;
            }
        }

        /// <summary>
        /// TaskKind.None is the mode WriteOfficeOpenXmlReport treats as save-and-open.
        /// </summary>
        private void ButtonPreview_Click(object sender, EventArgs e)
        {
            Button_Action(ProgressDialog.TaskKind.None);
        }

        /// <summary>
        /// TaskKind.Idle is the mode the writers treat as printing, after which the generated file
        /// is deleted.
        /// </summary>
        private void ButtonPrint_Click(object sender, EventArgs e)
        {
            Button_Action(ProgressDialog.TaskKind.Idle);
        }

        /// <summary>
        /// Shared by preview and print. The parameters are collected before the branch check, so
        /// that check does not depend on them. Then WriteOfficeOpenXmlReport runs under a modal
        /// ProgressDialog, which supplies the worker that reports progress and can cancel.
        /// </summary>
        private void Button_Action(ProgressDialog.TaskKind PrintMode)
        {
            ReportParameters info = CollectReportParameters();
            // With the branch list shown, zero checked branches means an error box and no report,
            // and the form is left as it is, without a reset.
            if (IsNonApprover && PanelBranchList.CountChecked() == 0)
            {
                // Title and text come from Translator, keyed by this control's object path, with a
                // built-in fallback string and the last file name.
                string MessageBoxTitle = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.CachedString2190(), StringTable.CachedString1480(), AppConfig.LastFileName);
                string MessageBoxText = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.CachedString2190(), StringTable.CachedString2191(), AppConfig.LastFileName);
                MessageBox.Show(MessageBoxText, MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
            else
            {
                // CollectReportParameters leaves Action at its default, so the mode must be set
                // here before the dialog hands info to the writer.
                info.Action = PrintMode;
                ProgressDialog load = new ProgressDialog(MainForm.Title, PrintMode, info);
                // The dialog calls WriteOfficeOpenXmlReport with info as Parameters and itself and
                // its worker as the other two arguments.
                load.SetPredicate(new ProgressDialog.WorkerPredicate(WriteOfficeOpenXmlReport));
                // Only print mode needs a printer name; preview opens the file through the shell
                // instead.
                if (PrintMode == ProgressDialog.TaskKind.Idle)
                {
                    load.SetPrinterName(ComboBoxPrinter.Text);
                }
                // ShowDialog blocks until the run finishes or is cancelled, so the reset below
                // happens after the workbook is done.
                load.ShowDialog();
                // The form returns to its defaults after every run, whether or not a report was
                // produced.
                Window_Reset();
            }
        }

        /// <summary>
        /// Clears branch selections only when the list is in use, then restores the other fields to
        /// their defaults.
        /// </summary>
        private void ButtonReset_Click(object sender, EventArgs e)
        {
            if (IsNonApprover)
            {
                PanelBranchList.UncheckAll();
            }
            Window_Reset();
        }

        /// <summary>
        /// Runs the same writer synchronously on the UI thread, with no dialog or worker. No
        /// progress is shown, and none of the cancellation checks can fire, because each one is
        /// guarded by a non-null worker.
        /// </summary>
        private void ButtonTest_Click(object sender, EventArgs e)
        {
            ReportParameters info = CollectReportParameters();
            if (IsNonApprover && PanelBranchList.CountChecked() == 0)
            {
                string MessageBoxTitle = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.CachedString2190(), StringTable.CachedString1480(), AppConfig.LastFileName);
                string MessageBoxText = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.CachedString2190(), StringTable.CachedString2191(), AppConfig.LastFileName);
                MessageBox.Show(MessageBoxText, MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
            else
            {
                // Always preview mode, so the file is saved and opened rather than printed.
                info.Action = ProgressDialog.TaskKind.None;
                WriteOfficeOpenXmlReport(info, null, null);
                Window_Reset();
            }
        }

        /// <summary>
        /// Dates are compared as IsoDate strings with binary comparison. Year-first digit strings
        /// of equal length sort like dates, for example "20240131" before "20240201". An IsoDate of
        /// another length can sort differently.
        /// </summary>
        private void DateBoxEndDate_Validating(object sender, CancelEventArgs e)
        {
            bool IsError = Operators.CompareString(DateBoxEndDate.IsoDate, DateBoxStartDate.IsoDate, false) < 0;
            if (IsError)
            {
                string MessageBoxTitle = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.CachedString2462(), StringTable.CachedString1480(), AppConfig.LastFileName);
                string MessageBoxText = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.CachedString2462(), StringTable.CachedString2463(), AppConfig.LastFileName);
                MessageBox.Show(MessageBoxText, MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                // Cancelling keeps focus in the end-date box until the user enters a date that is
                // not before the start.
                e.Cancel = true;
            }
        }

        /// <summary>
        /// For example, with end 20240110, entering start 20240215 sets the end box to 20240215, so
        /// the range is never reversed after the start box loses focus.
        /// </summary>
        private void DateBoxStartDate_Validated(object sender, EventArgs e)
        {
            if (Operators.CompareString(DateBoxStartDate.IsoDate, DateBoxEndDate.IsoDate, false) > 0)
            {
                DateBoxEndDate.CompactDate = DateBoxStartDate.IsoDate;
            }
        }

        /// <summary>
        /// Checks permission, fills the input lists from the data store, and then resets the
        /// fields. The order matters: Window_Reset sets SelectedIndex 0 on combos that must already
        /// hold items.
        /// </summary>
        private void ReportForm_Load(object sender, EventArgs e)
        {
            SchemaNode FiscalNode = new SchemaNode();
            SchemaNode BranchNode = new SchemaNode();
            SchemaNode[] NodeArray = new SchemaNode[2];
            RowCursor BranchRows = null;
            ImportBase Store = StartupChecks.ActiveStore;
            // Non-approvers and approvers are checked against different permission keys.
            string PermissionKey = IsNonApprover ? StringTable.GetLiteral5004() : StringTable.GetLiteral5005();
            // On refusal, menus are reset and the currently selected tab page is removed, and the
            // method returns before any control is filled.
            if (!AppHelpers.SaveRecordWithDialog(AppConfig.AuthToken, StartupChecks.SessionToken, PermissionKey, StringTable.CachedString1963(), MainForm.Title, true, true))
            {
                base.ResetMenus();
                MyServices.AppShell.MainForm.CompanyDesktop.RemovePage(MyServices.AppShell.MainForm.CompanyDesktop.GetTabControl().SelectedTab);
                return;
            }
            // Turns on the three toolbar slots that OnSettingsApplied maps to reset, preview and
            // print.
            EnableTabActions();
            if (!DataStore.DebuggerAttached)
            {
                ButtonTest.Visible = false;
            }
            // The start box's preset is the day after CurrentDate; if CurrentDate parses to 15
            // March, the preset is 16 March. ApplyFillMode in Window_Reset uses this preset.
            CurrentDate = AppHelpers.GetFormattedDate(DateHelper.FormatCompactDate(DateAndTime.Now));
            DateBoxStartDate.PresetText = DateHelper.FormatCompactDate(DateHelper.ParseDate(CurrentDate).AddDays(1d));

            // Query node for the fiscal-date list: one qualified column from the CachedString1742
            // table, named as the node's field.
            FiscalNode.Reset();
            FiscalNode.Title = StartupChecks.DataSource;
            FiscalNode.Description = StartupChecks.SessionToken;
            FiscalNode.Note = StringTable.CachedString1742();
            FiscalNode.Name = Store.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString1742(), StringTable.CachedString1743());
            string FiscalMapping = Store.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString1742(), StringTable.CachedString1743());
            // Appending the store's descending keyword to the mapping makes the fiscal rows come
            // back in descending order of that column, so they are listed that way in the combo
            // box.
            FiscalMapping = FiscalMapping + StringTable.CachedString217() + Store.DescendingKeyword();
            FiscalNode.Mapping = FiscalMapping;
            FiscalNode.Destination = StringTable.CachedString2465();
            // The branch query, built only for non-approvers, selects four qualified columns
            // joined with the GetText37 separator; its mapping uses the CachedString2229 column.
            if (IsNonApprover)
            {
                BranchNode.Reset();
                BranchNode.Title = StartupChecks.DataSource;
                BranchNode.Description = StartupChecks.SessionToken;
                BranchNode.Note = StringTable.CachedString226();
                string BranchFields = Store.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString226(), StringTable.CachedString227());
                BranchFields = BranchFields + StringTable.GetText37() + Store.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString226(), StringTable.CachedString2200());
                BranchFields = BranchFields + StringTable.GetText37() + Store.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString226(), StringTable.CachedString2201());
                BranchFields = BranchFields + StringTable.GetText37() + Store.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString226(), StringTable.CachedString2229());
                BranchNode.Name = BranchFields;
                BranchNode.Mapping = Store.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString226(), StringTable.CachedString2229());
                BranchNode.Destination = StringTable.CachedString2230();
            }
            // The array always has two slots; for approvers slot 1 stays null, and Tables[1] is
            // only read when IsNonApprover is true.
            NodeArray[0] = FiscalNode;
            if (IsNonApprover)
            {
                NodeArray[1] = BranchNode;
            }
            // One DataTable comes back per query node, in the same order as NodeArray.
            DataTable[] Tables = Store.QueryTables(StartupChecks.DataSource, NodeArray);
            RowCursor FiscalRows = new RowCursor(Tables[0]);
            if (IsNonApprover)
            {
                BranchRows = new RowCursor(Tables[1]);
                // Indexed on the CachedString2229 column.
                BranchRows.AddIndex(StringTable.CachedString2229(), StringTable.GetText4());
            }

            // Item 0 is a translated entry that CollectReportParameters reads as "use the start
            // date". When fiscal rows exist, a CachedString249 entry follows, then one formatted
            // date per fiscal row.
            ComboBoxFromFiscalDate.Items.Clear();
            ComboBoxFromFiscalDate.Items.Add(Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.GetLiteral5006(), StringTable.CachedString1738(), AppConfig.LastFileName));
            if (FiscalRows.Count() > 0)
            {
                ComboBoxFromFiscalDate.Items.Add(StringTable.CachedString249());
            }
            // An empty result skips the loop, and the combo then holds only item 0.
            FiscalRows.MoveFirst();
            while (!FiscalRows.IsEof())
            {
                ComboBoxFromFiscalDate.Items.Add(DateHelper.FormatDateDefault(FiscalRows.GetString(StringTable.CachedString1743())));
                FiscalRows.MoveNext();
            }
            // The confirm-status combo's first three indices are what CollectReportParameters maps
            // to DisclosureKind values.
            AppHelpers.PopulateSortOptions(ComboBoxConfirmStatus);
            AppHelpers.FillChoicesWithOption(ComboBoxLanguage, true);
            AppHelpers.LoadPrinterList(ComboBoxPrinter);
            if (IsNonApprover)
            {
                // A translated entry is added ahead of the branch rows; its text and key are the
                // same translated string.
                PanelBranchList.AddCheckBox(Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.GetLiteral5006(), StringTable.CachedString2227(), AppConfig.LastFileName), StringTable.GetText4(), Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.GetLiteral5006(), StringTable.CachedString2227(), AppConfig.LastFileName));
                BranchRows.MoveFirst();
                while (!BranchRows.IsEof())
                {
                    // Each branch checkbox shows a prefix, the branch code, a separator and the
                    // trimmed name. Its value comes from the CachedString227 column and its key is
                    // the code.
                    PanelBranchList.AddCheckBox(StringTable.LoadString485() + BranchRows.GetString(StringTable.CachedString2229()) + StringTable.CachedString1069() + BranchRows.GetString(StringTable.CachedString2200()).Trim(), BranchRows.GetString(StringTable.CachedString227()), BranchRows.GetString(StringTable.CachedString2229()));
                    BranchRows.MoveNext();
                }
            }
            // The fiscal combo always has item 0 by now; the other combos rely on their helper
            // fill calls for a first item.
            Window_Reset();
        }

        /// <summary>
        /// Maps the host tab's action slots to buttons: Slot2 resets, Slot3 previews and Slot4
        /// prints. Any other flag is ignored. TryClick goes through the button, so its own checks
        /// apply.
        /// </summary>
        public override void OnSettingsApplied(CustomTabPage.TabPageFlag Conditions)
        {
            switch (Conditions)
            {
                case CustomTabPage.TabPageFlag.Slot2:
                    {
                        ButtonReset.TryClick();
                        break;
                    }
                case CustomTabPage.TabPageFlag.Slot3:
                    {
                        ButtonPreview.TryClick();
                        break;
                    }
                case CustomTabPage.TabPageFlag.Slot4:
                    {
                        ButtonPrint.TryClick();
                        break;
                    }
            }
        }

        /// <summary>
        /// Enables exactly the three slots that OnSettingsApplied handles.
        /// </summary>
        private void EnableTabActions()
        {
            MainForm.SetFlag(CustomTabPage.TabPageFlag.Slot2, true);
            MainForm.SetFlag(CustomTabPage.TabPageFlag.Slot3, true);
            MainForm.SetFlag(CustomTabPage.TabPageFlag.Slot4, true);
        }

        /// <summary>
        /// Maps disclosure levels 1 through 5 to level column names. Any other value gives null,
        /// which PrepareReportData and AppendLevelCondition treat as "no level column or level
        /// filter".
        /// </summary>
        private static string DisclosureField(decimal Level)
        {
            if (Level == 1m)
            {
                return StringTable.CachedString1273();
            }
            if (Level == 2m)
            {
                return StringTable.CachedString1274();
            }
            if (Level == 3m)
            {
                return StringTable.CachedString1275();
            }
            if (Level == 4m)
            {
                return StringTable.CachedString1276();
            }
            if (Level == 5m)
            {
                return StringTable.CachedString1277();
            }
            return null;
        }

        /// <summary>
        /// Always appends the separator and AND keyword. The comparison of the level column in the
        /// CachedString2192 table against the escaped code is appended only when LevelField is
        /// non-null.
        /// </summary>
        private static string AppendLevelCondition(ImportBase Store, string Criteria, string LevelField, string Code)
        {
            Criteria = Criteria + StringTable.CachedString217() + Store.AndKeyword();
            if (LevelField != null)
            {
                Criteria = string.Concat(new string[] { Criteria, StringTable.CachedString217(), Store.TableColumn(StringTable.CachedString2192(), LevelField), StringTable.CachedString2496(), Store.EscapeValue(Code), StringTable.CachedString216() });
            }
            return Criteria;
        }

        /// <summary>
        /// Builds the ledger for the range, then builds and runs one grouped query. It selects the
        /// level column when there is one, three descriptive columns, an opening sum and one sum
        /// per active period. The result is kept in ReportRows for the writer. It returns false
        /// only when the worker asks to cancel.
        /// </summary>
        public bool PrepareReportData(object Parameters, ProgressDialog Dialog, BackgroundWorker Worker)
        {
            ReportParameters info = (ReportParameters)Parameters;
            ImportBase Store = StartupChecks.ActiveStore;
            // Called on the store before this run's query is built.
            Store.MakeUniqueName();
            ColumnDef AccountColumn = new ColumnDef();
            ColumnDef LevelColumn = new ColumnDef();
            SchemaNode QueryNode = new SchemaNode();
            string FieldList = null;
            int ChildIndex = 0;
            // Null for a level outside 1 to 5, which leaves out the level column and the level
            // conditions below.
            string LevelField = DisclosureField(info.DisclosureLevel);

            // A new LedgerBuilder replaces the previous run's instance. Generate must run before
            // BuildFileLink is called further down.
            Ledger_Instance = new LedgerBuilder();
            Ledger_Instance.CurrentAccount = info.StatusCode;
            Ledger_Instance.RangeEnd = info.FromDate;
            Ledger_Instance.RangeStart = info.ToDate;
            if (IsNonApprover)
            {
                // The ledger gets the branch panel only when it is in use, so branch selection
                // carries into the ledger.
                Ledger_Instance.Footer = PanelBranchList;
            }
            Ledger_Instance.ReportType = info.DisclosureKind;
            Ledger_Instance.HasPriorPeriod = false;
            Ledger_Instance.IncludeClosing = false;
            Ledger_Instance.IncludeRange = false;
            Ledger_Instance.ProcessSubLedger = true;
            // Settings fixed for this report: no prior period, no closing entries, no range flag,
            // and sub-ledgers processed.
            Ledger_Instance.Generate();

            // Definition for column slot 0. Its Format places the same CachedString849 column of
            // two tables, CachedString999 and CachedString846, on either side of CachedString1000.
            AccountColumn.Reset();
            AccountColumn.Name = StartupChecks.DataSource;
            AccountColumn.Type = StartupChecks.SessionToken;
            AccountColumn.Length = StringTable.CachedString1054();
            AccountColumn.Decimals = StringTable.CachedString999();
            AccountColumn.Format = Store.TableColumn(StringTable.CachedString999(), StringTable.CachedString849()) + StringTable.CachedString1000() + Store.TableColumn(StringTable.CachedString846(), StringTable.CachedString849());

            LevelColumn.Reset();
            LevelColumn.Name = StartupChecks.DataSource;
            LevelColumn.Type = StartupChecks.SessionToken;
            LevelColumn.Length = StringTable.CachedString1054();
            LevelColumn.Decimals = StringTable.CachedString2192();
            // Without a level field, the level column definition keeps the Format that Reset left.
            if (LevelField != null)
            {
                LevelColumn.Format = Store.TableColumn(StringTable.CachedString2192(), StringTable.CachedString849()) + StringTable.CachedString1000() + Store.TableColumn(StringTable.CachedString999(), LevelField);
            }

            QueryNode.Reset();
            QueryNode.Title = StartupChecks.DataSource;
            QueryNode.Description = StartupChecks.SessionToken;
            QueryNode.Note = StringTable.CachedString1234();
            QueryNode.Label = StringTable.CachedString846();
            // The list starts as GetText4 and is replaced by the level column when there is one.
            // Every later field is appended after a GetText37 separator.
            FieldList = StringTable.GetText4();
            if (LevelField != null)
            {
                FieldList = Store.TableColumn(StringTable.CachedString2192(), LevelField, StringTable.CachedString849());
            }
            FieldList = FieldList + StringTable.GetText37() + Store.TableColumn(StringTable.CachedString2192(), StringTable.CachedString1246());
            FieldList = FieldList + StringTable.GetText37() + Store.TableColumn(StringTable.CachedString2192(), StringTable.CachedString1247());
            FieldList = FieldList + StringTable.GetText37() + Store.TableColumn(StringTable.CachedString2192(), StringTable.CachedString1255());
            // Opening sum: the amount column counts when the date column compared with FromDate
            // through CachedString228 holds, otherwise the CachedString272 default. The total is
            // named CachedString2468.
            string Condition = Store.TableColumn(StringTable.CachedString846(), StringTable.CachedString856()) + StringTable.CachedString228() + Store.EscapeValue(info.FromDate) + StringTable.CachedString216();
            string SumField = Store.TableColumn(StringTable.CachedString846(), StringTable.CachedString854());
            string SumDefault = StringTable.CachedString272();
            string SumExpression = Store.IfExpression(Condition, SumField, SumDefault);
            FieldList = FieldList + StringTable.GetText37() + Store.SumOf(SumExpression, StringTable.CachedString2468());
            // One conditional sum per active period, so the query has ActiveCount + 1 sum columns.
            for (int LoopInt = 0; LoopInt <= info.ActiveCount - 1; LoopInt++)
            {
                // A row counts for period i when its date passes the CachedString857 comparison
                // with the period's label and the CachedString859 comparison with its remark,
                // joined by AND.
                Condition = Store.TableColumn(StringTable.CachedString846(), StringTable.CachedString856()) + StringTable.CachedString857() + Store.EscapeValue(info.LabelAt(LoopInt)) + StringTable.CachedString216();
                Condition = Condition + StringTable.CachedString217() + Store.AndKeyword();
                Condition = string.Concat(new string[] { Condition, StringTable.CachedString217(), Store.TableColumn(StringTable.CachedString846(), StringTable.CachedString856()), StringTable.CachedString859(), Store.EscapeValue(info.RemarkAt(LoopInt)), StringTable.CachedString216() });
                SumField = Store.TableColumn(StringTable.CachedString846(), StringTable.CachedString854());
                SumDefault = StringTable.CachedString272();
                SumExpression = Store.IfExpression(Condition, SumField, SumDefault);
                // (1000 + i).ToString().Substring(1) gives a three-digit suffix: i = 7 gives
                // "1007", then "007". Aliases therefore run from suffix 000 to 119 across the 120
                // possible periods. The writers rebuild the same names to read the values.
                FieldList = FieldList + StringTable.GetText37() + Store.SumOf(SumExpression, StringTable.CachedString2469() + (1000 + LoopInt).ToString().Substring(1));
            }
            // The field list becomes the node's name, and the two column definitions fill slots 0
            // and 1.
            QueryNode.Name = FieldList;
            QueryNode.SetColumnAt(0, AccountColumn);
            QueryNode.SetColumnAt(1, LevelColumn);

            // The criteria start from the ledger's link for the CachedString846 table, then add a
            // comparison of its date column with ToDate.
            string Criteria = Ledger_Instance.BuildFileLink(StringTable.CachedString846());
            Criteria = Criteria + StringTable.CachedString217() + Store.AndKeyword();
            Criteria = string.Concat(new string[] { Criteria, StringTable.CachedString217(), Store.TableColumn(StringTable.CachedString846(), StringTable.CachedString856()), StringTable.CachedString859(), Store.EscapeValue(info.ToDate), StringTable.CachedString216() });
            if (IsNonApprover)
            {
                // For non-approvers, the branch panel appends its own condition on the
                // CachedString846 table.
                Criteria = Criteria + PanelBranchList.BuildQuery(StringTable.CachedString846(), true);
            }
            // Each optional provider adds a level condition with its own code, and its child nodes
            // go into consecutive slots with the flag set to false.
            if (DataProviders.PagedRecordFetcherProvider != null)
            {
                Criteria = AppendLevelCondition(Store, Criteria, LevelField, StringTable.CachedString1245());
                SchemaNode[] Children = DataProviders.PagedRecordFetcherProvider.Invoke(info.ActiveCount, info.FromDate, info.ToDate, info.DisclosureKind, info.Labels, info.Remarks);
                // ChildIndex carries across providers. If the first returns 2 children they take
                // slots 0 and 1, and 3 from the second take slots 2, 3 and 4.
                for (int LoopInt = 0; LoopInt <= Children.Length - 1; LoopInt++)
                {
                    QueryNode.SetChildAt(ChildIndex, Children[LoopInt]);
                    QueryNode.SetFlagAt(ChildIndex, false);
                    ChildIndex++;
                }
            }
            if (DataProviders.AllRecordsPagedQueryProvider != null)
            {
                Criteria = AppendLevelCondition(Store, Criteria, LevelField, StringTable.CachedString1243());
                SchemaNode[] Children = DataProviders.AllRecordsPagedQueryProvider.Invoke(info.ActiveCount, info.FromDate, info.ToDate, info.DisclosureKind, info.Labels, info.Remarks);
                for (int LoopInt = 0; LoopInt <= Children.Length - 1; LoopInt++)
                {
                    QueryNode.SetChildAt(ChildIndex, Children[LoopInt]);
                    QueryNode.SetFlagAt(ChildIndex, false);
                    ChildIndex++;
                }
            }
            // Upgrade candidates get three more level conditions, each with its own literal code.
            if (StartupChecks.IsUpgradeCandidate)
            {
                Criteria = AppendLevelCondition(Store, Criteria, LevelField, StringTable.GetLiteral4122());
                Criteria = AppendLevelCondition(Store, Criteria, LevelField, StringTable.GetLiteral4128());
                Criteria = AppendLevelCondition(Store, Criteria, LevelField, StringTable.GetLiteral4125());
            }
            // Kind CachedString306 adds the CachedString1076 column as a condition, and kind
            // CachedString310 adds it negated. Kind CachedString238, the combo's index 0 and the
            // default, adds neither.
            if (Operators.CompareString(info.DisclosureKind, StringTable.CachedString306(), false) == 0)
            {
                Criteria = Criteria + StringTable.CachedString217() + Store.AndKeyword();
                Criteria = Criteria + StringTable.CachedString217() + Store.TableColumn(StringTable.CachedString846(), StringTable.CachedString1076());
            }
            else if (Operators.CompareString(info.DisclosureKind, StringTable.CachedString310(), false) == 0)
            {
                Criteria = Criteria + StringTable.CachedString217() + Store.AndKeyword();
                Criteria = Criteria + StringTable.CachedString217() + Store.NotKeyword();
                Criteria = Criteria + StringTable.CachedString217() + Store.TableColumn(StringTable.CachedString846(), StringTable.CachedString1076());
            }
            // The node's Alias carries the criteria and its Source the quoted account column.
            QueryNode.Alias = Criteria;
            QueryNode.Source = Store.QuoteIdentifier(StringTable.CachedString849());
            // The Target list joins the opening alias and every period alias with the OR keyword,
            // each followed by CachedString1073, using the same three-digit suffixes as the sums.
            string GroupList = Store.QuoteIdentifier(StringTable.CachedString2468()) + StringTable.CachedString1073();
            for (int LoopInt = 0; LoopInt <= info.ActiveCount - 1; LoopInt++)
            {
                GroupList = GroupList + StringTable.CachedString217() + Store.OrKeyword();
                GroupList = GroupList + StringTable.CachedString217() + Store.QuoteIdentifier(StringTable.CachedString2469() + (1000 + LoopInt).ToString().Substring(1)) + StringTable.CachedString1073();
            }
            QueryNode.Target = GroupList;
            QueryNode.Destination = StringTable.CachedString2470();

            // Three indexes are added. The writers seek a group code under CachedString2497 and
            // walk rows in the order of CachedString2499.
            ReportRows = new RowCursor(Store.QueryTable(QueryNode, info.Language));
            ReportRows.AddIndex(StringTable.CachedString1255(), StringTable.CachedString2497());
            ReportRows.AddIndex(StringTable.CachedString849(), StringTable.CachedString1926());
            ReportRows.AddIndex(StringTable.CachedString2498(), StringTable.CachedString2499());
            // Cancellation is checked only after the query returns, so a cancel during the query
            // takes effect here. Callers then save the ledger and stop.
            if (Worker != null)
            {
                if (Worker.CancellationPending)
                {
                    return false;
                }
                Worker.ReportProgress(40);
            }
            return true;
        }

        /// <summary>
        /// Interop version of the writer. It copies a template from resources, fills it through a
        /// running Excel instance, deletes the unused period columns, and then either saves and
        /// opens the file or prints it and deletes it.
        /// </summary>
        public bool WriteExcelReport(object Parameters, ProgressDialog Dialog, BackgroundWorker Worker)
        {
            ReportParameters info = (ReportParameters)Parameters;
            string FilePath = null;
            // The ledger is saved even when data preparation was cancelled.
            if (!PrepareReportData(Parameters, Dialog, Worker))
            {
                Ledger_Instance.SaveReport();
                return false;
            }
            // No rows means no workbook: Excel is never started and false is returned.
            if (ReportRows.Count() == 0)
            {
                Ledger_Instance.SaveReport();
                return false;
            }
            ProgressDialog.ExcelSession Session = new ProgressDialog.ExcelSession();
            Excel.Application ExcelApp = Session.ExcelApp;
            // Without a worker the call is synchronous, and Excel is made visible while it fills
            // the sheet.
            if (Worker == null)
            {
                ExcelApp.Visible = true;
            }
            if (Worker != null)
            {
                if (Worker.CancellationPending)
                {
                    Session.Close2();
                    Ledger_Instance.SaveReport();
                    return false;
                }
                Worker.ReportProgress(50);
            }
            string Language = info.Language;
            // The two languages checked here get their own template; any other language uses the
            // first one.
            if (Operators.CompareString(Language, StringTable.CachedString320(), false) == 0)
            {
                // The resource bytes are written to a file named from LoadString607, and the
                // returned path is the copy opened below.
                FilePath = Utilities.SaveBytesToFile(AppResources.GetBytes54(), StringTable.LoadString607(), null);
            }
            else if (Operators.CompareString(Language, StringTable.CachedString290(), false) == 0)
            {
                FilePath = Utilities.SaveBytesToFile(AppResources.GetBytes56(), StringTable.LoadString607(), null);
            }
            else
            {
                FilePath = Utilities.SaveBytesToFile(AppResources.GetBytes54(), StringTable.LoadString607(), null);
            }
            Excel.Workbook Workbook = ExcelApp.Workbooks.Open(FilePath);
            ((Excel._Workbook)Workbook).Activate();
            // The target sheet is looked up by name in the template.
            Excel.Worksheet Sheet = (Excel.Worksheet)Workbook.Sheets[StringTable.GetLiteral5007()];
            ((Excel._Worksheet)Sheet).Activate();
            // The CachedString877 cell gets a language-specific configuration message; for any
            // other language it keeps the template's content.
            if (Operators.CompareString(Language, StringTable.CachedString320(), false) == 0)
            {
                Sheet.Range[StringTable.CachedString877()].Formula = AppConfig.StatusMessage;
            }
            else if (Operators.CompareString(Language, StringTable.CachedString290(), false) == 0)
            {
                Sheet.Range[StringTable.CachedString877()].Formula = AppConfig.DetailMessage;
            }
            // Non-approvers get a translated heading followed by the selected branches, wrapped in
            // LoadString443 and LoadString444. Approvers get a different translated heading.
            if (IsNonApprover)
            {
                Sheet.Range[StringTable.CachedString2204()].Formula = string.Concat(Translator.Translate(string.Concat(Utilities.BuildObjectPath(this), StringTable.CachedString2205()), StringTable.GetLiteral5008(), info.Language), StringTable.LoadString443(), PanelBranchList.GetSelectionText(), StringTable.LoadString444());
            }
            else
            {
                Sheet.Range[StringTable.CachedString2204()].Formula = Translator.Translate(string.Concat(Utilities.BuildObjectPath(this), StringTable.CachedString2205()), StringTable.GetLiteral5009(), info.Language);
            }
            string CellText = Translator.Translate(string.Concat(Utilities.BuildObjectPath(this), StringTable.CachedString2205()), StringTable.CachedString2207(), info.Language);
            // The translated caption's CachedString2208 placeholder is replaced with today's date.
            CellText = CellText.Replace(StringTable.CachedString2208(), DateHelper.FormatDate(DateAndTime.Today, StringTable.CachedString254(), false));
            Sheet.Range[StringTable.CachedString2472()].Formula = CellText;
            CellText = Translator.Translate(string.Concat(Utilities.BuildObjectPath(this), StringTable.CachedString2205()), StringTable.CachedString2473(), info.Language);
            // The opening heading shows the day before FromDate. A FromDate of 20240301 gives 29
            // February 2024, so leap years are handled by AddDays.
            CellText = CellText.Replace(StringTable.CachedString2474(), DateHelper.FormatDate(DateHelper.ParseDate(info.FromDate).AddDays(-1d), true));
            Sheet.Range[StringTable.CachedString2475()].Formula = CellText;
            // Period headings go in row 4 from column 4: period i is in column i + 4. Each heading
            // is the first two characters of the formatted label, then CachedString249, then the
            // formatted remark.
            for (int LoopInt = 0; LoopInt <= info.ActiveCount - 1; LoopInt++)
            {
                CellText = DateHelper.FormatDate(info.LabelAt(LoopInt), true).Substring(0, 2);
                CellText = string.Concat(CellText, StringTable.CachedString249());
                CellText = string.Concat(CellText, DateHelper.FormatDate(info.RemarkAt(LoopInt), true));
                Sheet.Range[RangeHelper.CellReference(4, LoopInt + 4)].Formula = CellText;
            }
            CellText = Translator.Translate(string.Concat(Utilities.BuildObjectPath(this), StringTable.CachedString2205()), StringTable.CachedString2508(), info.Language);
            // The end-date caption's CachedString2293 placeholder gets the formatted ToDate.
            CellText = CellText.Replace(StringTable.CachedString2293(), DateHelper.FormatDate(info.ToDate, true));
            Sheet.Range[StringTable.CachedString2552()].Formula = CellText;
            // Row 5 holds the report format value over every period column and over two named
            // cells. The period totals' formulas start at row 5.
            Sheet.Range[StringTable.CachedString2432()].Formula = AppConfig.ReportFormat;
            for (int LoopInt = 0; LoopInt <= info.ActiveCount - 1; LoopInt++)
            {
                Sheet.Range[RangeHelper.CellReference(5, LoopInt + 4)].Formula = AppConfig.ReportFormat;
            }
            Sheet.Range[StringTable.CachedString2476()].Formula = AppConfig.ReportFormat;

            // Each row of the pair table is a group: column 0 is the heading text and column 1 is
            // the code that rows are matched on.
            string[,] Groups = ResourceLookup.BuildPairTable(info.Language, false);
            int RowIndex = 6;
            // Length counts every cell of the two-dimensional array, so with two columns, halving
            // gives the row count: 24 cells give 12 groups.
            int GroupCount = (int)Math.Round(Groups.Length / 2d);
            // Group order on the sheet follows the pair table, not the query order.
            for (int GroupInt = 0; GroupInt <= GroupCount - 1; GroupInt++)
            {
                // The group code is looked up under one index, then the cursor switches to the
                // walking index at the same position. The walk relies on rows of one group being
                // adjacent under that index, and it ends at the first row with another code.
                ReportRows.UseIndex(StringTable.CachedString2497());
                ReportRows.Seek(Groups[GroupInt, 1].ToString());
                if (!ReportRows.IsEof())
                {
                    int Position = ReportRows.Position();
                    ReportRows.UseIndex(StringTable.CachedString2499());
                    ReportRows.SetPosition(Position);
                    bool HeaderWritten = false;
                    while (!ReportRows.IsEof() && Operators.CompareString(ReportRows.GetString(StringTable.CachedString1255()), Groups[GroupInt, 1].ToString(), false) == 0)
                    {
                        // A row whose opening sum and every period sum are zero is skipped. A
                        // group whose rows are all zero gets no heading at all.
                        bool AllZero = true;
                        if (ReportRows.GetDecimal(StringTable.CachedString2468()) != decimal.Zero)
                        {
                            AllZero = false;
                        }
                        for (int LoopInt = 0; LoopInt <= info.ActiveCount - 1; LoopInt++)
                        {
                            if (ReportRows.GetDecimal(string.Concat(StringTable.CachedString2469(), (1000 + LoopInt).ToString().Substring(1))) != decimal.Zero)
                            {
                                AllZero = false;
                            }
                        }
                        if (AllZero)
                        {
                            ReportRows.MoveNext();
                        }
                        else
                        {
                            // The heading goes one row below RowIndex and data starts two rows
                            // down. From the initial 6, the first heading lands on row 7 and its
                            // first row on row 8.
                            if (!HeaderWritten)
                            {
                                Sheet.Range[string.Concat(StringTable.CachedString2215(), (RowIndex + 1).ToString())].Formula = Groups[GroupInt, 0];
                                Sheet.Range[string.Concat(StringTable.CachedString2215(), (RowIndex + 1).ToString())].Font.Bold = true;
                                RowIndex += 2;
                                HeaderWritten = true;
                            }
                            // The account number is written only when its first character differs
                            // from CachedString2371; the name column is written either way.
                            if (Operators.CompareString(ReportRows.GetString(StringTable.CachedString849()).Substring(0, 1), StringTable.CachedString2371(), false) != 0)
                            {
                                Sheet.Range[string.Concat(StringTable.CachedString238(), RowIndex.ToString())].Formula = ReportRows.GetString(StringTable.CachedString849());
                            }
                            // SelectTextOrFallback chooses between the two name columns for the
                            // report language.
                            Sheet.Range[string.Concat(StringTable.CachedString2215(), RowIndex.ToString())].Formula = Utilities.SelectTextOrFallback(ReportRows.GetString(StringTable.CachedString1246()), ReportRows.GetString(StringTable.CachedString1247()), info.Language);
                            Sheet.Range[string.Concat(StringTable.CachedString306(), RowIndex.ToString())].Formula = ReportRows.GetDecimal(StringTable.CachedString2468());
                            for (int LoopInt = 0; LoopInt <= info.ActiveCount - 1; LoopInt++)
                            {
                                Sheet.Range[RangeHelper.CellReference(RowIndex, LoopInt + 4)].Formula = ReportRows.GetDecimal(string.Concat(StringTable.CachedString2469(), (1000 + LoopInt).ToString().Substring(1)));
                            }
                            // Row total formula in the CachedString2477 column, built from fixed
                            // pieces around this row's number.
                            Sheet.Range[string.Concat(StringTable.CachedString2477(), RowIndex.ToString())].Formula = string.Concat(new string[] { StringTable.CachedString2553(), RowIndex.ToString(), StringTable.CachedString2479(), RowIndex.ToString(), StringTable.CachedString2481() });
                            ReportRows.MoveNext();
                            RowIndex++;
                        }
                    }
                }
                if (Worker != null)
                {
                    if (Worker.CancellationPending)
                    {
                        Session.Close2();
                        Ledger_Instance.SaveReport();
                        return false;
                    }
                    // Progress runs from 50 toward 90. Group 6 of 12 reports 50 + round(40 × 0.5)
                    // = 70, and the last group, 11 of 12, reports 87.
                    Worker.ReportProgress(50 + (int)Math.Round(40d * ((double)GroupInt / (double)GroupCount)));
                }
            }

            // The totals row is the row after the last data row. Its opening total sums up to
            // RowIndex - 1.
            Sheet.Range[string.Concat(StringTable.CachedString306(), RowIndex.ToString())].Formula = string.Concat(StringTable.CachedString2480(), (RowIndex - 1).ToString(), StringTable.CachedString2481());
            for (int LoopInt = 0; LoopInt <= info.ActiveCount - 1; LoopInt++)
            {
                // Each period total is a formula over its column from row 5 to the last data row.
                Sheet.Range[RangeHelper.CellReference(RowIndex, LoopInt + 4)].Formula = string.Concat(new string[] { StringTable.CachedString2554(), RangeHelper.CellReference(5, LoopInt + 4), StringTable.CachedString237(), RangeHelper.CellReference(RowIndex - 1, LoopInt + 4), StringTable.CachedString2481() });
            }
            Sheet.Range[string.Concat(StringTable.CachedString2477(), RowIndex.ToString())].Formula = string.Concat(StringTable.CachedString2555(), (RowIndex - 1).ToString(), StringTable.CachedString2481());
            // Three border passes: continuous lines on the body, a hairline pass on the body, and
            // full borders on the totals row.
            RangeHelper.ApplyBorders(ExcelApp, Sheet, string.Concat(StringTable.CachedString2484(), (RowIndex - 1).ToString()), Excel.XlLineStyle.xlContinuous, true, true, true, true, true, false);
            RangeHelper.ApplyBorders(ExcelApp, Sheet, string.Concat(StringTable.CachedString2484(), (RowIndex - 1).ToString()), Excel.XlLineStyle.xlContinuous, Excel.XlBorderWeight.xlHairline, false, false, false, false, false, true);
            RangeHelper.ApplyBorders(ExcelApp, Sheet, string.Concat(StringTable.CachedString306(), RowIndex.ToString(), StringTable.CachedString2485(), RowIndex.ToString()), Excel.XlLineStyle.xlContinuous, true, true, true, true, true, true);
            // The totals row is selected to set its height to 24.3 points and make it bold.
            string RangeText = string.Concat(RowIndex.ToString(), StringTable.CachedString237(), RowIndex.ToString());
            ((Excel.Range)Sheet.Rows[RangeText]).Select();
            ((Excel.Range)ExcelApp.Selection).RowHeight = 24.3;
            ((Excel.Range)ExcelApp.Selection).Font.Bold = true;
            // Periods fill columns 4 through ActiveCount + 3, so deletion starts at the first
            // unused column. With 3 periods, columns 4, 5 and 6 stay and deletion starts at column
            // 7.
            RangeText = string.Concat(RangeHelper.CellReference(1, info.ActiveCount + 4, RangeHelper.AddressPart.Column), StringTable.CachedString2479());
            ((Excel.Range)Sheet.Columns[RangeText]).Select();
            ((Excel.Range)ExcelApp.Selection).Delete();
            if (ReportRows.Count() == 0)
            {
                Session.Close2();
            }
            else if (info.Action == ProgressDialog.TaskKind.None)
            {
                Sheet.Range[StringTable.CachedString2486()].Select();
                Workbook.Save();
                ((Excel._Workbook)Workbook).Close();
                Session.Close2();
                Process.Start(FilePath);
                AppHelpers.LogEvent(FilePath);
            }
            else if (info.Action == ProgressDialog.TaskKind.Idle)
            {
                ((Excel._Workbook)Workbook).PrintOut();
                ((Excel._Workbook)Workbook).Close();
                File.Delete(FilePath);
                Session.Close2();
            }
            // The ledger is saved after the workbook is finished and before progress reaches 100.
            Ledger_Instance.SaveReport();
            if (Worker != null)
            {
                Worker.ReportProgress(100);
            }
            return true;
        }

        /// <summary>
        /// EPPlus version of the writer, and the one the buttons run. Dialog and Worker default to
        /// null, so ButtonTest can call it directly. It fills a template copy without Excel, hides
        /// unused period columns, and saves in place. Excel is started only when printing.
        /// </summary>
        public bool WriteOfficeOpenXmlReport(object Parameters, ProgressDialog Dialog = null, BackgroundWorker Worker = null)
        {
            ReportParameters info = (ReportParameters)Parameters;
            string FilePath = null;
            ExcelPackage Package = null;
            ExcelWorkbook Workbook = null;
            ExcelWorksheet Sheet = null;
            // Same early exits as the interop writer: the ledger is saved and false is returned
            // when preparation is cancelled or returns no rows.
            if (!PrepareReportData(Parameters, Dialog, Worker))
            {
                Ledger_Instance.SaveReport();
                return false;
            }
            if (ReportRows.Count() == 0)
            {
                Ledger_Instance.SaveReport();
                return false;
            }
            // Template selection: CachedString291 and CachedString290 each have their own
            // template, and any other language uses the GetBytes54 one. The copy is named from
            // LoadString609.
            string Language = info.Language;
            if (Operators.CompareString(Language, StringTable.CachedString291(), false) == 0)
            {
                FilePath = Utilities.SaveBytesToFile(AppResources.GetBytes55(), StringTable.LoadString609(), null);
            }
            else if (Operators.CompareString(Language, StringTable.CachedString290(), false) == 0)
            {
                FilePath = Utilities.SaveBytesToFile(AppResources.GetBytes56(), StringTable.LoadString609(), null);
            }
            else
            {
                FilePath = Utilities.SaveBytesToFile(AppResources.GetBytes54(), StringTable.LoadString609(), null);
            }
            // The package is opened on the copied file, so Package.Save writes back into that
            // copy.
            Package = new ExcelPackage(new FileInfo(FilePath));
            Workbook = Package.Workbook;
            Sheet = Workbook.Worksheets[StringTable.GetLiteral5005()];
            // The CachedString877 cell takes AppHelpers.GetFirstNonEmptyValueOf for the report
            // language, instead of the per-language branches the interop writer uses.
            Sheet.Cells[StringTable.CachedString877()].Value = AppHelpers.GetFirstNonEmptyValueOf(info.Language);
            if (IsNonApprover)
            {
                Sheet.Cells[StringTable.CachedString2204()].Value = string.Concat(Translator.Translate(string.Concat(Utilities.BuildObjectPath(this), StringTable.CachedString2205()), StringTable.GetLiteral5008(), info.Language), StringTable.LoadString443(), PanelBranchList.GetSelectionText(), StringTable.LoadString444());
            }
            else
            {
                Sheet.Cells[StringTable.CachedString2204()].Value = Translator.Translate(string.Concat(Utilities.BuildObjectPath(this), StringTable.CachedString2205()), StringTable.GetLiteral5009(), info.Language);
            }
            string CellText = Translator.Translate(string.Concat(Utilities.BuildObjectPath(this), StringTable.CachedString2205()), StringTable.CachedString2207(), info.Language);
            CellText = CellText.Replace(StringTable.CachedString2208(), DateHelper.FormatDate(DateAndTime.Today, StringTable.CachedString254(), false));
            Sheet.Cells[StringTable.CachedString2472()].Value = CellText;
            CellText = Translator.Translate(string.Concat(Utilities.BuildObjectPath(this), StringTable.CachedString2205()), StringTable.CachedString2473(), info.Language);
            CellText = CellText.Replace(StringTable.CachedString2474(), DateHelper.FormatDate(DateHelper.ParseDate(info.FromDate).AddDays(-1d), true));
            Sheet.Cells[StringTable.CachedString2475()].Value = CellText;
            // Values are assigned as cell values, so decimals keep their numeric type. Only the
            // totals are written as formulas.
            for (int LoopInt = 0; LoopInt <= info.ActiveCount - 1; LoopInt++)
            {
                CellText = DateHelper.FormatDate(info.LabelAt(LoopInt), true).Substring(0, 2);
                CellText = string.Concat(CellText, StringTable.CachedString249());
                CellText = string.Concat(CellText, DateHelper.FormatDate(info.RemarkAt(LoopInt), true));
                Sheet.Cells[ExcelCells.ToCellAddress(4, LoopInt + 4)].Value = CellText;
            }
            CellText = Translator.Translate(string.Concat(Utilities.BuildObjectPath(this), StringTable.CachedString2205()), StringTable.CachedString2508(), info.Language);
            CellText = CellText.Replace(StringTable.CachedString2293(), DateHelper.FormatDate(info.ToDate, true));
            Sheet.Cells[StringTable.CachedString2552()].Value = CellText;
            Sheet.Cells[StringTable.CachedString2432()].Value = AppConfig.ReportFormat;
            for (int LoopInt = 0; LoopInt <= info.ActiveCount - 1; LoopInt++)
            {
                Sheet.Cells[ExcelCells.ToCellAddress(5, LoopInt + 4)].Value = AppConfig.ReportFormat;
            }
            Sheet.Cells[StringTable.CachedString2476()].Value = AppConfig.ReportFormat;

            // Grouping, zero-row skipping and row placement are the same as in WriteExcelReport,
            // starting from RowIndex 6.
            string[,] Groups = ResourceLookup.BuildPairTable(info.Language, false);
            int RowIndex = 6;
            int GroupCount = (int)Math.Round(Groups.Length / 2d);
            for (int GroupInt = 0; GroupInt <= GroupCount - 1; GroupInt++)
            {
                ReportRows.UseIndex(StringTable.CachedString2497());
                ReportRows.Seek(Groups[GroupInt, 1].ToString());
                if (!ReportRows.IsEof())
                {
                    int Position = ReportRows.Position();
                    ReportRows.UseIndex(StringTable.CachedString2499());
                    ReportRows.SetPosition(Position);
                    bool HeaderWritten = false;
                    while (!ReportRows.IsEof() && Operators.CompareString(ReportRows.GetString(StringTable.CachedString1255()), Groups[GroupInt, 1].ToString(), false) == 0)
                    {
                        bool AllZero = true;
                        if (ReportRows.GetDecimal(StringTable.CachedString2468()) != decimal.Zero)
                        {
                            AllZero = false;
                        }
                        for (int LoopInt = 0; LoopInt <= info.ActiveCount - 1; LoopInt++)
                        {
                            if (ReportRows.GetDecimal(string.Concat(StringTable.CachedString2469(), (1000 + LoopInt).ToString().Substring(1))) != decimal.Zero)
                            {
                                AllZero = false;
                            }
                        }
                        if (AllZero)
                        {
                            ReportRows.MoveNext();
                        }
                        else
                        {
                            if (!HeaderWritten)
                            {
                                Sheet.Cells[string.Concat(StringTable.CachedString2215(), (RowIndex + 1).ToString())].Value = Groups[GroupInt, 0];
                                // Bold is set through EPPlus styles on the heading cell.
                                Sheet.Cells[string.Concat(StringTable.CachedString2215(), (RowIndex + 1).ToString())].Style.Font.Bold = true;
                                RowIndex += 2;
                                HeaderWritten = true;
                            }
                            if (Operators.CompareString(ReportRows.GetString(StringTable.CachedString849()).Substring(0, 1), StringTable.CachedString2371(), false) != 0)
                            {
                                Sheet.Cells[string.Concat(StringTable.CachedString238(), RowIndex.ToString())].Value = ReportRows.GetString(StringTable.CachedString849());
                            }
                            Sheet.Cells[string.Concat(StringTable.CachedString2215(), RowIndex.ToString())].Value = Utilities.SelectTextOrFallback(ReportRows.GetString(StringTable.CachedString1246()), ReportRows.GetString(StringTable.CachedString1247()), info.Language);
                            Sheet.Cells[string.Concat(StringTable.CachedString306(), RowIndex.ToString())].Value = ReportRows.GetDecimal(StringTable.CachedString2468());
                            for (int LoopInt = 0; LoopInt <= info.ActiveCount - 1; LoopInt++)
                            {
                                Sheet.Cells[ExcelCells.ToCellAddress(RowIndex, LoopInt + 4)].Value = ReportRows.GetDecimal(string.Concat(StringTable.CachedString2469(), (1000 + LoopInt).ToString().Substring(1)));
                            }
                            Sheet.Cells[string.Concat(StringTable.CachedString2477(), RowIndex.ToString())].Formula = string.Concat(new string[] { StringTable.CachedString2553(), RowIndex.ToString(), StringTable.CachedString2479(), RowIndex.ToString(), StringTable.CachedString2481() });
                            ReportRows.MoveNext();
                            RowIndex++;
                        }
                    }
                }
                if (Worker != null)
                {
                    if (Worker.CancellationPending)
                    {
                        // A cancel here returns before Package.Save, so the copy on disk is the
                        // unfilled template written from resources.
                        Ledger_Instance.SaveReport();
                        return false;
                    }
                    // Progress runs from 40 toward 90: group 6 of 12 reports 40 + round(50 × 0.5)
                    // = 65.
                    Worker.ReportProgress(40 + (int)Math.Round(50d * ((double)GroupInt / (double)GroupCount)));
                }
            }

            // Totals row formulas are built the same way as in the interop writer, with the same
            // range ends.
            Sheet.Cells[string.Concat(StringTable.CachedString306(), RowIndex.ToString())].Formula = string.Concat(StringTable.CachedString2480(), (RowIndex - 1).ToString(), StringTable.CachedString2481());
            for (int LoopInt = 0; LoopInt <= info.ActiveCount - 1; LoopInt++)
            {
                Sheet.Cells[ExcelCells.ToCellAddress(RowIndex, LoopInt + 4)].Formula = string.Concat(new string[] { StringTable.CachedString2554(), ExcelCells.ToCellAddress(5, LoopInt + 4), StringTable.CachedString237(), ExcelCells.ToCellAddress(RowIndex - 1, LoopInt + 4), StringTable.CachedString2481() });
            }
            Sheet.Cells[string.Concat(StringTable.CachedString2477(), RowIndex.ToString())].Formula = string.Concat(StringTable.CachedString2555(), (RowIndex - 1).ToString(), StringTable.CachedString2481());
            ExcelCells.ApplyBorders(Sheet, string.Concat(StringTable.CachedString2484(), (RowIndex - 1).ToString()), ExcelBorderStyle.Thin, true, true, true, true, true, false);
            ExcelCells.ApplyBorders(Sheet, string.Concat(StringTable.CachedString2484(), (RowIndex - 1).ToString()), ExcelBorderStyle.Hair, false, false, false, false, false, true);
            ExcelCells.ApplyBorders(Sheet, string.Concat(StringTable.CachedString306(), RowIndex.ToString(), StringTable.CachedString2485(), RowIndex.ToString()), ExcelBorderStyle.Thin, true, true, true, true, true, true);
            // Row height is set directly on the totals row; no selection is needed with EPPlus.
            Sheet.Row(RowIndex).Height = 24.3;
            // Columns ActiveCount + 4 through 123 are hidden rather than deleted; column 123 is
            // the last of the 120 possible period columns. With 3 periods, columns 7 to 123 are
            // hidden.
            for (int ColumnInt = info.ActiveCount; ColumnInt <= 119; ColumnInt++)
            {
                Sheet.Column(ColumnInt + 4).Hidden = true;
            }
            // The whole sheet is written to the template copy here, before the file is opened or
            // printed.
            Package.Save();
            if (info.Action == ProgressDialog.TaskKind.None)
            {
                Process.Start(FilePath);
                AppHelpers.LogEvent(FilePath);
            }
            else if (info.Action == ProgressDialog.TaskKind.Idle)
            {
                // Printing opens the saved file through Excel interop, prints the sheet named by
                // GetLiteral4984, closes the workbook, deletes the file and ends the Excel
                // session.
                ProgressDialog.ExcelSession Session = new ProgressDialog.ExcelSession();
                Excel.Application ExcelApp = Session.ExcelApp;
                Excel.Workbook PrintBook = ExcelApp.Workbooks.Open(FilePath);
                ((Excel._Workbook)PrintBook).Activate();
                Excel.Worksheet PrintSheet = (Excel.Worksheet)PrintBook.Sheets[StringTable.GetLiteral4984()];
                ((Excel._Worksheet)PrintSheet).Activate();
                ((Excel._Worksheet)PrintSheet).PrintOut();
                ((Excel._Workbook)PrintBook).Close();
                File.Delete(FilePath);
                Session.Close2();
            }
            // The ledger is saved on success too, after any printing.
            Ledger_Instance.SaveReport();
            if (Worker != null)
            {
                Worker.ReportProgress(100);
            }
            return true;
        }

        /// <summary>
        /// Restores every input to its default. The date boxes reapply their fill modes, the start
        /// box from the preset set in Load. The combos return to their first entries, the level to
        /// 1 and the printer to the default. Focus goes to the start date.
        /// </summary>
        private void Window_Reset()
        {
            DateBoxStartDate.ApplyFillMode();
            DateBoxEndDate.ApplyFillMode();
            // Index 0 is the "use the start date" entry, which CollectReportParameters reads as
            // taking StatusCode from the start date.
            ComboBoxFromFiscalDate.SelectedIndex = 0;
            NumericDisclosureLevel.Value = decimal.One;
            ComboBoxConfirmStatus.SelectedIndex = 0;
            ComboBoxLanguage.SelectedIndex = 0;
            AppHelpers.SelectDefaultPrinter(ComboBoxPrinter);
            DateBoxStartDate.Focus();
        }

        /// <summary>
        /// Copies the current inputs into a new ReportParameters. The range is split into calendar
        /// months starting at the start date's month, with each period clipped to the range, and
        /// every month that starts on or before the end date counts as active.
        /// </summary>
        public ReportParameters CollectReportParameters()
        {
            ReportParameters InformationBox = new ReportParameters();
            InformationBox.FromDate = DateBoxStartDate.IsoDate;
            InformationBox.ToDate = DateBoxEndDate.IsoDate;
            // Item 0 takes StatusCode from the start date. Any other item reverses the date parts
            // of the selected text.
            if (ComboBoxFromFiscalDate.SelectedIndex == 0)
            {
                InformationBox.StatusCode = AppHelpers.GetFormattedDate(DateBoxStartDate.IsoDate);
            }
            else
            {
                InformationBox.StatusCode = DateHelper.ReverseDateParts(ComboBoxFromFiscalDate.Text);
            }
            InformationBox.DisclosureLevel = NumericDisclosureLevel.Value;
            // Indices 0, 1 and 2 select CachedString238, CachedString306 and CachedString310. Any
            // other index keeps the constructor's CachedString238.
            switch (ComboBoxConfirmStatus.SelectedIndex)
            {
                case 0:
                    {
                        InformationBox.DisclosureKind = StringTable.CachedString238();
                        break;
                    }
                case 1:
                    {
                        InformationBox.DisclosureKind = StringTable.CachedString306();
                        break;
                    }
                case 2:
                    {
                        InformationBox.DisclosureKind = StringTable.CachedString310();
                        break;
                    }
            }
            InformationBox.Language = AppHelpers.GetModeLabelFor(ComboBoxLanguage.SelectedIndex, true);
            // ConfirmStatus is filled from the printer combo's text.
            InformationBox.ConfirmStatus = ComboBoxPrinter.Text;

            // Year and month come from the first six characters of the start IsoDate. A shorter
            // string makes Substring throw, and non-digit text makes Conversions.ToInteger throw.
            int YearInt = Conversions.ToInteger(DateBoxStartDate.IsoDate.Substring(0, 4));
            int MonthInt = Conversions.ToInteger(DateBoxStartDate.IsoDate.Substring(4, 2));
            // The loop always runs all 120 iterations. Months after the end date only advance the
            // counters.
            for (int LoopInt = 0; LoopInt <= InformationBox.PeriodCount - 1; LoopInt++)
            {
                // (100 + MonthInt).ToString().Substring(1) zero-pads the month: 3 gives "103",
                // then "03". CachedString396 is appended to form the month's start.
                string MonthStart = YearInt.ToString() + (100 + MonthInt).ToString().Substring(1) + StringTable.CachedString396();
                if (Operators.CompareString(MonthStart, DateBoxEndDate.IsoDate, false) <= 0)
                {
                    // Month starts increase, so the last fitting month sets ActiveCount. Every
                    // month up to it fits too, which keeps periods 0 through ActiveCount - 1
                    // filled.
                    InformationBox.ActiveCount = LoopInt + 1;
                    // When the month start sorts before the start date, as in the first month of a
                    // range that begins mid-month, the period begins at the start date instead.
                    if (Operators.CompareString(MonthStart, DateBoxStartDate.IsoDate, false) < 0)
                    {
                        InformationBox.LabelAt(LoopInt, DateBoxStartDate.IsoDate);
                    }
                    else
                    {
                        InformationBox.LabelAt(LoopInt, MonthStart);
                    }
                    // When the month's last day sorts after the end date, the period ends at the
                    // end date, so the last period is clipped to the range.
                    if (Operators.CompareString(DateHelper.GetLastDayOfMonth(MonthStart), DateBoxEndDate.IsoDate, false) > 0)
                    {
                        InformationBox.RemarkAt(LoopInt, DateBoxEndDate.IsoDate);
                    }
                    else
                    {
                        InformationBox.RemarkAt(LoopInt, DateHelper.GetLastDayOfMonth(MonthStart));
                    }
                }
                // Month 12 rolls over to month 1 of the next year, so ranges that cross a year
                // keep consecutive periods.
                if (MonthInt < 12)
                {
                    MonthInt++;
                }
                else
                {
                    YearInt++;
                    MonthInt = 1;
                }
            }
            return InformationBox;
        }

        /// <summary>
        /// Carries one run's inputs from the form through ProgressDialog to the writers and the
        /// data providers. Label and remark arrays have a fixed 120 slots, and only the first
        /// ActiveCount entries are filled.
        /// </summary>
        public class ReportParameters
        {
            private int _PeriodCount;
            private string _FromDate;
            private string _ToDate;
            private string _StatusCode;
            private decimal _DisclosureLevel;
            private string _DisclosureKind;
            private string _Language;
            private string _ConfirmStatus;
            private ProgressDialog.TaskKind _Action;
            private int _ActiveCount;
            private string[] _Labels;
            private string[] _Remarks;

            public ReportParameters()
            {
                // The 120 slots match the three-digit alias suffixes and the hidden columns up to
                // 123. An index of 120 or more makes LabelAt and RemarkAt throw
                // IndexOutOfRangeException.
                _PeriodCount = 120;
                _FromDate = StringTable.GetText4();
                _ToDate = StringTable.GetText4();
                _StatusCode = StringTable.GetText4();
                _DisclosureLevel = decimal.One;
                // The defaults are CachedString238 for the kind, which adds no confirm filter in
                // PrepareReportData, and CachedString320 for the language.
                _DisclosureKind = StringTable.CachedString238();
                _Language = StringTable.CachedString320();
                _ConfirmStatus = StringTable.GetText4();
                _ActiveCount = 0;
                _Labels = new string[_PeriodCount];
                _Remarks = new string[_PeriodCount];
            }

            /// <summary>
            /// Read-only: capacity cannot change after the arrays are allocated.
            /// </summary>
            public int PeriodCount
            {
                get { return _PeriodCount; }
            }

            public string FromDate
            {
                get { return _FromDate; }
                set { _FromDate = value; }
            }

            public string ToDate
            {
                get { return _ToDate; }
                set { _ToDate = value; }
            }

            public string StatusCode
            {
                get { return _StatusCode; }
                set { _StatusCode = value; }
            }

            public decimal DisclosureLevel
            {
                get { return _DisclosureLevel; }
                set { _DisclosureLevel = value; }
            }

            public string DisclosureKind
            {
                get { return _DisclosureKind; }
                set { _DisclosureKind = value; }
            }

            public string Language
            {
                get { return _Language; }
                set { _Language = value; }
            }

            public string ConfirmStatus
            {
                get { return _ConfirmStatus; }
                set { _ConfirmStatus = value; }
            }

            public ProgressDialog.TaskKind Action
            {
                get { return _Action; }
                set { _Action = value; }
            }

            /// <summary>
            /// Number of leading label and remark slots in use. Every loop over periods in this
            /// form stops at ActiveCount - 1.
            /// </summary>
            public int ActiveCount
            {
                get { return _ActiveCount; }
                set { _ActiveCount = value; }
            }

            /// <summary>
            /// Returns the array itself, not a copy, with all 120 slots; entries past ActiveCount
            /// are null. The data providers get this array.
            /// </summary>
            public string[] Labels
            {
                get { return _Labels; }
            }

            /// <summary>
            /// The one-argument overload reads a slot and the two-argument overload writes it, so
            /// LabelAt acts like an indexed property.
            /// </summary>
            public string LabelAt(int Index)
            {
                return _Labels[Index];
            }

            public void LabelAt(int Index, string Value)
            {
                _Labels[Index] = Value;
            }

            public string[] Remarks
            {
                get { return _Remarks; }
            }

            /// <summary>
            /// Remark for period Index, which is the period's end date as set by
            /// CollectReportParameters.
            /// </summary>
            public string RemarkAt(int Index)
            {
                return _Remarks[Index];
            }

            public void RemarkAt(int Index, string Value)
            {
                _Remarks[Index] = Value;
            }
        }
    }
}
