using System;
using System.Data;
using App.Controls;

namespace Branches
{
    internal sealed partial class StartupChecks
    {
        /// <summary>
        /// Module access to the open database: every member runs on ActiveStore under the same
        /// name.
        /// </summary>
        internal static class DataAccess
        {
            /// <summary>Name of this workstation, stamped on the rows it writes.</summary>
            internal static string GetWorkstationName() { return Environment.MachineName; }
            internal static ImportBase A() { return ActiveStore.A(); }
            internal static string A(string database, string tablePrefix, string table, string column) { return ActiveStore.A(database, tablePrefix, table, column); }
            internal static string A(string database, string tablePrefix, string table, string column, string alias) { return ActiveStore.A(database, tablePrefix, table, column, alias); }
            internal static void A(string database, string tablePrefix, string table, bool temporary) { ActiveStore.A(database, tablePrefix, table, temporary); }
            internal static DataTable A(FieldTable fields) { return ActiveStore.A(fields); }
            internal static DataTable[] A(string database, SchemaNode[] nodes) { return ActiveStore.A(database, nodes); }
            internal static void A(string database, string tablePrefix, string table, SchemaNode node, bool temporary) { ActiveStore.A(database, tablePrefix, table, node, temporary); }
            internal static void a(string database, string tablePrefix, string table, DataTable rows) { ActiveStore.a(database, tablePrefix, table, rows); }
            internal static string a(string source, string column) { return ActiveStore.a(source, column); }
            internal static string a(string value, bool escapeWildcards) { return ActiveStore.a(value, escapeWildcards); }
            internal static string AliasedColumn(string source, string column) { return ActiveStore.AliasedColumn(source, column); }
            internal static string AndKeyword() { return ActiveStore.AndKeyword(); }
            internal static string B() { return ActiveStore.B(); }
            internal static string B(string condition, string whenTrue, string whenFalse) { return ActiveStore.B(condition, whenTrue, whenFalse); }
            internal static string b() { return ActiveStore.b(); }
            internal static string b(string expression) { return ActiveStore.b(expression); }
            internal static string b(SchemaNode node) { return ActiveStore.b(node); }
            internal static void b(string database, string tablePrefix, string table, DataTable rows) { ActiveStore.b(database, tablePrefix, table, rows); }
            internal static void BeginTransaction() { ActiveStore.BeginTransaction(); }
            internal static string BuildCountField(string database, string tablePrefix, string table, string column) { return ActiveStore.BuildCountField(database, tablePrefix, table, column); }
            internal static string BuildFieldName(string database, string tablePrefix, string table, string column) { return ActiveStore.BuildFieldName(database, tablePrefix, table, column); }
            internal static string BuildSelectField(string database, string tablePrefix, string table, string column) { return ActiveStore.BuildSelectField(database, tablePrefix, table, column); }
            internal static string c() { return ActiveStore.c(); }
            internal static int c(SchemaNode node) { return ActiveStore.c(node); }
            internal static void c(string database, string tablePrefix, string table, string column) { ActiveStore.c(database, tablePrefix, table, column); }
            internal static string c(string source, string column, string alias) { return ActiveStore.c(source, column, alias); }
            internal static void ClearTable(string database, string tablePrefix, string table) { ActiveStore.ClearTable(database, tablePrefix, table); }
            internal static object Commit(string database) { return ActiveStore.Commit(database); }
            internal static object CommitTransaction(string database) { return ActiveStore.CommitTransaction(database); }
            internal static int CountRows(SchemaNode node) { return ActiveStore.CountRows(node); }
            internal static DataTable CreateTable(FieldTable fields) { return ActiveStore.CreateTable(fields); }
            internal static void CreateTable(string database, string tablePrefix, string table, FieldTable fields, bool temporary) { ActiveStore.CreateTable(database, tablePrefix, table, fields, temporary); }
            internal static DataTable D(SchemaNode node) { return ActiveStore.D(node); }
            internal static string d() { return ActiveStore.d(); }
            internal static string DefaultAlias() { return ActiveStore.DefaultAlias(); }
            internal static void DeleteRows(string database, string tablePrefix, string table, string condition) { ActiveStore.DeleteRows(database, tablePrefix, table, condition); }
            internal static void DeleteWhere(string database, string tablePrefix, string table, string condition) { ActiveStore.DeleteWhere(database, tablePrefix, table, condition); }
            internal static object e(string database) { return ActiveStore.e(database); }
            internal static void e(string database, string tablePrefix, string table, string condition) { ActiveStore.e(database, tablePrefix, table, condition); }
            internal static void ExecuteStatement(string database, string tablePrefix, string table, string condition) { ActiveStore.ExecuteStatement(database, tablePrefix, table, condition); }
            internal static string F(string database, string tablePrefix, string table, string column) { return ActiveStore.F(database, tablePrefix, table, column); }
            internal static string F() { return ActiveStore.F(); }
            internal static string f(string value) { return ActiveStore.f(value); }
            internal static string f() { return ActiveStore.f(); }
            internal static void FinishImport(string database, string tablePrefix, string table) { ActiveStore.FinishImport(database, tablePrefix, table); }
            internal static string G() { return ActiveStore.G(); }
            internal static string G(string source, string column) { return ActiveStore.G(source, column); }
            internal static string G(string source, string column, string alias) { return ActiveStore.G(source, column, alias); }
            internal static string GetAllColumns() { return ActiveStore.GetAllColumns(); }
            internal static string GetColumnName(string database, string tablePrefix, string table, string column) { return ActiveStore.GetColumnName(database, tablePrefix, table, column); }
            internal static string GetQualifiedColumn(string database, string tablePrefix, string table, string column) { return ActiveStore.GetQualifiedColumn(database, tablePrefix, table, column); }
            internal static DateTime GetServerTime() { return ActiveStore.GetServerTime(); }
            internal static string GetSortSuffix() { return ActiveStore.GetSortSuffix(); }
            internal static void I() { ActiveStore.I(); }
            internal static void InsertTable(string database, string tablePrefix, string table, DataTable rows) { ActiveStore.InsertTable(database, tablePrefix, table, rows); }
            internal static DateTime j() { return ActiveStore.j(); }
            internal static DataTable LoadTable(SchemaNode node) { return ActiveStore.LoadTable(node); }
            internal static DataTable LoadTable(SchemaNode node, string language) { return ActiveStore.LoadTable(node, language); }
            internal static string LookupValue(SchemaNode node) { return ActiveStore.LookupValue(node); }
            internal static DataTable NewDataTable(FieldTable fields) { return ActiveStore.NewDataTable(fields); }
            internal static string OrKeyword() { return ActiveStore.OrKeyword(); }
            internal static void PrepareImport(string database, string tablePrefix, string table) { ActiveStore.PrepareImport(database, tablePrefix, table); }
            internal static string QualifiedColumn(string database, string tablePrefix, string table, string column) { return ActiveStore.QualifiedColumn(database, tablePrefix, table, column); }
            internal static string QualifyColumn(string database, string tablePrefix, string table, string column) { return ActiveStore.QualifyColumn(database, tablePrefix, table, column); }
            internal static string QualifyColumn(string source, string column) { return ActiveStore.QualifyColumn(source, column); }
            internal static DataTable QueryTable(SchemaNode node) { return ActiveStore.QueryTable(node); }
            internal static string QuoteValue(string value) { return ActiveStore.QuoteValue(value); }
            internal static string SelectAllColumns() { return ActiveStore.SelectAllColumns(); }
            internal static DataTable SelectTable(SchemaNode node) { return ActiveStore.SelectTable(node); }
            internal static string SortDirection() { return ActiveStore.SortDirection(); }
            internal static DataTable ToDataTable(FieldTable fields) { return ActiveStore.ToDataTable(fields); }
            internal static void UpdateTable(string database, string tablePrefix, string table, DataTable rows) { ActiveStore.UpdateTable(database, tablePrefix, table, rows); }
            internal static void WriteRows(string database, string tablePrefix, string table, DataTable rows) { ActiveStore.WriteRows(database, tablePrefix, table, rows); }
        }
    }
}
