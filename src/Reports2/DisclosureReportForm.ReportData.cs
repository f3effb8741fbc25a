/*
 * Builds the query definition for the disclosure report and opens a row cursor over its result.
 * RunReport first configures and runs a fresh LedgerBuilder from the request. It then fills two
 * column definitions and one schema node: a field list of summed expressions, a filter chained
 * from AND pieces, and a target list naming each summed field. Child nodes from the optional paged
 * loader and query providers are attached in that order before the node goes to the active store's
 * QueryTable, whose table is wrapped in Renderer. The helpers map a numeric amount to a column
 * key, append amount conditions, and sort category strings into flag and level groups.
 */
using Microsoft.VisualBasic.CompilerServices;
using System.ComponentModel;
using App;
using App.Controls;
using Branches;
using Localization;

namespace Reports2
{
    public partial class DisclosureReportForm : FileDropControl
    {
        /// <summary>
        /// The argument is cast to ReportRequest, so any other type throws here. The ReportBuilder
        /// and Renderer fields are replaced on every call. It returns false only when the worker
        /// reports cancellation after all work is done, and true otherwise, including when worker
        /// is null.
        /// </summary>
        public bool RunReport(object argument, ProgressDialog dialog, BackgroundWorker worker)
        {
            ReportRequest request = (ReportRequest) argument;
            string uniqueName = StartupChecks.ActiveStore.MakeUniqueName();
            ColumnDef accountColumn = new ColumnDef();
            ColumnDef amountColumn = new ColumnDef();
            SchemaNode node = new SchemaNode();
            string fields = null;
            int childIndex = 0;
            // A new builder each run keeps settings from an earlier report from carrying over;
            // BuildFileLink at the filter step is later called on this same instance.
            ReportBuilder = new LedgerBuilder();
            ReportBuilder.CurrentAccount = request.Caption;
            ReportBuilder.RangeEnd = request.StartValue;
            ReportBuilder.RangeStart = request.EndValue;
            bool includeDetails = IncludeDetails;
            // The same IncludeDetails test is read again when building the filter, where the
            // branch list's query is appended.
            if (includeDetails) { ReportBuilder.Footer = GetPanelBranchList(); }
            ReportBuilder.ReportType = request.Category;
            ReportBuilder.HasPriorPeriod = true;
            ReportBuilder.IncludeClosing = true;
            ReportBuilder.IncludeRange = true;
            ReportBuilder.ProcessSubLedger = true;
            // Generate runs only after every builder property above has been assigned.
            ReportBuilder.Generate();
            accountColumn.Reset();
            accountColumn.Name = StartupChecks.DataSource;
            accountColumn.Type = StartupChecks.SessionToken;
            accountColumn.Length = StringTable.KH();
            accountColumn.Decimals = StringTable.CachedString999();
            accountColumn.Format = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString999(), StringTable.CachedString849()) + StringTable.CachedString1000() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString849());

            amountColumn.Reset();
            amountColumn.Name = StartupChecks.DataSource;
            amountColumn.Type = StartupChecks.SessionToken;
            amountColumn.Length = StringTable.KH();
            amountColumn.Decimals = StringTable.VE();
            // When the amount is not one of 1 to 5 the key is null, and Format is left as Reset
            // set it.
            string amountKey = GetAmountColumnKey(request.Amount);
            if (amountKey != null) { amountColumn.Format = StartupChecks.ActiveStore.TableColumn(StringTable.VE(), StringTable.CachedString849()) + StringTable.CachedString1000() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString999(), amountKey); }

            node.Reset();
            node.Title = StartupChecks.DataSource;
            node.Description = StartupChecks.SessionToken;
            node.Note = StringTable.lT();
            node.Label = StringTable.CachedString846();
            // The field list starts as GetText4, but the next test replaces it whole when the
            // amount has a key. Every later field is added behind a GetText37 separator.
            fields = StringTable.GetText4();
            amountKey = GetAmountColumnKey(request.Amount);
            if (amountKey != null) { fields = StartupChecks.ActiveStore.TableColumn(StringTable.VE(), amountKey, StringTable.CachedString849()); }
            fields = fields + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.VE(), StringTable.lZ());
            fields = fields + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.VE(), StringTable.lz());
            fields = fields + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.VE(), StringTable.Md());
            // The first summed field tests the column against the escaped StartValue, wraps the
            // test with IfExpression and sums it under the xM alias.
            string condition = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString856()) + StringTable.CachedString228() + StartupChecks.ActiveStore.EscapeValue(request.StartValue) + StringTable.CachedString216();
            string sortOrder = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString854());
            string grouping = StringTable.CachedString272();
            string query = StartupChecks.ActiveStore.IfExpression(condition, sortOrder, grouping);
            fields = fields + StringTable.GetText37() + StartupChecks.ActiveStore.SumOf(query, StringTable.xM());
            // The checked subtraction gives -1 for a Count of 0, so the loop is skipped; a Count
            // of 3 runs slots 0, 1 and 2.
            int lastSlot = checked(request.Count - 1);
            for (int slot = 0; slot <= lastSlot; slot = checked(slot + 1))
            {
                // Each slot compares the column with GetFirstSlot(slot) using CachedString857 and
                // with GetSecondSlot(slot) using CachedString859, and joins the two with
                // AndKeyword.
                condition = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString856()) + StringTable.CachedString857() + StartupChecks.ActiveStore.EscapeValue(request.GetFirstSlot(slot)) + StringTable.CachedString216();
                condition = condition + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
                condition = condition + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString856()) + StringTable.CachedString859() + StartupChecks.ActiveStore.EscapeValue(request.GetSecondSlot(slot)) + StringTable.CachedString216();
                sortOrder = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString854());
                grouping = StringTable.CachedString272();
                query = StartupChecks.ActiveStore.IfExpression(condition, sortOrder, grouping);
                // The alias suffix is a three-digit slot number: slot 0 gives "1000", then "000";
                // slot 12 gives "012". This holds through slot 8999. These names must match the
                // ones built for the target list below.
                fields = fields + StringTable.GetText37() + StartupChecks.ActiveStore.SumOf(query, StringTable.xm() + checked(1000 + slot).ToString().Substring(1));
            }
            node.Name = fields;
            // Position 0 holds the account column and position 1 the amount column.
            node.SetColumnAt(0, accountColumn);
            node.SetColumnAt(1, amountColumn);
            // The filter begins with the file link for CachedString846. Each later condition is
            // joined with the CachedString217 separator followed by an AndKeyword piece.
            string filter = ReportBuilder.BuildFileLink(StringTable.CachedString846());
            filter = filter + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
            // The EndValue test uses the same CachedString859 comparison as each slot's second
            // bound.
            filter = filter + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString856()) + StringTable.CachedString859() + StartupChecks.ActiveStore.EscapeValue(request.EndValue) + StringTable.CachedString216();
            bool appendBranches = IncludeDetails;
            if (appendBranches) { filter = filter + GetPanelBranchList().BuildQuery(StringTable.CachedString846(), true); }
            // The provider accessor is called twice, once for the null test and once to invoke it.
            if (DataProviders.PagedRecordLoaderProvider() != null)
            {
                filter = AppendAmountCondition(filter, request.Amount, StringTable.ly());
                SchemaNode[] children = DataProviders.PagedRecordLoaderProvider().Invoke(request.Count, request.StartValue, request.EndValue, request.Category, request.FirstSlots, request.SecondSlots);
                // An empty array gives -1 here, so no children are added.
                int lastChild = checked(children.Length - 1);
                for (int index = 0; index <= lastChild; index = checked(index + 1))
                {
                    // childIndex is shared by both provider blocks. If the loader returns 2 nodes
                    // they take 0 and 1, and 3 from the query provider then take 2, 3 and 4. Each
                    // is flagged false.
                    node.SetChildAt(childIndex, children[index]);
                    node.SetFlagAt(childIndex, false);
                    childIndex = checked(childIndex + 1);
                }
            }
            if (DataProviders.PagedRecordQueryProvider() != null)
            {
                filter = AppendAmountCondition(filter, request.Amount, StringTable.lx());
                SchemaNode[] children = DataProviders.PagedRecordQueryProvider().Invoke(request.Count, request.StartValue, request.EndValue, request.Category, request.FirstSlots, request.SecondSlots);
                int lastChild = checked(children.Length - 1);
                for (int index = 0; index <= lastChild; index = checked(index + 1))
                {
                    node.SetChildAt(childIndex, children[index]);
                    node.SetFlagAt(childIndex, false);
                    childIndex = checked(childIndex + 1);
                }
            }
            // Three more amount conditions are added, each with its own AndKeyword piece, even
            // when the amount has no key.
            if (StartupChecks.IsUpgradeCandidate)
            {
                filter = AppendAmountCondition(filter, request.Amount, StringTable.anH());
                filter = AppendAmountCondition(filter, request.Amount, StringTable.anK());
                filter = AppendAmountCondition(filter, request.Amount, StringTable.ani());
            }
            // CompareString with false compares case-sensitively, and it treats null and empty as
            // equal. A category matching neither string adds no clause.
            if (Operators.CompareString(request.Category, StringTable.CachedString306(), false) == 0)
            {
                filter = filter + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
                filter = filter + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.KS());
            }
            else
            {
                if (Operators.CompareString(request.Category, StringTable.CachedString310(), false) == 0)
                {
                    filter = filter + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
                    filter = filter + StringTable.CachedString217() + StartupChecks.ActiveStore.NotKeyword();
                    filter = filter + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.KS());
                }
            }
            node.Alias = filter;
            node.Source = StartupChecks.ActiveStore.QuoteIdentifier(StringTable.CachedString849());
            // The target list starts with the quoted xM alias and then adds, per slot, OrKeyword
            // and the quoted slot alias, each followed by Kq. With a Count of 2 it names xM, then
            // the xm prefix with 000 and with 001.
            string targets = StartupChecks.ActiveStore.QuoteIdentifier(StringTable.xM()) + StringTable.Kq();
            lastSlot = checked(request.Count - 1);
            for (int slot = 0; slot <= lastSlot; slot = checked(slot + 1))
            {
                targets = targets + StringTable.CachedString217() + StartupChecks.ActiveStore.OrKeyword();
                targets = targets + StringTable.CachedString217() + StartupChecks.ActiveStore.QuoteIdentifier(StringTable.xm() + checked(1000 + slot).ToString().Substring(1)) + StringTable.Kq();
            }
            node.Target = targets;
            node.Destination = StringTable.xN();
            // QueryTable runs on the finished node, so the alias, source, target and destination must
            // all be set before this point. The renderer mappings are added only afterwards.
            Renderer = new RowCursor(StartupChecks.ActiveStore.QueryTable(node, request.Mode));
            Renderer.AddIndex(StringTable.Md(), StringTable.Ya());
            Renderer.AddIndex(StringTable.CachedString849(), StringTable.sB());
            Renderer.AddIndex(StringTable.YB(), StringTable.Yb());
            // Cancellation is checked once, after the query has run, so a cancelled run still
            // leaves Renderer assigned.
            if (worker != null)
            {
                if (worker.CancellationPending)
                {
                    return false;
                }
                worker.ReportProgress(40);
            }
            return true;
        }

        /// <summary>
        /// The decimal comparison is exact in value, so 2.00M matches 2M, while 2.5M, 0 or 6 return
        /// null.
        /// </summary>
        private static string GetAmountColumnKey(decimal amount)
        {
            if (decimal.Compare(amount, 1M) == 0) { return StringTable.Mm(); }
            if (decimal.Compare(amount, 2M) == 0) { return StringTable.MN(); }
            if (decimal.Compare(amount, 3M) == 0) { return StringTable.Mn(); }
            if (decimal.Compare(amount, 4M) == 0) { return StringTable.MO(); }
            if (decimal.Compare(amount, 5M) == 0) { return StringTable.Mo(); }
            return null;
        }

        private static string AppendAmountCondition(string filter, decimal amount, string value)
        {
            // The AndKeyword piece is appended even when the amount has no key. In that case only the
            // amount condition itself is left out.
            filter = filter + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
            string amountKey = GetAmountColumnKey(amount);
            if (amountKey != null)
            {
                // The value passes through EscapeValue before concatenation and is wrapped between
                // YA and CachedString216.
                filter = filter + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.VE(), amountKey) + StringTable.YA() + StartupChecks.ActiveStore.EscapeValue(value) + StringTable.CachedString216();
            }
            return filter;
        }

        /// <summary>
        /// It returns on the first case-sensitive match; with no candidates it returns false.
        /// </summary>
        private static bool IsAnyOf(string value, params string[] candidates)
        {
            foreach (string candidate in candidates)
            {
                if (Operators.CompareString(value, candidate, false) == 0)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns -1 for the first group, 1 for the second and 0 otherwise; the first group is
        /// tested first, so a category in both groups gets -1.
        /// </summary>
        private int ResolveCategoryFlag(string category)
        {
            int sign = 0;
            if (IsAnyOf(category, StringTable.RN(), StringTable.MJ(), StringTable.Mj(), StringTable.Mf(), StringTable.Me(), StringTable.RP()))
            {
                sign = -1;
            }
            else if (IsAnyOf(category, StringTable.MI(), StringTable.Mi(), StringTable.ME(), StringTable.Rn(), StringTable.RO(), StringTable.Ro(), StringTable.Mg(), StringTable.Rp(), StringTable.RQ(), StringTable.Rq(), StringTable.RR(), StringTable.Mh(), StringTable.lr()))
            {
                sign = 1;
            }
            return sign;
        }

        /// <summary>
        /// Returns level 1, level 2 or 0. A category equal to StringTable.Rn() gets level 1 here
        /// and flag 1 from ResolveCategoryFlag, while RN() gets level 2 and flag -1.
        /// </summary>
        private int ResolveCategoryLevel(string category)
        {
            int level = 0;
            if (IsAnyOf(category, StringTable.Rn(), StringTable.RO(), StringTable.Ro()))
            {
                level = 1;
            }
            else if (IsAnyOf(category, StringTable.RN(), StringTable.Mg(), StringTable.RP(), StringTable.Rp(), StringTable.RQ(), StringTable.Rq(), StringTable.RR(), StringTable.Mh(), StringTable.lr()))
            {
                level = 2;
            }
            return level;
        }
    }
}
