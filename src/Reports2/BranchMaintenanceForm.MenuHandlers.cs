/*
 * Runs the menu actions of a branch maintenance form. OnConfirmClick checks permission, opens a
 * VoucherEntryForm to create a voucher, and copies its type and number into the first two text
 * boxes. When the session is valid, it checks the voucher number's first three characters against
 * a three-character branch code, then reloads the record. PopulateGrid copies the form's
 * DetailTable and BranchHistoryTable into the static Branches.ResourceLookup tables, and
 * OrderForms later rebuilds those form tables and the grid from them, so PopulateGrid has to run
 * first or OrderForms only warns. The browse handlers check permission, add a panel and show a
 * voucher report or list in it.
 */
namespace Reports2
{
    public partial class BranchMaintenanceForm : App.Controls.FileDropControl
    {
        // ===================== EVENT HANDLERS =====================

        private void OnConfirmClick(object sender, System.EventArgs e)
        {
            // This starting value is kept only when IsSessionValid is false, and then it is never
            // read; otherwise the branch code box replaces it below.
            string branchCode = Localization.StringTable.GetText4();

            // Whether the tenth box is blank decides which text is passed as the fourth argument
            // of the permission check: GetText101 when blank, ss otherwise.
            bool tenthEmpty = GetTenthTextBox().Text.Trim().Length == 0;

            if (tenthEmpty)
            {
                // SaveRecordWithDialog returning false ends the handler before the voucher dialog
                // is built, so nothing on the form changes.
                bool denied = !Branches.AppHelpers.SaveRecordWithDialog(App.AppConfig.AuthToken, Branches.StartupChecks.SessionToken, Localization.StringTable.sR(), Localization.StringTable.GetText101(), accessGuard.Title, true, true);
                if (denied == true)
                {
                    return;
                }
            }
            else
            {
                // Same check as the blank branch, differing only in the fourth argument.
                bool denied = !Branches.AppHelpers.SaveRecordWithDialog(App.AppConfig.AuthToken, Branches.StartupChecks.SessionToken, Localization.StringTable.sR(), Localization.StringTable.ss(), accessGuard.Title, true, true);
                if (denied == true)
                {
                    return;
                }
            }

            // HeaderTable must hold at least one row, or Rows[0] throws before the dialog opens.
            // The dialog starts from the current voucher type and number boxes.
            VoucherEntryForm dialog = new VoucherEntryForm(VoucherEntryForm.VoucherAction.Create, GetFirstTextBox().Text, GetSecondTextBox().Text, HeaderTable.Rows[0][Localization.StringTable.KK()].ToString());
            // Only Cancel aborts; any other result continues as a confirmed entry.
            if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
            {
                dialog.Close();
                return;
            }

            // On Cancel nothing is copied or reloaded.
            GetFirstTextBox().Text = dialog.GetVoucherType();
            GetSecondTextBox().Text = dialog.GetVoucherNo();
            // The dialog is closed only after its voucher type and number have been read back.
            dialog.Close();

            // When the session is not valid, the prefix check and mail are skipped entirely, but
            // the record is still reloaded at the end.
            if (Branches.StartupChecks.IsSessionValid)
            {
                // The trimmed box text becomes the branch code to compare against the voucher
                // number.
                branchCode = GetBranchCodeBox().Text.Trim();
                // A box text equal to the GetText4 string means no usable code was entered. The
                // code then comes from TempPath: amh maps to aPe, aPE maps to lY, and any other
                // path to aPF.
                if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(branchCode, Localization.StringTable.GetText4(), false) == 0)
                {
                    string tempPath = Branches.StartupChecks.TempPath;
                    if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(tempPath, Localization.StringTable.amh(), false) == 0)
                    {
                        branchCode = Localization.StringTable.aPe();
                    }
                    else if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(tempPath, Localization.StringTable.aPE(), false) == 0)
                    {
                        branchCode = Localization.StringTable.lY();
                    }
                    else
                    {
                        branchCode = Localization.StringTable.aPF();
                    }
                }

                // Any code whose length is not exactly three, such as a two- or four-character
                // entry, is replaced by aPF, because only three characters of the voucher number
                // are compared.
                if (!(branchCode.Length == 3))
                {
                    branchCode = Localization.StringTable.aPF();
                }

                // A voucher number shorter than three characters skips the prefix check. The
                // comparison is ordinal and case-sensitive because the last argument to
                // CompareString is false.
                if (GetSecondTextBox().Text.Length >= 3 && Microsoft.VisualBasic.CompilerServices.Operators.CompareString(branchCode, GetSecondTextBox().Text.Substring(0, 3), false) != 0)
                {
                    // The body starts from the GetText4 string and appends label and value pairs,
                    // each ended by GetText1. They carry the machine name, user name, OS platform
                    // and version, header text, branch code and the voucher number.
                    string body = Localization.StringTable.GetText4();
                    App.MailSender mail = new App.MailSender();
                    body += Localization.StringTable.GetText5() + App.Controls.MyServices.Computer.Name + Localization.StringTable.GetText1();
                    body += Localization.StringTable.GetText6() + App.Controls.MyServices.User.Name + Localization.StringTable.GetText1();
                    body += Localization.StringTable.GetText7() + App.Controls.MyServices.Computer.Info.OSPlatform + Localization.StringTable.GetText1();
                    body += Localization.StringTable.GetText8() + App.Controls.MyServices.Computer.Info.OSVersion + Localization.StringTable.GetText1();
                    body += Localization.StringTable.GetText9() + App.AppConfig.HeaderText + Localization.StringTable.GetText1();
                    body += Localization.StringTable.aPo() + branchCode + Localization.StringTable.GetText1();
                    body += Localization.StringTable.aPP() + GetSecondTextBox().Text + Localization.StringTable.GetText1();
                    // The host comes from the string table, while the port is fixed at 2550 rather
                    // than read from configuration.
                    mail.SetHost(Localization.StringTable.GetText31());
                    mail.SetPort(2550);
                    // The recipient and the sender use the same GetText32 address and the same
                    // display name, built from FooterText plus GetText33.
                    mail.AddTo(Localization.StringTable.GetText32(), App.AppConfig.FooterText + Localization.StringTable.GetText33());
                    mail.SetSenderAddress(Localization.StringTable.GetText32());
                    mail.SetSenderName(App.AppConfig.FooterText + Localization.StringTable.GetText33());
                    // The subject embeds the trimmed company name between GetText34 and aPp.
                    mail.SetSubject(Localization.StringTable.GetText34() + App.AppConfig.CompanyName.Trim() + Localization.StringTable.aPp());
                    mail.SetBody(body);
                    // The mail is sent synchronously before the warning box is shown, so a slow
                    // mail host delays the warning. Send can throw, and a failed send is ignored
                    // so the warning is still shown.
                    try
                    {
                        mail.Send();
                    }
                    catch (System.Exception)
                    {
                    }
                    // Title and message are looked up with the same key, this form's object path
                    // plus aPQ, and differ only in the text id (OM for the title, aPq for the
                    // message).
                    string title = App.Translator.Translate(App.Utilities.BuildObjectPath(this) + Localization.StringTable.aPQ(), Localization.StringTable.OM(), App.AppConfig.LastFileName);
                    string message = App.Translator.Translate(App.Utilities.BuildObjectPath(this) + Localization.StringTable.aPQ(), Localization.StringTable.aPq(), App.AppConfig.LastFileName);
                    System.Windows.Forms.MessageBox.Show(message, title, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                }
            }

            // Reached whether or not a mismatch mail was sent, so the record is reloaded from the
            // voucher number now shown in the second box.
            this.LoadRecord(false);
        }

        private void PopulateGrid(object sender, System.EventArgs e)
        {
            // Clearing rows keeps CatalogTable's columns, while FallbackTable is replaced by a
            // fresh table from CreateDataTable. Both are static, so OrderForms reads whatever the
            // last PopulateGrid call left.
            Branches.ResourceLookup.CatalogTable.Rows.Clear();
            Branches.ResourceLookup.FallbackTable = CreateDataTable();

            // Rows are copied by index. BranchHistoryTable needs at least as many rows as
            // DetailTable, or Rows[row] throws partway through and leaves the static tables half
            // filled. Each ItemArray is added positionally, so the column layouts must line up.
            for (int row = 0, lastRow = DetailTable.Rows.Count - 1; row <= lastRow; row++)
            {
                Branches.ResourceLookup.CatalogTable.Rows.Add(DetailTable.Rows[row].ItemArray);
                Branches.ResourceLookup.FallbackTable.Rows.Add(BranchHistoryTable.Rows[row].ItemArray);
            }
        }

        private void OrderForms(object sender, System.EventArgs e)
        {
            string title, message;

            // Three guards run before anything is cleared: an empty catalog shows the aPr message,
            // and a non-empty grid or a first detail row with a key both show aPS.
            if (Branches.ResourceLookup.CatalogTable.Rows.Count == 0)
            {
                title = App.Translator.Translate(App.Utilities.BuildObjectPath(this) + Localization.StringTable.aPR(), Localization.StringTable.OM(), App.AppConfig.LastFileName);
                message = App.Translator.Translate(App.Utilities.BuildObjectPath(this) + Localization.StringTable.aPR(), Localization.StringTable.aPr(), App.AppConfig.LastFileName);
                System.Windows.Forms.MessageBox.Show(message, title, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                return;
            }

            // A grid holding only its single blank row counts as empty, so any loaded row blocks
            // the rebuild. A second OrderForms run is refused because of the blank row it appends
            // at the end.
            if (GetMainGrid().Rows.Count > 1)
            {
                title = App.Translator.Translate(App.Utilities.BuildObjectPath(this) + Localization.StringTable.aPR(), Localization.StringTable.OM(), App.AppConfig.LastFileName);
                message = App.Translator.Translate(App.Utilities.BuildObjectPath(this) + Localization.StringTable.aPR(), Localization.StringTable.aPS(), App.AppConfig.LastFileName);
                System.Windows.Forms.MessageBox.Show(message, title, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                return;
            }

            // DetailTable must still have a first row here. Its key column has to equal the
            // GetText4 string, which marks the current record as having no key yet.
            if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(DetailTable.Rows[0][Localization.StringTable.CachedString849()].ToString(), Localization.StringTable.GetText4(), false) != 0)
            {
                title = App.Translator.Translate(App.Utilities.BuildObjectPath(this) + Localization.StringTable.aPR(), Localization.StringTable.OM(), App.AppConfig.LastFileName);
                message = App.Translator.Translate(App.Utilities.BuildObjectPath(this) + Localization.StringTable.aPR(), Localization.StringTable.aPS(), App.AppConfig.LastFileName);
                System.Windows.Forms.MessageBox.Show(message, title, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                return;
            }

            ((App.Controls.ExtendedDataGrid)GetMainGrid()).SetStylingEnabled(false);
            // Styling is off, the grid is read-only and whole rows are selected while rows are
            // bulk-filled; all three are restored after the loop.
            GetMainGrid().ReadOnly = true;
            GetMainGrid().SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // All three collections are emptied together so that index row points to the same
            // record in DetailTable, BranchHistoryTable and the grid throughout the loop.
            DetailTable.Rows.Clear();
            BranchHistoryTable.Rows.Clear();
            GetMainGrid().Rows.Clear();

            int lastRow = Branches.ResourceLookup.CatalogTable.Rows.Count - 1;
            for (int row = 0; row <= lastRow; row++)
            {
                // An empty value array adds a row of default values whose columns are then
                // assigned one by one.
                DetailTable.Rows.Add(new object[] { });
                BranchHistoryTable.Rows.Add(new object[] { });
                GetMainGrid().Rows.Add();

                DetailTable.Rows[row][Localization.StringTable.CachedString849()] = Branches.ResourceLookup.CatalogTable.Rows[row][Localization.StringTable.CachedString849()];
                DetailTable.Rows[row][Localization.StringTable.CachedString369()] = Branches.ResourceLookup.CatalogTable.Rows[row][Localization.StringTable.CachedString369()];
                DetailTable.Rows[row][Localization.StringTable.lu()]   = Branches.ResourceLookup.CatalogTable.Rows[row][Localization.StringTable.lu()];
                DetailTable.Rows[row][Localization.StringTable.lV()]   = Branches.ResourceLookup.CatalogTable.Rows[row][Localization.StringTable.lV()];
                DetailTable.Rows[row][Localization.StringTable.lv()]   = Branches.ResourceLookup.CatalogTable.Rows[row][Localization.StringTable.lv()];

                // A catalog row whose CachedString850 value differs from the GetText4 string gets
                // a new token from CreateDataTable's sibling CreateToken, and its lU, lb and
                // CachedString854 amounts are zeroed. Other rows copy all four values unchanged.
                bool tokenSet = Microsoft.VisualBasic.CompilerServices.Operators.CompareString(Branches.ResourceLookup.CatalogTable.Rows[row][Localization.StringTable.CachedString850()].ToString(), Localization.StringTable.GetText4(), false) != 0;
                if (tokenSet == true)
                {
                    DetailTable.Rows[row][Localization.StringTable.CachedString850()] = App.Utilities.CreateToken();
                    DetailTable.Rows[row][Localization.StringTable.lU()] = 0;
                    DetailTable.Rows[row][Localization.StringTable.lb()] = 0;
                    DetailTable.Rows[row][Localization.StringTable.CachedString854()] = 0;
                }
                else
                {
                    DetailTable.Rows[row][Localization.StringTable.CachedString850()] = Branches.ResourceLookup.CatalogTable.Rows[row][Localization.StringTable.CachedString850()];
                    DetailTable.Rows[row][Localization.StringTable.lU()] = Branches.ResourceLookup.CatalogTable.Rows[row][Localization.StringTable.lU()];
                    DetailTable.Rows[row][Localization.StringTable.lb()] = Branches.ResourceLookup.CatalogTable.Rows[row][Localization.StringTable.lb()];
                    DetailTable.Rows[row][Localization.StringTable.CachedString854()] = Branches.ResourceLookup.CatalogTable.Rows[row][Localization.StringTable.CachedString854()];
                }

                // History columns are copied one at a time by name, so columns in FallbackTable
                // that are not named here are dropped.
                BranchHistoryTable.Rows[row][Localization.StringTable.sb()]  = Branches.ResourceLookup.FallbackTable.Rows[row][Localization.StringTable.sb()];
                BranchHistoryTable.Rows[row][Localization.StringTable.Uo()]  = Branches.ResourceLookup.FallbackTable.Rows[row][Localization.StringTable.Uo()];
                BranchHistoryTable.Rows[row][Localization.StringTable.aPs()] = Branches.ResourceLookup.FallbackTable.Rows[row][Localization.StringTable.aPs()];
                BranchHistoryTable.Rows[row][Localization.StringTable.UP()]  = Branches.ResourceLookup.FallbackTable.Rows[row][Localization.StringTable.UP()];
                BranchHistoryTable.Rows[row][Localization.StringTable.Lc()]  = Branches.ResourceLookup.FallbackTable.Rows[row][Localization.StringTable.Lc()];
                BranchHistoryTable.Rows[row][Localization.StringTable.UM()]  = Branches.ResourceLookup.FallbackTable.Rows[row][Localization.StringTable.UM()];
                BranchHistoryTable.Rows[row][Localization.StringTable.aPT()] = Branches.ResourceLookup.FallbackTable.Rows[row][Localization.StringTable.aPT()];
                BranchHistoryTable.Rows[row][Localization.StringTable.anc()] = Branches.ResourceLookup.FallbackTable.Rows[row][Localization.StringTable.anc()];
                BranchHistoryTable.Rows[row][Localization.StringTable.afx()] = Branches.ResourceLookup.FallbackTable.Rows[row][Localization.StringTable.afx()];

                // Grid cells 0 to 3 show the catalog's key, lu, lV and lv values as strings.
                GetMainGrid().Rows[row].Cells[0].Value = Branches.ResourceLookup.CatalogTable.Rows[row][Localization.StringTable.CachedString849()].ToString();
                GetMainGrid().Rows[row].Cells[1].Value = Branches.ResourceLookup.CatalogTable.Rows[row][Localization.StringTable.lu()].ToString();
                GetMainGrid().Rows[row].Cells[2].Value = Branches.ResourceLookup.CatalogTable.Rows[row][Localization.StringTable.lV()].ToString();
                GetMainGrid().Rows[row].Cells[3].Value = Branches.ResourceLookup.CatalogTable.Rows[row][Localization.StringTable.lv()].ToString();

                // With UM false, the combo in cell 4 gets only the row's own Lc value as its
                // single item. With UM true, FillComboItems supplies the list. Either way, cell 4
                // is then set to Lc.
                if (!Microsoft.VisualBasic.CompilerServices.Conversions.ToBoolean(Branches.ResourceLookup.FallbackTable.Rows[row][Localization.StringTable.UM()]))
                {
                    ((App.ThemedComboBoxCell)GetMainGrid().Rows[row].Cells[4]).Items.Add(
                        Branches.ResourceLookup.FallbackTable.Rows[row][Localization.StringTable.Lc()]);
                }
                else
                {
                    this.FillComboItems(GetMainGrid().Rows[row].Cells[4]);
                }

                GetMainGrid().Rows[row].Cells[4].Value = Branches.ResourceLookup.FallbackTable.Rows[row][Localization.StringTable.Lc()];

                // This is the same test as tokenSet, so rows that just received a new token show
                // zero in all three amount cells.
                if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(Branches.ResourceLookup.CatalogTable.Rows[row][Localization.StringTable.CachedString850()].ToString(), Localization.StringTable.GetText4(), false) != 0)
                {
                    ((App.StyledTextCell)GetMainGrid().Rows[row].Cells[5]).NumericValue = 0m;
                    ((App.StyledTextCell)GetMainGrid().Rows[row].Cells[6]).NumericValue = 0m;
                    ((App.StyledTextCell)GetMainGrid().Rows[row].Cells[7]).NumericValue = 0m;
                }
                else
                {
                    // Cell 5 takes the lb amount only when the row's CachedString369 value differs
                    // from ReportFormat; otherwise the cell keeps the value a new row starts with.
                    if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(Branches.ResourceLookup.CatalogTable.Rows[row][Localization.StringTable.CachedString369()].ToString(), App.AppConfig.ReportFormat, false) != 0)
                    {
                        ((App.StyledTextCell)GetMainGrid().Rows[row].Cells[5]).NumericValue = Microsoft.VisualBasic.CompilerServices.Conversions.ToDecimal(Branches.ResourceLookup.CatalogTable.Rows[row][Localization.StringTable.lb()]);
                    }

                    // A signed CachedString854 amount is split across two cells. Zero or positive
                    // goes to cell 6; negative goes to cell 7 as its absolute value, e.g. -250
                    // puts 250 in cell 7 and leaves cell 6 as a new row has it.
                    if (decimal.Compare(Microsoft.VisualBasic.CompilerServices.Conversions.ToDecimal(Branches.ResourceLookup.CatalogTable.Rows[row][Localization.StringTable.CachedString854()]), 0m) >= 0)
                    {
                        ((App.StyledTextCell)GetMainGrid().Rows[row].Cells[6]).NumericValue = Microsoft.VisualBasic.CompilerServices.Conversions.ToDecimal(Branches.ResourceLookup.CatalogTable.Rows[row][Localization.StringTable.CachedString854()]);
                    }
                    else
                    {
                        ((App.StyledTextCell)GetMainGrid().Rows[row].Cells[7]).NumericValue = decimal.Multiply(-1m, Microsoft.VisualBasic.CompilerServices.Conversions.ToDecimal(Branches.ResourceLookup.CatalogTable.Rows[row][Localization.StringTable.CachedString854()]));
                    }
                }

                // A row is locked when its anc value equals either CachedString881 or
                // CachedString236. Locking covers the three amount cells 5 to 7, and any other
                // value unlocks them.
                bool locked = Microsoft.VisualBasic.CompilerServices.Operators.CompareString(
                    Branches.ResourceLookup.FallbackTable.Rows[row][Localization.StringTable.anc()].ToString(), Localization.StringTable.CachedString881(), false) == 0 ||
                    Microsoft.VisualBasic.CompilerServices.Operators.CompareString(
                    Branches.ResourceLookup.FallbackTable.Rows[row][Localization.StringTable.anc()].ToString(), Localization.StringTable.CachedString236(), false) == 0;

                if (locked == true)
                {
                    ((App.StyledTextCell)GetMainGrid().Rows[row].Cells[5]).IsLocked = true;
                    ((App.StyledTextCell)GetMainGrid().Rows[row].Cells[6]).IsLocked = true;
                    ((App.StyledTextCell)GetMainGrid().Rows[row].Cells[7]).IsLocked = true;
                }
                else
                {
                    ((App.StyledTextCell)GetMainGrid().Rows[row].Cells[5]).IsLocked = false;
                    ((App.StyledTextCell)GetMainGrid().Rows[row].Cells[6]).IsLocked = false;
                    ((App.StyledTextCell)GetMainGrid().Rows[row].Cells[7]).IsLocked = false;
                }
            }

            // Totals are recalculated after every catalog row is in place and before the trailing
            // blank row is added.
            RecalculateTotals();
            // The header boxes are filled from the first copied row, which the empty-catalog guard
            // guarantees exists.
            GetFourthTextBox().Text   = DetailTable.Rows[0][Localization.StringTable.CachedString849()].ToString();
            GetThirdTextBox().Text    = BranchHistoryTable.Rows[0][Localization.StringTable.sb()].ToString();
            GetTwelfthTextBox().Text  = DetailTable.Rows[0][Localization.StringTable.lu()].ToString();
            GetEleventhTextBox().Text = BranchHistoryTable.Rows[0][Localization.StringTable.UP()].ToString();
            GetThirteenthTextBox().Text = DetailTable.Rows[0][Localization.StringTable.lV()].ToString();
            GetSixthTextBox().Text    = DetailTable.Rows[0][Localization.StringTable.lv()].ToString();
            GetFifthTextBox().Text    = BranchHistoryTable.Rows[0][Localization.StringTable.aPT()].ToString();

            // A blank row is appended to both tables and the grid so they stay the same length;
            // this is the extra row the Rows.Count > 1 guard later detects.
            DetailTable.Rows.Add(new object[] { });
            BranchHistoryTable.Rows.Add(new object[] { });
            GetMainGrid().Rows.Add();

            ((App.Controls.ExtendedDataGrid)GetMainGrid()).SetStylingEnabled(true);
            // Editing and cell selection come back only after the grid is fully built.
            GetMainGrid().ReadOnly = false;
            GetMainGrid().SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;

            // UpdateRowStates runs for every grid row, including the trailing blank one.
            int lastGridRow = GetMainGrid().Rows.Count - 1;
            for (int row = 0; row <= lastGridRow; row++)
            {
                this.UpdateRowStates(row);
            }

            // The top-left cell becomes current, and pasting a voucher item is turned off for the
            // rebuilt grid.
            GetMainGrid().CurrentCell = GetMainGrid()[0, 0];
            PasteVoucherItem.SetEnabledState(false);
        }

        private void OnBrowseBackClick(object sender, System.EventArgs e)
        {
            // The aPt value serves both as the permission key and as the entry looked up by
            // FindRowEntry. A denial returns before any panel is added.
            bool denied = !Branches.AppHelpers.SaveRecordWithDialog(App.AppConfig.AuthToken, Branches.StartupChecks.SessionToken, Localization.StringTable.aPt(), Localization.StringTable.st(), accessGuard.Title, true, true);
            if (denied == true) return;

            App.Controls.TabTextInfo entry = Branches.MainActions.FindRowEntry(Localization.StringTable.aPt());
            // AddPanel returns the index of the new panel, and ShowVoucherReport draws into that
            // panel.
            int panelIndex = Branches.MainActions.AddPanel(entry);
            this.ShowVoucherReport(panelIndex);
        }

        private void OnBrowseForwardClick(object sender, System.EventArgs e)
        {
            // Mirrors the back handler, but uses aPU for both permission and lookup and shows the
            // voucher list.
            bool denied = !Branches.AppHelpers.SaveRecordWithDialog(App.AppConfig.AuthToken, Branches.StartupChecks.SessionToken, Localization.StringTable.aPU(), Localization.StringTable.st(), accessGuard.Title, true, true);
            if (denied == true) return;

            App.Controls.TabTextInfo entry = Branches.MainActions.FindRowEntry(Localization.StringTable.aPU());
            int panelIndex = Branches.MainActions.AddPanel(entry);
            this.ShowVoucherList(panelIndex);
        }

        // ===================== DISPOSE =====================

        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                // components is null when the form has no designer components, so it is disposed
                // only when present and when called with disposing true.
                if (disposing && components != null)
                {
                    components.Dispose();
                }
            }
            finally
            {
                // base.Dispose sits in finally so the base form is disposed even if
                // components.Dispose throws.
                base.Dispose(disposing);
            }
        }
    }
}
