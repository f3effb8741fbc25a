/*
 * Exchange-rate editor form that loads currency rows from StartupChecks.ActiveStore into
 * exRateTable and mirrors them in a three-column grid, keeping one blank row at the end. Cell
 * validation writes each edit back into exRateTable, and CellEndEdit then redisplays the stored
 * value, so the table is the source of truth and grid rows line up with table rows by index.
 * Saving uses lastUpdateStamp as an optimistic check: if the stored stamp has changed since load,
 * the save is refused. Until Load switches the grid out of its read-only FullRowSelect state, both
 * grid event handlers do nothing.
 */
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
    /// The controls are created through the Set methods so that event handlers are attached when
    /// each control is assigned.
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
        /// <summary>
        /// Backing data for the grid. Row i of this table corresponds to grid row i, including the
        /// trailing blank row.
        /// </summary>
        private DataTable exRateTable;
        /// <summary>
        /// Holds the update stamp seen at load time. Load overwrites it once per row, so it ends up
        /// holding the last row's stamp. With zero rows it keeps the constructor value.
        /// </summary>
        private string lastUpdateStamp;
        #region "Windows フォーム デザイナによって生成されたコード "
        /// <summary>
        /// Disposes components only when disposing and when components exists. The finally block
        /// makes base.Dispose run even if that throws.
        /// </summary>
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

        /// <summary>
        /// The grid is built read-only, with FullRowSelect and styling off. ExchangeRateForm_Load
        /// switches it to editable CellSelect only after the data is filled in. BeginInit and
        /// SuspendLayout are paired with EndInit and ResumeLayout at the end.
        /// </summary>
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
            ((ISupportInitialize)GetHLinePictureBox()).BeginInit();
            ((ISupportInitialize)GetRateGrid()).BeginInit();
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
            GetHLinePictureBox().BackColor = Color.DimGray;
            GetHLinePictureBox().BackgroundImageLayout = ImageLayout.None;
            GetHLinePictureBox().InitialImage = null;
            GetHLinePictureBox().Location = new Point(11, 37);
            GetHLinePictureBox().Margin = new Padding(2);
            GetHLinePictureBox().Name = StringTable.HLinePictureBoxName();
            GetHLinePictureBox().WriteStoredMarginX(0);
            GetHLinePictureBox().WriteStoredMarginY(0);
            GetHLinePictureBox().Size = new Size(308, 2);
            GetHLinePictureBox().TabIndex = 2;
            GetHLinePictureBox().TabStop = false;
            // Button_Save
            GetSaveButton().Armed = true;
            GetSaveButton().ScalingEnabled = true;
            GetSaveButton().Font = new Font(StringTable.CachedString241(), 9.0f, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte("136"));
            GetSaveButton().Location = new Point(223, 319);
            GetSaveButton().Margin = new Padding(2, 28, 2, 2);
            GetSaveButton().Name = StringTable.SaveButtonName();
            GetSaveButton().LeftOffset = 0;
            GetSaveButton().WidthOffset = 0;
            GetSaveButton().Size = new Size(96, 24);
            GetSaveButton().TabIndex = 7;
            GetSaveButton().Text = StringTable.SaveText();
            GetSaveButton().ToolTipText = StringTable.GetText4();
            GetSaveButton().UseVisualStyleBackColor = true;
            // DataGridView_ExRateList
            GetRateGrid().SetStylingEnabled(false);
            GetRateGrid().AllowUserToAddRows = false;
            GetRateGrid().AllowUserToDeleteRows = false;
            GetRateGrid().AllowUserToResizeRows = false;
            GetRateGrid().ColumnHeadersHeight = 25;
            GetRateGrid().ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            GetRateGrid().Columns.AddRange(new DataGridViewColumn[] { GetCurrencyColumn(), GetRateColumn(), GetRemoveColumn() });
            GetRateGrid().EditMode = DataGridViewEditMode.EditOnEnter;
            GetRateGrid().Font = new Font(StringTable.CachedString241(), 9.0f, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte("0"));
            GetRateGrid().Location = new Point(11, 49);
            GetRateGrid().Margin = new Padding(2);
            GetRateGrid().MultiSelect = false;
            GetRateGrid().Name = StringTable.ExRateGridName();
            GetRateGrid().ReadOnly = true;
            GetRateGrid().RowHeadersWidth = 30;
            GetRateGrid().RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            GetRateGrid().RowTemplate.Height = 27;
            GetRateGrid().SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            GetRateGrid().SetLeftOffset(0);
            GetRateGrid().SetWidthOffset(0);
            GetRateGrid().Size = new Size(308, 240);
            GetRateGrid().TabIndex = 176;
            // Column_Currency
            GetCurrencyColumn().UseSystemColors = true;
            GetCurrencyColumn().AllowEditing = true;
            GetCurrencyColumn().NormalBackColor = SystemColors.Window;
            GetCurrencyColumn().HighlightBackColor = Color.FromArgb(255, 255, 208);
            GetCurrencyColumn().InputCasing = CharacterCasing.Upper;
            currencyCellStyle.BackColor = Color.FromArgb(255, 255, 255);
            currencyCellStyle.ForeColor = SystemColors.WindowText;
            GetCurrencyColumn().DefaultCellStyle = currencyCellStyle;
            GetCurrencyColumn().FormatName = StringTable.CachedString320();
            GetCurrencyColumn().NormalForeColor = SystemColors.WindowText;
            GetCurrencyColumn().HighlightForeColor = SystemColors.WindowText;
            GetCurrencyColumn().HeaderText = StringTable.CurrencyHeader();
            GetCurrencyColumn().MaxInputLength = 3;
            GetCurrencyColumn().Name = StringTable.CurrencyColumnName();
            GetCurrencyColumn().ReadOnly = true;
            GetCurrencyColumn().MaxInputLength = 0;
            GetCurrencyColumn().SortMode = DataGridViewColumnSortMode.NotSortable;
            GetCurrencyColumn().Width = 70;
            // Column_Rate
            GetRateColumn().IsLocked = false;
            GetRateColumn().UseSystemColors = true;
            GetRateColumn().ShowBorder = true;
            GetRateColumn().SystemBackColor = SystemColors.Window;
            GetRateColumn().CustomBackColor = Color.FromArgb(255, 255, 208);
            GetRateColumn().AllowEmpty = true;
            rateCellStyle.BackColor = Color.FromArgb(255, 255, 255);
            rateCellStyle.ForeColor = SystemColors.WindowText;
            GetRateColumn().DefaultCellStyle = rateCellStyle;
            GetRateColumn().Format = StringTable.CachedString320();
            GetRateColumn().SystemForeColor = SystemColors.WindowText;
            GetRateColumn().CustomForeColor = SystemColors.WindowText;
            GetRateColumn().HeaderText = StringTable.RateHeader();
            GetRateColumn().Precision = 5;
            GetRateColumn().Name = StringTable.RateColumnName();
            GetRateColumn().ReadOnly = true;
            GetRateColumn().Scale = 0;
            GetRateColumn().SortMode = DataGridViewColumnSortMode.NotSortable;
            GetRateColumn().Width = 140;
            // Column_Remove
            GetRemoveColumn().UseDefaultColors = true;
            GetRemoveColumn().IsThreeState = true;
            GetRemoveColumn().WindowBackColor = Color.FromArgb(255, 255, 255);
            GetRemoveColumn().AlternateBackColor = Color.FromArgb(255, 255, 208);
            removeCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            removeCellStyle.BackColor = Color.FromArgb(255, 255, 255);
            removeCellStyle.ForeColor = SystemColors.WindowText;
            removeCellStyle.NullValue = false;
            GetRemoveColumn().DefaultCellStyle = removeCellStyle;
            GetRemoveColumn().ValueText = StringTable.CachedString320();
            GetRemoveColumn().WindowForeColor = SystemColors.WindowText;
            GetRemoveColumn().AlternateForeColor = SystemColors.WindowText;
            GetRemoveColumn().HeaderText = StringTable.RemoveHeader();
            GetRemoveColumn().Name = StringTable.RemoveColumnName();
            GetRemoveColumn().ReadOnly = true;
            GetRemoveColumn().MaxLength = 0;
            GetRemoveColumn().Width = 50;
            // ExchangeRateForm
            AutoScaleMode = AutoScaleMode.None;
            ClientSize = new Size(330, 354);
            base.SetClientHeight(354);
            this.SetClientWidth(330);
            ControlBox = false;
            Controls.Add(GetRateGrid());
            Controls.Add(GetSaveButton());
            Controls.Add(GetHLinePictureBox());
            Controls.Add(GetDescriptionLabel());
            Name = StringTable.ExRateFormName();
            StartPosition = FormStartPosition.CenterScreen;
            Text = StringTable.ExRateFormTitle();
            ((ISupportInitialize)GetHLinePictureBox()).EndInit();
            ((ISupportInitialize)GetRateGrid()).EndInit();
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

        internal virtual ThemedPictureBox GetHLinePictureBox()
        {
            var value = _pictureBoxHLine;
            return value;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        internal virtual void SetHLinePictureBox(ThemedPictureBox value)
        {
            _pictureBoxHLine = value;
        }

        internal virtual ScalingButton GetSaveButton()
        {
            var value = _buttonSave;
            return value;
        }

        /// <summary>
        /// Removing a freshly created handler still detaches the earlier one, because delegates
        /// compare equal by target and method. Reassigning the button therefore never attaches
        /// Click twice.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        internal virtual void SetSaveButton(ScalingButton value)
        {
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

        internal virtual ExRateGrid GetRateGrid()
        {
            var value = _dataGridViewExRateList;
            return value;
        }

        /// <summary>
        /// Moves both CellEndEdit and CellValidating from the old grid to the new one under the
        /// instance lock.
        /// </summary>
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

        internal virtual StyledTextColumn2 GetCurrencyColumn()
        {
            var value = _columnCurrency;
            return value;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        internal virtual void SetCurrencyColumn(StyledTextColumn2 value)
        {
            _columnCurrency = value;
        }

        internal virtual NumericTextColumn GetRateColumn()
        {
            var value = _columnRate;
            return value;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        internal virtual void SetRateColumn(NumericTextColumn value)
        {
            _columnRate = value;
        }

        internal virtual ThemedCheckBoxColumn GetRemoveColumn()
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

        public ExchangeRateForm() : base()
        {
            Load += ExchangeRateForm_Load;
            // The table starts as an empty schema-only table, so the form has a valid exRateTable
            // before Load replaces it with queried data.
            exRateTable = StartupChecks.ActiveStore.BuildSchemaTable(DataTableLoader.BuildSchema(StringTable.ExRateTableName()));
            lastUpdateStamp = StringTable.GetText4();
            // The Load handler is attached first, but it only runs once the form is shown, after
            // InitializeComponent has created the grid.
            InitializeComponent();
        }

        private void SaveButton_Click(object sender, EventArgs e)
        {
            // The node describes a single-value read of the update stamp column for the
            // exchange-rate table. The same node is reused for the second check inside the batch.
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
            // Binary, case-sensitive comparison. Any difference from the stamp read at load means
            // someone else saved, so the form closes without writing anything.
            if (Operators.CompareString(stamp, lastUpdateStamp, false) != 0)
            {
                {
                    var withBlock = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.SaveSectionKey(), StringTable.ErrorTitle(), AppConfig.LastFileName);
                    string formatted = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.SaveSectionKey(), StringTable.DataChangedMessage(), AppConfig.LastFileName);
                    MessageBox.Show(formatted, withBlock, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                    DialogResult = DialogResult.OK;
                }
            }
            else
            {
                {
                    var withBlock1 = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.SaveSectionKey(), StringTable.SaveText(), AppConfig.LastFileName);
                    string formatted1 = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.SaveSectionKey(), StringTable.SaveConfirmMessage(), AppConfig.LastFileName);
                    // Button3 makes Cancel the default. Cancel keeps the form open, No closes it
                    // without saving, and Yes writes the table.
                    DialogResult ret = MessageBox.Show(formatted1, withBlock1, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button3);
                    if (ret == DialogResult.Cancel)
                    {
                        return;
                    }
                    else if (ret == DialogResult.No)
                    {
                        DialogResult = DialogResult.OK;
                    }
                    else
                    {
                        System.DateTime dt = StartupChecks.ActiveStore.ReadTimestamp();
                        // One new token is shared by every row written in this save. That shared
                        // token becomes the stamp the next check compares against.
                        stamp = Utilities.CreateToken();
                        int j = checked(exRateTable.Rows.Count - 1);
                        for (int i = 0, loopTo = j; i <= loopTo; i++)
                        {
                            // Rows with a blank currency, including the trailing blank row, are
                            // only flagged as deleted. They get no timestamp, user or stamp.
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
                            // The batch opened above is run before the early return, so it does
                            // not stay open.
                            StartupChecks.ActiveStore.RunBatch(StartupChecks.DataSource);
                            var changedTitle = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.SaveSectionKey(), StringTable.ErrorTitle(), AppConfig.LastFileName);
                            string changedMessage = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.SaveSectionKey(), StringTable.DataChangedMessage(), AppConfig.LastFileName);
                            MessageBox.Show(changedMessage, changedTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                            DialogResult = DialogResult.OK;
                            return;
                        }

                        // If SaveTable or RunBatch throws, the batch is cancelled and the
                        // exception is rethrown to the caller of the Click handler.
                        try
                        {
                            StartupChecks.ActiveStore.SaveTable(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.ExRateTableName(), exRateTable);
                            StartupChecks.ActiveStore.RunBatch(StartupChecks.DataSource);
                        }
                        catch
                        {
                            StartupChecks.ActiveStore.CancelBatch();
                            throw;
                        }
                        DialogResult = DialogResult.OK;
                    }
                }
            }
        }

        /// <summary>
        /// If the record dialog returns false, the form closes at once and the grid stays in its
        /// read-only state.
        /// </summary>
        private void ExchangeRateForm_Load(object sender, EventArgs e)
        {
            var node = new SchemaNode();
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
                // Rows come back ordered by currency, and that order fixes which row's stamp ends
                // up in lastUpdateStamp.
                node.Destination = StringTable.CurrencyOrder();
                exRateTable = StartupChecks.ActiveStore.QueryTable(node);
                // checked(Count - 1) is -1 for an empty result, so the loop body never runs.
                int j = checked(exRateTable.Rows.Count - 1);
                for (int i = 0, loopTo = j; i <= loopTo; i++)
                {
                    GetRateGrid().Rows.Add();
                    ((NumericTextCell)GetRateGrid().Rows[i].Cells[0]).Value = exRateTable.Rows[i][StringTable.CachedString369()].ToString();
                    ((StyledTextCell)GetRateGrid().Rows[i].Cells[1]).NumericValue = Conversions.ToDecimal(exRateTable.Rows[i][StringTable.RateField()]);
                    lastUpdateStamp = exRateTable.Rows[i][StringTable.UpdateStampField()].ToString();
                }

                // The blank row guarantees at least one grid row, so GetRateGrid()[0, 0] below is
                // always valid.
                AddBlankRow();
                GetRateGrid().SetStylingEnabled(true);
                GetRateGrid().ReadOnly = false;
                // Leaving FullRowSelect is what enables RateGrid_CellEndEdit and
                // RateGrid_CellValidating.
                GetRateGrid().SelectionMode = DataGridViewSelectionMode.CellSelect;
                GetRateGrid().CurrentCell = GetRateGrid()[0, 0];
                // Only the loaded rows are covered here, because AddBlankRow already applied
                // editability to the row it added.
                int j1 = checked(exRateTable.Rows.Count - 1);
                for (int i = 0, loopTo1 = j1; i <= loopTo1; i++)
                    ApplyRowEditability(i);
                GetRateGrid().Focus();
                GetRateGrid().Rows[0].Cells[0].Selected = true;
            }
        }

        /// <summary>
        /// The table row and the grid row are added together so their indexes stay aligned. The new
        /// DataRow gets each column's default value.
        /// </summary>
        private void AddBlankRow()
        {
            exRateTable.Rows.Add(new object[] {});
            GetRateGrid().Rows.Add();
            ApplyRowEditability(checked(GetRateGrid().RowCount - 1));
        }

        /// <summary>
        /// After an edit, the currency and rate cells are rewritten from exRateTable. A value that
        /// validation did not store is replaced by the stored one. Column 2 is not refreshed.
        /// </summary>
        private void RateGrid_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (GetRateGrid().SelectionMode == DataGridViewSelectionMode.FullRowSelect)
            {
            }
            else
            {
                switch (e.ColumnIndex)
                {
                    case 0:
                        {
                            {
                                var withBlock = GetRateGrid().Rows[e.RowIndex].Cells[0];
                                withBlock.Value = exRateTable.Rows[e.RowIndex][StringTable.CachedString369()];
                            }

                            break;
                        }

                    case 1:
                        {
                            {
                                var withBlock1 = (StyledTextCell)GetRateGrid().Rows[e.RowIndex].Cells[1];
                                withBlock1.NumericValue = Conversions.ToDecimal(exRateTable.Rows[e.RowIndex][StringTable.RateField()]);
                            }

                            break;
                        }
                }

                // Once the last row receives a non-blank currency, a new blank row is appended, so
                // there is always an empty row at the end for new entries.
                if (e.RowIndex == checked(GetRateGrid().Rows.Count - 1) && exRateTable.Rows[e.RowIndex][StringTable.CachedString369()].ToString().Trim().Length != 0)
                {
                    AddBlankRow();
                }
            }
        }

        /// <summary>
        /// A cell is editable, and also a stop for ExRateGrid navigation, only when its flag here
        /// is true. The currency cell always stays on.
        /// </summary>
        private void ApplyRowEditability(int rowIndex)
        {
            bool currencyEditable = true, rateEditable = true, removeEditable = true;
            // If the stored currency text equals StringTable.GetText4(), the rate and remove cells
            // of that row are turned off.
            if (Operators.CompareString(exRateTable.Rows[rowIndex][StringTable.CachedString369()].ToString(), StringTable.GetText4(), false) == 0)
            {
                rateEditable = false;
                removeEditable = false;
            }

            {
                var withBlock = GetRateGrid().Rows[rowIndex];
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

        /// <summary>
        /// Each column is validated by its own method, and each of them writes into exRateTable.
        /// </summary>
        private void RateGrid_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (GetRateGrid().SelectionMode == DataGridViewSelectionMode.FullRowSelect)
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
            // A null formatted value is treated as StringTable.GetText4() before comparing.
            if (e.FormattedValue == null)
            {
                v = StringTable.GetText4();
            }
            else
            {
                v = e.FormattedValue.ToString();
            }

            // Nothing happens when the value matches the stored one. This keeps the handler quiet
            // when focus leaves a cell that was not changed.
            if (Operators.CompareString(v, exRateTable.Rows[e.RowIndex][StringTable.CachedString369()].ToString(), false) != 0)
            {
                // A blank value in the trailing row is accepted without storing anything, so
                // leaving the empty row does not raise an error.
                if (e.RowIndex == checked(GetRateGrid().Rows.Count - 1) && v.Trim().Length == 0)
                {
                    return;
                }
                else if (v.Trim().Length == 0)
                {
                    {
                        var withBlock = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.CurrencySectionKey(), StringTable.ErrorTitle(), AppConfig.LastFileName);
                        string formatted = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.CurrencySectionKey(), StringTable.CurrencyRequiredMessage(), AppConfig.LastFileName);
                        MessageBox.Show(formatted, withBlock, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                        // The editor text is restored to the stored value, and e.Cancel keeps
                        // focus in the cell.
                        GetRateGrid().EditingTextBox().Text = exRateTable.Rows[e.RowIndex][StringTable.CachedString369()].ToString();
                        e.Cancel = true;
                    }
                }
                else if (Operators.CompareString(v, AppConfig.ReportFormat, false) == 0)
                {
                    {
                        var withBlock1 = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.CurrencySectionKey(), StringTable.ErrorTitle(), AppConfig.LastFileName);
                        string formatted1 = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.CurrencySectionKey(), StringTable.CurrencyNotAllowedMessage(), AppConfig.LastFileName);
                        MessageBox.Show(formatted1, withBlock1, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                        GetRateGrid().EditingTextBox().Text = exRateTable.Rows[e.RowIndex][StringTable.CachedString369()].ToString();
                        e.Cancel = true;
                    }
                }
                else
                {
                    // The accepted value is stored, and editability is recomputed because it
                    // depends on the currency text.
                    exRateTable.Rows[e.RowIndex][StringTable.CachedString369()] = v;
                    ApplyRowEditability(e.RowIndex);
                }
            }
        }

        private void ValidateRateCell(object sender, DataGridViewCellValidatingEventArgs e)
        {
            decimal rate;
            // A null value is stored as 0m. Other values go through Conversions.ToDecimal before
            // being written to the rate field.
            if (e.FormattedValue == null)
            {
                rate = 0m;
            }
            else
            {
                rate = Conversions.ToDecimal(e.FormattedValue);
            }

            exRateTable.Rows[e.RowIndex][StringTable.RateField()] = rate;
            ApplyRowEditability(e.RowIndex);
        }

        /// <summary>
        /// The checkbox value goes to the deleted field, with null treated as false. The save loop
        /// only ever sets this field to true, for rows with a blank currency; it leaves it
        /// unchanged otherwise.
        /// </summary>
        private void ValidateRemoveCell(object sender, DataGridViewCellValidatingEventArgs e)
        {
            bool remove;
            if (e.FormattedValue == null)
            {
                remove = false;
            }
            else
            {
                remove = Conversions.ToBoolean(e.FormattedValue);
            }

            exRateTable.Rows[e.RowIndex][StringTable.DeletedField()] = remove;
            ApplyRowEditability(e.RowIndex);
        }
    }
}
