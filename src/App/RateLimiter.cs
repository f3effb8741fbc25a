/*
 * Keeps a table of key, value and tick-stamp rows in StartupChecks.ActiveStore, addressed through
 * StartupChecks.DataSource, StartupChecks.Scope and the table named by CachedString1031.
 * IsThrottled inserts a row, reads back the rows for the key, and removes rows through
 * SaveAttempt, which deletes every row matching a key and value pair. WriteAuditEntry restamps
 * matching rows instead of adding one. All filters are strings built from QualifiedColumn and
 * EscapeValue, so the three methods rely on the same column names.
 */
using App.Controls;
using Branches;
using Localization;
using System;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
namespace App
{	[StandardModule]
	internal sealed  class RateLimiter
	{
		public static bool IsThrottled(string key, string value, int seconds)
		{			var query = new SchemaNode();
			bool found = false;
			// The new row takes the table's schema from the store and holds the key, the value and
			// the current tick count as text.
			System.Data.DataTable table = StartupChecks.ActiveStore.BuildSchemaTable(DataTableLoader.BuildSchema(StringTable.CachedString1031()));
			System.Data.DataRow row = table.NewRow();
			row[StringTable.CachedString1032()] = key;
			row[StringTable.CachedString1033()] = value;
			row[StringTable.CachedString1034()] = DateAndTime.Now.Ticks.ToString();
			table.Rows.Add(row);
			// The insert runs before the query, so the row just written is among the rows read
			// back below.
			StartupChecks.ActiveStore.InsertRows(StartupChecks.DataSource, StartupChecks.Scope, StringTable.CachedString1031(), table);
			query.Reset();
			query.Title = StartupChecks.DataSource;
			query.Description = StartupChecks.Scope;
			query.Note = StringTable.CachedString1031();
			query.Name = StartupChecks.ActiveStore.AllColumns();
			// Alias holds the filter "key column equals escaped key". Mapping names the
			// CachedString305 column.
			query.Alias = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.Scope, StringTable.CachedString1031(), StringTable.CachedString1032()) + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(key) + StringTable.CachedString216();
			query.Mapping = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.Scope, StringTable.CachedString1031(), StringTable.CachedString305());
			table = StartupChecks.ActiveStore.QueryTable(query);
			int count = table.Rows.Count;
			// Rows are tested in the order QueryTable returns them. An exact, case-sensitive value
			// match ends the scan with found true. A row stamped inside the window ends it with
			// found false. Any other row is older than the window, and its key and value rows are
			// deleted before the scan moves on.
			for (int index = 0; index < count; index = checked(index + 1))
			{				if (Operators.CompareString(table.Rows[index][StringTable.CachedString1033()].ToString(), value, false) == 0)
				{					found = true;
					break;
				}
				// DateTime ticks are 100 ns, so seconds is scaled by 10,000,000. With seconds = 30
				// the window is 300,000,000 ticks, and a row stamped 20 s ago (200,000,000 ticks)
				// falls inside it. The checked block makes an overflow throw OverflowException.
				if (checked(DateAndTime.Now.Ticks - Conversions.ToLong(table.Rows[index][StringTable.CachedString1034()]) <= seconds * 10000000L))
				{					found = false;
					break;
				}
				RateLimiter.SaveAttempt(key, table.Rows[index][StringTable.CachedString1033()].ToString());
			}
			// When found is false, including when no rows come back, the rows for this key and
			// value are deleted (the one inserted above among them) and the call returns false.
			if (!(found))
			{				RateLimiter.SaveAttempt(key, value);
				return (false);
			}
			else
			{				return (true);
			}
		}
		/// <summary>
		/// Stamps the current time on rows matching both key and value without changing the row
		/// count.
		/// </summary>
		public static void WriteAuditEntry(string key, string value)
		{			SectionDef entry = new SectionDef();
			DateTime now = DateAndTime.Now;
			long ticks = now.Ticks;
			entry.Reset();
			entry.Key = StartupChecks.DataSource;
			entry.Group = StartupChecks.Scope;
			entry.Header = StringTable.CachedString1031();
			// The key and value filters share one ActiveStore.AndKeyword() term, joined by CachedString217,
			// the same way SaveAttempt builds its filter.
			string filter = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.Scope, StringTable.CachedString1031(), StringTable.CachedString1032()) + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(key) + StringTable.CachedString216();
			filter = filter + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
			filter = filter + StringTable.CachedString217() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.Scope, StringTable.CachedString1031(), StringTable.CachedString1033()) + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(value) + StringTable.CachedString216();
			entry.Code = filter;
			// SetValueAt(0, ...) assigns the escaped tick count as text, in the same form
			// IsThrottled stores, so Conversions.ToLong can read it back.
			entry.SetValueAt(0, StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.Scope, StringTable.CachedString1031(), StringTable.CachedString1034()) + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(ticks.ToString()) + StringTable.CachedString216());
			StartupChecks.ActiveStore.Update(entry);
		}
		/// <summary>
		/// Removes every row whose key and value columns both equal the arguments. IsThrottled uses
		/// it for rows older than the window and for its own inserted row.
		/// </summary>
		public static void SaveAttempt(string key, string value)
		{			string filter = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.Scope, StringTable.CachedString1031(), StringTable.CachedString1032()) + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(key) + StringTable.CachedString216();
			filter = filter + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
			filter = filter + StringTable.CachedString217() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.Scope, StringTable.CachedString1031(), StringTable.CachedString1033()) + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(value) + StringTable.CachedString216();
			StartupChecks.ActiveStore.DeleteRows(StartupChecks.DataSource, StartupChecks.Scope, StringTable.CachedString1031(), filter);
		}
	}
}
