/*
 * Runs the command side of a branch maintenance form. It has setters that move event handlers when
 * a control is swapped, a constructor that builds the form's data tables and adjusts the layout,
 * and click handlers that look up, delete and switch the form between browse and edit modes. Each
 * query and delete here starts from the first and second text boxes and builds filter text through
 * StartupChecks.DataAccess. That filter text is then counted, read as one value or used to delete
 * rows. The fields isAdding, isEditing, currentKey and pendingText carry state between handlers:
 * OnEditClick sets isAdding, OnAddClick sets isEditing and currentKey, and OnModeChanged reads
 * isAdding and clears both flags once a save returns an accepted slot.
 */
using App;
using App.Controls;
using Branches;
using Localization;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace Reports2
{
    public partial class BranchMaintenanceForm : FileDropControl
    {
        // Methods
        [MethodImpl(MethodImplOptions.Synchronized)]
        internal virtual void SetSearchButton(ScalingButton button)
        {
            // Moves the CloseForm click handler from the old button to the new one. Removing a
            // newly created delegate still works because delegates compare equal by target and
            // method. A null argument only detaches. The Synchronized attribute makes the setter
            // lock on the form instance, so two swaps cannot interleave.
            EventHandler clickHandler = new EventHandler(this.CloseForm);
            ScalingButton current = this.SearchButton;
            if (current != null)
            {
                current.Click -= clickHandler;
            }
            this.SearchButton = button;
            current = this.SearchButton;
            if (current != null)
            {
                current.Click += clickHandler;
            }
        }

        /// <summary>
        /// Getters are plain reads without the instance lock; only the setters are synchronized.
        /// </summary>
        internal virtual OverwriteTextBox GetBranchNameBox()
        {
            OverwriteTextBox box = this.BranchNameBox;
            return box;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        internal virtual void SetBranchNameBox(OverwriteTextBox box)
        {
            // Plain assignment: this control carries no handlers, unlike the search button and the
            // branch code box.
            this.BranchNameBox = box;
        }

        internal virtual ScaledLabel GetBranchNameLabel()
        {
            ScaledLabel label = this.BranchNameLabel;
            return label;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        internal virtual void SetBranchNameLabel(ScaledLabel label)
        {
            this.BranchNameLabel = label;
        }

        internal virtual OverwriteTextBox GetBranchCodeBox()
        {
            OverwriteTextBox box = this.BranchCodeBox;
            return box;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        internal virtual void SetBranchCodeBox(OverwriteTextBox box)
        {
            // Two handlers travel with the branch code box: HandleEscapeKey on KeyPress and
            // ValidateAccountCode on Validating. Both are detached from the outgoing box before
            // the field changes, so a replaced box no longer calls into this form.
            KeyPressEventHandler keyPressHandler = new KeyPressEventHandler(this.HandleEscapeKey);
            CancelEventHandler validatingHandler = new CancelEventHandler(this.ValidateAccountCode);
            OverwriteTextBox current = this.BranchCodeBox;
            if (current != null)
            {
                current.KeyPress -= keyPressHandler;
                current.Validating -= validatingHandler;
            }
            this.BranchCodeBox = box;
            current = this.BranchCodeBox;
            if (current != null)
            {
                current.KeyPress += keyPressHandler;
                current.Validating += validatingHandler;
            }
        }

        internal virtual ScaledLabel GetBranchCodeLabel()
        {
            ScaledLabel label = this.BranchCodeLabel;
            return label;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        internal virtual void SetBranchCodeLabel(ScaledLabel label)
        {
            this.BranchCodeLabel = label;
        }

        internal virtual OverwriteTextBox GetCreateAtBox()
        {
            OverwriteTextBox box = this.CreateAtBox;
            return box;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        internal virtual void SetCreateAtBox(OverwriteTextBox box)
        {
            this.CreateAtBox = box;
        }

        internal virtual ScaledLabel GetCreateAtLabel()
        {
            ScaledLabel label = this.CreateAtLabel;
            return label;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        internal virtual void SetCreateAtLabel(ScaledLabel label)
        {
            this.CreateAtLabel = label;
        }

        internal virtual OverwriteTextBox GetCreateByBox()
        {
            OverwriteTextBox box = this.CreateByBox;
            return box;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        internal virtual void SetCreateByBox(OverwriteTextBox box)
        {
            this.CreateByBox = box;
        }

        internal virtual ScaledLabel GetCreateByLabel()
        {
            ScaledLabel label = this.CreateByLabel;
            return label;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        internal virtual void SetCreateByLabel(ScaledLabel label)
        {
            this.CreateByLabel = label;
        }

        public BranchMaintenanceForm(CustomTabPage tabPage)
        {
            // The Load event runs OnEditClicked, so that work happens when the form first loads,
            // not during construction.
            this.Load += new EventHandler(this.OnEditClicked);
            // Header, detail and summary tables get their columns from schemas named by
            // StringTable. The history table and the views come from this form's own factory
            // methods, all called before InitializeComponent.
            this.HeaderTable = StartupChecks.DataAccess.BuildSchemaTable(DataTableLoader.BuildSchema(StringTable.HeaderTableName()));
            this.DetailTable = StartupChecks.DataAccess.BuildSchemaTable(DataTableLoader.BuildSchema(StringTable.DetailTableName()));
            this.BranchHistoryTable = this.CreateDataTable();
            this.SummaryTable = StartupChecks.DataAccess.BuildSchemaTable(DataTableLoader.BuildSchema(StringTable.SummaryTableName()));
            this.BranchView = this.CreateSummaryView();
            this.BranchDetailTable = this.CreateTableSchema();
            this.BranchDetailView = this.CreateCatalogListView();
            this.BranchHistoryView = this.CreateCatalogView();
            this.originalValue = StringTable.GetText4();
            // Both mode flags start false. In this code only OnEditClick, OnAddClick and
            // OnModeChanged change them later.
            this.isAdding = false;
            this.isEditing = false;
            // accessGuard is nulled before InitializeComponent and assigned only afterwards. Code
            // that InitializeComponent triggers therefore sees no tab page. The tab page then
            // receives this form as its Session, which links the two both ways.
            this.accessGuard = null;
            this.InitializeComponent();
            this.accessGuard = tabPage;
            this.accessGuard.Session = this;
            // When not verbose, the code and name search controls are hidden. The grid moves up by
            // 0x1a (26) pixels and grows by the same amount, so its bottom edge stays put: Top 60
            // and Height 300 become Top 34 and Height 326, and the bottom is still 360.
            if (!AppConfig.IsVerbose)
            {
                this.GetBranchCodeLabel().Visible = false;
                this.GetBranchCodeBox().Visible = false;
                this.GetEleventhButton().Visible = false;
                this.GetBranchNameLabel().Visible = false;
                this.GetBranchNameBox().Visible = false;
                this.GetMainGrid().Top -= 0x1a;
                this.GetMainGrid().Height += 0x1a;
            }
            // RefreshSummary runs after the layout change. Dropping onto the grid is enabled only
            // when IsFirstRun is set.
            this.RefreshSummary();
            if (AppConfig.IsFirstRun)
            {
                this.GetMainGrid().AllowDrop = true;
            }
        }

        public override bool CanAcceptDrop()
        {
            // The first button gets a chance to act before any drop. If it is still Armed after
            // TryClick, the drop is refused and the base check never runs; otherwise the base
            // class decides.
            this.GetFirstButton().TryClick();
            if (this.GetFirstButton().Armed)
            {
                return false;
            }
            return base.CanAcceptDrop();
        }

        private void OnSaveClick(object sender, EventArgs e)
        {
            // Deletes the keyed record after four gates: a permission check, a period check, an
            // existence check and a Yes/No confirmation. It then removes matching rows from the
            // header, detail and summary tables, plus the archive table when the session is valid.
            SchemaNode node = new SchemaNode();
            string headerSql = null;
            string detailSql = null;
            string summarySql = null;
            string archiveSql = null;
            string title;
            string message;

            // The permission action depends on the tenth text box. Empty or whitespace-only text
            // uses SaveActionKey, and anything else uses SaveAgainActionKey. A refused dialog ends
            // the handler with nothing changed.
            if (this.GetTenthTextBox().Text.Trim().Length == 0)
            {
                if (!AppHelpers.SaveRecordWithDialog(AppConfig.AuthToken, StartupChecks.SessionToken, StringTable.FormKey(), StringTable.SaveActionKey(), this.accessGuard.Title, true, true))
                {
                    return;
                }
            }
            else if (!AppHelpers.SaveRecordWithDialog(AppConfig.AuthToken, StartupChecks.SessionToken, StringTable.FormKey(), StringTable.SaveAgainActionKey(), this.accessGuard.Title, true, true))
            {
                return;
            }
            // IsoDate is compared as a binary string against AppConfig.DefaultFont as the lower
            // bound and AppConfig.DefaultFolder as the upper bound. A value equal to either bound
            // passes, since only results below or above zero reject it.
            if ((Operators.CompareString(this.GetNameValidator().IsoDate, AppConfig.DefaultFont, false) < 0) || (Operators.CompareString(this.GetNameValidator().IsoDate, AppConfig.DefaultFolder, false) > 0))
            {
                // Title and message come from Translator under this form's object path plus
                // SaveSection, with AppConfig.LastFileName as the third argument. Rejection stops
                // the handler before any query runs.
                title = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.SaveSection(), StringTable.WarningTitle(), AppConfig.LastFileName);
                message = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.SaveSection(), StringTable.OutOfPeriodMessage(), AppConfig.LastFileName);
                MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                return;
            }

            // The node sets up a scalar integer query. Title, Description and Note select the
            // source, the session and the header table, and Name selects the CachedString847
            // column. Alias holds the filter built below.
            node.Reset();
            node.Title = StartupChecks.DataSource;
            node.Description = StartupChecks.SessionToken;
            node.Note = StringTable.HeaderTableName();
            node.Name = StartupChecks.DataAccess.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.HeaderTableName(), StringTable.CachedString847());
            // The filter requires three things: the CachedString847 column matches the first box,
            // the CachedString848 column matches the second box, and the CachedString214 column
            // meets ActiveRowsFilter. User text goes through EscapeValue before being placed
            // between the CachedString215 and CachedString216 fragments, and CachedString217
            // surrounds each AndKeyword.
            string condition = StartupChecks.DataAccess.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.HeaderTableName(), StringTable.CachedString847()) + StringTable.CachedString215() + StartupChecks.DataAccess.EscapeValue(this.GetFirstTextBox().Text) + StringTable.CachedString216();
            condition = condition + StringTable.CachedString217() + StartupChecks.DataAccess.AndKeyword();
            condition = condition + StringTable.CachedString217() + StartupChecks.DataAccess.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.HeaderTableName(), StringTable.CachedString848()) + StringTable.CachedString215() + StartupChecks.DataAccess.EscapeValue(this.GetSecondTextBox().Text) + StringTable.CachedString216();
            condition = condition + StringTable.CachedString217() + StartupChecks.DataAccess.AndKeyword();
            condition = condition + StringTable.CachedString217() + StartupChecks.DataAccess.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.HeaderTableName(), StringTable.CachedString214()) + StringTable.ActiveRowsFilter();
            node.Alias = condition;

            // A zero result means no active header row exists for this key pair. The form is
            // reset, the first box is set to GetText4 and focused, so the user starts again from
            // the first key.
            if (StartupChecks.DataAccess.ScalarInteger(node) == 0)
            {
                title = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.SaveSection(), StringTable.WarningTitle(), AppConfig.LastFileName);
                message = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.SaveSection(), StringTable.RecordNotFoundMessage(), AppConfig.LastFileName);
                MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                this.ResetForm(StringTable.GetText4());
                this.GetFirstTextBox().Text = StringTable.GetText4();
                this.GetFirstTextBox().Focus();
                return;
            }

            // The confirmation defaults to No (Button2), so pressing Enter cancels. On No, focus
            // returns to the second box and nothing is deleted.
            title = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.SaveSection(), StringTable.SaveActionKey(), AppConfig.LastFileName);
            message = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.SaveSection(), StringTable.ConfirmSaveMessage(), AppConfig.LastFileName);
            if (MessageBox.Show(message, title, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
            {
                this.GetSecondTextBox().Focus();
                return;
            }

            // Delete filters differ from the existence filter. Each value ends with LoadString430
            // instead of CachedString216, and there is no CachedString217 padding. Only the header
            // filter has a third clause on CachedString214, and it uses SaveRowsFilter rather than
            // ActiveRowsFilter. Detail and summary rows are matched on the two key columns alone.
            headerSql = StartupChecks.DataAccess.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.HeaderTableName(), StringTable.CachedString847()) + StringTable.CachedString215() + StartupChecks.DataAccess.EscapeValue(this.GetFirstTextBox().Text) + StringTable.LoadString430();
            headerSql = headerSql + StartupChecks.DataAccess.AndKeyword();
            headerSql = headerSql + StartupChecks.DataAccess.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.HeaderTableName(), StringTable.CachedString848()) + StringTable.CachedString215() + StartupChecks.DataAccess.EscapeValue(this.GetSecondTextBox().Text) + StringTable.LoadString430();
            headerSql = headerSql + StartupChecks.DataAccess.AndKeyword();
            headerSql = headerSql + StartupChecks.DataAccess.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.HeaderTableName(), StringTable.CachedString214()) + StringTable.SaveRowsFilter();

            detailSql = StartupChecks.DataAccess.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.DetailTableName(), StringTable.CachedString847()) + StringTable.CachedString215() + StartupChecks.DataAccess.EscapeValue(this.GetFirstTextBox().Text) + StringTable.LoadString430();
            detailSql = detailSql + StartupChecks.DataAccess.AndKeyword();
            detailSql = detailSql + StartupChecks.DataAccess.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.DetailTableName(), StringTable.CachedString848()) + StringTable.CachedString215() + StartupChecks.DataAccess.EscapeValue(this.GetSecondTextBox().Text) + StringTable.LoadString430();

            summarySql = StartupChecks.DataAccess.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.SummaryTableName(), StringTable.CachedString847()) + StringTable.CachedString215() + StartupChecks.DataAccess.EscapeValue(this.GetFirstTextBox().Text) + StringTable.LoadString430();
            summarySql = summarySql + StartupChecks.DataAccess.AndKeyword();
            summarySql = summarySql + StartupChecks.DataAccess.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.SummaryTableName(), StringTable.CachedString848()) + StringTable.CachedString215() + StartupChecks.DataAccess.EscapeValue(this.GetSecondTextBox().Text) + StringTable.LoadString430();

            // archiveSql stays null unless IsSessionValid is true, and it is read only under the
            // same test below.
            if (StartupChecks.IsSessionValid)
            {
                archiveSql = StartupChecks.DataAccess.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.ArchiveTableName(), StringTable.CachedString847()) + StringTable.CachedString215() + StartupChecks.DataAccess.EscapeValue(this.GetFirstTextBox().Text) + StringTable.LoadString430();
                archiveSql = archiveSql + StartupChecks.DataAccess.AndKeyword();
                archiveSql = archiveSql + StartupChecks.DataAccess.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.ArchiveTableName(), StringTable.CachedString848()) + StringTable.CachedString215() + StartupChecks.DataAccess.EscapeValue(this.GetSecondTextBox().Text) + StringTable.LoadString430();
            }
            // The three or four DeleteRows calls sit between BeginBatch and RunBatch(DataSource),
            // in the order header, detail, summary, then archive.
            StartupChecks.DataAccess.BeginBatch();
            StartupChecks.DataAccess.DeleteRows(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.HeaderTableName(), headerSql);
            StartupChecks.DataAccess.DeleteRows(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.DetailTableName(), detailSql);
            StartupChecks.DataAccess.DeleteRows(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.SummaryTableName(), summarySql);
            if (StartupChecks.IsSessionValid)
            {
                StartupChecks.DataAccess.DeleteRows(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.ArchiveTableName(), archiveSql);
            }
            StartupChecks.DataAccess.RunBatch(StartupChecks.DataSource);
            // After the batch, the form is reset but keeps the first key. The second box is set to
            // GetText4 and focused, ready for the next second key under the same first key.
            this.ResetForm(this.GetFirstTextBox().Text);
            this.GetSecondTextBox().Text = StringTable.GetText4();
            this.GetSecondTextBox().Focus();
        }

        private void OnAddClick(object sender, EventArgs e)
        {
            // Opens the existing record for editing. It repeats OnSaveClick's permission, period
            // and existence checks, using GetText101 or AddAgainActionKey as the action and
            // AddSection for messages. It then loads detail rows, appends a blank row and unlocks
            // the editing controls.
            SchemaNode node = new SchemaNode();
            string title;
            string message;

            if (this.GetTenthTextBox().Text.Trim().Length == 0)
            {
                if (!AppHelpers.SaveRecordWithDialog(AppConfig.AuthToken, StartupChecks.SessionToken, StringTable.FormKey(), StringTable.GetText101(), this.accessGuard.Title, true, true))
                {
                    return;
                }
            }
            else if (!AppHelpers.SaveRecordWithDialog(AppConfig.AuthToken, StartupChecks.SessionToken, StringTable.FormKey(), StringTable.AddAgainActionKey(), this.accessGuard.Title, true, true))
            {
                return;
            }
            if ((Operators.CompareString(this.GetNameValidator().IsoDate, AppConfig.DefaultFont, false) < 0) || (Operators.CompareString(this.GetNameValidator().IsoDate, AppConfig.DefaultFolder, false) > 0))
            {
                title = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.AddSection(), StringTable.WarningTitle(), AppConfig.LastFileName);
                message = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.AddSection(), StringTable.OutOfPeriodMessage(), AppConfig.LastFileName);
                MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                return;
            }

            node.Reset();
            node.Title = StartupChecks.DataSource;
            node.Description = StartupChecks.SessionToken;
            node.Note = StringTable.HeaderTableName();
            node.Name = StartupChecks.DataAccess.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.HeaderTableName(), StringTable.CachedString847());
            string condition = StartupChecks.DataAccess.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.HeaderTableName(), StringTable.CachedString847()) + StringTable.CachedString215() + StartupChecks.DataAccess.EscapeValue(this.GetFirstTextBox().Text) + StringTable.CachedString216();
            condition = condition + StringTable.CachedString217() + StartupChecks.DataAccess.AndKeyword();
            condition = condition + StringTable.CachedString217() + StartupChecks.DataAccess.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.HeaderTableName(), StringTable.CachedString848()) + StringTable.CachedString215() + StartupChecks.DataAccess.EscapeValue(this.GetSecondTextBox().Text) + StringTable.CachedString216();
            condition = condition + StringTable.CachedString217() + StartupChecks.DataAccess.AndKeyword();
            condition = condition + StringTable.CachedString217() + StartupChecks.DataAccess.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.HeaderTableName(), StringTable.CachedString214()) + StringTable.ActiveRowsFilter();
            node.Alias = condition;

            // Not-found handling matches OnSaveClick: the form is reset, the first box is set to
            // GetText4 and focused.
            if (StartupChecks.DataAccess.ScalarInteger(node) == 0)
            {
                title = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.AddSection(), StringTable.WarningTitle(), AppConfig.LastFileName);
                message = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.AddSection(), StringTable.RecordNotFoundMessage(), AppConfig.LastFileName);
                MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                this.ResetForm(StringTable.GetText4());
                this.GetFirstTextBox().Text = StringTable.GetText4();
                this.GetFirstTextBox().Focus();
                return;
            }

            // LoadDetailRows must leave at least one row in HeaderTable, because Rows[0] is read
            // without a count check. Its KeyColumnName value becomes currentKey.
            this.LoadDetailRows();
            this.currentKey = this.HeaderTable.Rows[0][StringTable.KeyColumnName()].ToString();
            // One blank row is appended to DetailTable, BranchHistoryTable and the grid together,
            // so all three grow by one.
            this.DetailTable.Rows.Add();
            this.BranchHistoryTable.Rows.Add();
            this.GetMainGrid().Rows.Add();
            // The key boxes and the seventh button are locked. The name validator, branch code
            // box, eleventh button, grid and buttons eight to ten are opened. OnModeChanged
            // reverses exactly these settings.
            this.GetFirstTextBox().SetEditable(false);
            this.GetSecondTextBox().SetEditable(false);
            this.GetSeventhButton().Armed = false;
            this.GetNameValidator().ControlEnabled = true;
            this.GetBranchCodeBox().SetEditable(true);
            this.GetEleventhButton().Armed = true;
            ((ExtendedDataGrid)this.GetMainGrid()).SetStylingEnabled(true);
            this.GetMainGrid().ReadOnly = false;
            this.GetMainGrid().SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.GetEighthButton().Armed = true;
            this.GetNinthButton().Armed = true;
            this.GetTenthButton().Armed = true;
            // The loop is inclusive up to Count - 1, so UpdateRowStates runs once per grid row,
            // including the blank one just added. With two loaded rows plus the new one, it runs
            // for indexes 0, 1 and 2.
            int num3 = this.GetMainGrid().Rows.Count - 1;
            int index = 0;
            while (index <= num3)
            {
                this.UpdateRowStates(index);
                index += 1;
            }
            // isEditing and a cleared pendingText mark the edit session. Buttons two to six are
            // disarmed and only the first stays armed. CanAcceptDrop refuses a drop if TryClick
            // leaves that button armed.
            this.isEditing = true;
            this.pendingText = StringTable.GetText4();
            this.GetThirdButton().Armed = false;
            this.GetSecondButton().Armed = false;
            this.GetFourthButton().Armed = false;
            this.GetFifthButton().Armed = false;
            this.GetSixthButton().Armed = false;
            this.GetFirstButton().Armed = true;
            // Of the three menu items, only the paste item is enabled while editing.
            this.ChangeVoucherNoItem.SetEnabledState(false);
            this.CopyVoucherItem.SetEnabledState(false);
            this.PasteVoucherItem.SetEnabledState(true);
            this.GetNameValidator().Focus();
        }

        private void OnEditClick(object sender, EventArgs e)
        {
            // Uses EditActionKey for the permission dialog. When allowed, it resets the form while
            // keeping the first key and sets isAdding, so that OnModeChanged later takes the
            // SaveEntryChecked path. pendingText and currentKey are both set to GetText4.
            if (AppHelpers.SaveRecordWithDialog(AppConfig.AuthToken, StartupChecks.SessionToken, StringTable.FormKey(), StringTable.EditActionKey(), this.accessGuard.Title, true, true))
            {
                this.ResetForm(this.GetFirstTextBox().Text);
                this.isAdding = true;
                this.pendingText = StringTable.GetText4();
                this.currentKey = StringTable.GetText4();
                this.GetFirstTextBox().Focus();
            }
        }

        private void OnBranchCodeLookup(object sender, EventArgs e)
        {
            // Reads one value of the CachedString848 column from the header table. The filter
            // keeps rows whose CachedString847 column matches the first box through
            // CachedString215, that meet ActiveRowsFilter, and whose CachedString848 column is
            // compared to the second box through the CachedString229 fragment.
            SchemaNode node = new SchemaNode();
            node.Reset();
            node.Title = StartupChecks.DataSource;
            node.Description = StartupChecks.SessionToken;
            node.Note = StringTable.HeaderTableName();
            node.Name = StartupChecks.DataAccess.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.HeaderTableName(), StringTable.CachedString848());
            string condition = StartupChecks.DataAccess.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.HeaderTableName(), StringTable.CachedString847()) + StringTable.CachedString215() + StartupChecks.DataAccess.EscapeValue(this.GetFirstTextBox().Text) + StringTable.CachedString216();
            condition = condition + StringTable.CachedString217() + StartupChecks.DataAccess.AndKeyword();
            condition = condition + StringTable.CachedString217() + StartupChecks.DataAccess.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.HeaderTableName(), StringTable.CachedString214()) + StringTable.ActiveRowsFilter();
            condition = condition + StringTable.CachedString217() + StartupChecks.DataAccess.AndKeyword();
            condition = condition + StringTable.CachedString217() + StartupChecks.DataAccess.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.HeaderTableName(), StringTable.CachedString848()) + StringTable.CachedString229() + StartupChecks.DataAccess.EscapeValue(this.GetSecondTextBox().Text) + StringTable.CachedString216();
            node.Alias = condition;
            // Mapping, Width and Precision are the only settings beyond those of the existence
            // queries. OnBranchNameLookup uses the same Width and Precision but adds
            // DescendingKeyword to Mapping.
            node.Mapping = StartupChecks.DataAccess.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.HeaderTableName(), StringTable.CachedString848());
            node.Width = 0;
            node.Precision = 1;
            string value = StartupChecks.DataAccess.ScalarText(node);
            // A blank or whitespace-only result shows CodeNotFoundMessage and leaves the second
            // box unchanged. Otherwise the value replaces the box text. The box is focused before
            // SendKeys so that the CachedString245 keystrokes reach it.
            if (value.Trim().Length == 0)
            {
                string title = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.CodeLookupSection(), StringTable.WarningTitle(), AppConfig.LastFileName);
                string message = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.CodeLookupSection(), StringTable.CodeNotFoundMessage(), AppConfig.LastFileName);
                MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                this.GetSecondTextBox().Focus();
            }
            else
            {
                this.GetSecondTextBox().Text = value;
                this.GetSecondTextBox().Focus();
                SendKeys.Send(StringTable.CachedString245());
            }
        }

        /// <summary>
        /// Same lookup as the code search, but with another comparison fragment, and the matches
        /// are ordered by the second-key column in the direction DescendingKeyword gives.
        /// </summary>
        private void OnBranchNameLookup(object sender, EventArgs e)
        {
            SchemaNode node = new SchemaNode();
            node.Reset();
            node.Title = StartupChecks.DataSource;
            node.Description = StartupChecks.SessionToken;
            node.Note = StringTable.HeaderTableName();
            node.Name = StartupChecks.DataAccess.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.HeaderTableName(), StringTable.CachedString848());
            string condition = StartupChecks.DataAccess.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.HeaderTableName(), StringTable.CachedString847()) + StringTable.CachedString215() + StartupChecks.DataAccess.EscapeValue(this.GetFirstTextBox().Text) + StringTable.CachedString216();
            condition = condition + StringTable.CachedString217() + StartupChecks.DataAccess.AndKeyword();
            condition = condition + StringTable.CachedString217() + StartupChecks.DataAccess.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.HeaderTableName(), StringTable.CachedString214()) + StringTable.ActiveRowsFilter();
            condition = condition + StringTable.CachedString217() + StartupChecks.DataAccess.AndKeyword();
            // CachedString228 is the only filter difference from the code lookup, which uses
            // CachedString229 at this point.
            condition = condition + StringTable.CachedString217() + StartupChecks.DataAccess.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.HeaderTableName(), StringTable.CachedString848()) + StringTable.CachedString228() + StartupChecks.DataAccess.EscapeValue(this.GetSecondTextBox().Text) + StringTable.CachedString216();
            node.Alias = condition;
            // CachedString217 and DescendingKeyword are appended after the CachedString848 column,
            // so which single value ScalarText returns depends on that ordering.
            node.Mapping = StartupChecks.DataAccess.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.HeaderTableName(), StringTable.CachedString848()) + StringTable.CachedString217() + StartupChecks.DataAccess.DescendingKeyword();
            node.Width = 0;
            node.Precision = 1;
            string value = StartupChecks.DataAccess.ScalarText(node);
            // Not-found handling mirrors the code lookup but uses NameLookupSection and
            // NameNotFoundMessage.
            if (value.Trim().Length == 0)
            {
                string title = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.NameLookupSection(), StringTable.WarningTitle(), AppConfig.LastFileName);
                string message = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.NameLookupSection(), StringTable.NameNotFoundMessage(), AppConfig.LastFileName);
                MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                this.GetSecondTextBox().Focus();
            }
            else
            {
                this.GetSecondTextBox().Text = value;
                this.GetSecondTextBox().Focus();
                SendKeys.Send(StringTable.CachedString245());
            }
        }

        private void OnModeChanged(object sender, EventArgs e)
        {
            // isAdding, set by OnEditClick, selects SaveEntryChecked; otherwise SaveEntry runs.
            // Either returns a ColumnSlot that decides whether editing ends.
            ColumnSlot slot;
            if (this.isAdding)
            {
                slot = this.SaveEntryChecked(sender, e);
            }
            else
            {
                slot = this.SaveEntry(sender, e);
            }
            // Only Slot0, Slot1 and Slot4 leave edit mode. Any other slot leaves every control and
            // both flags as they are, so editing continues.
            if (slot == ColumnSlot.Slot0 || slot == ColumnSlot.Slot1 || slot == ColumnSlot.Slot4)
            {
                // Both flags are cleared before the controls are relocked, which returns the form
                // to browse mode.
                this.isAdding = false;
                this.isEditing = false;
                this.GetFirstTextBox().SetEditable(true);
                this.GetSecondTextBox().SetEditable(true);
                this.GetSeventhButton().Armed = true;
                this.GetNameValidator().ControlEnabled = false;
                this.GetBranchCodeBox().SetEditable(false);
                this.GetEleventhButton().Armed = false;
                ((ExtendedDataGrid)this.GetMainGrid()).SetStylingEnabled(false);
                this.GetMainGrid().ReadOnly = true;
                this.GetMainGrid().SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                this.GetEighthButton().Armed = false;
                this.GetNinthButton().Armed = false;
                this.GetTenthButton().Armed = false;
                // When LoadRecord(false) returns false, the form is reset to the first key and the
                // second box is set to GetText4. Focus goes to the second box in either case.
                if (!this.LoadRecord(false))
                {
                    this.ResetForm(this.GetFirstTextBox().Text);
                    this.GetSecondTextBox().Text = StringTable.GetText4();
                }
                this.GetSecondTextBox().Focus();
            }
        }
    }
}
