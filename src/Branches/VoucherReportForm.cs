/*
 * Builds a voucher report, or a per-branch report, into an Excel workbook made from an embedded
 * template, and then opens or prints it. The form runs in one of two modes, fixed when it is
 * built. Voucher mode filters by voucher type, number range and date range. Branch mode filters by
 * date range, first link type and the checked branches. On Load the form checks the user's
 * permission, fills its lists and resets its fields. The buttons collect the fields into a
 * VoucherCriteria and pass it to a ProgressDialog, with ExportToExcel as the worker. ExportToExcel
 * first calls PrepareReportData, which stores query results in two RowCursor fields that the
 * export then walks sheet by sheet and voucher by voucher.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using App;
using App.Controls;
using Localization;
using Reports2;
using Excel = Microsoft.Office.Interop.Excel;

namespace Branches
{
    /// <summary>
    /// Report form hosted inside a CustomTabPage. It registers itself as the page's Session and
    /// answers the page's toolbar flags through OnSettingsApplied.
    /// </summary>
    [DesignerGenerated()]
    public class VoucherReportForm : FileDropControl
    {
        /// <summary>
        /// Designer component container. Dispose releases it only when disposing is true and it is
        /// non-null.
        /// </summary>
        private IContainer components;

        // 覆寫 Dispose 以清除元件清單。
        [DebuggerNonUserCode()]
        protected override void Dispose(bool q)
        {
            // The finally block makes base.Dispose run even when releasing the components throws.
            try
            {
                if (q && components != null)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(q);
            }
        }


        // Component Designer 會使用到這個程序
        // 可以使用 Windows Form 設計工具進行修改
        // 請不要使用程式碼編輯器進行修改。
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            Button_Reset = new ScalingButton();
            Button_Print = new ScalingButton();
            ComboBox_Language = new StyledComboBox();
            Label_Language = new ScaledLabel();
            DateBox_EndVoucherDate = new DateTextBox();
            Label_EndVoucherDate = new ScaledLabel();
            DateBox_StartVoucherDate = new DateTextBox();
            Label_StartVoucherDate = new ScaledLabel();
            TextBox_EndVoucherNo = new OverwriteTextBox();
            Label_EndVoucherNo = new ScaledLabel();
            TextBox_StartVoucherNo = new OverwriteTextBox();
            Label_StartVoucherNo = new ScaledLabel();
            ComboBox_Printer = new StyledComboBox();
            Label_Printer = new ScaledLabel();
            Button_Preview = new ScalingButton();
            CheckBox_AutoClose = new ScalingCheckBox();
            TextBox_VoucherType = new OverwriteTextBox();
            Label_VoucherType = new ScaledLabel();
            ComboBox_FirstLinkType = new StyledComboBox();
            Label_FirstLinkType = new ScaledLabel();
            Panel_BranchList = new BranchCheckListForm();
            Label_BranchList = new ScaledLabel();
            Button_Test = new ScalingButton();
            SuspendLayout();
            Button_Reset.Armed = true;
            Button_Reset.ScalingEnabled = true;
            Button_Reset.Font = new Font("細明體", 9.0f, FontStyle.Regular, GraphicsUnit.Point, 136);
            Button_Reset.Location = new Point(11, 591);
            Button_Reset.Margin = new Padding(2, 28, 2, 2);
            Button_Reset.Name = "Button_Reset";
            Button_Reset.LeftOffset = 0;
            Button_Reset.WidthOffset = 0;
            Button_Reset.Size = new Size(110, 24);
            Button_Reset.TabIndex = 190;
            Button_Reset.TabStop = false;
            Button_Reset.Text = "取消(&C)";
            Button_Reset.ToolTipText = "";
            Button_Reset.UseVisualStyleBackColor = true;
            Button_Print.Armed = true;
            Button_Print.ScalingEnabled = true;
            Button_Print.Font = new Font("細明體", 9.0f, FontStyle.Regular, GraphicsUnit.Point, 136);
            Button_Print.Location = new Point(239, 591);
            Button_Print.Margin = new Padding(2, 28, 2, 2);
            Button_Print.Name = "Button_Print";
            Button_Print.LeftOffset = 0;
            Button_Print.WidthOffset = 0;
            Button_Print.Size = new Size(110, 24);
            Button_Print.TabIndex = 189;
            Button_Print.TabStop = false;
            Button_Print.Text = "列印(&P)";
            Button_Print.ToolTipText = "";
            Button_Print.UseVisualStyleBackColor = true;
            ComboBox_Language.SetEnabled(true);
            ComboBox_Language.BackColor = SystemColors.Window;
            ComboBox_Language.SetNormalBackColor(SystemColors.Window);
            ComboBox_Language.SetDisabledBackColor(Color.FromArgb(255, 255, 208));
            ComboBox_Language.DrawMode = DrawMode.OwnerDrawVariable;
            ComboBox_Language.DropDownStyle = ComboBoxStyle.DropDownList;
            ComboBox_Language.Font = new Font("細明體", 9.0f, FontStyle.Regular, GraphicsUnit.Point, 0);
            ComboBox_Language.ForeColor = SystemColors.WindowText;
            ComboBox_Language.SetNormalForeColor(SystemColors.WindowText);
            ComboBox_Language.SetDisabledForeColor(SystemColors.WindowText);
            ComboBox_Language.FormattingEnabled = true;
            ComboBox_Language.SetOwnerDrawEnabled(false);
            ComboBox_Language.Location = new Point(175, 222);
            ComboBox_Language.Margin = new Padding(2);
            ComboBox_Language.Name = "ComboBox_Language";
            ComboBox_Language.SetLeftOffset(0);
            ComboBox_Language.SetWidthOffset(0);
            ComboBox_Language.Size = new Size(146, 26);
            ComboBox_Language.TabIndex = 208;
            ComboBox_Language.SetStoredText("");
            Label_Language.SetAppendTitleSuffix(true);
            Label_Language.Font = new Font("細明體", 9.0f, FontStyle.Regular, GraphicsUnit.Point, 0);
            Label_Language.Location = new Point(11, 225);
            Label_Language.Margin = new Padding(2);
            Label_Language.Name = "Label_Language";
            Label_Language.SetLeftOffset(0);
            Label_Language.SetWidthOffset(0);
            Label_Language.Size = new Size(160, 22);
            Label_Language.TabIndex = 207;
            Label_Language.Text = "列印語系(&N)";
            Label_Language.SetHintText("");
            DateBox_EndVoucherDate.UseDateMask = false;
            DateBox_EndVoucherDate.ControlEnabled = true;
            DateBox_EndVoucherDate.BackColor = SystemColors.Window;
            DateBox_EndVoucherDate.EnabledBackColor = SystemColors.Window;
            DateBox_EndVoucherDate.DisabledBackColor = Color.FromArgb(255, 255, 208);
            DateBox_EndVoucherDate.FillMode = DateTextBox.DatePreset.LastDayOfMonth;
            DateBox_EndVoucherDate.Font = new Font("細明體", 9.0f, FontStyle.Regular, GraphicsUnit.Point, 0);
            DateBox_EndVoucherDate.ForeColor = SystemColors.WindowText;
            DateBox_EndVoucherDate.EnabledForeColor = SystemColors.WindowText;
            DateBox_EndVoucherDate.DisabledForeColor = SystemColors.WindowText;
            DateBox_EndVoucherDate.DateValue = new DateTime(0L);
            DateBox_EndVoucherDate.SelectOnEnter = false;
            DateBox_EndVoucherDate.Location = new Point(175, 186);
            DateBox_EndVoucherDate.Margin = new Padding(2);
            DateBox_EndVoucherDate.MaxLength = 10;
            DateBox_EndVoucherDate.Name = "DateBox_EndVoucherDate";
            DateBox_EndVoucherDate.CompactDate = "";
            DateBox_EndVoucherDate.LeftInset = 0;
            DateBox_EndVoucherDate.WidthInset = 0;
            DateBox_EndVoucherDate.Size = new Size(100, 22);
            DateBox_EndVoucherDate.TabIndex = 200;
            DateBox_EndVoucherDate.Text = "";
            DateBox_EndVoucherDate.PlaceholderText = "";
            DateBox_EndVoucherDate.WordWrap = false;
            Label_EndVoucherDate.SetAppendTitleSuffix(true);
            Label_EndVoucherDate.Font = new Font("細明體", 9.0f, FontStyle.Regular, GraphicsUnit.Point, 0);
            Label_EndVoucherDate.Location = new Point(11, 189);
            Label_EndVoucherDate.Margin = new Padding(2);
            Label_EndVoucherDate.Name = "Label_EndVoucherDate";
            Label_EndVoucherDate.SetLeftOffset(0);
            Label_EndVoucherDate.SetWidthOffset(0);
            Label_EndVoucherDate.Size = new Size(157, 22);
            Label_EndVoucherDate.TabIndex = 199;
            Label_EndVoucherDate.Text = "結束日期(&E)";
            Label_EndVoucherDate.SetHintText("");
            DateBox_StartVoucherDate.UseDateMask = false;
            DateBox_StartVoucherDate.ControlEnabled = true;
            DateBox_StartVoucherDate.BackColor = SystemColors.Window;
            DateBox_StartVoucherDate.EnabledBackColor = SystemColors.Window;
            DateBox_StartVoucherDate.DisabledBackColor = Color.FromArgb(255, 255, 208);
            DateBox_StartVoucherDate.FillMode = DateTextBox.DatePreset.PreviousLastDayOfMonth;
            DateBox_StartVoucherDate.Font = new Font("細明體", 9.0f, FontStyle.Regular, GraphicsUnit.Point, 0);
            DateBox_StartVoucherDate.ForeColor = SystemColors.WindowText;
            DateBox_StartVoucherDate.EnabledForeColor = SystemColors.WindowText;
            DateBox_StartVoucherDate.DisabledForeColor = SystemColors.WindowText;
            DateBox_StartVoucherDate.DateValue = new DateTime(0L);
            DateBox_StartVoucherDate.SelectOnEnter = false;
            DateBox_StartVoucherDate.Location = new Point(175, 160);
            DateBox_StartVoucherDate.Margin = new Padding(2);
            DateBox_StartVoucherDate.MaxLength = 10;
            DateBox_StartVoucherDate.Name = "DateBox_StartVoucherDate";
            DateBox_StartVoucherDate.CompactDate = "";
            DateBox_StartVoucherDate.LeftInset = 0;
            DateBox_StartVoucherDate.WidthInset = 0;
            DateBox_StartVoucherDate.Size = new Size(100, 22);
            DateBox_StartVoucherDate.TabIndex = 198;
            DateBox_StartVoucherDate.Text = "";
            DateBox_StartVoucherDate.PlaceholderText = "";
            DateBox_StartVoucherDate.WordWrap = false;
            Label_StartVoucherDate.SetAppendTitleSuffix(true);
            Label_StartVoucherDate.Font = new Font("細明體", 9.0f, FontStyle.Regular, GraphicsUnit.Point, 0);
            Label_StartVoucherDate.Location = new Point(11, 163);
            Label_StartVoucherDate.Margin = new Padding(2);
            Label_StartVoucherDate.Name = "Label_StartVoucherDate";
            Label_StartVoucherDate.SetLeftOffset(0);
            Label_StartVoucherDate.SetWidthOffset(0);
            Label_StartVoucherDate.Size = new Size(157, 22);
            Label_StartVoucherDate.TabIndex = 197;
            Label_StartVoucherDate.Text = "開始日期(&S)";
            Label_StartVoucherDate.SetHintText("");
            TextBox_EndVoucherNo.SetEditable(true);
            TextBox_EndVoucherNo.BackColor = SystemColors.Window;
            TextBox_EndVoucherNo.SetDefaultBackColor(SystemColors.Window);
            TextBox_EndVoucherNo.SetReadOnlyBackColor(Color.FromArgb(255, 255, 208));
            TextBox_EndVoucherNo.CharacterCasing = CharacterCasing.Upper;
            TextBox_EndVoucherNo.Font = new Font("細明體", 9.0f, FontStyle.Regular, GraphicsUnit.Point, 0);
            TextBox_EndVoucherNo.ForeColor = SystemColors.WindowText;
            TextBox_EndVoucherNo.SetDefaultForeColor(SystemColors.WindowText);
            TextBox_EndVoucherNo.SetReadOnlyForeColor(SystemColors.WindowText);
            TextBox_EndVoucherNo.SetChangedSinceEnter(false);
            TextBox_EndVoucherNo.Location = new Point(175, 124);
            TextBox_EndVoucherNo.Margin = new Padding(2);
            TextBox_EndVoucherNo.MaxLength = 12;
            TextBox_EndVoucherNo.Name = "TextBox_EndVoucherNo";
            TextBox_EndVoucherNo.SetLastSelectionStart(0);
            TextBox_EndVoucherNo.SetLastSelectionLength(0);
            TextBox_EndVoucherNo.Size = new Size(120, 22);
            TextBox_EndVoucherNo.TabIndex = 195;
            TextBox_EndVoucherNo.SetStoredTag("");
            TextBox_EndVoucherNo.WordWrap = false;
            Label_EndVoucherNo.SetAppendTitleSuffix(true);
            Label_EndVoucherNo.Font = new Font("細明體", 9.0f, FontStyle.Regular, GraphicsUnit.Point, 0);
            Label_EndVoucherNo.Location = new Point(11, 127);
            Label_EndVoucherNo.Margin = new Padding(2);
            Label_EndVoucherNo.Name = "Label_EndVoucherNo";
            Label_EndVoucherNo.SetLeftOffset(0);
            Label_EndVoucherNo.SetWidthOffset(0);
            Label_EndVoucherNo.Size = new Size(160, 22);
            Label_EndVoucherNo.TabIndex = 194;
            Label_EndVoucherNo.Text = "結束單號(&E)";
            Label_EndVoucherNo.SetHintText("");
            TextBox_StartVoucherNo.SetEditable(true);
            TextBox_StartVoucherNo.BackColor = SystemColors.Window;
            TextBox_StartVoucherNo.SetDefaultBackColor(SystemColors.Window);
            TextBox_StartVoucherNo.SetReadOnlyBackColor(Color.FromArgb(255, 255, 208));
            TextBox_StartVoucherNo.CharacterCasing = CharacterCasing.Upper;
            TextBox_StartVoucherNo.Font = new Font("細明體", 9.0f, FontStyle.Regular, GraphicsUnit.Point, 0);
            TextBox_StartVoucherNo.ForeColor = SystemColors.WindowText;
            TextBox_StartVoucherNo.SetDefaultForeColor(SystemColors.WindowText);
            TextBox_StartVoucherNo.SetReadOnlyForeColor(SystemColors.WindowText);
            TextBox_StartVoucherNo.SetChangedSinceEnter(false);
            TextBox_StartVoucherNo.Location = new Point(175, 98);
            TextBox_StartVoucherNo.Margin = new Padding(2);
            TextBox_StartVoucherNo.MaxLength = 12;
            TextBox_StartVoucherNo.Name = "TextBox_StartVoucherNo";
            TextBox_StartVoucherNo.SetLastSelectionStart(0);
            TextBox_StartVoucherNo.SetLastSelectionLength(0);
            TextBox_StartVoucherNo.Size = new Size(120, 22);
            TextBox_StartVoucherNo.TabIndex = 192;
            TextBox_StartVoucherNo.SetStoredTag("");
            TextBox_StartVoucherNo.WordWrap = false;
            Label_StartVoucherNo.SetAppendTitleSuffix(true);
            Label_StartVoucherNo.Font = new Font("細明體", 9.0f, FontStyle.Regular, GraphicsUnit.Point, 0);
            Label_StartVoucherNo.Location = new Point(11, 101);
            Label_StartVoucherNo.Margin = new Padding(2);
            Label_StartVoucherNo.Name = "Label_StartVoucherNo";
            Label_StartVoucherNo.SetLeftOffset(0);
            Label_StartVoucherNo.SetWidthOffset(0);
            Label_StartVoucherNo.Size = new Size(160, 22);
            Label_StartVoucherNo.TabIndex = 191;
            Label_StartVoucherNo.Text = "開始單號(&S)";
            Label_StartVoucherNo.SetHintText("");
            ComboBox_Printer.SetEnabled(true);
            ComboBox_Printer.BackColor = SystemColors.Window;
            ComboBox_Printer.SetNormalBackColor(SystemColors.Window);
            ComboBox_Printer.SetDisabledBackColor(Color.FromArgb(255, 255, 208));
            ComboBox_Printer.DrawMode = DrawMode.OwnerDrawVariable;
            ComboBox_Printer.DropDownStyle = ComboBoxStyle.DropDownList;
            ComboBox_Printer.Font = new Font("細明體", 9.0f, FontStyle.Regular, GraphicsUnit.Point, 0);
            ComboBox_Printer.ForeColor = SystemColors.WindowText;
            ComboBox_Printer.SetNormalForeColor(SystemColors.WindowText);
            ComboBox_Printer.SetDisabledForeColor(SystemColors.WindowText);
            ComboBox_Printer.FormattingEnabled = true;
            ComboBox_Printer.SetOwnerDrawEnabled(false);
            ComboBox_Printer.Location = new Point(175, 252);
            ComboBox_Printer.Margin = new Padding(2);
            ComboBox_Printer.Name = "ComboBox_Printer";
            ComboBox_Printer.SetLeftOffset(0);
            ComboBox_Printer.SetWidthOffset(0);
            ComboBox_Printer.Size = new Size(288, 26);
            ComboBox_Printer.Sorted = true;
            ComboBox_Printer.TabIndex = 210;
            ComboBox_Printer.SetStoredText("");
            Label_Printer.SetAppendTitleSuffix(true);
            Label_Printer.Font = new Font("細明體", 9.0f, FontStyle.Regular, GraphicsUnit.Point, 0);
            Label_Printer.Location = new Point(11, 255);
            Label_Printer.Margin = new Padding(2);
            Label_Printer.Name = "Label_Printer";
            Label_Printer.SetLeftOffset(0);
            Label_Printer.SetWidthOffset(0);
            Label_Printer.Size = new Size(160, 22);
            Label_Printer.TabIndex = 209;
            Label_Printer.Text = "印表機(&P)";
            Label_Printer.SetHintText("");
            Button_Preview.Armed = true;
            Button_Preview.ScalingEnabled = true;
            Button_Preview.Font = new Font("細明體", 9.0f, FontStyle.Regular, GraphicsUnit.Point, 136);
            Button_Preview.Location = new Point(125, 591);
            Button_Preview.Margin = new Padding(2, 28, 2, 2);
            Button_Preview.Name = "Button_Preview";
            Button_Preview.LeftOffset = 0;
            Button_Preview.WidthOffset = 0;
            Button_Preview.Size = new Size(110, 24);
            Button_Preview.TabIndex = 218;
            Button_Preview.TabStop = false;
            Button_Preview.Text = "檢視(&V)";
            Button_Preview.ToolTipText = "";
            Button_Preview.UseVisualStyleBackColor = true;
            CheckBox_AutoClose.SetEnabled(true);
            CheckBox_AutoClose.SetScaleTextEnabled(true);
            CheckBox_AutoClose.BackColor = SystemColors.Control;
            CheckBox_AutoClose.Font = new Font("細明體", 9.0f, FontStyle.Regular, GraphicsUnit.Point, 0);
            CheckBox_AutoClose.Location = new Point(175, 290);
            CheckBox_AutoClose.Margin = new Padding(2);
            CheckBox_AutoClose.Name = "CheckBox_AutoClose";
            CheckBox_AutoClose.SetUseAltHandlers(false);
            CheckBox_AutoClose.SetParentOffset(0);
            CheckBox_AutoClose.SetWidthOffset(0);
            CheckBox_AutoClose.Size = new Size(451, 22);
            CheckBox_AutoClose.TabIndex = 220;
            CheckBox_AutoClose.Text = "列印後自動關閉窗體";
            CheckBox_AutoClose.SetStoredText("");
            CheckBox_AutoClose.UseVisualStyleBackColor = false;
            TextBox_VoucherType.SetEditable(true);
            TextBox_VoucherType.BackColor = SystemColors.Window;
            TextBox_VoucherType.SetDefaultBackColor(SystemColors.Window);
            TextBox_VoucherType.SetReadOnlyBackColor(Color.FromArgb(255, 255, 208));
            TextBox_VoucherType.CharacterCasing = CharacterCasing.Upper;
            TextBox_VoucherType.Font = new Font("細明體", 9.0f, FontStyle.Regular, GraphicsUnit.Point, 0);
            TextBox_VoucherType.ForeColor = SystemColors.WindowText;
            TextBox_VoucherType.SetDefaultForeColor(SystemColors.WindowText);
            TextBox_VoucherType.SetReadOnlyForeColor(SystemColors.WindowText);
            TextBox_VoucherType.SetChangedSinceEnter(false);
            TextBox_VoucherType.Location = new Point(175, 62);
            TextBox_VoucherType.Margin = new Padding(2);
            TextBox_VoucherType.MaxLength = 4;
            TextBox_VoucherType.Name = "TextBox_VoucherType";
            TextBox_VoucherType.SetLastSelectionStart(0);
            TextBox_VoucherType.SetLastSelectionLength(0);
            TextBox_VoucherType.Size = new Size(60, 22);
            TextBox_VoucherType.TabIndex = 221;
            TextBox_VoucherType.SetStoredTag("");
            TextBox_VoucherType.WordWrap = false;
            Label_VoucherType.SetAppendTitleSuffix(true);
            Label_VoucherType.Font = new Font("細明體", 9.0f, FontStyle.Regular, GraphicsUnit.Point, 0);
            Label_VoucherType.Location = new Point(11, 65);
            Label_VoucherType.Margin = new Padding(2);
            Label_VoucherType.Name = "Label_VoucherType";
            Label_VoucherType.SetLeftOffset(0);
            Label_VoucherType.SetWidthOffset(0);
            Label_VoucherType.Size = new Size(160, 22);
            Label_VoucherType.TabIndex = 225;
            Label_VoucherType.Text = "單別(&T)";
            Label_VoucherType.SetHintText("");
            ComboBox_FirstLinkType.SetEnabled(true);
            ComboBox_FirstLinkType.BackColor = SystemColors.Window;
            ComboBox_FirstLinkType.SetNormalBackColor(SystemColors.Window);
            ComboBox_FirstLinkType.SetDisabledBackColor(Color.FromArgb(255, 255, 208));
            ComboBox_FirstLinkType.DrawMode = DrawMode.OwnerDrawVariable;
            ComboBox_FirstLinkType.DropDownStyle = ComboBoxStyle.DropDownList;
            ComboBox_FirstLinkType.Font = new Font("細明體", 9.0f, FontStyle.Regular, GraphicsUnit.Point, 0);
            ComboBox_FirstLinkType.ForeColor = SystemColors.WindowText;
            ComboBox_FirstLinkType.SetNormalForeColor(SystemColors.WindowText);
            ComboBox_FirstLinkType.SetDisabledForeColor(SystemColors.WindowText);
            ComboBox_FirstLinkType.FormattingEnabled = true;
            ComboBox_FirstLinkType.SetOwnerDrawEnabled(false);
            ComboBox_FirstLinkType.Location = new Point(175, 22);
            ComboBox_FirstLinkType.Margin = new Padding(2);
            ComboBox_FirstLinkType.Name = "ComboBox_FirstLinkType";
            ComboBox_FirstLinkType.SetLeftOffset(0);
            ComboBox_FirstLinkType.SetWidthOffset(0);
            ComboBox_FirstLinkType.Size = new Size(146, 26);
            ComboBox_FirstLinkType.TabIndex = 227;
            ComboBox_FirstLinkType.SetStoredText("");
            Label_FirstLinkType.SetAppendTitleSuffix(true);
            Label_FirstLinkType.Font = new Font("細明體", 9.0f, FontStyle.Regular, GraphicsUnit.Point, 0);
            Label_FirstLinkType.Location = new Point(11, 25);
            Label_FirstLinkType.Margin = new Padding(2);
            Label_FirstLinkType.Name = "Label_FirstLinkType";
            Label_FirstLinkType.SetLeftOffset(0);
            Label_FirstLinkType.SetWidthOffset(0);
            Label_FirstLinkType.Size = new Size(160, 22);
            Label_FirstLinkType.TabIndex = 226;
            Label_FirstLinkType.Text = "先連結類別(&F)";
            Label_FirstLinkType.SetHintText("");
            Panel_BranchList.WriteEnabledState(true);
            Panel_BranchList.AutoScroll = true;
            Panel_BranchList.BackColor = SystemColors.Window;
            Panel_BranchList.WriteEnabledBackColor(SystemColors.Window);
            Panel_BranchList.WriteDisabledBackColor(Color.FromArgb(255, 255, 208));
            Panel_BranchList.BorderStyle = BorderStyle.Fixed3D;
            Panel_BranchList.Font = new Font("細明體", 9.0f, FontStyle.Regular, GraphicsUnit.Point, 0);
            Panel_BranchList.Location = new Point(675, 51);
            Panel_BranchList.Margin = new Padding(2);
            Panel_BranchList.Name = "Panel_BranchList";
            Panel_BranchList.WriteStoredMarginY(100);
            Panel_BranchList.WriteStoredMarginZ(100);
            Panel_BranchList.Size = new Size(535, 535);
            Panel_BranchList.TabIndex = 269;
            Label_BranchList.SetAppendTitleSuffix(true);
            Label_BranchList.Font = new Font("細明體", 9.0f, FontStyle.Regular, GraphicsUnit.Point, 0);
            Label_BranchList.Location = new Point(675, 25);
            Label_BranchList.Margin = new Padding(2);
            Label_BranchList.Name = "Label_BranchList";
            Label_BranchList.SetLeftOffset(100);
            Label_BranchList.SetWidthOffset(0);
            Label_BranchList.Size = new Size(220, 22);
            Label_BranchList.TabIndex = 270;
            Label_BranchList.Text = "營運總處&部門別分析表";
            Label_BranchList.SetHintText("");
            Button_Test.Armed = true;
            Button_Test.ScalingEnabled = true;
            Button_Test.Font = new Font("細明體", 9.0f, FontStyle.Regular, GraphicsUnit.Point, 136);
            Button_Test.Location = new Point(353, 591);
            Button_Test.Margin = new Padding(2, 28, 2, 2);
            Button_Test.Name = "Button_Test";
            Button_Test.LeftOffset = 0;
            Button_Test.WidthOffset = 0;
            Button_Test.Size = new Size(110, 24);
            Button_Test.TabIndex = 217;
            Button_Test.TabStop = false;
            Button_Test.Text = "測試(&T)";
            Button_Test.ToolTipText = "";
            Button_Test.UseVisualStyleBackColor = true;
            WriteTextAppendEnabled(false);
            Controls.Add(Panel_BranchList);
            Controls.Add(Label_BranchList);
            Controls.Add(ComboBox_FirstLinkType);
            Controls.Add(Label_FirstLinkType);
            Controls.Add(Label_VoucherType);
            Controls.Add(TextBox_VoucherType);
            Controls.Add(CheckBox_AutoClose);
            Controls.Add(Button_Preview);
            Controls.Add(ComboBox_Printer);
            Controls.Add(Label_Printer);
            Controls.Add(ComboBox_Language);
            Controls.Add(Label_Language);
            Controls.Add(DateBox_EndVoucherDate);
            Controls.Add(Label_EndVoucherDate);
            Controls.Add(DateBox_StartVoucherDate);
            Controls.Add(Label_StartVoucherDate);
            Controls.Add(TextBox_EndVoucherNo);
            Controls.Add(Label_EndVoucherNo);
            Controls.Add(TextBox_StartVoucherNo);
            Controls.Add(Label_StartVoucherNo);
            Controls.Add(Button_Reset);
            Controls.Add(Button_Print);
            Controls.Add(Button_Test);
            Name = "Bn";
            Padding = new Padding(9);
            WriteStoredOffsetY(200);
            Size = new Size(1232, 626);
            ResumeLayout(false);
        }

        /// <summary>
        /// Event-wired property: the setter detaches Button_Reset_Click from the old button and
        /// attaches it to the new one, so the handler follows whichever button instance is stored.
        /// Every accessor is Synchronized, so it locks on this form instance.
        /// </summary>
        internal virtual ScalingButton Button_Reset
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get => _Button_Reset;

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // A fresh delegate still removes the earlier subscription, because delegates
                // compare equal when they share the same target and method.
                var eventHandler = new EventHandler(Button_Reset_Click);
                var WithEventsValue = _Button_Reset;
                if (WithEventsValue != null)
                {
                    WithEventsValue.Click -= eventHandler;
                }

                _Button_Reset = value;
                WithEventsValue = _Button_Reset;
                if (WithEventsValue != null)
                {
                    // Attaching happens only after the field holds the new value, so assigning
                    // null just detaches the handler.
                    WithEventsValue.Click += eventHandler;
                }
            }
        }
        /// <summary>
        /// Backing field. Write it only through the property, or the Click handler is not moved to
        /// the new button.
        /// </summary>
        private ScalingButton _Button_Reset;

        internal virtual ScalingButton Button_Print
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get => _Button_Print;

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // Same detach-then-attach pattern as Button_Reset, here for the print handler.
                var eventHandler = new EventHandler(Button_Print_Click);
                var WithEventsValue = _Button_Print;
                if (WithEventsValue != null)
                {
                    WithEventsValue.Click -= eventHandler;
                }

                _Button_Print = value;
                WithEventsValue = _Button_Print;
                if (WithEventsValue != null)
                {
                    WithEventsValue.Click += eventHandler;
                }
            }
        }
        private ScalingButton _Button_Print;

        internal virtual StyledComboBox ComboBox_Language
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get => _ComboBox_Language;

            // Plain property with no event wiring. Only the start date box, the start number box
            // and three buttons carry handlers.
            [MethodImpl(MethodImplOptions.Synchronized)]
            set => _ComboBox_Language = value;
        }
        private StyledComboBox _ComboBox_Language;

        internal virtual ScaledLabel Label_Language
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get => _Label_Language;

            [MethodImpl(MethodImplOptions.Synchronized)]
            set => _Label_Language = value;
        }
        private ScaledLabel _Label_Language;

        internal virtual DateTextBox DateBox_EndVoucherDate
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get => _DateBox_EndVoucherDate;

            [MethodImpl(MethodImplOptions.Synchronized)]
            set => _DateBox_EndVoucherDate = value;
        }
        private DateTextBox _DateBox_EndVoucherDate;

        internal virtual ScaledLabel Label_EndVoucherDate
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get => _Label_EndVoucherDate;

            [MethodImpl(MethodImplOptions.Synchronized)]
            set => _Label_EndVoucherDate = value;
        }
        private ScaledLabel _Label_EndVoucherDate;

        internal virtual DateTextBox DateBox_StartVoucherDate
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get => _DateBox_StartVoucherDate;

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // Only the start date box is hooked. Editing the end date alone never triggers the
                // end-before-start correction.
                var eventHandler = new EventHandler(DateBoxVoucherDateItem_Validated);
                var WithEventsValue = _DateBox_StartVoucherDate;
                if (WithEventsValue != null)
                {
                    WithEventsValue.Validated -= eventHandler;
                }

                _DateBox_StartVoucherDate = value;
                WithEventsValue = _DateBox_StartVoucherDate;
                if (WithEventsValue != null)
                {
                    WithEventsValue.Validated += eventHandler;
                }
            }
        }
        private DateTextBox _DateBox_StartVoucherDate;

        internal virtual ScaledLabel Label_StartVoucherDate
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get => _Label_StartVoucherDate;

            [MethodImpl(MethodImplOptions.Synchronized)]
            set => _Label_StartVoucherDate = value;
        }
        private ScaledLabel _Label_StartVoucherDate;

        internal virtual OverwriteTextBox TextBox_EndVoucherNo
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get => _TextBox_EndVoucherNo;

            [MethodImpl(MethodImplOptions.Synchronized)]
            set => _TextBox_EndVoucherNo = value;
        }
        private OverwriteTextBox _TextBox_EndVoucherNo;

        internal virtual ScaledLabel Label_EndVoucherNo
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get => _Label_EndVoucherNo;

            [MethodImpl(MethodImplOptions.Synchronized)]
            set => _Label_EndVoucherNo = value;
        }
        private ScaledLabel _Label_EndVoucherNo;

        internal virtual OverwriteTextBox TextBox_StartVoucherNo
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get => _TextBox_StartVoucherNo;

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // Only the start number box is hooked, so leaving it with an empty end number
                // copies the start number across.
                var eventHandler = new EventHandler(TextBoxItemVoucherNoItem_Validated);
                var WithEventsValue = _TextBox_StartVoucherNo;
                if (WithEventsValue != null)
                {
                    WithEventsValue.Validated -= eventHandler;
                }

                _TextBox_StartVoucherNo = value;
                WithEventsValue = _TextBox_StartVoucherNo;
                if (WithEventsValue != null)
                {
                    WithEventsValue.Validated += eventHandler;
                }
            }
        }
        private OverwriteTextBox _TextBox_StartVoucherNo;

        internal virtual ScaledLabel Label_StartVoucherNo
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get => _Label_StartVoucherNo;

            [MethodImpl(MethodImplOptions.Synchronized)]
            set => _Label_StartVoucherNo = value;
        }
        private ScaledLabel _Label_StartVoucherNo;

        internal virtual StyledComboBox ComboBox_Printer
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get => _ComboBox_Printer;

            [MethodImpl(MethodImplOptions.Synchronized)]
            set => _ComboBox_Printer = value;
        }
        private StyledComboBox _ComboBox_Printer;

        internal virtual ScaledLabel Label_Printer
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get => _Label_Printer;

            [MethodImpl(MethodImplOptions.Synchronized)]
            set => _Label_Printer = value;
        }
        private ScaledLabel _Label_Printer;

        internal virtual ScalingButton Button_Preview
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get => _Button_Preview;

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // Preview click handler, moved with the same detach-then-attach pattern.
                var value2 = new EventHandler(Button_Preview_Click);
                var button_Preview = _Button_Preview;
                if (button_Preview != null)
                {
                    button_Preview.Click -= value2;
                }

                _Button_Preview = value;
                button_Preview = _Button_Preview;
                if (button_Preview != null)
                {
                    button_Preview.Click += value2;
                }
            }
        }
        private ScalingButton _Button_Preview;

        internal virtual ScalingCheckBox CheckBox_AutoClose
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get => _CheckBox_AutoClose;

            [MethodImpl(MethodImplOptions.Synchronized)]
            set => _CheckBox_AutoClose = value;
        }
        private ScalingCheckBox _CheckBox_AutoClose;

        internal virtual OverwriteTextBox TextBox_VoucherType
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get => _TextBox_VoucherType;

            [MethodImpl(MethodImplOptions.Synchronized)]
            set => _TextBox_VoucherType = value;
        }
        private OverwriteTextBox _TextBox_VoucherType;

        internal virtual ScaledLabel Label_VoucherType
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get => _Label_VoucherType;

            [MethodImpl(MethodImplOptions.Synchronized)]
            set => _Label_VoucherType = value;
        }
        private ScaledLabel _Label_VoucherType;

        internal virtual StyledComboBox ComboBox_FirstLinkType
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get => _ComboBox_FirstLinkType;

            [MethodImpl(MethodImplOptions.Synchronized)]
            set => _ComboBox_FirstLinkType = value;
        }
        private StyledComboBox _ComboBox_FirstLinkType;

        internal virtual ScaledLabel Label_FirstLinkType
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get => _Label_FirstLinkType;

            [MethodImpl(MethodImplOptions.Synchronized)]
            set => _Label_FirstLinkType = value;
        }
        private ScaledLabel _Label_FirstLinkType;

        internal virtual BranchCheckListForm Panel_BranchList
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get => _Panel_BranchList;

            [MethodImpl(MethodImplOptions.Synchronized)]
            set => _Panel_BranchList = value;
        }
        private BranchCheckListForm _Panel_BranchList;

        internal virtual ScaledLabel Label_BranchList
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get => _Label_BranchList;

            [MethodImpl(MethodImplOptions.Synchronized)]
            set => _Label_BranchList = value;
        }
        private ScaledLabel _Label_BranchList;

        internal virtual ScalingButton Button_Test
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get => _Button_Test;

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // Test click handler. Load hides this button unless a debugger is attached.
                var value2 = new EventHandler(Button_Test_Click);
                var button_Test = _Button_Test;
                if (button_Test != null)
                {
                    button_Test.Click -= value2;
                }

                _Button_Test = value;
                button_Test = _Button_Test;
                if (button_Test != null)
                {
                    button_Test.Click += value2;
                }
            }
        }
        private ScalingButton _Button_Test;

        /// <summary>
        /// Tab page that hosts this form. Its Title labels the progress dialog and the permission
        /// prompt, and its flags turn on the toolbar slots.
        /// </summary>
        private CustomTabPage FormTabPage;
        private string startUpVoucherType;
        /// <summary>
        /// Mode chosen at construction. It decides the layout, the permission key, the extra joins
        /// and filters, and how the fields are reset.
        /// </summary>
        private ReportMode DataShowFormat;
        /// <summary>
        /// Voucher rows from the last PrepareReportData call. ExportToExcel depends on them being
        /// ordered by sheet key, then by the two voucher key columns, because it groups consecutive
        /// rows.
        /// </summary>
        private RowCursor vouchersArrayLtr;

        /// <summary>
        /// Link-title lookup table, filled and indexed only when AppConfig.IsVerbose is set.
        /// ExportToExcel seeks it by the link type of each sheet's first row.
        /// </summary>
        private RowCursor linkTitleArrayLtr;

        /// <summary>
        /// Tab page q gets this form as its session, and r is kept as the start-up voucher type.
        /// Controls are shifted up by 40 in voucher mode or 98 in branch mode, to close the gap
        /// left by the hidden fields. The mode is Voucher unless a caller such as BranchReportForm
        /// asks for Branch.
        /// </summary>
        public VoucherReportForm(CustomTabPage q, string r, ReportMode mode = ReportMode.Voucher)
        {
            // The Load handler is attached before anything else. It runs later, when the form is
            // first shown, and performs the permission check.
            Load += new EventHandler(VoucherReportForm_Load);
            FormTabPage = null;
            DataShowFormat = mode;
            // The controls exist only after InitializeComponent, so the Top shifts and Visible
            // changes below must come after it.
            InitializeComponent();
            FormTabPage = q;
            FormTabPage.Session = this;
            startUpVoucherType = r;
            // Example: Label_VoucherType is designed at Top 65. Minus 40 gives 25, which is the
            // row of the hidden first-link-type label, so the voucher fields move up one slot.
            if (DataShowFormat == ReportMode.Voucher)
            {
                Label_VoucherType.Top = Label_VoucherType.Top - 40;
                TextBox_VoucherType.Top = TextBox_VoucherType.Top - 40;
                Label_StartVoucherNo.Top = Label_StartVoucherNo.Top - 40;
                TextBox_StartVoucherNo.Top = TextBox_StartVoucherNo.Top - 40;
                Label_EndVoucherNo.Top = Label_EndVoucherNo.Top - 40;
                TextBox_EndVoucherNo.Top = TextBox_EndVoucherNo.Top - 40;
                Label_StartVoucherDate.Top = Label_StartVoucherDate.Top - 40;
                DateBox_StartVoucherDate.Top = DateBox_StartVoucherDate.Top - 40;
                Label_EndVoucherDate.Top = Label_EndVoucherDate.Top - 40;
                DateBox_EndVoucherDate.Top = DateBox_EndVoucherDate.Top - 40;
                Label_Language.Top = Label_Language.Top - 40;
                ComboBox_Language.Top = ComboBox_Language.Top - 40;
                Label_Printer.Top = Label_Printer.Top - 40;
                ComboBox_Printer.Top = ComboBox_Printer.Top - 40;
                CheckBox_AutoClose.Top = CheckBox_AutoClose.Top - 40;
                Label_FirstLinkType.Visible = false;
                ComboBox_FirstLinkType.Visible = false;
                Label_BranchList.Visible = false;
                Panel_BranchList.Visible = false;
            }
            else
            {
                // Example: Label_StartVoucherDate is designed at Top 163. Minus 98 gives 65, the
                // row of the hidden voucher type field. The buttons at 591 are not moved in either
                // mode.
                Label_StartVoucherDate.Top = Label_StartVoucherDate.Top - 98;
                DateBox_StartVoucherDate.Top = DateBox_StartVoucherDate.Top - 98;
                Label_EndVoucherDate.Top = Label_EndVoucherDate.Top - 98;
                DateBox_EndVoucherDate.Top = DateBox_EndVoucherDate.Top - 98;
                Label_Language.Top = Label_Language.Top - 98;
                ComboBox_Language.Top = ComboBox_Language.Top - 98;
                Label_Printer.Top = Label_Printer.Top - 98;
                ComboBox_Printer.Top = ComboBox_Printer.Top - 98;
                CheckBox_AutoClose.Top = CheckBox_AutoClose.Top - 98;
                Label_VoucherType.Visible = false;
                TextBox_VoucherType.Visible = false;
                Label_StartVoucherNo.Visible = false;
                TextBox_StartVoucherNo.Visible = false;
                Label_EndVoucherNo.Visible = false;
                TextBox_EndVoucherNo.Visible = false;
            }
        }

        /// <summary>
        /// Preview passes TaskKind.None. ExportToExcel then saves the workbook and opens the file
        /// instead of printing it.
        /// </summary>
        private void Button_Preview_Click(object sender, EventArgs e)
        {
            Button_Print_Click(Reports2.ProgressDialog.TaskKind.None);
        }

        /// <summary>
        /// Print passes TaskKind.Idle. ExportToExcel then prints the workbook and deletes the file.
        /// </summary>
        private void Button_Print_Click(object sender, EventArgs e)
        {
            Button_Print_Click(Reports2.ProgressDialog.TaskKind.Idle);
        }

        /// <summary>
        /// Shared body of Preview and Print. The task kind q is stored in the criteria so that the
        /// worker chooses the finishing step.
        /// </summary>
        private void Button_Print_Click(Reports2.ProgressDialog.TaskKind q)
        {
            // The criteria are read from the controls before validation, so the worker sees the
            // fields exactly as they were when clicked.
            var argWorkThreadParam = BuildCriteria();
            // The non-short-circuit & means CountChecked runs in both modes. The warning appears
            // only in branch mode when no branch box is checked.
            if (DataShowFormat == ReportMode.Branch & Panel_BranchList.CountChecked() == 0)
            {
                // The title and the text come from the translation table under this form's object
                // path, looked up with the last file name from AppConfig.
                var text = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.BranchWarningSection(), StringTable.BranchWarningTitleKey(), AppConfig.LastFileName);
                var text2 = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.BranchWarningSection(), StringTable.BranchWarningTextKey(), AppConfig.LastFileName);
                MessageBox.Show(text2, text, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                return;
            }

            // The action must be set before the dialog is built, because ExportToExcel reads it
            // back through GetAction to decide between saving and printing.
            argWorkThreadParam.SetAction(q);
            var progress = new Reports2.ProgressDialog(FormTabPage.Title, q, argWorkThreadParam);
            // The dialog runs ExportToExcel as its worker and passes the criteria as the first
            // argument.
            progress.SetPredicate(new Reports2.ProgressDialog.WorkerPredicate(ExportToExcel));
            // A printer name is handed over only for printing. Preview leaves the dialog without
            // one.
            if (q == Reports2.ProgressDialog.TaskKind.Idle) progress.SetPrinterName(ComboBox_Printer.Text);
            // ShowDialog is modal, so the reset and the auto-close below wait until the export has
            // finished or been cancelled.
            progress.ShowDialog();
            // The fields are reset after every run, whether it succeeded or was cancelled.
            ResetSerarchState();
            if (CheckBox_AutoClose.Checked)
            {
                base.ResetMenus();
                // This removes whichever tab is selected on the company desktop at that moment.
                MyServices.AppShell.MainForm.CompanyDesktop.RemovePage(MyServices.AppShell.MainForm.CompanyDesktop.GetTabControl().SelectedTab);
            }
        }

        private void Button_Reset_Click(object sender, EventArgs e)
        {
            // Restores the fields to their mode defaults. Nothing is queried.
            ResetSerarchState();
        }

        /// <summary>
        /// Debug-only path. It runs the export on the UI thread with no progress dialog and no
        /// worker.
        /// </summary>
        private void Button_Test_Click(object sender, EventArgs e)
        {
            // Applies the same branch-selection check as Print.
            var argWorkThreadParam = BuildCriteria();
            if (DataShowFormat == ReportMode.Branch & Panel_BranchList.CountChecked() == 0)
            {
                var text = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.BranchWarningSection(), StringTable.BranchWarningTitleKey(), AppConfig.LastFileName);
                var text2 = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.BranchWarningSection(), StringTable.BranchWarningTextKey(), AppConfig.LastFileName);
                MessageBox.Show(text2, text, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                return;
            }

            argWorkThreadParam.SetAction(Reports2.ProgressDialog.TaskKind.None);
            // With r and s null, ExportToExcel makes Excel visible and skips all cancellation and
            // progress reporting.
            ExportToExcel(argWorkThreadParam, null, null);
            ResetSerarchState();
        }

        /// <summary>
        /// Runs when the start date box validates. It raises the end date when the end date falls
        /// before the start date.
        /// </summary>
        private void DateBoxVoucherDateItem_Validated(object sender, EventArgs e)
        {
            // This is an ordinal string comparison of the two IsoDate strings. It matches date
            // order only while both strings share the same fixed, year-first layout.
            if (Operators.CompareString(DateBox_EndVoucherDate.IsoDate, DateBox_StartVoucherDate.IsoDate, false) < 0)
            {
                // The start box's IsoDate is written into the end box's CompactDate property.
                DateBox_EndVoucherDate.CompactDate = DateBox_StartVoucherDate.IsoDate;
            }
        }

        /// <summary>
        /// Toolbar dispatch from the host tab page. Slot2 resets, Slot3 previews and Slot4 prints.
        /// Any other flag is ignored.
        /// </summary>
        public override void OnSettingsApplied(CustomTabPage.TabPageFlag q)
        {
            switch (q)
            {
                case CustomTabPage.TabPageFlag.Slot2:
                    {
                        // TryClick goes through the button, so the same Click handlers run as for
                        // a mouse click.
                        Button_Reset.TryClick();
                        break;
                    }

                case CustomTabPage.TabPageFlag.Slot3:
                    {
                        Button_Preview.TryClick();
                        break;
                    }

                case CustomTabPage.TabPageFlag.Slot4:
                    {
                        Button_Print.TryClick();
                        break;
                    }
            }
        }

        /// <summary>
        /// Turns on the toolbar slots of the host page. It is called from Load only after the
        /// permission check passes.
        /// </summary>
        private void ComboBoxItemInitialize()
        {
            FormTabPage.SetFlag(CustomTabPage.TabPageFlag.Slot2, true);
            FormTabPage.SetFlag(CustomTabPage.TabPageFlag.Slot3, true);
            FormTabPage.SetFlag(CustomTabPage.TabPageFlag.Slot4, true);
            FormTabPage.SetFlag(CustomTabPage.TabPageFlag.Slot5, true);
        }

        /// <summary>
        /// Describes the report query as SchemaNode and ColumnDef objects, runs it through the
        /// active store, and keeps the results in vouchersArrayLtr and, in verbose mode,
        /// linkTitleArrayLtr. The r and s parameters are not used here.
        /// </summary>
        public void PrepareReportData(object q, Reports2.ProgressDialog r, BackgroundWorker s)
        {
            // The object must be a VoucherCriteria. Any other type throws an InvalidCastException
            // on this cast.
            var criteria = (VoucherCriteria)q;
            var headerColumn = new ColumnDef();
            var detailColumn = new ColumnDef();
            var branchColumn = new ColumnDef();
            var voucherNode = new SchemaNode();
            var linkTitleNode = new SchemaNode();
            var nodes = new SchemaNode[2];
            // Every identifier and SQL fragment below is produced by the active store and the
            // StringTable entries, so the quoting follows the store's dialect.
            var store = StartupChecks.ActiveStore;
            // First join: header table. Its condition links one column of the CachedString999
            // table to the matching column of the CachedString846 table.
            headerColumn.Reset();
            headerColumn.Name = StartupChecks.DataSource;
            headerColumn.Type = StartupChecks.SessionToken;
            headerColumn.Length = StringTable.HeaderJoinAlias();
            headerColumn.Decimals = StringTable.CachedString999();
            // The join condition is the store's qualified column, the CachedString1000 operator
            // text, and a second qualified column.
            headerColumn.Format = store.TableColumn(StringTable.CachedString999(), StringTable.CachedString849()) + StringTable.CachedString1000() + store.TableColumn(StringTable.CachedString846(), StringTable.CachedString849());
            // Second join: detail table, matched on two key columns, the CachedString847 and
            // CachedString848 columns.
            detailColumn.Reset();
            detailColumn.Name = StartupChecks.DataSource;
            detailColumn.Type = StartupChecks.SessionToken;
            detailColumn.Length = StringTable.DetailJoinAlias();
            detailColumn.Decimals = StringTable.DetailTableName();
            string condition = store.TableColumn(StringTable.CachedString846(), StringTable.CachedString847()) + StringTable.CachedString1000() + store.TableColumn(StringTable.DetailTableName(), StringTable.CachedString847());
            // Clauses are separated by CachedString217 and the store's AND keyword. Every added
            // filter below reuses this join pattern.
            condition = condition + StringTable.CachedString217() + store.AndKeyword();
            condition = condition + StringTable.CachedString217() + store.TableColumn(StringTable.CachedString846(), StringTable.CachedString848()) + StringTable.CachedString1000() + store.TableColumn(StringTable.DetailTableName(), StringTable.CachedString848());
            detailColumn.Format = condition;
            // Branch mode adds a third join to the branch table, using the same two key columns as
            // the detail join.
            if (DataShowFormat == ReportMode.Branch)
            {
                branchColumn.Reset();
                branchColumn.Name = StartupChecks.DataSource;
                branchColumn.Type = StartupChecks.SessionToken;
                branchColumn.Length = StringTable.BranchJoinAlias();
                branchColumn.Decimals = StringTable.BranchTableName();
                condition = store.TableColumn(StringTable.CachedString846(), StringTable.CachedString847()) + StringTable.CachedString1000() + store.TableColumn(StringTable.BranchTableName(), StringTable.CachedString847());
                condition = condition + StringTable.CachedString217() + store.AndKeyword();
                condition = condition + StringTable.CachedString217() + store.TableColumn(StringTable.CachedString846(), StringTable.CachedString848()) + StringTable.CachedString1000() + store.TableColumn(StringTable.BranchTableName(), StringTable.CachedString848());
                branchColumn.Format = condition;
            }

            // The main voucher query node. Name holds the select list, Alias the where condition
            // and Mapping the order.
            voucherNode.Reset();
            voucherNode.Title = StartupChecks.DataSource;
            voucherNode.Description = StartupChecks.SessionToken;
            voucherNode.Note = StringTable.VoucherQueryNote();
            voucherNode.Label = StringTable.CachedString846();
            string fields;
            // In verbose mode the first column is a conditional expression over the detail link
            // type with a fallback. Otherwise it is a fixed expression. Either way it is aliased
            // as SheetKeyAlias, and it picks the worksheet for each row.
            if (AppConfig.IsVerbose)
            {
                string caseCondition = store.TableColumn(StringTable.DetailTableName(), StringTable.CachedString227()) + StringTable.LinkTypeExpressionSuffix();
                string caseFallback = StringTable.LinkTypeFallback();
                string caseValue = store.TableColumn(StringTable.DetailTableName(), StringTable.CachedString227());
                fields = store.IfExpression(caseCondition, caseFallback, caseValue, StringTable.SheetKeyAlias());
            }
            else
            {
                fields = store.AliasExpression(StringTable.LoadString461(), StringTable.SheetKeyAlias());
            }

            // The remaining select columns are appended in a fixed order, separated by
            // FieldSeparator. ExportToExcel reads them by name, not by position.
            fields = fields + StringTable.FieldSeparator() + store.TableColumn(StringTable.CachedString846(), StringTable.CachedString847());
            fields = fields + StringTable.FieldSeparator() + store.TableColumn(StringTable.CachedString846(), StringTable.CachedString848());
            fields = fields + StringTable.FieldSeparator() + store.TableColumn(StringTable.CachedString846(), StringTable.CachedString857());
            fields = fields + StringTable.FieldSeparator() + store.TableColumn(StringTable.CachedString846(), StringTable.CachedString849());
            fields = fields + StringTable.FieldSeparator() + store.TableColumn(StringTable.CachedString999(), StringTable.AccountNameColumn());
            fields = fields + StringTable.FieldSeparator() + store.TableColumn(StringTable.CachedString999(), StringTable.AccountNameAltColumn());
            fields = fields + StringTable.FieldSeparator() + store.TableColumn(StringTable.DetailTableName(), StringTable.CachedString227());
            fields = fields + StringTable.FieldSeparator() + store.TableColumn(StringTable.CachedString846(), StringTable.DescriptionColumn());
            fields = fields + StringTable.FieldSeparator() + store.TableColumn(StringTable.CachedString846(), StringTable.DescriptionPrefixColumn());
            fields = fields + StringTable.FieldSeparator() + store.TableColumn(StringTable.CachedString846(), StringTable.CachedString369());
            fields = fields + StringTable.FieldSeparator() + store.TableColumn(StringTable.CachedString846(), StringTable.ForeignAmountColumn());
            fields = fields + StringTable.FieldSeparator() + store.TableColumn(StringTable.CachedString846(), StringTable.CachedString854());
            // The assembled field list is stored in Name, and the joins are attached by slot.
            voucherNode.Name = fields;
            voucherNode.SetColumnAt(0, headerColumn);
            voucherNode.SetColumnAt(1, detailColumn);
            if (DataShowFormat == ReportMode.Branch)
            {
                // Slot 2 is filled only in branch mode, so voucher mode queries with the two joins
                // only.
                voucherNode.SetColumnAt(2, branchColumn);
            }

            // The where clause always starts with the detail-table condition. Each filter below is
            // prefixed with AND.
            condition = store.TableColumn(StringTable.DetailTableName(), StringTable.CachedString214()) + StringTable.VoucherTypeCondition();
            // A voucher type made only of whitespace adds no filter. A non-empty value is escaped
            // by the store before it goes into the clause.
            if (criteria.GetVoucherType().Trim().Length != 0)
            {
                condition = condition + StringTable.CachedString217() + store.AndKeyword();
                condition = condition + StringTable.CachedString217() + store.TableColumn(StringTable.CachedString846(), StringTable.CachedString847()) + StringTable.CachedString215() + store.EscapeValue(criteria.GetVoucherType()) + StringTable.CachedString216();
            }

            // The number bounds are trimmed only to test whether they are present. The escaped
            // values come from the getters again.
            string startNo = criteria.GetStartVoucherNo().Trim();
            string endNo = criteria.GetEndVoucherNo().Trim();
            // Example: start set and end empty adds one comparison using the CachedString856
            // operator. End only uses CachedString859. Both bounds add both comparisons, joined by
            // AND.
            if (startNo.Length > 0 || endNo.Length > 0)
            {
                condition = condition + StringTable.CachedString217() + store.AndKeyword();
                if (startNo.Length > 0 && endNo.Length == 0)
                {
                    condition = string.Concat(condition, StringTable.CachedString217(), store.TableColumn(StringTable.CachedString846(), StringTable.CachedString848()), StringTable.CachedString856(), store.EscapeValue(criteria.GetStartVoucherNo()), StringTable.CachedString216());
                }
                else if (startNo.Length == 0 && endNo.Length > 0)
                {
                    condition = string.Concat(condition, StringTable.CachedString217(), store.TableColumn(StringTable.CachedString846(), StringTable.CachedString848()), StringTable.CachedString859(), store.EscapeValue(criteria.GetEndVoucherNo()), StringTable.CachedString216());
                }
                else if (startNo.Length > 0 && endNo.Length > 0)
                {
                    condition = string.Concat(condition, StringTable.CachedString217(), store.TableColumn(StringTable.CachedString846(), StringTable.CachedString848()), StringTable.CachedString856(), store.EscapeValue(criteria.GetStartVoucherNo()), StringTable.CachedString216());
                    condition = condition + StringTable.CachedString217() + store.AndKeyword();
                    condition = string.Concat(condition, StringTable.CachedString217(), store.TableColumn(StringTable.CachedString846(), StringTable.CachedString848()), StringTable.CachedString859(), store.EscapeValue(criteria.GetEndVoucherNo()), StringTable.CachedString216());
                }
            }

            // A date equal to the VoucherCriteria default (GetCurrentCode for start,
            // GetConfiguredStamp for end) counts as no bound, so criteria left at their defaults
            // add no date filter.
            bool hasStartDate = Operators.CompareString(criteria.GetStartVoucherDate(), DateHelper.GetCurrentCode(), false) != 0;
            bool hasEndDate = Operators.CompareString(criteria.GetEndVoucherDate(), DateHelper.GetConfiguredStamp(), false) != 0;
            // The date bounds follow the same one-or-both pattern as the voucher numbers, on the
            // CachedString857 column.
            if (hasStartDate || hasEndDate)
            {
                condition = condition + StringTable.CachedString217() + store.AndKeyword();
                if (hasStartDate && !hasEndDate)
                {
                    condition = string.Concat(condition, StringTable.CachedString217(), store.TableColumn(StringTable.CachedString846(), StringTable.CachedString857()), StringTable.CachedString856(), store.EscapeValue(criteria.GetStartVoucherDate()), StringTable.CachedString216());
                }
                else if (!hasStartDate && hasEndDate)
                {
                    condition = string.Concat(condition, StringTable.CachedString217(), store.TableColumn(StringTable.CachedString846(), StringTable.CachedString857()), StringTable.CachedString859(), store.EscapeValue(criteria.GetEndVoucherDate()), StringTable.CachedString216());
                }
                else if (hasStartDate && hasEndDate)
                {
                    condition = string.Concat(condition, StringTable.CachedString217(), store.TableColumn(StringTable.CachedString846(), StringTable.CachedString857()), StringTable.CachedString856(), store.EscapeValue(criteria.GetStartVoucherDate()), StringTable.CachedString216());
                    condition = condition + StringTable.CachedString217() + store.AndKeyword();
                    condition = string.Concat(condition, StringTable.CachedString217(), store.TableColumn(StringTable.CachedString846(), StringTable.CachedString857()), StringTable.CachedString859(), store.EscapeValue(criteria.GetEndVoucherDate()), StringTable.CachedString216());
                }
            }

            // Branch mode appends the checked-branch clause from the branch list panel as
            // returned, with no connector added here, and then an equality on the first link type.
            if (DataShowFormat == ReportMode.Branch)
            {
                condition = condition + Panel_BranchList.BuildQuery(StringTable.DetailTableName(), true);
                condition = condition + StringTable.CachedString217() + store.AndKeyword();
                condition = string.Concat(condition, StringTable.CachedString217(), store.TableColumn(StringTable.BranchTableName(), StringTable.FirstLinkTypeColumn()), StringTable.CachedString215(), store.EscapeValue(criteria.GetFirstLinkType()), StringTable.CachedString216());
            }

            // The finished condition becomes the node's where text.
            voucherNode.Alias = condition;
            // The order starts with the quoted sheet key alias and then the two voucher key
            // columns. This grouping order is what the nested loops in ExportToExcel rely on.
            string order = store.QuoteIdentifier(StringTable.SheetKeyAlias());
            order = order + StringTable.FieldSeparator() + store.TableColumn(StringTable.CachedString846(), StringTable.CachedString847());
            order = order + StringTable.FieldSeparator() + store.TableColumn(StringTable.CachedString846(), StringTable.CachedString848());
            order = order + StringTable.FieldSeparator() + store.TableColumn(StringTable.CachedString846(), StringTable.CachedString305());
            voucherNode.Mapping = order;
            voucherNode.Destination = StringTable.VoucherQueryDestination();
            // Verbose mode adds a second node that reads all columns of the link-title table,
            // ordered by the link type column.
            if (AppConfig.IsVerbose)
            {
                linkTitleNode.Reset();
                linkTitleNode.Title = StartupChecks.DataSource;
                linkTitleNode.Description = StartupChecks.SessionToken;
                linkTitleNode.Note = StringTable.CachedString226();
                linkTitleNode.Label = StringTable.CachedString846();
                linkTitleNode.Name = store.AllColumns();
                linkTitleNode.Mapping = store.TableColumn(StringTable.CachedString846(), StringTable.CachedString227());
                linkTitleNode.Destination = StringTable.LinkTitleQueryDestination();
            }

            // The array always has two slots. Outside verbose mode the second one stays null.
            nodes[0] = voucherNode;
            if (AppConfig.IsVerbose)
            {
                nodes[1] = linkTitleNode;
            }

            // The query is run with the criteria's branch value, which BuildCriteria takes from
            // the language combo.
            var tables = store.QueryTables(StartupChecks.DataSource, nodes, criteria.GetBranch());
            // The cursor over the first result table replaces any cursor kept from an earlier run.
            vouchersArrayLtr = new RowCursor(tables[0]);
            if (AppConfig.IsVerbose)
            {
                // The link-title cursor gets an index on the link type column, which is selected
                // for the Seek calls in ExportToExcel.
                linkTitleArrayLtr = new RowCursor(tables[1]);
                linkTitleArrayLtr.AddIndex(StringTable.CachedString227(), StringTable.CachedString227());
                linkTitleArrayLtr.UseIndex(StringTable.CachedString227());
            }
        }

        /// <summary>
        /// Wraps a description into lines of at most 46 width units. A character whose code is
        /// below 255 counts 1 unit and any other character counts 2. Lines are cut after the last
        /// space, punctuation mark or wide character, and each piece is trimmed.
        /// </summary>
        public string[] DividDescription(string q)
        {
            int num = 0;
            var separator = new[] { ' ', ',', '.', '?', '!', ')' };
            int startIndex = 0;
            int startIndex2 = -1;
            int num2 = 0;
            // Line buffer of 256 entries. Array.Resize later trims it to the number of lines
            // filled.
            var array = new string[256];
            int num3 = 0;
            // Text shorter than 20 characters comes back as one untrimmed line, even when it is
            // empty. So an empty description still gives one line.
            if (q.Length < 20)
            {
                return new[] { q };
            }

            int num4 = q.Length - 1;
            for (int i = 0, loopTo = num4; i <= loopTo; i++)
            {
                string text = q.Substring(i, 1);
                // A character with code exactly 255 counts 2 units, but it is not a break point,
                // because that test needs a code above 255.
                if (Strings.AscW(text) < 255)
                {
                    num++;
                }
                else
                {
                    num += 2;
                }

                // Example: 50 ASCII letters with no breaks. At i = 46 the width reaches 47, so the
                // cut falls at 45 and the first line holds 46 characters. The width drops to 1,
                // and the last 4 letters become the second line.
                if (num > 46)
                {
                    // With no break point since the previous cut, the line is cut just before the
                    // current character.
                    if (startIndex2 < startIndex)
                    {
                        startIndex2 = i - 1;
                        num2 = num - (Strings.AscW(text) < 255 ? 1 : 2);
                    }

                    // The line runs from the current start through the break point, inclusive.
                    array[num3] = q.Substring(startIndex, startIndex2 - startIndex + 1).Trim();
                    num3++;
                    // Only the width after the last break point is subtracted, so the unbroken
                    // tail carries into the next line.
                    num -= num2;
                    startIndex = startIndex2 + 1;
                }

                // The break point is recorded after the overflow check, so the character that
                // caused a cut can itself become the next break point.
                if (Strings.AscW(text) > 255 | text.IndexOfAny(separator) != -1)
                {
                    startIndex2 = i;
                    num2 = num;
                }
            }

            // The text after the last cut becomes the final line, trimmed.
            if (startIndex <= q.Length)
            {
                array[num3] = q.Substring(startIndex).Trim();
                num3++;
            }

            Array.Resize(ref array, num3);
            return array;
        }

        /// <summary>
        /// Fills a copy of the language-specific Excel template with one worksheet per sheet key
        /// and one block per voucher, then finishes by the criteria's action. It returns false when
        /// the worker is cancelled and true otherwise, including when no rows are found.
        /// </summary>
        public bool ExportToExcel(object q, Reports2.ProgressDialog r = null, BackgroundWorker s = null)
        {
            var criteria = (VoucherCriteria)q;
            string text = null;
            // Opens a new Excel session. Every exit path below ends by calling Close2 on it,
            // except a successful Test run, which leaves Excel visible.
            var mieExcelCreate = new Reports2.ProgressDialog.ExcelSession();
            Excel.Application application = mieExcelCreate.ExcelApp;
            // The data must be loaded before any sheet is built, because the loops read the cursor
            // fields that PrepareReportData sets.
            PrepareReportData(RuntimeHelpers.GetObjectValue(q), r, s);
            // With a worker, cancellation is checked and progress is set to 10. Without one, as in
            // the Test button, Excel is shown instead.
            if (s != null)
            {
                if (s.CancellationPending)
                {
                    mieExcelCreate.Close2();
                    return false;
                }

                s.ReportProgress(10);
            }
            else
            {
                application.Visible = true;
            }

            string branch = criteria.GetBranch();
            // The template is chosen by the branch value: one embedded resource for
            // CachedString291, one for CachedString290, and a third for any other value. It is
            // saved to a file whose path is kept in text.
            if (Operators.CompareString(branch, StringTable.CachedString291(), false) == 0)
            {
                text = Utilities.SaveBytesToFile(AppResources.GetBytes05(), StringTable.LoadString609(), null);
            }
            else if (Operators.CompareString(branch, StringTable.CachedString290(), false) == 0)
            {
                text = Utilities.SaveBytesToFile(AppResources.GetBytes06(), StringTable.LoadString609(), null);
            }
            else
            {
                text = Utilities.SaveBytesToFile(AppResources.GetBytes04(), StringTable.LoadString609(), null);
            }

            object missing = Missing.Value;
            // Missing.Value fills every optional COM argument of Workbooks.Open.
            Excel.Workbook workbook = application.Workbooks.Open(text, missing, missing, missing, missing, missing, missing, missing, missing, missing, missing, missing, missing, missing, missing);
            ((Excel._Workbook)workbook).Activate();
            // The outer loop runs once for each distinct sheet key. The inner loops advance the
            // cursor, so this loop never calls MoveNext itself.
            vouchersArrayLtr.MoveFirst();
            while (!vouchersArrayLtr.IsEof())
            {
                // Each new sheet is a copy of the template sheet, placed after the last sheet and
                // renamed to the sheet key. Two rows with the same key therefore must be adjacent,
                // or the rename would repeat a sheet name.
                string text2 = vouchersArrayLtr.GetString(StringTable.SheetKeyAlias());
                ((Excel._Worksheet)workbook.Sheets[StringTable.TemplateSheetName()]).Select(missing);
                ((Excel._Worksheet)application.ActiveSheet).Copy(missing, (Excel.Worksheet)workbook.Worksheets[workbook.Worksheets.Count]);
                ((Excel._Worksheet)workbook.Sheets[workbook.Worksheets.Count]).Select(missing);
                ((Excel.Worksheet)application.ActiveSheet).Name = text2;
                var worksheet = (Excel.Worksheet)workbook.Sheets[text2];
                ((Excel._Worksheet)worksheet).Activate();
                // The link title is looked up only in verbose mode, using the link type of the
                // first row of this sheet.
                bool flag = AppConfig.IsVerbose && linkTitleArrayLtr.Seek(vouchersArrayLtr.GetString(StringTable.CachedString227()));
                string text3;
                if (flag)
                {
                    text3 = Utilities.SelectTextOrFallback(linkTitleArrayLtr.GetString(StringTable.LinkTitleColumn()), linkTitleArrayLtr.GetString(StringTable.LinkTitleAltColumn()), criteria.GetBranch()).Trim();
                    if (text3.Length != 0)
                    {
                        text3 = string.Concat(StringTable.LoadString443(), text3, StringTable.LoadString444());
                    }
                }
                else
                {
                    text3 = "";
                }

                // The title cell is written only for the CachedString320 and CachedString290
                // branch values. For any other value it keeps the template's text.
                string d2 = criteria.GetBranch();
                if (Operators.CompareString(d2, StringTable.CachedString320(), false) == 0)
                {
                    worksheet.Range[StringTable.CachedString877(), missing].Formula = AppConfig.StatusMessage + text3;
                }
                else if (Operators.CompareString(d2, StringTable.CachedString290(), false) == 0)
                {
                    worksheet.Range[StringTable.CachedString877(), missing].Formula = AppConfig.DetailMessage + text3;
                }

                // The subtitle, the print-date line and the voucher header texts are all
                // translated under this form's path, with the branch value as the language
                // argument.
                string section = Utilities.BuildObjectPath(this) + StringTable.ReportSectionSuffix();
                worksheet.Range[StringTable.SubtitleCell(), missing].Formula = Translator.Translate(section, StringTable.SubtitleKey(), criteria.GetBranch());
                string formula = Translator.Translate(section, StringTable.PrintDateKey(), criteria.GetBranch());
                formula = formula.Replace(StringTable.PrintDatePlaceholder(), DateHelper.FormatDate(DateAndTime.Today, StringTable.CachedString254(), false));
                worksheet.Range[StringTable.PrintDateCell(), missing].Formula = formula;
                worksheet.Range[StringTable.FormatCell1(), missing].Formula = AppConfig.ReportFormat;
                worksheet.Range[StringTable.FormatCell2(), missing].Formula = AppConfig.ReportFormat;
                // Worksheet row where the first voucher block starts. It advances as rows are
                // written.
                int num2 = 6;
                // Middle loop: one pass per voucher, keyed by the CachedString847 and
                // CachedString848 values of its first row.
                while (!vouchersArrayLtr.IsEof() && Operators.CompareString(vouchersArrayLtr.GetString(StringTable.SheetKeyAlias()), text2, false) == 0)
                {
                    string text4 = vouchersArrayLtr.GetString(StringTable.CachedString847());
                    string text5 = vouchersArrayLtr.GetString(StringTable.CachedString848());
                    // num3 remembers the voucher's first row. It marks where the header goes and
                    // where the subtotal ranges start.
                    int num3 = num2;
                    // Inner loop: one pass per detail row, for as long as the sheet key and both
                    // voucher keys still match.
                    while (!vouchersArrayLtr.IsEof()
                        && Operators.CompareString(vouchersArrayLtr.GetString(StringTable.SheetKeyAlias()), text2, false) == 0
                        && Operators.CompareString(vouchersArrayLtr.GetString(StringTable.CachedString847()), text4, false) == 0
                        && Operators.CompareString(vouchersArrayLtr.GetString(StringTable.CachedString848()), text5, false) == 0)
                    {
                        string text6 = "";
                        // A non-blank prefix column is wrapped in LoadString485 and
                        // PrefixCloseMark and put in front of the description before it is
                        // wrapped.
                        if (vouchersArrayLtr.GetString(StringTable.DescriptionPrefixColumn()).Trim().Length != 0)
                        {
                            text6 = string.Concat(StringTable.LoadString485(), vouchersArrayLtr.GetString(StringTable.DescriptionPrefixColumn()).Trim(), StringTable.PrefixCloseMark());
                        }

                        // The combined text is split into display lines by DividDescription.
                        string[] ColGenerator = DividDescription(text6 + vouchersArrayLtr.GetString(StringTable.DescriptionColumn()));
                        int num4 = ColGenerator.Length - 1;
                        // Index -2 writes the voucher header, -1 writes the detail row, and 0 and
                        // above write one description line each. So each detail row takes 1 plus
                        // its line count rows, plus 1 for the header on the voucher's first row.
                        for (int num5 = -2; num5 <= num4; num5++)
                        {
                            if (num5 == -2)
                            {
                                // The header is written only while no row of this voucher has been
                                // output yet, that is, on the first detail row.
                                if (num2 == num3)
                                {
                                    formula = Translator.Translate(section, StringTable.VoucherHeaderKey(), criteria.GetBranch());
                                    formula = formula.Replace(StringTable.VoucherHeaderPlaceholder(), vouchersArrayLtr.GetString(StringTable.CachedString847()).Trim() + StringTable.CachedString249() + vouchersArrayLtr.GetString(StringTable.CachedString848()).Trim());
                                    worksheet.Range[StringTable.CachedString238() + num2, missing].Formula = formula;
                                    formula = Translator.Translate(section, StringTable.VoucherDateKey(), criteria.GetBranch());
                                    formula = formula.Replace(StringTable.PrintDatePlaceholder(), DateHelper.FormatDate(vouchersArrayLtr.GetString(StringTable.CachedString857()), StringTable.CachedString254()));
                                    worksheet.Range[StringTable.CachedString323() + num2, missing].Formula = formula;
                                    worksheet.Range[StringTable.CachedString323() + num2, missing].Select();
                                    ((Excel.Range)application.Selection).HorizontalAlignment = Excel.Constants.xlLeft;
                                    num2++;
                                }
                            }
                            else if (num5 == -1)
                            {
                                // Detail row: CachedString849 value, account name chosen by
                                // SelectTextOrFallback for the language, and the link type in
                                // verbose mode, else blank.
                                worksheet.Range[StringTable.CachedString238() + num2, missing].Formula = vouchersArrayLtr.GetString(StringTable.CachedString849());
                                worksheet.Range[StringTable.DescriptionColumnLetter() + num2, missing].Formula = Utilities.SelectTextOrFallback(vouchersArrayLtr.GetString(StringTable.AccountNameColumn()), vouchersArrayLtr.GetString(StringTable.AccountNameAltColumn()), criteria.GetBranch());
                                if (AppConfig.IsVerbose)
                                {
                                    worksheet.Range[StringTable.CachedString306() + num2, missing].Formula = vouchersArrayLtr.GetString(StringTable.CachedString227());
                                }
                                else
                                {
                                    worksheet.Range[StringTable.CachedString306() + num2, missing].Formula = "";
                                }

                                // The foreign-currency cell is left blank when the currency equals
                                // AppConfig.ReportFormat. A negative amount is shown as its
                                // magnitude, wrapped in LoadString485 and LoadString444.
                                if (Operators.CompareString(vouchersArrayLtr.GetString(StringTable.CachedString369()), AppConfig.ReportFormat, false) == 0)
                                {
                                    worksheet.Range[StringTable.CachedString323() + num2, missing].Formula = "";
                                }
                                else if (vouchersArrayLtr.GetDecimal(StringTable.ForeignAmountColumn()) >= decimal.Zero)
                                {
                                    worksheet.Range[StringTable.CachedString323() + num2, missing].Formula = vouchersArrayLtr.GetString(StringTable.CachedString369()).Trim() + vouchersArrayLtr.GetDecimal(StringTable.ForeignAmountColumn()).ToString(StringTable.CachedString310());
                                }
                                else
                                {
                                    worksheet.Range[StringTable.CachedString323() + num2, missing].Formula = StringTable.LoadString485() + vouchersArrayLtr.GetString(StringTable.CachedString369()).Trim() + decimal.Multiply(decimal.MinusOne, vouchersArrayLtr.GetDecimal(StringTable.ForeignAmountColumn())).ToString(StringTable.CachedString310()) + StringTable.LoadString444();
                                }

                                // A zero or positive amount goes in the debit column. A negative
                                // amount goes in the credit column as its absolute value. The
                                // other column is cleared.
                                if (vouchersArrayLtr.GetDecimal(StringTable.CachedString854()) >= decimal.Zero)
                                {
                                    worksheet.Range[StringTable.DebitColumnLetter() + num2, missing].Formula = vouchersArrayLtr.GetDecimal(StringTable.CachedString854());
                                    worksheet.Range[StringTable.CreditColumnLetter() + num2, missing].Formula = "";
                                }
                                else
                                {
                                    worksheet.Range[StringTable.DebitColumnLetter() + num2, missing].Formula = "";
                                    worksheet.Range[StringTable.CreditColumnLetter() + num2, missing].Formula = decimal.Multiply(decimal.MinusOne, vouchersArrayLtr.GetDecimal(StringTable.CachedString854()));
                                }

                                num2++;
                            }
                            else
                            {
                                // Each wrapped description line gets its own row in the
                                // description column.
                                worksheet.Range[StringTable.DescriptionColumnLetter() + num2, missing].Formula = ColGenerator[num5];
                                num2++;
                            }
                        }

                        // Only this step advances the cursor, after all rows of the current record
                        // have been written.
                        vouchersArrayLtr.MoveNext();
                    }

                    ((Excel.Range)worksheet.Rows[num3.ToString() + StringTable.CachedString237() + (num2 + 1).ToString(), missing]).Select();
                    ((Excel.Range)application.Selection).RowHeight = 13.2;
                    // Example: header at row 6, detail at 7 and two description lines at 8 and 9
                    // leave num2 at 10. Row 10 then gets debit and credit formulas over rows 7 to
                    // 9, borders are drawn, and the next voucher starts at row 12.
                    worksheet.Range[StringTable.DebitColumnLetter() + num2, missing].Formula = StringTable.DebitSumPrefix() + (num3 + 1) + StringTable.DebitSumSeparator() + (num2 - 1) + StringTable.LoadString444();
                    worksheet.Range[StringTable.CreditColumnLetter() + num2, missing].Formula = StringTable.CreditSumPrefix() + (num3 + 1) + StringTable.CreditSumSeparator() + (num2 - 1) + StringTable.LoadString444();
                    // The body range runs from the CachedString238 column of the first detail row
                    // to the last filled row. It gets solid outer borders and hairline inner
                    // borders, and the total row gets its own box.
                    string bodyRange = StringTable.CachedString238() + (num3 + 1) + StringTable.CreditSumSeparator() + (num2 - 1);
                    RangeHelper.ApplyBorders(application, worksheet, bodyRange, Excel.XlLineStyle.xlContinuous, true, true, true, true, true, false);
                    RangeHelper.ApplyBorders(application, worksheet, bodyRange, Excel.XlLineStyle.xlContinuous, Excel.XlBorderWeight.xlHairline, false, false, false, false, false, true);
                    RangeHelper.ApplyBorders(application, worksheet, StringTable.DebitColumnLetter() + num2 + StringTable.CreditSumSeparator() + num2, Excel.XlLineStyle.xlContinuous, true, true, true, true, true, true);
                    num2 += 2;

                    if (s != null)
                    {
                        if (s.CancellationPending)
                        {
                            mieExcelCreate.Close2();
                            return false;
                        }

                        // Progress maps the cursor position onto 10 to 100. Example: position 50
                        // of 200 gives 22.5, which Math.Round rounds to even as 22, so 32 is
                        // reported.
                        s.ReportProgress(10 + (int)Math.Round((double)vouchersArrayLtr.Position() / (double)vouchersArrayLtr.Count() * 90.0));
                    }
                }

                // When the session is not valid, three columns are widened by 2 and one column is
                // removed from this sheet.
                if (!StartupChecks.IsSessionValid)
                {
                    ((Excel.Range)worksheet.Columns[StringTable.WidenColumn1(), missing]).Select();
                    ((Excel.Range)application.Selection).ColumnWidth = Conversions.ToDecimal(((Excel.Range)application.Selection).ColumnWidth) + 2m;
                    ((Excel.Range)worksheet.Columns[StringTable.WidenColumn2(), missing]).Select();
                    ((Excel.Range)application.Selection).ColumnWidth = Conversions.ToDecimal(((Excel.Range)application.Selection).ColumnWidth) + 2m;
                    ((Excel.Range)worksheet.Columns[StringTable.WidenColumn3(), missing]).Select();
                    ((Excel.Range)application.Selection).ColumnWidth = Conversions.ToDecimal(((Excel.Range)application.Selection).ColumnWidth) + 2m;
                    ((Excel.Range)worksheet.Columns[StringTable.RemovedColumn(), missing]).Select();
                    ((Excel.Range)application.Selection).Delete(missing);
                }

                // The sheet is left with HomeCell selected before the next sheet is built.
                worksheet.Range[StringTable.HomeCell(), missing].Select();
            }

            ((Excel._Workbook)workbook).Activate();
            ((Excel._Worksheet)workbook.Sheets[StringTable.TemplateSheetName()]).Select(missing);
            ((Excel.Worksheet)application.ActiveSheet).Delete();
            // After the template sheet is deleted, an invalid session renames the SummarySheetKey
            // sheet to the template's sheet name.
            if (!StartupChecks.IsSessionValid)
            {
                ((Excel._Worksheet)workbook.Sheets[StringTable.SummarySheetKey()]).Select(missing);
                ((Excel.Worksheet)application.ActiveSheet).Name = StringTable.TemplateSheetName();
            }

            // With no rows, only the session is closed. Nothing is saved, printed or launched.
            if (vouchersArrayLtr.Count() == 0)
            {
                mieExcelCreate.Close2();
            }
            else if (criteria.GetAction() == Reports2.ProgressDialog.TaskKind.None)
            {
                // Preview path: save and close the workbook, end the session, open the file
                // through the shell and log its path.
                workbook.Save();
                ((Excel._Workbook)workbook).Close(missing, missing, missing);
                mieExcelCreate.Close2();
                Process.Start(text);
                AppHelpers.LogEvent(text);
            }
            else if (criteria.GetAction() == Reports2.ProgressDialog.TaskKind.Idle)
            {
                ((Excel._Workbook)workbook).PrintOut(missing, missing, missing, missing, missing, missing, missing, missing);
                ((Excel._Workbook)workbook).Close(missing, missing, missing);
                // Print path: print, close and delete the template copy before ending the session.
                File.Delete(text);
                mieExcelCreate.Close2();
            }

            // The final progress of 100 is reported only when a worker exists.
            if (s != null)
            {
                s.ReportProgress(100);
            }

            return true;
        }

        /// <summary>
        /// Writes the voucher fields of a criteria object back into the form. The first link type,
        /// language and printer are not restored.
        /// </summary>
        public void LoadCriteria(VoucherCriteria MieBackgroundArgument)
        {
            TextBox_VoucherType.Text = MieBackgroundArgument.GetVoucherType();
            TextBox_StartVoucherNo.Text = MieBackgroundArgument.GetStartVoucherNo();
            TextBox_EndVoucherNo.Text = MieBackgroundArgument.GetEndVoucherNo();
            // The dates go into CompactDate, the same property the end-date correction writes.
            DateBox_StartVoucherDate.CompactDate = MieBackgroundArgument.GetStartVoucherDate();
            DateBox_EndVoucherDate.CompactDate = MieBackgroundArgument.GetEndVoucherDate();
        }

        /// <summary>
        /// Restores the default search state for the current mode. Load calls it last, after the
        /// combos are filled, because it sets SelectedIndex 0 on them.
        /// </summary>
        private void ResetSerarchState()
        {
            if (DataShowFormat == ReportMode.Branch)
            {
                // Branch mode has three first-link-type items, added in Load. In voucher mode that
                // combo is never filled, so it is skipped here.
                ComboBox_FirstLinkType.SelectedIndex = 0;
            }

            TextBox_VoucherType.Text = "";
            TextBox_StartVoucherNo.Text = "";
            TextBox_EndVoucherNo.Text = "";
            // Voucher mode applies each date box's designed FillMode: the previous month's last
            // day for the start and this month's last day for the end. Branch mode sets both to
            // yesterday.
            if (DataShowFormat == ReportMode.Voucher)
            {
                DateBox_StartVoucherDate.ApplyFillMode();
                DateBox_EndVoucherDate.ApplyFillMode();
            }
            else
            {
                DateBox_StartVoucherDate.SetDate(DateAndTime.Today.AddDays(-1.0));
                DateBox_EndVoucherDate.SetDate(DateAndTime.Today.AddDays(-1.0));
            }

            // Index 0 needs the language list that Load fills through FillChoicesWithOption.
            ComboBox_Language.SelectedIndex = 0;
            AppHelpers.SelectDefaultPrinter(ComboBox_Printer);
            // Focus goes to the voucher type box. In branch mode that box is hidden.
            TextBox_VoucherType.Focus();
        }

        /// <summary>
        /// First-show setup: permission check, toolbar flags, lists, branch checkboxes, then a
        /// reset. A failed check closes the tab and returns before any list is filled.
        /// </summary>
        private void VoucherReportForm_Load(object sender, EventArgs e)
        {
            var dataTable = new SchemaNode();
            RowCursor branchRows = null;
            switch (DataShowFormat)
            {
                case ReportMode.Voucher:
                    {
                        // Each mode checks its own permission key with the same action and the tab
                        // title. An unmatched mode skips the check.
                        if (!AppHelpers.SaveRecordWithDialog(AppConfig.AuthToken, StartupChecks.SessionToken, StringTable.VoucherPermissionKey(), StringTable.PermissionAction(), FormTabPage.Title, true, true))
                        {
                            // A denied user gets the menus reset, and the selected desktop tab
                            // removed.
                            base.ResetMenus();
                            MyServices.AppShell.MainForm.CompanyDesktop.RemovePage(MyServices.AppShell.MainForm.CompanyDesktop.GetTabControl().SelectedTab);
                            return;
                        }

                        break;
                    }
                case ReportMode.Branch:
                    {
                        if (!AppHelpers.SaveRecordWithDialog(AppConfig.AuthToken, StartupChecks.SessionToken, StringTable.BranchPermissionKey(), StringTable.PermissionAction(), FormTabPage.Title, true, true))
                        {
                            base.ResetMenus();
                            MyServices.AppShell.MainForm.CompanyDesktop.RemovePage(MyServices.AppShell.MainForm.CompanyDesktop.GetTabControl().SelectedTab);
                            return;
                        }

                        break;
                    }
            }

            // The toolbar slots are enabled only after the permission check passes.
            ComboBoxItemInitialize();
            // The Test button is visible only while a debugger is attached.
            if (!DataStore.DebuggerAttached)
            {
                Button_Test.Visible = false;
            }

            // Branch mode loads the link-title table's link type, both titles and branch code,
            // ordered by branch code, to build the checkbox list.
            if (DataShowFormat == ReportMode.Branch)
            {
                var withBlock = dataTable;
                var store = StartupChecks.ActiveStore;
                withBlock.Reset();
                withBlock.Title = StartupChecks.DataSource;
                withBlock.Description = StartupChecks.SessionToken;
                withBlock.Note = StringTable.CachedString226();
                string arg_522_0 = store.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString226(), StringTable.CachedString227());
                string text = arg_522_0 + StringTable.FieldSeparator() + store.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString226(), StringTable.LinkTitleColumn());
                text = text + StringTable.FieldSeparator() + store.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString226(), StringTable.LinkTitleAltColumn());
                text = text + StringTable.FieldSeparator() + store.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString226(), StringTable.BranchCodeColumn());
                withBlock.Name = text;
                withBlock.Mapping = store.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString226(), StringTable.BranchCodeColumn());
                withBlock.Destination = StringTable.BranchQueryDestination();
                // The branch rows are indexed by the branch code column before they are read
                // below.
                branchRows = new RowCursor(store.QueryTable(dataTable));
                branchRows.AddIndex(StringTable.BranchCodeColumn(), "");
                // Exactly three options are added. Their order matches the index switch in
                // BuildCriteria.
                ComboBox_FirstLinkType.Items.Add(StringTable.FirstLinkTypeOption1());
                ComboBox_FirstLinkType.Items.Add(StringTable.FirstLinkTypeOption2());
                ComboBox_FirstLinkType.Items.Add(StringTable.FirstLinkTypeOption3());
            }

            AppHelpers.FillChoicesWithOption(ComboBox_Language, true);
            AppHelpers.LoadPrinterList(ComboBox_Printer);
            // The checkbox takes the form's back color, and auto-close starts checked.
            CheckBox_AutoClose.BackColor = BackColor;
            CheckBox_AutoClose.Checked = true;
            if (DataShowFormat == ReportMode.Branch)
            {
                string allBranches = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.BranchListSection(), StringTable.SummarySheetKey(), AppConfig.LastFileName);
                // The first checkbox is a translated entry with an empty value, added before the
                // individual branches.
                Panel_BranchList.AddCheckBox(allBranches, "", allBranches);
                branchRows.MoveFirst();
                while (!branchRows.IsEof())
                {
                    // Each branch checkbox shows the code in LoadString485 and PrefixCloseMark
                    // followed by the trimmed title. The link type and the branch code are passed
                    // as its two further values.
                    Panel_BranchList.AddCheckBox(StringTable.LoadString485() + branchRows.GetString(StringTable.BranchCodeColumn()) + StringTable.PrefixCloseMark() + branchRows.GetString(StringTable.LinkTitleColumn()).Trim(), branchRows.GetString(StringTable.CachedString227()), branchRows.GetString(StringTable.BranchCodeColumn()));
                    branchRows.MoveNext();
                }
            }

            // The final reset needs the lists filled above so that the index assignments succeed.
            ResetSerarchState();
        }

        /// <summary>
        /// Snapshots the form fields into a new VoucherCriteria. The dates use the IsoDate text of
        /// each box.
        /// </summary>
        public VoucherCriteria BuildCriteria()
        {
            var argWorkThreadParam = new VoucherCriteria();
            argWorkThreadParam.SetVoucherType(TextBox_VoucherType.Text);
            argWorkThreadParam.SetStartVoucherNo(TextBox_StartVoucherNo.Text);
            argWorkThreadParam.SetEndVoucherNo(TextBox_EndVoucherNo.Text);
            argWorkThreadParam.SetStartVoucherDate(DateBox_StartVoucherDate.IsoDate);
            argWorkThreadParam.SetEndVoucherDate(DateBox_EndVoucherDate.IsoDate);
            // Index 0, 1 or 2 maps to the matching code. Any other index, such as an unfilled
            // combo in voucher mode, leaves the type at its empty default.
            switch (ComboBox_FirstLinkType.SelectedIndex)
            {
                case 0:
                    {
                        argWorkThreadParam.SetFirstLinkType(StringTable.FirstLinkTypeCode1());
                        break;
                    }
                case 1:
                    {
                        argWorkThreadParam.SetFirstLinkType(StringTable.FirstLinkTypeCode2());
                        break;
                    }
                case 2:
                    {
                        argWorkThreadParam.SetFirstLinkType(StringTable.FirstLinkTypeCode3());
                        break;
                    }
            }

            // The branch value is the mode label for the selected language index. It later picks
            // the template, the translations and the text columns.
            argWorkThreadParam.SetBranch(AppHelpers.GetModeLabelFor(ComboBox_Language.SelectedIndex, true));
            argWorkThreadParam.SetPrinterName(ComboBox_Printer.Text);
            return argWorkThreadParam;
        }

        /// <summary>
        /// Runs when the start number box validates: an empty or blank end number copies the start
        /// number. An end number already filled is kept.
        /// </summary>
        private void TextBoxItemVoucherNoItem_Validated(object sender, EventArgs e)
        {
            if (TextBox_EndVoucherNo.Text.Trim().Length == 0)
            {
                TextBox_EndVoucherNo.Text = TextBox_StartVoucherNo.Text;
            }
        }

        /// <summary>
        /// Value object passed from the form to the worker thread. It carries the filters, the
        /// language-derived branch value, the printer and the finishing action.
        /// </summary>
        public class VoucherCriteria
        {
            private string voucherType;
            private string startVoucherNo;
            private string endVoucherNo;
            private string startVoucherDate;
            private string endVoucherDate;
            private string firstLinkType;
            private string branch;
            private string printerName;
            private Reports2.ProgressDialog.TaskKind action;

            /// <summary>
            /// The defaults make the object describe no filter. The empty strings and the two date
            /// sentinels are the values PrepareReportData treats as unset.
            /// </summary>
            public VoucherCriteria()
            {
                voucherType = "";
                startVoucherNo = "";
                endVoucherNo = "";
                // These are the same DateHelper values PrepareReportData compares against. A date
                // equal to them adds no date filter.
                startVoucherDate = DateHelper.GetCurrentCode();
                endVoucherDate = DateHelper.GetConfiguredStamp();
                firstLinkType = "";
                // The branch defaults to CachedString320, one of the values that gets a title line
                // in ExportToExcel.
                branch = StringTable.CachedString320();
                printerName = "";
            }

            public string GetVoucherType()
            {
                return voucherType;
            }

            public void SetVoucherType(string q)
            {
                voucherType = q;
            }

            public string GetStartVoucherNo()
            {
                return startVoucherNo;
            }

            public void SetStartVoucherNo(string q)
            {
                startVoucherNo = q;
            }

            public string GetEndVoucherNo()
            {
                return endVoucherNo;
            }

            public void SetEndVoucherNo(string q)
            {
                endVoucherNo = q;
            }

            public string GetStartVoucherDate()
            {
                return startVoucherDate;
            }

            public void SetStartVoucherDate(string q)
            {
                startVoucherDate = q;
            }

            public string GetEndVoucherDate()
            {
                return endVoucherDate;
            }

            public void SetEndVoucherDate(string q)
            {
                endVoucherDate = q;
            }

            public string GetFirstLinkType()
            {
                return firstLinkType;
            }

            public void SetFirstLinkType(string q)
            {
                firstLinkType = q;
            }

            public string GetBranch()
            {
                return branch;
            }

            public void SetBranch(string q)
            {
                branch = q;
            }

            public string GetPrinterName()
            {
                return printerName;
            }

            public void SetPrinterName(string q)
            {
                printerName = q;
            }

            public Reports2.ProgressDialog.TaskKind GetAction()
            {
                return action;
            }

            /// <summary>
            /// Set by Preview, Print or Test before the export. It chooses the save-and-open path
            /// or the print-and-delete path.
            /// </summary>
            public void SetAction(Reports2.ProgressDialog.TaskKind q)
            {
                action = q;
            }
        }
    }
}
