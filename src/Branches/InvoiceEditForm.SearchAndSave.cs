/*
 * Handles voucher lookup and saving for the invoice edit form. Two lookup handlers query the LS
 * table for one voucher number of the current voucher type and currency. Each compares that number
 * with the typed one by an operator string; one sorts ascending and one descending. Each loads the
 * result into the box and sends a keystroke to it. The save handler picks SaveRecord or
 * SaveRecord2 by headerDirty, and on Saved, Discarded or Invalid returns the form to browse mode
 * and reloads. SaveRecord2 confirms with the user and checks the stored header against lookupKey.
 * It then stamps five tables with one timestamp, user and token, derives history and summary
 * totals from the lines, and writes all five in one batch.
 */
using App;
using App.Controls;
using Localization;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Data;
using System.Windows.Forms;

namespace Branches
{
    public partial class InvoiceEditForm : FileDropControl
    {
        private void OnSearchClick(object sender, EventArgs e)
        {
            // The SchemaNode describes one scalar read. Title and Description carry the data
            // source and session, Note the LS table, Name the selected column 848, Alias the
            // filter and Mapping the sort order.
            var query = new SchemaNode();
            query.Reset();
            query.Title = StartupChecks.DataSource;
            query.Description = StartupChecks.SessionToken;
            query.Note = StringTable.LS();
            query.Name = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.LS(), StringTable.CachedString848());
            // The filter is three comparisons joined with AndKeyword, each value passed through
            // EscapeValue: 847 equals the voucher type box, 214 equals currencyCodeLabel, and 848
            // relates to the voucher number box by the operator string CachedString229.
            // CachedString217 is placed between the parts as a separator.
            var condition = string.Concat(StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.LS(), StringTable.CachedString847()), StringTable.CachedString215(), StartupChecks.ActiveStore.EscapeValue(VoucherTypeTextBox().Text), StringTable.CachedString216());
            condition = string.Concat(condition, StringTable.CachedString217(), StartupChecks.ActiveStore.AndKeyword());
            condition = string.Concat(condition, StringTable.CachedString217(), StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.LS(), StringTable.CachedString214()), StringTable.CachedString215(), StartupChecks.ActiveStore.EscapeValue(currencyCodeLabel), StringTable.CachedString216());
            condition = string.Concat(condition, StringTable.CachedString217(), StartupChecks.ActiveStore.AndKeyword());
            condition = string.Concat(condition, StringTable.CachedString217(), StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.LS(), StringTable.CachedString848()), StringTable.CachedString229(), StartupChecks.ActiveStore.EscapeValue(VoucherNoTextBox().Text), StringTable.CachedString216());
            query.Alias = condition;
            // The read returns a single value sorted ascending on 848, so the first matching
            // number in that order comes back.
            query.Mapping = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.LS(), StringTable.CachedString848());
            // Width and Precision are set exactly as in OnNameSearchClick; the two lookups differ
            // only in the comparison string, the sort direction and the message keys.
            query.Width = 0;
            query.Precision = 1;
            // The result is trimmed without a null check, so a blank string is what signals that
            // no voucher matched.
            var found = StartupChecks.ActiveStore.ScalarText(query);
            if (found.Trim().Length == 0)
            {
                // Caption and message are looked up by the form's object path plus the UH key,
                // with OM as the caption key and Uh as the message key. Focus goes back to the
                // voucher number box so the user can retype.
                var caption = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.UH(), StringTable.OM(), AppConfig.LastFileName);
                var message = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.UH(), StringTable.Uh(), AppConfig.LastFileName);
                MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                VoucherNoTextBox().Focus();
            }
            else
            {
                VoucherNoTextBox().Text = found;
                VoucherNoTextBox().Focus();
                // After the found number is put in the box, the keystroke string CachedString245
                // is sent to the focused box, so whatever the box does on that key runs against
                // the new number.
                SendKeys.Send(StringTable.CachedString245());
            }
        }

        /// <summary>
        /// Mirrors OnSearchClick except that 848 is compared with CachedString228 and sorted with
        /// DescendingKeyword, so the last match in ascending order is returned; its messages use
        /// the UI key.
        /// </summary>
        private void OnNameSearchClick(object sender, EventArgs e)
        {
            var query = new SchemaNode();
            query.Reset();
            query.Title = StartupChecks.DataSource;
            query.Description = StartupChecks.SessionToken;
            query.Note = StringTable.LS();
            query.Name = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.LS(), StringTable.CachedString848());
            var condition = string.Concat(StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.LS(), StringTable.CachedString847()), StringTable.CachedString215(), StartupChecks.ActiveStore.EscapeValue(VoucherTypeTextBox().Text), StringTable.CachedString216());
            condition = string.Concat(condition, StringTable.CachedString217(), StartupChecks.ActiveStore.AndKeyword());
            condition = string.Concat(condition, StringTable.CachedString217(), StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.LS(), StringTable.CachedString214()), StringTable.CachedString215(), StartupChecks.ActiveStore.EscapeValue(currencyCodeLabel), StringTable.CachedString216());
            condition = string.Concat(condition, StringTable.CachedString217(), StartupChecks.ActiveStore.AndKeyword());
            condition = string.Concat(condition, StringTable.CachedString217(), StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.LS(), StringTable.CachedString848()), StringTable.CachedString228(), StartupChecks.ActiveStore.EscapeValue(VoucherNoTextBox().Text), StringTable.CachedString216());
            query.Alias = condition;
            query.Mapping = string.Concat(StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.LS(), StringTable.CachedString848()), StringTable.CachedString217(), StartupChecks.ActiveStore.DescendingKeyword());
            query.Width = 0;
            query.Precision = 1;
            var found = StartupChecks.ActiveStore.ScalarText(query);
            if (found.Trim().Length == 0)
            {
                var caption = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.UI(), StringTable.OM(), AppConfig.LastFileName);
                var message = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.UI(), StringTable.Ui(), AppConfig.LastFileName);
                MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                VoucherNoTextBox().Focus();
            }
            else
            {
                VoucherNoTextBox().Text = found;
                VoucherNoTextBox().Focus();
                SendKeys.Send(StringTable.CachedString245());
            }
        }

        /// <summary>
        /// The save path is chosen by headerDirty: SaveRecord when it is set, SaveRecord2
        /// otherwise.
        /// </summary>
        private void OnSaveClicked(object sender, EventArgs e)
        {
            SaveResult result;
            if (headerDirty)
            {
                result = SaveRecord(sender, e);
            }
            else
            {
                result = SaveRecord2(sender, e);
            }

            // Saved, Discarded and Invalid all end the edit session, so the form locks again even
            // when nothing was written. Cancelled and Rejected leave the form as it is so the user
            // can keep editing.
            if (result == SaveResult.Saved || result == SaveResult.Discarded || result == SaveResult.Invalid)
            {
                headerDirty = false;
                isEditing = false;
                // In browse mode only the voucher type and number boxes and the voucher search
                // button stay usable. The date, customer, invoice, due date, currency, rate and
                // staff controls, the grid, and the account, cost center and particular search
                // buttons are switched off.
                VoucherTypeTextBox().SetEditable(true);
                VoucherNoTextBox().SetEditable(true);
                SearchVoucherNoButton().Armed = true;
                TranDateBox().ControlEnabled = false;
                CustCodeTextBox().SetEditable(false);
                SearchCustCodeButton().Armed = false;
                InvoiceNoTextBox().SetEditable(false);
                DueDateBox().ControlEnabled = false;
                GetCurrencyBox().SetEnabled(false);
                GetExchRateBox().SetActive(false);
                GetInChargeBox().SetEditable(false);
                GetSearchStaffButton().Armed = false;
                ((ExtendedDataGrid)InvDetailGrid()).SetStylingEnabled(false);
                InvDetailGrid().ReadOnly = true;
                InvDetailGrid().SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                SearchAcctCodeButton().Armed = false;
                SearchCostCenterButton().Armed = false;
                SearchParticularButton().Armed = false;
                // The record for the boxes is reloaded with LoadRecord(false). If it returns
                // false, ResetForm clears the form for the current voucher type and the voucher
                // number box is set to GetText4.
                if (!LoadRecord(false))
                {
                    ResetForm(VoucherTypeTextBox().Text);
                    VoucherNoTextBox().Text = StringTable.GetText4();
                }

                VoucherNoTextBox().Focus();
            }
        }

        /// <summary>
        /// Returns Rejected on a negative running total and Cancelled or Discarded from the prompt.
        /// It returns Invalid when the stored header is missing or its KK value differs from
        /// lookupKey, and Saved after the batch runs. Every row it writes gets the same KL
        /// timestamp, the Kl value from AppConfig.AuthToken and the same KK token.
        /// </summary>
        private SaveResult SaveRecord2(object sender, EventArgs e)
        {
            var query = new SchemaNode();
            string caption, message;
            // Example: a runningTotal of -0.01 is refused here before any prompt; zero passes.
            if (decimal.Compare(runningTotal, decimal.Zero) < 0)
            {
                caption = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.UJ(), StringTable.OM(), AppConfig.LastFileName);
                message = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.UJ(), StringTable.Uj(), AppConfig.LastFileName);
                MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                return SaveResult.Rejected;
            }

            caption = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.UJ(), StringTable.UK(), AppConfig.LastFileName);
            message = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.UJ(), StringTable.Uk(), AppConfig.LastFileName);
            // Button3, Cancel, is the default, so pressing Enter on the prompt neither saves nor
            // discards.
            var answer = MessageBox.Show(message, caption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question,
                MessageBoxDefaultButton.Button3);
            if (answer == DialogResult.Cancel)
            {
                return SaveResult.Cancelled;
            }

            if (answer == DialogResult.No)
            {
                // Discarded writes nothing, yet OnSaveClicked still leaves edit mode and reloads,
                // which drops the unsaved changes.
                return SaveResult.Discarded;
            }

            // headerTable must hold at least one row. Its 847 and 848 values are the key used to
            // read the stored header back with AllColumns.
            DataRow header = headerTable.Rows[0];
            query.Reset();
            query.Title = StartupChecks.DataSource;
            query.Description = StartupChecks.SessionToken;
            query.Note = StringTable.LS();
            query.Name = StartupChecks.ActiveStore.AllColumns();
            var condition = string.Concat(StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.LS(), StringTable.CachedString847()), StringTable.CachedString215(),
                StartupChecks.ActiveStore.EscapeValue(header[StringTable.CachedString847()].ToString()), StringTable.CachedString216());
            condition = string.Concat(condition, StringTable.CachedString217(), StartupChecks.ActiveStore.AndKeyword());
            condition = string.Concat(condition, StringTable.CachedString217(), StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.LS(), StringTable.CachedString848()),
                StringTable.CachedString215(), StartupChecks.ActiveStore.EscapeValue(header[StringTable.CachedString848()].ToString()), StringTable.CachedString216());
            query.Alias = condition;
            query.Destination = StringTable.UL();
            DataTable current = StartupChecks.ActiveStore.QueryTable(query);
            if (current.Rows.Count == 0)
            {
                caption = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.UJ(), StringTable.OM(), AppConfig.LastFileName);
                message = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.UJ(), StringTable.Ub(), AppConfig.LastFileName);
                MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand,
                    MessageBoxDefaultButton.Button1);
                return SaveResult.Invalid;
            }

            // The stored KK value must equal lookupKey. This method writes a fresh token into KK
            // on every row it saves, so a differing value means the stored header was stamped by a
            // different save.
            if (Operators.CompareString(current.Rows[0][StringTable.KK()].ToString(), lookupKey, false) != 0)
            {
                caption = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.UJ(), StringTable.OM(), AppConfig.LastFileName);
                message = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.UJ(), StringTable.Ul(), AppConfig.LastFileName);
                MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand,
                    MessageBoxDefaultButton.Button1);
                return SaveResult.Invalid;
            }

            // The timestamp comes from the store rather than the local clock, and one token is
            // created for the whole save, so all rows in this batch share both.
            DateTime now = StartupChecks.ActiveStore.ReadTimestamp();
            string token = Utilities.CreateToken();
            // acctDetailTable must hold at least one row. Only row 0 is stamped, and it is the
            // source of 369, 849, Lz, Ly and 852 for the history and summary rows.
            DataRow detail = acctDetailTable.Rows[0];
            header[StringTable.MQ()] = TranDateBox().YearPart;
            header[StringTable.Mq()] = TranDateBox().MonthPart;
            header[StringTable.MR()] = TranDateBox().DayPart;
            header[StringTable.CachedString214()] = currencyCodeLabel;
            header[StringTable.KL()] = now;
            header[StringTable.Kl()] = AppConfig.AuthToken;
            header[StringTable.KK()] = token;
            detail[StringTable.CachedString847()] = header[StringTable.CachedString847()];
            detail[StringTable.CachedString848()] = header[StringTable.CachedString848()];
            detail[StringTable.CachedString856()] = header[StringTable.CachedString856()];
            detail[StringTable.KL()] = now;
            detail[StringTable.Kl()] = AppConfig.AuthToken;
            detail[StringTable.KK()] = token;

            int savedLines = 0;
            // Lines with a blank 849 or a zero lb amount are marked oL instead of being stamped;
            // savedLines counts the others. Example: three lines with 849 values "A", "" and "B"
            // and amounts 5, 7 and 0 give one counted line.
            for (int i = 0; i < lineTable.Rows.Count; i++)
            {
                DataRow line = lineTable.Rows[i];
                if (line[StringTable.CachedString849()].ToString().Trim().Length == 0)
                {
                    line[StringTable.oL()] = true;
                }
                else if (decimal.Compare(Conversions.ToDecimal(line[StringTable.lb()]), decimal.Zero) == 0)
                {
                    line[StringTable.oL()] = true;
                }
                else
                {
                    line[StringTable.CachedString847()] = header[StringTable.CachedString847()];
                    line[StringTable.CachedString848()] = header[StringTable.CachedString848()];
                    line[StringTable.KL()] = now;
                    line[StringTable.Kl()] = AppConfig.AuthToken;
                    line[StringTable.KK()] = token;
                    savedLines++;
                }
            }

            decimal totalAmount = decimal.Zero;
            decimal totalLocal = decimal.Zero;
            // Row 0 of historyTable is the head row, filled after the loop. Rows 1 onward pair
            // with lineTable row i-1 and custTable row i-1, so both tables need at least as many
            // rows as historyTable minus one.
            for (int i = 1; i < historyTable.Rows.Count; i++)
            {
                DataRow entry = historyTable.Rows[i];
                DataRow line = lineTable.Rows[i - 1];
                // This loop skips history rows on a blank 849 or a zero amount. Each history row is
                // tied to its line by position, not by the line's own skip flag.
                if (line[StringTable.CachedString849()].ToString().Trim().Length == 0 ||
                    decimal.Compare(Conversions.ToDecimal(line[StringTable.lb()]), decimal.Zero) == 0)
                {
                    entry[StringTable.oL()] = true;
                    continue;
                }

                entry[StringTable.CachedString847()] = header[StringTable.CachedString847()];
                entry[StringTable.CachedString848()] = header[StringTable.CachedString848()];
                entry[StringTable.CachedString856()] = header[StringTable.CachedString856()];
                entry[StringTable.CachedString849()] = line[StringTable.CachedString849()];
                // The entry's 369 is taken from the detail row when the customer row's UM flag is
                // set or its Lc value equals the detail's 369; otherwise AppConfig.ReportFormat is
                // used.
                if (Conversions.ToBoolean(custTable.Rows[i - 1][StringTable.UM()]))
                {
                    entry[StringTable.CachedString369()] = detail[StringTable.CachedString369()];
                }
                else if (Operators.CompareString(custTable.Rows[i - 1][StringTable.Lc()].ToString(),
                             detail[StringTable.CachedString369()].ToString(), false) == 0)
                {
                    entry[StringTable.CachedString369()] = detail[StringTable.CachedString369()];
                }
                else
                {
                    entry[StringTable.CachedString369()] = AppConfig.ReportFormat;
                }

                entry[StringTable.CachedString850()] = StringTable.GetText4();
                entry[StringTable.lu()] = line[StringTable.lu()];
                entry[StringTable.lV()] = StringTable.GetText4();
                entry[StringTable.lv()] = line[StringTable.lv()];
                // amount is the line's lb with its sign flipped and scaled by exchangeRate. If the
                // entry's 369 equals ReportFormat, the entry's lb is stored as 0, while amount
                // still goes into totalAmount below.
                decimal amount = -exchangeRate * Conversions.ToDecimal(line[StringTable.lb()]);
                if (Operators.CompareString(entry[StringTable.CachedString369()].ToString(), AppConfig.ReportFormat, false) == 0)
                {
                    entry[StringTable.lb()] = 0;
                }
                else
                {
                    entry[StringTable.lb()] = amount;
                }

                // The local amount rounds lb times the detail's Lz to two places before applying
                // exchangeRate and the sign. Example: lb 3, Lz 1.5 and exchangeRate 1 give 4.5 and
                // a localAmount of -4.5.
                decimal localAmount = -exchangeRate * Utilities.RoundDecimal(
                    Conversions.ToDecimal(line[StringTable.lb()]) * Conversions.ToDecimal(detail[StringTable.Lz()]), 2);
                entry[StringTable.CachedString854()] = localAmount;
                entry[StringTable.KL()] = now;
                entry[StringTable.Kl()] = AppConfig.AuthToken;
                entry[StringTable.KK()] = token;
                // Totals are subtracted, so they carry the opposite sign of the entries. With
                // exchangeRate 1 and line amounts 10 and 20, the entries hold -10 and -20 and
                // totalAmount ends at 30.
                totalAmount -= amount;
                totalLocal -= localAmount;
            }

            // The head row takes the detail's 849 and 369 and the two totals, so it offsets the
            // entries. In the example above its lb is 30 against entries of -10 and -20.
            DataRow historyHead = historyTable.Rows[0];
            historyHead[StringTable.CachedString847()] = header[StringTable.CachedString847()];
            historyHead[StringTable.CachedString848()] = header[StringTable.CachedString848()];
            historyHead[StringTable.CachedString856()] = header[StringTable.CachedString856()];
            historyHead[StringTable.CachedString849()] = detail[StringTable.CachedString849()];
            historyHead[StringTable.CachedString369()] = detail[StringTable.CachedString369()];
            historyHead[StringTable.CachedString850()] = StringTable.GetText4();
            historyHead[StringTable.lu()] = StringTable.GetText4();
            historyHead[StringTable.lV()] = StringTable.GetText4();
            // The head's description joins a translated Um text, the separator and the detail's
            // 852, then GetText37, a translated UN text and the customer name. Any tZ and ty in
            // the result are then replaced by companyName and currentCode in upper case.
            var description = string.Concat(Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.UJ(), StringTable.Um(), AppConfig.LastFileName),
                StringTable.CachedString217(), detail[StringTable.CachedString852()].ToString().Trim());
            description = string.Concat(description, StringTable.GetText37());
            description = string.Concat(description, Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.UJ(), StringTable.UN(), AppConfig.LastFileName),
                StringTable.CachedString217(), CustNameTextBox().Text.Trim());
            description = description.Replace(StringTable.tZ(), companyName.ToUpper());
            description = description.Replace(StringTable.ty(), currentCode.ToUpper());
            historyHead[StringTable.lv()] = description;
            // Like each entry, the head stores lb as 0 when its 369 equals ReportFormat, while 854
            // gets totalLocal either way.
            if (Operators.CompareString(historyHead[StringTable.CachedString369()].ToString(), AppConfig.ReportFormat, false) == 0)
            {
                historyHead[StringTable.lb()] = 0;
            }
            else
            {
                historyHead[StringTable.lb()] = totalAmount;
            }

            historyHead[StringTable.CachedString854()] = totalLocal;
            historyHead[StringTable.KL()] = now;
            historyHead[StringTable.Kl()] = AppConfig.AuthToken;
            historyHead[StringTable.KK()] = token;

            // summaryTable must hold at least one row. Row 0 copies the keys from the header and
            // Ly, 849, 369, Lz and 852 from the detail, sets 853 to CachedString889 and takes both
            // totals unchanged.
            DataRow summary = summaryTable.Rows[0];
            summary[StringTable.CachedString847()] = header[StringTable.CachedString847()];
            summary[StringTable.CachedString848()] = header[StringTable.CachedString848()];
            summary[StringTable.CachedString856()] = header[StringTable.CachedString856()];
            summary[StringTable.Ly()] = detail[StringTable.Ly()];
            summary[StringTable.CachedString849()] = detail[StringTable.CachedString849()];
            summary[StringTable.CachedString369()] = detail[StringTable.CachedString369()];
            summary[StringTable.Lz()] = detail[StringTable.Lz()];
            summary[StringTable.CachedString850()] = StringTable.GetText4();
            summary[StringTable.CachedString853()] = StringTable.CachedString889();
            summary[StringTable.CachedString852()] = detail[StringTable.CachedString852()];
            summary[StringTable.lb()] = totalAmount;
            summary[StringTable.CachedString854()] = totalLocal;
            summary[StringTable.KL()] = now;
            summary[StringTable.Kl()] = AppConfig.AuthToken;
            summary[StringTable.KK()] = token;

            // With no counted lines and allowEmptyLines off, the header, detail, history head and
            // summary are marked oL too. The history loop uses the same blank-or-zero test, so
            // every history entry is already marked and the whole voucher ends up marked.
            if (!allowEmptyLines && savedLines == 0)
            {
                header[StringTable.oL()] = true;
                detail[StringTable.oL()] = true;
                historyHead[StringTable.oL()] = true;
                summary[StringTable.oL()] = true;
            }

            // All five tables are written between BeginBatch() and e(), in this order: header, detail,
            // lines, summary, history. Every row has to be fully stamped before this point.
            StartupChecks.ActiveStore.BeginBatch();
            StartupChecks.ActiveStore.SaveTable(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.LS(), headerTable);
            StartupChecks.ActiveStore.SaveTable(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.LR(), acctDetailTable);
            StartupChecks.ActiveStore.SaveTable(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.tr(), lineTable);
            StartupChecks.ActiveStore.SaveTable(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.LW(), summaryTable);
            StartupChecks.ActiveStore.SaveTable(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.lT(), historyTable);
            // The batch runs against DataSource only after all five SaveTable calls, and Saved is
            // returned once RunBatch returns.
            StartupChecks.ActiveStore.RunBatch(StartupChecks.DataSource);
            return SaveResult.Saved;
        }
    }
}
