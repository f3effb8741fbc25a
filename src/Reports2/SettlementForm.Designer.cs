using System;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using App;
using App.Controls;
using Localization;

namespace Reports2
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class SettlementForm : ScaledForm
    {
        // Form 覆寫 Dispose 以清除元件清單。
        [global::System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            // The base Dispose runs in the finally block, so the form's own teardown happens even
            // if disposing the component container throws.
            try
            {
                // The components container is only disposed on an explicit Dispose call; the
                // finalizer path (disposing false) must not touch other managed objects.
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

        // 為 Windows Form 設計工具的必要專案
        private System.ComponentModel.IContainer components;
        // 注意: 以下為 Windows Form 設計工具所需的程序
        // 可以使用 Windows Form 設計工具進行修改。
        // 請勿使用程式碼編輯器進行修改。
        [global::System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            var dataGridViewCellStyle1 = new DataGridViewCellStyle();
            var dataGridViewCellStyle2 = new DataGridViewCellStyle();
            var dataGridViewCellStyle3 = new DataGridViewCellStyle();
            var dataGridViewCellStyle4 = new DataGridViewCellStyle();
            var dataGridViewCellStyle5 = new DataGridViewCellStyle();
            var dataGridViewCellStyle6 = new DataGridViewCellStyle();
            var dataGridViewCellStyle7 = new DataGridViewCellStyle();
            var dataGridViewCellStyle8 = new DataGridViewCellStyle();
            var dataGridViewCellStyle9 = new DataGridViewCellStyle();
            var dataGridViewCellStyle10 = new DataGridViewCellStyle();
            var dataGridViewCellStyle11 = new DataGridViewCellStyle();
            var dataGridViewCellStyle12 = new DataGridViewCellStyle();
            var dataGridViewCellStyle13 = new DataGridViewCellStyle();

            PaymentBox = new NumericTextBox();
            ReceiptBox = new NumericTextBox();
            CurrencyBox = new OverwriteTextBox();
            CurrencyLabel = new ScaledLabel();
            PaymentLabel = new ScaledLabel();
            ReceiptLabel = new ScaledLabel();
            SettlementGrid = new GridCellNavigator();
            SelectionColumn = new ThemedCheckBoxColumn();
            InvoiceTypeColumn = new StyledTextColumn2();
            InvoiceTypeDescriptionColumn = new StyledTextColumn2();
            InvoiceNoColumn = new StyledTextColumn2();
            TranDateColumn = new StyledTextColumn();
            TranDateRawColumn = new StyledTextColumn2();
            DueDateColumn = new StyledTextColumn();
            DueDateRawColumn = new StyledTextColumn2();
            OriginalColumn = new NumericTextColumn();
            OriginalRawColumn = new StyledTextColumn2();
            OutstandingColumn = new NumericTextColumn();
            OutstandingRawColumn = new StyledTextColumn2();
            SettlementColumn = new NumericTextColumn();
            ExitButton = new ScalingButton();
            AdvanceButton = new ScalingButton();
            AcctNameBox = new OverwriteTextBox();
            AcctCodeBox = new OverwriteTextBox();
            AcctNameLabel = new ScaledLabel();
            AcctCodeLabel = new ScaledLabel();
            NetAmountBox = new NumericTextBox();
            NetAmountLabel = new ScaledLabel();
            SelectAllButton = new ScalingButton();
            UnselectAllButton = new ScalingButton();
            ((global::System.ComponentModel.ISupportInitialize)SettlementGrid).BeginInit();
            SuspendLayout();
            PaymentBox.SetAllowNegative(false);
            PaymentBox.SetActive(true);
            PaymentBox.BackColor = SystemColors.Window;
            PaymentBox.SetEnabledBackColor(SystemColors.Window);
            PaymentBox.SetDisabledBackColor(Color.FromArgb(255, 255, 208));
            PaymentBox.SetAutoFormat(false);
            PaymentBox.Font = new Font(StringTable.CachedString241(), 9.0f, FontStyle.Regular, GraphicsUnit.Point, ((byte)0));
            PaymentBox.ForeColor = SystemColors.WindowText;
            PaymentBox.SetEnabledForeColor(SystemColors.WindowText);
            PaymentBox.SetDisabledForeColor(SystemColors.WindowText);
            PaymentBox.SetIsLocked(false);
            PaymentBox.Location = new Point(398, 487);
            PaymentBox.Margin = new Padding(2);
            PaymentBox.SetDecimalPlaces(2);
            PaymentBox.MaxLength = 14;
            PaymentBox.Name = StringTable.PaymentBoxName();
            PaymentBox.SetLeftOffset(0);
            PaymentBox.SetWidthOffset(0);
            PaymentBox.Size = new Size(120, 22);
            PaymentBox.TabIndex = 185;
            PaymentBox.Text = StringTable.AmountBoxText();
            PaymentBox.TextAlign = HorizontalAlignment.Right;
            PaymentBox.SetUserTag(StringTable.GetText4());
            PaymentBox.SetValue(0m);
            PaymentBox.WordWrap = false;
            ReceiptBox.SetAllowNegative(false);
            ReceiptBox.SetActive(true);
            ReceiptBox.BackColor = SystemColors.Window;
            ReceiptBox.SetEnabledBackColor(SystemColors.Window);
            ReceiptBox.SetDisabledBackColor(Color.FromArgb(255, 255, 208));
            ReceiptBox.SetAutoFormat(false);
            ReceiptBox.Font = new Font(StringTable.CachedString241(), 9.0f, FontStyle.Regular, GraphicsUnit.Point, ((byte)0));
            ReceiptBox.ForeColor = SystemColors.WindowText;
            ReceiptBox.SetEnabledForeColor(SystemColors.WindowText);
            ReceiptBox.SetDisabledForeColor(SystemColors.WindowText);
            ReceiptBox.SetIsLocked(false);
            ReceiptBox.Location = new Point(135, 487);
            ReceiptBox.Margin = new Padding(2);
            ReceiptBox.SetDecimalPlaces(2);
            ReceiptBox.MaxLength = 14;
            ReceiptBox.Name = StringTable.ReceiptBoxName();
            ReceiptBox.SetLeftOffset(0);
            ReceiptBox.SetWidthOffset(0);
            ReceiptBox.Size = new Size(120, 22);
            ReceiptBox.TabIndex = 184;
            ReceiptBox.Text = StringTable.AmountBoxText();
            ReceiptBox.TextAlign = HorizontalAlignment.Right;
            ReceiptBox.SetUserTag(StringTable.GetText4());
            ReceiptBox.SetValue(0m);
            ReceiptBox.WordWrap = false;
            CurrencyBox.SetEditable(true);
            CurrencyBox.BackColor = SystemColors.Window;
            CurrencyBox.SetDefaultBackColor(SystemColors.Window);
            CurrencyBox.SetReadOnlyBackColor(Color.FromArgb(255, 255, 208));
            CurrencyBox.CharacterCasing = CharacterCasing.Upper;
            CurrencyBox.Font = new Font(StringTable.CachedString241(), 9.0f, FontStyle.Regular, GraphicsUnit.Point, ((byte)0));
            CurrencyBox.ForeColor = SystemColors.WindowText;
            CurrencyBox.SetDefaultForeColor(SystemColors.WindowText);
            CurrencyBox.SetReadOnlyForeColor(SystemColors.WindowText);
            CurrencyBox.SetChangedSinceEnter(false);
            CurrencyBox.Location = new Point(869, 48);
            CurrencyBox.Margin = new Padding(2);
            CurrencyBox.MaxLength = 0;
            CurrencyBox.Name = StringTable.CurrencyBoxName();
            CurrencyBox.SetLastSelectionStart(0);
            CurrencyBox.SetLastSelectionLength(0);
            CurrencyBox.Size = new Size(60, 22);
            CurrencyBox.TabIndex = 180;
            CurrencyBox.SetStoredTag(StringTable.GetText4());
            CurrencyBox.WordWrap = false;
            CurrencyLabel.SetAppendTitleSuffix(true);
            CurrencyLabel.Font = new Font(StringTable.CachedString241(), 9.0f, FontStyle.Regular, GraphicsUnit.Point, ((byte)0));
            CurrencyLabel.Location = new Point(745, 51);
            CurrencyLabel.Margin = new Padding(2);
            CurrencyLabel.Name = StringTable.CurrencyLabelName();
            CurrencyLabel.SetLeftOffset(0);
            CurrencyLabel.SetWidthOffset(0);
            CurrencyLabel.Size = new Size(120, 22);
            CurrencyLabel.TabIndex = 179;
            CurrencyLabel.Text = StringTable.CurrencyLabelText();
            CurrencyLabel.TextAlign = ContentAlignment.TopRight;
            CurrencyLabel.SetHintText(StringTable.GetText4());
            PaymentLabel.SetAppendTitleSuffix(true);
            PaymentLabel.Font = new Font(StringTable.CachedString241(), 9.0f, FontStyle.Regular, GraphicsUnit.Point, ((byte)0));
            PaymentLabel.Location = new Point(274, 490);
            PaymentLabel.Margin = new Padding(2);
            PaymentLabel.Name = StringTable.PaymentLabelName();
            PaymentLabel.SetLeftOffset(0);
            PaymentLabel.SetWidthOffset(0);
            PaymentLabel.Size = new Size(120, 22);
            PaymentLabel.TabIndex = 173;
            PaymentLabel.Text = StringTable.PaymentLabelText();
            PaymentLabel.TextAlign = ContentAlignment.TopRight;
            PaymentLabel.SetHintText(StringTable.GetText4());
            ReceiptLabel.SetAppendTitleSuffix(true);
            ReceiptLabel.Font = new Font(StringTable.CachedString241(), 9.0f, FontStyle.Regular, GraphicsUnit.Point, ((byte)0));
            ReceiptLabel.Location = new Point(11, 490);
            ReceiptLabel.Margin = new Padding(2);
            ReceiptLabel.Name = StringTable.ReceiptLabelName();
            ReceiptLabel.SetLeftOffset(0);
            ReceiptLabel.SetWidthOffset(0);
            ReceiptLabel.Size = new Size(120, 22);
            ReceiptLabel.TabIndex = 172;
            ReceiptLabel.Text = StringTable.ReceiptLabelText();
            ReceiptLabel.SetHintText(StringTable.GetText4());
            SettlementGrid.SetStylingEnabled(true);
            SettlementGrid.AllowUserToAddRows = false;
            SettlementGrid.AllowUserToDeleteRows = false;
            SettlementGrid.AllowUserToResizeRows = false;
            SettlementGrid.ColumnHeadersHeight = 25;
            SettlementGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            SettlementGrid.Columns.AddRange(new DataGridViewColumn[] { SelectionColumn, InvoiceTypeColumn, InvoiceTypeDescriptionColumn, InvoiceNoColumn, TranDateColumn, TranDateRawColumn, DueDateColumn, DueDateRawColumn, OriginalColumn, OriginalRawColumn, OutstandingColumn, OutstandingRawColumn, SettlementColumn });
            SettlementGrid.EditMode = DataGridViewEditMode.EditOnEnter;
            SettlementGrid.Font = new Font(StringTable.CachedString241(), 9.0f, FontStyle.Regular, GraphicsUnit.Point, ((byte)0));
            SettlementGrid.Location = new Point(11, 78);
            SettlementGrid.Margin = new Padding(2);
            SettlementGrid.MultiSelect = false;
            SettlementGrid.Name = StringTable.SettlementGridName();
            SettlementGrid.ReadOnly = true;
            SettlementGrid.RowHeadersWidth = 30;
            SettlementGrid.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            SettlementGrid.RowTemplate.Height = 27;
            SettlementGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            SettlementGrid.SetLeftOffset(0);
            SettlementGrid.SetWidthOffset(0);
            SettlementGrid.Size = new Size(918, 401);
            SettlementGrid.TabIndex = 163;
            SelectionColumn.UseDefaultColors = true;
            SelectionColumn.IsThreeState = true;
            SelectionColumn.WindowBackColor = Color.FromArgb(255, 255, 255);
            SelectionColumn.AlternateBackColor = Color.FromArgb(255, 255, 208);
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = Color.FromArgb(255, 255, 255);
            dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle1.NullValue = false;
            SelectionColumn.DefaultCellStyle = dataGridViewCellStyle1;
            SelectionColumn.ValueText = StringTable.CachedString320();
            SelectionColumn.WindowForeColor = SystemColors.WindowText;
            SelectionColumn.AlternateForeColor = SystemColors.WindowText;
            SelectionColumn.HeaderText = StringTable.GetText4();
            SelectionColumn.Name = StringTable.SelectionColumnName();
            SelectionColumn.ReadOnly = true;
            SelectionColumn.MaxLength = 0;
            SelectionColumn.Width = 30;
            InvoiceTypeColumn.UseSystemColors = true;
            InvoiceTypeColumn.AllowEditing = true;
            InvoiceTypeColumn.NormalBackColor = Color.FromArgb(255, 255, 255);
            InvoiceTypeColumn.HighlightBackColor = Color.FromArgb(255, 255, 208);
            InvoiceTypeColumn.InputCasing = CharacterCasing.Upper;
            dataGridViewCellStyle2.BackColor = Color.FromArgb(255, 255, 255);
            dataGridViewCellStyle2.ForeColor = SystemColors.WindowText;
            InvoiceTypeColumn.DefaultCellStyle = dataGridViewCellStyle2;
            InvoiceTypeColumn.FormatName = StringTable.CachedString320();
            InvoiceTypeColumn.NormalForeColor = SystemColors.WindowText;
            InvoiceTypeColumn.HighlightForeColor = SystemColors.WindowText;
            InvoiceTypeColumn.HeaderText = StringTable.GetText4();
            ((DataGridViewTextBoxColumn)InvoiceTypeColumn).MaxInputLength = 20;
            InvoiceTypeColumn.Name = StringTable.InvoiceTypeColumnName();
            InvoiceTypeColumn.ReadOnly = true;
            InvoiceTypeColumn.MaxInputLength = 0;
            InvoiceTypeColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            InvoiceTypeColumn.Visible = false;
            InvoiceTypeColumn.Width = 5;
            InvoiceTypeDescriptionColumn.UseSystemColors = true;
            InvoiceTypeDescriptionColumn.AllowEditing = true;
            InvoiceTypeDescriptionColumn.NormalBackColor = Color.FromArgb(255, 255, 255);
            InvoiceTypeDescriptionColumn.HighlightBackColor = Color.FromArgb(255, 255, 208);
            InvoiceTypeDescriptionColumn.InputCasing = CharacterCasing.Upper;
            dataGridViewCellStyle3.BackColor = Color.FromArgb(255, 255, 255);
            dataGridViewCellStyle3.ForeColor = SystemColors.WindowText;
            InvoiceTypeDescriptionColumn.DefaultCellStyle = dataGridViewCellStyle3;
            InvoiceTypeDescriptionColumn.FormatName = StringTable.CachedString320();
            InvoiceTypeDescriptionColumn.NormalForeColor = SystemColors.WindowText;
            InvoiceTypeDescriptionColumn.HighlightForeColor = SystemColors.WindowText;
            InvoiceTypeDescriptionColumn.HeaderText = StringTable.InvoiceTypeHeaderText();
            InvoiceTypeDescriptionColumn.Name = StringTable.InvoiceTypeDescriptionColumnName();
            InvoiceTypeDescriptionColumn.ReadOnly = true;
            InvoiceTypeDescriptionColumn.MaxInputLength = 0;
            InvoiceTypeDescriptionColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            InvoiceTypeDescriptionColumn.Width = 120;
            InvoiceNoColumn.UseSystemColors = true;
            InvoiceNoColumn.AllowEditing = true;
            InvoiceNoColumn.NormalBackColor = Color.FromArgb(255, 255, 255);
            InvoiceNoColumn.HighlightBackColor = Color.FromArgb(255, 255, 208);
            InvoiceNoColumn.InputCasing = CharacterCasing.Upper;
            dataGridViewCellStyle4.BackColor = Color.FromArgb(255, 255, 255);
            dataGridViewCellStyle4.ForeColor = SystemColors.WindowText;
            InvoiceNoColumn.DefaultCellStyle = dataGridViewCellStyle4;
            InvoiceNoColumn.FormatName = StringTable.CachedString320();
            InvoiceNoColumn.NormalForeColor = SystemColors.WindowText;
            InvoiceNoColumn.HighlightForeColor = SystemColors.WindowText;
            InvoiceNoColumn.HeaderText = StringTable.InvoiceNoHeaderText();
            ((DataGridViewTextBoxColumn)InvoiceNoColumn).MaxInputLength = 12;
            InvoiceNoColumn.Name = StringTable.InvoiceNoColumnName();
            InvoiceNoColumn.ReadOnly = true;
            InvoiceNoColumn.MaxInputLength = 0;
            InvoiceNoColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            InvoiceNoColumn.Width = 120;
            TranDateColumn.ShowHint = false;
            TranDateColumn.UseDefaultColors = true;
            TranDateColumn.IsHighlighted = true;
            TranDateColumn.ActiveBackColor = Color.FromArgb(255, 255, 255);
            TranDateColumn.InactiveBackColor = Color.FromArgb(255, 255, 208);
            dataGridViewCellStyle5.BackColor = Color.FromArgb(255, 255, 255);
            dataGridViewCellStyle5.ForeColor = SystemColors.WindowText;
            TranDateColumn.DefaultCellStyle = dataGridViewCellStyle5;
            TranDateColumn.DefaultText = StringTable.CachedString320();
            TranDateColumn.ActiveForeColor = SystemColors.WindowText;
            TranDateColumn.InactiveForeColor = SystemColors.WindowText;
            TranDateColumn.HeaderText = StringTable.TranDateHeaderText();
            TranDateColumn.Name = StringTable.TranDateColumnName();
            TranDateColumn.ReadOnly = true;
            TranDateColumn.Resizable = DataGridViewTriState.True;
            TranDateColumn.MaxLength = 0;
            TranDateColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            TranDateRawColumn.UseSystemColors = true;
            TranDateRawColumn.AllowEditing = true;
            TranDateRawColumn.NormalBackColor = Color.FromArgb(255, 255, 255);
            TranDateRawColumn.HighlightBackColor = Color.FromArgb(255, 255, 208);
            TranDateRawColumn.InputCasing = CharacterCasing.Upper;
            dataGridViewCellStyle6.BackColor = Color.FromArgb(255, 255, 255);
            dataGridViewCellStyle6.ForeColor = SystemColors.WindowText;
            TranDateRawColumn.DefaultCellStyle = dataGridViewCellStyle6;
            TranDateRawColumn.FormatName = StringTable.CachedString320();
            TranDateRawColumn.NormalForeColor = SystemColors.WindowText;
            TranDateRawColumn.HighlightForeColor = SystemColors.WindowText;
            TranDateRawColumn.HeaderText = StringTable.TranDateHeaderText();
            TranDateRawColumn.Name = StringTable.TranDateRawColumnName();
            TranDateRawColumn.ReadOnly = true;
            TranDateRawColumn.Resizable = DataGridViewTriState.True;
            TranDateRawColumn.MaxInputLength = 0;
            TranDateRawColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            TranDateRawColumn.Visible = false;
            TranDateRawColumn.Width = 5;
            DueDateColumn.ShowHint = false;
            DueDateColumn.UseDefaultColors = true;
            DueDateColumn.IsHighlighted = true;
            DueDateColumn.ActiveBackColor = Color.FromArgb(255, 255, 255);
            DueDateColumn.InactiveBackColor = Color.FromArgb(255, 255, 208);
            dataGridViewCellStyle7.BackColor = Color.FromArgb(255, 255, 255);
            dataGridViewCellStyle7.ForeColor = SystemColors.WindowText;
            DueDateColumn.DefaultCellStyle = dataGridViewCellStyle7;
            DueDateColumn.DefaultText = StringTable.CachedString320();
            DueDateColumn.ActiveForeColor = SystemColors.WindowText;
            DueDateColumn.InactiveForeColor = SystemColors.WindowText;
            DueDateColumn.HeaderText = StringTable.DueDateHeaderText();
            DueDateColumn.Name = StringTable.DueDateColumnName();
            DueDateColumn.ReadOnly = true;
            DueDateColumn.Resizable = DataGridViewTriState.True;
            DueDateColumn.MaxLength = 0;
            DueDateColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            DueDateRawColumn.UseSystemColors = true;
            DueDateRawColumn.AllowEditing = true;
            DueDateRawColumn.NormalBackColor = Color.FromArgb(255, 255, 255);
            DueDateRawColumn.HighlightBackColor = Color.FromArgb(255, 255, 208);
            DueDateRawColumn.InputCasing = CharacterCasing.Upper;
            dataGridViewCellStyle8.BackColor = Color.FromArgb(255, 255, 255);
            dataGridViewCellStyle8.ForeColor = SystemColors.WindowText;
            DueDateRawColumn.DefaultCellStyle = dataGridViewCellStyle8;
            DueDateRawColumn.FormatName = StringTable.CachedString320();
            DueDateRawColumn.NormalForeColor = SystemColors.WindowText;
            DueDateRawColumn.HighlightForeColor = SystemColors.WindowText;
            DueDateRawColumn.HeaderText = StringTable.DueDateHeaderText();
            DueDateRawColumn.Name = StringTable.DueDateRawColumnName();
            DueDateRawColumn.ReadOnly = true;
            DueDateRawColumn.Resizable = DataGridViewTriState.True;
            DueDateRawColumn.MaxInputLength = 0;
            DueDateRawColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            DueDateRawColumn.Visible = false;
            DueDateRawColumn.Width = 5;
            OriginalColumn.IsLocked = false;
            OriginalColumn.UseSystemColors = true;
            OriginalColumn.ShowBorder = true;
            OriginalColumn.SystemBackColor = Color.FromArgb(255, 255, 255);
            OriginalColumn.CustomBackColor = Color.FromArgb(255, 255, 208);
            OriginalColumn.AllowEmpty = true;
            dataGridViewCellStyle9.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle9.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle9.Format = StringTable.AmountFormat();
            dataGridViewCellStyle9.NullValue = null;
            OriginalColumn.DefaultCellStyle = dataGridViewCellStyle9;
            OriginalColumn.Format = StringTable.CachedString320();
            OriginalColumn.SystemForeColor = SystemColors.WindowText;
            OriginalColumn.CustomForeColor = SystemColors.WindowText;
            OriginalColumn.HeaderText = StringTable.OriginalHeaderText();
            OriginalColumn.Precision = 0;
            OriginalColumn.MaxInputLength = 15;
            OriginalColumn.Name = StringTable.OriginalColumnName();
            OriginalColumn.ReadOnly = true;
            OriginalColumn.Scale = 0;
            OriginalColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            OriginalColumn.Width = 130;
            OriginalRawColumn.UseSystemColors = true;
            OriginalRawColumn.AllowEditing = true;
            OriginalRawColumn.NormalBackColor = Color.FromArgb(255, 255, 255);
            OriginalRawColumn.HighlightBackColor = Color.FromArgb(255, 255, 208);
            OriginalRawColumn.InputCasing = CharacterCasing.Upper;
            dataGridViewCellStyle10.BackColor = Color.FromArgb(255, 255, 255);
            dataGridViewCellStyle10.ForeColor = SystemColors.WindowText;
            OriginalRawColumn.DefaultCellStyle = dataGridViewCellStyle10;
            OriginalRawColumn.FormatName = StringTable.CachedString320();
            OriginalRawColumn.NormalForeColor = SystemColors.WindowText;
            OriginalRawColumn.HighlightForeColor = SystemColors.WindowText;
            OriginalRawColumn.HeaderText = StringTable.OriginalHeaderText();
            OriginalRawColumn.Name = StringTable.OriginalRawColumnName();
            OriginalRawColumn.ReadOnly = true;
            OriginalRawColumn.Resizable = DataGridViewTriState.True;
            OriginalRawColumn.MaxInputLength = 0;
            OriginalRawColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            OriginalRawColumn.Visible = false;
            OriginalRawColumn.Width = 5;
            OutstandingColumn.IsLocked = false;
            OutstandingColumn.UseSystemColors = true;
            OutstandingColumn.ShowBorder = true;
            OutstandingColumn.SystemBackColor = Color.FromArgb(255, 255, 255);
            OutstandingColumn.CustomBackColor = Color.FromArgb(255, 255, 208);
            OutstandingColumn.AllowEmpty = true;
            dataGridViewCellStyle11.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle11.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle11.Format = StringTable.AmountFormat();
            dataGridViewCellStyle11.NullValue = null;
            OutstandingColumn.DefaultCellStyle = dataGridViewCellStyle11;
            OutstandingColumn.Format = StringTable.CachedString320();
            OutstandingColumn.SystemForeColor = SystemColors.WindowText;
            OutstandingColumn.CustomForeColor = SystemColors.WindowText;
            OutstandingColumn.HeaderText = StringTable.OutstandingHeaderText();
            OutstandingColumn.Precision = 0;
            OutstandingColumn.MaxInputLength = 15;
            OutstandingColumn.Name = StringTable.OutstandingColumnName();
            OutstandingColumn.ReadOnly = true;
            OutstandingColumn.Scale = 0;
            OutstandingColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            OutstandingColumn.Width = 130;
            OutstandingRawColumn.UseSystemColors = true;
            OutstandingRawColumn.AllowEditing = true;
            OutstandingRawColumn.NormalBackColor = Color.FromArgb(255, 255, 255);
            OutstandingRawColumn.HighlightBackColor = Color.FromArgb(255, 255, 208);
            OutstandingRawColumn.InputCasing = CharacterCasing.Upper;
            dataGridViewCellStyle12.BackColor = Color.FromArgb(255, 255, 255);
            dataGridViewCellStyle12.ForeColor = SystemColors.WindowText;
            OutstandingRawColumn.DefaultCellStyle = dataGridViewCellStyle12;
            OutstandingRawColumn.FormatName = StringTable.CachedString320();
            OutstandingRawColumn.NormalForeColor = SystemColors.WindowText;
            OutstandingRawColumn.HighlightForeColor = SystemColors.WindowText;
            OutstandingRawColumn.HeaderText = StringTable.OutstandingHeaderText();
            OutstandingRawColumn.Name = StringTable.OutstandingRawColumnName();
            OutstandingRawColumn.ReadOnly = true;
            OutstandingRawColumn.Resizable = DataGridViewTriState.True;
            OutstandingRawColumn.MaxInputLength = 0;
            OutstandingRawColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            OutstandingRawColumn.Visible = false;
            OutstandingRawColumn.Width = 5;
            SettlementColumn.IsLocked = false;
            SettlementColumn.UseSystemColors = true;
            SettlementColumn.ShowBorder = true;
            SettlementColumn.SystemBackColor = Color.FromArgb(255, 255, 255);
            SettlementColumn.CustomBackColor = Color.FromArgb(255, 255, 208);
            SettlementColumn.AllowEmpty = true;
            dataGridViewCellStyle13.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle13.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle13.Format = StringTable.AmountFormat();
            dataGridViewCellStyle13.NullValue = null;
            SettlementColumn.DefaultCellStyle = dataGridViewCellStyle13;
            SettlementColumn.Format = StringTable.CachedString320();
            SettlementColumn.SystemForeColor = SystemColors.WindowText;
            SettlementColumn.CustomForeColor = SystemColors.WindowText;
            SettlementColumn.HeaderText = StringTable.SettlementHeaderText();
            SettlementColumn.Precision = 0;
            SettlementColumn.MaxInputLength = 15;
            SettlementColumn.Name = StringTable.SettlementColumnName();
            SettlementColumn.ReadOnly = true;
            SettlementColumn.Scale = 0;
            SettlementColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            SettlementColumn.Width = 130;
            ExitButton.Armed = true;
            ExitButton.ScalingEnabled = true;
            ExitButton.Font = new Font(StringTable.CachedString241(), 9.0f, FontStyle.Regular, GraphicsUnit.Point, ((byte)136));
            ExitButton.Location = new Point(819, 539);
            ExitButton.Margin = new Padding(2, 28, 2, 2);
            ExitButton.Name = StringTable.ExitButtonName();
            ExitButton.LeftOffset = 0;
            ExitButton.WidthOffset = 0;
            ExitButton.Size = new Size(110, 24);
            ExitButton.TabIndex = 152;
            ExitButton.TabStop = false;
            ExitButton.Text = StringTable.ExitButtonText();
            ExitButton.ToolTipText = StringTable.GetText4();
            ExitButton.UseVisualStyleBackColor = true;
            AdvanceButton.Armed = true;
            AdvanceButton.ScalingEnabled = true;
            AdvanceButton.Font = new Font(StringTable.CachedString241(), 9.0f, FontStyle.Regular, GraphicsUnit.Point, ((byte)136));
            AdvanceButton.Location = new Point(239, 539);
            AdvanceButton.Margin = new Padding(2, 28, 2, 2);
            AdvanceButton.Name = StringTable.AdvanceButtonName();
            AdvanceButton.LeftOffset = 0;
            AdvanceButton.WidthOffset = 0;
            AdvanceButton.Size = new Size(110, 24);
            AdvanceButton.TabIndex = 151;
            AdvanceButton.TabStop = false;
            AdvanceButton.Text = StringTable.AdvanceButtonText();
            AdvanceButton.ToolTipText = StringTable.GetText4();
            AdvanceButton.UseVisualStyleBackColor = true;
            AcctNameBox.SetEditable(true);
            AcctNameBox.BackColor = SystemColors.Window;
            AcctNameBox.SetDefaultBackColor(SystemColors.Window);
            AcctNameBox.SetReadOnlyBackColor(Color.FromArgb(255, 255, 208));
            AcctNameBox.CharacterCasing = CharacterCasing.Upper;
            AcctNameBox.Font = new Font(StringTable.CachedString241(), 9.0f, FontStyle.Regular, GraphicsUnit.Point, ((byte)0));
            AcctNameBox.ForeColor = SystemColors.WindowText;
            AcctNameBox.SetDefaultForeColor(SystemColors.WindowText);
            AcctNameBox.SetReadOnlyForeColor(SystemColors.WindowText);
            AcctNameBox.SetChangedSinceEnter(false);
            AcctNameBox.Location = new Point(135, 48);
            AcctNameBox.Margin = new Padding(2);
            AcctNameBox.MaxLength = 0;
            AcctNameBox.Name = StringTable.AcctNameBoxName();
            AcctNameBox.SetLastSelectionStart(0);
            AcctNameBox.SetLastSelectionLength(0);
            AcctNameBox.Size = new Size(480, 22);
            AcctNameBox.TabIndex = 167;
            AcctNameBox.SetStoredTag(StringTable.GetText4());
            AcctNameBox.WordWrap = false;
            AcctCodeBox.SetEditable(true);
            AcctCodeBox.BackColor = SystemColors.Window;
            AcctCodeBox.SetDefaultBackColor(SystemColors.Window);
            AcctCodeBox.SetReadOnlyBackColor(Color.FromArgb(255, 255, 208));
            AcctCodeBox.CharacterCasing = CharacterCasing.Upper;
            AcctCodeBox.Font = new Font(StringTable.CachedString241(), 9.0f, FontStyle.Regular, GraphicsUnit.Point, ((byte)0));
            AcctCodeBox.ForeColor = SystemColors.WindowText;
            AcctCodeBox.SetDefaultForeColor(SystemColors.WindowText);
            AcctCodeBox.SetReadOnlyForeColor(SystemColors.WindowText);
            AcctCodeBox.SetChangedSinceEnter(false);
            AcctCodeBox.Location = new Point(135, 22);
            AcctCodeBox.Margin = new Padding(2);
            AcctCodeBox.MaxLength = 0;
            AcctCodeBox.Name = StringTable.AcctCodeBoxName();
            AcctCodeBox.SetLastSelectionStart(0);
            AcctCodeBox.SetLastSelectionLength(0);
            AcctCodeBox.Size = new Size(120, 22);
            AcctCodeBox.TabIndex = 165;
            AcctCodeBox.SetStoredTag(StringTable.GetText4());
            AcctCodeBox.WordWrap = false;
            AcctNameLabel.SetAppendTitleSuffix(true);
            AcctNameLabel.Font = new Font(StringTable.CachedString241(), 9.0f, FontStyle.Regular, GraphicsUnit.Point, ((byte)0));
            AcctNameLabel.Location = new Point(11, 51);
            AcctNameLabel.Margin = new Padding(2);
            AcctNameLabel.Name = StringTable.AcctNameLabelName();
            AcctNameLabel.SetLeftOffset(0);
            AcctNameLabel.SetWidthOffset(0);
            AcctNameLabel.Size = new Size(120, 22);
            AcctNameLabel.TabIndex = 166;
            AcctNameLabel.Text = StringTable.AcctNameLabelText();
            AcctNameLabel.SetHintText(StringTable.GetText4());
            AcctCodeLabel.SetAppendTitleSuffix(true);
            AcctCodeLabel.Font = new Font(StringTable.CachedString241(), 9.0f, FontStyle.Regular, GraphicsUnit.Point, ((byte)0));
            AcctCodeLabel.Location = new Point(11, 25);
            AcctCodeLabel.Margin = new Padding(2);
            AcctCodeLabel.Name = StringTable.AcctCodeLabelName();
            AcctCodeLabel.SetLeftOffset(0);
            AcctCodeLabel.SetWidthOffset(0);
            AcctCodeLabel.Size = new Size(120, 22);
            AcctCodeLabel.TabIndex = 164;
            AcctCodeLabel.Text = StringTable.AcctCodeLabelText();
            AcctCodeLabel.SetHintText(StringTable.GetText4());
            NetAmountBox.SetAllowNegative(false);
            NetAmountBox.SetActive(true);
            NetAmountBox.BackColor = SystemColors.Window;
            NetAmountBox.SetEnabledBackColor(SystemColors.Window);
            NetAmountBox.SetDisabledBackColor(Color.FromArgb(255, 255, 208));
            NetAmountBox.SetAutoFormat(false);
            NetAmountBox.Font = new Font(StringTable.CachedString241(), 9.0f, FontStyle.Regular, GraphicsUnit.Point, ((byte)0));
            NetAmountBox.ForeColor = SystemColors.WindowText;
            NetAmountBox.SetEnabledForeColor(SystemColors.WindowText);
            NetAmountBox.SetDisabledForeColor(SystemColors.WindowText);
            NetAmountBox.SetIsLocked(false);
            NetAmountBox.Location = new Point(809, 487);
            NetAmountBox.Margin = new Padding(2);
            NetAmountBox.SetDecimalPlaces(2);
            NetAmountBox.MaxLength = 14;
            NetAmountBox.Name = StringTable.NetAmountBoxName();
            NetAmountBox.SetLeftOffset(0);
            NetAmountBox.SetWidthOffset(0);
            NetAmountBox.Size = new Size(120, 22);
            NetAmountBox.TabIndex = 187;
            NetAmountBox.Text = StringTable.AmountBoxText();
            NetAmountBox.TextAlign = HorizontalAlignment.Right;
            NetAmountBox.SetUserTag(StringTable.GetText4());
            NetAmountBox.SetValue(0m);
            NetAmountBox.WordWrap = false;
            NetAmountLabel.SetAppendTitleSuffix(true);
            NetAmountLabel.Font = new Font(StringTable.CachedString241(), 9.0f, FontStyle.Regular, GraphicsUnit.Point, ((byte)0));
            NetAmountLabel.Location = new Point(645, 490);
            NetAmountLabel.Margin = new Padding(2);
            NetAmountLabel.Name = StringTable.NetAmountLabelName();
            NetAmountLabel.SetLeftOffset(0);
            NetAmountLabel.SetWidthOffset(0);
            NetAmountLabel.Size = new Size(160, 22);
            NetAmountLabel.TabIndex = 186;
            NetAmountLabel.Text = StringTable.NetAmountLabelText();
            NetAmountLabel.TextAlign = ContentAlignment.TopRight;
            NetAmountLabel.SetHintText(StringTable.GetText4());
            SelectAllButton.Armed = true;
            SelectAllButton.ScalingEnabled = true;
            SelectAllButton.Font = new Font(StringTable.CachedString241(), 9.0f, FontStyle.Regular, GraphicsUnit.Point, ((byte)136));
            SelectAllButton.Location = new Point(11, 539);
            SelectAllButton.Margin = new Padding(2, 28, 2, 2);
            SelectAllButton.Name = StringTable.SelectAllButtonName();
            SelectAllButton.LeftOffset = 0;
            SelectAllButton.WidthOffset = 0;
            SelectAllButton.Size = new Size(110, 24);
            SelectAllButton.TabIndex = 188;
            SelectAllButton.TabStop = false;
            SelectAllButton.Text = StringTable.SelectAllButtonText();
            SelectAllButton.ToolTipText = StringTable.GetText4();
            SelectAllButton.UseVisualStyleBackColor = true;
            UnselectAllButton.Armed = true;
            UnselectAllButton.ScalingEnabled = true;
            UnselectAllButton.Font = new Font(StringTable.CachedString241(), 9.0f, FontStyle.Regular, GraphicsUnit.Point, ((byte)136));
            UnselectAllButton.Location = new Point(125, 539);
            UnselectAllButton.Margin = new Padding(2, 28, 2, 2);
            UnselectAllButton.Name = StringTable.UnselectAllButtonName();
            UnselectAllButton.LeftOffset = 0;
            UnselectAllButton.WidthOffset = 0;
            UnselectAllButton.Size = new Size(110, 24);
            UnselectAllButton.TabIndex = 189;
            UnselectAllButton.TabStop = false;
            UnselectAllButton.Text = StringTable.UnselectAllButtonText();
            UnselectAllButton.ToolTipText = StringTable.GetText4();
            UnselectAllButton.UseVisualStyleBackColor = true;
            AutoScaleMode = AutoScaleMode.None;
            ClientSize = new Size(940, 574);
            base.SetClientHeight(574);
            SetClientWidth(940);
            ControlBox = false;
            Controls.Add(UnselectAllButton);
            Controls.Add(SelectAllButton);
            Controls.Add(NetAmountBox);
            Controls.Add(NetAmountLabel);
            Controls.Add(PaymentBox);
            Controls.Add(ReceiptBox);
            Controls.Add(CurrencyBox);
            Controls.Add(CurrencyLabel);
            Controls.Add(PaymentLabel);
            Controls.Add(ReceiptLabel);
            Controls.Add(SettlementGrid);
            Controls.Add(ExitButton);
            Controls.Add(AdvanceButton);
            Controls.Add(AcctNameBox);
            Controls.Add(AcctCodeBox);
            Controls.Add(AcctNameLabel);
            Controls.Add(AcctCodeLabel);
            KeyPreview = true;
            Name = StringTable.SettlementFormName();
            StartPosition = FormStartPosition.CenterScreen;
            Text = StringTable.SettlementFormText();
            ((global::System.ComponentModel.ISupportInitialize)SettlementGrid).EndInit();
            ResumeLayout(false);
        }

        /// <summary>
        /// Designer-style backing field. Code in this form reads and writes the control through the
        /// PaymentBox property, never through this field.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("NumericBox_Payment")]
        private NumericTextBox _NumericBox_Payment;

        internal virtual NumericTextBox PaymentBox
        {
            get
            {
                return _NumericBox_Payment;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _NumericBox_Payment = value;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("NumericBox_Receipt")]
        private NumericTextBox _NumericBox_Receipt;

        internal virtual NumericTextBox ReceiptBox
        {
            get
            {
                return _NumericBox_Receipt;
            }

            // Plain swap with no event wiring. Totals are pushed into this box by CalculateTotals,
            // and it never raises anything the form listens to.
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _NumericBox_Receipt = value;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("TextBox_Currency")]
        private OverwriteTextBox _TextBox_Currency;

        internal virtual OverwriteTextBox CurrencyBox
        {
            get
            {
                return _TextBox_Currency;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _TextBox_Currency = value;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("Label_Currency")]
        private ScaledLabel _Label_Currency;

        internal virtual ScaledLabel CurrencyLabel
        {
            get
            {
                return _Label_Currency;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label_Currency = value;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("Label_Payment")]
        private ScaledLabel _Label_Payment;

        internal virtual ScaledLabel PaymentLabel
        {
            get
            {
                return _Label_Payment;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label_Payment = value;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("Label_Recipt")]
        private ScaledLabel _Label_Receipt;

        internal virtual ScaledLabel ReceiptLabel
        {
            get
            {
                return _Label_Receipt;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label_Receipt = value;
            }
        }

        /// <summary>
        /// The grid's setter owns all four grid event subscriptions, so assigning a new grid moves
        /// the handlers instead of duplicating them.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("DataGridView_SettlementList")]
        private GridCellNavigator _DataGridView_SettlementList;

        internal virtual GridCellNavigator SettlementGrid
        {
            get
            {
                return _DataGridView_SettlementList;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // Delegates are built before the null checks so that the same handler identities
                // are used for both the unsubscribe and the subscribe.
                DataGridViewCellEventHandler DataGridView_SettlementListCellEndEditEventHandler = DataGridView_SettlementList_CellEndEdit;
                DataGridViewCellValidatingEventHandler DataGridView_SettlementListCellValidatingEventHandler = DataGridView_SettlementList_CellValidating;
                DataGridViewCellEventHandler DataGridView_SettlementListCellValueChangedEventHandler = DataGridView_SettlementList_CellValueChanged;
                DataGridViewCellMouseEventHandler DataGridView_SettlementListColumnHeaderMouseClickEventHandler = DataGridView_SettlementList_ColumnHeaderMouseClick;
                // Detach from the outgoing grid first. Otherwise the old instance keeps calling
                // into this form after it has been replaced.
                if (_DataGridView_SettlementList != null)
                {
                    _DataGridView_SettlementList.CellEndEdit -= DataGridView_SettlementListCellEndEditEventHandler;
                    _DataGridView_SettlementList.CellValidating -= DataGridView_SettlementListCellValidatingEventHandler;
                    _DataGridView_SettlementList.CellValueChanged -= DataGridView_SettlementListCellValueChangedEventHandler;
                    _DataGridView_SettlementList.ColumnHeaderMouseClick -= DataGridView_SettlementListColumnHeaderMouseClickEventHandler;
                }

                // The new grid is stored before subscribing, so a handler fired during wiring
                // already sees the current grid.
                _DataGridView_SettlementList = value;
                if (_DataGridView_SettlementList != null)
                {
                    _DataGridView_SettlementList.CellEndEdit += DataGridView_SettlementListCellEndEditEventHandler;
                    _DataGridView_SettlementList.CellValidating += DataGridView_SettlementListCellValidatingEventHandler;
                    _DataGridView_SettlementList.CellValueChanged += DataGridView_SettlementListCellValueChangedEventHandler;
                    _DataGridView_SettlementList.ColumnHeaderMouseClick += DataGridView_SettlementListColumnHeaderMouseClickEventHandler;
                }
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("Button_Exit")]
        private ScalingButton _Button_Exit;

        internal virtual ScalingButton ExitButton
        {
            get
            {
                return _Button_Exit;
            }

            // Same detach-assign-attach pattern as the grid. ExitButton is also reached from F10
            // through TryClick in the KeyDown handler.
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler Button_ExitClickEventHandler = Button_Exit_Click;
                if (_Button_Exit != null)
                {
                    _Button_Exit.Click -= Button_ExitClickEventHandler;
                }

                _Button_Exit = value;
                if (_Button_Exit != null)
                {
                    _Button_Exit.Click += Button_ExitClickEventHandler;
                }
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("Button_Advance")]
        private ScalingButton _Button_Advance;

        internal virtual ScalingButton AdvanceButton
        {
            get
            {
                return _Button_Advance;
            }

            // AdvanceButton is wired the same way and is also reached from F2.
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler Button_AdvanceClickEventHandler = Button_Advance_Click;
                if (_Button_Advance != null)
                {
                    _Button_Advance.Click -= Button_AdvanceClickEventHandler;
                }

                _Button_Advance = value;
                if (_Button_Advance != null)
                {
                    _Button_Advance.Click += Button_AdvanceClickEventHandler;
                }
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("TextBox_AcctName")]
        private OverwriteTextBox _TextBox_AcctName;

        internal virtual OverwriteTextBox AcctNameBox
        {
            get
            {
                return _TextBox_AcctName;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _TextBox_AcctName = value;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("TextBox_AcctCode")]
        private OverwriteTextBox _TextBox_AcctCode;

        internal virtual OverwriteTextBox AcctCodeBox
        {
            get
            {
                return _TextBox_AcctCode;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _TextBox_AcctCode = value;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("Label_AcctName")]
        private ScaledLabel _Label_AcctName;

        internal virtual ScaledLabel AcctNameLabel
        {
            get
            {
                return _Label_AcctName;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label_AcctName = value;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("Label_AcctCode")]
        private ScaledLabel _Label_AcctCode;

        internal virtual ScaledLabel AcctCodeLabel
        {
            get
            {
                return _Label_AcctCode;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label_AcctCode = value;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("NumericBox_NetAmount")]
        private NumericTextBox _NumericBox_NetAmount;

        internal virtual NumericTextBox NetAmountBox
        {
            get
            {
                return _NumericBox_NetAmount;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _NumericBox_NetAmount = value;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("Label_NetAmount")]
        private ScaledLabel _Label_NetAmount;

        internal virtual ScaledLabel NetAmountLabel
        {
            get
            {
                return _Label_NetAmount;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label_NetAmount = value;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("Button_SelectAll")]
        private ScalingButton _Button_SelectAll;

        internal virtual ScalingButton SelectAllButton
        {
            get
            {
                return _Button_SelectAll;
            }

            // SelectAllButton is wired the same way; its handler ticks every grid row and settles
            // each one in full.
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler Button_SelectAllClickEventHandler = Button_SelectAll_Click;
                if (_Button_SelectAll != null)
                {
                    _Button_SelectAll.Click -= Button_SelectAllClickEventHandler;
                }

                _Button_SelectAll = value;
                if (_Button_SelectAll != null)
                {
                    _Button_SelectAll.Click += Button_SelectAllClickEventHandler;
                }
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("Button_UnSelectAll")]
        private ScalingButton _Button_UnSelectAll;

        internal virtual ScalingButton UnselectAllButton
        {
            get
            {
                return _Button_UnSelectAll;
            }

            // UnselectAllButton is wired the same way; its handler clears every row and zeroes its
            // settlement.
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler Button_UnSelectAllClickEventHandler = Button_UnSelectAll_Click;
                if (_Button_UnSelectAll != null)
                {
                    _Button_UnSelectAll.Click -= Button_UnSelectAllClickEventHandler;
                }

                _Button_UnSelectAll = value;
                if (_Button_UnSelectAll != null)
                {
                    _Button_UnSelectAll.Click += Button_UnSelectAllClickEventHandler;
                }
            }
        }

        /// <summary>
        /// Column properties carry no events. Their position in the grid's AddRange call fixes the
        /// numeric cell indices (0 to 12) that the logic file uses throughout.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("Column_Selection")]
        private ThemedCheckBoxColumn _Column_Selection;

        internal virtual ThemedCheckBoxColumn SelectionColumn
        {
            get
            {
                return _Column_Selection;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Column_Selection = value;
            }
        }

        /// <summary>
        /// Index 1 holds the hidden invoice type code. Filters and the settlement log key use this
        /// code, not the translated description in index 2.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("Column_InvoiceType")]
        private StyledTextColumn2 _Column_InvoiceType;

        internal virtual StyledTextColumn2 InvoiceTypeColumn
        {
            get
            {
                return _Column_InvoiceType;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Column_InvoiceType = value;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("Column_InvoiceTypeDescription")]
        private StyledTextColumn2 _Column_InvoiceTypeDescription;

        internal virtual StyledTextColumn2 InvoiceTypeDescriptionColumn
        {
            get
            {
                return _Column_InvoiceTypeDescription;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Column_InvoiceTypeDescription = value;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("Column_InvoiceNo")]
        private StyledTextColumn2 _Column_InvoiceNo;

        internal virtual StyledTextColumn2 InvoiceNoColumn
        {
            get
            {
                return _Column_InvoiceNo;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Column_InvoiceNo = value;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("Column_TranDate")]
        private StyledTextColumn _Column_TranDate;

        internal virtual StyledTextColumn TranDateColumn
        {
            get
            {
                return _Column_TranDate;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Column_TranDate = value;
            }
        }

        /// <summary>
        /// Index 5 holds the hidden raw transaction date. Clicking the visible date header (index
        /// 4) sorts on this column, so dates order by stored value rather than by formatted text.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("Column_TranDateRaw")]
        private StyledTextColumn2 _Column_TranDateRaw;

        internal virtual StyledTextColumn2 TranDateRawColumn
        {
            get
            {
                return _Column_TranDateRaw;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Column_TranDateRaw = value;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("Column_DueDate")]
        private StyledTextColumn _Column_DueDate;

        internal virtual StyledTextColumn DueDateColumn
        {
            get
            {
                return _Column_DueDate;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Column_DueDate = value;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("Column_DueDateRaw")]
        private StyledTextColumn2 _Column_DueDateRaw;

        internal virtual StyledTextColumn2 DueDateRawColumn
        {
            get
            {
                return _Column_DueDateRaw;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Column_DueDateRaw = value;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("Column_Original")]
        private NumericTextColumn _Column_Original;

        internal virtual NumericTextColumn OriginalColumn
        {
            get
            {
                return _Column_Original;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Column_Original = value;
            }
        }

        /// <summary>
        /// Indices 9 and 11 hold the hidden raw amounts behind the formatted Original (8) and
        /// Outstanding (10) columns. Sorting and RelateSettlement read the raw decimals.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("Column_OriginalRaw")]
        private StyledTextColumn2 _Column_OriginalRaw;

        internal virtual StyledTextColumn2 OriginalRawColumn
        {
            get
            {
                return _Column_OriginalRaw;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Column_OriginalRaw = value;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("Column_Outstanding")]
        private NumericTextColumn _Column_Outstanding;

        internal virtual NumericTextColumn OutstandingColumn
        {
            get
            {
                return _Column_Outstanding;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Column_Outstanding = value;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("Column_OutstandingRaw")]
        private StyledTextColumn2 _Column_OutstandingRaw;

        internal virtual StyledTextColumn2 OutstandingRawColumn
        {
            get
            {
                return _Column_OutstandingRaw;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Column_OutstandingRaw = value;
            }
        }

        /// <summary>
        /// Index 12 is the only column the user edits. CellValidating and CellEndEdit react only to
        /// this index.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("Column_Settlement")]
        private NumericTextColumn _Column_Settlement;

        internal virtual NumericTextColumn SettlementColumn
        {
            get
            {
                return _Column_Settlement;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Column_Settlement = value;
            }
        }
    }
}
