using System;
using System.Data;
using App.Controls;

namespace Branches
{
    /// <summary>
    /// The names the callers use for the SQL building and execution members of the open
    /// database. Each name is a thin alias of the one implementation in MySqlDatabase (or
    /// ImportBase): qualified columns, identifiers, quoted literals, keywords, aggregates,
    /// queries, batches and table operations.
    /// </summary>
    public abstract partial class MySqlDatabase
    {
        internal ImportBase A() { return Process(); }
        internal string A(string database, string tablePrefix, string table, string column) { return Process(database, tablePrefix, table, column); }
        internal string A(string database, string tablePrefix, string table, string column, string alias) { return Process(database, tablePrefix, table, column, alias); }
        internal void A(string database, string tablePrefix, string table, FieldTable fields, bool temporary) { Process(database, tablePrefix, table, fields, temporary); }
        internal DataTable A(SchemaNode node, string language) { return Process(node, language); }
        internal void A(SectionDef section) { Process(section); }
        internal void A(string database, string tablePrefix, string table, bool temporary) { Process(database, tablePrefix, table, temporary); }
        internal DataTable A(FieldTable fields) { return BuildSchemaTable(fields); }
        internal DataTable[] A(string database, SchemaNode[] nodes) { return Process(database, nodes); }
        internal void A(string database, string tablePrefix, string table, SchemaNode node, bool temporary) { Process(database, tablePrefix, table, node, temporary); }
        internal void a(string database, string tablePrefix, string table, DataTable rows) { Prepare(database, tablePrefix, table, rows); }
        internal string a(string source, string column) { return Generate(source, column); }
        internal string a(string value, bool escapeWildcards) { return Prepare(value, escapeWildcards); }
        internal string ActiveCondition() { return Compose(); }
        internal string ActiveRowsCondition() { return Emit(); }
        internal void AddConstraint(SectionDef section) { Process(section); }
        internal string Alias(string name) { return Gather(name); }
        internal string Alias(string expression, string alias) { return Gather(expression, alias); }
        internal string AliasAs(string expression, string alias) { return Gather(expression, alias); }
        internal string AliasColumn(string name) { return Gather(name); }
        internal string AliasColumn(string expression, string alias) { return Gather(expression, alias); }
        internal string AliasedColumn(string source, string column) { return Generate(source, column); }
        internal string AliasExpression(string expression, string alias) { return Gather(expression, alias); }
        internal string AllColumns() { return Build(); }
        internal string AllFields() { return Build(); }
        internal string And() { return Compose(); }
        internal string AndKeyword() { return Compose(); }
        internal string AndOperator() { return Compose(); }
        internal string As(string expression, string alias) { return Gather(expression, alias); }
        internal string B() { return Build(); }
        internal string B(string condition, string whenTrue, string whenFalse) { return Build(condition, whenTrue, whenFalse); }
        internal string b() { return Compose(); }
        internal string b(string expression) { return Compose(expression); }
        internal string b(SchemaNode node) { return Compose(node); }
        internal void b(string database, string tablePrefix, string table, DataTable rows) { Compose(database, tablePrefix, table, rows); }
        internal string BaseCondition() { return Format(); }
        internal string BaseTableName() { return Build(); }
        internal void BeginBatch() { Initialize(); }
        internal void BeginInsert() { Initialize(); }
        internal void BeginSave() { Initialize(); }
        internal void BeginTransaction() { Initialize(); }
        internal void BeginUpdate() { Initialize(); }
        internal string BuildCountField(string database, string tablePrefix, string table, string column) { return Process(database, tablePrefix, table, column); }
        internal string BuildExpression(string database, string tablePrefix, string table, string column, string alias) { return Process(database, tablePrefix, table, column, alias); }
        internal string BuildFieldName(string database, string tablePrefix, string table, string column) { return Fetch(database, tablePrefix, table, column); }
        internal string BuildSelect(string database, string tablePrefix, string table, string column) { return Fetch(database, tablePrefix, table, column); }
        internal string BuildSelect(string database, string tablePrefix, string table, string column, string alias) { return Process(database, tablePrefix, table, column, alias); }
        internal string BuildSelectField(string database, string tablePrefix, string table, string column) { return Fetch(database, tablePrefix, table, column); }
        internal string BuildSubquery(string condition, string whenTrue, string whenFalse) { return Build(condition, whenTrue, whenFalse); }
        internal string c() { return Convert(); }
        internal int c(SchemaNode node) { return Build(node); }
        internal void c(string database, string tablePrefix, string table, string column) { Describe(database, tablePrefix, table, column); }
        internal string c(string source, string column, string alias) { return Generate(source, column, alias); }
        internal string CaseWhen(string condition, string whenTrue, string whenFalse) { return Build(condition, whenTrue, whenFalse); }
        internal string CaseWhenAlias(string condition, string whenTrue, string whenFalse, string alias) { return Prepare(condition, whenTrue, whenFalse, alias); }
        internal void ClearPendingUpdates() { Handle(); }
        internal void ClearTable(string database, string tablePrefix, string table) { Extract(database, tablePrefix, table); }
        internal string Column(string source, string column) { return Generate(source, column); }
        internal string ColumnAs(string source, string column, string alias) { return Generate(source, column, alias); }
        internal string ColumnExpression(string database, string tablePrefix, string table, string column, string alias) { return Convert(database, tablePrefix, table, column, alias); }
        internal string ColumnName(string database, string tablePrefix, string table, string column) { return Fetch(database, tablePrefix, table, column); }
        internal string ColumnName(string source, string column) { return Generate(source, column); }
        internal string ColumnName(string name) { return Gather(name); }
        internal string ColumnRef(string database, string tablePrefix, string table, string column) { return Fetch(database, tablePrefix, table, column); }
        internal string ColumnRef(string source, string column) { return Generate(source, column); }
        internal string ColumnRef(string name) { return Gather(name); }
        internal string ColumnReference(string database, string tablePrefix, string table, string column) { return Fetch(database, tablePrefix, table, column); }
        internal object Commit(string database) { return Extract(database); }
        internal object CommitBatch(string database) { return Extract(database); }
        internal object CommitInsert(string database) { return Extract(database); }
        internal object CommitTransaction(string database) { return Extract(database); }
        internal object CommitUpdates(string database) { return Extract(database); }
        internal string ConditionalColumn(string condition, string whenTrue, string whenFalse, string alias) { return Prepare(condition, whenTrue, whenFalse, alias); }
        internal string ConditionJoiner() { return Compose(); }
        internal string ConditionOperator() { return Compose(); }
        internal string CountAs(string database, string tablePrefix, string table, string column, string alias) { return Process(database, tablePrefix, table, column, alias); }
        internal string CountColumn(string database, string tablePrefix, string table, string column, string alias) { return Process(database, tablePrefix, table, column, alias); }
        internal string CountExpression(string database, string tablePrefix, string table, string column) { return Process(database, tablePrefix, table, column); }
        internal string CountExpression(string database, string tablePrefix, string table, string column, string alias) { return Process(database, tablePrefix, table, column, alias); }
        internal string CountOf(string database, string tablePrefix, string table, string column) { return Process(database, tablePrefix, table, column); }
        internal string CountOf(string database, string tablePrefix, string table, string column, string alias) { return Process(database, tablePrefix, table, column, alias); }
        internal int CountRows(SchemaNode node) { return Build(node); }
        internal ImportBase CreateImport() { return Process(); }
        internal ImportBase CreateImporter() { return Process(); }
        internal void CreateIndex(string database, string tablePrefix, string table, string column) { Describe(database, tablePrefix, table, column); }
        internal DataTable CreateTable(FieldTable fields) { return BuildSchemaTable(fields); }
        internal void CreateTable(string database, string tablePrefix, string table, FieldTable fields, bool temporary) { Process(database, tablePrefix, table, fields, temporary); }
        internal void CreateTable(string database, string tablePrefix, string table, SchemaNode node, bool temporary) { Process(database, tablePrefix, table, node, temporary); }
        internal void CreateTableIn(string database, string tablePrefix, string table, FieldTable fields, bool temporary) { Process(database, tablePrefix, table, fields, temporary); }
        internal void CreateTempTable(string database, string tablePrefix, string table, SchemaNode node, bool temporary) { Process(database, tablePrefix, table, node, temporary); }
        internal string CreateTempTableName() { return MakeUniqueName(); }
        internal DateTime CurrentDateTime() { return ReadTimestamp(); }
        internal DataTable D(SchemaNode node) { return Describe(node); }
        // As D(node), but run through the given command, whose parameters carry the values the
        // node's parameter markers stand for.
        internal DataTable D(SchemaNode node, MySql.Data.MySqlClient.MySqlCommand command) { return QueryTables(node.Title(), new SchemaNode[1] { node }, Template(), false, command)[0]; }
        internal string d() { return Dispatch(); }
        internal string DatabaseColumnName(string database, string tablePrefix, string table, string column) { return Fetch(database, tablePrefix, table, column); }
        internal string DatabaseColumnName() { return Build(); }
        internal string DateTimeFormat() { return Complete(); }
        internal string DefaultAlias() { return Format(); }
        internal string DefaultCondition() { return Convert(); }
        internal void Delete(string database, string tablePrefix, string table, string condition) { Extract(database, tablePrefix, table, condition); }
        internal void DeleteRows(string database, string tablePrefix, string table, string condition) { Extract(database, tablePrefix, table, condition); }
        internal void DeleteWhere(string database, string tablePrefix, string table, string condition) { Extract(database, tablePrefix, table, condition); }
        internal string Descending() { return Convert(); }
        internal string DescendingKeyword() { return Convert(); }
        internal void DropTable(string database, string tablePrefix, string table, bool temporary) { Process(database, tablePrefix, table, temporary); }
        internal void DropTempTable(string database, string tablePrefix, string table, bool temporary) { Process(database, tablePrefix, table, temporary); }
        internal string E() { return Emit(); }
        internal string E(string expression, string alias) { return Gather(expression, alias); }
        internal object e(string database) { return Extract(database); }
        internal void e(string database, string tablePrefix, string table, string condition) { Extract(database, tablePrefix, table, condition); }
        internal object EndBatch(string database) { return Extract(database); }
        internal object EndSave(string database) { return Extract(database); }
        internal string EscapeLikePattern(string value, bool escapeWildcards) { return Prepare(value, escapeWildcards); }
        internal string EscapeQuotes(string value) { return Format(value); }
        internal string EscapeValue(string value) { return Format(value); }
        internal DataTable[] ExecuteBatch(string database, SchemaNode[] nodes) { return Process(database, nodes); }
        internal int ExecuteCount(SchemaNode node) { return Build(node); }
        internal DataTable[] ExecuteQueries(string database, SchemaNode[] nodes) { return Process(database, nodes); }
        internal DataTable[] ExecuteQueries(string database, SchemaNode[] nodes, string language) { return Process(database, nodes, language); }
        internal DataTable ExecuteQuery(SchemaNode node) { return Describe(node); }
        internal DataTable ExecuteQuery(SchemaNode node, string language) { return Process(node, language); }
        internal string ExecuteScalarText(SchemaNode node) { return Compose(node); }
        internal void ExecuteStatement(string database, string tablePrefix, string table, string condition) { Extract(database, tablePrefix, table, condition); }
        internal DataTable ExecuteTable(SchemaNode node) { return Describe(node); }
        internal string F(string database, string tablePrefix, string table, string column) { return Fetch(database, tablePrefix, table, column); }
        internal string F() { return Fetch(); }
        internal string f(string value) { return Format(value); }
        internal string f() { return Format(); }
        internal DataTable FetchTable(SchemaNode node) { return Describe(node); }
        internal string FieldName(string source, string column) { return Generate(source, column); }
        internal string FieldRef(string name) { return Gather(name); }
        internal DataTable FillTable(SchemaNode node) { return Describe(node); }
        internal void FinishImport(string database, string tablePrefix, string table) { Dispatch(database, tablePrefix, table); }
        internal string FormatValue(string value) { return Format(value); }
        internal string G() { return Generate(); }
        internal string G(string source, string column) { return Generate(source, column); }
        internal string G(string source, string column, string alias) { return Generate(source, column, alias); }
        internal string g(string name) { return Gather(name); }
        internal string g(string expression, string alias) { return Gather(expression, alias); }
        internal string GetAllColumns() { return Build(); }
        internal string GetAllColumnsSelection() { return Build(); }
        internal string GetColumnName(string database, string tablePrefix, string table, string column) { return Fetch(database, tablePrefix, table, column); }
        internal string GetColumnSelection(string database, string tablePrefix, string table, string column) { return Fetch(database, tablePrefix, table, column); }
        internal string GetConnectionString() { return Build(); }
        internal string GetDatabaseName() { return Build(); }
        internal string GetDefaultOwner() { return Format(); }
        internal string GetFieldAlias(string database, string tablePrefix, string table, string column) { return Fetch(database, tablePrefix, table, column); }
        internal string GetFieldExpression(string database, string tablePrefix, string table, string column) { return Fetch(database, tablePrefix, table, column); }
        internal string GetFieldName(string database, string tablePrefix, string table, string column) { return Fetch(database, tablePrefix, table, column); }
        internal string GetFilterSuffix() { return Convert(); }
        internal string GetListSeparator() { return Compose(); }
        internal string GetPeriodCriteria() { return Compose(); }
        internal string GetQualifiedColumn(string database, string tablePrefix, string table, string column) { return Fetch(database, tablePrefix, table, column); }
        internal int GetRecordCount(SchemaNode node) { return Build(node); }
        internal DataTable[] GetRecordsCollection(string database, SchemaNode[] nodes) { return Process(database, nodes); }
        internal DataTable GetSchemaInformationCheckTable(SchemaNode node) { return Describe(node); }
        internal string GetSchemaInformationFullFieldName(string database, string tablePrefix, string table, string column) { return Fetch(database, tablePrefix, table, column); }
        internal DateTime GetServerDate() { return ReadTimestamp(); }
        internal DateTime GetServerDateTime() { return ReadTimestamp(); }
        internal DateTime GetServerTime() { return ReadTimestamp(); }
        internal string GetSortSuffix() { return Convert(); }
        internal void I() { Initialize(); }
        internal string Identifier(string name) { return Gather(name); }
        internal string IfExpression(string condition, string whenTrue, string whenFalse) { return Build(condition, whenTrue, whenFalse); }
        internal void InsertRows(string database, string tablePrefix, string table, DataTable rows) { Prepare(database, tablePrefix, table, rows); }
        internal void InsertTable(string database, string tablePrefix, string table, DataTable rows) { Prepare(database, tablePrefix, table, rows); }
        internal bool IsServerMode() { return SkipHeader(); }
        internal DateTime j() { return ReadTimestamp(); }
        internal string LikeKeyword() { return Dispatch(); }
        internal string LikeOperator() { return Dispatch(); }
        internal string LineBreak() { return Compose(); }
        internal string ListSeparator() { return Fetch(); }
        internal DataTable LoadTable(SchemaNode node) { return Describe(node); }
        internal DataTable LoadTable(SchemaNode node, string language) { return Process(node, language); }
        internal DataTable[] LoadTables(string database, SchemaNode[] nodes) { return Process(database, nodes); }
        internal DataTable[] LoadTables(string database, SchemaNode[] nodes, string language) { return Process(database, nodes, language); }
        internal string LookupValue(SchemaNode node) { return Compose(node); }
        internal DataTable NewDataTable(FieldTable fields) { return BuildSchemaTable(fields); }
        internal DataTable NewTable(FieldTable fields) { return BuildSchemaTable(fields); }
        internal string NewTempTableName() { return MakeUniqueName(); }
        internal string NoFilter() { return Format(); }
        internal string Not() { return Emit(); }
        internal string NotKeyword() { return Emit(); }
        internal string NotOperator() { return Emit(); }
        internal string NullSafeColumn(string expression) { return Compose(expression); }
        internal DataTable OpenQuery(SchemaNode node) { return Describe(node); }
        internal string Or() { return Fetch(); }
        internal string OrderSeparator() { return Fetch(); }
        internal string OrderSuffix() { return Convert(); }
        internal string OrKeyword() { return Fetch(); }
        internal string OrOperator() { return Fetch(); }
        internal string OwnerCondition() { return Compose(); }
        internal string P() { return MakeUniqueName(); }
        internal DataTable Process(FieldTable fields) { return BuildSchemaTable(fields); }
        internal void PrepareImport(string database, string tablePrefix, string table) { Describe(database, tablePrefix, table); }
        internal string QualifiedColumn(string database, string tablePrefix, string table, string column) { return Fetch(database, tablePrefix, table, column); }
        internal string Qualify(string source, string column) { return Generate(source, column); }
        internal string QualifyColumn(string database, string tablePrefix, string table, string column) { return Fetch(database, tablePrefix, table, column); }
        internal string QualifyColumn(string source, string column) { return Generate(source, column); }
        internal string QualifyColumnAs(string source, string column, string alias) { return Generate(source, column, alias); }
        internal string QualifyField(string database, string tablePrefix, string table, string column) { return Fetch(database, tablePrefix, table, column); }
        internal DataTable Query(SchemaNode node) { return Describe(node); }
        internal string QueryScalar(SchemaNode node) { return Compose(node); }
        internal DataTable QueryTable(SchemaNode node) { return Describe(node); }
        internal DataTable[] QueryTables(string database, SchemaNode[] nodes) { return Process(database, nodes); }
        internal DataTable[] QueryTables(string database, SchemaNode[] nodes, string language) { return Process(database, nodes, language); }
        internal void QueueUpdate(SectionDef section) { Process(section); }
        internal string Quote(string value) { return Format(value); }
        internal string QuoteIdentifier(string name) { return Gather(name); }
        internal string QuoteLiteral(string value) { return Format(value); }
        internal string QuoteLiteral(string value, bool escapeWildcards) { return Prepare(value, escapeWildcards); }
        internal string QuoteText(string value) { return Format(value); }
        internal string QuoteValue(string value) { return Format(value); }
        internal string ReadFirstValue(SchemaNode node) { return Compose(node); }
        internal void ResumeTable(string database, string tablePrefix, string table) { Dispatch(database, tablePrefix, table); }
        internal DataTable[] RunQueries(string database, SchemaNode[] nodes) { return Process(database, nodes); }
        internal DataTable RunSelectAll(SchemaNode node) { return Describe(node); }
        internal void SaveTable(string database, string tablePrefix, string table, DataTable rows) { Compose(database, tablePrefix, table, rows); }
        internal string ScopeFilter() { return Emit(); }
        internal DataTable Select(SchemaNode node) { return Describe(node); }
        internal string SelectAllColumns() { return Build(); }
        internal DataTable[] SelectJoined(string database, SchemaNode[] nodes) { return Process(database, nodes); }
        internal DataTable SelectTable(SchemaNode node) { return Describe(node); }
        internal DateTime ServerNow() { return ReadTimestamp(); }
        internal DateTime ServerTime() { return ReadTimestamp(); }
        internal string SortDescending() { return Convert(); }
        internal string SortDirection() { return Convert(); }
        internal string SourceColumnRef(string database, string tablePrefix, string table, string column) { return Fetch(database, tablePrefix, table, column); }
        internal DataTable[] SqlRsDataTableQuery(string database, SchemaNode[] nodes, string language) { return Process(database, nodes, language); }
        internal string Sum(string expression) { return Collect(expression); }
        internal string SumAs(string expression, string alias) { return Emit(expression, alias); }
        internal string SumAs(string source, string column, string alias) { return Convert(source, column, alias); }
        internal string SumColumn(string source, string column, string alias) { return Convert(source, column, alias); }
        internal string SumExpression(string expression) { return Collect(expression); }
        internal string SumOf(string expression) { return Collect(expression); }
        internal void SuspendTable(string database, string tablePrefix, string table) { Describe(database, tablePrefix, table); }
        internal string TableColumn(string source, string column) { return Generate(source, column); }
        internal string TableColumn(string source, string column, string alias) { return Generate(source, column, alias); }
        internal string Total(string alias) { return Gather(alias); }
        internal DataTable ToDataTable(FieldTable fields) { return BuildSchemaTable(fields); }
        internal string ToText(string value) { return Format(value); }
        internal void Update(SectionDef section) { Process(section); }
        internal object UpdateApplicationDatabase(string database) { return Extract(database); }
        internal void UpdateRecords(string database, string tablePrefix, string table, DataTable rows) { Collect(database, tablePrefix, table, rows); }
        internal void UpdateRows(string database, string tablePrefix, string table, DataTable rows) { Collect(database, tablePrefix, table, rows); }
        internal void UpdateTable(string database, string tablePrefix, string table, DataTable rows) { Collect(database, tablePrefix, table, rows); }
        internal bool UsesServer() { return SkipHeader(); }
        internal string ValidRowFilter() { return Compose(); }
        internal string Wildcard() { return Generate(); }
        internal string WildcardSymbol() { return Generate(); }
        internal string WildcardToken() { return Generate(); }
        internal void WriteRows(string database, string tablePrefix, string table, DataTable rows) { Prepare(database, tablePrefix, table, rows); }
    }
}
