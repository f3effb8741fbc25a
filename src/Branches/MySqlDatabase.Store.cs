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
        // As D(node), but run through the given command, whose parameters carry the values the
        // node's parameter markers stand for.
        internal DataTable QueryTable(SchemaNode node, MySql.Data.MySqlClient.MySqlCommand command) { return QueryTables(node.Title(), new SchemaNode[1] { node }, Template(), false, command)[0]; }
    }
}
