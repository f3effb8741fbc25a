using System;
using System.Collections.Generic;
using System.Data;
using Microsoft.VisualBasic.CompilerServices;

namespace App
{
    /// <summary>
    /// Forward cursor over one DataTable. The rows are read through a named index (a DataView
    /// sorted on a column list); the index named by the empty string is the table's own order and
    /// is current until another is chosen. Position counts rows of the current index from 0, and
    /// the cursor is at its end once Position reaches the row count.
    /// </summary>
    public class RowCursor
    {
        private readonly DataTable table;

        /// <summary>
        /// Indexes by name, in the order they were added; the default index comes first.
        /// </summary>
        private readonly List<string> indexNames = new List<string>();

        private readonly Dictionary<string, DataView> indexes = new Dictionary<string, DataView>();

        private string currentIndex;

        private int position;

        public RowCursor(DataTable table)
        {
            this.table = table;
            indexNames.Add(string.Empty);
            indexes[string.Empty] = new DataView(table);
            currentIndex = string.Empty;
            position = 0;
        }

        private DataView View
        {
            get { return indexes[currentIndex]; }
        }

        private DataRowView CurrentRow
        {
            get { return View[position]; }
        }

        #region Table and rows

        public DataTable Table()
        {
            return table;
        }

        public DataRow NewRow()
        {
            return table.NewRow();
        }

        public void AddRow(DataRow row)
        {
            table.Rows.Add(row);
        }

        /// <summary>
        /// Number of rows seen through the current index.
        /// </summary>
        public int Count()
        {
            return View.Count;
        }

        #endregion

        #region Position

        public int Position()
        {
            return position;
        }

        /// <summary>
        /// Moves to a row of the current index; a value at or past the row count puts the cursor
        /// at its end.
        /// </summary>
        public void SetPosition(int value)
        {
            position = value;
        }

        public void MoveFirst()
        {
            position = 0;
        }

        /// <summary>
        /// Steps to the next row; at the end the cursor stays at the end.
        /// </summary>
        public void MoveNext()
        {
            if (position < View.Count)
            {
                position = checked(position + 1);
            }
        }

        public bool IsEof()
        {
            return position < 0 || position >= View.Count;
        }

        #endregion

        #region Indexes

        /// <summary>
        /// Adds (or replaces) the index of the given name, sorted on a column list written as for
        /// DataView.Sort. The current index stays as it is unless it is the one replaced.
        /// </summary>
        public void AddIndex(string columns, string name)
        {
            DataView view = new DataView(table);
            view.Sort = columns;
            if (!indexes.ContainsKey(name))
            {
                indexNames.Add(name);
            }
            indexes[name] = view;
        }

        /// <summary>
        /// Makes the named index current. The position is kept, so it now counts rows in the new
        /// order.
        /// </summary>
        public void UseIndex(string name)
        {
            if (!indexes.ContainsKey(name))
            {
                throw new ArgumentException(name);
            }
            currentIndex = name;
        }

        /// <summary>
        /// Makes current the index added in the given place, 0 being the table's own order.
        /// </summary>
        public void SelectIndex(int number)
        {
            UseIndex(indexNames[number]);
        }

        /// <summary>
        /// The view behind a named index, for filtering or copying its rows.
        /// </summary>
        public DataView IndexView(string name)
        {
            return indexes[name];
        }

        /// <summary>
        /// Finds the first row whose key columns in the current index equal the given values,
        /// one value per sort column. Returns whether a row was found; if none was, the cursor is
        /// at its end.
        /// </summary>
        public bool Seek(params object[] keys)
        {
            DataView view = View;
            int index = view.Find(keys);
            if (index < 0)
            {
                position = view.Count;
                return false;
            }
            // Find may land on any of several equal keys; equal keys sit together in the index,
            // so step back to the first of them.
            HashSet<DataRow> matches = new HashSet<DataRow>();
            foreach (DataRowView match in view.FindRows(keys))
            {
                matches.Add(match.Row);
            }
            while (index > 0 && matches.Contains(view[index - 1].Row))
            {
                index--;
            }
            position = index;
            return true;
        }

        /// <summary>
        /// A bookmark is a numbered column indexed under its own name: created here (the column
        /// is added when the table lacks it), written row by row with SetBookmark, and its index
        /// dropped with RemoveBookmark.
        /// </summary>
        public void CreateBookmark(string column, string name)
        {
            if (!table.Columns.Contains(column))
            {
                table.Columns.Add(column, typeof(int));
            }
            AddIndex(column, name);
        }

        public void SetBookmark(string column, int value)
        {
            SetField(column, value);
        }

        public void RemoveBookmark(string name)
        {
            if (currentIndex == name)
            {
                currentIndex = string.Empty;
            }
            indexes.Remove(name);
            indexNames.Remove(name);
        }

        #endregion

        #region Field values

        /// <summary>
        /// Reads a column of the current row; a null field reads as null.
        /// </summary>
        private object GetField(string column)
        {
            object value = CurrentRow[column];
            return value == DBNull.Value ? null : value;
        }

        private void SetField(string column, object value)
        {
            DataRowView row = CurrentRow;
            row.BeginEdit();
            row[column] = value;
            row.EndEdit();
        }

        public string GetString(string column)
        {
            object value = GetField(column);
            return value == null ? string.Empty : value.ToString();
        }

        public decimal GetDecimal(string column)
        {
            object value = GetField(column);
            return value == null ? decimal.Zero : Conversions.ToDecimal(value);
        }

        public int GetInt32(string column)
        {
            object value = GetField(column);
            return value == null ? 0 : Conversions.ToInteger(value);
        }

        public bool GetBoolean(string column)
        {
            object value = GetField(column);
            return value != null && Conversions.ToBoolean(value);
        }

        public DateTime GetDate(string column)
        {
            object value = GetField(column);
            return value == null ? DateTime.MinValue : Conversions.ToDate(value);
        }

        public void SetText(string column, string value)
        {
            SetField(column, value);
        }

        public void SetDecimal(string column, decimal value)
        {
            SetField(column, value);
        }

        public void SetFlag(string column, bool value)
        {
            SetField(column, value);
        }

        public void SetDate(string column, DateTime value)
        {
            SetField(column, value);
        }

        public void SetInt32(string column, int value)
        {
            SetField(column, value);
        }

        #endregion
    }
}
