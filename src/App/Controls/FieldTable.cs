/*
 * Wraps one private DataTable whose rows each describe a field: a name and a type as strings, two
 * integers and an indexed flag, each column keyed by a StringTable string. A caller appends a row
 * with AddRow, then fills it by index through the Set methods and reads it back through the Get
 * methods, as ImportBase.BuildSchemaTable does with GetName and GetFieldType.
 */
using System;
using System.Data;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Localization;

namespace App.Controls;

public class FieldTable {

private const string FieldNameColumn = "fieldname";
private const string FieldTypeColumn = "fieldtype";
private const string FieldLengthColumn = "fieldlen";
private const string FieldDecimalsColumn = "fielddec";
private const string IndexedColumn = "indexed";

/// <summary>
/// Owned by this instance and never handed out; every read and write goes through the index methods
/// below.
/// </summary>
private DataTable table;

public FieldTable() : base() {
   table = new DataTable();
   // Each column gets a DefaultValue right after it is added, so a row created with no values
   // already holds a full set of defaults.
   table.Columns.Add(StringTable.CachedString300(), typeof( String ));
   table.Columns[StringTable.CachedString300()].DefaultValue = StringTable.GetText4();
   table.Columns.Add(StringTable.CachedString301(), typeof( String ));
   table.Columns[StringTable.CachedString301()].DefaultValue = StringTable.GetText4();
   table.Columns.Add(StringTable.CachedString302(), typeof( Int32 ));
   table.Columns[StringTable.CachedString302()].DefaultValue = ((Int32)0);
   table.Columns.Add(StringTable.CachedString303(), typeof( Int32 ));
   table.Columns[StringTable.CachedString303()].DefaultValue = ((Int32)0);
   table.Columns.Add(StringTable.CachedString304(), typeof( Boolean ));
   table.Columns[StringTable.CachedString304()].DefaultValue = false;
} /* constructor New() */

public void AddRow() {
   // An empty value array makes every cell take its column's DefaultValue.
   table.Rows.Add(new object[]{});
} /* procedure AddRow() */

public int GetRowCount() {
   int Copy;
   Copy = table.Rows.Count;
   return Copy;
} /* function GetRowCount() */

public int GetLength(int I) {
   int Copy;
   // Only an index at or past the row count gets the fallback 0; a negative index reaches Rows[I],
   // which throws IndexOutOfRangeException.
   if ((I >= table.Rows.Count)) {
      Copy = 0;
   } else {
      Copy = (int)(Conversions.ToInteger(table.Rows[I][StringTable.CachedString303()]));
   } /* if */
   return Copy;
} /* function GetLength() */

public void SetLength(int I, int item) {
   // Setters do no range check, so an index outside the rows throws from Rows[I]; the value goes
   // into the same column that GetLength reads.
   table.Rows[I][StringTable.CachedString303()] = item;
} /* procedure SetLength() */

public bool GetIndexed(int I) {
   bool Copy;
   // Past-the-end indexes give false, the same value as the column default, so a caller cannot
   // tell a missing row from an unindexed one.
   if ((I >= table.Rows.Count)) {
      Copy = false;
   } else {
      Copy = Conversions.ToBoolean(table.Rows[I][StringTable.CachedString304()]);
   } /* if */
   return Copy;
} /* function GetIndexed() */

public void SetIndexed(int I, bool item) {
   table.Rows[I][StringTable.CachedString304()] = item;
} /* procedure SetIndexed() */

public int GetDecimals(int I) {
   int Copy;
   if ((I >= table.Rows.Count)) {
      Copy = 0;
   } else {
      Copy = (int)(Conversions.ToInteger(table.Rows[I][StringTable.CachedString302()]));
   } /* if */
   return Copy;
} /* function GetDecimals() */

public void SetDecimals(int I, int item) {
   table.Rows[I][StringTable.CachedString302()] = item;
} /* procedure SetDecimals() */

public String GetName(int I) {
   String Copy;
   // Past-the-end indexes give the StringTable.GetText4 text, the same text a new row holds by
   // default.
   if ((I >= table.Rows.Count)) {
      Copy = StringTable.GetText4();
   } else {
      Copy = table.Rows[I][StringTable.CachedString300()].ToString();
   } /* if */
   return Copy;
} /* function GetName() */

public void SetName(int I, String item) {
   table.Rows[I][StringTable.CachedString300()] = item;
} /* procedure SetName() */

public String GetFieldType(int I) {
   String Copy;
   if ((I >= table.Rows.Count)) {
      Copy = StringTable.GetText4();
   } else {
      Copy = table.Rows[I][StringTable.CachedString301()].ToString();
   } /* if */
   return Copy;
} /* function GetFieldType() */

public void SetFieldType(int I, string item) {
   table.Rows[I][StringTable.CachedString301()] = item;
} /* procedure SetFieldType() */

} /* class FieldTable */
