/*
 * Lets the user search vouchers that match a fixed filter code and voucher kind, pick one, and
 * hand its number back through SelectedVoucherNo. Each change of keyword, sort column or row limit
 * calls QueueSearch. QueueSearch builds a query with BuildQuery and appends it, along with empty
 * result and display slots, to three parallel lists. A background worker keeps polling those
 * lists, runs only the newest pending query against StartupChecks.ActiveStore, and reports that
 * query's index. The UI thread then shows the result through ShowResults only if no newer query
 * has been queued in the meantime. OK, double-click or Cancel stop the worker and set the dialog
 * result.
 */
using App;
using App.Controls;
using Localization;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;
namespace Branches
{
    /// <summary>
    /// The caller constructs the dialog with the filter code and voucher kind, shows it, and reads
    /// SelectedVoucherNo once it ends with DialogResult.OK.
    /// </summary>
    [DesignerGenerated]
    public class VoucherSearchDialog : ScaledForm
    {

        private enum SortPriority
        {
            Primary,
            Secondary,
            Tertiary,
            Quaternary
        }

        /// <summary>
        /// The designer container is disposed only on an explicit Dispose call (disposing true) and
        /// only if it was created. base.Dispose runs in finally, so the form's own cleanup still
        /// happens if disposing the container throws.
        /// </summary>
        [DebuggerNonUserCode]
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
                var disposeComponents = hasComponents;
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
        /// <summary>
        /// Creates every control through its property setter, so the Click, TextChanged, grid mouse
        /// and worker handlers are attached as each control is assigned. OK starts disarmed while
        /// Cancel and More start armed; ShowResults re-arms them from each result set. The grid and
        /// all its columns are read-only with sorting disabled, because ordering is done by the
        /// query. The search box takes at most 12 upper-cased characters. The worker is set to
        /// support cancellation and progress reports, and the dialog relies on both.
        /// </summary>
        [DebuggerStepThrough]
        private void InitializeComponent()
        {
            DataGridViewCellStyle voucherNoStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle tranDateStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle acctCodeStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle acctNameStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle invoiceNoStyle = new DataGridViewCellStyle();
            ButtonOk(new ScalingButton());
            ButtonCancel(new ScalingButton());
            GridVouchers(new ExtendedDataGrid());
            ColumnVoucherNo(new StyledTextColumn2());
            ColumnTranDate(new StyledTextColumn());
            ColumnAcctCode(new StyledTextColumn2());
            ColumnAcctName(new StyledTextColumn2());
            ColumnInvoiceNo(new StyledTextColumn2());
            SearchTextBox(new OverwriteTextBox());
            LabelSearchKeyword(new ScaledLabel());
            LabelMultiWordB(new ScaledLabel());
            LabelWildcardB(new ScaledLabel());
            LabelMultiWordA(new ScaledLabel());
            LabelWildcardA(new ScaledLabel());
            ButtonMoreData(new ScalingButton());
            LoadWorker(new BackgroundWorker());
            ((ISupportInitialize)GridVouchers()).BeginInit();
            SuspendLayout();
            ButtonOk().Armed = false;
            ButtonOk().ScalingEnabled = true;
            ButtonOk().Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 136);
            ButtonOk().HeightOffset = 0;
            ButtonOk().Location = new Point(692, 319);
            ButtonOk().Margin = new Padding(2, 28, 2, 2);
            ButtonOk().Name = StringTable.ButtonOkName();
            ButtonOk().LeftOffset = 0;
            ButtonOk().WidthOffset = 0;
            ButtonOk().Size = new Size(96, 24);
            ButtonOk().TabIndex = 6;
            ButtonOk().Text = StringTable.ButtonOkText();
            ButtonOk().ToolTipText = StringTable.GetText4();
            ButtonOk().UseVisualStyleBackColor = true;
            ButtonCancel().Armed = true;
            ButtonCancel().ScalingEnabled = true;
            ButtonCancel().DialogResult = DialogResult.Cancel;
            ButtonCancel().Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 136);
            ButtonCancel().HeightOffset = 0;
            ButtonCancel().Location = new Point(792, 319);
            ButtonCancel().Margin = new Padding(2, 28, 2, 2);
            ButtonCancel().Name = StringTable.ButtonCancelName();
            ButtonCancel().LeftOffset = 0;
            ButtonCancel().WidthOffset = 0;
            ButtonCancel().Size = new Size(96, 24);
            ButtonCancel().TabIndex = 7;
            ButtonCancel().Text = StringTable.ButtonCancelText();
            ButtonCancel().ToolTipText = StringTable.GetText4();
            ButtonCancel().UseVisualStyleBackColor = true;
            GridVouchers().SetStylingEnabled(true);
            GridVouchers().AllowUserToAddRows = false;
            GridVouchers().AllowUserToDeleteRows = false;
            GridVouchers().AllowUserToResizeRows = false;
            GridVouchers().ColumnHeadersHeight = 25;
            GridVouchers().ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            GridVouchers().Columns.AddRange(new DataGridViewColumn[] { ColumnVoucherNo(), ColumnTranDate(), ColumnAcctCode(), ColumnAcctName(), ColumnInvoiceNo() });
            GridVouchers().EditMode = DataGridViewEditMode.EditOnEnter;
            GridVouchers().Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            GridVouchers().SetStyleMode(0);
            GridVouchers().Location = new Point(11, 48);
            GridVouchers().Margin = new Padding(2);
            GridVouchers().MultiSelect = false;
            GridVouchers().Name = StringTable.GridVouchersName();
            GridVouchers().ReadOnly = true;
            GridVouchers().RowHeadersWidth = 30;
            GridVouchers().RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            GridVouchers().RowTemplate.Height = 27;
            GridVouchers().SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            GridVouchers().SetLeftOffset(0);
            GridVouchers().SetWidthOffset(0);
            GridVouchers().Size = new Size(877, 189);
            GridVouchers().TabIndex = 8;
            ColumnVoucherNo().CellAlignment = DataGridViewContentAlignment.MiddleLeft;
            ColumnVoucherNo().UseSystemColors = true;
            ColumnVoucherNo().AllowEditing = true;
            ColumnVoucherNo().NormalBackColor = Color.FromArgb(255, 255, 255);
            ColumnVoucherNo().HighlightBackColor = Color.FromArgb(255, 255, 208);
            ColumnVoucherNo().InputCasing = CharacterCasing.Upper;
            voucherNoStyle.BackColor = Color.FromArgb(255, 255, 255);
            voucherNoStyle.ForeColor = SystemColors.WindowText;
            ColumnVoucherNo().DefaultCellStyle = voucherNoStyle;
            ColumnVoucherNo().FormatName = StringTable.CachedString320();
            ColumnVoucherNo().NormalForeColor = SystemColors.WindowText;
            ColumnVoucherNo().HighlightForeColor = SystemColors.WindowText;
            ColumnVoucherNo().HeaderText = StringTable.ColumnVoucherNoHeader();
            ColumnVoucherNo().IsReadOnly = false;
            ColumnVoucherNo().Name = StringTable.ColumnVoucherNoName();
            ColumnVoucherNo().ReadOnly = true;
            ColumnVoucherNo().MaxInputLength = 0;
            ColumnVoucherNo().SortMode = DataGridViewColumnSortMode.NotSortable;
            ColumnVoucherNo().Width = 140;
            ColumnTranDate().ShowHint = false;
            ColumnTranDate().Alignment = DataGridViewContentAlignment.MiddleLeft;
            ColumnTranDate().UseDefaultColors = true;
            ColumnTranDate().IsHighlighted = true;
            ColumnTranDate().ActiveBackColor = Color.FromArgb(255, 255, 255);
            ColumnTranDate().InactiveBackColor = Color.FromArgb(255, 255, 208);
            tranDateStyle.BackColor = Color.FromArgb(255, 255, 255);
            tranDateStyle.ForeColor = SystemColors.WindowText;
            ColumnTranDate().DefaultCellStyle = tranDateStyle;
            ColumnTranDate().DefaultText = StringTable.CachedString320();
            ColumnTranDate().ActiveForeColor = SystemColors.WindowText;
            ColumnTranDate().InactiveForeColor = SystemColors.WindowText;
            ColumnTranDate().HeaderText = StringTable.ColumnTranDateHeader();
            ColumnTranDate().CanCopy = false;
            ColumnTranDate().Name = StringTable.ColumnTranDateName();
            ColumnTranDate().ReadOnly = true;
            ColumnTranDate().MaxLength = 0;
            ColumnTranDate().SortMode = DataGridViewColumnSortMode.NotSortable;
            ColumnTranDate().Width = 145;
            ColumnAcctCode().CellAlignment = DataGridViewContentAlignment.MiddleLeft;
            ColumnAcctCode().UseSystemColors = true;
            ColumnAcctCode().AllowEditing = true;
            ColumnAcctCode().NormalBackColor = Color.FromArgb(255, 255, 255);
            ColumnAcctCode().HighlightBackColor = Color.FromArgb(255, 255, 208);
            ColumnAcctCode().InputCasing = CharacterCasing.Upper;
            acctCodeStyle.BackColor = Color.FromArgb(255, 255, 255);
            acctCodeStyle.ForeColor = SystemColors.WindowText;
            ColumnAcctCode().DefaultCellStyle = acctCodeStyle;
            ColumnAcctCode().FormatName = StringTable.CachedString320();
            ColumnAcctCode().NormalForeColor = SystemColors.WindowText;
            ColumnAcctCode().HighlightForeColor = SystemColors.WindowText;
            ColumnAcctCode().HeaderText = StringTable.ColumnAcctCodeHeader();
            ColumnAcctCode().IsReadOnly = false;
            ColumnAcctCode().Name = StringTable.ColumnAcctCodeName();
            ColumnAcctCode().ReadOnly = true;
            ColumnAcctCode().MaxInputLength = 0;
            ColumnAcctCode().SortMode = DataGridViewColumnSortMode.NotSortable;
            ColumnAcctCode().Width = 120;
            ColumnAcctName().CellAlignment = DataGridViewContentAlignment.MiddleLeft;
            ColumnAcctName().UseSystemColors = true;
            ColumnAcctName().AllowEditing = true;
            ColumnAcctName().NormalBackColor = Color.FromArgb(255, 255, 255);
            ColumnAcctName().HighlightBackColor = Color.FromArgb(255, 255, 208);
            ColumnAcctName().InputCasing = CharacterCasing.Upper;
            acctNameStyle.BackColor = Color.FromArgb(255, 255, 255);
            acctNameStyle.ForeColor = SystemColors.WindowText;
            ColumnAcctName().DefaultCellStyle = acctNameStyle;
            ColumnAcctName().FormatName = StringTable.CachedString320();
            ColumnAcctName().NormalForeColor = SystemColors.WindowText;
            ColumnAcctName().HighlightForeColor = SystemColors.WindowText;
            ColumnAcctName().HeaderText = StringTable.ColumnAcctNameHeader();
            ColumnAcctName().IsReadOnly = false;
            ColumnAcctName().Name = StringTable.ColumnAcctNameName();
            ColumnAcctName().ReadOnly = true;
            ColumnAcctName().MaxInputLength = 0;
            ColumnAcctName().SortMode = DataGridViewColumnSortMode.NotSortable;
            ColumnAcctName().Width = 300;
            ColumnInvoiceNo().CellAlignment = DataGridViewContentAlignment.MiddleLeft;
            ColumnInvoiceNo().UseSystemColors = true;
            ColumnInvoiceNo().AllowEditing = true;
            ColumnInvoiceNo().NormalBackColor = Color.FromArgb(255, 255, 255);
            ColumnInvoiceNo().HighlightBackColor = Color.FromArgb(255, 255, 208);
            ColumnInvoiceNo().InputCasing = CharacterCasing.Upper;
            invoiceNoStyle.BackColor = Color.FromArgb(255, 255, 255);
            invoiceNoStyle.ForeColor = SystemColors.WindowText;
            ColumnInvoiceNo().DefaultCellStyle = invoiceNoStyle;
            ColumnInvoiceNo().FormatName = StringTable.CachedString320();
            ColumnInvoiceNo().NormalForeColor = SystemColors.WindowText;
            ColumnInvoiceNo().HighlightForeColor = SystemColors.WindowText;
            ColumnInvoiceNo().HeaderText = StringTable.ColumnInvoiceNoHeader();
            ColumnInvoiceNo().IsReadOnly = false;
            ColumnInvoiceNo().Name = StringTable.ColumnInvoiceNoName();
            ColumnInvoiceNo().ReadOnly = true;
            ColumnInvoiceNo().MaxInputLength = 0;
            ColumnInvoiceNo().SortMode = DataGridViewColumnSortMode.NotSortable;
            ColumnInvoiceNo().Width = 120;
            SearchTextBox().SetEditable(true);
            SearchTextBox().BackColor = SystemColors.Window;
            SearchTextBox().SetDefaultBackColor(SystemColors.Window);
            SearchTextBox().SetReadOnlyBackColor(Color.FromArgb(255, 255, 208));
            SearchTextBox().CharacterCasing = CharacterCasing.Upper;
            SearchTextBox().Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            SearchTextBox().ForeColor = SystemColors.WindowText;
            SearchTextBox().SetDefaultForeColor(SystemColors.WindowText);
            SearchTextBox().SetReadOnlyForeColor(SystemColors.WindowText);
            SearchTextBox().SetChangedSinceEnter(false);
            SearchTextBox().SetCursorPosition(0);
            SearchTextBox().Location = new Point(145, 11);
            SearchTextBox().Margin = new Padding(2);
            SearchTextBox().MaxLength = 12;
            SearchTextBox().Name = StringTable.SearchTextBoxName();
            SearchTextBox().SetLastSelectionStart(0);
            SearchTextBox().SetLastSelectionLength(0);
            SearchTextBox().Size = new Size(150, 22);
            SearchTextBox().TabIndex = 38;
            SearchTextBox().SetStoredTag(StringTable.GetText4());
            SearchTextBox().WordWrap = false;
            LabelSearchKeyword().SetAppendTitleSuffix(true);
            LabelSearchKeyword().Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            LabelSearchKeyword().Location = new Point(11, 14);
            LabelSearchKeyword().Margin = new Padding(2);
            LabelSearchKeyword().Name = StringTable.LabelSearchKeywordName();
            LabelSearchKeyword().SetLeftOffset(0);
            LabelSearchKeyword().SetWidthOffset(0);
            LabelSearchKeyword().Size = new Size(130, 22);
            LabelSearchKeyword().TabIndex = 37;
            LabelSearchKeyword().Text = StringTable.LabelSearchKeywordText();
            LabelSearchKeyword().SetHintText(StringTable.GetText4());
            LabelMultiWordB().SetAppendTitleSuffix(true);
            LabelMultiWordB().Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            LabelMultiWordB().Location = new Point(43, 267);
            LabelMultiWordB().Margin = new Padding(2);
            LabelMultiWordB().Name = StringTable.LabelMultiWordBName();
            LabelMultiWordB().SetLeftOffset(0);
            LabelMultiWordB().SetWidthOffset(0);
            LabelMultiWordB().Size = new Size(755, 22);
            LabelMultiWordB().TabIndex = 65;
            LabelMultiWordB().Text = StringTable.LabelMultiWordBText();
            LabelMultiWordB().SetHintText(StringTable.GetText4());
            LabelWildcardB().SetAppendTitleSuffix(true);
            LabelWildcardB().Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            LabelWildcardB().Location = new Point(43, 245);
            LabelWildcardB().Margin = new Padding(2);
            LabelWildcardB().Name = StringTable.LabelWildcardBName();
            LabelWildcardB().SetLeftOffset(0);
            LabelWildcardB().SetWidthOffset(0);
            LabelWildcardB().Size = new Size(755, 22);
            LabelWildcardB().TabIndex = 64;
            LabelWildcardB().Text = StringTable.LabelWildcardBText();
            LabelWildcardB().SetHintText(StringTable.GetText4());
            LabelMultiWordA().SetAppendTitleSuffix(false);
            LabelMultiWordA().Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            LabelMultiWordA().Location = new Point(11, 267);
            LabelMultiWordA().Margin = new Padding(2);
            LabelMultiWordA().Name = StringTable.LabelMultiWordAName();
            LabelMultiWordA().SetLeftOffset(0);
            LabelMultiWordA().SetWidthOffset(0);
            LabelMultiWordA().Size = new Size(32, 22);
            LabelMultiWordA().TabIndex = 63;
            LabelMultiWordA().Text = StringTable.LabelMultiWordAText();
            LabelMultiWordA().SetHintText(StringTable.GetText4());
            LabelWildcardA().SetAppendTitleSuffix(false);
            LabelWildcardA().Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            LabelWildcardA().Location = new Point(11, 245);
            LabelWildcardA().Margin = new Padding(2);
            LabelWildcardA().Name = StringTable.LabelWildcardAName();
            LabelWildcardA().SetLeftOffset(0);
            LabelWildcardA().SetWidthOffset(0);
            LabelWildcardA().Size = new Size(32, 22);
            LabelWildcardA().TabIndex = 62;
            LabelWildcardA().Text = StringTable.LabelWildcardAText();
            LabelWildcardA().SetHintText(StringTable.GetText4());
            ButtonMoreData().Armed = true;
            ButtonMoreData().ScalingEnabled = true;
            ButtonMoreData().Font = new Font(StringTable.CachedString241(), 9f, FontStyle.Regular, GraphicsUnit.Point, 136);
            ButtonMoreData().HeightOffset = 0;
            ButtonMoreData().Location = new Point(592, 319);
            ButtonMoreData().Margin = new Padding(2, 28, 2, 2);
            ButtonMoreData().Name = StringTable.ButtonMoreDataName();
            ButtonMoreData().LeftOffset = 0;
            ButtonMoreData().WidthOffset = 0;
            ButtonMoreData().Size = new Size(96, 24);
            ButtonMoreData().TabIndex = 61;
            ButtonMoreData().Text = StringTable.ButtonMoreDataText();
            ButtonMoreData().ToolTipText = StringTable.GetText4();
            ButtonMoreData().UseVisualStyleBackColor = true;
            LoadWorker().WorkerReportsProgress = true;
            LoadWorker().WorkerSupportsCancellation = true;
            AcceptButton = ButtonOk();
            AutoScaleMode = AutoScaleMode.None;
            CancelButton = ButtonCancel();
            ClientSize = new Size(899, 354);
            SetClientHeight(354);
            SetClientWidth(899);
            ControlBox = false;
            Controls.Add(LabelMultiWordB());
            Controls.Add(LabelWildcardB());
            Controls.Add(LabelMultiWordA());
            Controls.Add(LabelWildcardA());
            Controls.Add(ButtonMoreData());
            Controls.Add(SearchTextBox());
            Controls.Add(LabelSearchKeyword());
            Controls.Add(GridVouchers());
            Controls.Add(ButtonCancel());
            Controls.Add(ButtonOk());
            Name = StringTable.VoucherSearchDialogName();
            StartPosition = FormStartPosition.CenterParent;
            Text = StringTable.VoucherSearchDialogTitle();
            ((ISupportInitialize)GridVouchers()).EndInit();
            ResumeLayout(false);
        }

        /// <summary>
        /// Backing fields for the controls. Each is read and written only through the paired
        /// accessor methods below, whose setters move event handlers from the old control to the
        /// new one.
        /// </summary>
        [field: AccessedThroughProperty(nameof(ButtonOk))]
        [field: DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ScalingButton _buttonOk;

        [field: AccessedThroughProperty(nameof(ButtonCancel))]
        [field: DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ScalingButton _buttonCancel;

        [field: AccessedThroughProperty(nameof(GridVouchers))]
        [field: DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ExtendedDataGrid _gridVouchers;

        [field: AccessedThroughProperty(nameof(ColumnPrefix))]
        [field: DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private StyledTextColumn2 _columnPrefix;

        [field: AccessedThroughProperty(nameof(SearchTextBox))]
        [field: DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private OverwriteTextBox _searchTextBox;

        [field: AccessedThroughProperty(nameof(LabelSearchKeyword))]
        [field: DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ScaledLabel _labelSearchKeyword;

        [field: AccessedThroughProperty(nameof(ColumnVoucherNo))]
        [field: DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private StyledTextColumn2 _columnVoucherNo;

        [field: AccessedThroughProperty(nameof(ColumnTranDate))]
        [field: DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private StyledTextColumn _columnTranDate;

        [field: AccessedThroughProperty(nameof(ColumnAcctCode))]
        [field: DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private StyledTextColumn2 _columnAcctCode;

        [field: AccessedThroughProperty(nameof(ColumnAcctName))]
        [field: DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private StyledTextColumn2 _columnAcctName;

        [field: AccessedThroughProperty(nameof(ColumnInvoiceNo))]
        [field: DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private StyledTextColumn2 _columnInvoiceNo;

        [field: AccessedThroughProperty(nameof(LabelMultiWordB))]
        [field: DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ScaledLabel _labelMultiWordB;

        [field: AccessedThroughProperty(nameof(LabelWildcardB))]
        [field: DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ScaledLabel _labelWildcardB;

        [field: AccessedThroughProperty(nameof(LabelMultiWordA))]
        [field: DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ScaledLabel _labelMultiWordA;

        [field: AccessedThroughProperty(nameof(LabelWildcardA))]
        [field: DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ScaledLabel _labelWildcardA;

        [field: AccessedThroughProperty(nameof(ButtonMoreData))]
        [field: DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ScalingButton _buttonMoreData;

        [field: AccessedThroughProperty(nameof(LoadWorker))]
        [field: DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private BackgroundWorker _loadWorker;

        [SpecialName]
        internal virtual ScalingButton ButtonOk()
        {
            ScalingButton button = _buttonOk;
            return button;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        [SpecialName]
        internal virtual void ButtonOk(ScalingButton value)
        {
            // Detaches ButtonOk_Click from the previous button before storing the new one and
            // attaching it, so replacing the button never leaves two subscriptions. The new
            // delegate equals the one added earlier because it wraps the same method on the same
            // form, which is what lets -= find it.
            EventHandler handler = new EventHandler(ButtonOk_Click);
            ScalingButton button = _buttonOk;
            if (button != null)
                button.Click -= handler;
            _buttonOk = value;
            button = _buttonOk;
            if (button != null)
                button.Click += handler;
        }

        [SpecialName]
        internal virtual ScalingButton ButtonCancel()
        {
            ScalingButton button = _buttonCancel;
            return button;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        [SpecialName]
        internal virtual void ButtonCancel(ScalingButton value)
        {
            EventHandler handler = new EventHandler(ButtonCancel_Click);
            ScalingButton button = _buttonCancel;
            if (button != null)
                button.Click -= handler;
            _buttonCancel = value;
            button = _buttonCancel;
            if (button != null)
                button.Click += handler;
        }

        [SpecialName]
        internal virtual ExtendedDataGrid GridVouchers()
        {
            ExtendedDataGrid grid = _gridVouchers;
            return grid;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        [SpecialName]
        internal virtual void GridVouchers(ExtendedDataGrid value)
        {
            // Both grid handlers move together: header clicks re-sort through a new query, and
            // double-clicks pick a row.
            DataGridViewCellMouseEventHandler headerClickHandler = new DataGridViewCellMouseEventHandler(GridVouchers_ColumnHeaderMouseClick);
            DataGridViewCellMouseEventHandler doubleClickHandler = new DataGridViewCellMouseEventHandler(GridVouchers_CellMouseDoubleClick);
            ExtendedDataGrid grid = _gridVouchers;
            if (grid != null)
            {
                grid.ColumnHeaderMouseClick -= headerClickHandler;
                grid.CellMouseDoubleClick -= doubleClickHandler;
            }
            _gridVouchers = value;
            grid = _gridVouchers;
            if (grid != null)
            {
                grid.ColumnHeaderMouseClick += headerClickHandler;
                grid.CellMouseDoubleClick += doubleClickHandler;
            }
        }

        [SpecialName]
        internal virtual StyledTextColumn2 ColumnPrefix()
        {
            StyledTextColumn2 column = _columnPrefix;
            return column;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        [SpecialName]
        internal virtual void ColumnPrefix(StyledTextColumn2 value)
        {
            _columnPrefix = value;
        }

        [SpecialName]
        internal virtual OverwriteTextBox SearchTextBox()
        {
            OverwriteTextBox textBox = _searchTextBox;
            return textBox;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        [SpecialName]
        internal virtual void SearchTextBox(OverwriteTextBox value)
        {
            // Every text change in the search box requeries, so the handler must follow the box
            // whenever it is replaced.
            EventHandler handler = new EventHandler(SearchTextBox_TextChanged);
            OverwriteTextBox textBox = _searchTextBox;
            if (textBox != null)
                textBox.TextChanged -= handler;
            _searchTextBox = value;
            textBox = _searchTextBox;
            if (textBox != null)
                textBox.TextChanged += handler;
        }

        [SpecialName]
        internal virtual ScaledLabel LabelSearchKeyword()
        {
            ScaledLabel label = _labelSearchKeyword;
            return label;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        [SpecialName]
        internal virtual void LabelSearchKeyword(ScaledLabel value)
        {
            _labelSearchKeyword = value;
        }

        [SpecialName]
        internal virtual StyledTextColumn2 ColumnVoucherNo()
        {
            StyledTextColumn2 column = _columnVoucherNo;
            return column;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        [SpecialName]
        internal virtual void ColumnVoucherNo(StyledTextColumn2 value)
        {
            _columnVoucherNo = value;
        }

        [SpecialName]
        internal virtual StyledTextColumn ColumnTranDate()
        {
            StyledTextColumn column = _columnTranDate;
            return column;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        [SpecialName]
        internal virtual void ColumnTranDate(StyledTextColumn value)
        {
            _columnTranDate = value;
        }

        [SpecialName]
        internal virtual StyledTextColumn2 ColumnAcctCode()
        {
            StyledTextColumn2 column = _columnAcctCode;
            return column;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        [SpecialName]
        internal virtual void ColumnAcctCode(StyledTextColumn2 value)
        {
            _columnAcctCode = value;
        }

        [SpecialName]
        internal virtual StyledTextColumn2 ColumnAcctName()
        {
            StyledTextColumn2 column = _columnAcctName;
            return column;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        [SpecialName]
        internal virtual void ColumnAcctName(StyledTextColumn2 value)
        {
            _columnAcctName = value;
        }

        [SpecialName]
        internal virtual StyledTextColumn2 ColumnInvoiceNo()
        {
            StyledTextColumn2 column = _columnInvoiceNo;
            return column;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        [SpecialName]
        internal virtual void ColumnInvoiceNo(StyledTextColumn2 value)
        {
            _columnInvoiceNo = value;
        }

        [SpecialName]
        internal virtual ScaledLabel LabelMultiWordB()
        {
            ScaledLabel label = _labelMultiWordB;
            return label;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        [SpecialName]
        internal virtual void LabelMultiWordB(ScaledLabel value)
        {
            _labelMultiWordB = value;
        }

        [SpecialName]
        internal virtual ScaledLabel LabelWildcardB()
        {
            ScaledLabel label = _labelWildcardB;
            return label;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        [SpecialName]
        internal virtual void LabelWildcardB(ScaledLabel value)
        {
            _labelWildcardB = value;
        }

        [SpecialName]
        internal virtual ScaledLabel LabelMultiWordA()
        {
            ScaledLabel label = _labelMultiWordA;
            return label;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        [SpecialName]
        internal virtual void LabelMultiWordA(ScaledLabel value)
        {
            _labelMultiWordA = value;
        }

        [SpecialName]
        internal virtual ScaledLabel LabelWildcardA()
        {
            ScaledLabel label = _labelWildcardA;
            return label;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        [SpecialName]
        internal virtual void LabelWildcardA(ScaledLabel value)
        {
            _labelWildcardA = value;
        }

        [SpecialName]
        internal virtual ScalingButton ButtonMoreData()
        {
            ScalingButton button = _buttonMoreData;
            return button;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        [SpecialName]
        internal virtual void ButtonMoreData(ScalingButton value)
        {
            EventHandler handler = new EventHandler(ButtonMoreData_Click);
            ScalingButton button = _buttonMoreData;
            if (button != null)
                button.Click -= handler;
            _buttonMoreData = value;
            button = _buttonMoreData;
            if (button != null)
                button.Click += handler;
        }

        [SpecialName]
        internal virtual BackgroundWorker LoadWorker()
        {
            BackgroundWorker worker = _loadWorker;
            return worker;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        [SpecialName]
        internal virtual void LoadWorker(BackgroundWorker value)
        {
            // DoWork runs the query loop off the UI thread. ProgressChanged is raised through the
            // synchronization context captured when RunWorkerAsync is called from Load, which is
            // where ShowResults can touch the grid.
            DoWorkEventHandler doWorkHandler = new DoWorkEventHandler(LoadWorker_DoWork);
            ProgressChangedEventHandler progressHandler = new ProgressChangedEventHandler(LoadWorker_ProgressChanged);
            BackgroundWorker worker = _loadWorker;
            if (worker != null)
            {
                worker.DoWork -= doWorkHandler;
                worker.ProgressChanged -= progressHandler;
            }
            _loadWorker = value;
            worker = _loadWorker;
            if (worker != null)
            {
                worker.DoWork += doWorkHandler;
                worker.ProgressChanged += progressHandler;
            }
        }
        /// <summary>
        /// The lists and defaults are set before InitializeComponent because QueueSearch appends to
        /// the lists and BuildQuery reads the row limit and sort state. The initial state is a
        /// 100-row page sorted by column 0 descending. The filter code and voucher kind are stored
        /// afterwards; both are read by the Load handler and by BuildQuery.
        /// </summary>
        public VoucherSearchDialog(string filterCode, string voucherKind)
        {
            Load += VoucherSearchDialog_Load;
            _selectedVoucherNo = StringTable.GetText4();
            _pendingQueries = new List<SchemaNode>();
            _queryResults = new List<DataTable>();
            _displayTables = new List<DataTable>();
            _rowLimit = 100;
            _sortColumn = 0;
            _sortAscending = false;
            InitializeComponent();
            _voucherKind = voucherKind;
            _filterCode = filterCode;
        }

        /// <summary>
        /// Fills the account placeholder in two headers, binds the grid columns to display-table
        /// fields, starts the worker and queues the first search.
        /// </summary>
        private void VoucherSearchDialog_Load(object sender, EventArgs e)
        {
            string caption = StringTable.GetText4();
            string kind = _voucherKind;
            // VoucherKindA and VoucherKindB share AccountCaptionA, and the kinds in
            // CachedString1024 and CachedString1014 share AccountCaptionB. Any other kind leaves
            // the caption at the GetText4 value. The comparisons are binary, so a difference in
            // case does not match.
            if (Operators.CompareString(kind, StringTable.VoucherKindA(), false) == 0)
            {
                caption = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.TranslationKeySuffix(), StringTable.AccountCaptionA(), AppConfig.LastFileName);
            }
            else if (Operators.CompareString(kind, StringTable.VoucherKindB(), false) == 0)
            {
                caption = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.TranslationKeySuffix(), StringTable.AccountCaptionA(), AppConfig.LastFileName);
            }
            else if (Operators.CompareString(kind, StringTable.CachedString1024(), false) == 0)
            {
                caption = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.TranslationKeySuffix(), StringTable.AccountCaptionB(), AppConfig.LastFileName);
            }
            else if (Operators.CompareString(kind, StringTable.CachedString1014(), false) == 0)
            {
                caption = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.TranslationKeySuffix(), StringTable.AccountCaptionB(), AppConfig.LastFileName);
            }
            // The chosen caption replaces the placeholder in the designer header text of both
            // account columns.
            ColumnAcctCode().HeaderText = ColumnAcctCode().HeaderText.Replace(StringTable.AccountCaptionPlaceholder(), caption);
            ColumnAcctName().HeaderText = ColumnAcctName().HeaderText.Replace(StringTable.AccountCaptionPlaceholder(), caption);
            // Puts a descending marker on column 0, matching the starting sort state from the
            // constructor (_sortColumn 0, _sortAscending false).
            GridVouchers().AppendHeaderMarker(StringTable.ColumnVoucherNoName(), false);
            // Columns are bound by DataPropertyName to the table CreateDisplayTable builds.
            // Automatic column generation is turned off so that only the five designer columns
            // appear.
            GridVouchers().AutoGenerateColumns = false;
            GridVouchers().Columns[0].DataPropertyName = StringTable.FieldVoucherNo();
            GridVouchers().Columns[1].DataPropertyName = StringTable.FieldTranDate();
            GridVouchers().Columns[2].DataPropertyName = StringTable.FieldAcctCode();
            GridVouchers().Columns[3].DataPropertyName = StringTable.FieldAcctName();
            GridVouchers().Columns[4].DataPropertyName = StringTable.CachedString875();
            // The two short labels are raised by three scaled units only when
            // AppConfig.LastFileName differs from CachedString320.
            switch (Operators.CompareString(AppConfig.LastFileName, StringTable.CachedString320(), false))
            {
                case 0:
                    {
                        break;
                    }
                default:
                    {
                        LabelWildcardA().Top -= ScaleHelper.ScaleEdge(3, ScaleHelper.ScaleMode.Linear);
                        LabelMultiWordA().Top -= ScaleHelper.ScaleEdge(3, ScaleHelper.ScaleMode.Linear);
                        break;
                    }
            }
            // The worker starts before the first query is queued; it simply polls until the list
            // has an entry.
            LoadWorker().RunWorkerAsync();
            QueueSearch();
        }

        /// <summary>
        /// Runs until CancelAsync sets CancellationPending, checking the pending list again and
        /// again with no wait between checks. Only the last entry is considered. If queries 0, 1
        /// and 2 are queued before the loop reads the list, only query 2 is run, and 0 and 1 are
        /// never served. A served or failed entry is set to null, and the loop keeps cycling past
        /// it until a newer query arrives.
        /// </summary>
        private void LoadWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            while (true)
            {
                if (((BackgroundWorker)sender).CancellationPending)
                {
                    break;
                }
                if (_pendingQueries.Count == 0)
                {
                    continue;
                }
                // The index of the newest query also addresses the matching slot in _queryResults,
                // which QueueSearch adds before the query.
                int index = checked(_pendingQueries.Count - 1);
                if (_pendingQueries[index] == null)
                {
                    continue;
                }
                try
                {
                    _queryResults[index] = StartupChecks.ActiveStore.QueryTable(_pendingQueries[index]);
                }
                catch (Exception ex)
                {
                    // A failed query is dropped so the loop keeps serving later searches.
                    Debug.WriteLine(ex);
                    _pendingQueries[index] = null;
                    continue;
                }
                // Clearing the entry after the result is stored marks it done. The index is sent
                // as the progress value so the UI thread knows which slot to show.
                _pendingQueries[index] = null;
                ((BackgroundWorker)sender).ReportProgress(index);
            }
        }

        /// <summary>
        /// Shows a result only if it is still the newest query. For example, if query 4 reports
        /// after query 5 was queued, Count - 1 is 5 and the stale result 4 is ignored. Reports that
        /// arrive once cancellation is pending are ignored too.
        /// </summary>
        private void LoadWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            int index = e.ProgressPercentage;
            if (((BackgroundWorker)sender).CancellationPending)
            {
            }
            else if (index == checked(_pendingQueries.Count - 1))
            {
                ShowResults(index);
            }
        }
        /// <summary>
        /// Stops the worker loop and then sets the dialog result.
        /// </summary>
        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            LoadWorker().CancelAsync();
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Doubles the page size and requeries with the same keywords and sort: 100, 200, 400 and
        /// so on. Starting from 100, the largest value below 1073741824 is 838860800, which doubles
        /// to 1677721600. After that the limit exceeds 1073741824 and further clicks do nothing.
        /// </summary>
        private void ButtonMoreData_Click(object sender, EventArgs e)
        {
            if (_rowLimit > 1073741824)
            {
            }
            else
            {
                _rowLimit = checked(_rowLimit * 2);
                QueueSearch();
            }
        }
        /// <summary>
        /// Accepts only when the grid has rows and the current cell is on a data row; otherwise the
        /// click is ignored. The worker is cancelled and the voucher number stored before
        /// DialogResult is set.
        /// </summary>
        private void ButtonOk_Click(object sender, EventArgs e)
        {
            if (GridVouchers().Rows.Count == 0)
            {
            }
            else if (GridVouchers().CurrentCell.RowIndex >= 0)
            {
                LoadWorker().CancelAsync();
                StoreSelectedVoucher();
                DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Builds an empty five-column string table for the grid. Each column's name is its caption
        /// in lower case, its default value is the GetText4 value, and string comparisons in the
        /// table are case-sensitive.
        /// </summary>
        private DataTable CreateDisplayTable()
        {
            DataTable table = new DataTable();
            DataColumn column = new DataColumn();
            column.Caption = StringTable.FieldVoucherNo();
            column.ColumnName = column.Caption.ToLower();
            column.DataType = typeof(string);
            column.DefaultValue = StringTable.GetText4();
            table.Columns.Add(column);
            column = new DataColumn();
            column.Caption = StringTable.FieldTranDate();
            column.ColumnName = column.Caption.ToLower();
            column.DataType = typeof(string);
            column.DefaultValue = StringTable.GetText4();
            table.Columns.Add(column);
            column = new DataColumn();
            column.Caption = StringTable.FieldAcctCode();
            column.ColumnName = column.Caption.ToLower();
            column.DataType = typeof(string);
            column.DefaultValue = StringTable.GetText4();
            table.Columns.Add(column);
            column = new DataColumn();
            column.Caption = StringTable.FieldAcctName();
            column.ColumnName = column.Caption.ToLower();
            column.DataType = typeof(string);
            column.DefaultValue = StringTable.GetText4();
            table.Columns.Add(column);
            column = new DataColumn();
            column.Caption = StringTable.FieldInvoiceNo();
            column.ColumnName = column.Caption.ToLower();
            column.DataType = typeof(string);
            column.DefaultValue = StringTable.GetText4();
            table.Columns.Add(column);
            table.CaseSensitive = true;
            DataTable result = table;
            return result;
        }

        /// <summary>
        /// Sorting is done by the store, not the grid. Clicking the current sort column flips its
        /// direction, while clicking another column makes it the sort column in ascending order;
        /// either way the header marker is updated. From the start state (column 0, descending), a
        /// click on column 0 gives ascending. A click on column 2 then gives column 2 ascending,
        /// and another click on it gives descending.
        /// </summary>
        private void GridVouchers_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            int columnIndex = e.ColumnIndex;
            switch (columnIndex)
            {
                case 0:
                    {
                        if (_sortColumn == 0)
                        {
                            _sortAscending = !_sortAscending;
                        }
                        else
                        {
                            _sortColumn = 0;
                            _sortAscending = true;
                        }
                        GridVouchers().AppendHeaderMarker(StringTable.ColumnVoucherNoName(), _sortAscending);
                        break;
                    }
                case 1:
                    {
                        if (_sortColumn == 1)
                        {
                            _sortAscending = !_sortAscending;
                        }
                        else
                        {
                            _sortColumn = 1;
                            _sortAscending = true;
                        }
                        GridVouchers().AppendHeaderMarker(StringTable.ColumnTranDateName(), _sortAscending);
                        break;
                    }
                case 2:
                    {
                        if (_sortColumn == 2)
                        {
                            _sortAscending = !_sortAscending;
                        }
                        else
                        {
                            _sortColumn = 2;
                            _sortAscending = true;
                        }
                        GridVouchers().AppendHeaderMarker(StringTable.ColumnAcctCodeName(), _sortAscending);
                        break;
                    }
                case 3:
                    {
                        if (_sortColumn == 3)
                        {
                            _sortAscending = !_sortAscending;
                        }
                        else
                        {
                            _sortColumn = 3;
                            _sortAscending = true;
                        }
                        GridVouchers().AppendHeaderMarker(StringTable.ColumnAcctNameName(), _sortAscending);
                        break;
                    }
                case 4:
                    {
                        if (_sortColumn == 4)
                        {
                            _sortAscending = !_sortAscending;
                        }
                        else
                        {
                            _sortColumn = 4;
                            _sortAscending = true;
                        }
                        GridVouchers().AppendHeaderMarker(StringTable.ColumnInvoiceNoSortKey(), _sortAscending);
                        break;
                    }
            }
            // Reached for any column index, so a click outside columns 0 to 4 still requeries with
            // the sort unchanged.
            QueueSearch();
        }

        /// <summary>
        /// A double-click on a data row accepts it the same way OK does. Header double-clicks have
        /// RowIndex -1 and are ignored, as is any double-click on an empty grid.
        /// </summary>
        private void GridVouchers_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (GridVouchers().Rows.Count == 0)
            {
            }
            else if (e.RowIndex >= 0)
            {
                LoadWorker().CancelAsync();
                StoreSelectedVoucher();
                DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Assembles the query description for StartupChecks.ActiveStore: two join definitions, a
        /// five-item select list, a condition, an order and a row cap. Column references come from
        /// ActiveStore.TableColumn or NullSafeColumn, and keywords come from the store's own
        /// keyword methods, so the text follows the syntax that store produces.
        /// </summary>
        private SchemaNode BuildQuery()
        {
            ColumnDef detailJoin = new ColumnDef();
            ColumnDef accountJoin = new ColumnDef();
            SchemaNode query = new SchemaNode();
            bool hasKeyword = false;
            string voucherNoFilter = StringTable.GetText4();
            string acctCodeFilter = StringTable.GetText4();
            string acctNameFilter = StringTable.GetText4();
            string invoiceNoFilter = StringTable.GetText4();
            // The first join links the table in CachedString999 to the one in CachedString846 on
            // two column pairs, CachedString847 and CachedString848, combined with the store's And
            // keyword.
            detailJoin.Reset();
            detailJoin.Name = StartupChecks.DataSource;
            detailJoin.Type = StartupChecks.SessionToken;
            detailJoin.Length = StringTable.DetailJoinSpec();
            detailJoin.Decimals = StringTable.CachedString999();
            string condition = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString999(), StringTable.CachedString847()) + StringTable.CachedString1000() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString847());
            condition += StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
            condition += StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString999(), StringTable.CachedString848()) + StringTable.CachedString1000() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString848());
            detailJoin.Format = condition;
            // The second join links AccountTable to CachedString999 on their CachedString849
            // columns.
            accountJoin.Reset();
            accountJoin.Name = StartupChecks.DataSource;
            accountJoin.Type = StartupChecks.SessionToken;
            accountJoin.Length = StringTable.CachedString866();
            accountJoin.Decimals = StringTable.AccountTable();
            condition = StartupChecks.ActiveStore.TableColumn(StringTable.AccountTable(), StringTable.CachedString849()) + StringTable.CachedString1000() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString999(), StringTable.CachedString849());
            accountJoin.Format = condition;
            query.Reset();
            query.Title = StartupChecks.DataSource;
            query.Description = StartupChecks.SessionToken;
            query.Note = StringTable.CachedString869();
            query.Label = StringTable.CachedString846();
            // The order of the select list matches the names ShowResults reads: CachedString848,
            // CachedString856, CachedString849, the account name, then CachedString852.
            string columns = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString848());
            columns = columns + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString856());
            columns = columns + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString999(), StringTable.CachedString849());
            // The account name is an IfExpression. When the test built from AccountAltNameField
            // and CachedString218 holds, it yields the alternate name; otherwise it yields
            // AccountNameField. The result carries the AccountNameField alias, which ShowResults,
            // the name filter and the name sort all use.
            string altNameCheck = StartupChecks.ActiveStore.TableColumn(StringTable.AccountTable(), StringTable.AccountAltNameField()) + StringTable.CachedString218();
            string altNameColumn = StartupChecks.ActiveStore.TableColumn(StringTable.AccountTable(), StringTable.AccountAltNameField());
            string nameColumn = StartupChecks.ActiveStore.TableColumn(StringTable.AccountTable(), StringTable.AccountNameField());
            columns = columns + StringTable.GetText37() + StartupChecks.ActiveStore.IfExpression(altNameCheck, altNameColumn, nameColumn, StringTable.AccountNameField());
            columns = columns + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString999(), StringTable.CachedString852());
            query.Name = columns;
            query.SetColumnAt(0, detailJoin);
            query.SetColumnAt(1, accountJoin);
            // The filter code and voucher kind are passed through EscapeValue rather than
            // concatenated raw into the condition.
            condition = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString847()) + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(_filterCode) + StringTable.CachedString216();
            condition += StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
            condition += StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString214()) + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(_voucherKind) + StringTable.CachedString216();
            // Keywords are split on commas and blank pieces are skipped, so "A1,,B2" gives A1 and
            // B2. Each keyword adds one LIKE test to each of the four field filters, joined within
            // a filter by the store's Or keyword. hasKeyword places that Or only between tests,
            // never before the first.
            if (SearchTextBox().Text.Trim().Length != 0)
            {
                string[] keywords = SearchTextBox().Text.Trim().Split(',');
                int lastIndex = checked(keywords.Length - 1);
                for (int i = 0; i <= lastIndex; i = checked(i + 1))
                {
                    if (keywords[i].Trim().Length != 0)
                    {
                        if (hasKeyword)
                        {
                            voucherNoFilter += StringTable.CachedString217() + StartupChecks.ActiveStore.OrKeyword();
                            acctCodeFilter += StringTable.CachedString217() + StartupChecks.ActiveStore.OrKeyword();
                            acctNameFilter += StringTable.CachedString217() + StartupChecks.ActiveStore.OrKeyword();
                            invoiceNoFilter += StringTable.CachedString217() + StartupChecks.ActiveStore.OrKeyword();
                        }
                        // The CachedString280 marker goes on both sides of the keyword before
                        // EscapeValue and is swapped for the store's wildcard afterwards. This way
                        // the wildcard ends up around the escaped keyword instead of being escaped
                        // itself.
                        voucherNoFilter = voucherNoFilter + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString848()) + StringTable.CachedString217() + StartupChecks.ActiveStore.LikeKeyword() + StringTable.MatchPrefix() + StartupChecks.ActiveStore.EscapeValue(StringTable.CachedString280() + keywords[i].Trim() + StringTable.CachedString280(), true).Replace(StringTable.CachedString280(), StartupChecks.ActiveStore.Wildcard()) + StringTable.CachedString216();
                        acctCodeFilter = acctCodeFilter + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.AccountTable(), StringTable.CachedString849()) + StringTable.CachedString217() + StartupChecks.ActiveStore.LikeKeyword() + StringTable.MatchPrefix() + StartupChecks.ActiveStore.EscapeValue(StringTable.CachedString280() + keywords[i].Trim() + StringTable.CachedString280(), true).Replace(StringTable.CachedString280(), StartupChecks.ActiveStore.Wildcard()) + StringTable.CachedString216();
                        acctNameFilter = acctNameFilter + StringTable.CachedString217() + StartupChecks.ActiveStore.NullSafeColumn(StringTable.AccountNameField()) + StringTable.CachedString217() + StartupChecks.ActiveStore.LikeKeyword() + StringTable.MatchPrefix() + StartupChecks.ActiveStore.EscapeValue(StringTable.CachedString280() + keywords[i].Trim() + StringTable.CachedString280(), true).Replace(StringTable.CachedString280(), StartupChecks.ActiveStore.Wildcard()) + StringTable.CachedString216();
                        invoiceNoFilter = invoiceNoFilter + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString999(), StringTable.CachedString852()) + StringTable.CachedString217() + StartupChecks.ActiveStore.LikeKeyword() + StringTable.MatchPrefix() + StartupChecks.ActiveStore.EscapeValue(StringTable.CachedString280() + keywords[i].Trim() + StringTable.CachedString280(), true).Replace(StringTable.CachedString280(), StartupChecks.ActiveStore.Wildcard()) + StringTable.CachedString216();
                        hasKeyword = true;
                    }
                }
                // The four filters are joined by Or, wrapped between LoadString443 and
                // LoadString444, and added to the base condition with And. A row must therefore
                // match the filter code and voucher kind, plus at least one keyword in at least
                // one field. If every piece was blank, the base condition is used alone.
                if (hasKeyword)
                {
                    condition = condition + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
                    condition = condition + StringTable.LoadString443();
                    condition = condition + StringTable.CachedString217() + voucherNoFilter;
                    condition = condition + StringTable.CachedString217() + StartupChecks.ActiveStore.OrKeyword();
                    condition = condition + StringTable.CachedString217() + acctCodeFilter;
                    condition = condition + StringTable.CachedString217() + StartupChecks.ActiveStore.OrKeyword();
                    condition = condition + StringTable.CachedString217() + acctNameFilter;
                    condition = condition + StringTable.CachedString217() + StartupChecks.ActiveStore.OrKeyword();
                    condition = condition + StringTable.CachedString217() + invoiceNoFilter;
                    condition = condition + StringTable.LoadString444();
                }
            }
            query.Alias = condition;
            // Each sort index maps to the same field as the grid column with that index, and
            // descending order appends the store's descending keyword. An index outside 0 to 4
            // leaves Mapping as Reset left it.
            if (_sortAscending)
            {
                switch (_sortColumn)
                {
                    case 0:
                        {
                            query.Mapping = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString848());
                            break;
                        }
                    case 1:
                        {
                            query.Mapping = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString856());
                            break;
                        }
                    case 2:
                        {
                            query.Mapping = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString999(), StringTable.CachedString849());
                            break;
                        }
                    case 3:
                        {
                            query.Mapping = StartupChecks.ActiveStore.NullSafeColumn(StringTable.AccountNameField());
                            break;
                        }
                    case 4:
                        {
                            query.Mapping = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString999(), StringTable.CachedString852());
                            break;
                        }
                }
            }
            else
            {
                switch (_sortColumn)
                {
                    case 0:
                        {
                            query.Mapping = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString848()) + StringTable.CachedString217() + StartupChecks.ActiveStore.DescendingKeyword();
                            break;
                        }
                    case 1:
                        {
                            query.Mapping = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString856()) + StringTable.CachedString217() + StartupChecks.ActiveStore.DescendingKeyword();
                            break;
                        }
                    case 2:
                        {
                            query.Mapping = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString999(), StringTable.CachedString849()) + StringTable.CachedString217() + StartupChecks.ActiveStore.DescendingKeyword();
                            break;
                        }
                    case 3:
                        {
                            query.Mapping = StartupChecks.ActiveStore.NullSafeColumn(StringTable.AccountNameField()) + StringTable.CachedString217() + StartupChecks.ActiveStore.DescendingKeyword();
                            break;
                        }
                    case 4:
                        {
                            query.Mapping = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString999(), StringTable.CachedString852()) + StringTable.CachedString217() + StartupChecks.ActiveStore.DescendingKeyword();
                            break;
                        }
                }
            }
            query.Width = 0;
            // One row more than the page is requested so ShowResults can tell whether more exist.
            // With a limit of 100 the query asks for 101; if 101 rows come back, only 100 are
            // shown and More is armed.
            query.Precision = checked(_rowLimit + 1);
            query.Destination = StringTable.QueryDestination();
            SchemaNode result = query;
            return result;
        }

        /// <summary>
        /// Rebuilds the display table in the given slot from the raw result in the same slot, binds
        /// it to the grid, and sets the More and OK buttons from the raw row count.
        /// </summary>
        private void ShowResults(int index)
        {
            GridVouchers().DataSource = null;
            _displayTables[index] = CreateDisplayTable();
            // At most _rowLimit rows are copied: with 101 rows and a limit of 100, lastRow is 99.
            // An empty result gives lastRow -1, so the loop is skipped, an empty table is bound,
            // and both More and OK are disarmed.
            int lastRow = checked(Math.Min(_queryResults[index].Rows.Count, _rowLimit) - 1);
            int row = 0;
            DataRow newRow;
            while (row <= lastRow)
            {
                newRow = _displayTables[index].NewRow();
                newRow[StringTable.FieldVoucherNo()] = _queryResults[index].Rows[row][StringTable.CachedString848()].ToString();
                // The transaction date is reformatted through DateHelper.FormatDateDefault from
                // its string form; the other fields are copied as strings.
                newRow[StringTable.FieldTranDate()] = DateHelper.FormatDateDefault(_queryResults[index].Rows[row][StringTable.CachedString856()].ToString());
                newRow[StringTable.FieldAcctCode()] = _queryResults[index].Rows[row][StringTable.CachedString849()].ToString();
                newRow[StringTable.FieldAcctName()] = _queryResults[index].Rows[row][StringTable.AccountNameField()].ToString();
                newRow[StringTable.CachedString875()] = _queryResults[index].Rows[row][StringTable.CachedString852()].ToString();
                _displayTables[index].Rows.Add(newRow);
                row = checked(row + 1);
            }
            GridVouchers().DataSource = _displayTables[index];
            // More stays armed only when the extra row requested by BuildQuery came back.
            if (_queryResults[index].Rows.Count > _rowLimit)
            {
                ButtonMoreData().Armed = true;
            }
            else
            {
                ButtonMoreData().Armed = false;
            }
            if (_queryResults[index].Rows.Count != 0)
            {
                ButtonOk().Armed = true;
            }
            else
            {
                ButtonOk().Armed = false;
            }
        }

        /// <summary>
        /// Returns the voucher number stored by OK or double-click. Until then it holds the
        /// GetText4 value set in the constructor.
        /// </summary>
        [SpecialName]
        public string SelectedVoucherNo()
        {
            string voucherNo = _selectedVoucherNo;
            return voucherNo;
        }

        /// <summary>
        /// Reads the number from the current row's cell named by SelectedCellKey. Both callers
        /// first check that the grid has rows.
        /// </summary>
        private void StoreSelectedVoucher()
        {
            _selectedVoucherNo = GridVouchers().CurrentRow.Cells[StringTable.SelectedCellKey()].Value.ToString();
        }

        /// <summary>
        /// Adds the result and display slots before the query itself. The worker takes Count - 1 of
        /// the query list as its index and writes that slot in _queryResults, so the slot must
        /// exist before the query becomes visible. All three lists grow by one on each call and are
        /// never shrunk, which keeps their indexes aligned. Focus returns to the search box so
        /// typing can continue after a button or header click.
        /// </summary>
        private void QueueSearch()
        {
            _queryResults.Add(null);
            _displayTables.Add(null);
            _pendingQueries.Add(BuildQuery());
            SearchTextBox().Focus();
        }

        /// <summary>
        /// A new keyword starts again from a 100-row page, undoing any earlier More clicks.
        /// </summary>
        private void SearchTextBox_TextChanged(object sender, EventArgs e)
        {
            _rowLimit = 100;
            QueueSearch();
        }


        private IContainer components;
        /// <summary>
        /// Voucher kind from the constructor. It picks the account caption in Load and is a fixed
        /// condition in every query.
        /// </summary>
        private string _voucherKind;

        private string _selectedVoucherNo;

        /// <summary>
        /// Filter code from the constructor, matched in the base condition of every query.
        /// </summary>
        private string _filterCode;

        /// <summary>
        /// Queries in the order they were queued; an entry becomes null once the worker has served
        /// it or its query failed. The UI thread appends to this list, and the worker reads and
        /// clears its entries.
        /// </summary>
        private List<SchemaNode> _pendingQueries;

        /// <summary>
        /// Raw store results by query index, null until the worker fills the slot.
        /// </summary>
        private List<DataTable> _queryResults;

        /// <summary>
        /// Display tables by query index, filled by ShowResults from the matching result slot.
        /// </summary>
        private List<DataTable> _displayTables;

        /// <summary>
        /// Rows shown per page; BuildQuery asks for one more. It is reset to 100 on each text
        /// change and doubled by More.
        /// </summary>
        private int _rowLimit;

        /// <summary>
        /// Grid column index, 0 to 4, that BuildQuery orders by.
        /// </summary>
        private int _sortColumn;

        /// <summary>
        /// Sort direction for _sortColumn; false means descending.
        /// </summary>
        private bool _sortAscending;
    }
}
