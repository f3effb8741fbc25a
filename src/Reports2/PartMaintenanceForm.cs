/*
 * Runs a single-record maintenance screen for part codes and their particular text, hosted in a
 * CustomTabPage and backed by StartupChecks.ActiveStore. Leaving the part code box triggers
 * validation: it either loads the stored row into partTable or, in new-record mode, starts a
 * one-row table for the typed code. Edit, Delete and New must each pass
 * AppHelpers.SaveRecordWithDialog before they act. The isNewRecord and isEditing flags decide
 * which validation runs, which buttons UpdateButtonStates arms, and whether Save calls
 * InsertRecord or UpdateRecord. Updates are guarded by a token captured at Edit time and checked
 * again inside a batch, and the Saved, Discarded and Failed outcomes all reload the record from
 * the store.
 */
namespace Reports2
{
    using App;
    using App.Controls;
    using Branches;
    using Localization;
    using Reports;
    using Microsoft.VisualBasic.CompilerServices;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Diagnostics;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    /// <summary>
    /// Handlers share state through fields rather than parameters: partTable, isNewRecord,
    /// isEditing and originalToken. Order matters: a row must already be at index 0 of partTable
    /// before Particular validation, Edit, Delete or Save run.
    /// </summary>
    [DesignerGenerated]
    public class PartMaintenanceForm : FileDropControl
    {
        /// <summary>
        /// Result of InsertRecord or UpdateRecord. SaveButton_Click uses it to decide whether to
        /// leave edit mode and reload the record, or to keep the user in the Particular box.
        /// </summary>
        private enum SaveOutcome
        {
            Saved,
            Discarded,
            Cancelled,
            Retried,
            Failed
        }

        private IContainer components;
        /// <summary>
        /// Each control field is read and written only through its Get/Set method pair below. The
        /// Set method also moves the control's event handlers, so assigning the field directly
        /// would leave the control unwired.
        /// </summary>
        [AccessedThroughProperty("Button_Save")]
        private ScalingButton buttonSave;
        [AccessedThroughProperty("Label_Particular")]
        private ScaledLabel labelParticular;
        [AccessedThroughProperty("TextBox_Particular")]
        private OverwriteTextBox textBoxParticular;
        [AccessedThroughProperty("Label_PartCode")]
        private ScaledLabel labelPartCode;
        [AccessedThroughProperty("Button_Next")]
        private ScalingButton buttonNext;
        [AccessedThroughProperty("Button_Previous")]
        private ScalingButton buttonPrevious;
        [AccessedThroughProperty("Button_Edit")]
        private ScalingButton buttonEdit;
        [AccessedThroughProperty("Button_Delete")]
        private ScalingButton buttonDelete;
        [AccessedThroughProperty("Button_New")]
        private ScalingButton buttonNew;
        [AccessedThroughProperty("Button_SearchPartCode")]
        private ScalingButton buttonSearchPartCode;
        [AccessedThroughProperty("TextBox_PartCode")]
        private OverwriteTextBox textBoxPartCode;
        /// <summary>
        /// Holds the current record at row 0. The constructor gives it the schema's columns,
        /// ValidateNewPartCode refills it with one fresh row, and LoadRecord replaces the whole
        /// table with the query result, which may have zero rows.
        /// </summary>
        private DataTable partTable;
        /// <summary>
        /// True from New until the record is saved, discarded, failed, or the code box is left
        /// empty. Together with isEditing it selects the insert path in SaveButton_Click and the
        /// new-code check in PartCodeTextBox_Validating.
        /// </summary>
        private bool isNewRecord;
        /// <summary>
        /// True while the Particular box is open for input, whether after a new code is accepted or
        /// after Edit. While it is set, UpdateButtonStates changes nothing and part code validation
        /// is skipped.
        /// </summary>
        private bool isEditing;
        /// <summary>
        /// The stored row's token, copied when Edit starts. UpdateRecord compares it with the
        /// store's current token twice, so a save made elsewhere after Edit makes this save fail.
        /// </summary>
        private string originalToken;
        private CustomTabPage tabPage;

        /// <summary>
        /// A null page throws at the Session assignment, because the page is dereferenced at once.
        /// Building partTable from the schema gives it columns but no rows, so the first
        /// ValidateExistingPartCode sees a row count of zero and always goes to the store.
        /// </summary>
        public PartMaintenanceForm(CustomTabPage tabPage)
        {
            this.Load += new EventHandler(this.PartMaintenanceForm_Load);
            this.partTable = StartupChecks.ActiveStore.BuildSchemaTable(DataTableLoader.BuildSchema(StringTable.TK()));
            this.isNewRecord = false;
            this.isEditing = false;
            this.tabPage = null;
            this.InitializeComponent();
            this.tabPage = tabPage;
            this.tabPage.Session = this;
        }

        private void DeleteButton_Click(object sender, EventArgs e)
        {
            SchemaNode node = new SchemaNode();
            // Gate for deletion. When it returns false the handler does nothing at all.
            if (AppHelpers.SaveRecordWithDialog(AppConfig.AuthToken, StartupChecks.SessionToken, StringTable.TK(), StringTable.tz(), this.tabPage.Title, true, true))
            {
                node.Reset();
                node.Title = StartupChecks.DataSource;
                node.Description = StartupChecks.SessionToken;
                node.Note = StringTable.TK();
                // Name and Alias build a count of stored rows whose code column matches the
                // escaped text box value. ScalarInteger returns that count, and it is converted to
                // decimal for the zero test.
                node.Name = StartupChecks.ActiveStore.CountColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.TK(), StringTable.aXX());
                node.Alias = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.TK(), StringTable.aXX()) + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(this.GetPartCodeTextBox().Text) + StringTable.CachedString216();
                // No matching row: show a message and reset the form to an empty code, so the user
                // cannot delete a code that is not stored.
                if (Convert.ToDecimal(StartupChecks.ActiveStore.ScalarInteger(node)) == 0M)
                {
                    string caption = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.Ua(), StringTable.OM(), AppConfig.LastFileName);
                    string message = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.Ua(), StringTable.aXx(), AppConfig.LastFileName);
                    MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                    this.ClearFields();
                    this.GetPartCodeTextBox().Text = StringTable.GetText4();
                    this.GetPartCodeTextBox().Focus();
                }
                else
                {
                    string caption = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.Ua(), StringTable.tz(), AppConfig.LastFileName);
                    string message = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.Ua(), StringTable.aXY(), AppConfig.LastFileName);
                    // The default button is No (Button2), so pressing Enter on the question keeps
                    // the record.
                    if (MessageBox.Show(message, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                    {
                        this.GetPartCodeTextBox().Focus();
                    }
                    else
                    {
                        // The delete filter takes the code from the loaded row in partTable, not
                        // from the text box, and ends with a different StringTable fragment than
                        // the count filter. partTable must therefore hold the row that was checked
                        // above.
                        string expression = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.TK(), StringTable.aXX()) + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(this.partTable.Rows[0][StringTable.aXX()].ToString()) + StringTable.LoadString430();
                        // The delete is wrapped between BeginBatch() and RunBatch(DataSource) on the store, the
                        // same bracketing used around the insert and update writes.
                        StartupChecks.ActiveStore.BeginBatch();
                        StartupChecks.ActiveStore.DeleteRows(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.TK(), expression);
                        StartupChecks.ActiveStore.RunBatch(StartupChecks.DataSource);
                        // After deleting, the form returns to the blank state with the code box
                        // focused, ready for another code.
                        this.ClearFields();
                        this.GetPartCodeTextBox().Text = StringTable.GetText4();
                        this.GetPartCodeTextBox().Focus();
                    }
                }
            }
        }

        /// <summary>
        /// Puts an existing record into edit mode once the gate passes and the code in the box
        /// still exists in the store.
        /// </summary>
        private void EditButton_Click(object sender, EventArgs e)
        {
            SchemaNode node = new SchemaNode();
            if (AppHelpers.SaveRecordWithDialog(AppConfig.AuthToken, StartupChecks.SessionToken, StringTable.TK(), StringTable.GetText101(), this.tabPage.Title, true, true))
            {
                node.Reset();
                node.Title = StartupChecks.DataSource;
                node.Description = StartupChecks.SessionToken;
                node.Note = StringTable.TK();
                node.Name = StartupChecks.ActiveStore.CountColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.TK(), StringTable.aXX());
                node.Alias = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.TK(), StringTable.aXX()) + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(this.GetPartCodeTextBox().Text) + StringTable.CachedString216();
                // Zero means the record vanished or was never stored. The form is cleared rather
                // than opened for editing.
                if (Convert.ToDecimal(StartupChecks.ActiveStore.ScalarInteger(node)) == 0M)
                {
                    string caption = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.Uf(), StringTable.OM(), AppConfig.LastFileName);
                    string message = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.Uf(), StringTable.aXx(), AppConfig.LastFileName);
                    MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                    this.ClearFields();
                    this.GetPartCodeTextBox().Text = StringTable.GetText4();
                    this.GetPartCodeTextBox().Focus();
                }
                else
                {
                    // Captures the loaded row's token. UpdateRecord refuses to save if the store's
                    // token no longer equals this value.
                    this.originalToken = this.partTable.Rows[0][StringTable.KK()].ToString();
                    // Locks the code so the key cannot change during the edit, and opens
                    // Particular. Save is the only toolbar button left armed, so the edit ends
                    // through SaveButton_Click.
                    this.GetPartCodeTextBox().SetEditable(false);
                    this.GetSearchButton().Armed = false;
                    this.GetParticularTextBox().SetEditable(true);
                    this.isEditing = true;
                    this.GetParticularTextBox().Focus();
                    this.GetPreviousButton().Armed = false;
                    this.GetNextButton().Armed = false;
                    this.GetEditButton().Armed = false;
                    this.GetDeleteButton().Armed = false;
                    this.GetNewButton().Armed = false;
                    this.GetSaveButton().Armed = true;
                    this.SetAlternateMenuEnabled(false);
                }
            }
        }

        /// <summary>
        /// Saves an edited record with a token check. First it reads the current row by the code
        /// held in partTable. It fails if the row is gone or its token differs from originalToken.
        /// Then it asks Yes/No/Cancel, stamps the row with a store timestamp, AppConfig.AuthToken
        /// and a new token, and repeats the check inside a batch before SaveTable writes it.
        /// </summary>
        private SaveOutcome UpdateRecord(object sender, EventArgs e)
        {
            SchemaNode node = new SchemaNode();
            string token = StringTable.GetText4();
            node.Reset();
            node.Title = StartupChecks.DataSource;
            node.Description = StartupChecks.SessionToken;
            node.Note = StringTable.TK();
            node.Name = StartupChecks.ActiveStore.AllColumns();
            // The filter uses partTable's code, which Edit locked, so the box text cannot redirect
            // the update to another record.
            node.Alias = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.TK(), StringTable.aXX()) + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(this.partTable.Rows[0][StringTable.aXX()].ToString()) + StringTable.CachedString216();
            node.Destination = StringTable.aXz();
            DataTable table = StartupChecks.ActiveStore.QueryTable(node);
            if (table.Rows.Count == 0)
            {
                string caption = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.UJ(), StringTable.OM(), AppConfig.LastFileName);
                string message = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.UJ(), StringTable.aXx(), AppConfig.LastFileName);
                MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                return SaveOutcome.Failed;
            }
            // Binary, case-sensitive comparison. Example: the token was "X1" when Edit began and
            // another save stored "Y2"; the strings differ, so the user is told and Failed is
            // returned without writing.
            if (Operators.CompareString(table.Rows[0][StringTable.KK()].ToString(), this.originalToken, false) != 0)
            {
                string caption = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.UJ(), StringTable.OM(), AppConfig.LastFileName);
                string message = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.UJ(), StringTable.axA(), AppConfig.LastFileName);
                MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                return SaveOutcome.Failed;
            }
            string confirmCaption = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.UJ(), StringTable.UK(), AppConfig.LastFileName);
            string confirmMessage = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.UJ(), StringTable.Uk(), AppConfig.LastFileName);
            // Button3 is the default, so pressing Enter cancels and leaves the user editing.
            DialogResult result = MessageBox.Show(confirmMessage, confirmCaption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button3);
            if (result == DialogResult.Cancel)
            {
                return SaveOutcome.Cancelled;
            }
            if (result == DialogResult.No)
            {
                return SaveOutcome.Discarded;
            }
            // The timestamp comes from the store rather than the local clock. The new token is
            // written into row 0 before the batch opens, so any later failure leaves these changes
            // only in partTable, and SaveButton_Click then discards them by reloading.
            DateTime now = StartupChecks.ActiveStore.ReadTimestamp();
            token = Utilities.CreateToken();
            this.partTable.Rows[0][StringTable.KL()] = now;
            this.partTable.Rows[0][StringTable.Kl()] = AppConfig.AuthToken;
            this.partTable.Rows[0][StringTable.KK()] = token;
            StartupChecks.ActiveStore.BeginBatch();
            // The token is read again inside the transaction, because another user may have saved
            // (or deleted) the record while the confirm dialog was open.
            table = StartupChecks.ActiveStore.QueryTable(node);
            if (table.Rows.Count == 0 || Operators.CompareString(table.Rows[0][StringTable.KK()].ToString(), this.originalToken, false) != 0)
            {
                // RunBatch is called before returning, so the batch opened by BeginBatch is closed
                // on the failure path too.
                StartupChecks.ActiveStore.RunBatch(StartupChecks.DataSource);
                string caption = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.UJ(), StringTable.OM(), AppConfig.LastFileName);
                string message = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.UJ(), StringTable.axA(), AppConfig.LastFileName);
                MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                return SaveOutcome.Failed;
            }
            // SaveTable writes the whole partTable, including the Particular text copied in by
            // ParticularTextBox_Validating and the fresh stamp values.
            StartupChecks.ActiveStore.SaveTable(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.TK(), this.partTable);
            StartupChecks.ActiveStore.RunBatch(StartupChecks.DataSource);
            return SaveOutcome.Saved;
        }

        private void NewButton_Click(object sender, EventArgs e)
        {
            // After the gate passes, the form is cleared and enters new-record mode. The next part
            // code validation then checks the code for duplicates instead of loading it.
            if (AppHelpers.SaveRecordWithDialog(AppConfig.AuthToken, StartupChecks.SessionToken, StringTable.TK(), StringTable.Ug(), this.tabPage.Title, true, true))
            {
                this.ClearFields();
                this.isNewRecord = true;
                // originalToken is reset so that no token left over from an earlier Edit remains
                // in the field.
                this.originalToken = StringTable.GetText4();
                this.GetPartCodeTextBox().Text = StringTable.GetText4();
                this.GetPartCodeTextBox().Focus();
            }
        }

        /// <summary>
        /// Asks the store for one code value relative to the current one. Name and Mapping both use
        /// the qualified code column, and the filter uses a different StringTable comparison
        /// fragment than the equality lookups.
        /// </summary>
        private void NextButton_Click(object sender, EventArgs e)
        {
            SchemaNode node = new SchemaNode();
            node.Reset();
            node.Title = StartupChecks.DataSource;
            node.Description = StartupChecks.SessionToken;
            node.Note = StringTable.TK();
            node.Name = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.TK(), StringTable.aXX());
            node.Alias = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.TK(), StringTable.aXX()) + StringTable.CachedString229() + StartupChecks.ActiveStore.EscapeValue(this.GetPartCodeTextBox().Text) + StringTable.CachedString216();
            node.Mapping = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.TK(), StringTable.aXX());
            node.Width = 0;
            node.Precision = 1;
            // A blank or whitespace-only result is treated as "nothing found". The current code
            // stays and its text selection is collapsed.
            string str = StartupChecks.ActiveStore.ScalarText(node);
            if (str.Trim().Length == 0)
            {
                string caption = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.UH(), StringTable.OM(), AppConfig.LastFileName);
                string message = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.UH(), StringTable.aXy(), AppConfig.LastFileName);
                MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                this.GetPartCodeTextBox().Focus();
                this.GetPartCodeTextBox().SelectionLength = 0;
            }
            else
            {
                // Only the text is replaced here. The record is loaded later by the code box's own
                // validation, and the StringTable key sequence is queued to the box that has just
                // received focus.
                this.GetPartCodeTextBox().Text = str;
                this.GetPartCodeTextBox().Focus();
                SendKeys.Send(StringTable.CachedString245());
            }
        }

        /// <summary>
        /// Mirrors NextButton_Click but uses the other comparison fragment, so it moves in the
        /// opposite direction over the same column.
        /// </summary>
        private void PreviousButton_Click(object sender, EventArgs e)
        {
            SchemaNode node = new SchemaNode();
            node.Reset();
            node.Title = StartupChecks.DataSource;
            node.Description = StartupChecks.SessionToken;
            node.Note = StringTable.TK();
            node.Name = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.TK(), StringTable.aXX());
            node.Alias = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.TK(), StringTable.aXX()) + StringTable.CachedString228() + StartupChecks.ActiveStore.EscapeValue(this.GetPartCodeTextBox().Text) + StringTable.CachedString216();
            node.Mapping = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.TK(), StringTable.aXX());
            node.Width = 0;
            node.Precision = 1;
            // The blank-result check and the text replacement work exactly as in NextButton_Click,
            // each with its own message text.
            string str = StartupChecks.ActiveStore.ScalarText(node);
            if (str.Trim().Length == 0)
            {
                string caption = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.UI(), StringTable.OM(), AppConfig.LastFileName);
                string message = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.UI(), StringTable.aXZ(), AppConfig.LastFileName);
                MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                this.GetPartCodeTextBox().Focus();
                this.GetPartCodeTextBox().SelectionLength = 0;
            }
            else
            {
                this.GetPartCodeTextBox().Text = str;
                this.GetPartCodeTextBox().Focus();
                SendKeys.Send(StringTable.CachedString245());
            }
        }

        /// <summary>
        /// Routes to InsertRecord or UpdateRecord by isNewRecord, then maps the outcome to the next
        /// state.
        /// </summary>
        private void SaveButton_Click(object sender, EventArgs e)
        {
            SaveOutcome outcome;
            if (this.isNewRecord)
            {
                outcome = this.InsertRecord(sender, e);
            }
            else
            {
                outcome = this.UpdateRecord(sender, e);
            }
            if (outcome == SaveOutcome.Saved)
            {
                this.isNewRecord = false;
                this.isEditing = false;
                // Saved, Discarded and Failed all leave new and edit mode and reload by the box's
                // code without a message. Example: a new code "ABC" is declined with No; nothing
                // was stored, so LoadRecord finds 0 rows and the form is cleared. A successful
                // save finds the row and shows the stored Particular.
                if (!this.LoadRecord(false))
                {
                    this.ClearFields();
                    this.GetPartCodeTextBox().Text = StringTable.GetText4();
                }
                this.GetPartCodeTextBox().Focus();
            }
            else if ((outcome == SaveOutcome.Discarded) || (outcome == SaveOutcome.Failed))
            {
                this.isNewRecord = false;
                this.isEditing = false;
                if (!this.LoadRecord(false))
                {
                    this.ClearFields();
                    this.GetPartCodeTextBox().Text = StringTable.GetText4();
                }
                this.GetPartCodeTextBox().Focus();
            }
            else if ((outcome == SaveOutcome.Cancelled) || (outcome == SaveOutcome.Retried))
            {
                // Cancelled leaves isNewRecord and isEditing set and Save armed, so the user stays
                // in the Particular box and can save again.
                this.GetParticularTextBox().Focus();
            }
        }

        /// <summary>
        /// Inserts the new one-row partTable. It checks again that the code is unused, because time
        /// may have passed since ValidateNewPartCode ran. Then it confirms, stamps the row and
        /// inserts it inside a batch.
        /// </summary>
        private SaveOutcome InsertRecord(object sender, EventArgs e)
        {
            SchemaNode node = new SchemaNode();
            node.Reset();
            node.Title = StartupChecks.DataSource;
            node.Description = StartupChecks.SessionToken;
            node.Note = StringTable.TK();
            node.Name = StartupChecks.ActiveStore.CountColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.TK(), StringTable.aXX());
            node.Alias = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.TK(), StringTable.aXX()) + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(this.partTable.Rows[0][StringTable.aXX()].ToString()) + StringTable.CachedString216();
            // Any count above zero means another row with this code now exists, so the insert is
            // refused and Failed makes the caller reload.
            if (Convert.ToDecimal(StartupChecks.ActiveStore.ScalarInteger(node)) > 0M)
            {
                string caption = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.Un(), StringTable.OM(), AppConfig.LastFileName);
                string message = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.Un(), StringTable.axa(), AppConfig.LastFileName);
                MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                return SaveOutcome.Failed;
            }
            string confirmCaption = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.Un(), StringTable.UK(), AppConfig.LastFileName);
            string confirmMessage = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.Un(), StringTable.Uk(), AppConfig.LastFileName);
            DialogResult result = MessageBox.Show(confirmMessage, confirmCaption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button3);
            // Same three-way confirmation as UpdateRecord, with Cancel as the default button.
            if (result == DialogResult.Cancel)
            {
                return SaveOutcome.Cancelled;
            }
            if (result == DialogResult.No)
            {
                return SaveOutcome.Discarded;
            }
            // The same stamp as in UpdateRecord is applied: store timestamp, AppConfig.AuthToken
            // and a new token in row 0. InsertRows then writes the row with those values.
            DateTime now = StartupChecks.ActiveStore.ReadTimestamp();
            string token = Utilities.CreateToken();
            this.partTable.Rows[0][StringTable.KL()] = now;
            this.partTable.Rows[0][StringTable.Kl()] = AppConfig.AuthToken;
            this.partTable.Rows[0][StringTable.KK()] = token;
            StartupChecks.ActiveStore.BeginBatch();
            StartupChecks.ActiveStore.InsertRows(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.TK(), this.partTable);
            StartupChecks.ActiveStore.RunBatch(StartupChecks.DataSource);
            return SaveOutcome.Saved;
        }

        /// <summary>
        /// Before accepting a drop, Save is tried first. If Save is still armed afterwards, the
        /// pending edit was not finished and the drop is refused; for example, Cancel in the
        /// confirm dialog leaves Save armed. Otherwise the base class decides.
        /// </summary>
        public override bool CanAcceptDrop()
        {
            this.GetSaveButton().TryClick();
            if (this.GetSaveButton().Armed)
            {
                return false;
            }
            return base.CanAcceptDrop();
        }

        private void PartMaintenanceForm_Load(object sender, EventArgs e)
        {
            // If the gate fails when the page opens, the menus are reset and the tab that is
            // currently selected in the desktop's tab control is removed. That tab is expected to
            // be this form's page.
            if (!AppHelpers.SaveRecordWithDialog(AppConfig.AuthToken, StartupChecks.SessionToken, StringTable.TK(), StringTable.tU(), this.tabPage.Title, true, true))
            {
                base.ResetMenus();
                MyServices.AppShell.MainForm.CompanyDesktop.RemovePage(MyServices.AppShell.MainForm.CompanyDesktop.GetTabControl().SelectedTab);
            }
            else
            {
                // On success, the six toolbar flags handled by OnSettingsApplied are enabled and
                // the form starts blank with the code box focused.
                this.EnableToolbarFlags();
                this.ClearFields();
                this.GetPartCodeTextBox().Focus();
            }
        }

        private void SearchButton_Click(object sender, EventArgs e)
        {
            this.ShowSearchDialog();
        }

        /// <summary>
        /// Enter, TextChanged and Validated all recompute button states. Each edit to the code, and
        /// each programmatic text change, can arm or disarm the toolbar.
        /// </summary>
        private void PartCodeTextBox_Enter(object sender, EventArgs e)
        {
            this.UpdateButtonStates();
        }

        private void PartCodeTextBox_TextChanged(object sender, EventArgs e)
        {
            this.UpdateButtonStates();
        }

        private void PartCodeTextBox_Validated(object sender, EventArgs e)
        {
            this.UpdateButtonStates();
        }

        /// <summary>
        /// Dispatches by state. In new mode before a code is accepted, the code is checked for
        /// duplicates. In browse mode the record is loaded. While isEditing is set in either mode,
        /// nothing runs, since the box is locked then.
        /// </summary>
        private void PartCodeTextBox_Validating(object sender, CancelEventArgs e)
        {
            if (this.isNewRecord)
            {
                if (!this.isEditing)
                {
                    this.ValidateNewPartCode(sender, e);
                }
            }
            else if (!this.isEditing)
            {
                this.ValidateExistingPartCode(sender, e);
            }
        }

        /// <summary>
        /// Accepts or rejects a proposed new code. It only runs while isNewRecord is set and
        /// isEditing is not.
        /// </summary>
        private void ValidateNewPartCode(object sender, CancelEventArgs e)
        {
            SchemaNode node = new SchemaNode();
            // Leaving the box empty abandons new-record mode and returns to browsing.
            if (this.GetPartCodeTextBox().Text.Length == 0)
            {
                this.ClearFields();
                this.isNewRecord = false;
            }
            else
            {
                node.Reset();
                node.Title = StartupChecks.DataSource;
                node.Description = StartupChecks.SessionToken;
                node.Note = StringTable.TK();
                node.Name = StartupChecks.ActiveStore.CountColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.TK(), StringTable.aXX());
                node.Alias = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.TK(), StringTable.aXX()) + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(this.GetPartCodeTextBox().Text) + StringTable.CachedString216();
                // An existing code is rejected. The box is reset, and e.Cancel keeps focus in the
                // box so another code can be entered.
                if (Convert.ToDecimal(StartupChecks.ActiveStore.ScalarInteger(node)) > 0M)
                {
                    string caption = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.axC(), StringTable.OM(), AppConfig.LastFileName);
                    string message = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.axC(), StringTable.axa(), AppConfig.LastFileName);
                    MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                    this.GetPartCodeTextBox().Text = StringTable.GetText4();
                    e.Cancel = true;
                }
                else
                {
                    // Starts a fresh one-row table. The empty value array gives every column its
                    // default, then the code is stored in row 0. UpdateRecord,
                    // ParticularTextBox_Validating and InsertRecord all read and write that row.
                    this.partTable.Clear();
                    this.partTable.Rows.Add(new object[0]);
                    this.partTable.Rows[0][StringTable.aXX()] = this.GetPartCodeTextBox().Text;
                    this.GetPartCodeTextBox().SetEditable(false);
                    this.GetSearchButton().Armed = false;
                    this.GetParticularTextBox().SetEditable(true);
                    // Arming Save and setting isEditing here moves the form into edit state. From
                    // then on UpdateButtonStates leaves the buttons alone, and validation of the
                    // code box stops.
                    this.GetSaveButton().Armed = true;
                    this.isEditing = true;
                    this.GetParticularTextBox().Focus();
                }
            }
        }

        /// <summary>
        /// Loads the record for the typed code in browse mode.
        /// </summary>
        private void ValidateExistingPartCode(object sender, CancelEventArgs e)
        {
            // An empty box clears the fields and also empties partTable, so no stale row remains
            // for later actions.
            if (this.GetPartCodeTextBox().Text.Length == 0)
            {
                this.ClearFields();
                this.partTable.Clear();
            }
            else
            {
                bool unchanged;
                // Skips the store query when exactly one row is loaded and its code equals the box
                // text under a binary, case-sensitive comparison. For example, loaded "P100" and
                // typed "P100" means no reload.
                if (this.partTable.Rows.Count == 1)
                {
                    unchanged = Operators.CompareString(this.GetPartCodeTextBox().Text, this.partTable.Rows[0][StringTable.aXX()].ToString(), false) == 0;
                }
                else
                {
                    unchanged = false;
                }
                if (unchanged)
                {
                    return;
                }
                // LoadRecord(true) shows the not-found message itself. A found record ends
                // validation normally.
                if (this.LoadRecord(true))
                {
                    return;
                }
                // Code not found: the box is emptied, the fields are cleared, and e.Cancel keeps
                // focus in the code box.
                this.GetPartCodeTextBox().Text = StringTable.GetText4();
                this.ClearFields();
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Copies the typed Particular into row 0's column before Save reads partTable. It assumes
        /// partTable already has a row at index 0.
        /// </summary>
        private void ParticularTextBox_Validating(object sender, CancelEventArgs e)
        {
            this.partTable.Rows[0][StringTable.lv()] = this.GetParticularTextBox().Text;
        }

        /// <summary>
        /// Disposes the designer container only when disposing is true. base.Dispose is in a
        /// finally block, so it runs even if that step throws.
        /// </summary>
        [DebuggerNonUserCode]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && (this.components != null))
                {
                    this.components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Creates every control through its Set method, so event handlers are attached as each
        /// control is assigned, then sets layout properties. Layout is suspended until all eleven
        /// controls are added in one AddRange call. The code box is upper-cased and limited to 12
        /// characters; Particular is upper-cased and limited to 120.
        /// </summary>
        [DebuggerStepThrough]
        private void InitializeComponent()
        {
            this.SetSearchButton(new ScalingButton());
            this.SetNewButton(new ScalingButton());
            this.SetEditButton(new ScalingButton());
            this.SetDeleteButton(new ScalingButton());
            this.SetNextButton(new ScalingButton());
            this.SetPreviousButton(new ScalingButton());
            this.SetPartCodeTextBox(new OverwriteTextBox());
            this.SetPartCodeLabel(new ScaledLabel());
            this.SetParticularTextBox(new OverwriteTextBox());
            this.SetParticularLabel(new ScaledLabel());
            this.SetSaveButton(new ScalingButton());
            this.SuspendLayout();
            this.GetSearchButton().Armed = true;
            this.GetSearchButton().ScalingEnabled = true;
            this.GetSearchButton().BackColor = Color.Transparent;
            this.GetSearchButton().Font = new Font(StringTable.CachedString241(), 9.0F, FontStyle.Regular, GraphicsUnit.Point, 0x88);
            this.GetSearchButton().Image = AppResources.GetBitmap81();
            this.GetSearchButton().HeightOffset = 0;
            this.GetSearchButton().Location = new Point(0x12b, 0x16);
            this.GetSearchButton().Margin = new Padding(2);
            this.GetSearchButton().Name = StringTable.aXu();
            this.GetSearchButton().LeftOffset = 0;
            this.GetSearchButton().WidthOffset = 0;
            this.GetSearchButton().Size = new Size(0x16, 0x16);
            this.GetSearchButton().TabIndex = 0x3f;
            this.GetSearchButton().TabStop = false;
            this.GetSearchButton().ToolTipText = StringTable.GetText4();
            this.GetSearchButton().UseVisualStyleBackColor = true;
            this.GetNewButton().Armed = true;
            this.GetNewButton().ScalingEnabled = true;
            this.GetNewButton().Font = new Font(StringTable.CachedString241(), 9.0F, FontStyle.Regular, GraphicsUnit.Point, 0x88);
            this.GetNewButton().HeightOffset = 0;
            this.GetNewButton().Location = new Point(0x3e5, 0x24f);
            this.GetNewButton().Margin = new Padding(2, 0x1c, 2, 2);
            this.GetNewButton().Name = StringTable.sY();
            this.GetNewButton().LeftOffset = 200;
            this.GetNewButton().WidthOffset = 0;
            this.GetNewButton().Size = new Size(110, 0x18);
            this.GetNewButton().TabIndex = 0x3e;
            this.GetNewButton().TabStop = false;
            this.GetNewButton().Text = StringTable.sy();
            this.GetNewButton().ToolTipText = StringTable.GetText4();
            this.GetNewButton().UseVisualStyleBackColor = true;
            this.GetEditButton().Armed = true;
            this.GetEditButton().ScalingEnabled = true;
            this.GetEditButton().Font = new Font(StringTable.CachedString241(), 9.0F, FontStyle.Regular, GraphicsUnit.Point, 0x88);
            this.GetEditButton().HeightOffset = 0;
            this.GetEditButton().Location = new Point(0x301, 0x24f);
            this.GetEditButton().Margin = new Padding(2, 0x1c, 2, 2);
            this.GetEditButton().Name = StringTable.sZ();
            this.GetEditButton().LeftOffset = 200;
            this.GetEditButton().WidthOffset = 0;
            this.GetEditButton().Size = new Size(110, 0x18);
            this.GetEditButton().TabIndex = 0x3d;
            this.GetEditButton().TabStop = false;
            this.GetEditButton().Text = StringTable.sz();
            this.GetEditButton().ToolTipText = StringTable.GetText4();
            this.GetEditButton().UseVisualStyleBackColor = true;
            this.GetDeleteButton().Armed = true;
            this.GetDeleteButton().ScalingEnabled = true;
            this.GetDeleteButton().Font = new Font(StringTable.CachedString241(), 9.0F, FontStyle.Regular, GraphicsUnit.Point, 0x88);
            this.GetDeleteButton().HeightOffset = 0;
            this.GetDeleteButton().Location = new Point(0x373, 0x24f);
            this.GetDeleteButton().Margin = new Padding(2, 0x1c, 2, 2);
            this.GetDeleteButton().Name = StringTable.TA();
            this.GetDeleteButton().LeftOffset = 200;
            this.GetDeleteButton().WidthOffset = 0;
            this.GetDeleteButton().Size = new Size(110, 0x18);
            this.GetDeleteButton().TabIndex = 0x3c;
            this.GetDeleteButton().TabStop = false;
            this.GetDeleteButton().Text = StringTable.Ta();
            this.GetDeleteButton().ToolTipText = StringTable.GetText4();
            this.GetDeleteButton().UseVisualStyleBackColor = true;
            this.GetNextButton().Armed = true;
            this.GetNextButton().ScalingEnabled = true;
            this.GetNextButton().Font = new Font(StringTable.CachedString241(), 9.0F, FontStyle.Regular, GraphicsUnit.Point, 0x88);
            this.GetNextButton().HeightOffset = 0;
            this.GetNextButton().Location = new Point(0x7d, 0x24f);
            this.GetNextButton().Margin = new Padding(2, 0x1c, 2, 2);
            this.GetNextButton().Name = StringTable.TB();
            this.GetNextButton().LeftOffset = 0;
            this.GetNextButton().WidthOffset = 0;
            this.GetNextButton().Size = new Size(110, 0x18);
            this.GetNextButton().TabIndex = 0x3b;
            this.GetNextButton().TabStop = false;
            this.GetNextButton().Text = StringTable.Tb();
            this.GetNextButton().ToolTipText = StringTable.GetText4();
            this.GetNextButton().UseVisualStyleBackColor = true;
            this.GetPreviousButton().Armed = true;
            this.GetPreviousButton().ScalingEnabled = true;
            this.GetPreviousButton().Font = new Font(StringTable.CachedString241(), 9.0F, FontStyle.Regular, GraphicsUnit.Point, 0x88);
            this.GetPreviousButton().HeightOffset = 0;
            this.GetPreviousButton().Location = new Point(11, 0x24f);
            this.GetPreviousButton().Margin = new Padding(2, 0x1c, 2, 2);
            this.GetPreviousButton().Name = StringTable.TC();
            this.GetPreviousButton().LeftOffset = 0;
            this.GetPreviousButton().WidthOffset = 0;
            this.GetPreviousButton().Size = new Size(110, 0x18);
            this.GetPreviousButton().TabIndex = 0x3a;
            this.GetPreviousButton().TabStop = false;
            this.GetPreviousButton().Text = StringTable.Tc();
            this.GetPreviousButton().ToolTipText = StringTable.GetText4();
            this.GetPreviousButton().UseVisualStyleBackColor = true;
            this.GetPartCodeTextBox().SetEditable(true);
            this.GetPartCodeTextBox().BackColor = SystemColors.Window;
            this.GetPartCodeTextBox().SetDefaultBackColor(SystemColors.Window);
            this.GetPartCodeTextBox().SetReadOnlyBackColor(Color.FromArgb(0xff, 0xff, 0xd0));
            this.GetPartCodeTextBox().CharacterCasing = CharacterCasing.Upper;
            this.GetPartCodeTextBox().Font = new Font(StringTable.CachedString241(), 9.0F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.GetPartCodeTextBox().ForeColor = SystemColors.WindowText;
            this.GetPartCodeTextBox().SetDefaultForeColor(SystemColors.WindowText);
            this.GetPartCodeTextBox().SetReadOnlyForeColor(SystemColors.WindowText);
            this.GetPartCodeTextBox().SetChangedSinceEnter(false);
            this.GetPartCodeTextBox().SetCursorPosition(0);
            this.GetPartCodeTextBox().Location = new Point(0xaf, 0x16);
            this.GetPartCodeTextBox().Margin = new Padding(2);
            this.GetPartCodeTextBox().MaxLength = 12;
            this.GetPartCodeTextBox().Name = StringTable.aXV();
            this.GetPartCodeTextBox().SetLastSelectionStart(0);
            this.GetPartCodeTextBox().SetLastSelectionLength(0);
            this.GetPartCodeTextBox().Size = new Size(120, 0x16);
            this.GetPartCodeTextBox().TabIndex = 0x26;
            this.GetPartCodeTextBox().SetStoredTag(StringTable.GetText4());
            this.GetPartCodeTextBox().WordWrap = false;
            this.GetPartCodeLabel().SetAppendTitleSuffix(true);
            this.GetPartCodeLabel().Font = new Font(StringTable.CachedString241(), 9.0F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.GetPartCodeLabel().Location = new Point(11, 0x19);
            this.GetPartCodeLabel().Margin = new Padding(2);
            this.GetPartCodeLabel().Name = StringTable.aXv();
            this.GetPartCodeLabel().SetLeftOffset(0);
            this.GetPartCodeLabel().SetWidthOffset(0);
            this.GetPartCodeLabel().Size = new Size(160, 0x16);
            this.GetPartCodeLabel().TabIndex = 0x25;
            this.GetPartCodeLabel().Text = StringTable.aXW();
            this.GetPartCodeLabel().SetHintText(StringTable.GetText4());
            this.GetParticularTextBox().SetEditable(true);
            this.GetParticularTextBox().BackColor = SystemColors.Window;
            this.GetParticularTextBox().SetDefaultBackColor(SystemColors.Window);
            this.GetParticularTextBox().SetReadOnlyBackColor(Color.FromArgb(0xff, 0xff, 0xd0));
            this.GetParticularTextBox().CharacterCasing = CharacterCasing.Upper;
            this.GetParticularTextBox().Font = new Font(StringTable.CachedString241(), 9.0F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.GetParticularTextBox().ForeColor = SystemColors.WindowText;
            this.GetParticularTextBox().SetDefaultForeColor(SystemColors.WindowText);
            this.GetParticularTextBox().SetReadOnlyForeColor(SystemColors.WindowText);
            this.GetParticularTextBox().SetChangedSinceEnter(false);
            this.GetParticularTextBox().SetCursorPosition(0);
            this.GetParticularTextBox().Location = new Point(0xaf, 0x34);
            this.GetParticularTextBox().Margin = new Padding(2);
            this.GetParticularTextBox().MaxLength = 120;
            this.GetParticularTextBox().Name = StringTable.TP();
            this.GetParticularTextBox().SetLastSelectionStart(0);
            this.GetParticularTextBox().SetLastSelectionLength(0);
            this.GetParticularTextBox().Size = new Size(500, 0x16);
            this.GetParticularTextBox().TabIndex = 0x24;
            this.GetParticularTextBox().SetStoredTag(StringTable.GetText4());
            this.GetParticularTextBox().WordWrap = false;
            this.GetParticularLabel().SetAppendTitleSuffix(true);
            this.GetParticularLabel().Font = new Font(StringTable.CachedString241(), 9.0F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.GetParticularLabel().Location = new Point(11, 0x37);
            this.GetParticularLabel().Margin = new Padding(2);
            this.GetParticularLabel().Name = StringTable.Tp();
            this.GetParticularLabel().SetLeftOffset(0);
            this.GetParticularLabel().SetWidthOffset(0);
            this.GetParticularLabel().Size = new Size(160, 0x16);
            this.GetParticularLabel().TabIndex = 0x23;
            this.GetParticularLabel().Text = StringTable.TQ();
            this.GetParticularLabel().SetHintText(StringTable.GetText4());
            this.GetSaveButton().Armed = true;
            this.GetSaveButton().ScalingEnabled = true;
            this.GetSaveButton().Font = new Font(StringTable.CachedString241(), 9.0F, FontStyle.Regular, GraphicsUnit.Point, 0x88);
            this.GetSaveButton().HeightOffset = 0;
            this.GetSaveButton().Location = new Point(0x457, 0x24f);
            this.GetSaveButton().Margin = new Padding(2, 0x1c, 2, 2);
            this.GetSaveButton().Name = StringTable.Te();
            this.GetSaveButton().LeftOffset = 200;
            this.GetSaveButton().WidthOffset = 0;
            this.GetSaveButton().Size = new Size(110, 0x18);
            this.GetSaveButton().TabIndex = 0x21;
            this.GetSaveButton().TabStop = false;
            this.GetSaveButton().Text = StringTable.TF();
            this.GetSaveButton().ToolTipText = StringTable.GetText4();
            this.GetSaveButton().UseVisualStyleBackColor = true;
            Control[] controlArray = new Control[]
            {
                this.GetSearchButton(),
                this.GetNewButton(),
                this.GetEditButton(),
                this.GetDeleteButton(),
                this.GetNextButton(),
                this.GetPreviousButton(),
                this.GetPartCodeTextBox(),
                this.GetPartCodeLabel(),
                this.GetParticularTextBox(),
                this.GetParticularLabel(),
                this.GetSaveButton()
            };
            this.Controls.AddRange(controlArray);
            this.Name = StringTable.aXw();
            this.Padding = new Padding(9);
            this.WriteStoredOffsetY(200);
            this.Size = new Size(0x4d0, 0x272);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Plain getter. The form's logic always reaches controls through these getters, never
        /// through the fields.
        /// </summary>
        [SpecialName]
        internal virtual ScalingButton GetSaveButton()
        {
            return this.buttonSave;
        }

        /// <summary>
        /// Synchronized setter. The handler is detached from the old control before the field
        /// changes and attached to the new one, so swapping a control never leaves a second
        /// subscription. Delegates built from the same method and target compare equal, which lets
        /// the removal match.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized), SpecialName]
        internal virtual void SetSaveButton(ScalingButton value)
        {
            EventHandler handler = new EventHandler(this.SaveButton_Click);
            if (this.buttonSave != null)
            {
                this.buttonSave.Click -= handler;
            }
            this.buttonSave = value;
            if (this.buttonSave != null)
            {
                this.buttonSave.Click += handler;
            }
        }

        [SpecialName]
        internal virtual ScaledLabel GetParticularLabel()
        {
            return this.labelParticular;
        }

        /// <summary>
        /// Labels have no handlers, so their setters only store the value.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized), SpecialName]
        internal virtual void SetParticularLabel(ScaledLabel value)
        {
            this.labelParticular = value;
        }

        [SpecialName]
        internal virtual OverwriteTextBox GetParticularTextBox()
        {
            return this.textBoxParticular;
        }

        [SpecialName, MethodImpl(MethodImplOptions.Synchronized)]
        internal virtual void SetParticularTextBox(OverwriteTextBox value)
        {
            CancelEventHandler handler = new CancelEventHandler(this.ParticularTextBox_Validating);
            if (this.textBoxParticular != null)
            {
                this.textBoxParticular.Validating -= handler;
            }
            this.textBoxParticular = value;
            if (this.textBoxParticular != null)
            {
                this.textBoxParticular.Validating += handler;
            }
        }

        [SpecialName]
        internal virtual ScaledLabel GetPartCodeLabel()
        {
            return this.labelPartCode;
        }

        [SpecialName, MethodImpl(MethodImplOptions.Synchronized)]
        internal virtual void SetPartCodeLabel(ScaledLabel value)
        {
            this.labelPartCode = value;
        }

        [SpecialName]
        internal virtual ScalingButton GetNextButton()
        {
            return this.buttonNext;
        }

        [MethodImpl(MethodImplOptions.Synchronized), SpecialName]
        internal virtual void SetNextButton(ScalingButton value)
        {
            EventHandler handler = new EventHandler(this.NextButton_Click);
            if (this.buttonNext != null)
            {
                this.buttonNext.Click -= handler;
            }
            this.buttonNext = value;
            if (this.buttonNext != null)
            {
                this.buttonNext.Click += handler;
            }
        }

        [SpecialName]
        internal virtual ScalingButton GetPreviousButton()
        {
            return this.buttonPrevious;
        }

        [SpecialName, MethodImpl(MethodImplOptions.Synchronized)]
        internal virtual void SetPreviousButton(ScalingButton value)
        {
            EventHandler handler = new EventHandler(this.PreviousButton_Click);
            if (this.buttonPrevious != null)
            {
                this.buttonPrevious.Click -= handler;
            }
            this.buttonPrevious = value;
            if (this.buttonPrevious != null)
            {
                this.buttonPrevious.Click += handler;
            }
        }

        [SpecialName]
        internal virtual ScalingButton GetEditButton()
        {
            return this.buttonEdit;
        }

        [SpecialName, MethodImpl(MethodImplOptions.Synchronized)]
        internal virtual void SetEditButton(ScalingButton value)
        {
            EventHandler handler = new EventHandler(this.EditButton_Click);
            if (this.buttonEdit != null)
            {
                this.buttonEdit.Click -= handler;
            }
            this.buttonEdit = value;
            if (this.buttonEdit != null)
            {
                this.buttonEdit.Click += handler;
            }
        }

        [SpecialName]
        internal virtual ScalingButton GetDeleteButton()
        {
            return this.buttonDelete;
        }

        [MethodImpl(MethodImplOptions.Synchronized), SpecialName]
        internal virtual void SetDeleteButton(ScalingButton value)
        {
            EventHandler handler = new EventHandler(this.DeleteButton_Click);
            if (this.buttonDelete != null)
            {
                this.buttonDelete.Click -= handler;
            }
            this.buttonDelete = value;
            if (this.buttonDelete != null)
            {
                this.buttonDelete.Click += handler;
            }
        }

        [SpecialName]
        internal virtual ScalingButton GetNewButton()
        {
            return this.buttonNew;
        }

        [SpecialName, MethodImpl(MethodImplOptions.Synchronized)]
        internal virtual void SetNewButton(ScalingButton value)
        {
            EventHandler handler = new EventHandler(this.NewButton_Click);
            if (this.buttonNew != null)
            {
                this.buttonNew.Click -= handler;
            }
            this.buttonNew = value;
            if (this.buttonNew != null)
            {
                this.buttonNew.Click += handler;
            }
        }

        [SpecialName]
        internal virtual ScalingButton GetSearchButton()
        {
            return this.buttonSearchPartCode;
        }

        [SpecialName, MethodImpl(MethodImplOptions.Synchronized)]
        internal virtual void SetSearchButton(ScalingButton value)
        {
            EventHandler handler = new EventHandler(this.SearchButton_Click);
            if (this.buttonSearchPartCode != null)
            {
                this.buttonSearchPartCode.Click -= handler;
            }
            this.buttonSearchPartCode = value;
            if (this.buttonSearchPartCode != null)
            {
                this.buttonSearchPartCode.Click += handler;
            }
        }

        [SpecialName]
        internal virtual OverwriteTextBox GetPartCodeTextBox()
        {
            return this.textBoxPartCode;
        }

        /// <summary>
        /// The code box carries five handlers: Enter, KeyPress, TextChanged, Validated and
        /// Validating. All five are moved together on reassignment.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized), SpecialName]
        internal virtual void SetPartCodeTextBox(OverwriteTextBox value)
        {
            EventHandler handler = new EventHandler(this.PartCodeTextBox_Enter);
            KeyPressEventHandler handler2 = new KeyPressEventHandler(this.PartCodeTextBox_KeyPress);
            EventHandler handler3 = new EventHandler(this.PartCodeTextBox_TextChanged);
            EventHandler handler4 = new EventHandler(this.PartCodeTextBox_Validated);
            CancelEventHandler handler5 = new CancelEventHandler(this.PartCodeTextBox_Validating);
            if (this.textBoxPartCode != null)
            {
                this.textBoxPartCode.Enter -= handler;
                this.textBoxPartCode.KeyPress -= handler2;
                this.textBoxPartCode.TextChanged -= handler3;
                this.textBoxPartCode.Validated -= handler4;
                this.textBoxPartCode.Validating -= handler5;
            }
            this.textBoxPartCode = value;
            if (this.textBoxPartCode != null)
            {
                this.textBoxPartCode.Enter += handler;
                this.textBoxPartCode.KeyPress += handler2;
                this.textBoxPartCode.TextChanged += handler3;
                this.textBoxPartCode.Validated += handler4;
                this.textBoxPartCode.Validating += handler5;
            }
        }

        /// <summary>
        /// Maps tab page flags to button actions through TryClick, so the toolbar and the on-form
        /// buttons go through the same Click handlers. Flags not listed are ignored.
        /// </summary>
        public override void OnSettingsApplied(CustomTabPage.TabPageFlag flag)
        {
            switch (flag)
            {
                case CustomTabPage.TabPageFlag.Slot7:
                    this.GetEditButton().TryClick();
                    return;

                case CustomTabPage.TabPageFlag.Slot8:
                    this.GetDeleteButton().TryClick();
                    return;

                case CustomTabPage.TabPageFlag.Slot9:
                    this.GetNewButton().TryClick();
                    return;

                case CustomTabPage.TabPageFlag.Slot10:
                    this.GetSaveButton().TryClick();
                    return;

                case CustomTabPage.TabPageFlag.Slot16:
                    this.GetPreviousButton().TryClick();
                    return;

                case CustomTabPage.TabPageFlag.Slot17:
                    this.GetNextButton().TryClick();
                    return;
            }
        }

        /// <summary>
        /// Enables exactly the six flags that OnSettingsApplied handles.
        /// </summary>
        private void EnableToolbarFlags()
        {
            this.tabPage.SetFlag(CustomTabPage.TabPageFlag.Slot16, true);
            this.tabPage.SetFlag(CustomTabPage.TabPageFlag.Slot17, true);
            this.tabPage.SetFlag(CustomTabPage.TabPageFlag.Slot7, true);
            this.tabPage.SetFlag(CustomTabPage.TabPageFlag.Slot8, true);
            this.tabPage.SetFlag(CustomTabPage.TabPageFlag.Slot9, true);
            this.tabPage.SetFlag(CustomTabPage.TabPageFlag.Slot10, true);
        }

        /// <summary>
        /// Returns the editors to browse layout: Particular is reset and locked, and the code box
        /// and search are open. It leaves the code text, partTable and both mode flags unchanged;
        /// callers set those themselves.
        /// </summary>
        private void ClearFields()
        {
            this.GetParticularTextBox().Text = StringTable.GetText4();
            this.GetPartCodeTextBox().SetEditable(true);
            this.GetSearchButton().Armed = true;
            this.GetParticularTextBox().SetEditable(false);
        }

        /// <summary>
        /// Queries the full row for the box's code and makes the result the new partTable. It
        /// returns whether a row came back and fills Particular from row 0 when one did.
        /// </summary>
        private bool LoadRecord(bool showMessage)
        {
            bool found;
            SchemaNode node = new SchemaNode();
            // The browse layout is restored before the query, so the editors are in the same state
            // whether or not a row is found.
            this.GetPartCodeTextBox().SetEditable(true);
            this.GetSearchButton().Armed = true;
            this.GetParticularTextBox().SetEditable(false);
            node.Reset();
            node.Title = StartupChecks.DataSource;
            node.Description = StartupChecks.SessionToken;
            node.Note = StringTable.TK();
            node.Name = StartupChecks.ActiveStore.AllColumns();
            node.Alias = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.TK(), StringTable.aXX()) + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(this.GetPartCodeTextBox().Text) + StringTable.CachedString216();
            node.Destination = StringTable.axB();
            // partTable is replaced even when the query returns no rows. After a miss, a later
            // Rows.Count == 1 test fails and forces another query.
            this.partTable = StartupChecks.ActiveStore.QueryTable(node);
            if (this.partTable.Rows.Count == 0)
            {
                // Callers that handle a miss themselves, as SaveButton_Click does, pass false to
                // suppress the message.
                if (showMessage)
                {
                    string caption = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.Us(), StringTable.OM(), AppConfig.LastFileName);
                    string message = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.Us(), StringTable.axb(), AppConfig.LastFileName);
                    MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                }
                found = false;
            }
            else
            {
                this.GetParticularTextBox().Text = this.partTable.Rows[0][StringTable.lv()].ToString();
                found = true;
            }
            return found;
        }

        /// <summary>
        /// Opens the part search dialog modally. On Cancel the focus goes back to the code box.
        /// Otherwise dialog.PartCode is put in the box and the same key sequence as in Next and
        /// Previous is queued, so the record is then loaded through the box's handlers.
        /// </summary>
        private void ShowSearchDialog()
        {
            PartSearchDialog dialog = new PartSearchDialog();
            if (dialog.ShowDialog() == DialogResult.Cancel)
            {
                dialog.Close();
                this.GetPartCodeTextBox().Focus();
                this.GetPartCodeTextBox().SelectionLength = 0;
            }
            else
            {
                this.GetPartCodeTextBox().Text = dialog.PartCode;
                dialog.Close();
                this.GetPartCodeTextBox().Focus();
                SendKeys.Send(StringTable.CachedString245());
            }
        }

        /// <summary>
        /// Escape (0x1B) in the code box opens the search dialog. Handled stops the key from
        /// reaching the text box.
        /// </summary>
        private void PartCodeTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\x001b')
            {
                this.ShowSearchDialog();
                e.Handled = true;
            }
        }

        /// <summary>
        /// Sets which buttons are armed, based on the mode flags and the code box. In new mode
        /// before a code is accepted, everything is disarmed. While isEditing is set, nothing
        /// changes here; Edit or ValidateNewPartCode have already set the buttons.
        /// </summary>
        private void UpdateButtonStates()
        {
            if (this.isNewRecord && !this.isEditing)
            {
                this.GetSearchButton().Armed = false;
                this.GetPreviousButton().Armed = false;
                this.GetNextButton().Armed = false;
                this.GetEditButton().Armed = false;
                this.GetDeleteButton().Armed = false;
                this.GetNewButton().Armed = false;
                this.GetSaveButton().Armed = false;
                this.SetAlternateMenuEnabled(false);
            }
            else if (!this.isEditing)
            {
                // With no code, only Search and New are available, since Edit, Delete and
                // navigation all need a current code.
                if (this.GetPartCodeTextBox().Text.Length == 0)
                {
                    this.GetSearchButton().Armed = true;
                    this.GetPreviousButton().Armed = false;
                    this.GetNextButton().Armed = false;
                    this.GetEditButton().Armed = false;
                    this.GetDeleteButton().Armed = false;
                    this.GetNewButton().Armed = true;
                    this.GetSaveButton().Armed = false;
                    this.SetAlternateMenuEnabled(false);
                }
                else if (this.GetPartCodeTextBox().IsDirty() && !this.GetPartCodeTextBox().IsTextSetByCode())
                {
                    // The code was typed but not yet validated (IsDirty and not IsTextSetByCode).
                    // Actions that read the loaded row stay disarmed until validation loads the
                    // row for this code.
                    this.GetSearchButton().Armed = true;
                    this.GetPreviousButton().Armed = false;
                    this.GetNextButton().Armed = false;
                    this.GetEditButton().Armed = false;
                    this.GetDeleteButton().Armed = false;
                    this.GetNewButton().Armed = false;
                    this.GetSaveButton().Armed = false;
                    this.SetAlternateMenuEnabled(false);
                }
                else
                {
                    // A code is shown that was loaded or set by code: all record actions and the
                    // alternate menu are enabled, but Save stays disarmed because there is no edit
                    // to save.
                    this.GetSearchButton().Armed = true;
                    this.GetPreviousButton().Armed = true;
                    this.GetNextButton().Armed = true;
                    this.GetEditButton().Armed = true;
                    this.GetDeleteButton().Armed = true;
                    this.GetNewButton().Armed = true;
                    this.GetSaveButton().Armed = false;
                    this.SetAlternateMenuEnabled(true);
                }
            }
        }
    }
}
