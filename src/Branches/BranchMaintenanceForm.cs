/*
 * Runs a maintenance screen for branch stock rows grouped by date. A date box picks the record
 * set, and a grid lists one row per branch with raw material, work-in-progress and finished goods
 * amounts; the first row always stands for the head office. Three collections stay in step by row
 * index: BranchData (the rows that are stored and saved), _branchNames (display names) and the
 * grid rows, and every method that adds or clears rows changes all three. Control flows from the
 * date box's Validating handler, which starts a new record or loads an existing one, to the Edit
 * and Save buttons, while UpdateButtons arms the buttons from _isNew, _isEditing and the date box
 * state. Cell validation writes typed values into BranchData, CellEndEdit redraws cells from it,
 * and each save stamps every kept row with one shared token that the next edit checks to catch a
 * concurrent change.
 */
using System;
using System.Data;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using App;
using App.Controls;
using Localization;
using Microsoft.VisualBasic.CompilerServices;

namespace Branches
{
    public partial class BranchMaintenanceForm : FileDropControl
    {
        /// <summary>
        /// Rows for the date being shown, in the table's own schema; row N here matches row N of
        /// _branchNames and of the grid. LoadBranch replaces this table with the query result, and
        /// the save methods pass it whole to the store.
        /// </summary>
        internal DataTable BranchData;
        /// <summary>
        /// One-column, case-sensitive table holding the display name of each grid row, kept at the
        /// same index as BranchData so names survive grid redraws in CellEndEdit and
        /// CellFocusChanged.
        /// </summary>
        private DataTable _branchNames;
        /// <summary>
        /// Set by the New button and cleared after any save outcome except Cancelled; together with
        /// _isEditing it chooses how the date box is validated and which Save path runs.
        /// </summary>
        private bool _isNew;
        /// <summary>
        /// True while the grid is open for input, set by the Edit button or by a successful
        /// ValidateNewDate; while it is set, date validation is skipped and UpdateButtons leaves
        /// the buttons as they are.
        /// </summary>
        private bool _isEditing;
        /// <summary>
        /// Translated, upper-cased label used as both code and name of row 0 on screen; it is
        /// filled in once during Load.
        /// </summary>
        private string _headOfficeName;
        /// <summary>
        /// ISO date that was last loaded or cleared; ValidateExistingDate compares against it so
        /// leaving an unchanged date box does not reload the same rows.
        /// </summary>
        private string _loadedDate;
        /// <summary>
        /// Stamp read from the first loaded row when editing starts; SaveChanges rejects the save
        /// if the stored first row no longer carries this value.
        /// </summary>
        private string _recordStamp;
        private CustomTabPage _parentPage;
        /// <summary>
        /// While true, UpdateButtons returns at once, so bulk clears and reloads do not rearm
        /// buttons halfway through.
        /// </summary>
        private bool _suppressEvents;

        /// <summary>
        /// Outcome of a save attempt as read by Button_Save_Click: Saved, Discarded and Rejected
        /// all end edit mode and reload the date, while Cancelled keeps the user in edit mode with
        /// the unsaved grid intact.
        /// </summary>
        private enum SaveResult : int
        {
            Saved = 0,
            Discarded = 1,
            Cancelled = 2,
            Failed = 3,
            Rejected = 4,
        }

        /// <summary>
        /// The order here matters: the data tables must exist before InitializeComponent wires grid
        /// handlers that read them, and the tab page is stored and given this control as its
        /// Session only after the designer setup has run.
        /// </summary>
        public BranchMaintenanceForm(CustomTabPage page) : base()
        {
            this.Load += new global::System.EventHandler(BranchMaintenanceForm_Load);
            this.BranchData = StartupChecks.ActiveStore.BuildSchemaTable(DataTableLoader.BuildSchema(StringTable.BranchTableName()));
            this._branchNames = this.CreateNameTable();
            this._isNew = false;
            this._isEditing = false;
            this._loadedDate = StringTable.GetText4();
            this._parentPage = null;
            this._suppressEvents = false;
            this.InitializeComponent();
            this._parentPage = page;
            this._parentPage.Session = this;
        }

        /// <summary>
        /// Used before a drop is accepted: it first tries to save, then refuses the drop if Save is
        /// still armed, which happens when an edit is still pending, for example because the user
        /// chose Cancel in the save prompt.
        /// </summary>
        public override bool CanAcceptDrop()
        {
            this.Button_Save.TryClick();
            bool flag = this.Button_Save.Armed;
            bool result;
            if (flag)
            {
                result = false;
            }
            else
            {
                result = base.CanAcceptDrop();
            }

            return result;
        }

        /// <summary>
        /// Every gated action calls this with its own permission key; the result of
        /// AppHelpers.SaveRecordWithDialog, given the current auth and session tokens, this form's
        /// key and the page title, decides whether the action goes ahead.
        /// </summary>
        private bool HasPermission(string permission)
        {
            return AppHelpers.SaveRecordWithDialog(AppConfig.AuthToken, StartupChecks.SessionToken, StringTable.BranchFormKey(), permission, this._parentPage.Title, true, true);
        }

        /// <summary>
        /// Builds the translation key from this control's object path plus messageKey, so each
        /// message is looked up per form and per message, with text as the fallback.
        /// </summary>
        private string Localize(string messageKey, string text)
        {
            return Translator.Translate(Utilities.BuildObjectPath(this) + messageKey, text, AppConfig.LastFileName);
        }

        /// <summary>
        /// Every query on this form starts here: the node is reset and pointed at the current data
        /// source, session and branch table, and callers then fill in the selected column (Name),
        /// the filter (Alias) and, where needed, ordering (Mapping, Destination).
        /// </summary>
        private void PrepareQuery(SchemaNode query)
        {
            query.Reset();
            query.Title = StartupChecks.DataSource;
            query.Description = StartupChecks.SessionToken;
            query.Note = StringTable.BranchTableName();
        }

        /// <summary>
        /// Fully qualified name of the CachedString856 column, which the save loops fill with the
        /// date box's ISO date; every filter and ordering on this form is built on it.
        /// </summary>
        private string DateColumn()
        {
            return StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.BranchTableName(), StringTable.CachedString856());
        }

        /// <summary>
        /// Opening the page needs the open permission; without it the menus are reset and the
        /// currently selected desktop tab is removed instead of showing the form.
        /// </summary>
        private void BranchMaintenanceForm_Load(object sender, System.EventArgs e)
        {
            bool flag = !this.HasPermission(StringTable.OpenPermission());
            if (flag)
            {
                base.ResetMenus();
                MyServices.Forms.MainForm.CompanyDesktop.RemovePage(MyServices.Forms.MainForm.CompanyDesktop.GetTabControl().SelectedTab);
            }
            else
            {
                // Before the first record is shown, the grid gets this control as its Host, the
                // name column switches off system colors, and the detail text boxes and the search
                // button are locked; editing unlocks only the grid and the search button.
                this.SetPageFlags();
                this.DataGridView_StockList.Host = this;
                this.Column_BranchName.UseSystemColors = false;
                this.TextBox_BranchCode.SetEditable(false);
                this.TextBox_BranchName.SetEditable(false);
                this.Button_SearchBranchCode.Armed = false;
                this.TextBox_LastUser.SetEditable(false);
                this.TextBox_LastUpdate.SetEditable(false);
                // Read once here, because LoadBranch, ValidateNewDate and ValidateBranchCode all
                // compare or fill row 0 with this exact upper-cased text.
                this._headOfficeName = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.HeadOfficeKey(), StringTable.HeadOfficeDefault(), AppConfig.LastFileName).ToUpper();
                // ClearForm starts the form empty with _loadedDate blank, so the first date typed
                // always counts as a change and triggers a load.
                this.ClearForm();
                this.DateBox_Trandate.Focus();
            }
        }

        /// <summary>
        /// Deletes every branch row for the shown date after checking permission, checking that
        /// rows exist and asking for confirmation.
        /// </summary>
        private void Button_Delete_Click(object sender, System.EventArgs e)
        {
            SchemaNode query = new SchemaNode();
            bool flag = !this.HasPermission(StringTable.DeletePermission());
            if (!flag)
            {
                this.PrepareQuery(query);
                // Counts rows whose date column matches the date box; the filter is the date
                // column, the escaped ISO date, and the two StringTable fragments around it.
                query.Name = StartupChecks.ActiveStore.CountColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.BranchTableName(), StringTable.CachedString856());
                query.Alias = this.DateColumn() + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(this.DateBox_Trandate.IsoDate) + StringTable.CachedString216();
                // A count of zero means another session removed the rows or the date was never
                // saved; the form is cleared rather than left showing rows that no longer exist.
                bool flag2 = decimal.Compare(new decimal(StartupChecks.ActiveStore.ScalarInteger(query)), decimal.Zero) == 0;
                string caption, text;
                if (flag2)
                {
                    caption = this.Localize(StringTable.DeleteMessageKey(), StringTable.ErrorCaption());
                    text = this.Localize(StringTable.DeleteMessageKey(), StringTable.NoRecordText());
                    global::System.Windows.Forms.MessageBox.Show(text, caption, global::System.Windows.Forms.MessageBoxButtons.OK, global::System.Windows.Forms.MessageBoxIcon.Hand, global::System.Windows.Forms.MessageBoxDefaultButton.Button1);
                    this.ClearForm();
                    this.DateBox_Trandate.CompactDate = StringTable.GetText4();
                    this.DateBox_Trandate.Focus();
                }
                else
                {
                    caption = this.Localize(StringTable.DeleteMessageKey(), StringTable.DeletePermission());
                    text = this.Localize(StringTable.DeleteMessageKey(), StringTable.ConfirmDeleteText());
                    // Button2 makes No the default answer, so pressing Enter does not delete.
                    DialogResult answer = global::System.Windows.Forms.MessageBox.Show(text, caption, global::System.Windows.Forms.MessageBoxButtons.YesNo, global::System.Windows.Forms.MessageBoxIcon.Question, global::System.Windows.Forms.MessageBoxDefaultButton.Button2);
                    bool flag3 = answer == DialogResult.No;
                    if (flag3)
                    {
                        this.DateBox_Trandate.Focus();
                    }
                    else
                    {
                        // The delete filter uses the same date test as the count but closes with
                        // LoadString430 rather than CachedString216.
                        string where = this.DateColumn() + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(this.DateBox_Trandate.IsoDate) + StringTable.LoadString430();
                        // The delete runs as one batch between BeginBatch and RunBatch; the form
                        // is cleared afterwards either way because the rows for this date are
                        // meant to be gone.
                        StartupChecks.ActiveStore.BeginBatch();
                        StartupChecks.ActiveStore.DeleteRows(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.BranchTableName(), where);
                        StartupChecks.ActiveStore.RunBatch(StartupChecks.DataSource);
                        this.ClearForm();
                        this.DateBox_Trandate.CompactDate = StringTable.GetText4();
                        this.DateBox_Trandate.Focus();
                    }
                }
            }
        }

        /// <summary>
        /// Switches a loaded date into edit mode, after the edit permission check and a check that
        /// rows for the date still exist in the store.
        /// </summary>
        private void Button_Edit_Click(object sender, System.EventArgs e)
        {
            SchemaNode query = new SchemaNode();
            bool flag = !this.HasPermission(StringTable.GetText101());
            if (!flag)
            {
                this.PrepareQuery(query);
                query.Name = StartupChecks.ActiveStore.CountColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.BranchTableName(), StringTable.CachedString856());
                query.Alias = this.DateColumn() + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(this.DateBox_Trandate.IsoDate) + StringTable.CachedString216();
                bool flag2 = decimal.Compare(new decimal(StartupChecks.ActiveStore.ScalarInteger(query)), decimal.Zero) == 0;
                if (flag2)
                {
                    string caption = this.Localize(StringTable.EditMessageKey(), StringTable.ErrorCaption());
                    string text = this.Localize(StringTable.EditMessageKey(), StringTable.NoRecordText());
                    global::System.Windows.Forms.MessageBox.Show(text, caption, global::System.Windows.Forms.MessageBoxButtons.OK, global::System.Windows.Forms.MessageBoxIcon.Hand, global::System.Windows.Forms.MessageBoxDefaultButton.Button1);
                    this.ClearForm();
                    this.DateBox_Trandate.CompactDate = StringTable.GetText4();
                    this.DateBox_Trandate.Focus();
                }
                else
                {
                    // This needs BranchData to already hold the rows for the date, which
                    // LoadBranch fills; the first row's stamp is kept so SaveChanges can tell
                    // whether another save happened in the meantime.
                    this._recordStamp = this.BranchData.Rows[0][StringTable.RecordStampColumn()].ToString();
                    // One blank row is added to all three aligned collections, so there is always
                    // an empty last row where a new branch code can be typed; CellEndEdit adds the
                    // next one once this row gets a code.
                    this.BranchData.Rows.Add(new object[0]);
                    this._branchNames.Rows.Add(new object[0]);
                    this.DataGridView_StockList.Rows.Add();
                    // The date is locked while editing, since BranchData is bound to the date that
                    // was loaded.
                    this.DateBox_Trandate.ControlEnabled = false;
                    ((ExtendedDataGrid)this.DataGridView_StockList).SetStylingEnabled(true);
                    this.DataGridView_StockList.ReadOnly = false;
                    this.DataGridView_StockList.SelectionMode = DataGridViewSelectionMode.CellSelect;
                    this.Button_SearchBranchCode.Armed = true;
                    // Every row, including the blank one just added, gets its per-cell styling
                    // from SetRowEditable; for example with three loaded rows the loop covers
                    // indexes 0 to 3.
                    int lastRow = this.DataGridView_StockList.Rows.Count - 1;
                    for (int rowIndex = 0; rowIndex <= lastRow; rowIndex++)
                    {
                        this.SetRowEditable(rowIndex);
                    }

                    // While editing, only Save stays armed, so the user can neither navigate nor
                    // start another action until the save prompt ends edit mode.
                    this._isEditing = true;
                    this.Button_Previous.Armed = false;
                    this.Button_Next.Armed = false;
                    this.Button_Edit.Armed = false;
                    this.Button_Delete.Armed = false;
                    this.Button_New.Armed = false;
                    this.Button_Save.Armed = true;
                    this.DataGridView_StockList.Focus();
                }
            }
        }

        /// <summary>
        /// Starts a new record: after the permission check the form is cleared and _isNew set, so
        /// the next date typed is checked by ValidateNewDate instead of being loaded.
        /// </summary>
        private void Button_New_Click(object sender, System.EventArgs e)
        {
            bool flag = !this.HasPermission(StringTable.NewPermission());
            if (!flag)
            {
                this.ClearForm();
                this._isNew = true;
                // A new record has no stamp yet; SaveNew does not compare stamps and writes a
                // fresh one.
                this._recordStamp = StringTable.GetText4();
                this.DateBox_Trandate.CompactDate = StringTable.GetText4();
                this.DateBox_Trandate.Focus();
            }
        }

        /// <summary>
        /// Moves to the next stored date after the one in the date box; the filter uses the
        /// CachedString229 comparison against the escaped date and Mapping orders by the date
        /// column.
        /// </summary>
        private void Button_Next_Click(object sender, System.EventArgs e)
        {
            SchemaNode query = new SchemaNode();
            this.PrepareQuery(query);
            query.Name = this.DateColumn();
            query.Alias = this.DateColumn() + StringTable.CachedString229() + StartupChecks.ActiveStore.EscapeValue(this.DateBox_Trandate.IsoDate) + StringTable.CachedString216();
            query.Mapping = this.DateColumn();
            query.Width = 0;
            query.Precision = 1;
            // A blank result means no later date exists, which is reported as the last record
            // instead of changing the date.
            string found = StartupChecks.ActiveStore.ScalarText(query);
            bool flag = found.Trim().Length == 0;
            if (flag)
            {
                string caption = this.Localize(StringTable.NextMessageKey(), StringTable.ErrorCaption());
                string text = this.Localize(StringTable.NextMessageKey(), StringTable.LastRecordText());
                global::System.Windows.Forms.MessageBox.Show(text, caption, global::System.Windows.Forms.MessageBoxButtons.OK, global::System.Windows.Forms.MessageBoxIcon.Hand, global::System.Windows.Forms.MessageBoxDefaultButton.Button1);
                this.DateBox_Trandate.Focus();
            }
            else
            {
                // Putting the found date in the box and focusing it lets the normal validation
                // path load it when the keys from CachedString245 are processed.
                this.DateBox_Trandate.CompactDate = found;
                this.DateBox_Trandate.Focus();
                global::System.Windows.Forms.SendKeys.Send(StringTable.CachedString245());
            }
        }

        /// <summary>
        /// Mirror of Button_Next_Click: the CachedString228 comparison with Mapping sorted by the
        /// date column plus the store's descending keyword picks the nearest earlier date, and a
        /// blank result is reported as the first record.
        /// </summary>
        private void Button_Previous_Click(object sender, System.EventArgs e)
        {
            SchemaNode query = new SchemaNode();
            this.PrepareQuery(query);
            query.Name = this.DateColumn();
            query.Alias = this.DateColumn() + StringTable.CachedString228() + StartupChecks.ActiveStore.EscapeValue(this.DateBox_Trandate.IsoDate) + StringTable.CachedString216();
            query.Mapping = this.DateColumn() + StringTable.CachedString217() + StartupChecks.ActiveStore.DescendingKeyword();
            query.Width = 0;
            query.Precision = 1;
            string found = StartupChecks.ActiveStore.ScalarText(query);
            bool flag = found.Trim().Length == 0;
            if (flag)
            {
                string caption = this.Localize(StringTable.PreviousMessageKey(), StringTable.ErrorCaption());
                string text = this.Localize(StringTable.PreviousMessageKey(), StringTable.FirstRecordText());
                global::System.Windows.Forms.MessageBox.Show(text, caption, global::System.Windows.Forms.MessageBoxButtons.OK, global::System.Windows.Forms.MessageBoxIcon.Hand, global::System.Windows.Forms.MessageBoxDefaultButton.Button1);
                this.DateBox_Trandate.Focus();
            }
            else
            {
                this.DateBox_Trandate.CompactDate = found;
                this.DateBox_Trandate.Focus();
                global::System.Windows.Forms.SendKeys.Send(StringTable.CachedString245());
            }
        }

        /// <summary>
        /// Picks SaveNew or SaveChanges from _isNew, then leaves edit mode for every outcome except
        /// Cancelled and reloads the date so the grid shows what is actually stored.
        /// </summary>
        private void Button_Save_Click(object sender, System.EventArgs e)
        {
            SaveResult result;
            if (this._isNew)
            {
                result = this.SaveNew(RuntimeHelpers.GetObjectValue(sender), e);
            }
            else
            {
                result = this.SaveChanges(RuntimeHelpers.GetObjectValue(sender), e);
            }

            bool flag = result == SaveResult.Saved;
            if (flag)
            {
                this._isNew = false;
                this._isEditing = false;
                this.DateBox_Trandate.ControlEnabled = true;
                ((ExtendedDataGrid)this.DataGridView_StockList).SetStylingEnabled(false);
                this.DataGridView_StockList.ReadOnly = true;
                this.DataGridView_StockList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                this.Button_SearchBranchCode.Armed = false;
                // Reloading without a message also covers the case where nothing was written, such
                // as a new record that was discarded: nothing is found for the date, so the form
                // is cleared.
                if (!this.LoadBranch(false))
                {
                    this.ClearForm();
                    this.DateBox_Trandate.CompactDate = StringTable.GetText4();
                }

                this.DateBox_Trandate.Focus();
            }
            else if (result == SaveResult.Discarded || result == SaveResult.Rejected)
            {
                this._isNew = false;
                this._isEditing = false;
                this.DateBox_Trandate.ControlEnabled = true;
                ((ExtendedDataGrid)this.DataGridView_StockList).SetStylingEnabled(false);
                this.DataGridView_StockList.ReadOnly = true;
                this.DataGridView_StockList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                this.Button_SearchBranchCode.Armed = false;
                if (!this.LoadBranch(false))
                {
                    this.ClearForm();
                    this.DateBox_Trandate.CompactDate = StringTable.GetText4();
                }

                this.DateBox_Trandate.Focus();
            }
        }

        /// <summary>
        /// Writes edits to an existing date. The user can cancel, discard or confirm, and a
        /// confirmed save still stops if the rows are gone or carry another stamp.
        /// </summary>
        private SaveResult SaveChanges(object sender, System.EventArgs e)
        {
            SchemaNode query = new SchemaNode();
            string caption = this.Localize(StringTable.SaveEditMessageKey(), StringTable.SaveCaption());
            string text = this.Localize(StringTable.SaveEditMessageKey(), StringTable.ConfirmSaveText());
            // Button3 makes Cancel the default, so pressing Enter keeps the edit open instead of
            // saving or throwing it away.
            DialogResult answer = global::System.Windows.Forms.MessageBox.Show(text, caption, global::System.Windows.Forms.MessageBoxButtons.YesNoCancel, global::System.Windows.Forms.MessageBoxIcon.Question, global::System.Windows.Forms.MessageBoxDefaultButton.Button3);
            SaveResult result;
            if (answer == DialogResult.Cancel)
            {
                result = SaveResult.Cancelled;
            }
            else if (answer == DialogResult.No)
            {
                result = SaveResult.Discarded;
            }
            else
            {
                this.PrepareQuery(query);
                query.Name = StartupChecks.ActiveStore.AllColumns();
                // The re-read is filtered on the date held in the first loaded row of BranchData,
                // not on the date box.
                query.Alias = this.DateColumn() + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(this.BranchData.Rows[0][StringTable.CachedString856()].ToString()) + StringTable.CachedString216();
                query.Destination = StringTable.EditOrderClause();
                DataTable current = StartupChecks.ActiveStore.QueryTable(query);
                if (current.Rows.Count == 0)
                {
                    caption = this.Localize(StringTable.SaveEditMessageKey(), StringTable.ErrorCaption());
                    text = this.Localize(StringTable.SaveEditMessageKey(), StringTable.NoRecordText());
                    global::System.Windows.Forms.MessageBox.Show(text, caption, global::System.Windows.Forms.MessageBoxButtons.OK, global::System.Windows.Forms.MessageBoxIcon.Hand, global::System.Windows.Forms.MessageBoxDefaultButton.Button1);
                    result = SaveResult.Rejected;
                }
                else if (Operators.CompareString(current.Rows[0][StringTable.RecordStampColumn()].ToString(), this._recordStamp, false) != 0)
                {
                    caption = this.Localize(StringTable.SaveEditMessageKey(), StringTable.ErrorCaption());
                    text = this.Localize(StringTable.SaveEditMessageKey(), StringTable.ChangedByOtherText());
                    global::System.Windows.Forms.MessageBox.Show(text, caption, global::System.Windows.Forms.MessageBoxButtons.OK, global::System.Windows.Forms.MessageBoxIcon.Hand, global::System.Windows.Forms.MessageBoxDefaultButton.Button1);
                    result = SaveResult.Rejected;
                }
                else
                {
                    // One store timestamp and one new token are taken before the loop, so all rows
                    // saved together carry identical update time and stamp.
                    DateTime now = StartupChecks.ActiveStore.ReadTimestamp();
                    string stamp = Utilities.CreateToken();
                    int lastRow = this.BranchData.Rows.Count - 1;
                    for (int rowIndex = 0; rowIndex <= lastRow; rowIndex++)
                    {
                        // Rows with a blank code column, such as the trailing blank input row, are
                        // not stamped; they only get the remove flag set to true.
                        if (this.BranchData.Rows[rowIndex][StringTable.CachedString227()].ToString().Trim().Length == 0)
                        {
                            this.BranchData.Rows[rowIndex][StringTable.RemoveFlagColumn()] = true;
                        }
                        else
                        {
                            this.BranchData.Rows[rowIndex][StringTable.CachedString856()] = this.DateBox_Trandate.IsoDate;
                            // Row 0's code column is set to the StringTable.GetText4() value, so
                            // the translated head office label shown on screen is not saved as a
                            // code; LoadBranch puts the label back on load.
                            if (rowIndex == 0)
                            {
                                this.BranchData.Rows[rowIndex][StringTable.CachedString227()] = StringTable.GetText4();
                            }

                            this.BranchData.Rows[rowIndex][StringTable.UpdatedAtColumn()] = now;
                            this.BranchData.Rows[rowIndex][StringTable.UpdatedByColumn()] = AppConfig.AuthToken;
                            this.BranchData.Rows[rowIndex][StringTable.RecordStampColumn()] = stamp;
                        }
                    }

                    // The whole table, flagged rows included, goes to UpdateRows in one batch.
                    StartupChecks.ActiveStore.BeginBatch();
                    StartupChecks.ActiveStore.UpdateRows(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.BranchTableName(), this.BranchData);
                    StartupChecks.ActiveStore.RunBatch(StartupChecks.DataSource);
                    result = SaveResult.Saved;
                }
            }

            return result;
        }

        /// <summary>
        /// Same prompt and row stamping as SaveChanges, but it refuses a date that already has rows
        /// and inserts rather than updates.
        /// </summary>
        private SaveResult SaveNew(object sender, System.EventArgs e)
        {
            SchemaNode query = new SchemaNode();
            string caption = this.Localize(StringTable.SaveNewMessageKey(), StringTable.SaveCaption());
            string text = this.Localize(StringTable.SaveNewMessageKey(), StringTable.ConfirmSaveText());
            DialogResult answer = global::System.Windows.Forms.MessageBox.Show(text, caption, global::System.Windows.Forms.MessageBoxButtons.YesNoCancel, global::System.Windows.Forms.MessageBoxIcon.Question, global::System.Windows.Forms.MessageBoxDefaultButton.Button3);
            SaveResult result;
            if (answer == DialogResult.Cancel)
            {
                result = SaveResult.Cancelled;
            }
            else if (answer == DialogResult.No)
            {
                result = SaveResult.Discarded;
            }
            else
            {
                this.PrepareQuery(query);
                query.Name = StartupChecks.ActiveStore.CountColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.BranchTableName(), StringTable.CachedString856());
                query.Alias = this.DateColumn() + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(this.DateBox_Trandate.IsoDate) + StringTable.CachedString216();
                // A count above zero means another session saved this date after ValidateNewDate
                // checked it, so the insert is refused with the already-exists message.
                bool flag = decimal.Compare(new decimal(StartupChecks.ActiveStore.ScalarInteger(query)), decimal.Zero) > 0;
                if (flag)
                {
                    caption = this.Localize(StringTable.SaveNewMessageKey(), StringTable.ErrorCaption());
                    text = this.Localize(StringTable.SaveNewMessageKey(), StringTable.AlreadyExistsText());
                    global::System.Windows.Forms.MessageBox.Show(text, caption, global::System.Windows.Forms.MessageBoxButtons.OK, global::System.Windows.Forms.MessageBoxIcon.Hand, global::System.Windows.Forms.MessageBoxDefaultButton.Button1);
                    result = SaveResult.Rejected;
                }
                else
                {
                    DateTime now = StartupChecks.ActiveStore.ReadTimestamp();
                    string stamp = Utilities.CreateToken();
                    // Counts rows that kept a code, so that no insert batch runs when there is
                    // nothing to write.
                    int savedRows = 0;
                    int lastRow = this.BranchData.Rows.Count - 1;
                    for (int rowIndex = 0; rowIndex <= lastRow; rowIndex++)
                    {
                        if (this.BranchData.Rows[rowIndex][StringTable.CachedString227()].ToString().Trim().Length == 0)
                        {
                            this.BranchData.Rows[rowIndex][StringTable.RemoveFlagColumn()] = true;
                        }
                        else
                        {
                            this.BranchData.Rows[rowIndex][StringTable.CachedString856()] = this.DateBox_Trandate.IsoDate;
                            if (rowIndex == 0)
                            {
                                this.BranchData.Rows[rowIndex][StringTable.CachedString227()] = StringTable.GetText4();
                            }

                            this.BranchData.Rows[rowIndex][StringTable.UpdatedAtColumn()] = now;
                            this.BranchData.Rows[rowIndex][StringTable.UpdatedByColumn()] = AppConfig.AuthToken;
                            this.BranchData.Rows[rowIndex][StringTable.RecordStampColumn()] = stamp;
                            savedRows++;
                        }
                    }

                    // Zero saved rows still returns Saved; for example a grid with only a blank
                    // row skips the insert, and the reload then finds nothing and clears the form.
                    if (savedRows > 0)
                    {
                        StartupChecks.ActiveStore.BeginBatch();
                        StartupChecks.ActiveStore.InsertRows(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.BranchTableName(), this.BranchData);
                        StartupChecks.ActiveStore.RunBatch(StartupChecks.DataSource);
                    }

                    result = SaveResult.Saved;
                }
            }

            return result;
        }

        /// <summary>
        /// Moves the current cell to column 0 of its row and starts the grid's branch search for
        /// that row; the chosen code reaches ValidateBranchCode through the grid's SearchText.
        /// </summary>
        private void Button_SearchBranchCode_Click(object sender, System.EventArgs e)
        {
            this.DataGridView_StockList.Select();
            // This needs a current cell; the search button is only armed in edit mode, when the
            // grid has at least the blank row.
            this.DataGridView_StockList.CurrentCell = this.DataGridView_StockList[0, this.DataGridView_StockList.CurrentCell.RowIndex];
            this.DataGridView_StockList.SearchBranch(this.DataGridView_StockList.CurrentCell.RowIndex);
            global::System.Windows.Forms.SendKeys.Send(StringTable.CachedString245());
        }

        /// <summary>
        /// Builds the one-column name table: the column name is the lower-cased caption from
        /// NameColumn, its default value comes from GetText4, and CaseSensitive is set on the
        /// table.
        /// </summary>
        private System.Data.DataTable CreateNameTable()
        {
            System.Data.DataTable dataTable = new System.Data.DataTable();
            System.Data.DataColumn dataColumn = new System.Data.DataColumn();
            dataColumn.Caption = StringTable.NameColumn();
            dataColumn.ColumnName = dataColumn.Caption.ToLower();
            dataColumn.DataType = typeof(string);
            dataColumn.DefaultValue = StringTable.GetText4();
            dataTable.Columns.Add(dataColumn);
            dataTable.CaseSensitive = true;
            return dataTable;
        }

        /// <summary>
        /// Enter, TextChanged and Validated all re-evaluate the buttons, so arming follows the date
        /// box as the user types and leaves it.
        /// </summary>
        private void DateBox_Trandate_Enter(object sender, System.EventArgs e)
        {
            this.UpdateButtons();
        }

        private void DateBox_Trandate_TextChanged(object sender, System.EventArgs e)
        {
            this.UpdateButtons();
        }

        private void DateBox_Trandate_Validated(object sender, System.EventArgs e)
        {
            this.UpdateButtons();
        }

        /// <summary>
        /// Sets which buttons are armed from the form state. While a new record waits for its date
        /// everything is off; while editing nothing is changed here; a blank date arms only New; a
        /// typed but unvalidated date (IsDirty) disarms everything; a loaded, settled date arms
        /// everything except Save.
        /// </summary>
        private void UpdateButtons()
        {
            if (this._suppressEvents)
            {
                return;
            }

            // New but not yet editing means ValidateNewDate has not accepted a date, so no action
            // can make sense yet.
            bool flag = this._isNew && !this._isEditing;
            if (flag)
            {
                this.Button_Previous.Armed = false;
                this.Button_Next.Armed = false;
                this.Button_Edit.Armed = false;
                this.Button_Delete.Armed = false;
                this.Button_New.Armed = false;
                this.Button_Save.Armed = false;
            }
            else if (!this._isEditing)
            {
                bool flag2 = this.DateBox_Trandate.IsoDate.Trim().Length == 0;
                if (flag2)
                {
                    this.Button_Previous.Armed = false;
                    this.Button_Next.Armed = false;
                    this.Button_Edit.Armed = false;
                    this.Button_Delete.Armed = false;
                    this.Button_New.Armed = true;
                    this.Button_Save.Armed = false;
                }
                else if (this.DateBox_Trandate.IsDirty)
                {
                    this.Button_Previous.Armed = false;
                    this.Button_Next.Armed = false;
                    this.Button_Edit.Armed = false;
                    this.Button_Delete.Armed = false;
                    this.Button_New.Armed = false;
                    this.Button_Save.Armed = false;
                }
                else
                {
                    this.Button_Previous.Armed = true;
                    this.Button_Next.Armed = true;
                    this.Button_Edit.Armed = true;
                    this.Button_Delete.Armed = true;
                    this.Button_New.Armed = true;
                    this.Button_Save.Armed = false;
                }
            }
        }

        /// <summary>
        /// Dispatches date validation by mode: a pending new record checks that the date is free,
        /// browsing loads the date, and edit mode skips validation because the date box is locked.
        /// </summary>
        private void DateBox_Trandate_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            bool flag = this._isNew && !this._isEditing;
            if (flag)
            {
                this.ValidateNewDate(RuntimeHelpers.GetObjectValue(sender), e);
            }
            else
            {
                bool flag2 = this._isEditing;
                if (!flag2)
                {
                    this.ValidateExistingDate(RuntimeHelpers.GetObjectValue(sender), e);
                }
            }
        }

        /// <summary>
        /// A blank date leaves new-record mode; a taken date is refused; a free date opens the grid
        /// with the head office row already filled.
        /// </summary>
        private void ValidateNewDate(object sender, System.ComponentModel.CancelEventArgs e)
        {
            SchemaNode query = new SchemaNode();
            bool flag = this.DateBox_Trandate.IsoDate.Trim().Length == 0;
            if (flag)
            {
                this.ClearForm();
                this._isNew = false;
                this.DateBox_Trandate.Focus();
            }
            else
            {
                this.PrepareQuery(query);
                query.Name = StartupChecks.ActiveStore.CountColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.BranchTableName(), StringTable.CachedString856());
                query.Alias = string.Concat(this.DateColumn(), StringTable.CachedString215(), StartupChecks.ActiveStore.EscapeValue(this.DateBox_Trandate.IsoDate), StringTable.CachedString216());
                bool flag2 = decimal.Compare(new decimal(StartupChecks.ActiveStore.ScalarInteger(query)), decimal.Zero) > 0;
                if (flag2)
                {
                    string caption = this.Localize(StringTable.DateCheckMessageKey(), StringTable.ErrorCaption());
                    string text = this.Localize(StringTable.DateCheckMessageKey(), StringTable.AlreadyExistsText());
                    global::System.Windows.Forms.MessageBox.Show(text, caption, global::System.Windows.Forms.MessageBoxButtons.OK, global::System.Windows.Forms.MessageBoxIcon.Hand, global::System.Windows.Forms.MessageBoxDefaultButton.Button1);
                    this.DateBox_Trandate.CompactDate = StringTable.GetText4();
                    // Cancelling keeps focus in the blanked date box, so the user must enter a
                    // different date or leave it blank to quit new mode.
                    e.Cancel = true;
                }
                else
                {
                    this.DateBox_Trandate.ControlEnabled = false;
                    this.Button_Save.Armed = true;
                    this._isEditing = true;
                    // ClearForm ran when New was pressed, so this blank row lands at index 0;
                    // SetRowEditable treats index 0 as the fixed head office row whatever its
                    // contents.
                    this.AddBlankRow();
                    // The head office label is written to the data row, the name table, both
                    // visible cells and both detail boxes so that all views of row 0 agree before
                    // any edit.
                    this.BranchData.Rows[0][StringTable.CachedString227()] = this._headOfficeName;
                    this._branchNames.Rows[0][StringTable.NameColumn()] = this._headOfficeName;
                    this.DataGridView_StockList.Rows[0].Cells[0].Value = this._headOfficeName;
                    this.DataGridView_StockList.Rows[0].Cells[1].Value = this._headOfficeName;
                    this.TextBox_BranchCode.Text = this._headOfficeName;
                    this.TextBox_BranchName.Text = this._headOfficeName;
                    ((ExtendedDataGrid)this.DataGridView_StockList).SetStylingEnabled(true);
                    this.DataGridView_StockList.ReadOnly = false;
                    this.DataGridView_StockList.SelectionMode = DataGridViewSelectionMode.CellSelect;
                    this.Button_SearchBranchCode.Armed = true;
                }
            }
        }

        /// <summary>
        /// Browsing mode: a blank date clears the form, an unchanged date is left alone, and any
        /// other date is loaded with a not-found message if it has no rows.
        /// </summary>
        private void ValidateExistingDate(object sender, System.ComponentModel.CancelEventArgs e)
        {
            bool flag = this.DateBox_Trandate.IsoDate.Trim().Length == 0;
            if (flag)
            {
                this.ClearForm();
            }
            else
            {
                // The comparison with _loadedDate is ordinal and case-sensitive, which is exact
                // for ISO date text; it avoids reloading and wiping the grid when focus leaves an
                // unchanged date.
                bool flag2 = Operators.CompareString(this.DateBox_Trandate.IsoDate, this._loadedDate, false) == 0;
                if (!flag2)
                {
                    bool flag3 = this.LoadBranch(true);
                    if (flag3)
                    {
                        // A successful load cancels the validation, which in WinForms keeps focus
                        // in the date box.
                        e.Cancel = true;
                    }
                    else
                    {
                        // A date with no rows clears the form; ClearForm also blanks the date and
                        // stores that blank date in _loadedDate.
                        this.ClearForm();
                    }
                }
            }
        }

        /// <summary>
        /// Routes page-level commands to the buttons, using the same six flags that SetPageFlags
        /// enables; TryClick is used rather than calling the handlers directly, so each command
        /// goes through the button's own handling.
        /// </summary>
        public override void OnSettingsApplied(CustomTabPage.TabPageFlag flag)
        {
            switch (flag)
            {
                case CustomTabPage.TabPageFlag.Slot7:
                    this.Button_Edit.TryClick();
                    break;
                case CustomTabPage.TabPageFlag.Slot8:
                    this.Button_Delete.TryClick();
                    break;
                case CustomTabPage.TabPageFlag.Slot9:
                    this.Button_New.TryClick();
                    break;
                case CustomTabPage.TabPageFlag.Slot10:
                    this.Button_Save.TryClick();
                    break;
                case CustomTabPage.TabPageFlag.Slot16:
                    this.Button_Previous.TryClick();
                    break;
                case CustomTabPage.TabPageFlag.Slot17:
                    this.Button_Next.TryClick();
                    break;
            }
        }

        /// <summary>
        /// Turns on, on the hosting tab page, the six flags that OnSettingsApplied turns into
        /// Previous, Next, Edit, Delete, New and Save.
        /// </summary>
        private void SetPageFlags()
        {
            this._parentPage.SetFlag(CustomTabPage.TabPageFlag.Slot16, true);
            this._parentPage.SetFlag(CustomTabPage.TabPageFlag.Slot17, true);
            this._parentPage.SetFlag(CustomTabPage.TabPageFlag.Slot7, true);
            this._parentPage.SetFlag(CustomTabPage.TabPageFlag.Slot8, true);
            this._parentPage.SetFlag(CustomTabPage.TabPageFlag.Slot9, true);
            this._parentPage.SetFlag(CustomTabPage.TabPageFlag.Slot10, true);
        }

        public CustomTabPage GetParentForm()
        {
            CustomTabPage result = this._parentPage;
            return result;
        }

        /// <summary>
        /// Returns the form to an empty browsing state: detail boxes blank, date box enabled, grid
        /// read-only with full-row selection, and all three aligned collections emptied together.
        /// </summary>
        private void ClearForm()
        {
            this.DateBox_Trandate.CompactDate = StringTable.GetText4();
            this.TextBox_BranchCode.Text = StringTable.GetText4();
            this.TextBox_BranchName.Text = StringTable.GetText4();
            this.TextBox_LastUser.Text = StringTable.GetText4();
            this.TextBox_LastUpdate.Text = StringTable.GetText4();
            this.DateBox_Trandate.ControlEnabled = true;
            ((ExtendedDataGrid)this.DataGridView_StockList).SetStylingEnabled(false);
            this.DataGridView_StockList.ReadOnly = true;
            this.DataGridView_StockList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.Button_SearchBranchCode.Armed = false;
            // UpdateButtons is held off while the tables and grid are emptied; the date box text
            // was already reset above, before the flag was set.
            this._suppressEvents = true;
            this.BranchData.Clear();
            this._branchNames.Clear();
            this.DataGridView_StockList.Rows.Clear();
            // Stores the date box's ISO date right after it was blanked, so the next non-blank
            // date typed counts as a change and gets loaded.
            this._loadedDate = this.DateBox_Trandate.IsoDate;
            this._suppressEvents = false;
        }

        /// <summary>
        /// Loads all stored rows for the date box's date into BranchData, rebuilds _branchNames and
        /// the grid from them, and returns whether any rows were found; showMessage chooses whether
        /// a miss is reported.
        /// </summary>
        private bool LoadBranch(bool showMessage)
        {
            SchemaNode query = new SchemaNode();
            // Browsing mode is restored before the query, so even a failed load leaves the grid
            // read-only and the date box usable.
            this.DateBox_Trandate.ControlEnabled = true;
            ((ExtendedDataGrid)this.DataGridView_StockList).SetStylingEnabled(false);
            this.DataGridView_StockList.ReadOnly = true;
            this.DataGridView_StockList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.Button_SearchBranchCode.Armed = false;
            this.PrepareQuery(query);
            query.Name = StartupChecks.ActiveStore.AllColumns();
            query.Alias = string.Concat(this.DateColumn(), StringTable.CachedString215(), StartupChecks.ActiveStore.EscapeValue(this.DateBox_Trandate.IsoDate), StringTable.CachedString216());
            // Rows are ordered by the qualified code column plus LoadOrderClause; the loop below
            // treats whichever row comes back first as the head office row.
            query.Mapping = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.BranchTableName(), StringTable.CachedString227());
            query.Destination = StringTable.LoadOrderClause();
            // The query result replaces BranchData outright, so the table built in the constructor
            // and any rows added during editing are dropped.
            this.BranchData = StartupChecks.ActiveStore.QueryTable(query);
            bool result;
            bool flag = this.BranchData.Rows.Count == 0;
            if (flag)
            {
                if (showMessage)
                {
                    string caption = this.Localize(StringTable.LoadMessageKey(), StringTable.ErrorCaption());
                    string text = this.Localize(StringTable.LoadMessageKey(), StringTable.NotFoundText());
                    global::System.Windows.Forms.MessageBox.Show(text, caption, global::System.Windows.Forms.MessageBoxButtons.OK, global::System.Windows.Forms.MessageBoxIcon.Hand, global::System.Windows.Forms.MessageBoxDefaultButton.Button1);
                }

                result = false;
            }
            else
            {
                // Events are held off while the name table and grid are rebuilt row by row, and
                // released only after _loadedDate is updated.
                this._suppressEvents = true;
                this._branchNames.Clear();
                this.DataGridView_StockList.Rows.Clear();
                int lastRow = this.BranchData.Rows.Count - 1;
                for (int rowIndex = 0; rowIndex <= lastRow; rowIndex++)
                {
                    if (rowIndex == 0)
                    {
                        // Row 0's stored code is replaced with the head office label before it is
                        // copied to the grid, which reverses the blanking done by the save loops.
                        this.BranchData.Rows[0][StringTable.CachedString227()] = this._headOfficeName;
                    }
                    else
                    {
                        // Load positions the branch lookup on this code, and the GetString reads
                        // further down return that branch's names.
                        StartupChecks.ErrorReporter.Load(this.BranchData.Rows[rowIndex][StringTable.CachedString227()].ToString());
                    }

                    // One name row and one grid row are added for each data row, so index rowIndex
                    // lines up in all three collections.
                    this._branchNames.Rows.Add(new object[0]);
                    this.DataGridView_StockList.Rows.Add();
                    this.DataGridView_StockList.Rows[rowIndex].Cells[0].Value = this.BranchData.Rows[rowIndex][StringTable.CachedString227()];
                    ((StyledTextCell)this.DataGridView_StockList.Rows[rowIndex].Cells[2]).NumericValue = Conversions.ToDecimal(this.BranchData.Rows[rowIndex][StringTable.RawMaterialColumn()]);
                    ((StyledTextCell)this.DataGridView_StockList.Rows[rowIndex].Cells[3]).NumericValue = Conversions.ToDecimal(this.BranchData.Rows[rowIndex][StringTable.WorkInProgressColumn()]);
                    ((StyledTextCell)this.DataGridView_StockList.Rows[rowIndex].Cells[4]).NumericValue = Conversions.ToDecimal(this.BranchData.Rows[rowIndex][StringTable.FinishedGoodsColumn()]);
                    // Row 0 takes the fixed label for its name, while every other row takes its
                    // name from the lookup loaded above.
                    if (rowIndex == 0)
                    {
                        this.DataGridView_StockList.Rows[0].Cells[1].Value = this._headOfficeName;
                        this._branchNames.Rows[0][StringTable.NameColumn()] = this._headOfficeName;
                    }
                    else
                    {
                        bool useLocalName;
                        // The local-language name is shown only when Translator supports the
                        // language given by GetText4 and the looked-up local name is not blank;
                        // otherwise the plain name field is used.
                        if (Translator.IsSupportedLanguage(StringTable.GetText4()))
                        {
                            useLocalName = StartupChecks.ErrorReporter.GetString(StringTable.LocalNameField()).Trim().Length != 0;
                        }
                        else
                        {
                            useLocalName = false;
                        }

                        if (useLocalName)
                        {
                            this.DataGridView_StockList.Rows[rowIndex].Cells[1].Value = StartupChecks.ErrorReporter.GetString(StringTable.LocalNameField());
                            this._branchNames.Rows[rowIndex][StringTable.NameColumn()] = StartupChecks.ErrorReporter.GetString(StringTable.LocalNameField());
                        }
                        else
                        {
                            this.DataGridView_StockList.Rows[rowIndex].Cells[1].Value = StartupChecks.ErrorReporter.GetString(StringTable.NameField());
                            this._branchNames.Rows[rowIndex][StringTable.NameColumn()] = StartupChecks.ErrorReporter.GetString(StringTable.NameField());
                        }
                    }
                }

                // The detail boxes start on row 0, and last user and last update come from row 0
                // as well, since every row saved together carries the same update user and time.
                this.TextBox_BranchCode.Text = this.BranchData.Rows[0][StringTable.CachedString227()].ToString();
                this.TextBox_BranchName.Text = this._branchNames.Rows[0][StringTable.NameColumn()].ToString();
                bool flag2 = this.BranchData.Rows.Count == 0;
                if (flag2)
                {
                    this.TextBox_LastUser.Text = StringTable.GetText4();
                    this.TextBox_LastUpdate.Text = StringTable.GetText4();
                }
                else
                {
                    this.TextBox_LastUser.Text = this.BranchData.Rows[0][StringTable.UpdatedByColumn()].ToString();
                    DateTime updatedAt = Conversions.ToDate(this.BranchData.Rows[0][StringTable.UpdatedAtColumn()]);
                    // The update time is converted with Conversions.ToDate and shown in the
                    // DateTimeFormat pattern.
                    this.TextBox_LastUpdate.Text = updatedAt.ToString(StringTable.DateTimeFormat());
                }

                // Recording the loaded date lets ValidateExistingDate skip a reload when focus
                // leaves an unchanged date box.
                this._loadedDate = this.DateBox_Trandate.IsoDate;
                this._suppressEvents = false;
                result = true;
            }

            return result;
        }

        /// <summary>
        /// Appends one row to all three aligned collections and styles the new grid row; with three
        /// rows present it adds index 3 everywhere.
        /// </summary>
        private void AddBlankRow()
        {
            this.BranchData.Rows.Add(new object[0]);
            this._branchNames.Rows.Add(new object[0]);
            this.DataGridView_StockList.Rows.Add();
            this.SetRowEditable(this.DataGridView_StockList.RowCount - 1);
        }

        /// <summary>
        /// Only in edit mode (any selection mode other than full-row), redraws the edited cell from
        /// BranchData, which the validating handler has just written, and grows the grid when the
        /// last row gets a code.
        /// </summary>
        private void DataGridView_StockList_CellEndEdit(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            bool flag = this.DataGridView_StockList.SelectionMode == DataGridViewSelectionMode.FullRowSelect;
            if (!flag)
            {
                switch (e.ColumnIndex)
                {
                    case 0:
                        // The code cell shows the stored code, not the typed text, so a value that
                        // ValidateBranchCode did not store is shown back as it was, and the name
                        // cell is refreshed from _branchNames at the same time.
                        this.DataGridView_StockList.Rows[e.RowIndex].Cells[0].Value = this.BranchData.Rows[e.RowIndex][StringTable.CachedString227()];
                        this.DataGridView_StockList.Rows[e.RowIndex].Cells[1].Value = this._branchNames.Rows[e.RowIndex][StringTable.NameColumn()];
                        break;
                    case 1:
                        break;
                    // Amount cells are redrawn through NumericValue from the decimal stored by
                    // validation; for example typed text that was blank shows as 0.
                    case 2:
                        ((StyledTextCell)this.DataGridView_StockList.Rows[e.RowIndex].Cells[2]).NumericValue = Conversions.ToDecimal(this.BranchData.Rows[e.RowIndex][StringTable.RawMaterialColumn()]);
                        break;
                    case 3:
                        ((StyledTextCell)this.DataGridView_StockList.Rows[e.RowIndex].Cells[3]).NumericValue = Conversions.ToDecimal(this.BranchData.Rows[e.RowIndex][StringTable.WorkInProgressColumn()]);
                        break;
                    case 4:
                        ((StyledTextCell)this.DataGridView_StockList.Rows[e.RowIndex].Cells[4]).NumericValue = Conversions.ToDecimal(this.BranchData.Rows[e.RowIndex][StringTable.FinishedGoodsColumn()]);
                        break;
                }

                bool flag2;
                // Only the last row can trigger growth: once its code column holds text a new
                // blank row is appended, so there is always exactly one empty row at the end for
                // new entries.
                if (e.RowIndex == this.DataGridView_StockList.Rows.Count - 1)
                {
                    flag2 = this.BranchData.Rows[e.RowIndex][StringTable.CachedString227()].ToString().Trim().Length != 0;
                }
                else
                {
                    flag2 = false;
                }

                bool flag3 = flag2;
                if (flag3)
                {
                    this.AddBlankRow();
                }
            }
        }

        /// <summary>
        /// Sets per-cell styling flags for one row from its position and whether its code is blank.
        /// Row 0: code on, amounts on, remove off. Blank row past 0: code on, amounts and remove
        /// off. Filled row past 0: everything on except the name cell, which is off for every row.
        /// </summary>
        private void SetRowEditable(int rowIndex)
        {
            bool codeEditable = true;
            bool nameEditable = false;
            bool rawMaterialEditable = true;
            bool workInProgressEditable = true;
            bool finishedGoodsEditable = true;
            bool removeEditable = true;
            bool blankRow;
            // Row 0 is never treated as blank, so its amounts stay on even before they are
            // entered.
            if (rowIndex > 0)
            {
                blankRow = this.BranchData.Rows[rowIndex][StringTable.CachedString227()].ToString().Trim().Length == 0;
            }
            else
            {
                blankRow = false;
            }

            if (blankRow)
            {
                codeEditable = true;
                rawMaterialEditable = false;
                workInProgressEditable = false;
                finishedGoodsEditable = false;
            }

            bool fixedRow;
            // Row 0 is fixed, and so is any blank row, so the remove box is off for the head
            // office row and for the trailing input row.
            if (rowIndex != 0)
            {
                fixedRow = this.BranchData.Rows[rowIndex][StringTable.CachedString227()].ToString().Trim().Length == 0;
            }
            else
            {
                fixedRow = true;
            }

            if (fixedRow)
            {
                removeEditable = false;
            }

            ((NumericTextCell)this.DataGridView_StockList.Rows[rowIndex].Cells[0]).UseDefaultStyle = codeEditable;
            ((NumericTextCell)this.DataGridView_StockList.Rows[rowIndex].Cells[1]).UseDefaultStyle = nameEditable;
            ((StyledTextCell)this.DataGridView_StockList.Rows[rowIndex].Cells[2]).UseDefaultColors = rawMaterialEditable;
            ((StyledTextCell)this.DataGridView_StockList.Rows[rowIndex].Cells[3]).UseDefaultColors = workInProgressEditable;
            ((StyledTextCell)this.DataGridView_StockList.Rows[rowIndex].Cells[4]).UseDefaultColors = finishedGoodsEditable;
            ((ThemedCheckBoxCell)this.DataGridView_StockList.Rows[rowIndex].Cells[5]).UseDefaultColors = removeEditable;
        }

        /// <summary>
        /// Sends validation to one method per column, only while the grid is in edit mode; column
        /// 1, the name, has no validation because names come from the branch lookup.
        /// </summary>
        private void DataGridView_StockList_CellValidating(object sender, System.Windows.Forms.DataGridViewCellValidatingEventArgs e)
        {
            bool flag = this.DataGridView_StockList.SelectionMode == DataGridViewSelectionMode.FullRowSelect;
            if (!flag)
            {
                switch (e.ColumnIndex)
                {
                    case 0:
                        this.ValidateBranchCode(RuntimeHelpers.GetObjectValue(sender), e);
                        break;
                    case 1:
                        break;
                    case 2:
                        this.ValidateRawMaterial(RuntimeHelpers.GetObjectValue(sender), e);
                        break;
                    case 3:
                        this.ValidateWorkInProgress(RuntimeHelpers.GetObjectValue(sender), e);
                        break;
                    case 4:
                        this.ValidateFinishedGoods(RuntimeHelpers.GetObjectValue(sender), e);
                        break;
                    case 5:
                        this.ValidateRemove(RuntimeHelpers.GetObjectValue(sender), e);
                        break;
                }
            }
        }

        /// <summary>
        /// When the grid applies a focus change, shows the focused row's code and name in the
        /// detail boxes; a row with a blank code clears them.
        /// </summary>
        private void DataGridView_StockList_CellFocusChanged(object sender, System.Windows.Forms.DataGridViewCellEventArgs e, bool apply, bool notify)
        {
            bool flag = !apply;
            if (!flag)
            {
                bool flag2 = this.BranchData.Rows[e.RowIndex][StringTable.CachedString227()].ToString().Trim().Length == 0;
                if (flag2)
                {
                    this.TextBox_BranchCode.Text = StringTable.GetText4();
                    this.TextBox_BranchName.Text = StringTable.GetText4();
                }
                else
                {
                    this.TextBox_BranchCode.Text = this.BranchData.Rows[e.RowIndex][StringTable.CachedString227()].ToString();
                    this.TextBox_BranchName.Text = this._branchNames.Rows[e.RowIndex][StringTable.NameColumn()].ToString();
                }
            }
        }

        /// <summary>
        /// Decides the branch code for the row, rejects blank codes on rows other than the last, a
        /// changed head office code or an unknown code, and otherwise stores the code and looked-up
        /// name in the aligned tables.
        /// </summary>
        private void ValidateBranchCode(object sender, System.Windows.Forms.DataGridViewCellValidatingEventArgs e)
        {
            // A code picked through the grid's search takes priority over the typed text, and
            // SearchText is cleared so it is used only once.
            string code = this.DataGridView_StockList.SearchText;
            bool flag = code.Trim().Length != 0;
            if (flag)
            {
                this.DataGridView_StockList.SearchText = StringTable.GetText4();
            }
            else
            {
                if (e.FormattedValue == null)
                {
                    code = StringTable.GetText4();
                }
                else
                {
                    code = e.FormattedValue.ToString();
                }
            }

            bool flag2;
            // A blank code is allowed on the last row only, which keeps the trailing input row
            // empty without an error.
            if (e.RowIndex == this.DataGridView_StockList.Rows.Count - 1)
            {
                flag2 = code.Trim().Length == 0;
            }
            else
            {
                flag2 = false;
            }

            if (flag2)
            {
                return;
            }

            string caption, text;
            if (code.Trim().Length == 0)
            {
                caption = this.Localize(StringTable.BranchCodeMessageKey(), StringTable.ErrorCaption());
                text = this.Localize(StringTable.BranchCodeMessageKey(), StringTable.BranchCodeRequiredText());
                global::System.Windows.Forms.MessageBox.Show(text, caption, global::System.Windows.Forms.MessageBoxButtons.OK, global::System.Windows.Forms.MessageBoxIcon.Hand, global::System.Windows.Forms.MessageBoxDefaultButton.Button1);
                ((System.Windows.Forms.TextBox)this.DataGridView_StockList.EditingTextBox()).Text = this.BranchData.Rows[e.RowIndex][StringTable.CachedString227()].ToString();
                e.Cancel = true;
                return;
            }

            if (e.RowIndex == 0)
            {
                // The head office row accepts only the exact label, compared case-sensitively, so
                // row 0 can never take a real branch code.
                if (Operators.CompareString(code, this._headOfficeName, false) != 0)
                {
                    caption = this.Localize(StringTable.BranchCodeMessageKey(), StringTable.ErrorCaption());
                    text = this.Localize(StringTable.BranchCodeMessageKey(), StringTable.HeadOfficeFixedText());
                    global::System.Windows.Forms.MessageBox.Show(text, caption, global::System.Windows.Forms.MessageBoxButtons.OK, global::System.Windows.Forms.MessageBoxIcon.Hand, global::System.Windows.Forms.MessageBoxDefaultButton.Button1);
                    ((System.Windows.Forms.TextBox)this.DataGridView_StockList.EditingTextBox()).Text = this.BranchData.Rows[e.RowIndex][StringTable.CachedString227()].ToString();
                    e.Cancel = true;
                    return;
                }
            }
            else
            {
                // A code for any other row must be known to the branch lookup: a RowCount of 0
                // after loading it means no such branch.
                StartupChecks.ErrorReporter.Load(code);
                if (StartupChecks.ErrorReporter.RowCount == 0)
                {
                    caption = this.Localize(StringTable.BranchCodeMessageKey(), StringTable.ErrorCaption());
                    text = this.Localize(StringTable.BranchCodeMessageKey(), StringTable.BranchCodeUnknownText());
                    global::System.Windows.Forms.MessageBox.Show(text, caption, global::System.Windows.Forms.MessageBoxButtons.OK, global::System.Windows.Forms.MessageBoxIcon.Hand, global::System.Windows.Forms.MessageBoxDefaultButton.Button1);
                    ((System.Windows.Forms.TextBox)this.DataGridView_StockList.EditingTextBox()).Text = this.BranchData.Rows[e.RowIndex][StringTable.CachedString227()].ToString();
                    e.Cancel = true;
                    return;
                }
            }

            this.TextBox_BranchCode.Text = code;
            bool flag5;
            // Only rows past 0 write back to the data tables, since row 0 already holds the label;
            // for example a valid code on row 2 puts the code in BranchData row 2 and the
            // looked-up name in _branchNames row 2.
            if (e.RowIndex > 0)
            {
                flag5 = this.TextBox_BranchCode.Text.Trim().Length != 0;
            }
            else
            {
                flag5 = false;
            }

            if (flag5)
            {
                // The code is loaded into the lookup again so the name reads below refer to this
                // code; the local-or-plain name choice matches LoadBranch.
                StartupChecks.ErrorReporter.Load(this.TextBox_BranchCode.Text);
                bool useLocalName;
                if (Translator.IsSupportedLanguage(StringTable.GetText4()))
                {
                    useLocalName = StartupChecks.ErrorReporter.GetString(StringTable.LocalNameField()).Trim().Length != 0;
                }
                else
                {
                    useLocalName = false;
                }

                if (useLocalName)
                {
                    this.TextBox_BranchName.Text = StartupChecks.ErrorReporter.GetString(StringTable.LocalNameField());
                }
                else
                {
                    this.TextBox_BranchName.Text = StartupChecks.ErrorReporter.GetString(StringTable.NameField());
                }

                this.BranchData.Rows[e.RowIndex][StringTable.CachedString227()] = code;
                this._branchNames.Rows[e.RowIndex][StringTable.NameColumn()] = this.TextBox_BranchName.Text;
            }

            // Styling is redone because a row that just got a code changes from blank to filled,
            // which turns on its amounts and remove box.
            this.SetRowEditable(e.RowIndex);
        }

        /// <summary>
        /// Stores the raw material amount for the row: null or blank text becomes 0, any other text
        /// goes through Conversions.ToDecimal; for example " 12.5 " stores 12.5.
        /// </summary>
        private void ValidateRawMaterial(object sender, System.Windows.Forms.DataGridViewCellValidatingEventArgs e)
        {
            decimal d;
            if (e.FormattedValue == null)
            {
                d = default(decimal);
            }
            else
            {
                bool flag = e.FormattedValue.ToString().Trim().Length == 0;
                if (flag)
                {
                    d = default(decimal);
                }
                else
                {
                    d = Conversions.ToDecimal(e.FormattedValue);
                }
            }

            this.BranchData.Rows[e.RowIndex][StringTable.RawMaterialColumn()] = d;
            this.SetRowEditable(e.RowIndex);
        }

        /// <summary>
        /// Same rule as ValidateRawMaterial for the work-in-progress column: null or blank text
        /// stores 0, other text is converted with Conversions.ToDecimal.
        /// </summary>
        private void ValidateWorkInProgress(object sender, System.Windows.Forms.DataGridViewCellValidatingEventArgs e)
        {
            decimal d;
            if (e.FormattedValue == null)
            {
                d = default(decimal);
            }
            else
            {
                bool flag = e.FormattedValue.ToString().Trim().Length == 0;
                if (flag)
                {
                    d = default(decimal);
                }
                else
                {
                    d = Conversions.ToDecimal(e.FormattedValue);
                }
            }

            this.BranchData.Rows[e.RowIndex][StringTable.WorkInProgressColumn()] = d;
            this.SetRowEditable(e.RowIndex);
        }

        /// <summary>
        /// Same rule as ValidateRawMaterial for the finished goods column: null or blank text
        /// stores 0, other text is converted with Conversions.ToDecimal.
        /// </summary>
        private void ValidateFinishedGoods(object sender, System.Windows.Forms.DataGridViewCellValidatingEventArgs e)
        {
            decimal d;
            if (e.FormattedValue == null)
            {
                d = default(decimal);
            }
            else
            {
                bool flag = e.FormattedValue.ToString().Trim().Length == 0;
                if (flag)
                {
                    d = default(decimal);
                }
                else
                {
                    d = Conversions.ToDecimal(e.FormattedValue);
                }
            }

            this.BranchData.Rows[e.RowIndex][StringTable.FinishedGoodsColumn()] = d;
            this.SetRowEditable(e.RowIndex);
        }

        /// <summary>
        /// Writes the remove checkbox into the row's remove flag column, reading null as false; the
        /// save loops also set this flag to true for any row whose code is blank.
        /// </summary>
        private void ValidateRemove(object sender, System.Windows.Forms.DataGridViewCellValidatingEventArgs e)
        {
            bool flag;
            if (e.FormattedValue == null)
            {
                flag = false;
            }
            else
            {
                flag = Conversions.ToBoolean(e.FormattedValue);
            }

            this.BranchData.Rows[e.RowIndex][StringTable.RemoveFlagColumn()] = flag;
            this.SetRowEditable(e.RowIndex);
        }
    }
}
