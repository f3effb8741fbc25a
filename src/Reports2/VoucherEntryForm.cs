/*
 * A dialog that replaces a voucher's type and number. The constructor stores the original pair, an
 * action and a record token, and Load shows the pair for editing. On OK, the handler aborts if a
 * scalar query on the entered pair returns nonzero. It then reloads the header and linked tables
 * by the original pair and stops if the header row is missing or carries another token. Otherwise
 * it stamps every loaded row with the new pair, one timestamp, AppConfig.AuthToken and a fresh
 * token, and writes them in one batch. VoucherAction and StartupChecks.IsSessionValid choose the
 * linked tables.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;
using App;
using App.Controls;
using Branches;
using Localization;

namespace Reports2
{
    /// <summary>
    /// Controls live in private fields reached through Get/Set accessors, and InitializeComponent
    /// must run before any getter returns a control.
    /// </summary>
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public class VoucherEntryForm : ScaledForm
    {
        /// <summary>
        /// Released by Dispose when it is not null.
        /// </summary>
        private IContainer components;
        private ScaledLabel _labelDescription01;
        private ThemedPictureBox _pictureBoxHLine;
        private ScalingButton _buttonOk;
        private ScalingButton _buttonCancel;
        private ScaledLabel _labelVoucherNo;
        private ScaledLabel _labelVoucherType;
        private OverwriteTextBox _textBoxVoucherType;
        private OverwriteTextBox _textBoxVoucherNo;

        /// <summary>
        /// The container is disposed only on an explicit Dispose (disposing true). base.Dispose
        /// sits in finally, so the form's own cleanup still runs if disposing the container throws.
        /// </summary>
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

        /// <summary>
        /// Creates the eight controls through their setters, so SetButtonOk and SetButtonCancel
        /// attach the Click handlers here. It then lays them out on a 390 by 162 client area inside
        /// SuspendLayout/ResumeLayout, with the picture box between BeginInit and EndInit. The type
        /// box accepts at most 4 characters and the number box 12, both in upper case. ControlBox
        /// is off, so the title bar shows no close button and only the two buttons set
        /// DialogResult.
        /// </summary>
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            SetLabelDescription01(new ScaledLabel());
            SetPictureBoxHLine(new ThemedPictureBox());
            SetButtonOk(new ScalingButton());
            SetButtonCancel(new ScalingButton());
            SetLabelVoucherNo(new ScaledLabel());
            SetLabelVoucherType(new ScaledLabel());
            SetTextBoxVoucherType(new OverwriteTextBox());
            SetTextBoxVoucherNo(new OverwriteTextBox());
            ((ISupportInitialize)GetPictureBoxHLine()).BeginInit();
            SuspendLayout();

            GetLabelDescription01().SetAppendTitleSuffix(true);
            GetLabelDescription01().Font = new Font(StringTable.CachedString241(), 9.0f, FontStyle.Regular, GraphicsUnit.Point, 0);
            GetLabelDescription01().Location = new Point(11, 11);
            GetLabelDescription01().Margin = new Padding(2, 2, 2, 2);
            GetLabelDescription01().Name = StringTable.LabelDescription01Name();
            GetLabelDescription01().SetLeftOffset(0);
            GetLabelDescription01().SetWidthOffset(0);
            GetLabelDescription01().Size = new Size(368, 22);
            GetLabelDescription01().TabIndex = 0;
            GetLabelDescription01().Text = StringTable.LabelDescription01Text();
            GetLabelDescription01().SetHintText(StringTable.GetText4());

            GetPictureBoxHLine().BackColor = Color.DimGray;
            GetPictureBoxHLine().BackgroundImageLayout = ImageLayout.None;
            GetPictureBoxHLine().InitialImage = null;
            GetPictureBoxHLine().Location = new Point(11, 37);
            GetPictureBoxHLine().Margin = new Padding(2, 2, 2, 2);
            GetPictureBoxHLine().Name = StringTable.PictureBoxHLineName();
            GetPictureBoxHLine().WriteStoredMarginX(0);
            GetPictureBoxHLine().WriteStoredMarginY(0);
            GetPictureBoxHLine().Size = new Size(368, 2);
            GetPictureBoxHLine().TabIndex = 2;
            GetPictureBoxHLine().TabStop = false;

            GetButtonOk().Armed = true;
            GetButtonOk().ScalingEnabled = true;
            GetButtonOk().Font = new Font(StringTable.CachedString241(), 9.0f, FontStyle.Regular, GraphicsUnit.Point, 136);
            GetButtonOk().Location = new Point(183, 127);
            GetButtonOk().Margin = new Padding(2, 28, 2, 2);
            GetButtonOk().Name = StringTable.ButtonOkName();
            GetButtonOk().LeftOffset = 0;
            GetButtonOk().WidthOffset = 0;
            GetButtonOk().Size = new Size(96, 24);
            GetButtonOk().TabIndex = 6;
            GetButtonOk().Text = StringTable.ButtonOkText();
            GetButtonOk().ToolTipText = StringTable.GetText4();
            GetButtonOk().UseVisualStyleBackColor = true;

            GetButtonCancel().Armed = true;
            GetButtonCancel().ScalingEnabled = true;
            GetButtonCancel().Font = new Font(StringTable.CachedString241(), 9.0f, FontStyle.Regular, GraphicsUnit.Point, 136);
            GetButtonCancel().Location = new Point(283, 127);
            GetButtonCancel().Margin = new Padding(2, 28, 2, 2);
            GetButtonCancel().Name = StringTable.ButtonCancelName();
            GetButtonCancel().LeftOffset = 0;
            GetButtonCancel().WidthOffset = 0;
            GetButtonCancel().Size = new Size(96, 24);
            GetButtonCancel().TabIndex = 7;
            GetButtonCancel().Text = StringTable.ButtonCancelText();
            GetButtonCancel().ToolTipText = StringTable.GetText4();
            GetButtonCancel().UseVisualStyleBackColor = true;

            GetLabelVoucherNo().SetAppendTitleSuffix(true);
            GetLabelVoucherNo().Font = new Font(StringTable.CachedString241(), 9.0f, FontStyle.Regular, GraphicsUnit.Point, 0);
            GetLabelVoucherNo().Location = new Point(11, 78);
            GetLabelVoucherNo().Margin = new Padding(2, 2, 2, 2);
            GetLabelVoucherNo().Name = StringTable.LabelVoucherNoName();
            GetLabelVoucherNo().SetLeftOffset(0);
            GetLabelVoucherNo().SetWidthOffset(0);
            GetLabelVoucherNo().Size = new Size(136, 22);
            GetLabelVoucherNo().TabIndex = 29;
            GetLabelVoucherNo().Text = StringTable.LabelVoucherNoText();
            GetLabelVoucherNo().SetHintText(StringTable.GetText4());

            GetLabelVoucherType().SetAppendTitleSuffix(true);
            GetLabelVoucherType().Font = new Font(StringTable.CachedString241(), 9.0f, FontStyle.Regular, GraphicsUnit.Point, 0);
            GetLabelVoucherType().Location = new Point(11, 52);
            GetLabelVoucherType().Margin = new Padding(2, 2, 2, 2);
            GetLabelVoucherType().Name = StringTable.LabelVoucherTypeName();
            GetLabelVoucherType().SetLeftOffset(0);
            GetLabelVoucherType().SetWidthOffset(0);
            GetLabelVoucherType().Size = new Size(136, 22);
            GetLabelVoucherType().TabIndex = 42;
            GetLabelVoucherType().Text = StringTable.LabelVoucherTypeText();
            GetLabelVoucherType().SetHintText(StringTable.GetText4());

            GetTextBoxVoucherType().SetEditable(true);
            GetTextBoxVoucherType().BackColor = SystemColors.Window;
            GetTextBoxVoucherType().SetDefaultBackColor(SystemColors.Window);
            GetTextBoxVoucherType().SetReadOnlyBackColor(Color.FromArgb(255, 255, 208));
            GetTextBoxVoucherType().CharacterCasing = CharacterCasing.Upper;
            GetTextBoxVoucherType().Font = new Font(StringTable.CachedString241(), 9.0f, FontStyle.Regular, GraphicsUnit.Point, 0);
            GetTextBoxVoucherType().ForeColor = SystemColors.WindowText;
            GetTextBoxVoucherType().SetDefaultForeColor(SystemColors.WindowText);
            GetTextBoxVoucherType().SetReadOnlyForeColor(SystemColors.WindowText);
            GetTextBoxVoucherType().SetChangedSinceEnter(false);
            GetTextBoxVoucherType().Location = new Point(151, 49);
            GetTextBoxVoucherType().Margin = new Padding(2, 2, 2, 2);
            GetTextBoxVoucherType().MaxLength = 4;
            GetTextBoxVoucherType().Name = StringTable.TextBoxVoucherTypeName();
            GetTextBoxVoucherType().SetLastSelectionStart(0);
            GetTextBoxVoucherType().SetLastSelectionLength(0);
            GetTextBoxVoucherType().Size = new Size(60, 22);
            GetTextBoxVoucherType().TabIndex = 222;
            GetTextBoxVoucherType().SetStoredTag(StringTable.GetText4());
            GetTextBoxVoucherType().WordWrap = false;

            GetTextBoxVoucherNo().SetEditable(true);
            GetTextBoxVoucherNo().BackColor = SystemColors.Window;
            GetTextBoxVoucherNo().SetDefaultBackColor(SystemColors.Window);
            GetTextBoxVoucherNo().SetReadOnlyBackColor(Color.FromArgb(255, 255, 208));
            GetTextBoxVoucherNo().CharacterCasing = CharacterCasing.Upper;
            GetTextBoxVoucherNo().Font = new Font(StringTable.CachedString241(), 9.0f, FontStyle.Regular, GraphicsUnit.Point, 0);
            GetTextBoxVoucherNo().ForeColor = SystemColors.WindowText;
            GetTextBoxVoucherNo().SetDefaultForeColor(SystemColors.WindowText);
            GetTextBoxVoucherNo().SetReadOnlyForeColor(SystemColors.WindowText);
            GetTextBoxVoucherNo().SetChangedSinceEnter(false);
            GetTextBoxVoucherNo().Location = new Point(151, 75);
            GetTextBoxVoucherNo().Margin = new Padding(2, 2, 2, 2);
            GetTextBoxVoucherNo().MaxLength = 12;
            GetTextBoxVoucherNo().Name = StringTable.TextBoxVoucherNoName();
            GetTextBoxVoucherNo().SetLastSelectionStart(0);
            GetTextBoxVoucherNo().SetLastSelectionLength(0);
            GetTextBoxVoucherNo().Size = new Size(136, 22);
            GetTextBoxVoucherNo().TabIndex = 223;
            GetTextBoxVoucherNo().SetStoredTag(StringTable.GetText4());
            GetTextBoxVoucherNo().WordWrap = false;

            AutoScaleMode = AutoScaleMode.None;
            ClientSize = new Size(390, 162);
            SetClientHeight(162);
            SetClientWidth(390);
            ControlBox = false;
            Controls.Add(GetTextBoxVoucherNo());
            Controls.Add(GetTextBoxVoucherType());
            Controls.Add(GetLabelVoucherType());
            Controls.Add(GetLabelVoucherNo());
            Controls.Add(GetButtonCancel());
            Controls.Add(GetButtonOk());
            Controls.Add(GetPictureBoxHLine());
            Controls.Add(GetLabelDescription01());
            Name = StringTable.VoucherEntryFormName();
            StartPosition = FormStartPosition.CenterScreen;
            Text = StringTable.VoucherEntryFormTitle();
            ((ISupportInitialize)GetPictureBoxHLine()).EndInit();
            ResumeLayout(false);
        }

        /// <summary>
        /// Getters read the backing field directly, without the lock the setters take.
        /// </summary>
        internal virtual ScaledLabel GetLabelDescription01()
        {
            ScaledLabel result = _labelDescription01;
            return result;
        }

        /// <summary>
        /// MethodImplOptions.Synchronized on an instance method locks on the form itself, so setter
        /// calls on one form run one at a time.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        internal virtual void SetLabelDescription01(ScaledLabel value)
        {
            _labelDescription01 = value;
        }

        internal virtual ThemedPictureBox GetPictureBoxHLine()
        {
            ThemedPictureBox result = _pictureBoxHLine;
            return result;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        internal virtual void SetPictureBoxHLine(ThemedPictureBox value)
        {
            _pictureBoxHLine = value;
        }

        internal virtual ScalingButton GetButtonOk()
        {
            ScalingButton result = _buttonOk;
            return result;
        }

        /// <summary>
        /// Moves the Click handler from the old button to the new one. A fresh delegate is built on
        /// each call, but delegates compare equal by target and method, so the -= on the old button
        /// still removes the handler added earlier. Passing null only detaches.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        internal virtual void SetButtonOk(ScalingButton value)
        {
            EventHandler eventHandler = new EventHandler(ButtonOk_Click);
            ScalingButton button = _buttonOk;
            if ((button != null))
            {
                button.Click -= eventHandler;
            }
            _buttonOk = value;
            button = _buttonOk;
            if ((button != null))
            {
                button.Click += eventHandler;
            }
        }

        internal virtual ScalingButton GetButtonCancel()
        {
            ScalingButton result = _buttonCancel;
            return result;
        }

        /// <summary>
        /// Same rewiring as SetButtonOk, for ButtonCancel_Click.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        internal virtual void SetButtonCancel(ScalingButton value)
        {
            EventHandler eventHandler = new EventHandler(ButtonCancel_Click);
            ScalingButton button = _buttonCancel;
            if ((button != null))
            {
                button.Click -= eventHandler;
            }
            _buttonCancel = value;
            button = _buttonCancel;
            if ((button != null))
            {
                button.Click += eventHandler;
            }
        }

        internal virtual ScaledLabel GetLabelVoucherNo()
        {
            ScaledLabel result = _labelVoucherNo;
            return result;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        internal virtual void SetLabelVoucherNo(ScaledLabel value)
        {
            _labelVoucherNo = value;
        }

        internal virtual ScaledLabel GetLabelVoucherType()
        {
            ScaledLabel result = _labelVoucherType;
            return result;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        internal virtual void SetLabelVoucherType(ScaledLabel value)
        {
            _labelVoucherType = value;
        }

        internal virtual OverwriteTextBox GetTextBoxVoucherType()
        {
            OverwriteTextBox result = _textBoxVoucherType;
            return result;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        internal virtual void SetTextBoxVoucherType(OverwriteTextBox value)
        {
            _textBoxVoucherType = value;
        }

        internal virtual OverwriteTextBox GetTextBoxVoucherNo()
        {
            OverwriteTextBox result = _textBoxVoucherNo;
            return result;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        internal virtual void SetTextBoxVoucherNo(OverwriteTextBox value)
        {
            _textBoxVoucherNo = value;
        }

        /// <summary>
        /// _action holds the VoucherAction as an int and is compared against
        /// (int)VoucherAction.Modify. The original type and number are the key for every reload
        /// query and the baseline for HasChanges. They are assigned only in the constructor, so
        /// they keep their values even after a save.
        /// </summary>
        private int _action;
        private string _originalVoucherType;
        private string _originalVoucherNo;
        /// <summary>
        /// The token the header row must still carry for OK to proceed; after a batch is written it
        /// is replaced by the new token.
        /// </summary>
        private string _recordToken;

        /// <summary>
        /// Load is hooked before InitializeComponent. The stored values are read only later, in
        /// Load and the button handlers, so construction does not touch the data store.
        /// </summary>
        public VoucherEntryForm(VoucherAction action, string voucherType, string voucherNo, string recordToken)
        {
            Load += new EventHandler(VoucherEntryForm_Load);

            InitializeComponent();
            _action = (int)action;
            _originalVoucherType = voucherType;
            _originalVoucherNo = voucherNo;
            _recordToken = recordToken;
            return;
        }

        /// <summary>
        /// Fills both boxes from the original pair, so HasChanges returns false until the user
        /// edits one, and gives the type box focus.
        /// </summary>
        private void VoucherEntryForm_Load(object sender, EventArgs e)
        {
            GetTextBoxVoucherType().Text = _originalVoucherType;
            GetTextBoxVoucherNo().Text = _originalVoucherNo;
            GetTextBoxVoucherType().Focus();
            return;
        }

        /// <summary>
        /// Every early exit shows a translated error and returns without setting DialogResult.
        /// Order matters here. The nonzero check uses headerQuery before it is reset for loading.
        /// The table slots follow the query slots. All rows are stamped before the batch starts.
        /// </summary>
        private void ButtonOk_Click(object sender, EventArgs e)
        {
            SchemaNode headerQuery = new SchemaNode();
            SchemaNode detailQuery = new SchemaNode();
            SchemaNode lineQuery = new SchemaNode();
            SchemaNode extraQuery = new SchemaNode();
            SchemaNode entryQuery = new SchemaNode();
            DataTable headerTable = null;
            DataTable detailTable = null;
            DataTable lineTable = null;
            DataTable extraTable = null;
            DataTable entryTable = null;
            DataTable auxTable = null;
            SchemaNode[] queries = new SchemaNode[5];
            string criteria;
            string caption;
            string message;

            // The first query filters the header table on the text-box values, not the originals.
            // Its Name selects only CachedString848, the column later given the number text.
            headerQuery.Reset();
            headerQuery.Title = StartupChecks.DataSource;
            headerQuery.Description = StartupChecks.SessionToken;
            headerQuery.Note = StringTable.HeaderTableName();
            headerQuery.Name = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.HeaderTableName(), StringTable.CachedString848());
            // The criteria are built from type, the current period and number, each value passed
            // through EscapeValue before it is placed inside the quoted literal.
            criteria = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.HeaderTableName(), StringTable.CachedString847()) + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(GetTextBoxVoucherType().Text) + StringTable.CachedString216();
            criteria += StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
            criteria += StringTable.CachedString217() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.HeaderTableName(), StringTable.CachedString848()) + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(GetTextBoxVoucherNo().Text) + StringTable.CachedString216();
            headerQuery.Alias = criteria;
            headerQuery.Destination = StringTable.CachedString870();

            // A nonzero scalar aborts before anything is loaded or written. Because this filter
            // reads the text boxes, pressing OK with both values left as loaded filters on the
            // original voucher itself.
            if (StartupChecks.ActiveStore.ScalarInteger(headerQuery) != 0)
            {
                caption = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.FormMessageSuffix(), StringTable.ErrorCaptionKey(), AppConfig.LastFileName);
                message = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.FormMessageSuffix(), StringTable.VoucherExistsMessageKey(), AppConfig.LastFileName);
                MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                return;
            }

            // headerQuery is reset and reused for the same header table, now selecting all columns
            // and filtered on the original pair to fetch the row to rewrite.
            headerQuery.Reset();
            headerQuery.Title = StartupChecks.DataSource;
            headerQuery.Description = StartupChecks.SessionToken;
            headerQuery.Note = StringTable.HeaderTableName();
            headerQuery.Name = StartupChecks.ActiveStore.AllColumns();
            criteria = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.HeaderTableName(), StringTable.CachedString847()) + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(_originalVoucherType) + StringTable.CachedString216();
            criteria += StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
            criteria += StringTable.CachedString217() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.HeaderTableName(), StringTable.CachedString848()) + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(_originalVoucherNo) + StringTable.CachedString216();
            headerQuery.Alias = criteria;
            headerQuery.Destination = StringTable.CachedString870();

            // The detail and line queries use the same original-pair filter on their own tables,
            // each with its own sort order in Destination.
            detailQuery.Reset();
            detailQuery.Title = StartupChecks.DataSource;
            detailQuery.Description = StartupChecks.SessionToken;
            detailQuery.Note = StringTable.DetailTableName();
            detailQuery.Name = StartupChecks.ActiveStore.AllColumns();
            criteria = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.DetailTableName(), StringTable.CachedString847()) + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(_originalVoucherType) + StringTable.CachedString216();
            criteria += StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
            criteria += StringTable.CachedString217() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.DetailTableName(), StringTable.CachedString848()) + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(_originalVoucherNo) + StringTable.CachedString216();
            detailQuery.Alias = criteria;
            detailQuery.Destination = StringTable.DetailSortOrder();

            lineQuery.Reset();
            lineQuery.Title = StartupChecks.DataSource;
            lineQuery.Description = StartupChecks.SessionToken;
            lineQuery.Note = StringTable.LineTableName();
            lineQuery.Name = StartupChecks.ActiveStore.AllColumns();
            criteria = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.LineTableName(), StringTable.CachedString847()) + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(_originalVoucherType) + StringTable.CachedString216();
            criteria += StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
            criteria += StringTable.CachedString217() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.LineTableName(), StringTable.CachedString848()) + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(_originalVoucherNo) + StringTable.CachedString216();
            lineQuery.Alias = criteria;
            lineQuery.Destination = StringTable.LineSortOrder();

            // Modify also loads the extra and entry tables. Otherwise, only when
            // StartupChecks.IsSessionValid, extraQuery is reused to load the aux table instead.
            // With neither, only three queries are built.
            if (_action == (int)VoucherAction.Modify)
            {
                extraQuery.Reset();
                extraQuery.Title = StartupChecks.DataSource;
                extraQuery.Description = StartupChecks.SessionToken;
                extraQuery.Note = StringTable.ExtraTableName();
                extraQuery.Name = StartupChecks.ActiveStore.AllColumns();
                criteria = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.ExtraTableName(), StringTable.CachedString847()) + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(_originalVoucherType) + StringTable.CachedString216();
                criteria += StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
                criteria += StringTable.CachedString217() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.ExtraTableName(), StringTable.CachedString848()) + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(_originalVoucherNo) + StringTable.CachedString216();
                extraQuery.Alias = criteria;
                extraQuery.Destination = StringTable.ExtraSortOrder();

                entryQuery.Reset();
                entryQuery.Title = StartupChecks.DataSource;
                entryQuery.Description = StartupChecks.SessionToken;
                entryQuery.Note = StringTable.EntryTableName();
                entryQuery.Name = StartupChecks.ActiveStore.AllColumns();
                criteria = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.EntryTableName(), StringTable.CachedString847()) + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(_originalVoucherType) + StringTable.CachedString216();
                criteria += StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
                criteria += StringTable.CachedString217() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.EntryTableName(), StringTable.CachedString848()) + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(_originalVoucherNo) + StringTable.CachedString216();
                entryQuery.Alias = criteria;
                entryQuery.Destination = StringTable.EntrySortOrder();
            }
            else if (StartupChecks.IsSessionValid)
            {
                extraQuery.Reset();
                extraQuery.Title = StartupChecks.DataSource;
                extraQuery.Description = StartupChecks.SessionToken;
                extraQuery.Note = StringTable.AuxTableName();
                extraQuery.Name = StartupChecks.ActiveStore.AllColumns();
                criteria = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.AuxTableName(), StringTable.CachedString847()) + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(_originalVoucherType) + StringTable.CachedString216();
                criteria += StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
                criteria += StringTable.CachedString217() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.AuxTableName(), StringTable.CachedString848()) + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(_originalVoucherNo) + StringTable.CachedString216();
                extraQuery.Alias = criteria;
                extraQuery.Destination = StringTable.AuxSortOrder();
            }

            // Slots 3 and 4 are filled under the same conditions as the queries above. Any slot
            // not filled stays null, for example slot 4 whenever the action is not Modify.
            queries[0] = headerQuery;
            queries[1] = detailQuery;
            queries[2] = lineQuery;
            if (_action == (int)VoucherAction.Modify)
            {
                queries[3] = extraQuery;
                queries[4] = entryQuery;
            }
            else if (StartupChecks.IsSessionValid)
            {
                queries[3] = extraQuery;
            }

            // Results are read back by position, so tables[i] corresponds to queries[i]. In the
            // session branch, slot 3 goes to auxTable, not extraTable.
            DataTable[] tables = StartupChecks.ActiveStore.QueryTables(StartupChecks.DataSource, queries);
            headerTable = tables[0];
            detailTable = tables[1];
            lineTable = tables[2];
            if (_action == (int)VoucherAction.Modify)
            {
                extraTable = tables[3];
                entryTable = tables[4];
            }
            else if (StartupChecks.IsSessionValid)
            {
                auxTable = tables[3];
            }

            // If the original pair has no header row, the handler aborts with the not-found
            // message before any row is changed.
            if (headerTable.Rows.Count == 0)
            {
                caption = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.FormMessageSuffix(), StringTable.ErrorCaptionKey(), AppConfig.LastFileName);
                message = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.FormMessageSuffix(), StringTable.VoucherNotFoundMessageKey(), AppConfig.LastFileName);
                MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                return;
            }

            // Compares the stored token with the one given at construction, as binary,
            // case-sensitive strings. Each save here writes a new token, so a mismatch means the
            // header was saved after this form's token was taken. The user then gets the
            // changed-record message instead of an overwrite.
            if (Operators.CompareString(headerTable.Rows[0][StringTable.RecordTokenColumn()].ToString(), _recordToken, false) != 0)
            {
                caption = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.FormMessageSuffix(), StringTable.ErrorCaptionKey(), AppConfig.LastFileName);
                message = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.FormMessageSuffix(), StringTable.VoucherChangedMessageKey(), AppConfig.LastFileName);
                MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                return;
            }

            // One timestamp read from the store and one new token are shared by every row written,
            // so the header and linked rows end with identical stamps.
            DateTime modifiedOn = StartupChecks.ActiveStore.ReadTimestamp();
            string newToken = Utilities.CreateToken();
            headerTable.Rows[0][StringTable.CachedString847()] = GetTextBoxVoucherType().Text;
            headerTable.Rows[0][StringTable.CachedString848()] = GetTextBoxVoucherNo().Text;
            headerTable.Rows[0][StringTable.ModifiedOnColumn()] = modifiedOn;
            headerTable.Rows[0][StringTable.ModifiedByColumn()] = AppConfig.AuthToken;
            headerTable.Rows[0][StringTable.RecordTokenColumn()] = newToken;

            // For an empty table Count - 1 is -1, so the loop body never runs; with 3 rows it
            // visits 0, 1 and 2. The same pattern repeats for each linked table.
            int lastRow = checked(detailTable.Rows.Count - 1);
            for (int row = 0; row <= lastRow; row = checked(row + 1))
            {
                detailTable.Rows[row][StringTable.CachedString847()] = GetTextBoxVoucherType().Text;
                detailTable.Rows[row][StringTable.CachedString848()] = GetTextBoxVoucherNo().Text;
                detailTable.Rows[row][StringTable.ModifiedOnColumn()] = modifiedOn;
                detailTable.Rows[row][StringTable.ModifiedByColumn()] = AppConfig.AuthToken;
                detailTable.Rows[row][StringTable.RecordTokenColumn()] = newToken;
            }

            lastRow = checked(lineTable.Rows.Count - 1);
            for (int row = 0; row <= lastRow; row = checked(row + 1))
            {
                lineTable.Rows[row][StringTable.CachedString847()] = GetTextBoxVoucherType().Text;
                lineTable.Rows[row][StringTable.CachedString848()] = GetTextBoxVoucherNo().Text;
                lineTable.Rows[row][StringTable.ModifiedOnColumn()] = modifiedOn;
                lineTable.Rows[row][StringTable.ModifiedByColumn()] = AppConfig.AuthToken;
                lineTable.Rows[row][StringTable.RecordTokenColumn()] = newToken;
            }

            // The stamping branches mirror the load branches. extraTable and entryTable are set
            // only under Modify, and auxTable only in the session branch.
            if (_action == (int)VoucherAction.Modify)
            {
                lastRow = checked(extraTable.Rows.Count - 1);
                for (int row = 0; row <= lastRow; row = checked(row + 1))
                {
                    extraTable.Rows[row][StringTable.CachedString847()] = GetTextBoxVoucherType().Text;
                    extraTable.Rows[row][StringTable.CachedString848()] = GetTextBoxVoucherNo().Text;
                    extraTable.Rows[row][StringTable.ModifiedOnColumn()] = modifiedOn;
                    extraTable.Rows[row][StringTable.ModifiedByColumn()] = AppConfig.AuthToken;
                    extraTable.Rows[row][StringTable.RecordTokenColumn()] = newToken;
                }

                lastRow = checked(entryTable.Rows.Count - 1);
                for (int row = 0; row <= lastRow; row = checked(row + 1))
                {
                    entryTable.Rows[row][StringTable.CachedString847()] = GetTextBoxVoucherType().Text;
                    entryTable.Rows[row][StringTable.CachedString848()] = GetTextBoxVoucherNo().Text;
                    entryTable.Rows[row][StringTable.ModifiedOnColumn()] = modifiedOn;
                    entryTable.Rows[row][StringTable.ModifiedByColumn()] = AppConfig.AuthToken;
                    entryTable.Rows[row][StringTable.RecordTokenColumn()] = newToken;
                }
            }
            else if (StartupChecks.IsSessionValid)
            {
                lastRow = checked(auxTable.Rows.Count - 1);
                for (int row = 0; row <= lastRow; row = checked(row + 1))
                {
                    auxTable.Rows[row][StringTable.CachedString847()] = GetTextBoxVoucherType().Text;
                    auxTable.Rows[row][StringTable.CachedString848()] = GetTextBoxVoucherNo().Text;
                    auxTable.Rows[row][StringTable.ModifiedOnColumn()] = modifiedOn;
                    auxTable.Rows[row][StringTable.ModifiedByColumn()] = AppConfig.AuthToken;
                    auxTable.Rows[row][StringTable.RecordTokenColumn()] = newToken;
                }
            }

            // Writes go through BeginBatch and finish with RunBatch; the header
            // is written first, then the linked tables in load order.
            StartupChecks.ActiveStore.BeginBatch();
            StartupChecks.ActiveStore.UpdateRows(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.HeaderTableName(), headerTable);
            // Detail, line and aux rows are saved under separate *SaveTableName names rather than
            // the names used to load them. The Modify tables reuse their load names.
            StartupChecks.ActiveStore.UpdateRows(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.DetailSaveTableName(), detailTable);
            StartupChecks.ActiveStore.UpdateRows(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.LineSaveTableName(), lineTable);
            if (_action == (int)VoucherAction.Modify)
            {
                StartupChecks.ActiveStore.UpdateRows(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.ExtraTableName(), extraTable);
                StartupChecks.ActiveStore.UpdateRows(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.EntryTableName(), entryTable);
            }
            else if (StartupChecks.IsSessionValid)
            {
                StartupChecks.ActiveStore.UpdateRows(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.AuxSaveTableName(), auxTable);
            }
            StartupChecks.ActiveStore.RunBatch(StartupChecks.DataSource);
            // Once RunBatch returns, the stored token becomes the one just written, so a further
            // OK on this form expects it. DialogResult OK then closes a form shown with
            // ShowDialog.
            _recordToken = newToken;
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Sets DialogResult to Cancel without touching the store; the boxes keep whatever was
        /// typed.
        /// </summary>
        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            return;
        }

        /// <summary>
        /// Returns the box text as it is now, which after Cancel can be a value that was never
        /// saved.
        /// </summary>
        public string GetVoucherNo()
        {
            string result = GetTextBoxVoucherNo().Text;
            return result;
        }

        /// <summary>
        /// True when either box differs from its original value, compared as binary strings.
        /// Example: original AB/001 and boxes AB/002. The types match, so the result comes from the
        /// number test, and 001 against 002 gives true.
        /// </summary>
        public bool HasChanges()
        {
            bool flag;
            bool flag2;
            if (Operators.CompareString(GetTextBoxVoucherType().Text, _originalVoucherType, false) == 0)
            {
                flag = (Operators.CompareString(GetTextBoxVoucherNo().Text, _originalVoucherNo, false) != 0);
                flag2 = flag;
            }
            else
            {
                flag2 = true;
            }
            bool result = false;
            if (flag2)
            {
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Same as GetVoucherNo, for the type box.
        /// </summary>
        public string GetVoucherType()
        {
            string result;
            result = GetTextBoxVoucherType().Text;
            return result;
        }

        /// <summary>
        /// Only Modify is tested, so every other action, Create included, takes the
        /// session-dependent aux branch.
        /// </summary>
        public enum VoucherAction
        {
            Create = 0,
            Modify = 1
        }
    }
}
