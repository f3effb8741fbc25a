using Microsoft.VisualBasic;
using System;
using System.Data;
using Microsoft.VisualBasic.CompilerServices;
using App;
using Branches;
using Localization;

namespace App.Controls
{
	/// <summary>
	/// Holds the data returned by a record lookup
	/// </summary>
	public class QueryResult
	{

		private DataTable resultTable;

		/// <summary>
		/// Build Me 
		/// </summary>
		public QueryResult()
		{
			resultTable = null;
			// The table gets its schema up front, so RowCount is 0 rather than throwing before any
			// Load call.
			resultTable = StartupChecks.ActiveStore.BuildSchemaTable(DataTableLoader.BuildSchema(StringTable.CachedString226()));
		}

		/// <summary>
		/// How many rows do we have?!
		/// </summary>
		/// <value></value>
		public int RowCount
		{
			get
			{
			    int arguments = resultTable.Rows.Count;
				return arguments;
			}
		}


		/// <summary>
		/// Loads the class with the record matching the given key.
		/// </summary>
		public void Load(string arel)
		{
			LoadWithMode(arel, LoadMode.Current);
		}

		/// <summary>
		/// Loads the class with the record before, at or after the given key,
		///  depending on the mode passed in
		/// </summary>
		public void LoadWithMode(string arel, LoadMode aReq)
		{
            SchemaNode oqSearch = new SchemaNode();
			string sqlQuery = null;

			//get ready...
			oqSearch.Reset();

			oqSearch.Title = StartupChecks.DataSource;
			oqSearch.Description = StartupChecks.SessionToken;
			oqSearch.Note = StringTable.CachedString226();
			oqSearch.Name = StartupChecks.ActiveStore.AllColumns();
            switch (aReq)
            {
                case LoadMode.Previous:
						// The three modes share the same select and quoted key; only the
						// comparison text between them and the key differs.
						sqlQuery = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString226(), StringTable.CachedString227()) + StringTable.CachedString228() + StartupChecks.ActiveStore.EscapeValue(arel) + StringTable.CachedString216();
					break;
				 case LoadMode.Current :
						sqlQuery = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString226(), StringTable.CachedString227()) + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(arel) + StringTable.CachedString216();
					break;
				 case LoadMode.Next :
						sqlQuery = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString226(), StringTable.CachedString227()) + StringTable.CachedString229() + StartupChecks.ActiveStore.EscapeValue(arel) + StringTable.CachedString216();
					break;
			}
			oqSearch.Alias = sqlQuery;

			//Add custom filters for reading.
			switch (aReq)
            {
				case LoadMode.Previous:
					oqSearch.Mapping = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString226(), StringTable.CachedString227()) + StringTable.CachedString217() + StartupChecks.ActiveStore.DescendingKeyword();
					break;
				case LoadMode.Next :
					oqSearch.Mapping = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString226(), StringTable.CachedString227());
					break;
			}

			// For Previous and Next, Width 0 and Precision 1 are set on the search; a Current
			// lookup leaves them unset.
			if (aReq != LoadMode.Current)
			{
				oqSearch.Width = 0;
				oqSearch.Precision = 1;
			}

			//go for it.
			resultTable = StartupChecks.ActiveStore.QueryTable(oqSearch);

		}

		/// <summary>
		/// Gets the values of the first row, in an array
		/// </summary>
		public object[] FirstRowValues()
		{
		    // Unlike the typed getters, this has no empty check, so it throws when no row was
		    // loaded.
		    object[] arguments = resultTable.Rows[0].ItemArray;
			return arguments;
		}

		/// <summary>
		/// Gets the Boolean Value at the specified field
		/// </summary>
		/// <returns>Boolean value in Field</returns>
		public bool GetBoolean(string field)
		{
			bool result;
			if (resultTable.Rows.Count == 0)
			{
				result = false;
			}
			else
			{
				// A row is present but the field may not convert; Conversions.ToBoolean throws on
				// values it cannot parse, such as DBNull.
				result = Conversions.ToBoolean(resultTable.Rows[0][field]);
			}
		    return result;
		}


		/// <summary>
		/// Gets the Integer Value at the specified field
		/// </summary>
		/// <value></value>
		/// <returns>Integer value in Field</returns>
		public int GetInteger(string field)
		{
			int result;
			if (resultTable.Rows.Count == 0)
			{
				result = 0;
			}
			else
			{
				// Conversions.ToInteger rounds fractional values and throws on text that does not
				// parse.
				result = Conversions.ToInteger(resultTable.Rows[0][field]);
			}
		    return result;
		}


		/// <summary>
		/// Gets the String Value at the specified field
		/// </summary>
		/// <returns></returns>
		public string GetString(string field)
		{
			string arguments;
			if (resultTable.Rows.Count == 0)
			{
				// With no row, the same default text the grid uses for its search text comes back
				// instead of null.
				arguments = StringTable.GetText4();
			}
			else
			{
				arguments = resultTable.Rows[0][field].ToString();
			}
		    return arguments;
		}

        /// <summary>
        /// Which record to load relative to the key
        /// </summary>
        public enum LoadMode : int
        {
            Previous = -1,
            Current = 0,
            Next = 1
        }

	}

}
