using System;
using System.Data;
using App.Controls;

namespace Branches
{
    /// <summary>
    /// The query of one node through a command that carries parameter values.
    /// </summary>
    public abstract partial class MySqlDatabase
    {
        // As QueryTable(node), but run through the given command, whose parameters carry the values the
        // node's parameter markers stand for.
        internal DataTable QueryTable(SchemaNode node, MySql.Data.MySqlClient.MySqlCommand command) { return QueryTables(node.Title, new SchemaNode[1] { node }, Language, false, command)[0]; }
    }
}
