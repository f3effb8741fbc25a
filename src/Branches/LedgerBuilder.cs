/*
 * Turns stored balances into offsetting ledger rows for a set of dates and writes them to the
 * store under one batch id. Callers set the date properties, the flags, ReportType and an optional
 * Footer, then call Generate, which runs its steps in a fixed order. BuildPeriodList fills
 * periods, AllocateBatchId fixes batchId, and LoadData reads the settings into the account slots
 * and opens the cursors. The two posting methods then add rows to the in-memory entries table
 * through AddEntry, and SaveEntries inserts them. SaveReport later deletes that batch's rows by
 * the same batchId.
 */
#pragma warning disable 1591

namespace Branches
{
    public class LedgerBuilder
    {
        /// <summary>
        /// Fixed at construction. It is prepended to every batchId and compared against the batch
        /// column in LoadData's sub-ledger query and in BuildFileLink.
        /// </summary>
        private string batchPrefix;
        /// <summary>
        /// Offset account for balance rows dated currentAccount and for sub-ledger group totals.
        /// LoadData fills it from the settings row whose key is CachedString1068.
        /// </summary>
        private string closingAccount;
        /// <summary>
        /// All nine account slots start as GetText4, which PostClosingEntries treats as unset.
        /// LoadData overwrites only the slots whose setting row it finds, and a slot that stays
        /// unset silences its amount column.
        /// </summary>
        private string transferAccount1;
        private string transferAccount2;
        private string transferAccount3;
        /// <summary>
        /// Opening slots receive the positive entry dated the next day. Prior slots stand in for
        /// closingAccount on balance rows not dated currentAccount. ClassifyAccount checks the
        /// opening slots before the prior ones.
        /// </summary>
        private string openingAccount1;
        private string priorAccount1;
        private string openingAccount2;
        private string priorAccount2;
        private string openingAccount3;
        private string priorAccount3;
        /// <summary>
        /// Created by LoadData over its query results. subLedgerCursor is created only when
        /// processSubLedger is true and otherwise stays null.
        /// </summary>
        private global::App.RowCursor settingsCursor;
        private global::App.RowCursor balanceCursor;
        private global::App.RowCursor subLedgerCursor;
        /// <summary>
        /// In-memory rows built by AddEntry and inserted by SaveEntries. Its schema comes from the
        /// same CachedString864 table that SaveEntries inserts into, SaveReport deletes from and
        /// the sub-ledger query reads.
        /// </summary>
        private System.Data.DataTable entries;
        /// <summary>
        /// Read once in the constructor, so every entry this instance adds carries the same
        /// timestamp.
        /// </summary>
        private System.DateTime postingTime;
        /// <summary>
        /// Combined with batchId to form the key passed to RateLimiter in both AllocateBatchId and
        /// SaveReport.
        /// </summary>
        private string auditKey;
        /// <summary>
        /// Unset until AllocateBatchId runs. It is stamped on every entry and used by BuildFileLink
        /// and SaveReport.
        /// </summary>
        private string batchId;
        /// <summary>
        /// Per-instance token from CreateToken, passed with every RateLimiter call.
        /// </summary>
        private string sessionToken;
        /// <summary>
        /// Dates for the balance query. BuildPeriodList only appends, so a second Generate on the
        /// same instance adds to the earlier list.
        /// </summary>
        private System.Collections.ArrayList periods;
        /// <summary>
        /// Optional. When set, its BuildQuery text is appended to both the balance condition and
        /// the sub-ledger condition.
        /// </summary>
        private BranchCheckListForm footer;
        /// <summary>
        /// LoadData compares this with CachedString306 and CachedString310 to choose an extra
        /// condition on the CachedString1076 column.
        /// </summary>
        private string reportType;
        /// <summary>
        /// Handled as a date string despite its name. It is shifted by DateHelper.AddDays, matched
        /// against the CachedString856 date column and written as the date of sub-ledger entries.
        /// </summary>
        private string currentAccount;
        private string rangeStart;
        private string rangeEnd;
        /// <summary>
        /// includeRange adds month ends, and includeClosing adds rangeStart. hasPriorPeriod allows
        /// the day before rangeEnd. processSubLedger adds the third query and the
        /// PostSubLedgerBalances step.
        /// </summary>
        private bool includeRange;
        private bool includeClosing;
        private bool hasPriorPeriod;
        private bool processSubLedger;

        public LedgerBuilder()
        {
            batchPrefix = Localization.StringTable.CachedString1055();
            closingAccount = Localization.StringTable.GetText4();
            transferAccount1 = Localization.StringTable.GetText4();
            transferAccount2 = Localization.StringTable.GetText4();
            transferAccount3 = Localization.StringTable.GetText4();
            openingAccount1 = Localization.StringTable.GetText4();
            priorAccount1 = Localization.StringTable.GetText4();
            openingAccount2 = Localization.StringTable.GetText4();
            priorAccount2 = Localization.StringTable.GetText4();
            openingAccount3 = Localization.StringTable.GetText4();
            priorAccount3 = Localization.StringTable.GetText4();
            // Every column that AddEntry writes must exist in this schema, or the row assignment
            // throws.
            entries = global::Branches.StartupChecks.ActiveStore.BuildSchemaTable(global::App.DataTableLoader.BuildSchema(Localization.StringTable.CachedString864()));
            postingTime = global::Branches.StartupChecks.ActiveStore.ReadTimestamp();
            auditKey = Localization.StringTable.CachedString1056();
            // A new token per instance, so two builders never share a RateLimiter session key.
            sessionToken = global::App.Utilities.CreateToken();
            periods = new System.Collections.ArrayList();
            footer = null;
            reportType = Localization.StringTable.CachedString238();
            currentAccount = Localization.StringTable.GetText4();
            rangeStart = Localization.StringTable.GetText4();
            rangeEnd = Localization.StringTable.GetText4();
            includeRange = false;
            includeClosing = false;
            hasPriorPeriod = false;
            processSubLedger = false;
        }

        public AccountCategory ClassifyAccount(string account)
        {
            // Matches ordinally against the three opening slots first, then the three prior slots,
            // so a value present in both lists is Primary. Before LoadData every slot holds
            // GetText4, so only that value classifies as Primary.
            bool isPrimary;
            bool isSecondary;
            if ((((Microsoft.VisualBasic.CompilerServices.Operators.CompareString(account, openingAccount1, false) != 0) && (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(account, openingAccount2, false) != 0)) && (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(account, openingAccount3, false) != 0)))
                isPrimary = false;
            else
                isPrimary = true;
            
            LedgerBuilder.AccountCategory category;
            if (isPrimary)
                category = LedgerBuilder.AccountCategory.Primary;
            else
            {
                if ((((Microsoft.VisualBasic.CompilerServices.Operators.CompareString(account, priorAccount1, false) != 0) && (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(account, priorAccount2, false) != 0)) && (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(account, priorAccount3, false) != 0)))
                    isSecondary = false;
                else
                    isSecondary = true;
                
                if (isSecondary)
                    category = LedgerBuilder.AccountCategory.Secondary;
                else
                    category = LedgerBuilder.AccountCategory.Unclassified;
            }
            return category;
        }

        public BranchCheckListForm Footer
        {
            get { return footer; }
            set { footer = value; }
        }

        public string ReportType
        {
            get { return reportType; }
            set { reportType = value; }
        }

        private void BuildPeriodList()
        {
            // currentAccount always goes first, so periods holds at least one date and LoadData's
            // periods[0] read is safe. All comparisons here are ordinal string comparisons, so the
            // date strings must sort in date order.
            periods.Add(currentAccount);
            bool addPriorDay;
            // Adds the day before rangeEnd only when hasPriorPeriod is set and rangeEnd is later
            // than the day after currentAccount. For example, rangeEnd two days after
            // currentAccount qualifies and adds the in-between day; rangeEnd one day after does
            // not.
            if ((hasPriorPeriod && (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(rangeEnd, global::App.DateHelper.AddDays(currentAccount, 1), false) > 0)))
                addPriorDay = true;
            else
                addPriorDay = false;
            
            if (addPriorDay)
                periods.Add(global::App.DateHelper.AddDays(rangeEnd, (-1)));
            if (includeRange)
            {
                // Walks month ends from the end of rangeEnd's month, adding each one strictly
                // before rangeStart. For example, rangeEnd in January and rangeStart in mid-March
                // add the ends of January and February, and the end of March stops the loop. If
                // the first month end is already not before rangeStart, nothing is added.
                string monthEnd = global::App.DateHelper.GetLastDayOfMonth(rangeEnd);
                while (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(monthEnd, rangeStart, false) < 0)
                {
                    periods.Add(monthEnd);
                    monthEnd = global::App.DateHelper.GetLastDayOfMonth(global::App.DateHelper.AddDays(monthEnd, 1));
                }
            }
            // rangeStart is added last and may repeat a date already in the list; the repeated
            // test in the OR chain changes no result.
            if (includeClosing)
                periods.Add(rangeStart);
        }

        private void PostSubLedgerBalances()
        {
            // Needs subLedgerCursor, which LoadData creates only when processSubLedger is set;
            // Generate applies the same guard before calling this.
            subLedgerCursor.MoveFirst();
            while (!subLedgerCursor.IsEof())
            {
                // Rows arrive ordered by group (CachedString227) and then account, so the inner
                // loop consumes exactly one group. For example, a group with amounts 100 and -30
                // posts -100 and +30 to those accounts and totals 70. It then posts +70 to
                // closingAccount, so the group nets to zero on the currentAccount date.
                string groupKey = subLedgerCursor.GetString(Localization.StringTable.CachedString227());
                decimal total = default(decimal);
                while ((!subLedgerCursor.IsEof() & (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(subLedgerCursor.GetString(Localization.StringTable.CachedString227()), groupKey, false) == 0)))
                {
                    // Each row's own account receives the negated summed amount, while the running
                    // total keeps the original sign.
                    this.AddEntry(currentAccount, subLedgerCursor.GetString(Localization.StringTable.CachedString849()), subLedgerCursor.GetString(Localization.StringTable.CachedString227()), decimal.Multiply(decimal.MinusOne, subLedgerCursor.GetDecimal(Localization.StringTable.CachedString854())));
                    total = decimal.Add(total, subLedgerCursor.GetDecimal(Localization.StringTable.CachedString854()));
                    subLedgerCursor.MoveNext();
                }
                // A group whose amounts cancel out gets no closing row.
                if ((decimal.Compare(total, decimal.Zero) != 0))
                    this.AddEntry(currentAccount, closingAccount, groupKey, total);
            }
        }

        private void AllocateBatchId()
        {
            // Draws candidates of batchPrefix plus nine characters of a fresh token taken from
            // index 1, until RateLimiter.IsThrottled returns true for auditKey + candidate with
            // sessionToken and 300. Substring needs a token at least ten characters long.
            do
            {
                batchId = batchPrefix + global::App.Utilities.CreateToken().Substring(1, 9);
            }
            while (!global::App.RateLimiter.IsThrottled(auditKey + batchId, sessionToken, 300));
        }

        private void PostClosingEntries()
        {
            balanceCursor.MoveFirst();
            // Each balance row dated currentAccount is offset against closingAccount, and each row
            // with any other date against the matching prior slot. Each of the three amount
            // columns (CachedString1057, 1058, 1059) is handled on its own with its own transfer
            // and opening slot.
            while (!balanceCursor.IsEof())
            {
                if ((Microsoft.VisualBasic.CompilerServices.Operators.CompareString(balanceCursor.GetString(Localization.StringTable.CachedString856()), currentAccount, false) == 0))
                {
                    bool postFirst;
                    bool postSecond;
                    bool postThird;
                    // An amount column posts only when its value is nonzero and its transfer,
                    // closing and opening slots are all set. Otherwise that column adds nothing,
                    // and the other two columns are still checked.
                    if ((decimal.Compare(balanceCursor.GetDecimal(Localization.StringTable.CachedString1057()), decimal.Zero) != 0) && (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(transferAccount1, Localization.StringTable.GetText4(), false) != 0) && (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(closingAccount, Localization.StringTable.GetText4(), false) != 0) && (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(openingAccount1, Localization.StringTable.GetText4(), false) != 0))
                        postFirst = true;
                    else
                        postFirst = false;
                    
                    if (postFirst)
                    {
                        // For amount A on date D this posts four rows: transfer +A and closing -A
                        // on D, then opening +A and transfer -A on D+1. With A = 250, each day
                        // balances and the transfer account nets to zero across the two days.
                        this.AddEntry(balanceCursor.GetString(Localization.StringTable.CachedString856()), transferAccount1, balanceCursor.GetString(Localization.StringTable.CachedString227()), balanceCursor.GetDecimal(Localization.StringTable.CachedString1057()));
                        this.AddEntry(balanceCursor.GetString(Localization.StringTable.CachedString856()), closingAccount, balanceCursor.GetString(Localization.StringTable.CachedString227()), decimal.Multiply(decimal.MinusOne, balanceCursor.GetDecimal(Localization.StringTable.CachedString1057())));
                        this.AddEntry(global::App.DateHelper.AddDays(balanceCursor.GetString(Localization.StringTable.CachedString856()), 1), openingAccount1, balanceCursor.GetString(Localization.StringTable.CachedString227()), balanceCursor.GetDecimal(Localization.StringTable.CachedString1057()));
                        this.AddEntry(global::App.DateHelper.AddDays(balanceCursor.GetString(Localization.StringTable.CachedString856()), 1), transferAccount1, balanceCursor.GetString(Localization.StringTable.CachedString227()), decimal.Multiply(decimal.MinusOne, balanceCursor.GetDecimal(Localization.StringTable.CachedString1057())));
                    }
                    // The second amount column follows the same rule with transferAccount2 and
                    // openingAccount2.
                    if ((decimal.Compare(balanceCursor.GetDecimal(Localization.StringTable.CachedString1058()), decimal.Zero) != 0) && (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(transferAccount2, Localization.StringTable.GetText4(), false) != 0) && (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(closingAccount, Localization.StringTable.GetText4(), false) != 0) && (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(openingAccount2, Localization.StringTable.GetText4(), false) != 0))
                        postSecond = true;
                    else
                        postSecond = false;
                    
                    if (postSecond)
                    {
                        this.AddEntry(balanceCursor.GetString(Localization.StringTable.CachedString856()), transferAccount2, balanceCursor.GetString(Localization.StringTable.CachedString227()), balanceCursor.GetDecimal(Localization.StringTable.CachedString1058()));
                        this.AddEntry(balanceCursor.GetString(Localization.StringTable.CachedString856()), closingAccount, balanceCursor.GetString(Localization.StringTable.CachedString227()), decimal.Multiply(decimal.MinusOne, balanceCursor.GetDecimal(Localization.StringTable.CachedString1058())));
                        this.AddEntry(global::App.DateHelper.AddDays(balanceCursor.GetString(Localization.StringTable.CachedString856()), 1), openingAccount2, balanceCursor.GetString(Localization.StringTable.CachedString227()), balanceCursor.GetDecimal(Localization.StringTable.CachedString1058()));
                        this.AddEntry(global::App.DateHelper.AddDays(balanceCursor.GetString(Localization.StringTable.CachedString856()), 1), transferAccount2, balanceCursor.GetString(Localization.StringTable.CachedString227()), decimal.Multiply(decimal.MinusOne, balanceCursor.GetDecimal(Localization.StringTable.CachedString1058())));
                    }
                    // The third amount column follows the same rule with transferAccount3 and
                    // openingAccount3.
                    if ((decimal.Compare(balanceCursor.GetDecimal(Localization.StringTable.CachedString1059()), decimal.Zero) != 0) && (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(transferAccount3, Localization.StringTable.GetText4(), false) != 0) && (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(closingAccount, Localization.StringTable.GetText4(), false) != 0) && (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(openingAccount3, Localization.StringTable.GetText4(), false) != 0))
                        postThird = true;
                    else
                        postThird = false;
                    
                    if (postThird)
                    {
                        this.AddEntry(balanceCursor.GetString(Localization.StringTable.CachedString856()), transferAccount3, balanceCursor.GetString(Localization.StringTable.CachedString227()), balanceCursor.GetDecimal(Localization.StringTable.CachedString1059()));
                        this.AddEntry(balanceCursor.GetString(Localization.StringTable.CachedString856()), closingAccount, balanceCursor.GetString(Localization.StringTable.CachedString227()), decimal.Multiply(decimal.MinusOne, balanceCursor.GetDecimal(Localization.StringTable.CachedString1059())));
                        this.AddEntry(global::App.DateHelper.AddDays(balanceCursor.GetString(Localization.StringTable.CachedString856()), 1), openingAccount3, balanceCursor.GetString(Localization.StringTable.CachedString227()), balanceCursor.GetDecimal(Localization.StringTable.CachedString1059()));
                        this.AddEntry(global::App.DateHelper.AddDays(balanceCursor.GetString(Localization.StringTable.CachedString856()), 1), transferAccount3, balanceCursor.GetString(Localization.StringTable.CachedString227()), decimal.Multiply(decimal.MinusOne, balanceCursor.GetDecimal(Localization.StringTable.CachedString1059())));
                    }
                }
                else
                {
                    bool postFirst;
                    bool postSecond;
                    bool postThird;
                    // The same four-row pattern as above, with the prior slot taking
                    // closingAccount's place; it applies to rows from any period other than
                    // currentAccount.
                    if ((decimal.Compare(balanceCursor.GetDecimal(Localization.StringTable.CachedString1057()), decimal.Zero) != 0) && (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(transferAccount1, Localization.StringTable.GetText4(), false) != 0) && (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(priorAccount1, Localization.StringTable.GetText4(), false) != 0) && (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(openingAccount1, Localization.StringTable.GetText4(), false) != 0))
                        postFirst = true;
                    else
                        postFirst = false;
                    
                    if (postFirst)
                    {
                        this.AddEntry(balanceCursor.GetString(Localization.StringTable.CachedString856()), transferAccount1, balanceCursor.GetString(Localization.StringTable.CachedString227()), balanceCursor.GetDecimal(Localization.StringTable.CachedString1057()));
                        this.AddEntry(balanceCursor.GetString(Localization.StringTable.CachedString856()), priorAccount1, balanceCursor.GetString(Localization.StringTable.CachedString227()), decimal.Multiply(decimal.MinusOne, balanceCursor.GetDecimal(Localization.StringTable.CachedString1057())));
                        this.AddEntry(global::App.DateHelper.AddDays(balanceCursor.GetString(Localization.StringTable.CachedString856()), 1), openingAccount1, balanceCursor.GetString(Localization.StringTable.CachedString227()), balanceCursor.GetDecimal(Localization.StringTable.CachedString1057()));
                        this.AddEntry(global::App.DateHelper.AddDays(balanceCursor.GetString(Localization.StringTable.CachedString856()), 1), transferAccount1, balanceCursor.GetString(Localization.StringTable.CachedString227()), decimal.Multiply(decimal.MinusOne, balanceCursor.GetDecimal(Localization.StringTable.CachedString1057())));
                    }
                    if ((decimal.Compare(balanceCursor.GetDecimal(Localization.StringTable.CachedString1058()), decimal.Zero) != 0) && (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(transferAccount2, Localization.StringTable.GetText4(), false) != 0) && (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(priorAccount2, Localization.StringTable.GetText4(), false) != 0) && (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(openingAccount2, Localization.StringTable.GetText4(), false) != 0))
                        postSecond = true;
                    else
                        postSecond = false;
                    
                    if (postSecond)
                    {
                        this.AddEntry(balanceCursor.GetString(Localization.StringTable.CachedString856()), transferAccount2, balanceCursor.GetString(Localization.StringTable.CachedString227()), balanceCursor.GetDecimal(Localization.StringTable.CachedString1058()));
                        this.AddEntry(balanceCursor.GetString(Localization.StringTable.CachedString856()), priorAccount2, balanceCursor.GetString(Localization.StringTable.CachedString227()), decimal.Multiply(decimal.MinusOne, balanceCursor.GetDecimal(Localization.StringTable.CachedString1058())));
                        this.AddEntry(global::App.DateHelper.AddDays(balanceCursor.GetString(Localization.StringTable.CachedString856()), 1), openingAccount2, balanceCursor.GetString(Localization.StringTable.CachedString227()), balanceCursor.GetDecimal(Localization.StringTable.CachedString1058()));
                        this.AddEntry(global::App.DateHelper.AddDays(balanceCursor.GetString(Localization.StringTable.CachedString856()), 1), transferAccount2, balanceCursor.GetString(Localization.StringTable.CachedString227()), decimal.Multiply(decimal.MinusOne, balanceCursor.GetDecimal(Localization.StringTable.CachedString1058())));
                    }
                    if ((decimal.Compare(balanceCursor.GetDecimal(Localization.StringTable.CachedString1059()), decimal.Zero) != 0) && (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(transferAccount3, Localization.StringTable.GetText4(), false) != 0) && (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(priorAccount3, Localization.StringTable.GetText4(), false) != 0) && (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(openingAccount3, Localization.StringTable.GetText4(), false) != 0))
                        postThird = true;
                    else
                        postThird = false;
                    
                    if (postThird)
                    {
                        this.AddEntry(balanceCursor.GetString(Localization.StringTable.CachedString856()), transferAccount3, balanceCursor.GetString(Localization.StringTable.CachedString227()), balanceCursor.GetDecimal(Localization.StringTable.CachedString1059()));
                        this.AddEntry(balanceCursor.GetString(Localization.StringTable.CachedString856()), priorAccount3, balanceCursor.GetString(Localization.StringTable.CachedString227()), decimal.Multiply(decimal.MinusOne, balanceCursor.GetDecimal(Localization.StringTable.CachedString1059())));
                        this.AddEntry(global::App.DateHelper.AddDays(balanceCursor.GetString(Localization.StringTable.CachedString856()), 1), openingAccount3, balanceCursor.GetString(Localization.StringTable.CachedString227()), balanceCursor.GetDecimal(Localization.StringTable.CachedString1059()));
                        this.AddEntry(global::App.DateHelper.AddDays(balanceCursor.GetString(Localization.StringTable.CachedString856()), 1), transferAccount3, balanceCursor.GetString(Localization.StringTable.CachedString227()), decimal.Multiply(decimal.MinusOne, balanceCursor.GetDecimal(Localization.StringTable.CachedString1059())));
                    }
                }
                // Advances exactly once per row, whether or not any amount column posted.
                balanceCursor.MoveNext();
            }
        }

        public string BuildFileLink(string alias)
        {
            // Returns condition text on the alias-qualified batch column: the batchPrefix under
            // the CachedString228 fragment, OR the current batchId under CachedString215. It
            // reflects whatever batchId the last AllocateBatchId chose.
            string link = Localization.StringTable.LoadString485() + global::Branches.StartupChecks.ActiveStore.TableColumn(alias, Localization.StringTable.CachedString1060()) + Localization.StringTable.CachedString228() + batchPrefix + Localization.StringTable.CachedString216();
            link = link + Localization.StringTable.CachedString217() + global::Branches.StartupChecks.ActiveStore.OrKeyword();
            link = link + Localization.StringTable.CachedString217() + global::Branches.StartupChecks.ActiveStore.TableColumn(alias, Localization.StringTable.CachedString1060()) + Localization.StringTable.CachedString215() + batchId + Localization.StringTable.CachedString1061();
            string result = link;
            return result;
        }

        public void SaveReport()
        {
            // Targets only this instance's batchId in the entries table, so it needs a batchId set
            // by Generate.
            string where = global::Branches.StartupChecks.ActiveStore.QualifiedColumn(global::Branches.StartupChecks.DataSource, global::Branches.StartupChecks.SessionToken, Localization.StringTable.CachedString864(), Localization.StringTable.CachedString1060()) + Localization.StringTable.CachedString215() + global::Branches.StartupChecks.ActiveStore.EscapeValue(batchId) + Localization.StringTable.LoadString430();
            // The delete sits between BeginBatch and RunBatch, the same bracket SaveEntries uses
            // for its inserts.
            global::Branches.StartupChecks.ActiveStore.BeginBatch();
            global::Branches.StartupChecks.ActiveStore.DeleteRows(global::Branches.StartupChecks.DataSource, global::Branches.StartupChecks.SessionToken, Localization.StringTable.CachedString864(), where);
            // Uses the same auditKey + batchId key and sessionToken that AllocateBatchId passed to
            // IsThrottled.
            global::App.RateLimiter.SaveAttempt(auditKey + batchId, sessionToken);
            global::Branches.StartupChecks.ActiveStore.RunBatch(global::Branches.StartupChecks.DataSource);
        }

        public string CurrentAccount
        {
            get { return currentAccount; }
            set { currentAccount = value; }
        }

        private void AddEntry(string date, string account, string groupKey, decimal amount)
        {
            // Only adds to the in-memory table; nothing reaches the store until SaveEntries. Every
            // row gets the shared postingTime, the current batchId and AppConfig's ReportFormat
            // and AuthToken, so AllocateBatchId must run before any posting.
            System.Data.DataRow row = entries.NewRow();
            row[Localization.StringTable.CachedString856()] = date;
            row[Localization.StringTable.CachedString849()] = account;
            row[Localization.StringTable.CachedString369()] = global::App.AppConfig.ReportFormat;
            row[Localization.StringTable.CachedString227()] = groupKey;
            row[Localization.StringTable.CachedString854()] = amount;
            row[Localization.StringTable.CachedString1062()] = postingTime;
            row[Localization.StringTable.CachedString1063()] = global::App.AppConfig.AuthToken;
            row[Localization.StringTable.CachedString1060()] = batchId;
            entries.Rows.Add(row);
        }

        private void LoadData()
        {
            // Builds three query nodes and runs them together through QueryTables, then reads the
            // settings into the account slots. It reads currentAccount, batchPrefix, footer,
            // reportType and periods as they stand at call time.
            global::App.Controls.ColumnDef subLedgerJoin = new global::App.Controls.ColumnDef();
            global::App.Controls.SchemaNode settingsQuery = new global::App.Controls.SchemaNode();
            global::App.Controls.SchemaNode balanceQuery = new global::App.Controls.SchemaNode();
            global::App.Controls.SchemaNode subLedgerQuery = new global::App.Controls.SchemaNode();
            global::App.Controls.SchemaNode[] queries = new global::App.Controls.SchemaNode[3];
            settingsQuery.Reset();
            settingsQuery.Title = global::Branches.StartupChecks.DataSource;
            settingsQuery.Description = global::Branches.StartupChecks.SessionToken;
            settingsQuery.Note = Localization.StringTable.CachedString1064();
            settingsQuery.Name = global::Branches.StartupChecks.ActiveStore.AllColumns();
            // Settings filter: two alternatives on the CachedString1065 and CachedString1067
            // columns, joined by OR and closed by CachedString1069, then AND a test on the value
            // column CachedString1070. The key CachedString1068 used here is the same key the loop
            // below maps to closingAccount.
            string sql = Localization.StringTable.LoadString485();
            sql = sql + Localization.StringTable.CachedString217() + global::Branches.StartupChecks.ActiveStore.QualifiedColumn(global::Branches.StartupChecks.DataSource, global::Branches.StartupChecks.SessionToken, Localization.StringTable.CachedString1064(), Localization.StringTable.CachedString1065()) + Localization.StringTable.CachedString215() + global::Branches.StartupChecks.ActiveStore.EscapeValue(Localization.StringTable.CachedString1066()) + Localization.StringTable.CachedString216();
            sql = sql + Localization.StringTable.CachedString217() + global::Branches.StartupChecks.ActiveStore.OrKeyword();
            sql = sql + Localization.StringTable.CachedString217() + global::Branches.StartupChecks.ActiveStore.QualifiedColumn(global::Branches.StartupChecks.DataSource, global::Branches.StartupChecks.SessionToken, Localization.StringTable.CachedString1064(), Localization.StringTable.CachedString1067()) + Localization.StringTable.CachedString215() + global::Branches.StartupChecks.ActiveStore.EscapeValue(Localization.StringTable.CachedString1068()) + Localization.StringTable.CachedString216();
            sql = sql + Localization.StringTable.CachedString1069();
            sql = sql + Localization.StringTable.CachedString217() + global::Branches.StartupChecks.ActiveStore.AndKeyword();
            sql = sql + Localization.StringTable.CachedString217() + global::Branches.StartupChecks.ActiveStore.QualifiedColumn(global::Branches.StartupChecks.DataSource, global::Branches.StartupChecks.SessionToken, Localization.StringTable.CachedString1064(), Localization.StringTable.CachedString1070()) + Localization.StringTable.CachedString218();
            settingsQuery.Alias = sql;
            settingsQuery.Destination = Localization.StringTable.CachedString1071();
            balanceQuery.Reset();
            balanceQuery.Title = global::Branches.StartupChecks.DataSource;
            balanceQuery.Description = global::Branches.StartupChecks.SessionToken;
            balanceQuery.Note = Localization.StringTable.CachedString1072();
            balanceQuery.Label = Localization.StringTable.CachedString846();
            // Selects the date (CachedString856), group (CachedString227) and three amount columns
            // that PostClosingEntries reads by the same names.
            string columns = global::Branches.StartupChecks.ActiveStore.TableColumn(Localization.StringTable.CachedString846(), Localization.StringTable.CachedString856());
            columns = columns + Localization.StringTable.GetText37() + global::Branches.StartupChecks.ActiveStore.TableColumn(Localization.StringTable.CachedString846(), Localization.StringTable.CachedString227());
            columns = columns + Localization.StringTable.GetText37() + global::Branches.StartupChecks.ActiveStore.TableColumn(Localization.StringTable.CachedString846(), Localization.StringTable.CachedString1057());
            columns = columns + Localization.StringTable.GetText37() + global::Branches.StartupChecks.ActiveStore.TableColumn(Localization.StringTable.CachedString846(), Localization.StringTable.CachedString1058());
            columns = columns + Localization.StringTable.GetText37() + global::Branches.StartupChecks.ActiveStore.TableColumn(Localization.StringTable.CachedString846(), Localization.StringTable.CachedString1059());
            balanceQuery.Name = columns;
            // One date test per period, joined by OR. For example, periods [D1, D2] give the D1
            // test, then OR, then the D2 test.
            sql = Localization.StringTable.LoadString485() + global::Branches.StartupChecks.ActiveStore.TableColumn(Localization.StringTable.CachedString846(), Localization.StringTable.CachedString856()) + Localization.StringTable.CachedString215() + global::Branches.StartupChecks.ActiveStore.EscapeValue(periods[0].ToString()) + Localization.StringTable.CachedString216();
            int lastIndex = (periods.Count - 1);
            int index = 1;
            for (; index <= lastIndex; index = checked(index + 1))
            {
                sql = sql + Localization.StringTable.CachedString217() + global::Branches.StartupChecks.ActiveStore.OrKeyword();
                sql = sql + global::Branches.StartupChecks.ActiveStore.TableColumn(Localization.StringTable.CachedString846(), Localization.StringTable.CachedString856()) + Localization.StringTable.CachedString215() + global::Branches.StartupChecks.ActiveStore.EscapeValue(periods[index].ToString()) + Localization.StringTable.CachedString216();
            }
            sql = sql + Localization.StringTable.LoadString444();
            // Footer text, when present, is appended before the following AND.
            if ((footer != null))
                sql = sql + footer.BuildQuery(Localization.StringTable.CachedString846(), true);
            sql = sql + Localization.StringTable.CachedString217() + global::Branches.StartupChecks.ActiveStore.AndKeyword();
            // OR-joins the three amount columns, each followed by the CachedString1073 fragment,
            // so a row needs only one of them to pass.
            sql = sql + Localization.StringTable.LoadString443() + global::Branches.StartupChecks.ActiveStore.TableColumn(Localization.StringTable.CachedString846(), Localization.StringTable.CachedString1057()) + Localization.StringTable.CachedString1073();
            sql = sql + Localization.StringTable.CachedString217() + global::Branches.StartupChecks.ActiveStore.OrKeyword();
            sql = sql + Localization.StringTable.CachedString217() + global::Branches.StartupChecks.ActiveStore.TableColumn(Localization.StringTable.CachedString846(), Localization.StringTable.CachedString1058()) + Localization.StringTable.CachedString1073();
            sql = sql + Localization.StringTable.CachedString217() + global::Branches.StartupChecks.ActiveStore.OrKeyword();
            sql = sql + Localization.StringTable.CachedString217() + global::Branches.StartupChecks.ActiveStore.TableColumn(Localization.StringTable.CachedString846(), Localization.StringTable.CachedString1059()) + Localization.StringTable.CachedString1073();
            sql = sql + Localization.StringTable.LoadString444();
            balanceQuery.Alias = sql;
            // Ordered by group and then date.
            string order = global::Branches.StartupChecks.ActiveStore.TableColumn(Localization.StringTable.CachedString846(), Localization.StringTable.CachedString227());
            order = order + Localization.StringTable.GetText37() + global::Branches.StartupChecks.ActiveStore.TableColumn(Localization.StringTable.CachedString846(), Localization.StringTable.CachedString856());
            balanceQuery.Mapping = order;
            balanceQuery.Destination = Localization.StringTable.CachedString1074();
            // Column definition placed at index 0 of the sub-ledger query. Its Format links alias
            // CachedString999's CachedString849 column to alias CachedString846's CachedString849
            // column through the CachedString1000 fragment.
            subLedgerJoin.Reset();
            subLedgerJoin.Name = global::Branches.StartupChecks.DataSource;
            subLedgerJoin.Type = global::Branches.StartupChecks.SessionToken;
            subLedgerJoin.Length = Localization.StringTable.CachedString866();
            subLedgerJoin.Decimals = Localization.StringTable.CachedString999();
            subLedgerJoin.Format = global::Branches.StartupChecks.ActiveStore.TableColumn(Localization.StringTable.CachedString999(), Localization.StringTable.CachedString849()) + Localization.StringTable.CachedString1000() + global::Branches.StartupChecks.ActiveStore.TableColumn(Localization.StringTable.CachedString846(), Localization.StringTable.CachedString849());
            subLedgerQuery.Reset();
            subLedgerQuery.Title = global::Branches.StartupChecks.DataSource;
            subLedgerQuery.Description = global::Branches.StartupChecks.SessionToken;
            // Reads the same CachedString864 table that SaveEntries writes, summing
            // CachedString854 per account and group.
            subLedgerQuery.Note = Localization.StringTable.CachedString864();
            subLedgerQuery.Label = Localization.StringTable.CachedString846();
            columns = global::Branches.StartupChecks.ActiveStore.TableColumn(Localization.StringTable.CachedString846(), Localization.StringTable.CachedString849());
            columns = columns + Localization.StringTable.GetText37() + global::Branches.StartupChecks.ActiveStore.TableColumn(Localization.StringTable.CachedString846(), Localization.StringTable.CachedString227());
            columns = columns + Localization.StringTable.GetText37() + global::Branches.StartupChecks.ActiveStore.SumColumn(Localization.StringTable.CachedString846(), Localization.StringTable.CachedString854(), Localization.StringTable.CachedString854());
            subLedgerQuery.Name = columns;
            subLedgerQuery.SetColumnAt(0, subLedgerJoin);
            // Filters the batch column against batchPrefix under CachedString228, adds a NOT test
            // on alias CachedString999's CachedString1075 column, and tests the date column
            // against currentAccount under CachedString859.
            sql = global::Branches.StartupChecks.ActiveStore.TableColumn(Localization.StringTable.CachedString846(), Localization.StringTable.CachedString1060()) + Localization.StringTable.CachedString228() + global::Branches.StartupChecks.ActiveStore.EscapeValue(batchPrefix) + Localization.StringTable.CachedString216() + Localization.StringTable.CachedString217() + global::Branches.StartupChecks.ActiveStore.AndKeyword() + Localization.StringTable.CachedString217() + global::Branches.StartupChecks.ActiveStore.NotKeyword() + Localization.StringTable.CachedString217() + global::Branches.StartupChecks.ActiveStore.TableColumn(Localization.StringTable.CachedString999(), Localization.StringTable.CachedString1075()) + Localization.StringTable.CachedString217() + global::Branches.StartupChecks.ActiveStore.AndKeyword() + Localization.StringTable.CachedString217() + global::Branches.StartupChecks.ActiveStore.TableColumn(Localization.StringTable.CachedString846(), Localization.StringTable.CachedString856()) + Localization.StringTable.CachedString859() + global::Branches.StartupChecks.ActiveStore.EscapeValue(currentAccount) + Localization.StringTable.CachedString216();
            if ((footer != null))
                sql = sql + footer.BuildQuery(Localization.StringTable.CachedString846(), true);
            // ReportType CachedString306 adds AND on the CachedString1076 column, and
            // CachedString310 adds AND NOT on it. Any other value adds neither test.
            if ((Microsoft.VisualBasic.CompilerServices.Operators.CompareString(reportType, Localization.StringTable.CachedString306(), false) == 0))
            {
                sql = ((sql + Localization.StringTable.CachedString217()) + global::Branches.StartupChecks.ActiveStore.AndKeyword());
                sql = sql + Localization.StringTable.CachedString217() + global::Branches.StartupChecks.ActiveStore.TableColumn(Localization.StringTable.CachedString846(), Localization.StringTable.CachedString1076());
            }
            else
            {
                if ((Microsoft.VisualBasic.CompilerServices.Operators.CompareString(reportType, Localization.StringTable.CachedString310(), false) == 0))
                {
                    sql = ((sql + Localization.StringTable.CachedString217()) + global::Branches.StartupChecks.ActiveStore.AndKeyword());
                    sql = sql + Localization.StringTable.CachedString217() + global::Branches.StartupChecks.ActiveStore.NotKeyword();
                    sql = sql + Localization.StringTable.CachedString217() + global::Branches.StartupChecks.ActiveStore.TableColumn(Localization.StringTable.CachedString846(), Localization.StringTable.CachedString1076());
                }
            }
            subLedgerQuery.Alias = sql;
            string groupBy = global::Branches.StartupChecks.ActiveStore.TableColumn(Localization.StringTable.CachedString846(), Localization.StringTable.CachedString849());
            groupBy = groupBy + Localization.StringTable.GetText37() + global::Branches.StartupChecks.ActiveStore.TableColumn(Localization.StringTable.CachedString846(), Localization.StringTable.CachedString227());
            subLedgerQuery.Source = groupBy;
            // Target applies the CachedString1073 fragment to the summed amount, the same fragment
            // the balance query applies to each amount column.
            subLedgerQuery.Target = global::Branches.StartupChecks.ActiveStore.SumOf(Localization.StringTable.CachedString854()) + Localization.StringTable.CachedString1073();
            order = global::Branches.StartupChecks.ActiveStore.TableColumn(Localization.StringTable.CachedString846(), Localization.StringTable.CachedString227());
            order = order + Localization.StringTable.GetText37() + global::Branches.StartupChecks.ActiveStore.TableColumn(Localization.StringTable.CachedString846(), Localization.StringTable.CachedString849());
            // Ordering by group and then account is what lets PostSubLedgerBalances treat
            // consecutive equal group keys as one group.
            subLedgerQuery.Mapping = order;
            subLedgerQuery.Destination = Localization.StringTable.CachedString1077();
            // The third slot stays null unless processSubLedger is set, and results[2] is read
            // only in that case.
            queries[0] = settingsQuery;
            queries[1] = balanceQuery;
            if (processSubLedger)
                queries[2] = subLedgerQuery;
            System.Data.DataTable[] results = global::Branches.StartupChecks.ActiveStore.QueryTables(global::Branches.StartupChecks.DataSource, queries);
            settingsCursor = new global::App.RowCursor(results[0]);
            balanceCursor = new global::App.RowCursor(results[1]);
            if (processSubLedger)
                subLedgerCursor = new global::App.RowCursor(results[2]);
            // A setting row whose key (CachedString1067) matches one of ten string-table keys
            // writes its CachedString1070 value into one slot. Unmatched keys are ignored, and a
            // repeated key keeps the value of the last row read.
            settingsCursor.MoveFirst();
            while (!settingsCursor.IsEof())
            {
                string settingKey = settingsCursor.GetString(Localization.StringTable.CachedString1067());
                if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(settingKey, Localization.StringTable.CachedString1068(), false) == 0)
                    closingAccount = settingsCursor.GetString(Localization.StringTable.CachedString1070());
                else if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(settingKey, Localization.StringTable.CachedString1078(), false) == 0)
                    transferAccount1 = settingsCursor.GetString(Localization.StringTable.CachedString1070());
                else if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(settingKey, Localization.StringTable.CachedString1079(), false) == 0)
                    transferAccount2 = settingsCursor.GetString(Localization.StringTable.CachedString1070());
                else if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(settingKey, Localization.StringTable.CachedString1080(), false) == 0)
                    transferAccount3 = settingsCursor.GetString(Localization.StringTable.CachedString1070());
                else if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(settingKey, Localization.StringTable.CachedString1081(), false) == 0)
                    openingAccount1 = settingsCursor.GetString(Localization.StringTable.CachedString1070());
                else if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(settingKey, Localization.StringTable.CachedString1082(), false) == 0)
                    priorAccount1 = settingsCursor.GetString(Localization.StringTable.CachedString1070());
                else if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(settingKey, Localization.StringTable.CachedString1083(), false) == 0)
                    openingAccount2 = settingsCursor.GetString(Localization.StringTable.CachedString1070());
                else if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(settingKey, Localization.StringTable.CachedString1084(), false) == 0)
                    priorAccount2 = settingsCursor.GetString(Localization.StringTable.CachedString1070());
                else if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(settingKey, Localization.StringTable.CachedString1085(), false) == 0)
                    openingAccount3 = settingsCursor.GetString(Localization.StringTable.CachedString1070());
                else if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(settingKey, Localization.StringTable.CachedString1086(), false) == 0)
                    priorAccount3 = settingsCursor.GetString(Localization.StringTable.CachedString1070());
                settingsCursor.MoveNext();
            }
        }

        public string RangeStart
        {
            get { return rangeStart; }
            set { rangeStart = value; }
        }

        public string RangeEnd
        {
            get { return rangeEnd; }
            set { rangeEnd = value; }
        }

        private void SaveEntries()
        {
            // Skips the store entirely when nothing was posted. Otherwise all rows go out in one
            // BeginBatch/RunBatch bracket.
            if ((entries.Rows.Count != 0))
            {
                global::Branches.StartupChecks.ActiveStore.BeginBatch();
                global::Branches.StartupChecks.ActiveStore.InsertRows(global::Branches.StartupChecks.DataSource, global::Branches.StartupChecks.SessionToken, Localization.StringTable.CachedString864(), entries);
                global::Branches.StartupChecks.ActiveStore.RunBatch(global::Branches.StartupChecks.DataSource);
            }
        }

        public void Generate()
        {
            // State carries over between calls: entries keeps rows from an earlier run, so a
            // second Generate on the same instance inserts them again alongside the new batch.
            BuildPeriodList();
            AllocateBatchId();
            LoadData();
            if (processSubLedger)
                PostSubLedgerBalances();
            PostClosingEntries();
            SaveEntries();
        }

        public bool IncludeRange
        {
            get { return includeRange; }
            set { includeRange = value; }
        }

        public bool IncludeClosing
        {
            get { return includeClosing; }
            set { includeClosing = value; }
        }

        public bool HasPriorPeriod
        {
            get { return hasPriorPeriod; }
            set { hasPriorPeriod = value; }
        }

        public bool ProcessSubLedger
        {
            get { return processSubLedger; }
            set { processSubLedger = value; }
        }

        /// <summary>
        /// ClassifyAccount returns one of these values.
        /// </summary>
        public enum AccountCategory
        {
            Primary = 1,
            Secondary = 2,
            Unclassified = 254
        }
    }

}

#pragma warning restore 1591
