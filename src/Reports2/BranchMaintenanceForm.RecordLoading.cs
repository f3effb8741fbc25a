/*
 * Loads, browses and starts voucher records on BranchMaintenanceForm, and keeps its buttons and
 * grid in step with the form's mode. Two flags, isAdding and isEditing, split behaviour three
 * ways: adding (isAdding without isEditing), editing, and browsing. The closing, validating and
 * button-refresh handlers each branch on that same test. While browsing, LoadRecord queries
 * ActiveStore for header, summary and detail rows keyed by the first and second text boxes, fills
 * HeaderTable, SummaryTable, DetailTable and BranchHistoryTable, and mirrors the detail rows into
 * the main grid. SaveRecord switches to editing and makes the grid editable with cell selection,
 * and OnGridCellChanged uses that selection mode to tell editing from browsing.
 */
using App;
using App.Controls;
using Branches;
using Localization;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.ComponentModel;
using System.Windows.Forms;
namespace Reports2 {
public partial class BranchMaintenanceForm : FileDropControl {
    /// <summary>
    /// Returns false, after an optional message, when the header lookup finds nothing, and then the
    /// loaded tables are left as they were. Otherwise it replaces all loaded data and the grid
    /// contents and returns true. showMessage only controls that message. The control states set
    /// first put the form into browse mode: key boxes editable, grid read-only with full-row
    /// selection. They are the inverse of the block in SaveRecord, and they are applied even when
    /// the lookup then fails.
    /// </summary>
    private bool LoadRecord(bool showMessage) {
        SchemaNode query = new SchemaNode();
        GetFirstTextBox().SetEditable(true);
        GetSecondTextBox().SetEditable(true);
        GetSeventhButton().Armed = true;
        GetNameValidator().ControlEnabled = false;
        GetBranchCodeBox().SetEditable(false);
        GetEleventhButton().Armed = false;
        ((ExtendedDataGrid)GetMainGrid()).SetStylingEnabled(false);
        // Full-row selection here is what OnGridCellChanged checks to ignore cell changes while
        // browsing, so the two must stay in step.
        GetMainGrid().ReadOnly = true;
        GetMainGrid().SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        GetEighthButton().Armed = false;
        GetNinthButton().Armed = false;
        GetTenthButton().Armed = false;
        // Each lookup on the shared SchemaNode starts with Reset and then sets every field it
        // needs again.
        query.Reset();
        query.Title = StartupChecks.DataSource;
        query.Description = StartupChecks.SessionToken;
        query.Note = StringTable.LS();
        query.Name = StartupChecks.ActiveStore.AllColumns();
        // The filter matches the record by the escaped text of the first and second text boxes,
        // joined with the store's AND keyword, and a third clause on one more column closes it.
        // The same two-key pattern recurs in the later lookups and in SaveRecord's count query.
        var condition = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.LS(), StringTable.CachedString847()) + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(GetFirstTextBox().Text) + StringTable.CachedString216();
        condition += StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
        condition += StringTable.CachedString217() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.LS(), StringTable.CachedString848()) + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(GetSecondTextBox().Text) + StringTable.CachedString216();
        condition += StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
        condition += StringTable.CachedString217() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.LS(), StringTable.CachedString214()) + StringTable.Vg();
        query.Alias = condition;
        query.Destination = StringTable.US();
        // header holds the matching header rows, and only its first row is used below.
        var header = StartupChecks.ActiveStore.QueryTable(query);
        // Zero rows means no record exists for these keys, and the tables and grid keep their
        // previous contents in that case.
        var notFound = header.Rows.Count == 0;
        if (notFound) {
            var shouldShow = showMessage;
            if (shouldShow) {
                // Caption and message are both translated under this form's object path and differ
                // only in the text key passed.
                var caption = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.Us(), StringTable.OM(), AppConfig.LastFileName);
                var message = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.Us(), StringTable.UT(), AppConfig.LastFileName);
                MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
            }
            return false;
        }
        // Every loaded table and the grid are emptied before refilling, so the row indexes used in
        // the loop below start at zero in all of them.
        HeaderTable.Clear();
        DetailTable.Clear();
        BranchHistoryTable.Clear();
        SummaryTable.Clear();
        BranchDetailTable.Clear();
        GetMainGrid().Rows.Clear();
        // The header row is copied by position through ItemArray, so HeaderTable's column order
        // must match the store's result.
        HeaderTable.Rows.Add(header.Rows[0].ItemArray);
        GetNameValidator().CompactDate = HeaderTable.Rows[0][StringTable.CachedString856()].ToString();
        GetBranchCodeBox().Text = HeaderTable.Rows[0][StringTable.CachedString227()].ToString();
        // The branch name lookup runs only when AppConfig.IsVerbose is set and the trimmed branch
        // code differs from GetText4. Otherwise the name box gets GetText4.
        var hasBranchCode = AppConfig.IsVerbose && HeaderTable.Rows[0][StringTable.CachedString227()].ToString().Trim() != StringTable.GetText4();
        if (hasBranchCode) {
            query.Reset();
            query.Title = StartupChecks.DataSource;
            query.Description = StartupChecks.SessionToken;
            query.Note = StringTable.CachedString226();
            query.Name = StartupChecks.ActiveStore.AllColumns();
            query.Alias = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString226(), StringTable.CachedString227()) + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(HeaderTable.Rows[0][StringTable.CachedString227()].ToString()) + StringTable.CachedString216();
            query.Destination = StringTable.apU();
            var branch = StartupChecks.ActiveStore.QueryTable(query);
            // The alternate name column is preferred only when Translator accepts the GetText4
            // language and that column is non-blank after trimming. Otherwise the other name
            // column is shown.
            var useAlternateName = Translator.IsSupportedLanguage(StringTable.GetText4()) && branch.Rows[0][StringTable.Vi()].ToString().Trim().Length != 0;
            if (useAlternateName) {
                GetBranchNameBox().Text = branch.Rows[0][StringTable.Vi()].ToString();
            } else {
                GetBranchNameBox().Text = branch.Rows[0][StringTable.VI()].ToString();
            }
        } else {
            GetBranchNameBox().Text = StringTable.GetText4();
        }
        // The third lookup filters on the same two keys against another source. It also joins five
        // qualified columns with the GetText37 separator into query.Mapping.
        query.Reset();
        query.Title = StartupChecks.DataSource;
        query.Description = StartupChecks.SessionToken;
        query.Note = StringTable.LW();
        query.Name = StartupChecks.ActiveStore.AllColumns();
        condition = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.LW(), StringTable.CachedString847()) + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(GetFirstTextBox().Text) + StringTable.CachedString216();
        condition += StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
        condition += StringTable.CachedString217() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.LW(), StringTable.CachedString848()) + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(GetSecondTextBox().Text) + StringTable.CachedString216();
        query.Alias = condition;
        var ordering = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.LW(), StringTable.CachedString849());
        ordering += StringTable.GetText37() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.LW(), StringTable.CachedString369());
        ordering += StringTable.GetText37() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.LW(), StringTable.CachedString851());
        ordering += StringTable.GetText37() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.LW(), StringTable.CachedString852());
        ordering += StringTable.GetText37() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.LW(), StringTable.CachedString305());
        query.Mapping = ordering;
        query.Destination = StringTable.Uy();
        // SummaryTable and, further down, DetailTable are replaced by the returned result objects,
        // unlike HeaderTable, which is filled in place. BranchView is created only after this
        // replacement.
        SummaryTable = StartupChecks.ActiveStore.QueryTable(query);
        BranchView = CreateSummaryView();
        query.Reset();
        query.Title = StartupChecks.DataSource;
        query.Description = StartupChecks.SessionToken;
        query.Note = StringTable.lT();
        query.Name = StartupChecks.ActiveStore.AllColumns();
        condition = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.lT(), StringTable.CachedString847()) + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(GetFirstTextBox().Text) + StringTable.CachedString216();
        condition += StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
        condition += StringTable.CachedString217() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.lT(), StringTable.CachedString848()) + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(GetSecondTextBox().Text) + StringTable.CachedString216();
        query.Alias = condition;
        query.Mapping = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.lT(), StringTable.CachedString305());
        query.Destination = StringTable.UZ();
        DetailTable = StartupChecks.ActiveStore.QueryTable(query);
        var rowCount = DetailTable.Rows.Count;
        // The loop makes one pass per detail row, and with no detail rows its body never runs.
        // Each pass adds one BranchHistoryTable row and one grid row, so index row refers to the
        // same line in DetailTable, BranchHistoryTable and the grid.
        for (var row = 0; row <= rowCount - 1; row++) {
            // ClientInfo is refreshed from this row's value before any GetBoolValue or
            // GetTextValue call below, so every read in this pass describes this row. Moving the
            // Refresh later would make those reads describe the previous row.
            StartupChecks.ClientInfo.Refresh(DetailTable.Rows[row][StringTable.CachedString849()].ToString());
            BranchHistoryTable.Rows.Add();
            GetMainGrid().Rows.Add();
            GetMainGrid().Rows[row].Cells[0].Value = DetailTable.Rows[row][StringTable.CachedString849()];
            GetMainGrid().Rows[row].Cells[1].Value = DetailTable.Rows[row][StringTable.lu()];
            GetMainGrid().Rows[row].Cells[2].Value = DetailTable.Rows[row][StringTable.lV()];
            GetMainGrid().Rows[row].Cells[3].Value = DetailTable.Rows[row][StringTable.lv()];
            // When the flag read here is false, the combo cell gets a single item: the ClientInfo
            // text for the same column the cell then displays. Otherwise FillComboItems supplies
            // the list.
            var singleItem = !StartupChecks.ClientInfo.GetBoolValue(StringTable.MB());
            if (singleItem) {
                ((ThemedComboBoxCell)(object)GetMainGrid().Rows[row].Cells[4]).Items.Add(StartupChecks.ClientInfo.GetTextValue(StringTable.CachedString369()));
            } else {
                FillComboItems(GetMainGrid().Rows[row].Cells[4]);
            }
            GetMainGrid().Rows[row].Cells[4].Value = DetailTable.Rows[row][StringTable.CachedString369()];
            // Cell 5 is filled only when this row's value in the column shown in cell 4 differs
            // from AppConfig.ReportFormat. Otherwise it is left as the new row created it.
            var showPrice = DetailTable.Rows[row][StringTable.CachedString369()].ToString() != AppConfig.ReportFormat;
            if (showPrice) {
                ((StyledTextCell)(object)GetMainGrid().Rows[row].Cells[5]).NumericValue = Conversions.ToDecimal(DetailTable.Rows[row][StringTable.lb()]);
            }
            // The signed amount is split across two cells: zero or positive goes to cell 6, and
            // negative goes to cell 7 as its absolute value. For -75 the test fails and cell 7
            // gets -1 × -75 = 75. For 0 the test passes and it lands in cell 6.
            var isDebit = decimal.Compare(Conversions.ToDecimal(DetailTable.Rows[row][StringTable.CachedString854()]), decimal.Zero) >= 0;
            if (isDebit) {
                ((StyledTextCell)(object)GetMainGrid().Rows[row].Cells[6]).NumericValue = Conversions.ToDecimal(DetailTable.Rows[row][StringTable.CachedString854()]);
            } else {
                ((StyledTextCell)(object)GetMainGrid().Rows[row].Cells[7]).NumericValue = decimal.MinusOne * Conversions.ToDecimal(DetailTable.Rows[row][StringTable.CachedString854()]);
            }
            // Cells 5 to 7 are locked when the ClientInfo text matches either of two fixed
            // strings. The same text is saved into BranchHistoryTable below, and OnGridCellChanged
            // compares it with the same two strings, so both places must change together.
            if (StartupChecks.ClientInfo.GetTextValue(StringTable.CachedString867()) == StringTable.CachedString881() || StartupChecks.ClientInfo.GetTextValue(StringTable.CachedString867()) == StringTable.CachedString236()) {
                ((StyledTextCell)(object)GetMainGrid().Rows[row].Cells[5]).IsLocked = true;
                ((StyledTextCell)(object)GetMainGrid().Rows[row].Cells[6]).IsLocked = true;
                ((StyledTextCell)(object)GetMainGrid().Rows[row].Cells[7]).IsLocked = true;
            } else {
                ((StyledTextCell)(object)GetMainGrid().Rows[row].Cells[5]).IsLocked = false;
                ((StyledTextCell)(object)GetMainGrid().Rows[row].Cells[6]).IsLocked = false;
                ((StyledTextCell)(object)GetMainGrid().Rows[row].Cells[7]).IsLocked = false;
            }
            // This is the same alternate-name choice as for the branch name, here applied to
            // ClientInfo text and stored in BranchHistoryTable.
            var useAlternateName = Translator.IsSupportedLanguage(StringTable.GetText4()) && StartupChecks.ClientInfo.GetTextValue(StringTable.lz()).Trim().Length != 0;
            if (useAlternateName) {
                BranchHistoryTable.Rows[row][StringTable.sb()] = StartupChecks.ClientInfo.GetTextValue(StringTable.lz());
            } else {
                BranchHistoryTable.Rows[row][StringTable.sb()] = StartupChecks.ClientInfo.GetTextValue(StringTable.lZ());
            }
            // The remaining ClientInfo values for this row are copied into BranchHistoryTable
            // while ClientInfo still holds this row.
            BranchHistoryTable.Rows[row][StringTable.Uo()] = StartupChecks.ClientInfo.GetBoolValue(StringTable.Kr());
            BranchHistoryTable.Rows[row][StringTable.aPs()] = StartupChecks.ClientInfo.GetBoolValue(StringTable.Mk());
            BranchHistoryTable.Rows[row][StringTable.Lc()] = StartupChecks.ClientInfo.GetTextValue(StringTable.CachedString369());
            BranchHistoryTable.Rows[row][StringTable.UM()] = StartupChecks.ClientInfo.GetBoolValue(StringTable.MB());
            // OnGridCellChanged reads this stored text for its lock test instead of refreshing
            // ClientInfo.
            BranchHistoryTable.Rows[row][StringTable.anc()] = StartupChecks.ClientInfo.GetTextValue(StringTable.CachedString867());
            BranchHistoryTable.Rows[row][StringTable.afx()] = StartupChecks.ClientInfo.GetTextValue(StringTable.CachedString214());
            // The sub-code lookup runs only when AppConfig.IsQuiet is set and the row's trimmed
            // value differs from GetText4. When it is skipped, that BranchHistoryTable column is
            // not written in this pass.
            var hasSubCode = AppConfig.IsQuiet && DetailTable.Rows[row][StringTable.lu()].ToString().Trim() != StringTable.GetText4();
            if (hasSubCode) {
                query.Reset();
                query.Title = StartupChecks.DataSource;
                query.Description = StartupChecks.SessionToken;
                query.Note = StringTable.LT();
                query.Name = StartupChecks.ActiveStore.AllColumns();
                query.Alias = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.LT(), StringTable.lu()) + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(DetailTable.Rows[row][StringTable.lu()].ToString()) + StringTable.CachedString216();
                query.Destination = StringTable.UX();
                var subCode = StartupChecks.ActiveStore.QueryTable(query);
                // A value that trims to empty gets GetText4 without reading the lookup result.
                // Otherwise the first result row supplies the name, using the same alternate-name
                // rule.
                var subCodeEmpty = DetailTable.Rows[row][StringTable.lu()].ToString().Trim().Length == 0;
                if (subCodeEmpty) {
                    BranchHistoryTable.Rows[row][StringTable.UP()] = StringTable.GetText4();
                } else {
                    var useAlternateSubName = Translator.IsSupportedLanguage(StringTable.GetText4()) && subCode.Rows[0][StringTable.Ux()].ToString().Trim().Length != 0;
                    if (useAlternateSubName) {
                        BranchHistoryTable.Rows[row][StringTable.UP()] = subCode.Rows[0][StringTable.Ux()].ToString();
                    } else {
                        BranchHistoryTable.Rows[row][StringTable.UP()] = subCode.Rows[0][StringTable.UY()].ToString();
                    }
                }
            }
        }
        // Totals are recalculated once, after all rows are in the grid and before the header boxes
        // are filled from row 0 of the tables.
        RecalculateTotals();
        // The text boxes show only the first detail line, taken from DetailTable and from the
        // matching BranchHistoryTable row.
        GetFourthTextBox().Text = DetailTable.Rows[0][StringTable.CachedString849()].ToString();
        GetThirdTextBox().Text = BranchHistoryTable.Rows[0][StringTable.sb()].ToString();
        GetTwelfthTextBox().Text = DetailTable.Rows[0][StringTable.lu()].ToString();
        GetEleventhTextBox().Text = BranchHistoryTable.Rows[0][StringTable.UP()].ToString();
        GetThirteenthTextBox().Text = DetailTable.Rows[0][StringTable.lV()].ToString();
        GetSixthTextBox().Text = DetailTable.Rows[0][StringTable.lv()].ToString();
        GetFifthTextBox().Text = BranchHistoryTable.Rows[0][StringTable.aPT()].ToString();
        // Creator name and time are shown only when the stored creator value differs from
        // GetText4. The time goes through Conversions.ToDate and is formatted with the same format
        // string used for the other dates.
        var hasCreator = HeaderTable.Rows[0][StringTable.aPj()].ToString() != StringTable.GetText4();
        if (hasCreator) {
            GetCreateByBox().Text = HeaderTable.Rows[0][StringTable.aPj()].ToString();
            GetCreateAtBox().Text = Conversions.ToDate(HeaderTable.Rows[0][StringTable.aPJ()]).ToString(StringTable.Uz());
        } else {
            GetCreateByBox().Text = StringTable.GetText4();
            GetCreateAtBox().Text = StringTable.GetText4();
        }
        GetEighthTextBox().Text = HeaderTable.Rows[0][StringTable.Kl()].ToString();
        GetSeventhTextBox().Text = Conversions.ToDate(HeaderTable.Rows[0][StringTable.KL()]).ToString(StringTable.Uz());
        // The last-change fields are filled only when this header column converts to true.
        // Otherwise both boxes get GetText4.
        var isModified = Conversions.ToBoolean(HeaderTable.Rows[0][StringTable.KS()]);
        if (isModified) {
            GetTenthTextBox().Text = HeaderTable.Rows[0][StringTable.lD()].ToString();
            GetNinthTextBox().Text = Conversions.ToDate(HeaderTable.Rows[0][StringTable.lc()]).ToString(StringTable.Uz());
        } else {
            GetTenthTextBox().Text = StringTable.GetText4();
            GetNinthTextBox().Text = StringTable.GetText4();
        }
        return true;
    }
    /// <summary>
    /// Opens BranchSearchForm modally and returns focus to the branch code box in both outcomes. On
    /// Cancel the selection length is set to zero. Otherwise the chosen code is written to the box,
    /// and the key sequence is sent only after the dialog is closed and the box focused, so the
    /// keys go to that box.
    /// </summary>
    private void ShowSettingsDialog() {
        var dialog = new BranchSearchForm();
        var cancelled = dialog.ShowDialog() == DialogResult.Cancel;
        if (cancelled) {
            dialog.Close();
            GetBranchCodeBox().Focus();
            GetBranchCodeBox().SelectionLength = 0;
        } else {
            GetBranchCodeBox().Text = dialog.GetSelectedCode();
            dialog.Close();
            GetBranchCodeBox().Focus();
            SendKeys.Send(StringTable.CachedString245());
        }
    }
    /// <summary>
    /// Opens VoucherSearchForm seeded with the first text box's text. On Cancel, focus returns to
    /// the first text box. Otherwise the chosen number goes into the second text box, which is
    /// focused before the same key sequence as in ShowSettingsDialog is sent.
    /// </summary>
    private void ShowLookupDialog() {
        var dialog = new VoucherSearchForm(GetFirstTextBox().Text, StringTable.MP());
        var cancelled = dialog.ShowDialog() == DialogResult.Cancel;
        if (cancelled) {
            dialog.Close();
            GetFirstTextBox().Focus();
            GetFirstTextBox().SelectionLength = 0;
        } else {
            GetSecondTextBox().Text = dialog.SelectedVoucherNo();
            dialog.Close();
            GetSecondTextBox().Focus();
            SendKeys.Send(StringTable.CachedString245());
        }
    }
    /// <summary>
    /// Sets the six buttons and the three voucher menu items from the mode flags and the key boxes.
    /// Adding disarms every button and disables the menu items, and editing leaves every state as
    /// it was. Browsing depends on the key boxes, as the branches below show. Printing then forces
    /// the fourth, fifth and sixth buttons off in any mode.
    /// </summary>
    private void RefreshButtonStates() {
        var addingNew = isAdding && !isEditing;
        if (addingNew) {
            GetThirdButton().Armed = false;
            GetSecondButton().Armed = false;
            GetFourthButton().Armed = false;
            GetFifthButton().Armed = false;
            GetSixthButton().Armed = false;
            GetFirstButton().Armed = false;
            ChangeVoucherNoItem.SetEnabledState(false);
            CopyVoucherItem.SetEnabledState(false);
            PasteVoucherItem.SetEnabledState(false);
        } else if (isEditing) {
        } else {
            bool keyMissing;
            // Both key boxes must be non-empty. An empty first box counts as missing without
            // checking the second.
            if (GetFirstTextBox().Text.Length != 0) {
                keyMissing = GetSecondTextBox().Text.Length == 0;
            } else {
                keyMissing = true;
            }
            var noKey = keyMissing;
            // With a key missing, only the sixth button stays armed.
            if (noKey) {
                GetThirdButton().Armed = false;
                GetSecondButton().Armed = false;
                GetFourthButton().Armed = false;
                GetFifthButton().Armed = false;
                GetSixthButton().Armed = true;
                GetFirstButton().Armed = false;
                ChangeVoucherNoItem.SetEnabledState(false);
                CopyVoucherItem.SetEnabledState(false);
                PasteVoucherItem.SetEnabledState(false);
            } else {
                bool typedByUser;
                // A key counts as changed when either box is dirty and its text was not set by
                // code. In that case every button and menu item is turned off.
                if (!(GetFirstTextBox().IsDirty() & !GetFirstTextBox().IsTextSetByCode())) {
                    typedByUser = GetSecondTextBox().IsDirty() & !GetSecondTextBox().IsTextSetByCode();
                } else {
                    typedByUser = true;
                }
                var keyChanged = typedByUser;
                if (keyChanged) {
                    GetThirdButton().Armed = false;
                    GetSecondButton().Armed = false;
                    GetFourthButton().Armed = false;
                    GetFifthButton().Armed = false;
                    GetSixthButton().Armed = false;
                    GetFirstButton().Armed = false;
                    ChangeVoucherNoItem.SetEnabledState(false);
                    CopyVoucherItem.SetEnabledState(false);
                    PasteVoucherItem.SetEnabledState(false);
                } else {
                    // With both keys present and not typed over, the third to sixth buttons and
                    // the change and copy items are enabled, while the first button and paste stay
                    // off.
                    GetThirdButton().Armed = true;
                    GetSecondButton().Armed = true;
                    GetFourthButton().Armed = true;
                    GetFifthButton().Armed = true;
                    GetSixthButton().Armed = true;
                    GetFirstButton().Armed = false;
                    ChangeVoucherNoItem.SetEnabledState(true);
                    CopyVoucherItem.SetEnabledState(true);
                    PasteVoucherItem.SetEnabledState(false);
                }
            }
        }
        var printing = AppConfig.IsPrinting;
        if (printing) {
            GetSixthButton().Armed = false;
            GetFifthButton().Armed = false;
            GetFourthButton().Armed = false;
        }
    }
    /// <summary>
    /// While adding, and only if CanSubmit agrees, the second text box gets a StringTable value and
    /// the key sequence is sent after it.
    /// </summary>
    private void OnAddClicked(object sender, EventArgs e) {
        RefreshButtonStates();
        var autoNumber = isAdding && CanSubmit();
        if (autoNumber) {
            GetSecondTextBox().Text = StringTable.uG();
            SendKeys.Send(StringTable.CachedString245());
        }
    }
    private void OnKeyPressEscape(object sender, KeyPressEventArgs e) {
        // 0x1b is the Escape character code. The key is marked handled so the text box does not
        // process it further.
        var isEscape = e.KeyChar == 0x1b;
        if (isEscape) {
            ShowLookupDialog();
            e.Handled = true;
        }
    }
    private void OnCodeTextChanged(object sender, EventArgs e) {
        RefreshButtonStates();
    }
    private void OnNameTextChanged(object sender, EventArgs e) {
        RefreshButtonStates();
    }
    /// <summary>
    /// Uses the same three-way mode test as RefreshButtonStates: adding goes to SaveRecord, editing
    /// does nothing, and browsing goes to ConfirmDiscard. Both callees may set e.Cancel.
    /// </summary>
    private void OnFormClosing(object sender, CancelEventArgs e) {
        var addingNew = isAdding && !isEditing;
        if (addingNew) {
            SaveRecord(sender, e);
        } else if (isEditing) {
        } else {
            ConfirmDiscard(sender, e);
        }
    }
    /// <summary>
    /// An empty second box abandons adding: the form is reset with GetText4, isAdding is cleared
    /// and focus returns to the first box. Otherwise the keys are checked for an existing record
    /// only when CanSubmit returns false. A duplicate shows a message, clears the second box and
    /// sets e.Cancel, and passing the check switches the form into editing.
    /// </summary>
    private void SaveRecord(object sender, CancelEventArgs e) {
        var query = new SchemaNode();
        var noNumber = GetSecondTextBox().Text.Length == 0;
        if (noNumber) {
            ResetForm(StringTable.GetText4());
            isAdding = false;
            GetFirstTextBox().Focus();
        } else {
            var checkDuplicate = !CanSubmit();
            if (checkDuplicate) {
                query.Reset();
                query.Title = StartupChecks.DataSource;
                query.Description = StartupChecks.SessionToken;
                query.Note = StringTable.LS();
                // The count query uses the same two-key filter as LoadRecord's header query.
                query.Name = StartupChecks.ActiveStore.CountColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.LS(), StringTable.CachedString847());
                var condition = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.LS(), StringTable.CachedString847()) + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(GetFirstTextBox().Text) + StringTable.CachedString216();
                condition += StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
                condition += StringTable.CachedString217() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.LS(), StringTable.CachedString848()) + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(GetSecondTextBox().Text) + StringTable.CachedString216();
                query.Alias = condition;
                // ScalarInteger's count is compared as a decimal, and any count above zero (1, for
                // example) means a record with these keys already exists.
                var exists = decimal.Compare(new decimal(StartupChecks.ActiveStore.ScalarInteger(query)), decimal.Zero) > 0;
                if (exists) {
                    var caption = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.ug(), StringTable.OM(), AppConfig.LastFileName);
                    var message = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.ug(), StringTable.UO(), AppConfig.LastFileName);
                    MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                    GetSecondTextBox().Text = StringTable.GetText4();
                    e.Cancel = true;
                    return;
                }
            }
            // This block is the inverse of the browse-mode setup at the top of LoadRecord: key
            // boxes locked, grid editable with cell selection, editing buttons armed. Cell
            // selection is what lets OnGridCellChanged act.
            GetFirstTextBox().SetEditable(false);
            GetSecondTextBox().SetEditable(false);
            GetSeventhButton().Armed = false;
            GetNameValidator().ControlEnabled = true;
            GetBranchCodeBox().SetEditable(true);
            GetEleventhButton().Armed = true;
            ((ExtendedDataGrid)GetMainGrid()).SetStylingEnabled(true);
            GetMainGrid().ReadOnly = false;
            GetMainGrid().SelectionMode = DataGridViewSelectionMode.CellSelect;
            GetEighthButton().Armed = true;
            GetNinthButton().Armed = true;
            GetTenthButton().Armed = true;
            GetFirstButton().Armed = true;
            CopyVoucherItem.SetEnabledState(false);
            PasteVoucherItem.SetEnabledState(true);
            // isEditing is set while isAdding keeps its value, so the mode tests elsewhere now
            // take the editing branch and do nothing.
            isEditing = true;
            // Unlike LoadRecord, this step leaves BranchDetailTable and the grid rows uncleared.
            // HeaderTable gets one new row holding the two keys and today's compact date.
            HeaderTable.Clear();
            DetailTable.Clear();
            BranchHistoryTable.Clear();
            SummaryTable.Clear();
            HeaderTable.Rows.Add();
            HeaderTable.Rows[0][StringTable.CachedString847()] = GetFirstTextBox().Text;
            HeaderTable.Rows[0][StringTable.CachedString848()] = GetSecondTextBox().Text;
            HeaderTable.Rows[0][StringTable.CachedString856()] = DateHelper.GetTodayCompact();
            // AddNewRow runs after the header row exists. The validator's date is then parsed from
            // that same stored compact date, so the two agree.
            AddNewRow();
            GetNameValidator().DateValue = DateHelper.ParseDate(HeaderTable.Rows[0][StringTable.CachedString856()].ToString());
            GetNameValidator().Focus();
        }
    }
    /// <summary>
    /// Runs while browsing. An empty second box resets the form but keeps the first key. If
    /// HeaderTable already holds exactly one row for the second box's number, nothing is reloaded.
    /// Otherwise LoadRecord(true) is tried, and on failure the second box is cleared and the form
    /// reset. Both of these outcomes set e.Cancel.
    /// </summary>
    private void ConfirmDiscard(object sender, CancelEventArgs e) {
        var noNumber = GetSecondTextBox().Text.Length == 0;
        if (noNumber) {
            ResetForm(GetFirstTextBox().Text);
            return;
        }
        var alreadyLoaded = HeaderTable.Rows.Count == 1 && GetSecondTextBox().Text == HeaderTable.Rows[0][StringTable.CachedString848()].ToString();
        if (alreadyLoaded) {
            return;
        }
        var loaded = LoadRecord(true);
        if (loaded) {
            e.Cancel = true;
        } else {
            GetSecondTextBox().Text = StringTable.GetText4();
            ResetForm(GetFirstTextBox().Text);
            e.Cancel = true;
        }
    }
    private void OnDateTextChanged(object sender, EventArgs e) {
        RefreshButtonStates();
    }
    private void OnTitleTextChanged(object sender, EventArgs e) {
        RefreshButtonStates();
    }
    private void OnValueTextChanged(object sender, EventArgs e) {
        RefreshButtonStates();
    }
    /// <summary>
    /// Uses the same mode test as OnFormClosing: adding goes to ValidateDetailCode, editing does
    /// nothing, and browsing goes to ValidateDetailName.
    /// </summary>
    private void OnDetailValidating(object sender, CancelEventArgs e) {
        var addingNew = isAdding && !isEditing;
        if (addingNew) {
            ValidateDetailCode(sender, e);
        } else if (isEditing) {
        } else {
            ValidateDetailName(sender, e);
        }
    }
    /// <summary>
    /// While adding, an empty first box resets the form with GetText4, leaves adding mode and sets
    /// e.Cancel. Any other text resets the form while keeping that text.
    /// </summary>
    private void ValidateDetailCode(object sender, CancelEventArgs e) {
        var noCode = GetFirstTextBox().Text.Length == 0;
        if (noCode) {
            ResetForm(StringTable.GetText4());
            isAdding = false;
            e.Cancel = true;
        } else {
            ResetForm(GetFirstTextBox().Text);
        }
    }
    /// <summary>
    /// While browsing, the form is reset with the first box's text unless HeaderTable holds exactly
    /// one row whose first key equals that text. An empty first box resets with GetText4 instead.
    /// </summary>
    private void ValidateDetailName(object sender, CancelEventArgs e) {
        var noCode = GetFirstTextBox().Text.Length == 0;
        if (noCode) {
            ResetForm(StringTable.GetText4());
            return;
        }
        var alreadyLoaded = HeaderTable.Rows.Count == 1 && GetFirstTextBox().Text == HeaderTable.Rows[0][StringTable.CachedString847()].ToString();
        if (alreadyLoaded) {
            return;
        }
        ResetForm(GetFirstTextBox().Text);
    }
    /// <summary>
    /// Does nothing while the grid uses full-row selection, which LoadRecord sets; SaveRecord's
    /// cell selection enables it. For columns 0 to 4 the cell is written back from DetailTable at
    /// the same row index, so DetailTable needs a row for each grid row that reaches here. Columns
    /// 5 to 7 do the same unless the row is locked, and a locked row has all three amount cells
    /// rebuilt and the totals recalculated.
    /// </summary>
    private void OnGridCellChanged(object sender, DataGridViewCellEventArgs e) {
        var restoreAmounts = false;
        var browsing = GetMainGrid().SelectionMode == DataGridViewSelectionMode.FullRowSelect;
        if (browsing) {
            return;
        }
        long column = e.ColumnIndex;
        if (column == 0L) {
            GetMainGrid().Rows[e.RowIndex].Cells[0].Value = DetailTable.Rows[e.RowIndex][StringTable.CachedString849()];
        } else if (column == 1L) {
            GetMainGrid().Rows[e.RowIndex].Cells[1].Value = DetailTable.Rows[e.RowIndex][StringTable.lu()];
        } else if (column == 2L) {
            GetMainGrid().Rows[e.RowIndex].Cells[2].Value = DetailTable.Rows[e.RowIndex][StringTable.lV()];
        } else if (column == 3L) {
            GetMainGrid().Rows[e.RowIndex].Cells[3].Value = DetailTable.Rows[e.RowIndex][StringTable.lv()];
        } else if (column == 4L) {
            GetMainGrid().Rows[e.RowIndex].Cells[4].Value = DetailTable.Rows[e.RowIndex][StringTable.CachedString369()];
        } else if (column == 5L) {
            // A row is locked when the text stored in BranchHistoryTable during LoadRecord matches
            // either of the two strings LoadRecord used to lock cells 5 to 7.
            var locked = BranchHistoryTable.Rows[e.RowIndex][StringTable.anc()].ToString() == StringTable.CachedString236() || BranchHistoryTable.Rows[e.RowIndex][StringTable.anc()].ToString() == StringTable.CachedString881();
            if (locked) {
                restoreAmounts = true;
            } else {
                ((StyledTextCell)(object)GetMainGrid().Rows[e.RowIndex].Cells[5]).NumericValue = Conversions.ToDecimal(DetailTable.Rows[e.RowIndex][StringTable.lb()]);
            }
        } else if (column == 6L) {
            var locked = BranchHistoryTable.Rows[e.RowIndex][StringTable.anc()].ToString() == StringTable.CachedString236() || BranchHistoryTable.Rows[e.RowIndex][StringTable.anc()].ToString() == StringTable.CachedString881();
            if (locked) {
                restoreAmounts = true;
            } else {
                ((StyledTextCell)(object)GetMainGrid().Rows[e.RowIndex].Cells[6]).NumericValue = Conversions.ToDecimal(DetailTable.Rows[e.RowIndex][StringTable.CachedString854()]);
            }
        } else if (column == 7L) {
            var locked = BranchHistoryTable.Rows[e.RowIndex][StringTable.anc()].ToString() == StringTable.CachedString236() || BranchHistoryTable.Rows[e.RowIndex][StringTable.anc()].ToString() == StringTable.CachedString881();
            if (locked) {
                restoreAmounts = true;
            } else {
                ((StyledTextCell)(object)GetMainGrid().Rows[e.RowIndex].Cells[7]).NumericValue = decimal.MinusOne * Conversions.ToDecimal(DetailTable.Rows[e.RowIndex][StringTable.CachedString854()]);
            }
        }
        var restore = restoreAmounts;
        if (restore) {
            // Cell 5 is zeroed when the row's value matches AppConfig.ReportFormat, the case
            // LoadRecord leaves unfilled. Otherwise it gets the stored value.
            var hidePrice = DetailTable.Rows[e.RowIndex][StringTable.CachedString369()].ToString() == AppConfig.ReportFormat;
            if (hidePrice) {
                ((StyledTextCell)(object)GetMainGrid().Rows[e.RowIndex].Cells[5]).NumericValue = decimal.Zero;
            } else {
                ((StyledTextCell)(object)GetMainGrid().Rows[e.RowIndex].Cells[5]).NumericValue = Conversions.ToDecimal(DetailTable.Rows[e.RowIndex][StringTable.lb()]);
            }
            // Unlike LoadRecord, this step gives zero a case of its own. Positive goes to cell 6
            // with cell 7 zeroed, negative goes to cell 7 as its absolute value with cell 6
            // zeroed, and zero clears both. For -40, cell 6 becomes 0 and cell 7 becomes 40.
            var isDebit = decimal.Compare(Conversions.ToDecimal(DetailTable.Rows[e.RowIndex][StringTable.CachedString854()]), decimal.Zero) > 0;
            if (isDebit) {
                ((StyledTextCell)(object)GetMainGrid().Rows[e.RowIndex].Cells[6]).NumericValue = Conversions.ToDecimal(DetailTable.Rows[e.RowIndex][StringTable.CachedString854()]);
                ((StyledTextCell)(object)GetMainGrid().Rows[e.RowIndex].Cells[7]).NumericValue = decimal.Zero;
            } else {
                var isCredit = decimal.Compare(Conversions.ToDecimal(DetailTable.Rows[e.RowIndex][StringTable.CachedString854()]), decimal.Zero) < 0;
                if (isCredit) {
                    ((StyledTextCell)(object)GetMainGrid().Rows[e.RowIndex].Cells[6]).NumericValue = decimal.Zero;
                    ((StyledTextCell)(object)GetMainGrid().Rows[e.RowIndex].Cells[7]).NumericValue = decimal.MinusOne * Conversions.ToDecimal(DetailTable.Rows[e.RowIndex][StringTable.CachedString854()]);
                    // An extra key sequence is sent only when the negative amount was restored
                    // after an edit in column 6.
                    var inDebitColumn = e.ColumnIndex == 6;
                    if (inDebitColumn) {
                        SendKeys.Send(StringTable.apv());
                    }
                } else {
                    ((StyledTextCell)(object)GetMainGrid().Rows[e.RowIndex].Cells[6]).NumericValue = decimal.Zero;
                    ((StyledTextCell)(object)GetMainGrid().Rows[e.RowIndex].Cells[7]).NumericValue = decimal.Zero;
                }
            }
            // Totals are recalculated only after such a restore. Plain write-backs leave them as
            // they are.
            RecalculateTotals();
        }
        // When the edited row is the last grid row and its first-column value in DetailTable is
        // non-blank after trimming, AddNewRow appends a further row.
        var addRow = e.RowIndex == GetMainGrid().Rows.Count - 1 && DetailTable.Rows[e.RowIndex][StringTable.CachedString849()].ToString().Trim().Length != 0;
        if (addRow) {
            AddNewRow();
        }
    }
}
}
