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
            internal static ImportBase OpenCopy() { return ActiveStore.OpenCopy(); }
            internal static string CountColumn(string database, string tablePrefix, string table, string column) { return ActiveStore.CountColumn(database, tablePrefix, table, column); }
            internal static string CountColumn(string database, string tablePrefix, string table, string column, string alias) { return ActiveStore.CountColumn(database, tablePrefix, table, column, alias); }
            internal static void DropTable(string database, string tablePrefix, string table, bool temporary) { ActiveStore.DropTable(database, tablePrefix, table, temporary); }
            internal static DataTable BuildSchemaTable(FieldTable fields) { return ActiveStore.BuildSchemaTable(fields); }
            internal static DataTable[] QueryTables(string database, SchemaNode[] nodes) { return ActiveStore.QueryTables(database, nodes); }
            internal static void CreateTable(string database, string tablePrefix, string table, SchemaNode node, bool temporary) { ActiveStore.CreateTable(database, tablePrefix, table, node, temporary); }
            internal static string EscapeValue(string value, bool escapeWildcards) { return ActiveStore.EscapeValue(value, escapeWildcards); }
            internal static string TableColumn(string source, string column) { return ActiveStore.TableColumn(source, column); }
            internal static string AndKeyword() { return ActiveStore.AndKeyword(); }
            internal static string AllColumns() { return ActiveStore.AllColumns(); }
            internal static string IfExpression(string condition, string whenTrue, string whenFalse) { return ActiveStore.IfExpression(condition, whenTrue, whenFalse); }
            internal static string NullSafeColumn(string expression) { return ActiveStore.NullSafeColumn(expression); }
            internal static void SaveTable(string database, string tablePrefix, string table, DataTable rows) { ActiveStore.SaveTable(database, tablePrefix, table, rows); }
            internal static void BeginBatch() { ActiveStore.BeginBatch(); }
            internal static void CreateIndex(string database, string tablePrefix, string table, string column) { ActiveStore.CreateIndex(database, tablePrefix, table, column); }
            internal static void ClearTable(string database, string tablePrefix, string table) { ActiveStore.ClearTable(database, tablePrefix, table); }
            internal static object RunBatch(string database) { return ActiveStore.RunBatch(database); }
            internal static int ScalarInteger(SchemaNode node) { return ActiveStore.ScalarInteger(node); }
            internal static void CreateTable(string database, string tablePrefix, string table, FieldTable fields, bool temporary) { ActiveStore.CreateTable(database, tablePrefix, table, fields, temporary); }
            internal static string LikeKeyword() { return ActiveStore.LikeKeyword(); }
            internal static string TrueValue() { return ActiveStore.TrueValue(); }
            internal static void DeleteRows(string database, string tablePrefix, string table, string condition) { ActiveStore.DeleteRows(database, tablePrefix, table, condition); }
            internal static void ResumeTable(string database, string tablePrefix, string table) { ActiveStore.ResumeTable(database, tablePrefix, table); }
            internal static string Wildcard() { return ActiveStore.Wildcard(); }
            internal static string TableColumn(string source, string column, string alias) { return ActiveStore.TableColumn(source, column, alias); }
            internal static DateTime ReadTimestamp() { return ActiveStore.ReadTimestamp(); }
            internal static string DescendingKeyword() { return ActiveStore.DescendingKeyword(); }
            internal static void InsertRows(string database, string tablePrefix, string table, DataTable rows) { ActiveStore.InsertRows(database, tablePrefix, table, rows); }
            internal static DataTable QueryTable(SchemaNode node, string language) { return ActiveStore.QueryTable(node, language); }
            internal static string ScalarText(SchemaNode node) { return ActiveStore.ScalarText(node); }
            internal static string OrKeyword() { return ActiveStore.OrKeyword(); }
            internal static void SuspendTable(string database, string tablePrefix, string table) { ActiveStore.SuspendTable(database, tablePrefix, table); }
            internal static string QualifiedColumn(string database, string tablePrefix, string table, string column) { return ActiveStore.QualifiedColumn(database, tablePrefix, table, column); }
            internal static DataTable QueryTable(SchemaNode node) { return ActiveStore.QueryTable(node); }
            internal static string EscapeValue(string value) { return ActiveStore.EscapeValue(value); }
            internal static void UpdateRows(string database, string tablePrefix, string table, DataTable rows) { ActiveStore.UpdateRows(database, tablePrefix, table, rows); }
        }
    }
}
