/*
 * Validates and applies each cell edit in the branch detail grid, keeping the grid, the side text
 * boxes and two row-aligned tables (DetailTable and BranchHistoryTable) in step. ValidateCell
 * routes each cell-validating event by column index to one per-column validator. The validator
 * checks the typed value, shows a translated error and cancels the event on rejection, or writes
 * the accepted value into the tables. Each accepted edit ends in UpdateRowStates, which re-derives
 * the styling flags of all eight cells in the row from the stored values. Row index e.RowIndex is
 * used for the grid and for both tables, so row N of each must describe the same line.
 */
using System.Data;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;
using App;
using App.Controls;
using Branches;
using Localization;

namespace Reports2
{
    public partial class BranchMaintenanceForm : FileDropControl
    {
        /// <summary>
        /// Builds the styling flag for each of the eight cells from the stored row values, then
        /// writes them to the cells in column order. Cells 0 to 3 get UseDefaultStyle and cells 4
        /// to 7 get UseDefaultColors. The flags start true and are only ever cleared.
        /// </summary>
        private void UpdateRowStates(int rowIndex)
        {
            bool codeEnabled = true;
            bool nameEnabled = true;
            bool noteEnabled = true;
            bool groupEnabled = true;
            bool quantityEnabled = true;
            bool unitPriceEnabled = true;
            bool costPriceEnabled = true;
            bool discountEnabled = true;

            // With no code stored in the row, only the code cell keeps its flag and every other
            // cell is cleared, whatever the other columns hold.
            if (DetailTable.Rows[rowIndex][StringTable.CachedString849()].ToString().Trim().Length == 0)
            {
                codeEnabled = true;
                nameEnabled = false;
                noteEnabled = false;
                groupEnabled = false;
                quantityEnabled = false;
                unitPriceEnabled = false;
                costPriceEnabled = false;
                discountEnabled = false;
            }
            else
            {
                // NoSubAccount was copied from the looked-up account by ValidateCode, so this
                // follows the account, not anything typed in the row.
                if (Conversions.ToBoolean(BranchHistoryTable.Rows[rowIndex][StringTable.NoSubAccountColumn()]))
                {
                    nameEnabled = false;
                }

                // The note cell is cleared only when both hold: the account does not mark the note
                // optional and the CachedString850 column is blank. Special account types get a
                // token in that column from ValidateCode, so the note cell keeps its flag for
                // them.
                if (!Conversions.ToBoolean(BranchHistoryTable.Rows[rowIndex][StringTable.OptionalNoteColumn()])
                    && DetailTable.Rows[rowIndex][StringTable.CachedString850()].ToString().Trim().Length == 0)
                {
                    noteEnabled = false;
                }

                // A combo with exactly one item is the single-currency case built by ValidateCode,
                // where there is nothing to choose.
                if (((ThemedComboBoxCell)GetMainGrid().Rows[rowIndex].Cells[4]).Items.Count == 1)
                {
                    quantityEnabled = false;
                }

                // Any non-zero LinkCount clears the flag too, matching the "code in use" rule
                // ValidateCode enforces.
                if (Conversions.ToInteger(DetailTable.Rows[rowIndex][StringTable.LinkCountColumn()]) != 0)
                {
                    quantityEnabled = false;
                }

                // When the row's currency equals AppConfig.ReportFormat, ValidateQuantity has
                // already forced the rate to 0, so the unit price cell is cleared as well.
                if (DetailTable.Rows[rowIndex][StringTable.CachedString369()].ToString() == AppConfig.ReportFormat)
                {
                    unitPriceEnabled = false;
                }

                // CachedString854 holds one signed amount shared by cost (stored positive) and
                // discount (stored negated). For example, a discount of 50 stores -50, so the cost
                // cell is cleared here.
                if (decimal.Compare(Conversions.ToDecimal(DetailTable.Rows[rowIndex][StringTable.CachedString854()]), decimal.Zero) < 0)
                {
                    costPriceEnabled = false;
                }

                // A positive amount clears the discount cell instead; an amount of exactly zero
                // leaves both flags set.
                if (decimal.Compare(Conversions.ToDecimal(DetailTable.Rows[rowIndex][StringTable.CachedString854()]), decimal.Zero) > 0)
                {
                    discountEnabled = false;
                }
            }

            ((NumericTextCell)GetMainGrid().Rows[rowIndex].Cells[0]).UseDefaultStyle = codeEnabled;
            ((NumericTextCell)GetMainGrid().Rows[rowIndex].Cells[1]).UseDefaultStyle = nameEnabled;
            ((NumericTextCell)GetMainGrid().Rows[rowIndex].Cells[2]).UseDefaultStyle = noteEnabled;
            ((NumericTextCell)GetMainGrid().Rows[rowIndex].Cells[3]).UseDefaultStyle = groupEnabled;
            ((ThemedComboBoxCell)GetMainGrid().Rows[rowIndex].Cells[4]).UseDefaultColors = quantityEnabled;
            ((StyledTextCell)GetMainGrid().Rows[rowIndex].Cells[5]).UseDefaultColors = unitPriceEnabled;
            ((StyledTextCell)GetMainGrid().Rows[rowIndex].Cells[6]).UseDefaultColors = costPriceEnabled;
            ((StyledTextCell)GetMainGrid().Rows[rowIndex].Cells[7]).UseDefaultColors = discountEnabled;
        }

        /// <summary>
        /// Entry point for the grid's cell-validating event; it only dispatches and writes nothing
        /// itself.
        /// </summary>
        private void ValidateCell(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // In full-row selection no single cell is being edited, so no per-column validation
            // runs.
            if (GetMainGrid().SelectionMode == DataGridViewSelectionMode.FullRowSelect)
            {
                return;
            }

            // Column indexes 0 to 7 match the cell casts in UpdateRowStates; any other column
            // passes through without checks.
            switch (e.ColumnIndex)
            {
                case 0:
                    ValidateCode(sender, e);
                    break;
                case 1:
                    ValidateName(sender, e);
                    break;
                case 2:
                    ValidateNote(sender, e);
                    break;
                case 3:
                    ValidateGroup(sender, e);
                    break;
                case 4:
                    ValidateQuantity(sender, e);
                    break;
                case 5:
                    ValidateUnitPrice(sender, e);
                    break;
                case 6:
                    ValidateCostPrice(sender, e);
                    break;
                case 7:
                    ValidateDiscount(sender, e);
                    break;
            }
        }

        /// <summary>
        /// Copies the row's stored values into the side text boxes and arms or disarms two buttons.
        /// It does nothing when apply is false.
        /// </summary>
        private void RefreshRowDetails(object sender, DataGridViewCellEventArgs e, bool apply, bool reload)
        {
            if (!apply)
            {
                return;
            }

            // A row without a code disarms both buttons and resets all seven text boxes to
            // StringTable.GetText4().
            if (DetailTable.Rows[e.RowIndex][StringTable.CachedString849()].ToString().Trim().Length == 0)
            {
                GetNinthButton().Armed = false;
                GetTenthButton().Armed = false;
                GetFourthTextBox().Text = StringTable.GetText4();
                GetThirdTextBox().Text = StringTable.GetText4();
                GetTwelfthTextBox().Text = StringTable.GetText4();
                GetEleventhTextBox().Text = StringTable.GetText4();
                GetThirteenthTextBox().Text = StringTable.GetText4();
                GetSixthTextBox().Text = StringTable.GetText4();
                GetFifthTextBox().Text = StringTable.GetText4();
            }
            else
            {
                // Values come partly from DetailTable (code, sub code, note, group) and partly
                // from BranchHistoryTable (names, extra text), both at the same row index.
                GetNinthButton().Armed = true;
                GetTenthButton().Armed = true;
                GetFourthTextBox().Text = DetailTable.Rows[e.RowIndex][StringTable.CachedString849()].ToString();
                GetThirdTextBox().Text = BranchHistoryTable.Rows[e.RowIndex][StringTable.AccountNameColumn()].ToString();
                GetTwelfthTextBox().Text = DetailTable.Rows[e.RowIndex][StringTable.SubCodeColumn()].ToString();
                GetEleventhTextBox().Text = BranchHistoryTable.Rows[e.RowIndex][StringTable.SubNameColumn()].ToString();
                GetThirteenthTextBox().Text = DetailTable.Rows[e.RowIndex][StringTable.NoteColumn()].ToString();
                GetSixthTextBox().Text = DetailTable.Rows[e.RowIndex][StringTable.GroupColumn()].ToString();
                GetFifthTextBox().Text = BranchHistoryTable.Rows[e.RowIndex][StringTable.ExtraTextColumn()].ToString();
            }
        }

        /// <summary>
        /// Appends the active currencies to a combo cell passed as object and cast to
        /// ThemedComboBoxCell. It does not clear existing items; ValidateCode clears first.
        /// </summary>
        private void FillComboItems(object cell)
        {
            // ToTable(true, ...) keeps distinct currency/inactive pairs from the active view, so
            // each pair appears once.
            DataTable currencies = DataStore.ActiveView.ToTable(true, new string[] { StringTable.CurrencyColumn(), StringTable.InactiveColumn() });
            for (int i = 0; i < currencies.Rows.Count; i++)
            {
                // Rows flagged inactive are skipped; only the currency text of the rest is added.
                if (!Conversions.ToBoolean(currencies.Rows[i][StringTable.InactiveColumn()]))
                {
                    ((ThemedComboBoxCell)cell).Items.Add(currencies.Rows[i][StringTable.CurrencyColumn()].ToString());
                }
            }
        }

        /// <summary>
        /// Checks a new account code, then loads that account and copies its name, currency
        /// choices, locks and flags into the row. Each rejection shows a message, puts the stored
        /// code back into the editor and sets e.Cancel so focus stays in the cell.
        /// </summary>
        private void ValidateCode(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // A value set in FilterText takes precedence over the typed text. It is
            // consumed (reset) here so it applies to one validation only.
            string code = GetMainGrid().FilterText;
            if (code.Trim().Length != 0)
            {
                GetMainGrid().FilterText = StringTable.GetText4();
            }
            else if (e.FormattedValue == null)
            {
                code = StringTable.GetText4();
            }
            else
            {
                code = e.FormattedValue.ToString();
            }

            // Re-entering the stored code ends here without a lookup. The stored code is written
            // below only after every check passes.
            if (code == DetailTable.Rows[e.RowIndex][StringTable.CachedString849()].ToString())
            {
                return;
            }

            // A blank code is let through only on the grid's last row, so leaving that row empty
            // raises no error.
            if (e.RowIndex == GetMainGrid().Rows.Count - 1 && code.Trim().Length == 0)
            {
                return;
            }

            string section = Utilities.BuildObjectPath(this) + StringTable.CodeSectionSuffix();
            string title;
            string message;

            // The checks run in a fixed order: blank, not found, wrong account level, row already
            // linked. The level check reads the record that Refresh loaded, so it must follow the
            // lookup.
            if (code.Trim().Length == 0)
            {
                title = Translator.Translate(section, StringTable.ErrorTitleKey(), AppConfig.LastFileName);
                message = Translator.Translate(section, StringTable.CodeRequiredKey(), AppConfig.LastFileName);
                MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                ((TextBox)GetMainGrid().EditingTextBox()).Text = DetailTable.Rows[e.RowIndex][StringTable.CachedString849()].ToString();
                e.Cancel = true;
                return;
            }

            // Refresh loads the matching account into ClientInfo. RowCount and GetTextValue below read
            // that loaded record.
            StartupChecks.ClientInfo.Refresh(code);
            // RowCount of 0 means no account matched the code.
            if (StartupChecks.ClientInfo.RowCount == 0)
            {
                title = Translator.Translate(section, StringTable.ErrorTitleKey(), AppConfig.LastFileName);
                message = Translator.Translate(section, StringTable.CodeNotFoundKey(), AppConfig.LastFileName);
                MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                ((TextBox)GetMainGrid().EditingTextBox()).Text = DetailTable.Rows[e.RowIndex][StringTable.CachedString849()].ToString();
                e.Cancel = true;
                return;
            }

            // Only accounts whose level field equals StringTable.CachedString311() are accepted.
            if (StartupChecks.ClientInfo.GetTextValue(StringTable.AccountLevelField()) != StringTable.CachedString311())
            {
                title = Translator.Translate(section, StringTable.ErrorTitleKey(), AppConfig.LastFileName);
                message = Translator.Translate(section, StringTable.NotDetailAccountKey(), AppConfig.LastFileName);
                MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                ((TextBox)GetMainGrid().EditingTextBox()).Text = DetailTable.Rows[e.RowIndex][StringTable.CachedString849()].ToString();
                e.Cancel = true;
                return;
            }

            // A row with a positive LinkCount keeps its code; changing it is refused.
            if (Conversions.ToInteger(DetailTable.Rows[e.RowIndex][StringTable.LinkCountColumn()]) > 0)
            {
                title = Translator.Translate(section, StringTable.ErrorTitleKey(), AppConfig.LastFileName);
                message = Translator.Translate(section, StringTable.CodeInUseKey(), AppConfig.LastFileName);
                MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                ((TextBox)GetMainGrid().EditingTextBox()).Text = DetailTable.Rows[e.RowIndex][StringTable.CachedString849()].ToString();
                e.Cancel = true;
                return;
            }

            GetFourthTextBox().Text = code;
            if (GetFourthTextBox().Text.Trim().Length != 0)
            {
                // The account is loaded again from the text box, which now holds the same code.
                StartupChecks.ClientInfo.Refresh(GetFourthTextBox().Text);

                // The foreign name is used only when the language check passes and that name is
                // not blank; otherwise the plain name field is used.
                if (Translator.IsSupportedLanguage(StringTable.GetText4())
                    && StartupChecks.ClientInfo.GetTextValue(StringTable.ForeignNameField()).Trim().Length != 0)
                {
                    GetThirdTextBox().Text = StartupChecks.ClientInfo.GetTextValue(StringTable.ForeignNameField());
                }
                else
                {
                    GetThirdTextBox().Text = StartupChecks.ClientInfo.GetTextValue(StringTable.NameField());
                }

                ThemedComboBoxCell currencyCell = (ThemedComboBoxCell)GetMainGrid().Rows[e.RowIndex].Cells[4];
                // The currency list is rebuilt from scratch. A single-currency account yields one
                // item, which UpdateRowStates then treats as fixed; a multi-currency account gets
                // every active currency.
                currencyCell.Items.Clear();
                if (!StartupChecks.ClientInfo.GetBoolValue(StringTable.MultiCurrencyField()))
                {
                    currencyCell.Items.Add(StartupChecks.ClientInfo.GetTextValue(StringTable.CachedString369()));
                }
                else
                {
                    FillComboItems(currencyCell);
                }

                string accountType = StartupChecks.ClientInfo.GetTextValue(StringTable.CachedString867());
                // Accounts of either special type have cells 5 to 7 locked. The price validators
                // skip their writes for these same two types.
                bool isSpecialType = accountType == StringTable.CachedString881() || accountType == StringTable.CachedString236();

                ((StyledTextCell)GetMainGrid().Rows[e.RowIndex].Cells[5]).IsLocked = isSpecialType;
                ((StyledTextCell)GetMainGrid().Rows[e.RowIndex].Cells[6]).IsLocked = isSpecialType;
                ((StyledTextCell)GetMainGrid().Rows[e.RowIndex].Cells[7]).IsLocked = isSpecialType;

                GetMainGrid().Rows[e.RowIndex].Cells[4].Value = StartupChecks.ClientInfo.GetTextValue(StringTable.CachedString369());
                DetailTable.Rows[e.RowIndex][StringTable.CachedString849()] = code;
                DetailTable.Rows[e.RowIndex][StringTable.CachedString369()] = StartupChecks.ClientInfo.GetTextValue(StringTable.CachedString369());

                // Special types get a fresh token in CachedString850, which also keeps the note
                // cell's flag set in UpdateRowStates; other types get StringTable.GetText4().
                if (isSpecialType)
                {
                    DetailTable.Rows[e.RowIndex][StringTable.CachedString850()] = Utilities.CreateToken();
                }
                else
                {
                    DetailTable.Rows[e.RowIndex][StringTable.CachedString850()] = StringTable.GetText4();
                }

                // These account attributes are cached in BranchHistoryTable so UpdateRowStates and
                // the price validators can read them without another lookup.
                BranchHistoryTable.Rows[e.RowIndex][StringTable.AccountNameColumn()] = GetThirdTextBox().Text;
                BranchHistoryTable.Rows[e.RowIndex][StringTable.NoSubAccountColumn()] = StartupChecks.ClientInfo.GetBoolValue(StringTable.NoSubAccountField());
                BranchHistoryTable.Rows[e.RowIndex][StringTable.OptionalNoteColumn()] = StartupChecks.ClientInfo.GetBoolValue(StringTable.OptionalNoteField());
                BranchHistoryTable.Rows[e.RowIndex][StringTable.MultiCurrencyColumn()] = StartupChecks.ClientInfo.GetBoolValue(StringTable.MultiCurrencyField());
                BranchHistoryTable.Rows[e.RowIndex][StringTable.CurrencyColumn()] = StartupChecks.ClientInfo.GetTextValue(StringTable.CachedString369());
                BranchHistoryTable.Rows[e.RowIndex][StringTable.AccountTypeColumn()] = StartupChecks.ClientInfo.GetTextValue(StringTable.CachedString867());
                BranchHistoryTable.Rows[e.RowIndex][StringTable.CategoryColumn()] = StartupChecks.ClientInfo.GetTextValue(StringTable.CachedString214());
            }

            // Styling is recomputed only after all row values are written, since it reads them.
            UpdateRowStates(e.RowIndex);
            PasteVoucherItem.SetEnabledState(false);
        }

        /// <summary>
        /// Checks a sub-account code against the sub-account table and stores its code and name. A
        /// value waiting in SortText replaces the typed text and is reset so it applies once.
        /// </summary>
        private void ValidateName(object sender, DataGridViewCellValidatingEventArgs e)
        {
            SchemaNode query = new SchemaNode();
            string subCode = GetMainGrid().SortText;
            if (subCode.Trim().Length != 0)
            {
                GetMainGrid().SortText = StringTable.GetText4();
            }
            else if (e.FormattedValue == null)
            {
                subCode = StringTable.GetText4();
            }
            else
            {
                subCode = e.FormattedValue.ToString();
            }

            // A blank sub code is accepted and clears the stored sub code and name. It returns
            // before UpdateRowStates, so the row's styling is left unchanged.
            if (subCode.Trim().Length == 0)
            {
                GetTwelfthTextBox().Text = StringTable.GetText4();
                GetEleventhTextBox().Text = StringTable.GetText4();
                DetailTable.Rows[e.RowIndex][StringTable.SubCodeColumn()] = StringTable.GetText4();
                BranchHistoryTable.Rows[e.RowIndex][StringTable.SubNameColumn()] = StringTable.GetText4();
                return;
            }

            // The query is built on a reset SchemaNode: data source, session token, sub-account
            // table, a select text matching the escaped code, and the sort order in Destination.
            query.Reset();
            query.Title = StartupChecks.DataSource;
            query.Description = StartupChecks.SessionToken;
            query.Note = StringTable.SubAccountTable();
            query.Flagged = StartupChecks.ActiveStore.ConvertToSimplifiedChinese;
            // The typed value goes through EscapeValue before it is put into the select text.
            query.Alias = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.SubAccountTable(), StringTable.SubCodeColumn())
                + StringTable.CachedString215()
                + StartupChecks.ActiveStore.EscapeValue(subCode)
                + StringTable.CachedString216();
            query.Destination = StringTable.SubCodeOrder();
            DataTable subAccounts = StartupChecks.ActiveStore.QueryTable(query);

            // No matching row rejects the edit: the stored sub code goes back into the editor and
            // validation is cancelled.
            if (subAccounts.Rows.Count == 0)
            {
                string section = Utilities.BuildObjectPath(this) + StringTable.NameSectionSuffix();
                string title = Translator.Translate(section, StringTable.ErrorTitleKey(), AppConfig.LastFileName);
                string message = Translator.Translate(section, StringTable.SubCodeNotFoundKey(), AppConfig.LastFileName);
                MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                ((TextBox)GetMainGrid().EditingTextBox()).Text = DetailTable.Rows[e.RowIndex][StringTable.SubCodeColumn()].ToString();
                e.Cancel = true;
                return;
            }

            GetTwelfthTextBox().Text = subCode;
            if (GetTwelfthTextBox().Text.Trim().Length == 0)
            {
                GetEleventhTextBox().Text = StringTable.GetText4();
            }
            else
            {
                // The first returned row supplies the name, using the same foreign-name rule as
                // ValidateCode.
                if (Translator.IsSupportedLanguage(StringTable.GetText4())
                    && subAccounts.Rows[0][StringTable.SubForeignNameField()].ToString().Trim().Length != 0)
                {
                    GetEleventhTextBox().Text = subAccounts.Rows[0][StringTable.SubForeignNameField()].ToString();
                }
                else
                {
                    GetEleventhTextBox().Text = subAccounts.Rows[0][StringTable.SubNameField()].ToString();
                }

                // The sub code goes to DetailTable and its name to BranchHistoryTable, matching
                // where RefreshRowDetails reads them.
                DetailTable.Rows[e.RowIndex][StringTable.SubCodeColumn()] = subCode;
                BranchHistoryTable.Rows[e.RowIndex][StringTable.SubNameColumn()] = GetEleventhTextBox().Text;
            }

            UpdateRowStates(e.RowIndex);
        }

        /// <summary>
        /// Accepts any note without checks. A null value is stored as StringTable.GetText4(), and
        /// the note is mirrored to the text box and DetailTable.
        /// </summary>
        private void ValidateNote(object sender, DataGridViewCellValidatingEventArgs e)
        {
            string note = e.FormattedValue == null ? StringTable.GetText4() : e.FormattedValue.ToString();

            GetThirteenthTextBox().Text = note;
            DetailTable.Rows[e.RowIndex][StringTable.NoteColumn()] = note;
            UpdateRowStates(e.RowIndex);
        }

        /// <summary>
        /// Stores the row's group. A value waiting in GroupText replaces the typed text and is
        /// reset after use.
        /// </summary>
        private void ValidateGroup(object sender, DataGridViewCellValidatingEventArgs e)
        {
            string group = GetMainGrid().GroupText;
            if (group.Trim().Length != 0)
            {
                GetMainGrid().GroupText = StringTable.GetText4();
            }
            else if (e.FormattedValue == null)
            {
                group = StringTable.GetText4();
            }
            else
            {
                group = e.FormattedValue.ToString();
            }

            // When the resolved value equals StringTable.GetText4(), the last accepted group held
            // in pendingText is written into the cell and used instead, so a group carries forward
            // from earlier rows.
            if (group == StringTable.GetText4())
            {
                GetMainGrid().Rows[e.RowIndex].Cells[e.ColumnIndex].Value = pendingText;
                group = pendingText;
            }

            // pendingText is updated on every call, so it always holds the most recently accepted
            // group across all rows.
            pendingText = group;
            GetSixthTextBox().Text = group;
            DetailTable.Rows[e.RowIndex][StringTable.GroupColumn()] = group;
            UpdateRowStates(e.RowIndex);
        }

        /// <summary>
        /// Stores the chosen currency for the row.
        /// </summary>
        private void ValidateQuantity(object sender, DataGridViewCellValidatingEventArgs e)
        {
            string currency = e.FormattedValue == null ? StringTable.GetText4() : e.FormattedValue.ToString();

            // Choosing the AppConfig.ReportFormat currency zeroes the displayed value in cell 5
            // before the currency is stored.
            if (currency == AppConfig.ReportFormat)
            {
                ((StyledTextCell)GetMainGrid().Rows[e.RowIndex].Cells[5]).NumericValue = decimal.Zero;
            }

            DetailTable.Rows[e.RowIndex][StringTable.CachedString369()] = currency;

            // The rate column is also forced to 0 for that currency, keeping the table in step
            // with the zeroed cell.
            if (currency == AppConfig.ReportFormat)
            {
                DetailTable.Rows[e.RowIndex][StringTable.RateColumn()] = 0;
            }

            // With the currency now equal to ReportFormat, UpdateRowStates clears the unit price
            // cell's flag.
            UpdateRowStates(e.RowIndex);
        }

        /// <summary>
        /// Stores the typed rate in RateColumn.
        /// </summary>
        private void ValidateUnitPrice(object sender, DataGridViewCellValidatingEventArgs e)
        {
            decimal value;
            // Null or whitespace input counts as zero instead of being converted.
            if (e.FormattedValue == null || e.FormattedValue.ToString().Trim().Length == 0)
            {
                value = default(decimal);
            }
            else
            {
                value = Conversions.ToDecimal(e.FormattedValue);
            }

            string accountType = BranchHistoryTable.Rows[e.RowIndex][StringTable.AccountTypeColumn()].ToString();
            // For either special account type the stored rate is left unchanged, though styling is
            // still recomputed.
            if (accountType != StringTable.CachedString236() && accountType != StringTable.CachedString881())
            {
                DetailTable.Rows[e.RowIndex][StringTable.RateColumn()] = value;
            }

            UpdateRowStates(e.RowIndex);
        }

        /// <summary>
        /// Stores the typed value as a positive amount in the shared signed column, then updates
        /// totals before styling so both see the new amount.
        /// </summary>
        private void ValidateCostPrice(object sender, DataGridViewCellValidatingEventArgs e)
        {
            decimal value;
            if (e.FormattedValue == null || e.FormattedValue.ToString().Trim().Length == 0)
            {
                value = default(decimal);
            }
            else
            {
                value = Conversions.ToDecimal(e.FormattedValue);
            }

            string accountType = BranchHistoryTable.Rows[e.RowIndex][StringTable.AccountTypeColumn()].ToString();
            if (accountType != StringTable.CachedString236() && accountType != StringTable.CachedString881())
            {
                DetailTable.Rows[e.RowIndex][StringTable.CachedString854()] = value;
            }

            RecalculateTotals();
            UpdateRowStates(e.RowIndex);
        }

        /// <summary>
        /// Stores the typed discount in the same column as cost, negated. Blank input becomes zero.
        /// </summary>
        private void ValidateDiscount(object sender, DataGridViewCellValidatingEventArgs e)
        {
            decimal value;
            if (e.FormattedValue == null || e.FormattedValue.ToString().Trim().Length == 0)
            {
                value = default(decimal);
            }
            else
            {
                value = Conversions.ToDecimal(e.FormattedValue);
            }

            string accountType = BranchHistoryTable.Rows[e.RowIndex][StringTable.AccountTypeColumn()].ToString();
            if (accountType != StringTable.CachedString236() && accountType != StringTable.CachedString881())
            {
                // For example, 12.5 is stored as -12.5; UpdateRowStates then clears the cost
                // cell's flag because the amount is below zero.
                DetailTable.Rows[e.RowIndex][StringTable.CachedString854()] = decimal.Multiply(decimal.MinusOne, value);
            }

            RecalculateTotals();
            UpdateRowStates(e.RowIndex);
        }

        /// <summary>
        /// Names the first five column positions; each member's value equals the cell index it
        /// stands for.
        /// </summary>
        private enum ColumnSlot
        {
            Slot0 = 0,
            Slot1 = 1,
            Slot2 = 2,
            Slot3 = 3,
            Slot4 = 4,
        }
    }
}
