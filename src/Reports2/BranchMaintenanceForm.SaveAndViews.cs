/*
 * Saves the form's header, detail and summary tables to the database and builds a column schema
 * and sorted views over two of its tables. SaveEntry updates a header that is already stored: it
 * re-reads the stored row by its two key columns, checks its row version against currentKey,
 * stamps one timestamp and one new token on every kept row, and runs the header, detail and
 * summary updates plus an optional branch delete in one batch. It may then send a notification
 * mail. SaveEntryChecked is the insert path: when CanSubmit returns false it first counts headers
 * with the same keys, then inserts rows in one batch. Both return a ColumnSlot that tells the
 * caller whether the save ran, was declined or cancelled, or stopped on a check, and the remaining
 * handlers move the grid's current cell to a fixed column and open a lookup.
 */
#pragma warning disable 1591
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using App;
using App.Controls;
using Branches;
using Localization;
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace Reports2
{
    public partial class BranchMaintenanceForm : FileDropControl
    {
        /// <summary>
        /// Update path for a header row that is already stored. It returns Slot3 when currentAmount
        /// and creditTotal differ, Slot2 on Cancel, Slot1 on No, and Slot4 when the stored row is
        /// gone or its row version differs from currentKey. It returns Slot0 after the batch has
        /// run. All changes are made to HeaderTable, DetailTable and SummaryTable in memory first,
        /// and the database sees them only when RunBatch executes. HeaderTable must have a row 0,
        /// and BranchHistoryTable must line up row for row with DetailTable.
        /// </summary>
        private BranchMaintenanceForm.ColumnSlot SaveEntry(object sender, EventArgs e)
        {
            // Counts the detail lines that pass the deletion checks and get stamped. Together with
            // summaryCount it decides whether the header is flagged deleted and the branch rows
            // are removed.
            int detailCount = 0;

            SchemaNode query = new SchemaNode();

            // Starts as the GetText4 value and is replaced below only in a valid session. It is
            // later written into the notification body.
            string branchPrefix = StringTable.GetText4();

            // Set before the confirmation dialog, but read only after the batch has run, to decide
            // whether the notification mail is sent.
            bool prefixChanged = false;

            string branchFilter = null;

            // decimal.Compare compares by value, so 100.00 and 100.0 count as balanced. Any
            // difference, even 0.01, blocks the save before the user is asked to confirm.
            bool unbalanced = decimal.Compare(this.currentAmount, this.creditTotal) != 0;

            BranchMaintenanceForm.ColumnSlot result;

            if (unbalanced)
            {
                // The caption and text are looked up through Translator with a key built from this
                // form's object path plus the SaveEntry message key, with AppConfig.LastFileName
                // as the third argument.
                string caption = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.SaveEntryMessageKey(), StringTable.ErrorTitleKey(), AppConfig.LastFileName);

                string message = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.SaveEntryMessageKey(), StringTable.UnbalancedMessageKey(), AppConfig.LastFileName);

                System.Windows.Forms.MessageBox.Show(message, caption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand, System.Windows.Forms.MessageBoxDefaultButton.Button1);

                // Returned without touching any table or the database.
                result = BranchMaintenanceForm.ColumnSlot.Slot3;
            }
            else
            {
                // The branch prefix is worked out and compared only in a valid session. Otherwise
                // prefixChanged stays false and no mail is sent.
                bool sessionValid = StartupChecks.IsSessionValid;

                if (sessionValid)
                {
                    branchPrefix = this.GetBranchCodeBox().Text.Trim();

                    // The false argument makes this a binary, case-sensitive comparison against
                    // the GetText4 value. A match means the box supplied no prefix, so one is
                    // picked from the mode setting.
                    bool prefixEmpty = Operators.CompareString(branchPrefix, StringTable.GetText4(), false) == 0;

                    if (prefixEmpty)
                    {
                        // The mode comes from StartupChecks.TempPath and is matched exactly
                        // against ModeOptionA and ModeOptionB. Any other value falls through to
                        // DefaultModeCode.
                        string mode = StartupChecks.TempPath;

                        if (Operators.CompareString(mode, StringTable.ModeOptionA(), false) == 0)
                        {
                            branchPrefix = StringTable.ModeCodeA();
                        }
                        else
                        {
                            if (Operators.CompareString(mode, StringTable.ModeOptionB(), false) == 0)
                            {
                                branchPrefix = StringTable.ModeCodeB();
                            }
                            else
                            {
                                branchPrefix = StringTable.DefaultModeCode();
                            }
                        }
                    }

                    // Only a prefix of exactly three characters survives. A typed prefix such as
                    // "AB", with length 2, is replaced by DefaultModeCode.
                    bool invalidLength = !(Strings.Len(branchPrefix) == 3);

                    if (invalidLength)
                    {
                        branchPrefix = StringTable.DefaultModeCode();
                    }

                    // Only the first three characters of the header's CachedString848 value are
                    // compared, which matches the three-character prefix. That value must be at
                    // least three characters long, or Substring throws. The comparison is
                    // case-sensitive, so "abc" against "ABC" counts as a change.
                    bool prefixDiffers = Operators.CompareString(branchPrefix, this.HeaderTable.Rows[0][StringTable.CachedString848()].ToString().Substring(0, 3), false) != 0;

                    if (prefixDiffers)
                    {
                        prefixChanged = true;
                    }
                }

                // The user is asked to confirm only after the balance check has passed and the
                // prefix has been compared.
                string caption = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.SaveEntryMessageKey(), StringTable.ConfirmTitleKey(), AppConfig.LastFileName);

                string message = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.SaveEntryMessageKey(), StringTable.ConfirmMessageKey(), AppConfig.LastFileName);

                // Button3 makes Cancel the default button, so pressing Enter cancels rather than
                // saves.
                DialogResult answer = System.Windows.Forms.MessageBox.Show(message, caption, System.Windows.Forms.MessageBoxButtons.YesNoCancel, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button3);

                bool cancelled = answer == System.Windows.Forms.DialogResult.Cancel;

                if (cancelled)
                {
                    // Cancel and No both leave every table and the database unchanged; only the
                    // returned slot differs.
                    result = BranchMaintenanceForm.ColumnSlot.Slot2;
                }
                else
                {
                    bool declined = answer == System.Windows.Forms.DialogResult.No;

                    if (declined)
                    {
                        result = BranchMaintenanceForm.ColumnSlot.Slot1;
                    }
                    else
                    {
                        // Clears the query object, then loads it with the data source, the session
                        // token, the header table name and the AllColumns column list.
                        query.Reset();

                        query.Title = StartupChecks.DataSource;

                        query.Description = StartupChecks.SessionToken;

                        query.Note = StringTable.HeaderTableName();

                        query.Name = StartupChecks.DataAccess.AllColumns();

                        // The condition matches the stored header on both key columns,
                        // CachedString847 and CachedString848. It uses the values in HeaderTable
                        // row 0, each passed through EscapeValue, and CachedString217 and
                        // AndKeyword join the two parts.
                        string filter = StartupChecks.DataAccess.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.HeaderTableName(), StringTable.CachedString847()) + StringTable.CachedString215() + StartupChecks.DataAccess.EscapeValue(this.HeaderTable.Rows[0][StringTable.CachedString847()].ToString()) + StringTable.CachedString216();

                        filter = filter + StringTable.CachedString217() + StartupChecks.DataAccess.AndKeyword();

                        filter = filter + StringTable.CachedString217() + StartupChecks.DataAccess.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.HeaderTableName(), StringTable.CachedString848()) + StringTable.CachedString215() + StartupChecks.DataAccess.EscapeValue(this.HeaderTable.Rows[0][StringTable.CachedString848()].ToString()) + StringTable.CachedString216();

                        query.Alias = filter;

                        query.Destination = StringTable.QueryDestination();

                        // Re-reads the stored header so the save can stop if the row is gone or
                        // its row version no longer matches currentKey.
                        DataTable existing = StartupChecks.DataAccess.QueryTable(query);

                        // Zero rows means no stored header has these keys, so the save stops with
                        // Slot4 before any row is stamped.
                        bool notFound = existing.Rows.Count == 0;

                        if (notFound)
                        {
                            caption = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.SaveEntryMessageKey(), StringTable.ErrorTitleKey(), AppConfig.LastFileName);

                            message = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.SaveEntryMessageKey(), StringTable.RecordMissingMessageKey(), AppConfig.LastFileName);

                            System.Windows.Forms.MessageBox.Show(message, caption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand, System.Windows.Forms.MessageBoxDefaultButton.Button1);

                            result = BranchMaintenanceForm.ColumnSlot.Slot4;
                        }
                        else
                        {
                            // The stored RowVersionColumn value must equal currentKey exactly. Any
                            // other value stops the save with Slot4 before any table is changed.
                            bool changedElsewhere = Operators.CompareString(existing.Rows[0][StringTable.RowVersionColumn()].ToString(), this.currentKey, false) != 0;

                            if (changedElsewhere)
                            {
                                caption = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.SaveEntryMessageKey(), StringTable.ErrorTitleKey(), AppConfig.LastFileName);

                                message = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.SaveEntryMessageKey(), StringTable.RecordChangedMessageKey(), AppConfig.LastFileName);

                                System.Windows.Forms.MessageBox.Show(message, caption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand, System.Windows.Forms.MessageBoxDefaultButton.Button1);

                                result = BranchMaintenanceForm.ColumnSlot.Slot4;
                            }
                            else
                            {
                                // One timestamp from the data access layer and one new token are
                                // used for every row stamped below. As a result, the header,
                                // detail and summary rows saved together carry the same ModifiedAt
                                // and RowVersion values.
                                System.DateTime now = StartupChecks.DataAccess.ReadTimestamp();

                                string token = Utilities.CreateToken();

                                // The name validator's year, month and day parts go into the three
                                // setting columns. Conversions.ToInteger throws if a part is not
                                // numeric.
                                this.HeaderTable.Rows[0][StringTable.FirstSettingColumn()] = Conversions.ToInteger(this.GetNameValidator().YearPart);

                                this.HeaderTable.Rows[0][StringTable.SecondSettingColumn()] = Conversions.ToInteger(this.GetNameValidator().MonthPart);

                                this.HeaderTable.Rows[0][StringTable.ThirdSettingColumn()] = Conversions.ToInteger(this.GetNameValidator().DayPart);

                                // The status, workstation name and remark are rewritten on every
                                // update.
                                this.HeaderTable.Rows[0][StringTable.CachedString214()] = StringTable.EntryStatusValue();

                                this.HeaderTable.Rows[0][StringTable.WorkstationColumn()] = StartupChecks.DataAccess.GetWorkstationName();

                                this.HeaderTable.Rows[0][StringTable.RemarkColumn()] = StringTable.GetText4();

                                this.HeaderTable.Rows[0][StringTable.ModifiedAtColumn()] = now;

                                this.HeaderTable.Rows[0][StringTable.ModifiedByColumn()] = AppConfig.AuthToken;

                                // The header's row version is replaced with the new token, so once
                                // the batch runs the stored value differs from the one compared
                                // above.
                                this.HeaderTable.Rows[0][StringTable.RowVersionColumn()] = token;

                                // Count − 1 is the last index. With no detail rows it is −1, and
                                // the loop body never runs.
                                int lastDetail = this.DetailTable.Rows.Count - 1;

                                // checked makes an overflow of the int counter throw instead of
                                // wrapping around.
                                for (int i = 0; i <= lastDetail; i = checked(i + 1))
                                {
                                    // The CachedString849 key is trimmed before the length test,
                                    // so a line made only of blanks counts as empty and is flagged
                                    // deleted.
                                    bool emptyKey = Strings.Trim(this.DetailTable.Rows[i][StringTable.CachedString849()].ToString()).Length == 0;

                                    if (emptyKey)
                                    {
                                        // Lines are flagged as deleted rather than removed from
                                        // the table. Removing them would shift the indexes this
                                        // loop and BranchHistoryTable rely on, and the flag lets
                                        // UpdateRows handle them.
                                        this.DetailTable.Rows[i][StringTable.DeletedColumn()] = true;
                                    }
                                    else
                                    {
                                        // BranchHistoryTable is read at the same index i as
                                        // DetailTable, so both tables must hold their rows in the
                                        // same order, and BranchHistoryTable needs at least as
                                        // many rows. A line whose entry type is CachedString236
                                        // and whose AmountColumn is zero is flagged deleted.
                                        bool zeroFirstType = Operators.CompareString(this.BranchHistoryTable.Rows[i][StringTable.EntryTypeColumn()].ToString(), StringTable.CachedString236(), false) == 0 && decimal.Compare(Conversions.ToDecimal(this.DetailTable.Rows[i][StringTable.AmountColumn()]), 0m) == 0;

                                        if (zeroFirstType)
                                        {
                                            this.DetailTable.Rows[i][StringTable.DeletedColumn()] = true;
                                        }
                                        else
                                        {
                                            // The same zero-amount rule applies to entry type
                                            // CachedString881. Lines of any other type go on to
                                            // the debit check.
                                            bool zeroSecondType = Operators.CompareString(this.BranchHistoryTable.Rows[i][StringTable.EntryTypeColumn()].ToString(), StringTable.CachedString881(), false) == 0 && decimal.Compare(Conversions.ToDecimal(this.DetailTable.Rows[i][StringTable.AmountColumn()]), 0m) == 0;

                                            if (zeroSecondType)
                                            {
                                                this.DetailTable.Rows[i][StringTable.DeletedColumn()] = true;
                                            }
                                            else
                                            {
                                                // A line whose DebitColumn and CachedString854 are
                                                // both zero is dropped whatever its type. For
                                                // example, 0 and 0 is flagged deleted, while 0 and
                                                // 50 is kept.
                                                bool noAmounts = decimal.Compare(Conversions.ToDecimal(this.DetailTable.Rows[i][StringTable.DebitColumn()]), 0m) == 0 && decimal.Compare(Conversions.ToDecimal(this.DetailTable.Rows[i][StringTable.CachedString854()]), 0m) == 0;

                                                if (noAmounts)
                                                {
                                                    this.DetailTable.Rows[i][StringTable.DeletedColumn()] = true;
                                                }
                                                else
                                                {
                                                    // Each kept line takes the header's CachedString847,
                                                    // CachedString848, CachedString856 and
                                                    // CachedString227 values, then the same audit fields
                                                    // and token as the header.
                                                    this.DetailTable.Rows[i][StringTable.CachedString847()] = this.HeaderTable.Rows[0][StringTable.CachedString847()];

                                                    this.DetailTable.Rows[i][StringTable.CachedString848()] = this.HeaderTable.Rows[0][StringTable.CachedString848()];

                                                    this.DetailTable.Rows[i][StringTable.CachedString856()] = this.HeaderTable.Rows[0][StringTable.CachedString856()];

                                                    this.DetailTable.Rows[i][StringTable.CachedString227()] = this.HeaderTable.Rows[0][StringTable.CachedString227()];

                                                    this.DetailTable.Rows[i][StringTable.WorkstationColumn()] = StartupChecks.DataAccess.GetWorkstationName();

                                                    this.DetailTable.Rows[i][StringTable.RemarkColumn()] = StringTable.GetText4();

                                                    this.DetailTable.Rows[i][StringTable.ModifiedAtColumn()] = now;

                                                    this.DetailTable.Rows[i][StringTable.ModifiedByColumn()] = AppConfig.AuthToken;

                                                    this.DetailTable.Rows[i][StringTable.RowVersionColumn()] = token;

                                                    // Only stamped lines are counted; lines flagged
                                                    // deleted add nothing.
                                                    detailCount = checked(detailCount + 1);
                                                }
                                            }
                                        }
                                    }
                                }

                                // Unlike the detail loop, every summary row is stamped and counted
                                // with no deleted-flag check. So summaryCount always equals
                                // SummaryTable.Rows.Count here.
                                int summaryCount = 0;

                                int lastSummary = this.SummaryTable.Rows.Count - 1;

                                for (int i = 0; i <= lastSummary; i = checked(i + 1))
                                {
                                    this.SummaryTable.Rows[i][StringTable.CachedString847()] = this.HeaderTable.Rows[0][StringTable.CachedString847()];

                                    this.SummaryTable.Rows[i][StringTable.CachedString848()] = this.HeaderTable.Rows[0][StringTable.CachedString848()];

                                    this.SummaryTable.Rows[i][StringTable.CachedString856()] = this.HeaderTable.Rows[0][StringTable.CachedString856()];

                                    this.SummaryTable.Rows[i][StringTable.CachedString227()] = this.HeaderTable.Rows[0][StringTable.CachedString227()];

                                    this.SummaryTable.Rows[i][StringTable.WorkstationColumn()] = StartupChecks.DataAccess.GetWorkstationName();

                                    this.SummaryTable.Rows[i][StringTable.RemarkColumn()] = StringTable.GetText4();

                                    this.SummaryTable.Rows[i][StringTable.ModifiedAtColumn()] = now;

                                    this.SummaryTable.Rows[i][StringTable.ModifiedByColumn()] = AppConfig.AuthToken;

                                    this.SummaryTable.Rows[i][StringTable.RowVersionColumn()] = token;

                                    summaryCount = checked(summaryCount + 1);
                                }

                                // True only when no detail line was kept and SummaryTable has no
                                // rows at all. For example, three detail lines that all have zero
                                // amounts, plus an empty summary table, give 0 and 0.
                                bool nothingSaved = detailCount == 0 && summaryCount == 0;

                                if (nothingSaved)
                                {
                                    // The header itself is then flagged deleted, and UpdateRows
                                    // receives it with that flag set.
                                    this.HeaderTable.Rows[0][StringTable.DeletedColumn()] = true;
                                }

                                // The header, detail and summary updates and the optional branch
                                // delete all run between BeginBatch and RunBatch,
                                // so they are committed together.
                                StartupChecks.DataAccess.BeginBatch();

                                // UpdateRows is called for all three tables whatever the counts
                                // are, with the header first.
                                StartupChecks.DataAccess.UpdateRows(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.HeaderTableName(), this.HeaderTable);

                                StartupChecks.DataAccess.UpdateRows(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.DetailTableName(), this.DetailTable);

                                StartupChecks.DataAccess.UpdateRows(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.SummaryTableName(), this.SummaryTable);

                                // The branch rows are deleted only in a valid session and under
                                // the same nothing-kept condition that flagged the header.
                                bool removeBranch = StartupChecks.IsSessionValid && detailCount == 0 && summaryCount == 0;

                                if (removeBranch)
                                {
                                    // The branch filter uses the two text boxes, not the header
                                    // row. Both values pass through EscapeValue before they are put
                                    // into the condition.
                                    branchFilter = StartupChecks.DataAccess.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.BranchTableName(), StringTable.CachedString847()) + StringTable.CachedString215() + StartupChecks.DataAccess.EscapeValue(this.GetFirstTextBox().Text) + StringTable.LoadString430();

                                    // AndKeyword joins the two column conditions, so only branch
                                    // rows that match both text box values are deleted.
                                    branchFilter = branchFilter + StartupChecks.DataAccess.AndKeyword();

                                    branchFilter = branchFilter + StartupChecks.DataAccess.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.BranchTableName(), StringTable.CachedString848()) + StringTable.CachedString215() + StartupChecks.DataAccess.EscapeValue(this.GetSecondTextBox().Text) + StringTable.LoadString430();

                                    // DeleteRows is queued in the same batch, after the three
                                    // updates.
                                    StartupChecks.DataAccess.DeleteRows(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.BranchTableName(), branchFilter);
                                }

                                // Executes the queued writes. Nothing above reaches the database
                                // until this call.
                                StartupChecks.DataAccess.RunBatch(StartupChecks.DataSource);

                                // The mail step starts only after RunBatch has returned. If
                                // sending throws, the saved data is already written, and the
                                // exception leaves this method before Slot0 is returned.
                                bool notify = StartupChecks.IsSessionValid && prefixChanged;

                                if (notify)
                                {
                                    string body = StringTable.GetText4();

                                    MailSender mail = new MailSender();

                                    // The body collects the AuthToken line, the header's two key
                                    // values trimmed and joined by CachedString249, and the chosen
                                    // branchPrefix. Each line ends with GetText1.
                                    body = body + StringTable.GetText6() + AppConfig.AuthToken + StringTable.GetText1();

                                    body = body + StringTable.BranchLineLabel() + this.HeaderTable.Rows[0][StringTable.CachedString847()].ToString().Trim() + StringTable.CachedString249() + this.HeaderTable.Rows[0][StringTable.CachedString848()].ToString().Trim() + StringTable.GetText1();

                                    body = body + StringTable.PrefixLineLabel() + branchPrefix + StringTable.GetText1();

                                    mail.SetHost(StringTable.GetText31());

                                    mail.SetPort(2550);

                                    bool hidden = AppConfig.IsHidden;

                                    // AppConfig.IsHidden decides which first recipient is added.
                                    // The GetText32 address is added in both cases and is also
                                    // used as the sender address.
                                    if (hidden)
                                    {
                                        mail.AddTo(StringTable.PrimaryRecipientAddress(), StringTable.LoadString559());
                                    }
                                    else
                                    {
                                        mail.AddTo(StringTable.AlternateRecipientAddress(), StringTable.AlternateRecipientName());
                                    }

                                    mail.AddTo(StringTable.GetText32(), AppConfig.FooterText + StringTable.GetText33());

                                    mail.SetSenderAddress(StringTable.GetText32());

                                    mail.SetSenderName(AppConfig.FooterText + StringTable.GetText33());

                                    mail.SetSubject(StringTable.GetText34() + AppConfig.CompanyName.Trim() + StringTable.SubjectSuffix());

                                    mail.SetBody(body);

                                    mail.Send();

                                    // After sending, the user sees a message box with the
                                    // ErrorTitleKey caption, the NotificationSentMessageKey text
                                    // and an exclamation icon.
                                    caption = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.SaveEntryMessageKey(), StringTable.ErrorTitleKey(), AppConfig.LastFileName);

                                    message = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.SaveEntryMessageKey(), StringTable.NotificationSentMessageKey(), AppConfig.LastFileName);

                                    System.Windows.Forms.MessageBox.Show(message, caption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                                }

                                // Slot0 is returned whether or not the header was flagged deleted
                                // or a mail was sent.
                                result = BranchMaintenanceForm.ColumnSlot.Slot0;
                            }
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Insert path, whose balance check and confirmation dialog mirror SaveEntry and give the
        /// same Slot3, Slot2 and Slot1 results. Instead of re-reading a stored row, it counts
        /// headers with the same keys when CanSubmit returns false, and stops with Slot4 if any
        /// exist. Rows get both Created and Modified audit fields and go through InsertRows rather
        /// than UpdateRows. This path has no branch delete and no mail.
        /// </summary>
        private BranchMaintenanceForm.ColumnSlot SaveEntryChecked(object sender, EventArgs e)
        {
            SchemaNode query = new SchemaNode();

            // Same exact decimal comparison as SaveEntry, but the messages are looked up under
            // SaveCheckedMessageKey.
            bool unbalanced = decimal.Compare(this.currentAmount, this.creditTotal) != 0;

            BranchMaintenanceForm.ColumnSlot result;

            if (unbalanced)
            {
                string caption = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.SaveCheckedMessageKey(), StringTable.ErrorTitleKey(), AppConfig.LastFileName);

                string message = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.SaveCheckedMessageKey(), StringTable.UnbalancedMessageKey(), AppConfig.LastFileName);

                System.Windows.Forms.MessageBox.Show(message, caption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand, System.Windows.Forms.MessageBoxDefaultButton.Button1);

                result = BranchMaintenanceForm.ColumnSlot.Slot3;
            }
            else
            {
                string caption = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.SaveCheckedMessageKey(), StringTable.ConfirmTitleKey(), AppConfig.LastFileName);

                string message = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.SaveCheckedMessageKey(), StringTable.ConfirmMessageKey(), AppConfig.LastFileName);

                DialogResult answer = System.Windows.Forms.MessageBox.Show(message, caption, System.Windows.Forms.MessageBoxButtons.YesNoCancel, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button3);

                bool cancelled = answer == System.Windows.Forms.DialogResult.Cancel;

                if (cancelled)
                {
                    result = BranchMaintenanceForm.ColumnSlot.Slot2;
                }
                else
                {
                    bool declined = answer == System.Windows.Forms.DialogResult.No;

                    if (declined)
                    {
                        result = BranchMaintenanceForm.ColumnSlot.Slot1;
                    }
                    else
                    {
                        // CanSubmit is called here and twice more below. All three calls must give
                        // the same answer, or the duplicate check, the voucher call and the header
                        // insert will disagree.
                        bool isNew = !this.CanSubmit();

                        if (isNew)
                        {
                            query.Reset();

                            query.Title = StartupChecks.DataSource;

                            query.Description = StartupChecks.SessionToken;

                            query.Note = StringTable.HeaderTableName();

                            // Name holds a CountColumn expression over CachedString847, so the
                            // query returns a count rather than rows. The filter matches both key
                            // columns in the same way as SaveEntry's filter.
                            query.Name = StartupChecks.DataAccess.CountColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.HeaderTableName(), StringTable.CachedString847());

                            string filter = StartupChecks.DataAccess.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.HeaderTableName(), StringTable.CachedString847()) + StringTable.CachedString215() + StartupChecks.DataAccess.EscapeValue(this.HeaderTable.Rows[0][StringTable.CachedString847()].ToString()) + StringTable.CachedString216();

                            filter = filter + StringTable.CachedString217() + StartupChecks.DataAccess.AndKeyword();

                            filter = filter + StringTable.CachedString217() + StartupChecks.DataAccess.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.HeaderTableName(), StringTable.CachedString848()) + StringTable.CachedString215() + StartupChecks.DataAccess.EscapeValue(this.HeaderTable.Rows[0][StringTable.CachedString848()].ToString()) + StringTable.CachedString216();

                            query.Alias = filter;

                            // The ScalarInteger result is widened to decimal and compared with
                            // zero. Any count of one or more, such as 1, means a header with these
                            // keys already exists.
                            bool exists = decimal.Compare(new decimal(StartupChecks.DataAccess.ScalarInteger(query)), 0m) > 0;

                            if (exists)
                            {
                                caption = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.SaveCheckedMessageKey(), StringTable.ErrorTitleKey(), AppConfig.LastFileName);

                                message = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.SaveCheckedMessageKey(), StringTable.RecordExistsMessageKey(), AppConfig.LastFileName);

                                System.Windows.Forms.MessageBox.Show(message, caption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand, System.Windows.Forms.MessageBoxDefaultButton.Button1);

                                result = BranchMaintenanceForm.ColumnSlot.Slot4;

                                // Early return while nothing has been stamped yet, so the tables
                                // are unchanged.
                                return result;
                            }
                        }

                        // This timestamp and token are shared by every row stamped in this save,
                        // as in SaveEntry.
                        System.DateTime now = StartupChecks.DataAccess.ReadTimestamp();

                        string token = Utilities.CreateToken();

                        this.HeaderTable.Rows[0][StringTable.FirstSettingColumn()] = Conversions.ToInteger(this.GetNameValidator().YearPart);

                        this.HeaderTable.Rows[0][StringTable.SecondSettingColumn()] = Conversions.ToInteger(this.GetNameValidator().MonthPart);

                        this.HeaderTable.Rows[0][StringTable.ThirdSettingColumn()] = Conversions.ToInteger(this.GetNameValidator().DayPart);

                        this.HeaderTable.Rows[0][StringTable.CachedString214()] = StringTable.EntryStatusValue();

                        // Unlike SaveEntry, the created and modified fields are both set to the
                        // same time and user, and no workstation or remark column is written.
                        this.HeaderTable.Rows[0][StringTable.CreatedAtColumn()] = now;

                        this.HeaderTable.Rows[0][StringTable.CreatedByColumn()] = AppConfig.AuthToken;

                        this.HeaderTable.Rows[0][StringTable.ModifiedAtColumn()] = now;

                        this.HeaderTable.Rows[0][StringTable.ModifiedByColumn()] = AppConfig.AuthToken;

                        this.HeaderTable.Rows[0][StringTable.RowVersionColumn()] = token;

                        int detailCount = 0;

                        int lastDetail = this.DetailTable.Rows.Count - 1;

                        // Uses the same four deletion rules as SaveEntry's detail loop, with the
                        // same need for BranchHistoryTable rows to line up with DetailTable rows.
                        for (int i = 0; i <= lastDetail; i = checked(i + 1))
                        {
                            bool emptyKey = Strings.Trim(this.DetailTable.Rows[i][StringTable.CachedString849()].ToString()).Length == 0;

                            if (emptyKey)
                            {
                                this.DetailTable.Rows[i][StringTable.DeletedColumn()] = true;
                            }
                            else
                            {
                                bool zeroFirstType = Operators.CompareString(this.BranchHistoryTable.Rows[i][StringTable.EntryTypeColumn()].ToString(), StringTable.CachedString236(), false) == 0 && decimal.Compare(Conversions.ToDecimal(this.DetailTable.Rows[i][StringTable.AmountColumn()]), 0m) == 0;

                                if (zeroFirstType)
                                {
                                    this.DetailTable.Rows[i][StringTable.DeletedColumn()] = true;
                                }
                                else
                                {
                                    bool zeroSecondType = Operators.CompareString(this.BranchHistoryTable.Rows[i][StringTable.EntryTypeColumn()].ToString(), StringTable.CachedString881(), false) == 0 && decimal.Compare(Conversions.ToDecimal(this.DetailTable.Rows[i][StringTable.AmountColumn()]), 0m) == 0;

                                    if (zeroSecondType)
                                    {
                                        this.DetailTable.Rows[i][StringTable.DeletedColumn()] = true;
                                    }
                                    else
                                    {
                                        bool noAmounts = decimal.Compare(Conversions.ToDecimal(this.DetailTable.Rows[i][StringTable.DebitColumn()]), 0m) == 0 && decimal.Compare(Conversions.ToDecimal(this.DetailTable.Rows[i][StringTable.CachedString854()]), 0m) == 0;

                                        if (noAmounts)
                                        {
                                            this.DetailTable.Rows[i][StringTable.DeletedColumn()] = true;
                                        }
                                        else
                                        {
                                            this.DetailTable.Rows[i][StringTable.CachedString847()] = this.HeaderTable.Rows[0][StringTable.CachedString847()];

                                            this.DetailTable.Rows[i][StringTable.CachedString848()] = this.HeaderTable.Rows[0][StringTable.CachedString848()];

                                            this.DetailTable.Rows[i][StringTable.CachedString856()] = this.HeaderTable.Rows[0][StringTable.CachedString856()];

                                            this.DetailTable.Rows[i][StringTable.CachedString227()] = this.HeaderTable.Rows[0][StringTable.CachedString227()];

                                            // Kept lines get their Created and Modified fields set
                                            // to the same now and AuthToken.
                                            this.DetailTable.Rows[i][StringTable.CreatedAtColumn()] = now;

                                            this.DetailTable.Rows[i][StringTable.CreatedByColumn()] = AppConfig.AuthToken;

                                            this.DetailTable.Rows[i][StringTable.ModifiedAtColumn()] = now;

                                            this.DetailTable.Rows[i][StringTable.ModifiedByColumn()] = AppConfig.AuthToken;

                                            this.DetailTable.Rows[i][StringTable.RowVersionColumn()] = token;

                                            detailCount = checked(detailCount + 1);
                                        }
                                    }
                                }
                            }
                        }

                        int summaryCount = 0;

                        int lastSummary = this.SummaryTable.Rows.Count - 1;

                        // Unlike SaveEntry, summary rows already flagged deleted are skipped and
                        // not counted, so summaryCount can be smaller than the row count.
                        for (int i = 0; i <= lastSummary; i = checked(i + 1))
                        {
                            // Conversions.ToBoolean reads the DeletedColumn value. A row whose
                            // flag is false is stamped, and a row whose flag is true is left as it
                            // is.
                            bool active = !Conversions.ToBoolean(this.SummaryTable.Rows[i][StringTable.DeletedColumn()]);

                            if (active)
                            {
                                this.SummaryTable.Rows[i][StringTable.CachedString847()] = this.HeaderTable.Rows[0][StringTable.CachedString847()];

                                this.SummaryTable.Rows[i][StringTable.CachedString848()] = this.HeaderTable.Rows[0][StringTable.CachedString848()];

                                this.SummaryTable.Rows[i][StringTable.CachedString856()] = this.HeaderTable.Rows[0][StringTable.CachedString856()];

                                this.SummaryTable.Rows[i][StringTable.CachedString227()] = this.HeaderTable.Rows[0][StringTable.CachedString227()];

                                this.SummaryTable.Rows[i][StringTable.CreatedAtColumn()] = now;

                                this.SummaryTable.Rows[i][StringTable.CreatedByColumn()] = AppConfig.AuthToken;

                                this.SummaryTable.Rows[i][StringTable.ModifiedAtColumn()] = now;

                                this.SummaryTable.Rows[i][StringTable.ModifiedByColumn()] = AppConfig.AuthToken;

                                this.SummaryTable.Rows[i][StringTable.RowVersionColumn()] = token;

                                summaryCount = checked(summaryCount + 1);
                            }
                        }

                        // SaveVoucher runs before BeginBatch and outside it. It is called
                        // only for an existing header, and only when at least one line or summary
                        // row is kept.
                        bool saveVoucher = this.CanSubmit() && (detailCount > 0 || summaryCount > 0);

                        // SaveVoucher receives the same token that the stamped rows carry.
                        if (saveVoucher)
                        {
                            this.SaveVoucher(token);
                        }

                        // When no line or summary row is kept, nothing is written, yet Slot0 is
                        // still returned.
                        bool hasRows = detailCount > 0 || summaryCount > 0;

                        if (hasRows)
                        {
                            StartupChecks.DataAccess.BeginBatch();

                            // The header row is inserted only when CanSubmit is false; otherwise
                            // only the detail and summary rows are inserted.
                            bool insertHeader = !this.CanSubmit();

                            if (insertHeader)
                            {
                                StartupChecks.DataAccess.InsertRows(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.HeaderTableName(), this.HeaderTable);
                            }

                            // The whole DetailTable is passed, including lines flagged as deleted
                            // above. What InsertRows does with that flag decides whether they
                            // reach the database.
                            StartupChecks.DataAccess.InsertRows(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.DetailTableName(), this.DetailTable);

                            // The whole SummaryTable is passed, including the rows skipped above
                            // because they were flagged deleted.
                            StartupChecks.DataAccess.InsertRows(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.SummaryTableName(), this.SummaryTable);

                            // Runs the queued inserts as one batch.
                            StartupChecks.DataAccess.RunBatch(StartupChecks.DataSource);
                        }

                        result = BranchMaintenanceForm.ColumnSlot.Slot0;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Focuses the main grid and moves the current cell to column 0 of the current row. It then
        /// opens the account lookup for that row and sends the CachedString245 keystrokes. The grid
        /// must already have a current cell, because its RowIndex is read before the cell moves.
        /// </summary>
        private void EditKeyCell(object sender, EventArgs e)
        {
            this.GetMainGrid().Select();

            this.GetMainGrid().CurrentCell = this.GetMainGrid()[0, this.GetMainGrid().CurrentCell.RowIndex];

            this.GetMainGrid().OpenAccountLookup(this.GetMainGrid().CurrentCell.RowIndex);

            // SendKeys.Send goes to whichever control has focus, which is why Select runs first.
            SendKeys.Send(StringTable.CachedString245());
        }

        /// <summary>
        /// Its only action is to call ShowSettingsDialog.
        /// </summary>
        private void CloseForm(object sender, EventArgs e)
        {
            this.ShowSettingsDialog();
        }

        /// <summary>
        /// Same steps as EditKeyCell, but for column 1 and with OpenCostCentreLookup.
        /// </summary>
        private void EditNameCell(object sender, EventArgs e)
        {
            this.GetMainGrid().Select();

            this.GetMainGrid().CurrentCell = this.GetMainGrid()[1, this.GetMainGrid().CurrentCell.RowIndex];

            this.GetMainGrid().OpenCostCentreLookup(this.GetMainGrid().CurrentCell.RowIndex);

            SendKeys.Send(StringTable.CachedString245());
        }

        /// <summary>
        /// Same steps for column 3, with OpenPartLookup.
        /// </summary>
        private void EditValueCell(object sender, EventArgs e)
        {
            this.GetMainGrid().Select();

            this.GetMainGrid().CurrentCell = this.GetMainGrid()[3, this.GetMainGrid().CurrentCell.RowIndex];

            this.GetMainGrid().OpenPartLookup(this.GetMainGrid().CurrentCell.RowIndex);

            SendKeys.Send(StringTable.CachedString245());
        }

        /// <summary>
        /// Its only action is to call ShowLookupDialog.
        /// </summary>
        private void OnRefreshClicked(object sender, EventArgs e)
        {
            this.ShowLookupDialog();
        }

        /// <summary>
        /// Builds an empty table of eleven columns: six strings that default to the GetText4 value
        /// and five decimals that default to 0. Each column name is its caption in lower case.
        /// </summary>
        private DataTable CreateTableSchema()
        {
            DataTable table = new DataTable();

            // A new DataColumn is created for each column, because a DataColumn that already
            // belongs to a table's collection cannot be added again.
            DataColumn column = new DataColumn();

            column.Caption = StringTable.KeyCaption();

            // ToLower uses the current culture when it lower-cases the caption.
            column.ColumnName = column.Caption.ToLower();

            column.DataType = typeof(String);

            column.DefaultValue = StringTable.GetText4();

            table.Columns.Add(column);

            column = new DataColumn();

            column.Caption = StringTable.NameCaption();

            column.ColumnName = column.Caption.ToLower();

            column.DataType = typeof(String);

            column.DefaultValue = StringTable.GetText4();

            table.Columns.Add(column);

            column = new DataColumn();

            column.Caption = StringTable.AmountCaption1();

            column.ColumnName = column.Caption.ToLower();

            column.DataType = typeof(decimal);

            // New rows start with zero in this amount column rather than DBNull.
            column.DefaultValue = 0;

            table.Columns.Add(column);

            column = new DataColumn();

            column.Caption = StringTable.TextCaption1();

            column.ColumnName = column.Caption.ToLower();

            column.DataType = typeof(String);

            column.DefaultValue = StringTable.GetText4();

            table.Columns.Add(column);

            column = new DataColumn();

            column.Caption = StringTable.CachedString875();

            column.ColumnName = column.Caption.ToLower();

            column.DataType = typeof(String);

            column.DefaultValue = StringTable.GetText4();

            table.Columns.Add(column);

            column = new DataColumn();

            column.Caption = StringTable.TextCaption2();

            column.ColumnName = column.Caption.ToLower();

            column.DataType = typeof(String);

            column.DefaultValue = StringTable.GetText4();

            table.Columns.Add(column);

            column = new DataColumn();

            column.Caption = StringTable.TextCaption3();

            column.ColumnName = column.Caption.ToLower();

            column.DataType = typeof(String);

            column.DefaultValue = StringTable.GetText4();

            table.Columns.Add(column);

            column = new DataColumn();

            column.Caption = StringTable.AmountCaption2();

            column.ColumnName = column.Caption.ToLower();

            column.DataType = typeof(decimal);

            column.DefaultValue = 0;

            table.Columns.Add(column);

            column = new DataColumn();

            column.Caption = StringTable.AmountCaption3();

            column.ColumnName = column.Caption.ToLower();

            column.DataType = typeof(decimal);

            column.DefaultValue = 0;

            table.Columns.Add(column);

            column = new DataColumn();

            column.Caption = StringTable.AmountCaption4();

            column.ColumnName = column.Caption.ToLower();

            column.DataType = typeof(decimal);

            column.DefaultValue = 0;

            table.Columns.Add(column);

            column = new DataColumn();

            column.Caption = StringTable.AmountCaption5();

            column.ColumnName = column.Caption.ToLower();

            column.DataType = typeof(decimal);

            column.DefaultValue = 0;

            table.Columns.Add(column);

            // CaseSensitive makes string comparisons in this table's sorts, filters and Select
            // calls case-sensitive, so "a" and "A" are different values.
            table.CaseSensitive = true;

            DataTable result = table;

            return result;
        }

        private DataView CreateSummaryView()
        {
            // Sorts SummaryTable by CachedString849 followed by the four SummarySortPart pieces,
            // joined into one Sort expression. A DataView reflects later changes to its table.
            DataView view = new DataView(this.SummaryTable);

            string sort = StringTable.CachedString849();

            sort = sort + StringTable.SummarySortPart1();

            sort = sort + StringTable.SummarySortPart2();

            sort = sort + StringTable.SummarySortPart3();

            sort = sort + StringTable.SummarySortPart4();

            view.Sort = sort;

            DataView result = view;

            return result;
        }

        private DataView CreateCatalogView()
        {
            // Sorts BranchDetailTable by KeyCaption plus three CatalogSortPart pieces, and each
            // call returns a new view.
            DataView view = new DataView(this.BranchDetailTable);

            string sort = StringTable.KeyCaption();

            sort = sort + StringTable.CatalogSortPart1();

            sort = sort + StringTable.CatalogSortPart2();

            sort = sort + StringTable.CatalogSortPart3();

            view.Sort = sort;

            DataView result = view;

            return result;
        }

        private DataView CreateCatalogListView()
        {
            // Uses only the first two sort pieces of CreateCatalogView. Its order matches that
            // view on those keys but ignores the remaining ones.
            DataView view = new DataView(this.BranchDetailTable);

            string sort = StringTable.KeyCaption();

            sort = sort + StringTable.CatalogSortPart1();

            view.Sort = sort;

            DataView result = view;

            return result;
        }
    }
}
