namespace Reports2
{
    using App;
    using App.Controls;
    using Branches;
    using Localization;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Diagnostics;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using Microsoft.VisualBasic.CompilerServices;

    /// <summary>
    /// Edits exchange rates in a grid kept in step with exRateTable, where grid row i always shows
    /// table row i. Both are filled in the same order, and AddBlankRow adds to both together.
    /// </summary>
    [DesignerGenerated()]
    public class ExchangeRateForm : ScaledForm
    {
        private IContainer components;
        [AccessedThroughProperty("Label_Description01")]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ScaledLabel _labelDescription01;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("PictureBox_HLine")]
        private ThemedPictureBox _pictureBoxHLine;
        [AccessedThroughProperty("Button_Save")]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ScalingButton _buttonSave;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("DataGridView_ExRateList")]
        private ExRateGrid _dataGridViewExRateList;
        [AccessedThroughProperty("Column_Currency")]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private StyledTextColumn2 _columnCurrency;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("Column_Rate")]
        private NumericTextColumn _columnRate;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("Column_Remove")]
        private ThemedCheckBoxColumn _columnRemove;
        private DataTable exRateTable;
        /// <summary>
        /// Update stamp of the last row loaded. Save compares it with the stamp now in the store to
        /// detect changes made by someone else.
        /// </summary>
        private string lastUpdateStamp;
        #region "Windows フォーム デザイナによって生成されたコード "
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {

            try
            {
                var shouldDispose = disposing && components is object;
                if (shouldDispose)
                {
                    components.Dispose();
                }
            }

            finally
            {
                base.Dispose(disposing);
            }
        }

        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            var currencyCellStyle = new DataGridViewCellStyle();
            var rateCellStyle = new DataGridViewCellStyle();
            var removeCellStyle = new DataGridViewCellStyle();
            SetDescriptionLabel(new ScaledLabel());
            SetHLinePictureBox(new ThemedPictureBox());
            SetSaveButton(new ScalingButton());
            SetRateGrid(new ExRateGrid());
            SetCurrencyColumn(new StyledTextColumn2());
            SetRateColumn(new NumericTextColumn());
            SetRemoveColumn(new ThemedCheckBoxColumn());
            ((ISupportInitialize)GetAppendTitleSuffix()).BeginInit();
            ((ISupportInitialize)GetClientWidth()).BeginInit();
            SuspendLayout();
            // Label_Description01
            GetDescriptionLabel().SetAppendTitleSuffix(true);
            GetDescriptionLabel().Font = new Font(StringTable.CachedString241(), 9.0f, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte("0"));
            GetDescriptionLabel().Location = new Point(11, 11);
            GetDescriptionLabel().Margin = new Padding(2);
            GetDescriptionLabel().Name = StringTable.DescriptionLabelName();
            GetDescriptionLabel().SetLeftOffset(0);
            GetDescriptionLabel().SetWidthOffset(0);
            GetDescriptionLabel().Size = new Size(238, 22);
            GetDescriptionLabel().TabIndex = 0;
            GetDescriptionLabel().Text = StringTable.DescriptionLabelText();
            GetDescriptionLabel().SetHintText(StringTable.GetText4());
            // PictureBox_HLine
            GetAppendTitleSuffix().BackColor = Color.DimGray;
            GetAppendTitleSuffix().BackgroundImageLayout = ImageLayout.None;
            GetAppendTitleSuffix().InitialImage = null;
            GetAppendTitleSuffix().Location = new Point(11, 37);
            GetAppendTitleSuffix().Margin = new Padding(2);
            GetAppendTitleSuffix().Name = StringTable.HLinePictureBoxName();
            GetAppendTitleSuffix().WriteStoredMarginX(0);
            GetAppendTitleSuffix().WriteStoredMarginY(0);
            GetAppendTitleSuffix().Size = new Size(308, 2);
            GetAppendTitleSuffix().TabIndex = 2;
            GetAppendTitleSuffix().TabStop = false;
            // Button_Save
            GetClientHeight().Armed = true;
            GetClientHeight().ScalingEnabled = true;
            GetClientHeight().Font = new Font(StringTable.CachedString241(), 9.0f, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte("136"));
            GetClientHeight().Location = new Point(223, 319);
            GetClientHeight().Margin = new Padding(2, 28, 2, 2);
            GetClientHeight().Name = StringTable.SaveButtonName();
            GetClientHeight().LeftOffset = 0;
            GetClientHeight().WidthOffset = 0;
            GetClientHeight().Size = new Size(96, 24);
            GetClientHeight().TabIndex = 7;
            GetClientHeight().Text = StringTable.SaveText();
            GetClientHeight().ToolTipText = StringTable.GetText4();
            GetClientHeight().UseVisualStyleBackColor = true;
            // DataGridView_ExRateList
            GetClientWidth().SetStylingEnabled(false);
            GetClientWidth().AllowUserToAddRows = false;
            GetClientWidth().AllowUserToDeleteRows = false;
            GetClientWidth().AllowUserToResizeRows = false;
            GetClientWidth().ColumnHeadersHeight = 25;
            GetClientWidth().ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            GetClientWidth().Columns.AddRange(new DataGridViewColumn[] { CaptureFormImage(), ApplyFormScaling(), GetExitCode() });
            GetClientWidth().EditMode = DataGridViewEditMode.EditOnEnter;
            GetClientWidth().Font = new Font(StringTable.CachedString241(), 9.0f, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte("0"));
            GetClientWidth().Location = new Point(11, 49);
            GetClientWidth().Margin = new Padding(2);
            GetClientWidth().MultiSelect = false;
            GetClientWidth().Name = StringTable.ExRateGridName();
            GetClientWidth().ReadOnly = true;
            GetClientWidth().RowHeadersWidth = 30;
            GetClientWidth().RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            GetClientWidth().RowTemplate.Height = 27;
            GetClientWidth().SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            GetClientWidth().SetLeftOffset(0);
            GetClientWidth().SetWidthOffset(0);
            GetClientWidth().Size = new Size(308, 240);
            GetClientWidth().TabIndex = 176;
            // Column_Currency
            CaptureFormImage().UseSystemColors = true;
            CaptureFormImage().AllowEditing = true;
            CaptureFormImage().NormalBackColor = SystemColors.Window;
            CaptureFormImage().HighlightBackColor = Color.FromArgb(255, 255, 208);
            CaptureFormImage().InputCasing = CharacterCasing.Upper;
            currencyCellStyle.BackColor = Color.FromArgb(255, 255, 255);
            currencyCellStyle.ForeColor = SystemColors.WindowText;
            CaptureFormImage().DefaultCellStyle = currencyCellStyle;
            CaptureFormImage().FormatName = StringTable.CachedString320();
            CaptureFormImage().NormalForeColor = SystemColors.WindowText;
            CaptureFormImage().HighlightForeColor = SystemColors.WindowText;
            CaptureFormImage().HeaderText = StringTable.CurrencyHeader();
            CaptureFormImage().MaxInputLength = 3;
            CaptureFormImage().Name = StringTable.CurrencyColumnName();
            CaptureFormImage().ReadOnly = true;
            CaptureFormImage().MaxInputLength = 0;
            CaptureFormImage().SortMode = DataGridViewColumnSortMode.NotSortable;
            CaptureFormImage().Width = 70;
            // Column_Rate
            ApplyFormScaling().IsLocked = false;
            ApplyFormScaling().UseSystemColors = true;
            ApplyFormScaling().ShowBorder = true;
            ApplyFormScaling().SystemBackColor = SystemColors.Window;
            ApplyFormScaling().CustomBackColor = Color.FromArgb(255, 255, 208);
            ApplyFormScaling().AllowEmpty = true;
            rateCellStyle.BackColor = Color.FromArgb(255, 255, 255);
            rateCellStyle.ForeColor = SystemColors.WindowText;
            ApplyFormScaling().DefaultCellStyle = rateCellStyle;
            ApplyFormScaling().Format = StringTable.CachedString320();
            ApplyFormScaling().SystemForeColor = SystemColors.WindowText;
            ApplyFormScaling().CustomForeColor = SystemColors.WindowText;
            ApplyFormScaling().HeaderText = StringTable.RateHeader();
            ApplyFormScaling().Precision = 5;
            ApplyFormScaling().Name = StringTable.RateColumnName();
            ApplyFormScaling().ReadOnly = true;
            ApplyFormScaling().Scale = 0;
            ApplyFormScaling().SortMode = DataGridViewColumnSortMode.NotSortable;
            ApplyFormScaling().Width = 140;
            // Column_Remove
            GetExitCode().UseDefaultColors = true;
            GetExitCode().IsThreeState = true;
            GetExitCode().WindowBackColor = Color.FromArgb(255, 255, 255);
            GetExitCode().AlternateBackColor = Color.FromArgb(255, 255, 208);
            removeCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            removeCellStyle.BackColor = Color.FromArgb(255, 255, 255);
            removeCellStyle.ForeColor = SystemColors.WindowText;
            removeCellStyle.NullValue = false;
            GetExitCode().DefaultCellStyle = removeCellStyle;
            GetExitCode().ValueText = StringTable.CachedString320();
            GetExitCode().WindowForeColor = SystemColors.WindowText;
            GetExitCode().AlternateForeColor = SystemColors.WindowText;
            GetExitCode().HeaderText = StringTable.RemoveHeader();
            GetExitCode().Name = StringTable.RemoveColumnName();
            GetExitCode().ReadOnly = true;
            GetExitCode().MaxLength = 0;
            GetExitCode().Width = 50;
            // ExchangeRateForm
            AutoScaleMode = AutoScaleMode.None;
            ClientSize = new Size(330, 354);
            base.SetClientHeight(354);
            this.SetClientWidth(330);
            ControlBox = false;
            Controls.Add(GetClientWidth());
            Controls.Add(GetClientHeight());
            Controls.Add(GetAppendTitleSuffix());
            Controls.Add(GetDescriptionLabel());
            Name = StringTable.ExRateFormName();
            StartPosition = FormStartPosition.CenterScreen;
            Text = StringTable.ExRateFormTitle();
            ((ISupportInitialize)GetAppendTitleSuffix()).EndInit();
            ((ISupportInitialize)GetClientWidth()).EndInit();
            this.ResumeLayout(false);
        }

        internal virtual ScaledLabel GetDescriptionLabel()
        {
            var value = _labelDescription01;
            return value;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        internal virtual void SetDescriptionLabel(ScaledLabel value)
        {
            _labelDescription01 = value;
        }

        internal virtual ThemedPictureBox GetAppendTitleSuffix()
        {
            var value = _pictureBoxHLine;
            return value;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        internal virtual void SetHLinePictureBox(ThemedPictureBox value)
        {
            _pictureBoxHLine = value;
        }

        internal virtual ScalingButton GetClientHeight()
        {
            var value = _buttonSave;
            return value;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        internal virtual void SetSaveButton(ScalingButton value)
        {
            // A new delegate is built on every call. Removing it still detaches the earlier one,
            // because delegates compare equal by target and method.
            var handler = new EventHandler(SaveButton_Click);
            var current = _buttonSave;
            if (current is object)
            {
                current.Click -= handler;
            }

            _buttonSave = value;
            current = _buttonSave;
            if (current is object)
            {
                current.Click += handler;
            }
        }

        internal virtual ExRateGrid GetClientWidth()
        {
            var value = _dataGridViewExRateList;
            return value;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        internal virtual void SetRateGrid(ExRateGrid value)
        {
            var endEditHandler = new DataGridViewCellEventHandler(RateGrid_CellEndEdit);
            var validatingHandler = new DataGridViewCellValidatingEventHandler(RateGrid_CellValidating);
            var current = _dataGridViewExRateList;
            if (current is object)
            {
                current.CellEndEdit -= endEditHandler;
                current.CellValidating -= validatingHandler;
            }

            _dataGridViewExRateList = value;
            current = _dataGridViewExRateList;
            if (current is object)
            {
                current.CellEndEdit += endEditHandler;
                current.CellValidating += validatingHandler;
            }
        }

        internal virtual StyledTextColumn2 CaptureFormImage()
        {
            var value = _columnCurrency;
            return value;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        internal virtual void SetCurrencyColumn(StyledTextColumn2 value)
        {
            _columnCurrency = value;
        }

        internal virtual NumericTextColumn ApplyFormScaling()
        {
            var value = _columnRate;
            return value;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        internal virtual void SetRateColumn(NumericTextColumn value)
        {
            _columnRate = value;
        }

        internal virtual ThemedCheckBoxColumn GetExitCode()
        {
            var value = _columnRemove;
            return value;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        internal virtual void SetRemoveColumn(ThemedCheckBoxColumn value)
        {
            _columnRemove = value;
        }
        #endregion

        /// <summary>
        /// Load is hooked up before InitializeComponent. exRateTable starts as a schema-only table,
        /// and Load replaces it with the queried rows.
        /// </summary>
        public ExchangeRateForm() : base()
        {
            Load += ExchangeRateForm_Load;
            exRateTable = StartupChecks.ActiveStore.BuildSchemaTable(DataTableLoader.BuildSchema(StringTable.ExRateTableName()));
            lastUpdateStamp = StringTable.GetText4();
            InitializeComponent();
        }

        /// <summary>
        /// Re-reads the stored update stamp before anything else. If it no longer matches the one
        /// seen at load, nothing is written.
        /// </summary>
        private void SaveButton_Click(object sender, EventArgs e)
        {
            var node = new SchemaNode();
            node.Reset();
            node.Title = StartupChecks.DataSource;
            node.Description = StartupChecks.SessionToken;
            node.Note = StringTable.ExRateTableName();
            node.Name = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.ExRateTableName(), StringTable.UpdateStampField());
            node.Mapping = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.ExRateTableName(), StringTable.CachedString369());
            node.Precision = 1;
            node.Width = 0;
            string stamp = StartupChecks.ActiveStore.ScalarText(node);
            if (Operators.CompareString(stamp, lastUpdateStamp, false) != 0)
            {
                {
                    var withBlock = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.SaveSectionKey(), StringTable.ErrorTitle(), AppConfig.LastFileName);
                    string formatted = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.SaveSectionKey(), StringTable.DataChangedMessage(), AppConfig.LastFileName);
                    MessageBox.Show(formatted, withBlock, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                    // Closes the form with the edits discarded. The user must reopen it to see the
                    // other user's rates.
                    DialogResult = DialogResult.OK;
                }
            }
            else
            {
                {
                    var withBlock1 = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.SaveSectionKey(), StringTable.SaveText(), AppConfig.LastFileName);
                    string formatted1 = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.SaveSectionKey(), StringTable.SaveConfirmMessage(), AppConfig.LastFileName);
                    // Button3 makes Cancel the default, so pressing Enter neither saves nor
                    // closes.
                    DialogResult ret = MessageBox.Show(formatted1, withBlock1, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button3);
                    if (ret == DialogResult.Cancel)
                    {
                        return;
                    }
                    else if (ret == DialogResult.No)
                    {
                        // No closes the form without saving.
                        DialogResult = DialogResult.OK;
                    }
                    else
                    {
                        // One server time and one token are used for every row, so all saved rows
                        // carry the same stamp. That stamp is what the next load picks up as
                        // lastUpdateStamp.
                        System.DateTime dt = StartupChecks.ActiveStore.ReadTimestamp();
                        stamp = Utilities.CreateToken();
                        // With an empty table j is -1 and the loop is skipped; checked only guards
                        // the subtraction.
                        int j = checked(exRateTable.Rows.Count - 1);
                        for (int i = 0, loopTo = j; i <= loopTo; i++)
                        {
                            // Rows with a blank currency are flagged deleted instead of stamped.
                            // This includes the trailing blank row that AddBlankRow always keeps.
                            if (exRateTable.Rows[i][StringTable.CachedString369()].ToString().Trim().Length == 0)
                            {
                                exRateTable.Rows[i][StringTable.DeletedField()] = true;
                            }
                            else
                            {
                                exRateTable.Rows[i][StringTable.UpdatedAtField()] = dt;
                                exRateTable.Rows[i][StringTable.UpdatedByField()] = AppConfig.AuthToken;
                                exRateTable.Rows[i][StringTable.UpdateStampField()] = stamp;
                            }
                        }

                        // The whole table is written between BeginBatch and
                        // RunBatch, so the rows are meant to land as one unit.
                        StartupChecks.ActiveStore.BeginBatch();
                        // The stamp is read again inside the transaction, because another user may
                        // have saved while the confirm dialog was open.
                        if (Operators.CompareString(StartupChecks.ActiveStore.ScalarText(node), lastUpdateStamp, false) != 0)
                        {
                            StartupChecks.ActiveStore.RunBatch(StartupChecks.DataSource);
                            var changedTitle = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.SaveSectionKey(), StringTable.ErrorTitle(), AppConfig.LastFileName);
                            string changedMessage = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.SaveSectionKey(), StringTable.DataChangedMessage(), AppConfig.LastFileName);
                            MessageBox.Show(changedMessage, changedTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                            DialogResult = DialogResult.OK;
                            return;
                        }

                        StartupChecks.ActiveStore.SaveTable(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.ExRateTableName(), exRateTable);
                        StartupChecks.ActiveStore.RunBatch(StartupChecks.DataSource);
                        DialogResult = DialogResult.OK;
                    }
                }
            }
        }

        private void ExchangeRateForm_Load(object sender, EventArgs e)
        {
            var node = new SchemaNode();
            // When this call returns false the form closes at once and nothing is loaded.
            if (!AppHelpers.SaveRecordWithDialog(AppConfig.AuthToken, StartupChecks.SessionToken, StringTable.ExRateRecordKey(), StringTable.GetText101(), Text, true, true))
            {
                DialogResult = DialogResult.OK;
            }
            else
            {
                node.Reset();
                node.Title = StartupChecks.DataSource;
                node.Description = StartupChecks.SessionToken;
                node.Note = StringTable.ExRateTableName();
                node.Name = StartupChecks.ActiveStore.AllColumns();
                node.Mapping = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.ExRateTableName(), StringTable.CachedString369());
                node.Destination = StringTable.CurrencyOrder();
                exRateTable = StartupChecks.ActiveStore.QueryTable(node);
                int j = checked(exRateTable.Rows.Count - 1);
                // Grid rows are added in the same order as the table rows, which keeps their
                // indices aligned.
                for (int i = 0, loopTo = j; i <= loopTo; i++)
                {
                    GetClientWidth().Rows.Add();
                    ((NumericTextCell)GetClientWidth().Rows[i].Cells[0]).Value = exRateTable.Rows[i][StringTable.CachedString369()].ToString();
                    ((StyledTextCell)GetClientWidth().Rows[i].Cells[1]).NumericValue = Conversions.ToDecimal(exRateTable.Rows[i][StringTable.RateField()]);
                    // Overwritten on every row, so the last row's stamp wins. An empty table
                    // leaves the constructor value.
                    lastUpdateStamp = exRateTable.Rows[i][StringTable.UpdateStampField()].ToString();
                }

                // The blank row lets the user type a new currency. It also guarantees at least one
                // row, so cell [0, 0] below always exists.
                AddBlankRow();
                // Editing is switched on only after loading. While SelectionMode is FullRowSelect,
                // both grid handlers ignore events, so the Rows.Add calls above do not trigger
                // validation.
                GetClientWidth().SetStylingEnabled(true);
                GetClientWidth().ReadOnly = false;
                GetClientWidth().SelectionMode = DataGridViewSelectionMode.CellSelect;
                GetClientWidth().CurrentCell = GetClientWidth()[0, 0];
                // Only the loaded rows need this here; AddBlankRow already applied it to the blank
                // row.
                int j1 = checked(exRateTable.Rows.Count - 1);
                for (int i = 0, loopTo1 = j1; i <= loopTo1; i++)
                    ApplyRowEditability(i);
                GetClientWidth().Focus();
                GetClientWidth().Rows[0].Cells[0].Selected = true;
            }
        }

        private void AddBlankRow()
        {
            // An empty value array adds a row holding only the column defaults.
            exRateTable.Rows.Add(new object[] {});
            GetClientWidth().Rows.Add();
            ApplyRowEditability(checked(GetClientWidth().RowCount - 1));
        }

        /// <summary>
        /// Writes the table value back into the cell after an edit, so rejected input shows the
        /// stored value again. Once the last row gets a non-blank currency, a fresh blank row is
        /// appended.
        /// </summary>
        private void RateGrid_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (GetClientWidth().SelectionMode == DataGridViewSelectionMode.FullRowSelect)
            {
            }
            else
            {
                switch (e.ColumnIndex)
                {
                    case 0:
                        {
                            {
                                var withBlock = GetClientWidth().Rows[e.RowIndex].Cells[0];
                                withBlock.Value = exRateTable.Rows[e.RowIndex][StringTable.CachedString369()];
                            }

                            break;
                        }

                    case 1:
                        {
                            {
                                var withBlock1 = (StyledTextCell)GetClientWidth().Rows[e.RowIndex].Cells[1];
                                withBlock1.NumericValue = Conversions.ToDecimal(exRateTable.Rows[e.RowIndex][StringTable.RateField()]);
                            }

                            break;
                        }
                }

                // Only the last row triggers this, so exactly one blank row stays at the end.
                if (e.RowIndex == checked(GetClientWidth().Rows.Count - 1) && exRateTable.Rows[e.RowIndex][StringTable.CachedString369()].ToString().Trim().Length != 0)
                {
                    AddBlankRow();
                }
            }
        }

        /// <summary>
        /// Sets the per-cell flags that ExRateGrid reads to decide which cells the cursor may stop
        /// on. Currency is always editable.
        /// </summary>
        private void ApplyRowEditability(int rowIndex)
        {
            bool currencyEditable = true, rateEditable = true, removeEditable = true;
            // A row whose currency equals StringTable.GetText4() has its rate and remove cells
            // locked until a currency is entered.
            if (Operators.CompareString(exRateTable.Rows[rowIndex][StringTable.CachedString369()].ToString(), StringTable.GetText4(), false) == 0)
            {
                rateEditable = false;
                removeEditable = false;
            }

            {
                var withBlock = GetClientWidth().Rows[rowIndex];
                {
                    var withBlock1 = (NumericTextCell)withBlock.Cells[0];
                    withBlock1.UseDefaultStyle = currencyEditable;
                }

                {
                    var withBlock2 = (StyledTextCell)withBlock.Cells[1];
                    withBlock2.UseDefaultColors = rateEditable;
                }

                {
                    var withBlock3 = (ThemedCheckBoxCell)withBlock.Cells[2];
                    withBlock3.UseDefaultColors = removeEditable;
                }
            }
        }

        private void RateGrid_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (GetClientWidth().SelectionMode == DataGridViewSelectionMode.FullRowSelect)
            {
            }
            else
            {
                switch (e.ColumnIndex)
                {
                    case 0:
                        {
                            ValidateCurrencyCell(sender, e);
                            break;
                        }

                    case 1:
                        {
                            ValidateRateCell(sender, e);
                            break;
                        }

                    case 2:
                        {
                            ValidateRemoveCell(sender, e);
                            break;
                        }
                }
            }
        }

        private void ValidateCurrencyCell(object sender, DataGridViewCellValidatingEventArgs e)
        {
            string v;
            // A null value is treated as StringTable.GetText4(), the same as a cleared cell.
            if (e.FormattedValue == null)
            {
                v = StringTable.GetText4();
            }
            else
            {
                v = e.FormattedValue.ToString();
            }

            // An unchanged value is accepted silently and the table is not touched.
            if (Operators.CompareString(v, exRateTable.Rows[e.RowIndex][StringTable.CachedString369()].ToString(), false) != 0)
            {
                // Clearing the last row is allowed without a message, because that row is the
                // placeholder for new entries.
                if (e.RowIndex == checked(GetClientWidth().Rows.Count - 1) && v.Trim().Length == 0)
                {
                    return;
                }
                else if (v.Trim().Length == 0)
                {
                    {
                        var withBlock = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.CurrencySectionKey(), StringTable.ErrorTitle(), AppConfig.LastFileName);
                        string formatted = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.CurrencySectionKey(), StringTable.CurrencyRequiredMessage(), AppConfig.LastFileName);
                        MessageBox.Show(formatted, withBlock, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                        // Puts the stored code back into the editor before cancelling, so focus
                        // stays on the cell showing the last accepted value.
                        GetClientWidth().EditingTextBox().Text = exRateTable.Rows[e.RowIndex][StringTable.CachedString369()].ToString();
                        e.Cancel = true;
                    }
                }
                else if (Operators.CompareString(v, AppConfig.ReportFormat, false) == 0)
                {
                    {
                        var withBlock1 = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.CurrencySectionKey(), StringTable.ErrorTitle(), AppConfig.LastFileName);
                        string formatted1 = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.CurrencySectionKey(), StringTable.CurrencyNotAllowedMessage(), AppConfig.LastFileName);
                        MessageBox.Show(formatted1, withBlock1, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                        GetClientWidth().EditingTextBox().Text = exRateTable.Rows[e.RowIndex][StringTable.CachedString369()].ToString();
                        e.Cancel = true;
                    }
                }
                else
                {
                    // The table is updated only after every check has passed.
                    exRateTable.Rows[e.RowIndex][StringTable.CachedString369()] = v;
                    ApplyRowEditability(e.RowIndex);
                }
            }
        }

        private void ValidateRateCell(object sender, DataGridViewCellValidatingEventArgs e)
        {
            decimal rate;
            if (e.FormattedValue == null)
            {
                rate = 0m;
            }
            else
            {
                // Conversions.ToDecimal throws if the formatted value cannot be read as a number.
                rate = Conversions.ToDecimal(e.FormattedValue);
            }

            // The rate is written even on the blank trailing row. Save later flags that row
            // deleted because its currency is blank.
            exRateTable.Rows[e.RowIndex][StringTable.RateField()] = rate;
            ApplyRowEditability(e.RowIndex);
        }

        private void ValidateRemoveCell(object sender, DataGridViewCellValidatingEventArgs e)
        {
            bool remove;
            if (e.FormattedValue == null)
            {
                remove = false;
            }
            else
            {
                // Conversions.ToBoolean throws if the formatted value is not convertible.
                remove = Conversions.ToBoolean(e.FormattedValue);
            }

            exRateTable.Rows[e.RowIndex][StringTable.DeletedField()] = remove;
            ApplyRowEditability(e.RowIndex);
        }
    }
}
