/*
 * Declares, as abstract members, every operation a concrete subclass must supply, from SQL text
 * builders and batch control to table changes, row transfers and scalar reads over SchemaNode
 * trees, while its concrete members hold the shared settings. None of the concrete code calls an
 * abstract member. BuildSchemaTable reads a FieldTable row by row to type each column,
 * MakeUniqueName keeps lastStamp and stampSequence between calls so names made under one stamp get
 * rising numbers, and ShowError shows a message box before closing all forms.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.IO;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Localization;

namespace App.Controls;

/// <summary>
/// Base for import steps. It keeps the connection and query settings, builds a typed schema table
/// from a FieldTable, and makes unique timestamped names.
/// </summary>
public abstract class ImportBase {

/// <summary>
/// Connect returns one of these; Primary is fixed at 0, and Secondary and Tertiary follow as 1 and
/// 2.
/// </summary>
public enum Phase {
Primary=0,
Secondary,
Tertiary
}

/// <summary>
/// One-letter field type codes; BuildSchemaTable matches field types against StringTable strings
/// instead and reads none of these constants.
/// </summary>
internal const string CodeChar = "C";
internal const string CodeDate = "D";
internal const string CodeInteger = "I";
internal const string CodeLogical = "L";
internal const string CodeMemo = "M";
internal const string CodeNumeric = "N";
internal const string CodeTime = "T";
internal const string CodeText = "T";

/// <summary>
/// DeclareVariable and BeginBatch take a Slot; the members count 0 through 9 in order.
/// </summary>
public enum Slot {
Slot0=0,
Slot1, Slot2, Slot3, Slot4, Slot5, Slot6, Slot7, Slot8, Slot9
}

/// <summary>
/// Column types: the second names say which type each level is (Level1 takes a length, Level6 a
/// precision and scale).
/// </summary>
public enum Level {
/// <summary>
/// Numbering starts at 1, so 0, the value of an unset Level field, matches no member.
/// </summary>
Level1=1, Level2, Level3, Level4, Level5, Level6, Level7,
/// <summary>
/// Each name here reuses the number of a LevelN member (Varchar is 1, Decimal is 6, Date is 7), so
/// the two names compare equal and Enum.ToString may print either one.
/// </summary>
Varchar=Level1, Text=Level2, Integer=Level3, BigInteger=Level4, Boolean=Level5, Decimal=Level6, Date=Level7
}

/// <summary>
/// RunBatch overloads take an Option; the members run 0 through 3.
/// </summary>
public enum Option {
Choice0=0, Choice1, Choice2, Choice3
}

/// <summary>
/// Protected, so subclasses read these nine settings directly as well as through the public
/// property each one has.
/// </summary>
protected int commandTimeout;
protected string language;
protected bool convertToSimplifiedChinese;
protected string userPassword;
protected string serverPort;
protected int step;
protected int retryCount;
protected string serverHost;
protected string userName;

/// <summary>
/// State for MakeUniqueName alone: lastStamp holds the last formatted time it stored and
/// stampSequence counts the calls made since then; both are private, so subclasses cannot reset
/// them.
/// </summary>
private string lastStamp;
private int stampSequence;

/// <summary>
/// Each member from here down to ExceedsLimit is abstract, so a concrete subclass must override all
/// of them; the class's own code calls none.
/// </summary>
internal abstract ImportBase OpenCopy();
/// <summary>
/// C# takes an optional parameter's default from the declaration a call binds to, so callers
/// holding an ImportBase get reconnect false even if an override declares another default;
/// ServerVersion's full works the same way.
/// </summary>
internal abstract ImportBase.Phase Connect(bool reconnect = false);
internal abstract void Disconnect();
internal abstract string AllColumns();
internal abstract string AndKeyword();
internal abstract string Process(List<string> columns);
internal abstract string Process(List<string> columns, string alias);
internal abstract string Process(string first, string second);
internal abstract string Process(string first, string second, string alias);
internal abstract string CountColumn(string database, string tablePrefix, string table, string column);
internal abstract string CountColumn(string database, string tablePrefix, string table, string column, string alias);
internal abstract string CountColumn(string source, string column);
internal abstract string CountColumn(string source, string column, string alias);
internal abstract string CountOf(string expression);
internal abstract string CountOf(string expression, string alias);
internal abstract DateTime DefaultDate();
internal abstract string DescendingKeyword();
internal abstract string FalseValue();
internal abstract string IfExpression(string condition, string whenTrue, string whenFalse);
internal abstract string IfExpression(string condition, string whenTrue, string whenFalse, string alias);
internal abstract string InList(string database, string tablePrefix, string table, string column, List<string> values);
internal abstract string InList(string source, string column, List<string> values);
internal abstract string LikeKeyword();
internal abstract string Build(string database, string tablePrefix, string table, string column);
internal abstract string Prepare(string database, string tablePrefix, string table, string column, string alias);
internal abstract string Compose(string source, string column);
internal abstract string Compose(string source, string column, string alias);
internal abstract string Prepare(string expression);
internal abstract string Collect(string expression, string alias);
internal abstract string Compose(string database, string tablePrefix, string table, string column);
internal abstract string Build(string database, string tablePrefix, string table, string column, string alias);
internal abstract string Convert(string source, string column);
internal abstract string Collect(string source, string column, string alias);
internal abstract string Build(string expression);
internal abstract string Describe(string expression, string alias);
internal abstract string NotKeyword();
internal abstract string NullSafeColumn(string expression);
internal abstract string Extract();
internal abstract string OrKeyword();
internal abstract string Substring(string expression, int start);
internal abstract string Substring(string expression, int start, int length);
internal abstract string SumColumn(string database, string tablePrefix, string table, string column);
internal abstract string SumColumn(string database, string tablePrefix, string table, string column, string alias);
internal abstract string SumColumn(string source, string column);
internal abstract string SumColumn(string source, string column, string alias);
internal abstract string SumOf(string expression);
internal abstract string SumOf(string expression, string alias);
internal abstract string TrueValue();
internal abstract string Wildcard();
internal abstract void SetVariable(string name, string value);
internal abstract void DeclareVariable(string column, ImportBase.Slot operation, object value);
internal abstract void DeclareVariable(string column, ImportBase.Slot operation, int length, object value);
internal abstract void DeclareVariable(string column, ImportBase.Slot operation, int length, int decimals, object value);
internal abstract void Else();
internal abstract void ElseIf(string name);
internal abstract void EndIf();
internal abstract void BeginIf(string name);
internal abstract void ReturnValue(string condition);
internal abstract void CancelBatch();
internal abstract void AddToBatch(string sql);
internal abstract void BeginBatch();
internal abstract void BeginBatch(ImportBase.Slot operation);
internal abstract void BeginBatch(ImportBase.Slot operation, int offset);
internal abstract void BeginBatch(ImportBase.Slot operation, int offset, int count);
internal abstract object RunBatch(string name);
internal abstract object RunBatch(string name, bool quiet);
internal abstract object RunBatch(string name, ImportBase.Option result);
internal abstract object RunBatch(string name, ImportBase.Option result, bool quiet);
internal abstract string Label();
internal abstract string Caption();
internal abstract string ServerVersion(bool full = false);
internal abstract void Convert(string database, string tablePrefix, string table, string definition);
/// <summary>
/// Two ways to define a new table: from a FieldTable, the same row shape BuildSchemaTable reads, or
/// from a SchemaNode.
/// </summary>
internal abstract void CreateTable(string database, string tablePrefix, string table, FieldTable fields, bool temporary);
internal abstract void CreateTable(string database, string tablePrefix, string table, SchemaNode node, bool temporary);
internal abstract void CreateIndex(string database, string tablePrefix, string table, string column);
internal abstract void CreateIndex(string database, string tablePrefix, string table, string[] columns);
internal abstract void Dispatch(string database, string tablePrefix, string table, string definition);
internal abstract void SuspendTable(string database, string tablePrefix, string table);
internal abstract void DropTable(string database, string tablePrefix, string table, bool temporary);
internal abstract void ResumeTable(string database, string tablePrefix, string table);
internal abstract void AddColumns(string database, string tablePrefix, string table, ImportSettings[] columns);
internal abstract void AddColumns(string database, string tablePrefix, string table, List<ImportSettings> columns);
internal abstract void AddColumn(string database, string tablePrefix, string table, string column, string position, ImportBase.Level type, int length, int decimals);
internal abstract void ChangeColumn(string database, string tablePrefix, string table, string oldName, string newName, ImportBase.Level type, int length, int decimals);
internal abstract void ChangeColumn(string database, string tablePrefix, string table, string oldName, string newName, ImportBase.Level type, int length, int decimals, string position);
internal abstract void Collect(string database, string tablePrefix, string table, string newPrefix, string newTable);
internal abstract bool Fetch(string database, string table);
internal abstract DataTable ListTables(string database);
internal abstract DataTable ListTables(string database, string pattern);
internal abstract bool TableExists(string database, string tablePrefix, string table);
internal abstract void ClearTable(string database, string tablePrefix, string table);
internal abstract string ReadValue(string database, string table, string column);
internal abstract void WriteValue(string database, string table, string column, string value);
internal abstract void DeleteRows(string database, string tablePrefix, string table, string condition);
internal abstract void DeleteRows(string database, string tablePrefix, string table, string[] joinedTables, string condition);
internal abstract void DeleteMarkedRows(string database, string tablePrefix, string table, DataTable rows);
/// <summary>
/// Scalar reads come in six result types, each taking a SchemaNode.
/// </summary>
internal abstract bool ScalarBoolean(SchemaNode node);
internal abstract decimal ScalarDecimal(SchemaNode node);
internal abstract int ScalarInteger(SchemaNode node);
internal abstract string ScalarText(SchemaNode node);
internal abstract uint ScalarUInteger(SchemaNode node);
internal abstract ulong ScalarULong(SchemaNode node);
internal abstract void InsertRows(string database, string tablePrefix, string table, DataTable rows);
internal abstract string[] InsertStatements(string database, string tablePrefix, string table, DataTable rows);
internal abstract int InsertLines(string database, string tablePrefix, string table, StreamReader reader, string[,] columns);
internal abstract void InsertSelect(string database, string tablePrefix, string table, SchemaNode node);
internal abstract DataTable QueryTable(SchemaNode node);
internal abstract DataTable QueryTable(SchemaNode node, string language);
internal abstract DataTable[] QueryTables(string database, SchemaNode[] nodes);
internal abstract DataTable[] QueryTables(string database, SchemaNode[] nodes, string language);
internal abstract string SelectStatement(SchemaNode node);
internal abstract DataTable ExportQuery(SchemaNode node);
internal abstract string Subquery(SchemaNode node);
internal abstract void SaveTable(string database, string tablePrefix, string table, DataTable rows);
internal abstract void UpdateRows(string database, string tablePrefix, string table, DataTable rows);
internal abstract void Update(SectionDef section);
internal abstract void Update(string name, SectionDef[] sections);
internal abstract string EscapeValue(string value);
internal abstract string EscapeValue(string value, bool escapeWildcards);
internal abstract string AliasClause(string alias);
internal abstract string QuoteIdentifier(string name);
internal abstract string QualifiedTable(string database, string tablePrefix, string table);
internal abstract string QualifiedColumn(string database, string tablePrefix, string table, string column);
internal abstract string QualifiedColumn(string database, string tablePrefix, string table, string column, string alias);
internal abstract string TableColumn(string source, string column);
internal abstract string TableColumn(string source, string column, string alias);
internal abstract string ColumnList(string database, string tablePrefix, string table, FieldTable fields);
internal abstract string ColumnList(string database, string tablePrefix, string table, FieldTable fields, string source);
internal abstract string AliasExpression(string expression);
internal abstract string AliasExpression(string expression, string alias);
internal abstract DateTime ReadTimestamp();
internal abstract string DateTimeFormat();
internal abstract bool ExceedsLimit(int value);

/// <summary>
/// Defaults: a command timeout of 300, a step of 1, five retries, no Simplified Chinese conversion,
/// and empty text for every string setting. The stamp state starts empty, so the first
/// MakeUniqueName call always starts a new stamp.
/// </summary>
protected ImportBase() {
   commandTimeout = 300;
   language = StringTable.GetText4();
   convertToSimplifiedChinese = false;
   userPassword = StringTable.GetText4();
   serverPort = StringTable.GetText4();
   step = 1;
   retryCount = 5;
   serverHost = StringTable.GetText4();
   userName = StringTable.GetText4();
   lastStamp = StringTable.GetText4();
   stampSequence = 0;
}

public int CommandTimeout {
   get {
      int Copy;
      Copy = commandTimeout;
      return Copy;
   }
   set {
      commandTimeout = value;
   }
} /* property CommandTimeout */

/// <summary>
/// Returns a new DataTable with one column per FieldTable row, in row order, and no data rows; the
/// FieldTable is only read. Each column's ColumnName and Caption both take the row's name, and its
/// type comes from the name check or the field type below.
/// </summary>
public DataTable BuildSchemaTable(FieldTable MemVars) {
   DataTable Copy;
   DataTable SchTbl;
   DataColumn item;
   int i;
   string sType;
   SchTbl = new DataTable();
   item = new DataColumn();
   // With zero rows the bound is -1 and the loop body never runs, so the result has no columns;
   // checked makes the subtraction throw OverflowException instead of wrapping.
   var loopTo = checked(MemVars.GetRowCount() - 1);
   for (i = 0; i <= loopTo; i++) {
      // A new DataColumn is needed on each pass because one column object can belong to only one
      // table, and adding the same object twice throws ArgumentException.
      item = new DataColumn();
      item.Caption = MemVars.GetName(i);
      item.ColumnName = MemVars.GetName(i);
      // CompareString with false compares by binary value, so the name must equal CachedString305
      // in exact case; a match makes the column UInt64 whatever field type the row holds.
      if ((Operators.CompareString(MemVars.GetName(i), StringTable.CachedString305(), false) == 0)) {
         item.DataType = typeof(UInt64);
         item.DefaultValue = 0;
      } else {
         sType = MemVars.GetFieldType(i);
         // Cases are tried in order and the first match wins, each compared case-sensitively; a
         // field type matching none leaves the column at the DataColumn defaults, String type with
         // DBNull as default value, and it is still added.
         switch (sType) {
            case var @case when Operators.CompareString(@case, StringTable.CachedString306(), false) == 0: {
                  item.DataType = typeof(string);
                  item.DefaultValue = StringTable.GetText4();
                  break;
               }

            case var case1 when Operators.CompareString(case1, StringTable.CachedString307(), false) == 0: {
                  // DataType is set before DefaultValue in every case, so each default is assigned
                  // against the column's final type.
                  item.DataType = typeof(uint);
                  item.DefaultValue = 0;
                  break;
               }

            case var case2 when Operators.CompareString(case2, StringTable.CachedString308(), false) == 0: {
                  item.DataType = typeof(bool);
                  item.DefaultValue = 0;
                  break;
               }

            case var case3 when Operators.CompareString(case3, StringTable.CachedString309(), false) == 0: {
                  item.DataType = typeof(string);
                  item.DefaultValue = StringTable.GetText4();
                  break;
               }

            case var case4 when Operators.CompareString(case4, StringTable.CachedString310(), false) == 0: {
                  item.DataType = typeof(Decimal);
                  item.DefaultValue = 0;
                  break;
               }

            case var case5 when Operators.CompareString(case5, StringTable.CachedString311(), false) == 0: {
                  item.DataType = typeof(DateTime);
                  // Date columns default to midnight on 1 January 1900 rather than
                  // DateTime.MinValue.
                  item.DefaultValue = new DateTime(1900, 1, 1, 0, 0, 0);
                  break;
               }
         }
      } /* if */
      // Two rows with exactly the same name make this Add throw DuplicateNameException, and the
      // partly built table is never returned.
      SchTbl.Columns.Add(item);
   } /* for */
   // Set after all columns are in place; it makes string comparisons in this table's Select
   // filters, sorting and constraints case-sensitive.
   SchTbl.CaseSensitive = true;
   Copy = SchTbl;
   return Copy;
} /* function BuildSchemaTable */

public string Language {
   get {
      string Copy;
      Copy = language;
      return Copy;
   }
   set {
      language = value;
   }
} /* property Language */

public bool ConvertToSimplifiedChinese {
   get {
      bool Copy;
      Copy = convertToSimplifiedChinese;
      return Copy;
   }
   set {
      convertToSimplifiedChinese = value;
   }
} /* property ConvertToSimplifiedChinese */

public int Step {
   get {
      int Copy;
      Copy = step;
      return Copy;
   }
   set {
      step = value;
   }
} /* property Step */

public int RetryCount {
   get {
      int Copy;
      Copy = retryCount;
      return Copy;
   }
   set {
      retryCount = value;
   }
} /* property RetryCount */

public string UserPassword {
   get {
      string Copy;
      Copy = userPassword;
      return Copy;
   }
   set {
      userPassword = value;
   }
} /* property UserPassword */

public string ServerPort {
   get {
      string Copy;
      Copy = serverPort;
      return Copy;
   }
   set {
      serverPort = value;
   }
} /* property ServerPort */

public string ServerHost {
   get {
      string Copy;
      Copy = serverHost;
      return Copy;
   }
   set {
      serverHost = value;
   }
} /* property ServerHost */

public string UserName {
   get {
      string Copy;
      Copy = userName;
      return Copy;
   }
   set {
      userName = value;
   }
} /* property UserName */

/// <summary>
/// Example: three calls inside one formatted stamp get sequence 0, 1 and 2; the first call after
/// the stamp text changes stores the new stamp and gets 0 again. How fine the stamp is depends on
/// the StringTable.CachedString312 pattern, which therefore decides how often the sequence
/// restarts.
/// </summary>
public string MakeUniqueName() {
   string Copy;
   DateTime Now;
   Now = DateAndTime.Now;
   // The current time is formatted and compared by binary value with lastStamp; on a mismatch the
   // clock is read a second time, and that second reading is what gets stored.
   if ((Operators.CompareString(Now.ToString(StringTable.CachedString312()), lastStamp, false) != 0)) {
      Now = DateAndTime.Now;
      this.lastStamp = Now.ToString(StringTable.CachedString312());
      stampSequence = 0;
   } else {
      // checked makes the count throw OverflowException after int.MaxValue calls within one stamp,
      // leaving stampSequence at int.MaxValue.
      stampSequence = checked(stampSequence + 1);
   } /* if */
   // Parts in order: lower-cased AppConfig.FooterText, StringTable.CachedString313, the stamp, the
   // sequence in decimal, StringTable.CachedString314, then a Utilities.CreateToken result.
   // ToLower on a null FooterText throws NullReferenceException before anything is returned,
   // though the stamp state has already changed.
   Copy = AppConfig.FooterText.ToLower() + StringTable.CachedString313() + lastStamp + stampSequence.ToString() + StringTable.CachedString314() + Utilities.CreateToken();
   return Copy;
} /* function MakeUniqueName */

/// <summary>
/// Virtual so a subclass can replace it; MessageBox.Show blocks until the user presses OK, and only
/// then are all forms closed, so an override that skips base leaves the forms open.
/// </summary>
public virtual void ShowError() {
   MessageBox.Show(StringTable.CachedString315(), StringTable.CachedString316(), MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
   Utilities.CloseAllForms();
} /* procedure ShowError */

/// <summary>
/// Throws Err from here; throwing an exception object restarts its stack trace at this method, and
/// a null Err throws NullReferenceException instead.
/// </summary>
internal void Rethrow(Exception Err) {
   throw Err;
} /* procedure Rethrow */

} /* class ImportBase */
