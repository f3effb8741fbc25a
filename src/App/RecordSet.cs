/*
 * Runs a keyed lookup against one store table and keeps the result for reading. Submit assembles a
 * condition and an ordering on a SchemaNode and then swaps the held DataTable for whatever the
 * store returns. Refresh is Submit in Current mode with no sub-key. The typed getters read only
 * row zero and fall back to a default value when the last query returned no rows.
 */
#pragma warning disable 1591

namespace App
{
    public class RecordSet
    {
        /// <summary>
        /// Replaced as a whole by every Submit. FirstRowValues and the typed getters only ever read
        /// row 0 of it.
        /// </summary>
        private System.Data.DataTable table;
        public RecordSet()
        {
            table = null;
            // Starts from the table that BuildSchemaTable makes for the same CachedString1054 name
            // that Submit queries, so the accessors have a table to read before the first Submit.
            table = global::Branches.StartupChecks.ActiveStore.BuildSchemaTable(DataTableLoader.BuildSchema(Localization.StringTable.CachedString1054()));
        }

        public int RowCount
        {
            get
            {
                // Counts the rows of the last query result, or of the constructor's table if
                // Submit has not run yet.
                int count = table.Rows.Count;
                return count;
            }
        }

        public void Refresh(string key)
        {
            // Passes GetText4 as the sub-key, which is exactly the value Submit tests for to leave
            // out the second condition. A refresh therefore filters on key alone, with no ordering
            // and no Width or Precision change.
            this.Submit(key, Localization.StringTable.GetText4(), RecordSet.WriteMode.Current);
        }

        public void Submit(string key, string subKey, RecordSet.WriteMode mode)
        {
            // Each call builds a fresh node, so nothing carries over from an earlier Submit except
            // the table it replaces.
            global::App.Controls.SchemaNode node = new global::App.Controls.SchemaNode();
            string where = null;
            node.Reset();
            node.Title = global::Branches.StartupChecks.DataSource;
            node.Description = global::Branches.StartupChecks.SessionToken;
            node.Note = Localization.StringTable.CachedString1054();
            node.Name = global::Branches.StartupChecks.ActiveStore.AllColumns();
            // Each mode pairs the same qualified CachedString849 column with its own fragment
            // (CachedString228, 215 or 229) before the escaped key. For example, Prior with key K
            // gives column + CachedString228 + escaped K + CachedString216.
            switch (mode) {
            case RecordSet.WriteMode.Prior:
                where = (global::Branches.StartupChecks.ActiveStore.QualifiedColumn(global::Branches.StartupChecks.DataSource, global::Branches.StartupChecks.SessionToken, Localization.StringTable.CachedString1054(), Localization.StringTable.CachedString849()) + Localization.StringTable.CachedString228()) + global::Branches.StartupChecks.ActiveStore.EscapeValue(key) + Localization.StringTable.CachedString216();
                break;
            case RecordSet.WriteMode.Current:
                where = (global::Branches.StartupChecks.ActiveStore.QualifiedColumn(global::Branches.StartupChecks.DataSource, global::Branches.StartupChecks.SessionToken, Localization.StringTable.CachedString1054(), Localization.StringTable.CachedString849()) + Localization.StringTable.CachedString215()) + global::Branches.StartupChecks.ActiveStore.EscapeValue(key) + Localization.StringTable.CachedString216();
                break;
            case RecordSet.WriteMode.Next:
                where = (global::Branches.StartupChecks.ActiveStore.QualifiedColumn(global::Branches.StartupChecks.DataSource, global::Branches.StartupChecks.SessionToken, Localization.StringTable.CachedString1054(), Localization.StringTable.CachedString849()) + Localization.StringTable.CachedString229()) + global::Branches.StartupChecks.ActiveStore.EscapeValue(key) + Localization.StringTable.CachedString216();
                break;
            }
            // Any sub-key other than GetText4 adds a second condition, joined with the store's AND
            // keyword, on the CachedString214 column. It uses the same CachedString215 fragment
            // that Current uses.
            if ((Microsoft.VisualBasic.CompilerServices.Operators.CompareString(subKey, Localization.StringTable.GetText4(), false) != 0))
            {
                where = ((where + Localization.StringTable.CachedString217()) + global::Branches.StartupChecks.ActiveStore.AndKeyword()) + Localization.StringTable.CachedString217() + global::Branches.StartupChecks.ActiveStore.QualifiedColumn(global::Branches.StartupChecks.DataSource, global::Branches.StartupChecks.SessionToken, Localization.StringTable.CachedString1054(), Localization.StringTable.CachedString214()) + Localization.StringTable.CachedString215() + global::Branches.StartupChecks.ActiveStore.EscapeValue(subKey) + Localization.StringTable.CachedString216();
            }
            node.Alias = where;
            // Prior orders by the key column plus the descending keyword, and Next orders by the
            // column alone. Current sets no ordering.
            switch (mode)
            {
                case RecordSet.WriteMode.Prior:
                    node.Mapping = ((global::Branches.StartupChecks.ActiveStore.QualifiedColumn(global::Branches.StartupChecks.DataSource, global::Branches.StartupChecks.SessionToken, Localization.StringTable.CachedString1054(), Localization.StringTable.CachedString849()) + Localization.StringTable.CachedString217()) + global::Branches.StartupChecks.ActiveStore.DescendingKeyword());
                    break;
                case RecordSet.WriteMode.Next:
                    node.Mapping = (global::Branches.StartupChecks.ActiveStore.QualifiedColumn(global::Branches.StartupChecks.DataSource, global::Branches.StartupChecks.SessionToken, Localization.StringTable.CachedString1054(), Localization.StringTable.CachedString849()));
                    break;
            }
            // Relies on Current being 0: Prior and Next both get Width 0 and Precision 1, while
            // Current keeps the values Reset left.
            if ((mode != 0))
            {
                node.Width = 0;
                node.Precision = 1;
            }
            table = global::Branches.StartupChecks.ActiveStore.QueryTable(node);
        }

        public object[] FirstRowValues()
        {
            // Requires at least one row. Unlike the getters this has no empty check, and Rows[0]
            // throws IndexOutOfRangeException on an empty table.
            object[] values = table.Rows[0].ItemArray;
            return values;
        }

        public bool GetBoolValue(string column)
        {
            // An empty result yields false rather than an error. Otherwise the named column of row
            // 0 goes through the VB ToBoolean conversion.
            bool empty = (table.Rows.Count == 0);
            bool value;
            if (empty)
                value = false;
            else
                value = Microsoft.VisualBasic.CompilerServices.Conversions.ToBoolean(table.Rows[0][column]);
            return value;
        }

        public int GetIntValue(string column)
        {
            // An empty result yields 0. Otherwise row 0's column is converted with VB ToInteger,
            // which rounds fractional values rather than truncating them.
            bool empty = (table.Rows.Count == 0);
            int value;
            if (empty)
                value = 0;
            else
                value = Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(table.Rows[0][column]);
            return value;
        }

        public string GetTextValue(string column)
        {
            // An empty result yields GetText4, the same value Submit treats as "no sub-key".
            // Otherwise it returns row 0's column as text.
            bool empty = (table.Rows.Count == 0);
            string value;
            if (empty)
                value = Localization.StringTable.GetText4();
            else
                value = table.Rows[0][column].ToString();
            return value;
        }

        /// <summary>
        /// Current must stay 0, because Submit's mode != 0 test picks out Prior and Next by that
        /// value.
        /// </summary>
        public enum WriteMode
        {
            Prior = -1,
            Current = 0,
            Next = 1
        }
    }

}

#pragma warning restore 1591
