/*
 * Turns the import layer's requests for tables, columns, rows and queries into statement text for
 * a MySQL server, and runs that text over one shared MySqlConnection. Statements are assembled
 * from StringTable fragments plus trimmed, mostly lower-cased names. Most writes end in Execute,
 * which either runs the text at once with reconnect-and-retry or, while a batch is open, queues it
 * in BatchTable for RunBatch. Reads go through ExecuteScalar, QueryTables and ReadTables, which
 * map MySQL result columns onto typed DataTable columns. Connect must have opened Connection
 * before any command runs, and BeginBatch must come before the batch-only calls such as
 * AddToBatch, DeclareVariable and BeginIf.
 */
using System;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;
using MySql.Data.MySqlClient;
using System.IO;
using App;
using App.Controls;
using Localization;
namespace Branches
{
    public abstract partial class MySqlDatabase : ImportBase
    {
        /// <summary>
        /// Every command in this class uses this one connection. Connect replaces it, and
        /// Disconnect closes and disposes it, so all commands between those calls share one server
        /// session.
        /// </summary>
        protected MySql.Data.MySqlClient.MySqlConnection Connection;
        protected MySql.Data.MySqlClient.MySqlTransaction Transaction;
        /// <summary>
        /// True from BeginBatch until RunBatch or CancelBatch ends the batch. While it is set,
        /// ExecuteBatch queues statements instead of running them. Disconnect also clears it and
        /// drops whatever was queued.
        /// </summary>
        protected bool IsBatching;
        /// <summary>
        /// Holds one string column. Each row is one queued statement, in the order AddToBatch
        /// received it, and RunBatch reads the rows back in that same order.
        /// </summary>
        protected DataTable BatchTable;
        /// <summary>
        /// Set by BeginBatch. RunBatch switches on it to choose the modifier, option and select
        /// fragments for the part objects, and to decide whether the caller's result choice is
        /// replaced by Choice1.
        /// </summary>
        protected ImportBase.Slot BatchOperation;
        /// <summary>
        /// Written into the option text for Slot1 and Slot3 by RunBatch. The shorter BeginBatch
        /// overloads set it to 1.
        /// </summary>
        protected int BatchOffset;
        /// <summary>
        /// Only the Slot3 option text in RunBatch uses this, placed after BatchOffset. The
        /// overloads that do not take a count pass 0.
        /// </summary>
        protected int BatchCount;
        /// <summary>
        /// Starts outside batch mode, with no BatchTable and no connection until Connect runs.
        /// </summary>
        protected MySqlDatabase()
        {
            IsBatching = false;
        }
        /// <summary>
        /// Emits one statement that names the table and puts the trimmed definition between
        /// GetText2637 and GetText2638. It goes through Execute, so while a batch is open the
        /// statement is queued rather than run.
        /// </summary>
        internal override void Convert(string database, string tablePrefix, string table, string definition)
        {
            // Every table reference in this class follows the same pattern: the trimmed database,
            // LoadString424, the prefix exactly as passed (neither trimmed nor lower-cased), then
            // the trimmed, lower-cased table. For example, database " Sales ", prefix "Imp" and
            // table "Orders" give "Sales", the separator, then "Imporders".
            string sql = StringTable.GetText2635() + database.Trim() + StringTable.LoadString424() + tablePrefix + table.Trim().ToLower() + StringTable.GetText2636();
            sql += StringTable.GetText2637() + definition.Trim() + StringTable.GetText2638();
            Execute(sql);
        }
        /// <summary>
        /// Opens Connection and reports a Phase. Secondary means the socket could not be opened
        /// within retryCount + 1 attempts or the version query failed. Tertiary means the first
        /// three characters of the server's reply differ from ServerVersion(true). Primary covers
        /// everything else. With reconnect false, an existing Connection is kept and Primary comes
        /// back at once. With reconnect true, the old connection is torn down first and the version
        /// check is skipped. The retry loops below treat any result other than the enum's zero
        /// value as a failed reconnect.
        /// </summary>
        internal override ImportBase.Phase Connect(bool reconnect = false)
        {
            MySql.Data.MySqlClient.MySqlConnectionStringBuilder builder = new MySql.Data.MySqlClient.MySqlConnectionStringBuilder();
            int attempts = 0;
            bool failed = false;
            MySql.Data.MySqlClient.MySqlCommand command = new MySql.Data.MySqlClient.MySqlCommand();
            string version = StringTable.GetText4();
            bool outdated = false;
            if (reconnect)
            {
                // Disconnect also clears IsBatching and BatchTable, so no batch is left open after
                // a reconnect.
                this.Disconnect();
            }
            else
            {
                if ((Connection != null))
                {
                    return ImportBase.Phase.Primary;
                }
            }
            // Builds the connection string afresh on every call, so changes to serverHost,
            // serverPort, userName or userPassword take effect on the next Connect.
            builder.Clear();
            builder.Server = serverHost;
            // Conversions.ToUInteger throws on a port value it cannot convert (a negative number,
            // for example). That happens before any open attempt, outside the retry loop.
            builder.Port = Conversions.ToUInteger(serverPort);
            builder.UserID = userName;
            builder.Password = userPassword;
            // The character set comes from StringTable.GetText1732. Zero dates are allowed and
            // converted by the client, and the link uses a socket with compression turned on.
            builder.CharacterSet = StringTable.GetText1732();
            builder.AllowZeroDateTime = true;
            builder.ConnectionProtocol = MySql.Data.MySqlClient.MySqlConnectionProtocol.Sockets;
            builder.ConvertZeroDateTime = true;
            builder.UseCompression = true;
            // Each failed open disposes the half-built connection and counts one attempt, and the
            // loop stops once attempts exceeds retryCount. So retryCount 2 allows three opens:
            // failures 1 and 2 retry, and failure 3 sets failed.
            while (true)
            {
                try
                {
                    Connection = new MySql.Data.MySqlClient.MySqlConnection();
                    // GetConnectionString(true) includes the password in the string handed to the
                    // connection, which it needs in order to log in.
                    Connection.ConnectionString = builder.GetConnectionString(true);
                    Connection.Open();
                    break;
                }
                catch (Exception ex)
                {
                    // SetProjectError and ClearProjectError keep the Visual Basic runtime's Err
                    // state in step with the handled exception. They do not change control flow in
                    // this loop or in the similar catch blocks below.
                    Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(ex);
                    Connection.Dispose();
                    attempts = checked(attempts + 1);
                    if (attempts > retryCount)
                    {
                        failed = true;
                        Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
                        break;
                    }
                    Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
                }
            }
            if (failed)
            {
                return ImportBase.Phase.Secondary;
            }
            // Only a fresh connect checks the server version. A reconnect requested by a retry
            // loop returns Primary as soon as the socket opens.
            if (!reconnect)
            {
                command.CommandText = StringTable.GetText2639();
                command.CommandTimeout = commandTimeout;
                command.Connection = Connection;
                try
                {
                    // Takes the first three characters of the scalar reply. A null reply makes
                    // ToString throw, and a reply shorter than three characters makes Substring
                    // throw. Both land in the catch and end as Secondary.
                    version = command.ExecuteScalar().ToString().Substring(0, 3);
                    // ServerVersion ignores its argument and returns StringTable.GetText2768, so
                    // this is a binary, case-sensitive comparison against that fixed text.
                    if ((Operators.CompareString(version, this.ServerVersion(true), false) != 0))
                    {
                        outdated = true;
                    }
                }
                catch (Exception ex)
                {
                    Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(ex);
                    failed = true;
                    Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
                }
            }
            if ((failed))
            {
                return ImportBase.Phase.Secondary;
            }
            else
            {
                if ((outdated))
                {
                    return ImportBase.Phase.Tertiary;
                }
                else
                {
                    return ImportBase.Phase.Primary;
                }
            }
        }
        /// <summary>
        /// Builds the whole definition from the FieldTable, drops any existing table of that name
        /// with the same temporary flag, then runs the new statement. Both go through Execute, so
        /// inside a batch the drop is queued ahead of the create. The field named CachedString305
        /// gets fixed fragments and produces the key clause placed after all columns. Every other
        /// field is typed by matching its GetFieldType text.
        /// </summary>
        internal override void CreateTable(string database, string tablePrefix, string table, FieldTable fields, bool temporary)
        {
            string sql = StringTable.GetText2640();
            // The temporary flag adds StringTable.GetText2641. DropTable adds the same fragment,
            // so the drop and the create address the same kind of table.
            if (temporary)
            {
                sql += StringTable.GetText2641();
            }
            sql = sql + StringTable.GetText2642() + database.Trim() + StringTable.LoadString424() + tablePrefix + table.Trim().ToLower() + StringTable.GetText2643();
            string keyClause = StringTable.GetText4();
            int last = checked(fields.GetRowCount() - 1);
            int index = 0;
            for (; index <= last; index = checked(index + 1))
            {
                // Every field first gets GetText2636, its name as given (not lower-cased here) and
                // LoadString425. A field whose type text matches none of the branches below keeps
                // only that and gets no type fragment.
                sql = sql + StringTable.GetText2636() + fields.GetName(index) + StringTable.LoadString425();
                if (Operators.CompareString(fields.GetName(index), StringTable.CachedString305(), false) == 0)
                {
                    sql += StringTable.GetText2644();
                    sql += StringTable.GetText2645();
                    // keyClause is overwritten, not appended. If several fields carry the key
                    // name, only the last one's clause survives.
                    keyClause = StringTable.GetText2646() + fields.GetName(index) + StringTable.GetText2647();
                }
                else
                {
                    // The type text is compared as given, binary and case-sensitive, so a type
                    // written in other casing falls through to no type fragment.
                    string fieldType = fields.GetFieldType(index);
                    if ((Operators.CompareString(fieldType, StringTable.CachedString306(), false) != 0))
                    {
                        if ((Operators.CompareString(fieldType, StringTable.CachedString307(), false) == 0))
                        {
                            sql += StringTable.GetText2650();
                            sql += StringTable.GetText2651();
                        }
                        else
                        {
                            if ((Operators.CompareString(fieldType, StringTable.CachedString308(), false) == 0))
                            {
                                sql += StringTable.GetText2652();
                                sql += StringTable.GetText2651();
                            }
                            else
                            {
                                if ((Operators.CompareString(fieldType, StringTable.CachedString309(), false) == 0))
                                {
                                    sql += StringTable.GetText2653();
                                    sql += StringTable.GetText2654();
                                }
                                else
                                {
                                    if ((Operators.CompareString(fieldType, StringTable.CachedString310(), false) == 0))
                                    {
                                        // Decimals come before length here. A field with
                                        // GetDecimals 2 and GetLength 10 yields GetText2655, "2",
                                        // CachedString270, "10", GetText1069, then GetText2651.
                                        sql = sql + StringTable.GetText2655() + fields.GetDecimals(index).ToString() + StringTable.CachedString270() + fields.GetLength(index).ToString() + StringTable.GetText1069();
                                        sql += StringTable.GetText2651();
                                    }
                                    else
                                    {
                                        if ((Operators.CompareString(fieldType, StringTable.CachedString311(), false) == 0))
                                        {
                                            sql += StringTable.GetText2656();
                                            sql += StringTable.GetText2657();
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // For the CachedString306 type, the number inside GetText2648 and
                        // GetText1069 comes from GetDecimals, not GetLength.
                        sql = sql + StringTable.GetText2648() + fields.GetDecimals(index).ToString() + StringTable.GetText1069();
                        sql += StringTable.GetText2649();
                    }
                }
            }
            // The key clause is added only if the key branch gave it a nonzero length, and it sits
            // after every column fragment.
            if ((keyClause.Length != 0))
            {
                sql += keyClause;
            }
            last = checked(fields.GetRowCount() - 1);
            index = 0;
            // In a second pass, each field flagged by GetIndexed, except the key column, adds
            // GetText2658, its name and GetText2659 after the columns and the key clause.
            for (; index <= last; index = checked(index + 1))
            {
                if ((fields.GetIndexed(index) && (Operators.CompareString(fields.GetName(index), StringTable.CachedString305(), false) != 0)))
                {
                    sql += StringTable.GetText2658();
                    sql = sql + fields.GetName(index) + StringTable.GetText2659();
                }
            }
            // Cuts the final two characters of the text so far, which is the tail of whatever
            // fragment the loops added last, and then closes with GetText2660. With an empty
            // FieldTable the cut falls on the header text.
            sql = sql.Substring(0, checked(sql.Length - 2));
            sql += StringTable.GetText2660();
            // The drop runs first, so the statement that follows does not meet an existing table
            // of the same name.
            this.DropTable(database, tablePrefix, table, temporary);
            Execute(sql);
        }
        /// <summary>
        /// Creates the table from a query instead of a column list. SelectStatement(node) is
        /// appended whole after the table name and LoadString425, including the closing fragment
        /// SelectStatement always ends with. The drop-then-run order is the same as in the
        /// FieldTable overload.
        /// </summary>
        internal override void CreateTable(string database, string tablePrefix, string table, SchemaNode node, bool temporary)
        {
            string query = SelectStatement(node);
            string sql = StringTable.GetText2640();
            if (temporary)
            {
                sql += StringTable.GetText2641();
            }
            sql = sql + StringTable.GetText2642() + database.Trim() + StringTable.LoadString424() + tablePrefix + table.Trim().ToLower() + StringTable.LoadString425();
            sql = sql + query;
            this.DropTable(database, tablePrefix, table, temporary);
            Execute(sql);
        }
        /// <summary>
        /// This is the same format string that InsertRows, InsertStatements and UpdateRows pass to
        /// DateTime.ToString when writing date values.
        /// </summary>
        internal override string DateTimeFormat()
        {
            string text = StringTable.GetText2661();
            return text;
        }
        /// <summary>
        /// Wraps the single column in an array, so both overloads share one statement path.
        /// </summary>
        internal override void CreateIndex(string database, string tablePrefix, string table, string column)
        {
            this.CreateIndex(database, tablePrefix, table, new string[] { column });
        }
        /// <summary>
        /// All columns go into one statement, each trimmed, lower-cased and framed by GetText2662
        /// and GetText2663. The last two characters are cut before GetText1041 closes it. With an
        /// empty array the cut falls on the table-name text instead of a column entry.
        /// </summary>
        internal override void CreateIndex(string database, string tablePrefix, string table, string[] columns)
        {
            string sql = StringTable.GetText2635() + database.Trim() + StringTable.LoadString424() + tablePrefix + table.Trim().ToLower() + StringTable.LoadString425();
            int last = checked(System.Linq.Enumerable.Count(columns) - 1);
            int index = 0;
            for (; index <= last; index = checked(index + 1))
            {
                sql = sql + StringTable.GetText2662() + columns[index].Trim().ToLower() + StringTable.GetText2663();
            }
            sql = sql.Substring(0, checked(sql.Length - 2)) + StringTable.GetText1041();
            Execute(sql);
        }
        /// <summary>
        /// Same table reference as Convert, but the trimmed definition is framed by GetText2664 and
        /// GetText2665.
        /// </summary>
        internal override void Dispatch(string database, string tablePrefix, string table, string definition)
        {
            string sql = StringTable.GetText2635() + database.Trim() + StringTable.LoadString424() + tablePrefix + table.Trim().ToLower() + StringTable.GetText2636();
            sql = sql + StringTable.GetText2664() + definition.Trim() + StringTable.GetText2665();
            Execute(sql);
        }
        /// <summary>
        /// The condition text is placed between GetText2667 and GetText2668 exactly as received.
        /// Only the table reference is trimmed and lower-cased.
        /// </summary>
        internal override void DeleteRows(string database, string tablePrefix, string table, string condition)
        {
            string sql = StringTable.GetText2666() + database.Trim() + StringTable.LoadString424() + tablePrefix + table.Trim().ToLower() + StringTable.LoadString425();
            sql = sql + StringTable.GetText2667() + condition + StringTable.GetText2668();
            Execute(sql);
        }
        /// <summary>
        /// Names the main table twice: once after GetText2669, then again as the first entry of a
        /// list followed by every joinedTables entry. All use the same database and prefix. The
        /// list's trailing two characters are cut before CachedString217, and the condition
        /// follows.
        /// </summary>
        internal override void DeleteRows(string database, string tablePrefix, string table, string[] joinedTables, string condition)
        {
            string sql = StringTable.GetText2669() + database.Trim() + StringTable.LoadString424() + tablePrefix + table.Trim().ToLower() + StringTable.GetText2670();
            sql = sql + StringTable.GetText2636() + database.Trim() + StringTable.LoadString424() + tablePrefix + table.Trim().ToLower() + StringTable.GetText2663();
            int last = checked(joinedTables.Length - 1);
            int index = 0;
            for (; index <= last; index = checked(index + 1))
            {
                sql = sql + StringTable.GetText2636() + database.Trim() + StringTable.LoadString424() + tablePrefix + joinedTables[index].Trim().ToLower() + StringTable.GetText2663();
            }
            sql = sql.Substring(0, checked(sql.Length - 2)) + StringTable.CachedString217();
            sql = sql + StringTable.GetText2667() + condition + StringTable.GetText2668();
            Execute(sql);
        }
        /// <summary>
        /// Collects one statement for each row whose CachedString305 id is nonzero and whose
        /// GetText1530 column is true, keyed by that id as an unsigned long. All of them are sent
        /// together through ExecuteBatch, so they share one retry budget, or are all queued when a
        /// batch is open. Rows with id 0 are skipped even when marked; those are the rows
        /// InsertRows handles.
        /// </summary>
        internal override void DeleteMarkedRows(string database, string tablePrefix, string table, DataTable rows)
        {
            List<string> statements = new List<string>();
            int row = 0;
            while ((row < rows.Rows.Count))
            {
                // The DataRow indexer throws if either column is missing from the table. VB
                // Conversions throws if a value cannot be turned into a number or a Boolean.
                if ((Conversions.ToLong(rows.Rows[row][StringTable.CachedString305()]) != 0L && Conversions.ToBoolean(rows.Rows[row][StringTable.GetText1530()])))
                {
                    string sql = StringTable.GetText2666() + database.Trim() + StringTable.LoadString424() + tablePrefix + table.Trim().ToLower() + StringTable.LoadString425();
                    sql += StringTable.GetText2671() + Conversions.ToULong(rows.Rows[row][StringTable.CachedString305()]).ToString() + StringTable.GetText2668();
                    statements.Add(sql);
                }
                row = checked(row + 1);
            }
            // With no marked rows nothing is sent, not even an empty list.
            if ((statements.Count > 0))
            {
                this.ExecuteBatch(statements);
            }
        }
        /// <summary>
        /// A single statement with GetText2672 after the table reference. ResumeTable uses
        /// GetText2675 in the same place.
        /// </summary>
        internal override void SuspendTable(string database, string tablePrefix, string table)
        {
            string sql = StringTable.GetText2635() + database.Trim() + StringTable.LoadString424() + tablePrefix + table.Trim().ToLower() + StringTable.GetText2672();
            Execute(sql);
        }
        /// <summary>
        /// Does nothing when there is no Connection. Otherwise it ends any open batch without
        /// running it and closes the connection, passing a close failure to Rethrow. It then clears
        /// the driver's pool for this connection string, so a later open does not reuse a pooled
        /// session from it, and disposes the object.
        /// </summary>
        internal override void Disconnect()
        {
            if ((Connection == null))
            {
                return;
            }
            if ((IsBatching))
            {
                IsBatching = false;
                BatchTable = null;
            }
            try
            {
                Connection.Close();
            }
            catch (Exception ex)
            {
                Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(ex);
                this.Rethrow(ex);
                Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
            }
            MySql.Data.MySqlClient.MySqlConnection.ClearPool(Connection);
            Connection.Dispose();
        }
        /// <summary>
        /// GetText2641 for temporary tables goes between GetText2673 and GetText2674. CreateTable
        /// calls this with its own flag before every create.
        /// </summary>
        internal override void DropTable(string database, string tablePrefix, string table, bool temporary)
        {
            string sql = StringTable.GetText2673();
            if (temporary)
            {
                sql += StringTable.GetText2641();
            }
            sql = sql + StringTable.GetText2674() + database.Trim() + StringTable.LoadString424() + tablePrefix + table.Trim().ToLower() + StringTable.GetText2665();
            Execute(sql);
        }
        internal override void ResumeTable(string database, string tablePrefix, string table)
        {
            string sql = StringTable.GetText2635() + database.Trim() + StringTable.LoadString424() + tablePrefix + table.Trim().ToLower() + StringTable.GetText2675();
            Execute(sql);
        }
        /// <summary>
        /// Shorthand for EscapeValue(value, false): the two wildcard replacements are not applied.
        /// </summary>
        internal override string EscapeValue(string value)
        {
            string text = this.EscapeValue(value, false);
            return text;
        }
        /// <summary>
        /// Rewrites value for embedding between quote fragments. If ConvertToSimplifiedChinese is
        /// set and Language equals CachedString291, the text first passes through
        /// Translator.ToTraditionalChinese. The read paths apply ToSimplifiedChinese under the same
        /// test. Three fixed replacements then run, plus two more when escapeWildcards is true.
        /// </summary>
        internal override string EscapeValue(string value, bool escapeWildcards)
        {
            if ((ConvertToSimplifiedChinese && Operators.CompareString(Language, StringTable.CachedString291(), false) == 0))
            {
                value = Translator.ToTraditionalChinese(value);
            }
            // The replacements run in sequence. Each later Replace sees what the earlier ones
            // produced, but an earlier one never revisits what a later one inserts, so reordering
            // them changes the output.
            value = value.Replace(StringTable.LoadString421(), StringTable.LoadString422());
            value = value.Replace(StringTable.LoadString462(), StringTable.GetText2676());
            value = value.Replace(StringTable.CachedString216(), StringTable.GetText2677());
            if (escapeWildcards)
            {
                // GetText2371 is the same fragment Wildcard() returns, so this replacement targets
                // exactly the text that method hands out. CachedString314 is rewritten next.
                value = value.Replace(StringTable.GetText2371(), StringTable.GetText2678());
                value = value.Replace(StringTable.CachedString314(), StringTable.GetText2679());
            }
            string text = value;
            return text;
        }
        /// <summary>
        /// Wraps one statement in a list so it gets ExecuteBatch's retry and batching behaviour.
        /// Almost every builder that changes data or structure ends in this call.
        /// </summary>
        internal void Execute(string sql)
        {
            List<string> statements = new List<string>();
            statements.Add(sql);
            this.ExecuteBatch(statements);
        }
        /// <summary>
        /// Outside a batch, runs the statements in order on Connection, each with commandTimeout. A
        /// failing statement is retried after Connect(true). The attempts counter is not reset
        /// between statements, so step limits the retries for the whole list, and statements that
        /// already succeeded are not run again. Inside a batch nothing reaches the server: each
        /// statement goes to AddToBatch in list order.
        /// </summary>
        internal void ExecuteBatch(List<string> statements)
        {
            MySql.Data.MySqlClient.MySqlCommand command = new MySql.Data.MySqlClient.MySqlCommand();
            int attempts = 0;
            if ((!IsBatching))
            {
                {
                    var last = checked(statements.Count - 1);
                    for (int index = 0; index <= last; index = checked(index + 1))
                    {
                        while (true)
                        {
                            try
                            {
                                // Text, timeout and connection are set on every try because
                                // Connect(true) replaces the Connection object between attempts.
                                command.CommandText = statements[index];
                                command.CommandTimeout = commandTimeout;
                                command.Connection = Connection;
                                command.ExecuteNonQuery();
                                break;
                            }
                            catch (Exception ex)
                            {
                                Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(ex);
                                attempts = checked(attempts + 1);
                                // With step 2, failures one and two each trigger a reconnect and a
                                // retry of the same statement. The third failure overall exceeds
                                // step and is passed to Rethrow.
                                if (attempts > step)
                                {
                                    this.Rethrow(ex);
                                }
                                // A reconnect that returns anything but the Phase zero value also
                                // passes the exception to Rethrow.
                                if (this.Connect(true) != 0)
                                {
                                    this.Rethrow(ex);
                                }
                                Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
                            }
                        }
                    }
                }
            }
            else
            {
                {
                    var last = checked(statements.Count - 1);
                    for (int index = 0; index <= last; index = checked(index + 1))
                    {
                        AddToBatch(statements[index]);
                    }
                }
            }
        }
        /// <summary>
        /// Runs one query with the same reconnect-and-retry loop as ExecuteBatch. It returns the
        /// first column of the first row, or null when the query returns no rows. It never checks
        /// IsBatching, so it runs at once even while a batch is open.
        /// </summary>
        internal object ExecuteScalar(string sql)
        {
            MySql.Data.MySqlClient.MySqlCommand command = new MySql.Data.MySqlClient.MySqlCommand();
            int attempts = 0;
            object value = null;
            while (true)
            {
                try
                {
                    command.CommandText = sql;
                    command.CommandTimeout = commandTimeout;
                    command.Connection = Connection;
                    value = command.ExecuteScalar();
                    break;
                }
                catch (Exception ex)
                {
                    Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(ex);
                    attempts = checked(attempts + 1);
                    if (attempts > step)
                    {
                        this.Rethrow(ex);
                    }
                    if (this.Connect(true) != 0)
                    {
                        this.Rethrow(ex);
                    }
                    Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
                }
            }
            return value;
        }
        /// <summary>
        /// Trims and lower-cases the alias and frames it with GetText2680 and GetText2636. The
        /// alias overloads below repeat this framing: alias " Total " becomes GetText2680 + "total"
        /// + GetText2636.
        /// </summary>
        internal override string AliasClause(string alias)
        {
            string text = StringTable.GetText2680() + alias.Trim().ToLower() + StringTable.GetText2636();
            return text;
        }
        internal override string AllColumns()
        {
            string text = StringTable.CachedString280();
            return text;
        }
        internal override string AndKeyword()
        {
            string text = StringTable.GetText2681();
            return text;
        }
        /// <summary>
        /// Passes StringTable.GetText4(). The two-argument overload treats that exact text as "no
        /// alias".
        /// </summary>
        internal override string Process(List<string> columns)
        {
            string text = this.Process(columns, StringTable.GetText4());
            return text;
        }
        /// <summary>
        /// Joins the columns, as given, with GetText37 between GetText2682 and GetText1069. An
        /// alias different from GetText4() is then trimmed, lower-cased and framed by GetText2683
        /// and GetText2636. Columns a and b with alias "X" give GetText2682, "a", GetText37, "b",
        /// GetText1069, GetText2683, "x", GetText2636.
        /// </summary>
        internal override string Process(List<string> columns, string alias)
        {
            string text = StringTable.GetText2682();
            var last = checked(columns.Count - 1);
            for (int index = 0; index <= last; index = checked(index + 1))
            {
                if ((index != 0))
                {
                    text += StringTable.GetText37();
                }
                text += columns[index];
            }
            text += StringTable.GetText1069();
            if ((Operators.CompareString(alias, StringTable.GetText4(), false) != 0))
            {
                text = text + StringTable.GetText2683() + alias.Trim().ToLower() + StringTable.GetText2636();
            }
            string result = text;
            return result;
        }
        /// <summary>
        /// A two-column form without an alias. The next overload adds one.
        /// </summary>
        internal override string Process(string first, string second)
        {
            List<string> columns = new List<string>();
            columns.Add(first);
            columns.Add(second);
            string text = this.Process(columns, StringTable.GetText4());
            return text;
        }
        internal override string Process(string first, string second, string alias)
        {
            List<string> columns = new List<string>();
            columns.Add(first);
            columns.Add(second);
            string text = this.Process(columns, alias);
            return text;
        }
        /// <summary>
        /// Wraps the database-qualified column in GetText2684 and LoadString444. The alias
        /// overloads append the AliasClause framing, CountOf wraps a raw expression the same way,
        /// and the source overloads use TableColumn's form.
        /// </summary>
        internal override string CountColumn(string database, string tablePrefix, string table, string column)
        {
            string text = StringTable.GetText4();
            text = StringTable.GetText2684() + QualifiedColumn(database, tablePrefix, table, column) + StringTable.LoadString444();
            string result = text;
            return result;
        }
        internal override string CountColumn(string database, string tablePrefix, string table, string column, string alias)
        {
            string text = StringTable.GetText4();
            text = StringTable.GetText2684() + QualifiedColumn(database, tablePrefix, table, column) + StringTable.LoadString444();
            text = text + StringTable.GetText2680() + alias.Trim().ToLower() + StringTable.GetText2636();
            string result = text;
            return result;
        }
        /// <summary>
        /// Same GetText2684 wrapper, but the column is qualified by source through TableColumn,
        /// with no database or prefix.
        /// </summary>
        internal override string CountColumn(string source, string column)
        {
            string text = StringTable.GetText4();
            text = StringTable.GetText2684() + TableColumn(source, column) + StringTable.LoadString444();
            string result = text;
            return result;
        }
        internal override string CountColumn(string source, string column, string alias)
        {
            string text = StringTable.GetText4();
            text = StringTable.GetText2684() + TableColumn(source, column) + StringTable.LoadString444();
            text = text + StringTable.GetText2680() + alias.Trim().ToLower() + StringTable.GetText2636();
            string result = text;
            return result;
        }
        /// <summary>
        /// The expression goes inside the wrapper exactly as received, with no trimming or
        /// lower-casing.
        /// </summary>
        internal override string CountOf(string expression)
        {
            string text = StringTable.GetText4();
            text = StringTable.GetText2684() + expression + StringTable.LoadString444();
            string result = text;
            return result;
        }
        internal override string CountOf(string expression, string alias)
        {
            string text = StringTable.GetText4();
            text = StringTable.GetText2684() + expression + StringTable.LoadString444();
            text = text + StringTable.GetText2680() + alias.Trim().ToLower() + StringTable.GetText2636();
            string result = text;
            return result;
        }
        /// <summary>
        /// Midnight on 1 January 1900. ReadTables gives its date columns the same DefaultValue, so
        /// a DBNull date read back compares equal to this.
        /// </summary>
        internal override DateTime DefaultDate()
        {
            DateTime value = new System.DateTime(1900, 1, 1, 0, 0, 0);
            return value;
        }
        internal override string DescendingKeyword()
        {
            string text = StringTable.GetText2685();
            return text;
        }
        internal override string FalseValue()
        {
            string text = StringTable.CachedString272();
            return text;
        }
        /// <summary>
        /// Places condition, whenTrue and whenFalse in that order, separated by GetText37, inside
        /// GetText2686 and LoadString444.
        /// </summary>
        internal override string IfExpression(string condition, string whenTrue, string whenFalse)
        {
            string text = StringTable.GetText2686() + condition + StringTable.GetText37() + whenTrue + StringTable.GetText37() + whenFalse + StringTable.LoadString444();
            return text;
        }
        /// <summary>
        /// Here the alias is used exactly as passed, not trimmed or lower-cased as in AliasClause,
        /// and GetText2687 replaces LoadString444 before it.
        /// </summary>
        internal override string IfExpression(string condition, string whenTrue, string whenFalse, string alias)
        {
            string text = StringTable.GetText2686() + condition + StringTable.GetText37() + whenTrue + StringTable.GetText37() + whenFalse + StringTable.GetText2687() + alias + StringTable.GetText2636();
            return text;
        }
        /// <summary>
        /// Escapes each value with EscapeValue and frames it with CachedString216 and GetText2689,
        /// the same quoting InsertRows uses for text. The final two characters are cut before
        /// LoadString444 closes the list. With an empty list the cut takes the end of GetText2688
        /// instead.
        /// </summary>
        internal override string InList(string database, string tablePrefix, string table, string column, List<string> values)
        {
            string text = StringTable.GetText4();
            text = QualifiedColumn(database, tablePrefix, table, column) + StringTable.GetText2688();
            int last = checked(values.Count - 1);
            int index = 0;
            for (; index <= last; index = checked(index + 1))
            {
                text = text + StringTable.CachedString216() + EscapeValue(values[index]) + StringTable.GetText2689();
            }
            text = text.Substring(0, checked(text.Length - 2)) + StringTable.LoadString444();
            string result = text;
            return result;
        }
        /// <summary>
        /// Same list building as the overload above, but the column is qualified by source through
        /// TableColumn.
        /// </summary>
        internal override string InList(string source, string column, List<string> values)
        {
            string text = StringTable.GetText4();
            text = TableColumn(source, column) + StringTable.GetText2688();
            int last = checked(values.Count - 1);
            int index = 0;
            for (; index <= last; index = checked(index + 1))
            {
                text = text + StringTable.CachedString216() + EscapeValue(values[index]) + StringTable.GetText2689();
            }
            text = text.Substring(0, checked(text.Length - 2)) + StringTable.LoadString444();
            string result = text;
            return result;
        }
        internal override string LikeKeyword()
        {
            string text = StringTable.GetText2690();
            return text;
        }
        /// <summary>
        /// Wraps with GetText2691. Overloads that share a name here do not share a wrapper.
        /// GetText2691 is used by this Build, Prepare with an alias, both Compose(source, column)
        /// forms, Prepare(expression) and Collect(expression, alias). GetText2692 is used by
        /// Compose with a database, Build with an alias, Convert(source, column), Collect(source,
        /// column, alias), Build(expression) and Describe.
        /// </summary>
        internal override string Build(string database, string tablePrefix, string table, string column)
        {
            string text = StringTable.GetText4();
            text = StringTable.GetText2691() + QualifiedColumn(database, tablePrefix, table, column) + StringTable.LoadString444();
            string result = text;
            return result;
        }
        internal override string Prepare(string database, string tablePrefix, string table, string column, string alias)
        {
            string text = StringTable.GetText4();
            text = StringTable.GetText2691() + QualifiedColumn(database, tablePrefix, table, column) + StringTable.LoadString444();
            text = text + StringTable.GetText2680() + alias.Trim().ToLower() + StringTable.GetText2636();
            string result = text;
            return result;
        }
        internal override string Compose(string source, string column)
        {
            string text = StringTable.GetText4();
            text = StringTable.GetText2691() + TableColumn(source, column) + StringTable.LoadString444();
            string result = text;
            return result;
        }
        internal override string Compose(string source, string column, string alias)
        {
            string text = StringTable.GetText4();
            text = StringTable.GetText2691() + TableColumn(source, column) + StringTable.LoadString444();
            text = text + StringTable.GetText2680() + alias.Trim().ToLower() + StringTable.GetText2636();
            string result = text;
            return result;
        }
        internal override string Prepare(string expression)
        {
            string text = StringTable.GetText4();
            text = StringTable.GetText2691() + expression + StringTable.LoadString444();
            string result = text;
            return result;
        }
        internal override string Collect(string expression, string alias)
        {
            string text = StringTable.GetText4();
            text = StringTable.GetText2691() + expression + StringTable.LoadString444();
            text = text + StringTable.GetText2680() + alias.Trim().ToLower() + StringTable.GetText2636();
            string result = text;
            return result;
        }
        /// <summary>
        /// Uses the GetText2692 wrapper, unlike Compose(source, column), which uses GetText2691.
        /// </summary>
        internal override string Compose(string database, string tablePrefix, string table, string column)
        {
            string text = StringTable.GetText4();
            text = StringTable.GetText2692() + QualifiedColumn(database, tablePrefix, table, column) + StringTable.LoadString444();
            string result = text;
            return result;
        }
        /// <summary>
        /// Same wrapper as the Compose above, with the alias framed as in AliasClause.
        /// </summary>
        internal override string Build(string database, string tablePrefix, string table, string column, string alias)
        {
            string text = StringTable.GetText4();
            text = StringTable.GetText2692() + QualifiedColumn(database, tablePrefix, table, column) + StringTable.LoadString444();
            text = text + StringTable.GetText2680() + alias.Trim().ToLower() + StringTable.GetText2636();
            string result = text;
            return result;
        }
        internal override string Convert(string source, string column)
        {
            string text = StringTable.GetText4();
            text = StringTable.GetText2692() + TableColumn(source, column) + StringTable.LoadString444();
            string result = text;
            return result;
        }
        internal override string Collect(string source, string column, string alias)
        {
            string text = StringTable.GetText4();
            text = StringTable.GetText2692() + TableColumn(source, column) + StringTable.LoadString444();
            text = text + StringTable.GetText2680() + alias.Trim().ToLower() + StringTable.GetText2636();
            string result = text;
            return result;
        }
        internal override string Build(string expression)
        {
            string text = StringTable.GetText4();
            text = StringTable.GetText2692() + expression + StringTable.LoadString444();
            string result = text;
            return result;
        }
        internal override string Describe(string expression, string alias)
        {
            string text = StringTable.GetText4();
            text = StringTable.GetText2692() + expression + StringTable.LoadString444();
            text = text + StringTable.GetText2680() + alias.Trim().ToLower() + StringTable.GetText2636();
            string result = text;
            return result;
        }
        internal override string NotKeyword()
        {
            string text = StringTable.GetText2693();
            return text;
        }
        /// <summary>
        /// Wraps the expression in GetText2694 and LoadString444 without changing it.
        /// </summary>
        internal override string NullSafeColumn(string expression)
        {
            string text = StringTable.GetText2694() + expression + StringTable.LoadString444();
            return text;
        }
        internal override string Extract()
        {
            string text = StringTable.GetText2695();
            return text;
        }
        internal override string OrKeyword()
        {
            string text = StringTable.GetText2696();
            return text;
        }
        /// <summary>
        /// The emitted position is start + 1, so a zero-based start of 0 becomes 1 and 4 becomes 5.
        /// Checked arithmetic throws if start is int.MaxValue.
        /// </summary>
        internal override string Substring(string expression, int start)
        {
            string text = StringTable.GetText2697() + expression + StringTable.GetText37() + checked(start + 1).ToString() + StringTable.LoadString444();
            return text;
        }
        /// <summary>
        /// Shifts start in the same way; length is emitted unchanged. Start 2 with length 3 gives
        /// position 3 and length 3.
        /// </summary>
        internal override string Substring(string expression, int start, int length)
        {
            string text = StringTable.GetText2697() + expression + StringTable.GetText37() + checked(start + 1).ToString() + StringTable.GetText37() + length.ToString() + StringTable.LoadString444();
            return text;
        }
        /// <summary>
        /// Same shape as CountColumn, with GetText2698 as the wrapper. The overloads below mirror
        /// CountColumn's source and expression forms.
        /// </summary>
        internal override string SumColumn(string database, string tablePrefix, string table, string column)
        {
            string text = StringTable.GetText4();
            text = StringTable.GetText2698() + QualifiedColumn(database, tablePrefix, table, column) + StringTable.LoadString444();
            string result = text;
            return result;
        }
        internal override string SumColumn(string database, string tablePrefix, string table, string column, string alias)
        {
            string text = StringTable.GetText4();
            text = StringTable.GetText2698() + QualifiedColumn(database, tablePrefix, table, column) + StringTable.LoadString444();
            text = text + StringTable.GetText2680() + alias.Trim().ToLower() + StringTable.GetText2636();
            string result = text;
            return result;
        }
        internal override string SumColumn(string source, string column)
        {
            string text = StringTable.GetText4();
            text = StringTable.GetText2698() + TableColumn(source, column) + StringTable.LoadString444();
            string result = text;
            return result;
        }
        internal override string SumColumn(string source, string column, string alias)
        {
            string text = StringTable.GetText4();
            text = StringTable.GetText2698() + TableColumn(source, column) + StringTable.LoadString444();
            text = text + StringTable.GetText2680() + alias.Trim().ToLower() + StringTable.GetText2636();
            string result = text;
            return result;
        }
        internal override string SumOf(string expression)
        {
            string text = StringTable.GetText4();
            text = StringTable.GetText2698() + expression + StringTable.LoadString444();
            string result = text;
            return result;
        }
        internal override string SumOf(string expression, string alias)
        {
            string text = StringTable.GetText4();
            text = StringTable.GetText2698() + expression + StringTable.LoadString444();
            text = text + StringTable.GetText2680() + alias.Trim().ToLower() + StringTable.GetText2636();
            string result = text;
            return result;
        }
        internal override string TrueValue()
        {
            string text = StringTable.LoadString496();
            return text;
        }
        /// <summary>
        /// EscapeValue rewrites this same fragment when escapeWildcards is true.
        /// </summary>
        internal override string Wildcard()
        {
            string text = StringTable.GetText2371();
            return text;
        }
        /// <summary>
        /// Turns the node into a full statement with SelectStatement and runs it at once through
        /// ExecuteScalar. The typed Scalar methods below differ only in how they convert what comes
        /// back.
        /// </summary>
        private object FetchScalar(SchemaNode node)
        {
            return ExecuteScalar(SelectStatement(node));
        }
        internal override bool ScalarBoolean(SchemaNode node)
        {
            object value = FetchScalar(node);
            // A query that returns no rows gives null, which maps to false. Any other value goes
            // through Conversions.ToBoolean, which throws if it cannot convert.
            return value == null ? false : Conversions.ToBoolean(value);
        }
        internal override decimal ScalarDecimal(SchemaNode node)
        {
            object value = FetchScalar(node);
            // No rows gives 0m. The integer variants below also return the zero of their own type,
            // and Conversions throws for values out of range for that type.
            return value == null ? new decimal() : Conversions.ToDecimal(value);
        }
        internal override int ScalarInteger(SchemaNode node)
        {
            object value = FetchScalar(node);
            return value == null ? 0 : Conversions.ToInteger(value);
        }
        internal override string ScalarText(SchemaNode node)
        {
            object value = FetchScalar(node);
            // No rows gives StringTable.GetText4(). Otherwise the value's text comes back, passed
            // through ToSimplifiedChinese under the same ConvertToSimplifiedChinese and
            // CachedString291 language test that EscapeValue uses.
            return value == null ? StringTable.GetText4() : ConvertToSimplifiedChinese && Operators.CompareString(Language, StringTable.CachedString291(), false) == 0 ? Translator.ToSimplifiedChinese(value.ToString()) : value.ToString();
        }
        internal override uint ScalarUInteger(SchemaNode node)
        {
            object value = FetchScalar(node);
            return value == null ? 0u : Conversions.ToUInteger(value);
        }
        internal override ulong ScalarULong(SchemaNode node)
        {
            object value = FetchScalar(node);
            return value == null ? 0ul : Conversions.ToULong(value);
        }
        /// <summary>
        /// Uses ImportSettings only as a carrier for the column's details: Directory holds the
        /// column name, FilePath the position, Mode the type, RowStep the length and StartRow the
        /// decimals. AddColumns reads them back with the same mapping.
        /// </summary>
        internal override void AddColumn(string database, string tablePrefix, string table, string column, string position, ImportBase.Level type, int length, int decimals)
        {
            ImportSettings settings = new ImportSettings();
            settings.Directory = column;
            settings.FilePath = position;
            settings.Mode = type;
            settings.RowStep = length;
            settings.StartRow = decimals;
            this.AddColumns(database, tablePrefix, table, new ImportSettings[] { settings });
        }
        /// <summary>
        /// Copies the array into a List so the list overload builds a single statement for all
        /// columns.
        /// </summary>
        internal override void AddColumns(string database, string tablePrefix, string table, ImportSettings[] columns)
        {
            List<ImportSettings> list = new List<ImportSettings>();
            int last = checked(System.Linq.Enumerable.Count(columns) - 1);
            int index = 0;
            for (; index <= last; index = checked(index + 1))
            {
                list.Add(columns[index]);
            }
            this.AddColumns(database, tablePrefix, table, list);
        }
        /// <summary>
        /// One statement adds every column. Each entry gets GetText2699 and the lower-cased name,
        /// then a type fragment chosen by Mode, then GetText2704, the lower-cased FilePath value
        /// and GetText2663. The final two characters are cut before GetText1041. Text, and any Mode
        /// without a case, add no type fragment.
        /// </summary>
        internal override void AddColumns(string database, string tablePrefix, string table, List<ImportSettings> columns)
        {
            string sql = StringTable.GetText2635() + database.Trim() + StringTable.LoadString424() + tablePrefix + table.Trim().ToLower() + StringTable.LoadString425();
            int last = checked(columns.Count - 1);
            int index = 0;
            for (; index <= last; index = checked(index + 1))
            {
                sql = sql + StringTable.GetText2699() + columns[index].Directory.Trim().ToLower() + StringTable.LoadString425();
                ImportBase.Level type = columns[index].Mode;
                switch (type)
                {
                    case ImportBase.Level.Varchar:
                        // Varchar takes its length from RowStep, so RowStep 40 puts "40" between
                        // GetText2648 and GetText1069.
                        sql = sql + StringTable.GetText2648() + columns[index].RowStep.ToString() + StringTable.GetText1069();
                        sql += StringTable.GetText2700();
                        break;
                    case ImportBase.Level.Text:
                        break;
                    case ImportBase.Level.Integer:
                        sql += StringTable.GetText2650();
                        sql += StringTable.GetText2701();
                        break;
                    case ImportBase.Level.BigInteger:
                        sql += StringTable.GetText2652();
                        sql += StringTable.GetText2701();
                        break;
                    case ImportBase.Level.Boolean:
                        sql += StringTable.GetText2653();
                        sql += StringTable.GetText2702();
                        break;
                    case ImportBase.Level.Decimal:
                        // Decimal puts RowStep first and StartRow second. RowStep 12 and StartRow
                        // 2 give GetText2655, "12", CachedString270, "2", GetText1069.
                        sql = sql + StringTable.GetText2655() + columns[index].RowStep.ToString() + StringTable.CachedString270() + columns[index].StartRow.ToString() + StringTable.GetText1069();
                        sql += StringTable.GetText2701();
                        break;
                    case ImportBase.Level.Date:
                        sql += StringTable.GetText2656();
                        sql += StringTable.GetText2703();
                        break;
                }
                sql = sql + StringTable.GetText2704() + columns[index].FilePath.Trim().ToLower() + StringTable.GetText2663();
            }
            sql = sql.Substring(0, checked(sql.Length - 2)) + StringTable.GetText1041();
            Execute(sql);
        }
        /// <summary>
        /// Inserts the rows whose CachedString305 id is 0 and whose GetText1530 column is false,
        /// packing many rows into each statement. Every DataTable column except the id column is
        /// listed, the GetText1530 column included. One value tuple per qualifying row is added
        /// until the text reaches 800000 characters, and then the statement runs through Execute.
        /// Rows with a nonzero id or the flag set are left to UpdateRows and DeleteMarkedRows.
        /// </summary>
        internal override void InsertRows(string database, string tablePrefix, string table, DataTable rows)
        {
            // Both builders are reused across statements; setting Length to 0 clears them without
            // allocating again.
            System.Text.StringBuilder sql = new System.Text.StringBuilder(65536);
            int column = 0;
            System.Text.StringBuilder values = new System.Text.StringBuilder(65536);
            int added = 0;
            int row = 0;
            // The outer loop starts a statement only at a qualifying row. The inner loop continues
            // from that same row, so the row that opened a statement is always its first tuple.
            while ((row < rows.Rows.Count))
            {
                if ((Conversions.ToLong(rows.Rows[row][StringTable.CachedString305()]) == 0L && !Conversions.ToBoolean(rows.Rows[row][StringTable.GetText1530()])))
                {
                    sql.Length = 0;
                    sql.Append(StringTable.GetText2705() + database.Trim() + StringTable.LoadString424() + tablePrefix + table.Trim().ToLower() + StringTable.GetText2643());
                    {
                        var lastColumn = checked(rows.Columns.Count - 1);
                        for (column = 0; column <= lastColumn; column = checked(column + 1))
                        {
                            // ColumnName is lower-cased before the comparison, so the id column is
                            // found whatever casing the DataTable gives it.
                            if ((Operators.CompareString(rows.Columns[column].ColumnName.ToLower(), StringTable.CachedString305(), false) != 0))
                            {
                                sql.Append(StringTable.GetText2636() + rows.Columns[column].ColumnName + StringTable.GetText2663());
                            }
                        }
                    }
                    // Cuts the two characters the last GetText2663 left before GetText2706 opens
                    // the values part.
                    sql.Length = checked(sql.Length - 2);
                    sql.Append(StringTable.GetText2706());
                    added = 0;
                    // The size test runs before each row, so a statement can run past the limit.
                    // With a 100-character header and 300000-character tuples, the lengths go
                    // 300100, 600100, then 900100 before the test fails, and the statement is sent
                    // with three rows.
                    while ((row < rows.Rows.Count && sql.Length < 800000))
                    {
                        if ((Conversions.ToLong(rows.Rows[row][StringTable.CachedString305()]) == 0L && !Conversions.ToBoolean(rows.Rows[row][StringTable.GetText1530()])))
                        {
                            values.Length = 0;
                            values.Append(StringTable.LoadString485());
                            {
                                var lastColumn = checked(rows.Columns.Count - 1);
                                for (column = 0; column <= lastColumn; column = checked(column + 1))
                                {
                                    if ((Operators.CompareString(rows.Columns[column].ColumnName.ToLower(), StringTable.CachedString305(), false) != 0))
                                    {
                                        // Values are formatted by the column's .NET type name,
                                        // lower-cased. GetText2707 gives an unsigned long,
                                        // GetText2708 a date in the DateTimeFormat string between
                                        // quote fragments, and GetText2709 an unsigned int.
                                        // GetText2710 gives one of two fixed fragments and
                                        // GetText2711 a decimal; anything else becomes trimmed,
                                        // escaped text. Conversions throws for values it cannot
                                        // convert, such as a negative number for an unsigned type.
                                        string dataType = rows.Columns[column].DataType.ToString().ToLower();
                                        if ((Operators.CompareString(dataType, StringTable.GetText2707(), false) != 0))
                                        {
                                            if ((Operators.CompareString(dataType, StringTable.GetText2708(), false) == 0))
                                            {
                                                values.Append(StringTable.CachedString216() + Conversions.ToDate(rows.Rows[row][column]).ToString(StringTable.GetText2661()) + StringTable.GetText2689());
                                            }
                                            else
                                            {
                                                if ((Operators.CompareString(dataType, StringTable.GetText2709(), false) == 0))
                                                {
                                                    values.Append(Conversions.ToUInteger(rows.Rows[row][column]).ToString() + StringTable.GetText37());
                                                }
                                                else
                                                {
                                                    if ((Operators.CompareString(dataType, StringTable.GetText2710(), false) == 0))
                                                    {
                                                        if ((Conversions.ToBoolean(rows.Rows[row][column])))
                                                        {
                                                            values.Append(StringTable.GetText2712());
                                                        }
                                                        else
                                                        {
                                                            values.Append(StringTable.GetText2713());
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if ((Operators.CompareString(dataType, StringTable.GetText2711(), false) == 0)) { values.Append(Conversions.ToDecimal(rows.Rows[row][column]).ToString() + StringTable.GetText37()); }
                                                        else { values.Append(StringTable.CachedString216() + this.EscapeValue(rows.Rows[row][column].ToString().Trim(), false) + StringTable.GetText2689()); }
                                                    }
                                                }
                                            }
                                        }
                                        else
                                        {
                                            values.Append(Conversions.ToULong(rows.Rows[row][column]).ToString() + StringTable.GetText37());
                                        }
                                    }
                                }
                            }
                            // Cuts the last two characters added for the final value before
                            // GetText2647 closes the tuple.
                            values.Length = checked(values.Length - 2);
                            values.Append(StringTable.GetText2647());
                            sql.Append(values.ToString());
                            added = checked(added + 1);
                        }
                        row = checked(row + 1);
                    }
                    // Only a statement that received at least one tuple is closed and run. The cut
                    // takes the end of the final GetText2647 before GetText2668 is added.
                    if ((added > 0))
                    {
                        sql.Length = checked(sql.Length - 2);
                        sql.Append(StringTable.GetText2668());
                        Execute(sql.ToString());
                    }
                }
                else
                {
                    row = checked(row + 1);
                }
            }
        }
        /// <summary>
        /// Builds the same multi-row statements as InsertRows but returns them instead of running
        /// them, and caps each at 128 tuples instead of a text length. There is room for 1025
        /// statements, which is up to 131200 new rows. The returned array holds exactly as many
        /// strings as were built: 300 qualifying rows give three strings with 128, 128 and 44
        /// tuples.
        /// </summary>
        internal override string[] InsertStatements(string database, string tablePrefix, string table, DataTable rows)
        {
            System.Text.StringBuilder[] batches = new System.Text.StringBuilder[1024 + 1];
            int batchCount = 0;
            int row = 0;
            System.Text.StringBuilder values = new System.Text.StringBuilder(65536);
            while ((row < rows.Rows.Count))
            {
                if ((Conversions.ToLong(rows.Rows[row][StringTable.CachedString305()]) == 0L && !Conversions.ToBoolean(rows.Rows[row][StringTable.GetText1530()])))
                {
                    batchCount = checked(batchCount + 1);
                    batches[checked(batchCount - 1)] = new System.Text.StringBuilder(65536);
                    batches[checked(batchCount - 1)].Append(StringTable.GetText2705() + database.Trim() + StringTable.LoadString424() + tablePrefix + table.Trim().ToLower() + StringTable.GetText2643());
                    {
                        var lastColumn = checked(rows.Columns.Count - 1);
                        for (int column = 0; column <= lastColumn; column = checked(column + 1))
                        {
                            if ((Operators.CompareString(rows.Columns[column].ColumnName.ToLower(), StringTable.CachedString305(), false) != 0))
                            {
                                batches[checked(batchCount - 1)].Append(StringTable.GetText2636() + rows.Columns[column].ColumnName + StringTable.GetText2663());
                            }
                        }
                    }
                    checked
                    {
                        batches[batchCount - 1].Length = batches[batchCount - 1].Length - 2;
                    }
                    batches[checked(batchCount - 1)].Append(StringTable.GetText2706());
                    int added = 0;
                    // added counts tuples in the current statement only. Rows that do not qualify,
                    // met in between, are stepped over without counting toward the 128.
                    while ((row < rows.Rows.Count && added < 128))
                    {
                        if ((Conversions.ToLong(rows.Rows[row][StringTable.CachedString305()]) == 0L && !Conversions.ToBoolean(rows.Rows[row][StringTable.GetText1530()])))
                        {
                            values.Length = 0;
                            values.Append(StringTable.LoadString485());
                            {
                                var lastColumn = checked(rows.Columns.Count - 1);
                                for (int column = 0; column <= lastColumn; column = checked(column + 1))
                                {
                                    if ((Operators.CompareString(rows.Columns[column].ColumnName.ToLower(), StringTable.CachedString305(), false) != 0))
                                    {
                                        string dataType = rows.Columns[column].DataType.ToString().ToLower();
                                        if ((Operators.CompareString(dataType, StringTable.GetText2707(), false) != 0))
                                        {
                                            if ((Operators.CompareString(dataType, StringTable.GetText2708(), false) == 0))
                                            {
                                                values.Append(StringTable.CachedString216() + Conversions.ToDate(rows.Rows[row][column]).ToString(StringTable.GetText2661()) + StringTable.GetText2689());
                                            }
                                            else
                                            {
                                                if ((Operators.CompareString(dataType, StringTable.GetText2709(), false) == 0))
                                                {
                                                    values.Append(Conversions.ToUInteger(rows.Rows[row][column]).ToString() + StringTable.GetText37());
                                                }
                                                else
                                                {
                                                    if ((Operators.CompareString(dataType, StringTable.GetText2710(), false) == 0))
                                                    {
                                                        if ((Conversions.ToBoolean(rows.Rows[row][column])))
                                                        {
                                                            values.Append(StringTable.GetText2712());
                                                        }
                                                        else
                                                        {
                                                            values.Append(StringTable.GetText2713());
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if ((Operators.CompareString(dataType, StringTable.GetText2711(), false) == 0)) { values.Append(Conversions.ToDecimal(rows.Rows[row][column]).ToString() + StringTable.GetText37()); }
                                                        else { values.Append(StringTable.CachedString216() + this.EscapeValue(rows.Rows[row][column].ToString().Trim(), false) + StringTable.GetText2689()); }
                                                    }
                                                }
                                            }
                                        }
                                        else
                                        {
                                            values.Append(Conversions.ToULong(rows.Rows[row][column]).ToString() + StringTable.GetText37());
                                        }
                                    }
                                }
                            }
                            values.Length = checked(values.Length - 2);
                            values.Append(StringTable.GetText2647());
                            batches[checked(batchCount - 1)].Append(values.ToString());
                            added = checked(added + 1);
                        }
                        row = checked(row + 1);
                    }
                    // Closes the statement the same way InsertRows does: the end of the last
                    // tuple's GetText2647 is cut and GetText2668 appended.
                    if ((added > 0))
                    {
                        checked
                        {
                            batches[batchCount - 1].Length = batches[batchCount - 1].Length - 2;
                        }
                        batches[checked(batchCount - 1)].Append(StringTable.GetText2668());
                    }
                }
                else
                {
                    row = checked(row + 1);
                }
            }
            // One result slot per statement built; batchCount - 1 + 1 is just batchCount.
            string[] result = new string[checked(batchCount - 1 + 1)];
            int last = checked(batchCount - 1);
            int index = 0;
            for (; index <= last; index = checked(index + 1))
            {
                result[index] = batches[index].ToString();
            }
            return result;
        }
        /// <summary>
        /// Reads comma-separated lines from reader and inserts them into the table as one multi-row
        /// statement, returning how many lines went in. A caller can repeat the call until it
        /// returns 0. columns holds five cells per column: cell 0 is the name and cell 1 the type.
        /// The column count is columns.Length / 5, rounded, so 20 cells give 4 columns. Field i of
        /// each line feeds column i, and the id column (CachedString305) is left out of both header
        /// and values.
        /// </summary>
        internal override int InsertLines(string database, string tablePrefix, string table, StreamReader reader, string[,] columns)
        {
            string sql = StringTable.GetText4();
            int length = 0;
            int count = 0;
            string values = StringTable.GetText4();
            int index = 0;
            // An exhausted stream returns 0 before any statement text is built.
            if ((reader.EndOfStream))
            {
                return 0;
            }
            sql = StringTable.GetText2705() + database.Trim() + StringTable.LoadString424() + tablePrefix + table.Trim().ToLower() + StringTable.GetText2643();
            {
                var last = checked((int)System.Math.Round(columns.Length / 5d) - 1);
                for (index = 0; index <= last; index = checked(index + 1))
                {
                    if ((Operators.CompareString(columns[index, 0].ToLower(), StringTable.CachedString305(), false) != 0))
                    {
                        sql = sql + StringTable.GetText2636() + columns[index, 0] + StringTable.GetText2663();
                    }
                }
            }
            // Cuts the two characters the last GetText2663 left before GetText2706 starts the
            // values part.
            sql = sql.Substring(0, checked(sql.Length - 2));
            sql = sql + StringTable.GetText2706();
            length = sql.Length;
            count = 0;
            // Stops at end of stream, at the first empty line (which is consumed), or once the
            // text reaches 16384 characters, checked before each line. With a 200-character header
            // and 1000-character tuples, 17 lines go in: after 16 the length is 16200, still under
            // the limit, and the 17th brings it to 17200. An empty first line returns 0 even if
            // more lines follow.
            while ((reader.EndOfStream == false && length < 16384))
            {
                string line = reader.ReadLine();
                if ((line.Length == 0))
                    break;
                // This is a plain Split(','), so a field cannot contain a comma. A line with fewer
                // fields than columns throws IndexOutOfRangeException when the missing field is
                // read.
                string[] fields = line.Split(',');
                values = StringTable.LoadString485();
                {
                    var last = checked((int)System.Math.Round(columns.Length / 5d) - 1);
                    for (index = 0; index <= last; index = checked(index + 1))
                    {
                        if ((Operators.CompareString(columns[index, 0].ToLower(), StringTable.CachedString305(), false) != 0))
                        {
                            // The type text is lower-cased before comparing. CachedString307,
                            // CachedString308 and CachedString310 fields are checked by
                            // NumericField and written unquoted. CachedString311 fields are quoted
                            // after MySqlHelper.EscapeString. Every other type is decoded with
                            // CryptoHelper.FromBase64, trimmed, escaped with EscapeValue and
                            // quoted.
                            string fieldType = columns[index, 1].ToLower();
                            if ((Operators.CompareString(fieldType, StringTable.CachedString311(), false) != 0))
                            {
                                if ((Operators.CompareString(fieldType, StringTable.CachedString307(), false) == 0)) { values = values + NumericField(fields[index]) + StringTable.GetText37(); }
                                else
                                {
                                    if ((Operators.CompareString(fieldType, StringTable.CachedString308(), false) == 0)) { values = values + NumericField(fields[index]) + StringTable.GetText37(); }
                                    else
                                    {
                                        if ((Operators.CompareString(fieldType, StringTable.CachedString310(), false) == 0)) { values = values + NumericField(fields[index]) + StringTable.GetText37(); }
                                        else { values = values + StringTable.CachedString216() + this.EscapeValue(CryptoHelper.FromBase64(fields[index]).Trim(), false) + StringTable.GetText2689(); }
                                    }
                                }
                            }
                            else
                            {
                                values = values + StringTable.CachedString216() + MySql.Data.MySqlClient.MySqlHelper.EscapeString(fields[index]) + StringTable.GetText2689();
                            }
                        }
                    }
                }
                // Cuts the last two characters added for the final field, closes the tuple with
                // GetText2647, and counts its length toward the 16384 limit.
                values = values.Substring(0, checked(values.Length - 2)) + StringTable.GetText2647();
                sql = sql + values;
                length = checked(length + values.Length);
                count = checked(count + 1);
            }
            if ((count > 0))
            {
                // Runs only when at least one line was read. The end of the last GetText2647 is
                // cut and GetText2668 appended before Execute.
                sql = sql.Substring(0, checked(sql.Length - 2));
                sql = sql + StringTable.GetText2668();
                Execute(sql);
            }
            return count;
        }
        /// <summary>
        /// Checks the text without reformatting it. The text must parse under the invariant culture
        /// as a finite double; NumberStyles.Float allows a sign, a decimal point, an exponent and
        /// surrounding white space, but no thousands separators. Anything else throws
        /// FormatException. The original text comes back unchanged, so "1e3" enters the statement
        /// as "1e3", not "1000".
        /// </summary>
        private static string NumericField(string text)
        {
            double number;
            if (!double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out number) || double.IsNaN(number) || double.IsInfinity(number))
            {
                throw new FormatException();
            }
            return text;
        }
        /// <summary>
        /// Appends the full SelectStatement output after the target table and LoadString425, so the
        /// rows are copied by the server itself and never pass through this process.
        /// </summary>
        internal override void InsertSelect(string database, string tablePrefix, string table, SchemaNode node)
        {
            string sql = StringTable.GetText4();
            sql = StringTable.GetText2705() + database.Trim() + StringTable.LoadString424() + tablePrefix + table.Trim().ToLower() + StringTable.LoadString425() + SelectStatement(node);
            Execute(sql);
        }
        /// <summary>
        /// Renders one ColumnDef for SelectStatement. Kind picks a leading fragment: Unset,
        /// Alternate and Marked each have one, and other kinds keep GetText4(). Then come
        /// GetText2636, the trimmed Name, LoadString424, Type and Length lower-cased and joined,
        /// and GetText2636. A non-blank Decimals adds a GetText2717 part, and Format decides the
        /// tail.
        /// </summary>
        private string BuildColumnDefinition(ColumnDef column)
        {
            string text = StringTable.GetText4();
            switch (column.Kind)
            {
                case ColumnDef.ColumnKind.Unset:
                    text = StringTable.GetText2714();
                    break;
                case ColumnDef.ColumnKind.Alternate:
                    text = StringTable.GetText2715();
                    break;
                case ColumnDef.ColumnKind.Marked:
                    text = StringTable.GetText2716();
                    break;
            }
            text = text + StringTable.GetText2636() + column.Name.Trim() + StringTable.LoadString424() + column.Type.Trim().ToLower() + column.Length.Trim().ToLower() + StringTable.GetText2636();
            if ((column.Decimals.Trim().Length != 0))
            {
                text = text + StringTable.GetText2717() + column.Decimals.Trim().ToLower() + StringTable.LoadString425();
            }
            if ((column.Format.Trim().Length == 0))
            {
                text += StringTable.GetText2718();
            }
            else
            {
                // A Format equal to GetText2719 after ToLower, with no Trim applied, is treated
                // like a blank Format. The same value with spaces around it is placed as given
                // into the GetText2720 branch.
                if ((Operators.CompareString(column.Format.ToLower(), StringTable.GetText2719(), false) == 0))
                {
                    text += StringTable.GetText2718();
                }
                else
                {
                    text = text + StringTable.GetText2720() + column.Format + StringTable.CachedString217();
                }
            }
            string result = text;
            return result;
        }
        /// <summary>
        /// Runs one node through the shared QueryTables path with the instance Language in
        /// full-data mode and returns that single table. node.Title is passed as the database
        /// argument, and the table is renamed to node.Destination.
        /// </summary>
        internal override System.Data.DataTable QueryTable(SchemaNode node)
        {
            DataTable table = this.QueryTables(node.Title, new SchemaNode[1] { node }, Language, false)[0];
            return table;
        }
        /// <summary>
        /// Same as the overload above, but the given language decides the ToSimplifiedChinese
        /// conversion of text columns.
        /// </summary>
        internal override System.Data.DataTable QueryTable(SchemaNode node, string language)
        {
            DataTable table = this.QueryTables(node.Title, new SchemaNode[1] { node }, language, false)[0];
            return table;
        }
        /// <summary>
        /// Full-data mode with the instance Language. One DataTable comes back for each element of
        /// nodes.
        /// </summary>
        internal override DataTable[] QueryTables(string database, SchemaNode[] nodes)
        {
            var tables = this.QueryTables(database, nodes, Language, false);
            return tables;
        }
        internal override DataTable[] QueryTables(string database, SchemaNode[] nodes, string language)
        {
            var tables = this.QueryTables(database, nodes, language, false);
            return tables;
        }
        /// <summary>
        /// Turns a SchemaNode tree into one statement string. It recurses through Parent by way of
        /// Subquery, and through up to 256 children, each joined with GetText2733 and GetText2735
        /// and closed with GetText1723. Pieces are added in a fixed order: head, name, source or
        /// parent, label, columns 0–255, alias, Source, Target, Mapping, precision, children, the
        /// child-only Format and Offset parts, Pattern, and finally GetText2668. When
        /// DataStore.DebuggerAttached is true the text is logged before being returned.
        /// </summary>
        internal override string SelectStatement(SchemaNode node)
        {
            bool hasChildren = false;
            string sql = StringTable.GetText2721();
            if ((node.Flagged))
            {
                sql += StringTable.GetText2722();
            }
            if ((node.Name.Trim().Length == 0))
            {
                sql += StringTable.GetText2723();
            }
            else
            {
                sql = sql + StringTable.CachedString217() + node.Name;
            }
            // A parent is rendered recursively through Subquery, so a chain of parents nests one
            // statement inside the next. Without a parent, the node's trimmed Title, then
            // Description and Note lower-cased and joined, name the table directly.
            if ((node.Parent != null))
            {
                sql = sql + StringTable.GetText2724() + Subquery(node.Parent);
            }
            else
            {
                sql = sql + StringTable.GetText2725() + node.Title.Trim() + StringTable.LoadString424() + node.Description.Trim().ToLower() + node.Note.Trim().ToLower() + StringTable.GetText2636();
            }
            if ((node.Label.Trim().Length != 0))
            {
                sql = sql + StringTable.GetText2680() + node.Label.Trim().ToLower() + StringTable.GetText2636();
            }
            // ColumnAt is asked for every index from 0 to 255 without stopping at the first null,
            // so columns may sit in scattered slots. Each one present gets CachedString217 and
            // then its BuildColumnDefinition text.
            int index = 0;
            do
            {
                if ((node.ColumnAt(index) != null))
                {
                    sql = sql + StringTable.CachedString217() + this.BuildColumnDefinition(node.ColumnAt(index));
                }
                index = checked(index + 1);
            }
            while (!(index > 255));
            // A blank Alias, or one equal to GetText2719 after ToLower, gives GetText2726. Any
            // other Alias is inserted as given after GetText2727.
            if ((node.Alias.Trim().Length == 0))
            {
                sql += StringTable.GetText2726();
            }
            else
            {
                if ((Operators.CompareString(node.Alias.ToLower(), StringTable.GetText2719(), false) == 0))
                {
                    sql += StringTable.GetText2726();
                }
                else
                {
                    sql = sql + StringTable.GetText2727() + node.Alias;
                }
            }
            if ((node.Source.Trim().Length != 0))
            {
                sql = sql + StringTable.GetText2728() + node.Source;
            }
            if ((node.Target.Trim().Length != 0))
            {
                sql = sql + StringTable.GetText2729() + node.Target;
            }
            if ((node.Mapping.Trim().Length != 0))
            {
                sql = sql + StringTable.GetText2730() + node.Mapping;
            }
            // Width and Precision are emitted together, separated by GetText37, only when
            // Precision is above zero; a Precision of 0 drops Width as well.
            if ((node.Precision > 0))
            {
                sql = sql + StringTable.GetText2731() + node.Width.ToString() + StringTable.GetText37() + node.Precision.ToString();
            }
            index = 0;
            do
            {
                if ((node.ChildAt(index) != null))
                {
                    // Before a child is attached, the statement built so far is wrapped in
                    // GetText2732 and GetText1723 unless it already begins with LoadString485.
                    if ((Operators.CompareString(sql.Substring(0, 1), StringTable.LoadString485(), false) != 0))
                    {
                        sql = StringTable.GetText2732() + sql + StringTable.GetText1723();
                    }
                    sql += StringTable.GetText2733();
                    // When FlagAt(index) is false, GetText2734 is added between GetText2733 and
                    // the child.
                    if ((!node.FlagAt(index)))
                    {
                        sql += StringTable.GetText2734();
                    }
                    string child = SelectStatement(node.ChildAt(index));
                    // The child is rendered by this same method, so grandchildren nest the same
                    // way. Its last two characters are cut so it fits between GetText2735 and
                    // GetText1723.
                    sql = sql + StringTable.GetText2735() + child.Substring(0, checked(child.Length - 2)) + StringTable.GetText1723();
                    hasChildren = true;
                }
                index = checked(index + 1);
            }
            while (!(index > 255));
            // Format and the Order/Offset pair apply only when at least one child was attached; a
            // node without children ignores them. They reuse the GetText2730 and GetText2731
            // fragments used for Mapping and precision.
            if ((hasChildren && node.Format.Trim().Length != 0))
            {
                sql = sql + StringTable.GetText2730() + node.Format;
            }
            if ((hasChildren && node.Offset > 0))
            {
                sql = sql + StringTable.GetText2731() + node.Order.ToString() + StringTable.GetText37() + node.Offset.ToString();
            }
            if ((node.Pattern.Trim().Length != 0))
            {
                sql = sql + StringTable.GetText2736() + node.Pattern;
            }
            sql += StringTable.GetText2668();
            // The returned text is the same whether or not logging happens.
            if ((DataStore.DebuggerAttached))
            {
                Logger.WriteLog(StringTable.GetText2737(), sql);
            }
            string result = sql;
            return result;
        }
        /// <summary>
        /// Sends the statements for the leading non-null nodes as one command, each prefixed by
        /// three spaces and followed by CachedString326. It reads every result set with ReadTables
        /// and names each table after its node's Destination. The array has one slot for each
        /// element of nodes, trailing nulls included. Any failure retries the whole command after
        /// Connect(true), with the same step limit as ExecuteBatch. A command passed in is reused
        /// instead of a new one.
        /// </summary>
        private DataTable[] QueryTables(string database, SchemaNode[] nodes, string language, bool countOnly, MySql.Data.MySqlClient.MySqlCommand command = null)
        {
            command = command ?? new MySql.Data.MySqlClient.MySqlCommand();
            string sql = StringTable.GetText4();
            DataTable[] tables = null;
            int attempts = 0;
            {
                var last = checked(nodes.Length - 1);
                for (int index = 0; index <= last; index = checked(index + 1))
                {
                    // Stops at the first null node. Non-null nodes after it are not queried, and
                    // their table slots are left unfilled.
                    if ((nodes[index] != null))
                    {
                        sql += Strings.Space(3) + SelectStatement(nodes[index]) + StringTable.CachedString326();
                    }
                    else
                    {
                        break;
                    }
                }
            }
            while (true)
            {
                try
                {
                    command.CommandText = sql;
                    command.CommandTimeout = commandTimeout;
                    command.Connection = Connection;
                    var reader = command.ExecuteReader();
                    // countOnly is passed through. False builds full typed tables; true writes
                    // rows to each node's Writer and keeps only a maximum-id and row-count
                    // summary.
                    tables = this.ReadTables(reader, nodes, Enumerable.Count(nodes), language, countOnly);
                    reader.Close();
                    break;
                }
                catch (Exception ex)
                {
                    Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(ex);
                    attempts = checked(attempts + 1);
                    if (attempts > step)
                    {
                        this.Rethrow(ex);
                    }
                    if (this.Connect(true) != 0)
                    {
                        this.Rethrow(ex);
                    }
                    Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
                }
            }
            {
                var last = checked(Enumerable.Count(nodes) - 1);
                for (int index = 0; index <= last; index = checked(index + 1))
                {
                    if ((nodes[index] != null))
                    {
                        // Renames only the leading non-null nodes' tables, using node.Destination
                        // instead of anything taken from the query.
                        tables[index].TableName = nodes[index].Destination;
                    }
                    else
                    {
                        break;
                    }
                }
            }
            DataTable[] result = tables;
            return result;
        }
        /// <summary>
        /// Walks the reader's result sets in order, filling tables[0], tables[1] and so on. count
        /// sizes the array and must be at least the number of result sets. In full mode each result
        /// column becomes a DataTable column of the same name, typed by its MySQL type name (seven
        /// are recognised, GetText2739 to GetText2745), and each row is copied with DBNull replaced
        /// by the column's DefaultValue. In countOnly mode each row becomes one text line for
        /// nodes[i].Writer, and the table ends up with one summary row.
        /// </summary>
        private DataTable[] ReadTables(MySql.Data.MySqlClient.MySqlDataReader reader, SchemaNode[] nodes, int count, string language, bool countOnly)
        {
            DataTable[] tables = new DataTable[checked(count - 1 + 1)];
            int tableIndex = 0;
            int field = 0;
            string line = null;
            while (true)
            {
                tables[tableIndex] = new System.Data.DataTable();
                // The summary schema is a ulong column named GetText1940 for the largest
                // GetText2739-typed value seen and an int column named GetText2738 for the row
                // count, both defaulting to 0.
                if ((countOnly))
                {
                    tables[tableIndex].Columns.Add();
                    tables[tableIndex].Columns[0].Caption = StringTable.GetText1940();
                    tables[tableIndex].Columns[0].ColumnName = StringTable.GetText1940();
                    tables[tableIndex].Columns[0].DataType = typeof(ulong);
                    tables[tableIndex].Columns[0].DefaultValue = 0;
                    tables[tableIndex].Columns.Add();
                    tables[tableIndex].Columns[1].Caption = StringTable.GetText2738();
                    tables[tableIndex].Columns[1].ColumnName = StringTable.GetText2738();
                    tables[tableIndex].Columns[1].DataType = typeof(int);
                    tables[tableIndex].Columns[1].DefaultValue = 0;
                }
                else
                {
                    {
                        // Column type comes from GetDataTypeName, lower-cased. A type name
                        // matching none of the seven checks leaves the column as DataTable's
                        // default string column. Its non-null cells are not written below and keep
                        // what Rows.Add put there.
                        var lastField = checked(reader.FieldCount - 1);
                        for (field = 0; field <= lastField; field = checked(field + 1))
                        {
                            tables[tableIndex].Columns.Add();
                            // Setting ColumnName to a name the table already has throws
                            // DuplicateNameException, so a result with two columns of the same
                            // name cannot be loaded here.
                            tables[tableIndex].Columns[field].Caption = reader.GetName(field);
                            tables[tableIndex].Columns[field].ColumnName = reader.GetName(field);
                            string typeName = reader.GetDataTypeName(field).ToLower();
                            if ((Operators.CompareString(typeName, StringTable.GetText2739(), false) == 0))
                            {
                                tables[tableIndex].Columns[field].DataType = typeof(ulong);
                                tables[tableIndex].Columns[field].DefaultValue = 0;
                            }
                            else if ((Operators.CompareString(typeName, StringTable.GetText2740(), false) == 0))
                            {
                                tables[tableIndex].Columns[field].DataType = typeof(string);
                                tables[tableIndex].Columns[field].DefaultValue = StringTable.GetText4();
                            }
                            else if ((Operators.CompareString(typeName, StringTable.GetText2741(), false) == 0))
                            {
                                tables[tableIndex].Columns[field].DataType = typeof(DateTime);
                                tables[tableIndex].Columns[field].DefaultValue = new System.DateTime(1900, 1, 1);
                            }
                            else if ((Operators.CompareString(typeName, StringTable.GetText2742(), false) == 0))
                            {
                                tables[tableIndex].Columns[field].DataType = typeof(uint);
                                tables[tableIndex].Columns[field].DefaultValue = 0;
                            }
                            else if ((Operators.CompareString(typeName, StringTable.GetText2743(), false) == 0))
                            {
                                tables[tableIndex].Columns[field].DataType = typeof(bool);
                                tables[tableIndex].Columns[field].DefaultValue = 0;
                            }
                            else if ((Operators.CompareString(typeName, StringTable.GetText2744(), false) == 0))
                            {
                                tables[tableIndex].Columns[field].DataType = typeof(decimal);
                                tables[tableIndex].Columns[field].DefaultValue = 0;
                            }
                            else if ((Operators.CompareString(typeName, StringTable.GetText2745(), false) == 0))
                            {
                                tables[tableIndex].Columns[field].DataType = typeof(DateTime);
                                tables[tableIndex].Columns[field].DefaultValue = new System.DateTime(1900, 1, 1, 0, 0, 0);
                            }
                        }
                    }
                }
                // rowIndex addresses the row just added in full mode and ends as the row count.
                // maxId starts at 0 for every result set.
                int rowIndex = 0;
                ulong maxId = 0u;
                while ((reader.Read()))
                {
                    if ((countOnly))
                    {
                        // Each line starts from GetText4(). Every field appends its text and
                        // CachedString270, and the final character is cut before the line is
                        // written. A null field adds only CachedString270, so field positions stay
                        // aligned.
                        line = StringTable.GetText4();
                    }
                    else
                    {
                        tables[tableIndex].Rows.Add();
                    }
                    {
                        var lastField = checked(reader.FieldCount - 1);
                        for (field = 0; field <= lastField; field = checked(field + 1))
                        {
                            if ((reader.IsDBNull(field)))
                            {
                                if ((countOnly))
                                {
                                    line = line + StringTable.CachedString270();
                                }
                                else
                                {
                                    tables[tableIndex].Rows[rowIndex][field] = tables[tableIndex].Columns[field].DefaultValue;
                                }
                            }
                            else
                            {
                                string typeName = reader.GetDataTypeName(field).ToLower();
                                if ((Operators.CompareString(typeName, StringTable.GetText2739(), false) == 0))
                                {
                                    if ((countOnly))
                                    {
                                        // GetText2739-typed values also update maxId, so the
                                        // summary holds the largest such value across all columns
                                        // and rows of this result set.
                                        line = line + reader.GetUInt64(field).ToString() + StringTable.CachedString270();
                                        maxId = Math.Max(reader.GetUInt64(field), maxId);
                                    }
                                    else
                                    {
                                        tables[tableIndex].Rows[rowIndex][field] = reader.GetUInt64(field);
                                    }
                                }
                                else if ((Operators.CompareString(typeName, StringTable.GetText2740(), false) == 0))
                                {
                                    // The conversion is tested against the language argument, not
                                    // the instance Language. In countOnly mode text is
                                    // Base64-encoded with CryptoHelper.ToBase64 before it joins
                                    // the line; InsertLines applies CryptoHelper.FromBase64 to its
                                    // text fields.
                                    if ((ConvertToSimplifiedChinese && Operators.CompareString(language, StringTable.CachedString291(), false) == 0))
                                    {
                                        if ((countOnly))
                                        {
                                            line = line + CryptoHelper.ToBase64(Translator.ToSimplifiedChinese(reader.GetString(field))) + StringTable.CachedString270();
                                        }
                                        else
                                        {
                                            tables[tableIndex].Rows[rowIndex][field] = Translator.ToSimplifiedChinese(reader.GetString(field));
                                        }
                                    }
                                    else
                                    {
                                        if ((countOnly))
                                        {
                                            line = line + CryptoHelper.ToBase64(reader.GetString(field)) + StringTable.CachedString270();
                                        }
                                        else
                                        {
                                            tables[tableIndex].Rows[rowIndex][field] = reader.GetString(field);
                                        }
                                    }
                                }
                                else if ((Operators.CompareString(typeName, StringTable.GetText2741(), false) == 0))
                                {
                                    if ((countOnly))
                                    {
                                        line = line + reader.GetDateTime(field).ToString() + StringTable.CachedString270();
                                    }
                                    else
                                    {
                                        tables[tableIndex].Rows[rowIndex][field] = reader.GetDateTime(field);
                                    }
                                }
                                else if ((Operators.CompareString(typeName, StringTable.GetText2742(), false) == 0))
                                {
                                    if ((countOnly))
                                    {
                                        line = line + reader.GetUInt32(field).ToString() + StringTable.CachedString270();
                                    }
                                    else
                                    {
                                        tables[tableIndex].Rows[rowIndex][field] = reader.GetUInt32(field);
                                    }
                                }
                                else if ((Operators.CompareString(typeName, StringTable.GetText2743(), false) == 0))
                                {
                                    if ((countOnly))
                                    {
                                        line = line + reader.GetByte(field).ToString() + StringTable.CachedString270();
                                    }
                                    else
                                    {
                                        // The value is stored as a byte: any nonzero byte becomes
                                        // true and 0 becomes false. In countOnly mode the byte's
                                        // number is written instead.
                                        tables[tableIndex].Rows[rowIndex][field] = Interaction.IIf(reader.GetByte(field) != 0, true, false);
                                    }
                                }
                                else if ((Operators.CompareString(typeName, StringTable.GetText2744(), false) == 0))
                                {
                                    if ((countOnly))
                                    {
                                        line = line + reader.GetDecimal(field).ToString() + StringTable.CachedString270();
                                    }
                                    else
                                    {
                                        tables[tableIndex].Rows[rowIndex][field] = reader.GetDecimal(field);
                                    }
                                }
                                else if ((Operators.CompareString(typeName, StringTable.GetText2745(), false) == 0))
                                {
                                    if ((countOnly))
                                    {
                                        line = line + reader.GetDateTime(field).ToString() + StringTable.CachedString270();
                                    }
                                    else
                                    {
                                        tables[tableIndex].Rows[rowIndex][field] = reader.GetDateTime(field);
                                    }
                                }
                            }
                        }
                    }
                    if ((countOnly))
                    {
                        // In countOnly mode nodes[tableIndex] must be a node with a Writer.
                        // RunBatch passes null nodes and uses only full mode.
                        nodes[tableIndex].Writer.WriteLine(line.Substring(0, checked(line.Length - 1)));
                    }
                    rowIndex = checked(rowIndex + 1);
                }
                // The countOnly result is a single row holding maxId (0 if no GetText2739 value
                // appeared) and rowIndex, the number of lines written.
                if ((countOnly))
                {
                    tables[tableIndex].Rows.Add();
                    tables[tableIndex].Rows[0][StringTable.GetText1940()] = maxId;
                    tables[tableIndex].Rows[0][StringTable.GetText2738()] = rowIndex;
                }
                // Makes string comparisons in the table's searches, filters and sorts
                // case-sensitive.
                tables[tableIndex].CaseSensitive = true;
                // Advances to the next statement's result. When none is left, the loop ends and
                // the array is returned.
                if ((!reader.NextResult()))
                    break;
                tableIndex = checked(tableIndex + 1);
            }
            DataTable[] result = tables;
            return result;
        }
        /// <summary>
        /// Runs the node in countOnly mode. Rows stream to node.Writer as lines, and the returned
        /// table holds only the maximum id and the row count.
        /// </summary>
        internal override System.Data.DataTable ExportQuery(SchemaNode node)
        {
            DataTable table = this.QueryTables(node.Title, new SchemaNode[1] { node }, Language, true)[0];
            return table;
        }
        /// <summary>
        /// Reports false for every value.
        /// </summary>
        internal override bool ExceedsLimit(int value)
        {
            return false;
        }
        /// <summary>
        /// Passes StringTable.GetText4() as position. The full overload adds the position part only
        /// when position differs from that text.
        /// </summary>
        internal override void ChangeColumn(string database, string tablePrefix, string table, string oldName, string newName, ImportBase.Level type, int length, int decimals)
        {
            this.ChangeColumn(database, tablePrefix, table, oldName, newName, type, length, decimals, StringTable.GetText4());
        }
        /// <summary>
        /// One statement renames oldName to newName, both trimmed and lower-cased, and sets the
        /// type from the Level switch. Varchar uses length, and Decimal uses length then decimals,
        /// e.g. 10 and 2 give GetText2757, "10", CachedString270, "2", LoadString444. Other types
        /// ignore both numbers, and an unlisted Level adds no type fragment.
        /// </summary>
        internal override void ChangeColumn(string database, string tablePrefix, string table, string oldName, string newName, ImportBase.Level type, int length, int decimals, string position)
        {
            string sql = StringTable.GetText2635() + database.Trim() + StringTable.LoadString424() + tablePrefix + table.Trim().ToLower() + StringTable.GetText2636();
            sql = sql + StringTable.GetText2746() + oldName.Trim().ToLower() + StringTable.GetText2636();
            sql = sql + StringTable.GetText2747() + newName.Trim().ToLower() + StringTable.GetText2636();
            switch (type)
            {
                case ImportBase.Level.Varchar:
                    sql = sql + StringTable.GetText2748() + length.ToString() + StringTable.LoadString444();
                    sql += StringTable.GetText2749();
                    break;
                case ImportBase.Level.Text:
                    sql += StringTable.GetText2750();
                    sql += StringTable.GetText2751();
                    break;
                case ImportBase.Level.Integer:
                    sql += StringTable.GetText2752();
                    sql += StringTable.GetText2753();
                    break;
                case ImportBase.Level.BigInteger:
                    sql += StringTable.GetText2754();
                    sql += StringTable.GetText2753();
                    break;
                case ImportBase.Level.Boolean:
                    sql += StringTable.GetText2755();
                    sql += StringTable.GetText2756();
                    break;
                case ImportBase.Level.Decimal:
                    sql = sql + StringTable.GetText2757() + length.ToString() + StringTable.CachedString270() + decimals.ToString() + StringTable.LoadString444();
                    sql += StringTable.GetText2753();
                    break;
                case ImportBase.Level.Date:
                    sql += StringTable.GetText2758();
                    sql += StringTable.GetText2759();
                    break;
            }
            if ((Operators.CompareString(position, StringTable.GetText4(), false) != 0))
            {
                // The position is framed by GetText2760 and GetText2636 as given, without trimming
                // or lower-casing.
                sql = sql + StringTable.GetText2760() + position + StringTable.GetText2636();
            }
            sql += StringTable.GetText2668();
            Execute(sql);
        }
        /// <summary>
        /// Returns null, so callers get no second instance from this class.
        /// </summary>
        internal override ImportBase OpenCopy()
        {
            ImportBase result = null;
            return result;
        }
        /// <summary>
        /// Trims and lower-cases the name and frames it with GetText2636 on both sides, so "
        /// OrderId " becomes "orderid" between the two fragments.
        /// </summary>
        internal override string QuoteIdentifier(string name)
        {
            string text = StringTable.GetText4();
            text = StringTable.GetText2636() + name.Trim().ToLower() + StringTable.GetText2636();
            string result = text;
            return result;
        }
        /// <summary>
        /// Passes StringTable.GetText4() for both column and alias. The column part is added only
        /// when that text has nonzero length.
        /// </summary>
        internal override string QualifiedTable(string database, string tablePrefix, string table)
        {
            string text = QualifiedColumn(database, tablePrefix, table, StringTable.GetText4(), StringTable.GetText4());
            return text;
        }
        internal override string QualifiedColumn(string database, string tablePrefix, string table, string column)
        {
            string text = QualifiedColumn(database, tablePrefix, table, column, StringTable.GetText4());
            return text;
        }
        /// <summary>
        /// The database is trimmed but keeps its case, the prefix is used as given, and the table
        /// is trimmed and lower-cased, all inside one GetText2636 pair. The column part
        /// (GetText2761, the trimmed lower-cased column, GetText2636) is added only for a column of
        /// nonzero length. The alias is added only when a column part was, so an alias given
        /// without a column is dropped.
        /// </summary>
        internal override string QualifiedColumn(string database, string tablePrefix, string table, string column, string alias)
        {
            string text = StringTable.GetText4();
            text = StringTable.GetText2636() + database.Trim() + StringTable.LoadString424() + tablePrefix + table.Trim().ToLower() + StringTable.GetText2636();
            if ((column.Length != 0))
            {
                text = text + StringTable.GetText2761() + column.Trim().ToLower() + StringTable.GetText2636();
                if ((alias.Length != 0))
                {
                    text = text + StringTable.GetText2680() + alias.Trim().ToLower() + StringTable.GetText2636();
                }
            }
            string result = text;
            return result;
        }
        internal override string TableColumn(string source, string column)
        {
            string text = this.TableColumn(source, column, StringTable.GetText4());
            return text;
        }
        /// <summary>
        /// Source and column are both trimmed and lower-cased. Unlike QualifiedColumn there is no
        /// database or prefix, and the column part is always present.
        /// </summary>
        internal override string TableColumn(string source, string column, string alias)
        {
            string text = StringTable.GetText4();
            text = StringTable.GetText2636() + source.Trim().ToLower() + StringTable.GetText2636();
            text = text + StringTable.GetText2761() + column.Trim().ToLower() + StringTable.GetText2636();
            if ((alias.Length != 0))
            {
                text = text + StringTable.GetText2680() + alias.Trim().ToLower() + StringTable.GetText2636();
            }
            string result = text;
            return result;
        }
        internal override string ColumnList(string database, string tablePrefix, string table, FieldTable fields)
        {
            string text = this.ColumnList(database, tablePrefix, table, fields, StringTable.GetText4());
            return text;
        }
        /// <summary>
        /// Lists every field name separated by GetText37. Names are qualified by database and table
        /// when source is blank, and by source otherwise. The last two characters are cut at the
        /// end, so with no fields the cut falls on the starting text alone.
        /// </summary>
        internal override string ColumnList(string database, string tablePrefix, string table, FieldTable fields, string source)
        {
            string text = StringTable.GetText4();
            int last = checked(fields.GetRowCount() - 1);
            int index = 0;
            for (; index <= last; index = checked(index + 1))
            {
                if ((source.Trim().Length == 0))
                {
                    text = text + QualifiedColumn(database, tablePrefix, table, fields.GetName(index)) + StringTable.GetText37();
                }
                else
                {
                    text = text + TableColumn(source, fields.GetName(index)) + StringTable.GetText37();
                }
            }
            text = text.Substring(0, checked(text.Length - 2));
            string result = text;
            return result;
        }
        internal override string AliasExpression(string expression)
        {
            string text = this.AliasExpression(expression, StringTable.GetText4());
            return text;
        }
        /// <summary>
        /// The expression is only trimmed and keeps its case. An alias of nonzero length is framed
        /// as in AliasClause.
        /// </summary>
        internal override string AliasExpression(string expression, string alias)
        {
            string text = StringTable.GetText4();
            text = expression.Trim();
            if ((alias.Length != 0))
            {
                text = text + StringTable.GetText2680() + alias.Trim().ToLower() + StringTable.GetText2636();
            }
            string result = text;
            return result;
        }
        /// <summary>
        /// Builds one statement that names the source as tablePrefix + table and the target as
        /// newPrefix + newTable, both in the same database. Table names are trimmed and
        /// lower-cased; prefixes are used as given.
        /// </summary>
        internal override void Collect(string database, string tablePrefix, string table, string newPrefix, string newTable)
        {
            string sql = StringTable.GetText2762() + database.Trim() + StringTable.LoadString424() + tablePrefix + table.Trim().ToLower() + StringTable.LoadString425();
            sql = sql + StringTable.GetText2763() + database.Trim() + StringTable.LoadString424() + newPrefix + newTable.Trim().ToLower() + StringTable.GetText2665();
            Execute(sql);
        }
        /// <summary>
        /// Runs the GetText2764 query for the table, which is used as given. It returns false only
        /// when a first row exists and its fourth column (index 3) equals GetText1114; no rows, or
        /// any other value, return true. GetString(3) throws if that field is DBNull or the row has
        /// fewer than four columns, and that sends the call into the reconnect-and-retry loop.
        /// </summary>
        internal override bool Fetch(string database, string table)
        {
            MySql.Data.MySqlClient.MySqlCommand command = new MySql.Data.MySqlClient.MySqlCommand();
            int attempts = 0;
            bool result = true;
            string sql = StringTable.GetText2764() + database.Trim() + StringTable.LoadString424() + table + StringTable.GetText2665();
            while (true)
            {
                try
                {
                    command.CommandText = sql;
                    command.CommandTimeout = commandTimeout;
                    command.Connection = Connection;
                    var reader = command.ExecuteReader();
                    if ((reader.Read() && Operators.CompareString(reader.GetString(3), StringTable.GetText1114(), false) == 0))
                    {
                        result = false;
                    }
                    reader.Close();
                    break;
                }
                catch (Exception ex)
                {
                    Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(ex);
                    attempts = checked(attempts + 1);
                    if (attempts > step)
                    {
                        this.Rethrow(ex);
                    }
                    if (this.Connect(true) != 0)
                    {
                        this.Rethrow(ex);
                    }
                    Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
                }
            }
            return result;
        }
        internal override string Label()
        {
            string text = StringTable.GetText2765();
            return text;
        }
        /// <summary>
        /// Runs GetText2766 at once, even while a batch is open, and parses the text of the value
        /// with Conversions.ToDate, which follows the current culture. A query with no rows gives
        /// null, and ToString then throws NullReferenceException.
        /// </summary>
        internal override DateTime ReadTimestamp()
        {
            DateTime value = Conversions.ToDate(this.ExecuteScalar(StringTable.GetText2766()).ToString());
            return value;
        }
        internal override string Caption()
        {
            string text = StringTable.GetText2767();
            return text;
        }
        /// <summary>
        /// Returns the fixed StringTable.GetText2768 whatever full is. Connect compares the
        /// server's three-character version against it.
        /// </summary>
        internal override string ServerVersion(bool full = false)
        {
            string text = StringTable.GetText2768();
            return text;
        }
        /// <summary>
        /// Goes straight to AddToBatch and is never run by itself, so BeginBatch must already have
        /// created BatchTable. name and value go between GetText2769, CachedString1000 and
        /// GetText2668 as given.
        /// </summary>
        internal override void SetVariable(string name, string value)
        {
            this.AddToBatch(StringTable.GetText2769() + name + StringTable.CachedString1000() + value + StringTable.GetText2668());
        }
        /// <summary>
        /// Uses length 1 and decimals 0.
        /// </summary>
        internal override void DeclareVariable(string column, ImportBase.Slot operation, object value)
        {
            this.DeclareVariable(column, operation, 1, 0, value);
        }
        /// <summary>
        /// Uses decimals 0.
        /// </summary>
        internal override void DeclareVariable(string column, ImportBase.Slot operation, int length, object value)
        {
            this.DeclareVariable(column, operation, length, 0, value);
        }
        /// <summary>
        /// Queues one declaration through AddToBatch, so a batch must be open. It is built as
        /// GetText2770, the column name, CachedString217, a type fragment chosen by Slot,
        /// GetText2780, a value part, then GetText1041. Slot1 and Slot3 use length, and Slot3 also
        /// uses decimals. Slot0, or any value outside Slot1 to Slot9, adds neither the type
        /// fragment nor the value part.
        /// </summary>
        internal override void DeclareVariable(string column, ImportBase.Slot operation, int length, int decimals, object value)
        {
            string sql = StringTable.GetText2770() + column + StringTable.CachedString217();
            switch (operation)
            {
                case ImportBase.Slot.Slot1:
                    sql = sql + StringTable.GetText2771() + length.ToString() + StringTable.GetText1069();
                    break;
                case ImportBase.Slot.Slot2:
                    sql += StringTable.GetText2772();
                    break;
                case ImportBase.Slot.Slot3:
                    sql = sql + StringTable.GetText2773() + length.ToString() + StringTable.GetText37() + decimals.ToString() + StringTable.GetText1069();
                    break;
                case ImportBase.Slot.Slot4:
                    sql += StringTable.GetText2774();
                    break;
                case ImportBase.Slot.Slot5:
                    sql += StringTable.GetText2775();
                    break;
                case ImportBase.Slot.Slot6:
                    sql += StringTable.GetText2776();
                    break;
                case ImportBase.Slot.Slot7:
                    sql += StringTable.GetText2777();
                    break;
                case ImportBase.Slot.Slot8:
                    sql += StringTable.GetText2778();
                    break;
                case ImportBase.Slot.Slot9:
                    sql += StringTable.GetText2779();
                    break;
            }
            sql += StringTable.GetText2780();
            // A null value picks a fixed default: GetText2781 for Slot1, GetText2782 for Slot2,
            // and GetText2783 for Slot3 to Slot9. Otherwise Slot1 and Slot2 quote value.ToString()
            // with CachedString216 and LoadString430, and the others insert it bare, followed by
            // CachedString217.
            if ((value == null))
            {
                switch (operation)
                {
                    case ImportBase.Slot.Slot1:
                        sql += StringTable.GetText2781();
                        break;
                    case ImportBase.Slot.Slot2:
                        sql += StringTable.GetText2782();
                        break;
                    case ImportBase.Slot.Slot3:
                        sql += StringTable.GetText2783();
                        break;
                    case ImportBase.Slot.Slot4:
                        sql += StringTable.GetText2783();
                        break;
                    case ImportBase.Slot.Slot5:
                        sql += StringTable.GetText2783();
                        break;
                    case ImportBase.Slot.Slot6:
                        sql += StringTable.GetText2783();
                        break;
                    case ImportBase.Slot.Slot7:
                        sql += StringTable.GetText2783();
                        break;
                    case ImportBase.Slot.Slot8:
                        sql += StringTable.GetText2783();
                        break;
                    case ImportBase.Slot.Slot9:
                        sql += StringTable.GetText2783();
                        break;
                }
            }
            else
            {
                switch (operation)
                {
                    case ImportBase.Slot.Slot1:
                        sql = sql + StringTable.CachedString216() + value.ToString() + StringTable.LoadString430();
                        break;
                    case ImportBase.Slot.Slot2:
                        sql = sql + StringTable.CachedString216() + value.ToString() + StringTable.LoadString430();
                        break;
                    case ImportBase.Slot.Slot3:
                        sql = sql + value.ToString() + StringTable.CachedString217();
                        break;
                    case ImportBase.Slot.Slot4:
                        sql = sql + value.ToString() + StringTable.CachedString217();
                        break;
                    case ImportBase.Slot.Slot5:
                        sql = sql + value.ToString() + StringTable.CachedString217();
                        break;
                    case ImportBase.Slot.Slot6:
                        sql = sql + value.ToString() + StringTable.CachedString217();
                        break;
                    case ImportBase.Slot.Slot7:
                        sql = sql + value.ToString() + StringTable.CachedString217();
                        break;
                    case ImportBase.Slot.Slot8:
                        sql = sql + value.ToString() + StringTable.CachedString217();
                        break;
                    case ImportBase.Slot.Slot9:
                        sql = sql + value.ToString() + StringTable.CachedString217();
                        break;
                }
            }
            sql += StringTable.GetText1041();
            this.AddToBatch(sql);
        }
        /// <summary>
        /// Like SetVariable, Else, ElseIf, EndIf, BeginIf and ReturnValue write straight into
        /// BatchTable whether or not IsBatching is set. They are queued in call order, so the
        /// caller must pair BeginIf, any ElseIf or Else, and EndIf in the order they are to run.
        /// </summary>
        internal override void Else()
        {
            this.AddToBatch(StringTable.GetText2784());
        }
        /// <summary>
        /// The name is framed by GetText2785 and GetText2786 as given; BeginIf uses GetText2788
        /// with the same closing fragment.
        /// </summary>
        internal override void ElseIf(string name)
        {
            this.AddToBatch(StringTable.GetText2785() + name + StringTable.GetText2786());
        }
        internal override void EndIf()
        {
            this.AddToBatch(StringTable.GetText2787());
        }
        internal override void BeginIf(string name)
        {
            this.AddToBatch(StringTable.GetText2788() + name + StringTable.GetText2786());
        }
        /// <summary>
        /// The condition goes between GetText2789 and GetText2668 and is queued like the other
        /// batch-only calls.
        /// </summary>
        internal override void ReturnValue(string condition)
        {
            string sql = StringTable.GetText2789() + condition + StringTable.GetText2668();
            this.AddToBatch(sql);
        }
        /// <summary>
        /// Passes StringTable.GetText4() as the pattern; the pattern is applied only when it is not
        /// blank after trimming.
        /// </summary>
        internal override System.Data.DataTable ListTables(string database)
        {
            DataTable table = this.ListTables(database, StringTable.GetText4());
            return table;
        }
        /// <summary>
        /// Returns a one-column string table, named GetText2790, of the names the GetText2791 query
        /// yields for the database. A pattern that is not blank narrows the query, placed between
        /// GetText2792 and GetText2793. DBNull names become the column default. The query runs at
        /// once with the usual reconnect-and-retry loop.
        /// </summary>
        internal override System.Data.DataTable ListTables(string database, string pattern)
        {
            System.Data.DataTable table = new System.Data.DataTable();
            MySql.Data.MySqlClient.MySqlCommand command = new MySql.Data.MySqlClient.MySqlCommand();
            int attempts = 0;
            int row = 0;
            table.Columns.Add();
            table.Columns[0].Caption = StringTable.GetText2790();
            table.Columns[0].ColumnName = StringTable.GetText2790();
            table.Columns[0].DataType = typeof(string);
            table.Columns[0].DefaultValue = StringTable.GetText4();
            table.CaseSensitive = true;
            string sql = StringTable.GetText2791() + database.Trim() + StringTable.GetText2636();
            if ((pattern.Trim().Length > 0))
            {
                sql = sql + StringTable.GetText2792() + pattern + StringTable.GetText2793();
            }
            while (true)
            {
                try
                {
                    command.CommandText = sql;
                    command.CommandTimeout = commandTimeout;
                    command.Connection = Connection;
                    var reader = command.ExecuteReader();
                    while ((reader.Read()))
                    {
                        table.Rows.Add();
                        if ((reader.IsDBNull(0)))
                        {
                            table.Rows[row][0] = table.Columns[0].DefaultValue;
                        }
                        else
                        {
                            table.Rows[row][0] = reader.GetString(0);
                        }
                        row = checked(row + 1);
                    }
                    reader.Close();
                    break;
                }
                catch (Exception ex)
                {
                    Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(ex);
                    attempts = checked(attempts + 1);
                    if (attempts > step)
                    {
                        this.Rethrow(ex);
                    }
                    if (this.Connect(true) != 0)
                    {
                        this.Rethrow(ex);
                    }
                    Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
                }
            }
            DataTable result = table;
            return result;
        }
        /// <summary>
        /// Ends batch mode and discards the queued statements without running them. BeginBatch must
        /// have been called, because this disposes BatchTable.
        /// </summary>
        internal override void CancelBatch()
        {
            IsBatching = false;
            BatchTable.Dispose();
        }
        /// <summary>
        /// Appends one row and stores the text in column 0, so the queue keeps the order of these
        /// calls. This throws NullReferenceException if no BeginBatch has created BatchTable.
        /// </summary>
        internal override void AddToBatch(string sql)
        {
            BatchTable.Rows.Add();
            BatchTable.Rows[checked(BatchTable.Rows.Count - 1)][0] = sql;
        }
        /// <summary>
        /// The default batch is Slot0 with offset 1 and count 0, which RunBatch handles through its
        /// default branch.
        /// </summary>
        internal override void BeginBatch()
        {
            this.BeginBatch(ImportBase.Slot.Slot0, 1, 0);
        }
        internal override void BeginBatch(ImportBase.Slot operation)
        {
            this.BeginBatch(operation, 1, 0);
        }
        internal override void BeginBatch(ImportBase.Slot operation, int offset)
        {
            this.BeginBatch(operation, offset, 0);
        }
        /// <summary>
        /// Starts a fresh batch with a new one-column BatchTable and stores operation, offset and
        /// count for RunBatch. Statements that were queued before are no longer reachable.
        /// </summary>
        internal override void BeginBatch(ImportBase.Slot operation, int offset, int count)
        {
            IsBatching = true;
            BatchTable = new System.Data.DataTable();
            BatchOperation = operation;
            BatchOffset = offset;
            BatchCount = count;
            BatchTable.Columns.Add(StringTable.GetText2794(), typeof(string));
        }
        /// <summary>
        /// Uses result Choice0 with quiet off, so output is ignored and failures go to Rethrow.
        /// </summary>
        internal override object RunBatch(string name)
        {
            object value = this.RunBatch(name, ImportBase.Option.Choice0, false);
            return value;
        }
        internal override object RunBatch(string name, bool quiet)
        {
            object value = this.RunBatch(name, ImportBase.Option.Choice0, quiet);
            return value;
        }
        internal override object RunBatch(string name, ImportBase.Option result)
        {
            object value = this.RunBatch(name, result, false);
            return value;
        }
        /// <summary>
        /// Packs the queued statements into one or more server-side objects, each named name +
        /// LoadString424 + token + CachedString314 + part number. It creates them, runs the last
        /// part's query for the result, drops every part and closes the batch. Slot1 to Slot9 force
        /// result to Choice1, a scalar; the default branch keeps the caller's choice. With quiet
        /// true, failures in the create, query and drop steps are swallowed and the next step still
        /// runs; otherwise each goes to Rethrow. Returns null when no batch is open or nothing was
        /// queued.
        /// </summary>
        internal override object RunBatch(string name, ImportBase.Option result, bool quiet)
        {
            string token = StringTable.GetText4();
            if ((!IsBatching))
            {
                return null;
            }
            // The arrays are sized Rows.Count + 1. Each queued statement can start at most one
            // part, and one extra slot holds the combining part built when there is more than one.
            System.Text.StringBuilder[] creates = new System.Text.StringBuilder[checked(BatchTable.Rows.Count + 1)];
            string[] queries = new string[checked(BatchTable.Rows.Count + 1)];
            string[] drops = new string[checked(BatchTable.Rows.Count + 1)];
            int parts = 0;
            int size = 0;
            object value = null;
            int index = 0;
            MySql.Data.MySqlClient.MySqlCommand command = new MySql.Data.MySqlClient.MySqlCommand();
            // An empty batch is closed without creating anything on the server.
            if ((BatchTable.Rows.Count == 0))
            {
                IsBatching = false;
                BatchTable.Dispose();
                return null;
            }
            string modifier;
            string options;
            string selectClause;
            switch (BatchOperation)
            {
                case ImportBase.Slot.Slot1:
                    modifier = StringTable.GetText2795();
                    options = StringTable.GetText2796() + BatchOffset.ToString() + StringTable.LoadString444();
                    result = ImportBase.Option.Choice1;
                    selectClause = StringTable.GetText2721();
                    break;
                case ImportBase.Slot.Slot2:
                    modifier = StringTable.GetText2795();
                    options = StringTable.GetText2797();
                    result = ImportBase.Option.Choice1;
                    selectClause = StringTable.GetText2721();
                    break;
                case ImportBase.Slot.Slot3:
                    modifier = StringTable.GetText2795();
                    options = StringTable.GetText2798() + BatchOffset.ToString() + StringTable.GetText37() + BatchCount.ToString() + StringTable.LoadString444();
                    result = ImportBase.Option.Choice1;
                    selectClause = StringTable.GetText2721();
                    break;
                case ImportBase.Slot.Slot4:
                    modifier = StringTable.GetText2795();
                    options = StringTable.GetText2799();
                    result = ImportBase.Option.Choice1;
                    selectClause = StringTable.GetText2721();
                    break;
                case ImportBase.Slot.Slot5:
                    modifier = StringTable.GetText2795();
                    options = StringTable.GetText2800();
                    result = ImportBase.Option.Choice1;
                    selectClause = StringTable.GetText2721();
                    break;
                case ImportBase.Slot.Slot6:
                    modifier = StringTable.GetText2795();
                    options = StringTable.GetText2801();
                    result = ImportBase.Option.Choice1;
                    selectClause = StringTable.GetText2721();
                    break;
                case ImportBase.Slot.Slot7:
                    modifier = StringTable.GetText2795();
                    options = StringTable.GetText2802();
                    result = ImportBase.Option.Choice1;
                    selectClause = StringTable.GetText2721();
                    break;
                case ImportBase.Slot.Slot8:
                    modifier = StringTable.GetText2795();
                    options = StringTable.GetText2803();
                    result = ImportBase.Option.Choice1;
                    selectClause = StringTable.GetText2721();
                    break;
                case ImportBase.Slot.Slot9:
                    modifier = StringTable.GetText2795();
                    options = StringTable.GetText2804();
                    result = ImportBase.Option.Choice1;
                    selectClause = StringTable.GetText2721();
                    break;
                // Slot0 and any value not listed use GetText2805 and GetText2806 with the option
                // text set to GetText4(). The result choice passed in is kept.
                default:
                    modifier = StringTable.GetText2805();
                    options = StringTable.GetText4();
                    selectClause = StringTable.GetText2806();
                    break;
            }
            // The token makes object names unique per run. It joins the lower-cased
            // AppConfig.FooterText, the current time formatted with CachedString312, and
            // Utilities.CreateToken(), with CachedString314 between them.
            token = AppConfig.FooterText.ToLower() + StringTable.CachedString314() + Microsoft.VisualBasic.DateAndTime.Now.ToString(StringTable.CachedString312()) + StringTable.CachedString314() + Utilities.CreateToken();
            {
                var last = checked(BatchTable.Rows.Count - 1);
                for (index = 0; index <= last; index = checked(index + 1))
                {
                    // A new part starts when adding the next statement would bring the current
                    // part to 900000 characters or more; the first statement always goes into part
                    // 1, whatever its size. With a 200-character header and statements of 500000
                    // and 450000 characters, part 1 is about 500200 long after the first. Adding
                    // the second would pass 900000, so part 1 is closed and the second statement
                    // opens part 2.
                    if (((index > 0) && (checked(size + BatchTable.Rows[index][0].ToString().Length) >= 900000)))
                    {
                        // Closing a part records its query and drop text under its one-based
                        // number (parts + 1), then parts moves on and size is reset.
                        creates[parts].Append(StringTable.GetText2807());
                        queries[parts] = selectClause + StringTable.GetText2747() + name + StringTable.LoadString424() + token + StringTable.CachedString314() + checked(parts + 1).ToString() + StringTable.GetText2808();
                        drops[parts] = StringTable.GetText2673() + modifier + StringTable.GetText2747() + name + StringTable.LoadString424() + token + StringTable.CachedString314() + checked(parts + 1).ToString() + StringTable.GetText2665();
                        parts = checked(parts + 1);
                        size = 0;
                    }
                    // size is 0 exactly when a new part is due: at the start, and right after one
                    // was closed. The header carries the modifier, the name with token and number,
                    // and the option text.
                    if ((size == 0))
                    {
                        creates[parts] = new System.Text.StringBuilder(65536);
                        creates[parts].Append(StringTable.GetText2640() + modifier + StringTable.GetText2747() + name + StringTable.LoadString424() + token + StringTable.CachedString314() + checked(parts + 1).ToString() + StringTable.GetText2809() + options + StringTable.CachedString326());
                        creates[parts].Append(StringTable.GetText2810());
                    }
                    creates[parts].Append(Strings.Space(3) + BatchTable.Rows[index][0].ToString() + StringTable.CachedString326());
                    size = creates[parts].Length;
                }
                // The last open part is closed here whether or not the loop split the batch.
                creates[parts].Append(StringTable.GetText2807());
                queries[parts] = selectClause + StringTable.GetText2747() + name + StringTable.LoadString424() + token + StringTable.CachedString314() + checked(parts + 1).ToString() + StringTable.GetText2808();
                drops[parts] = StringTable.GetText2673() + modifier + StringTable.GetText2747() + name + StringTable.LoadString424() + token + StringTable.CachedString314() + checked(parts + 1).ToString() + StringTable.GetText2665();
                parts = checked(parts + 1);
                size = 0;
                // With two or more parts an extra combining part is built, numbered parts + 1,
                // with one GetText2813 entry for each earlier part. With parts 1 and 2 it becomes
                // part 3, and its query, not part 2's, is the one that runs.
                if ((parts > 1))
                {
                    creates[parts] = new System.Text.StringBuilder(65536);
                    creates[parts].Append(StringTable.GetText2811() + name + StringTable.LoadString424() + token + StringTable.CachedString314() + checked(parts + 1).ToString() + StringTable.GetText2812());
                    creates[parts].Append(StringTable.GetText2810());
                    var lastPart = checked(parts - 1);
                    for (index = 0; index <= lastPart; index = checked(index + 1))
                    {
                        creates[parts].Append(Strings.Space(3) + StringTable.GetText2813() + name + StringTable.LoadString424() + token + StringTable.CachedString314() + checked(index + 1).ToString() + StringTable.GetText2814());
                    }
                    creates[parts].Append(StringTable.GetText2807());
                    queries[parts] = StringTable.GetText2813() + name + StringTable.LoadString424() + token + StringTable.CachedString314() + checked(parts + 1).ToString() + StringTable.GetText2808();
                    drops[parts] = StringTable.GetText2815() + name + StringTable.LoadString424() + token + StringTable.CachedString314() + checked(parts + 1).ToString() + StringTable.GetText2665();
                    parts = checked(parts + 1);
                }
                var lastCreate = checked(parts - 1);
                // Creates run in index order, so the combining part is created after every part it
                // lists.
                for (index = 0; index <= lastCreate; index = checked(index + 1))
                {
                    try
                    {
                        command.CommandText = creates[index].ToString();
                        command.CommandTimeout = commandTimeout;
                        command.Connection = Connection;
                        command.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(ex);
                        if ((!quiet))
                        {
                            this.Rethrow(ex);
                        }
                        Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
                    }
                }
                try
                {
                    // Only the last part's query runs; the earlier entries in queries are stored
                    // but never executed.
                    command.CommandText = queries[checked(parts - 1)];
                    command.CommandTimeout = commandTimeout;
                    command.Connection = Connection;
                    // Choice0 ignores output and Choice1 returns the scalar. Choice2 returns the
                    // first table from ReadTables and Choice3 the whole array, which holds one
                    // table because ReadTables gets count 1. ReadTables receives null nodes and
                    // language GetText1370 in full mode. Any other Option runs nothing and value
                    // stays null.
                    switch (result)
                    {
                        case ImportBase.Option.Choice0:
                            command.ExecuteNonQuery();
                            break;
                        case ImportBase.Option.Choice1:
                            value = command.ExecuteScalar();
                            break;
                        case ImportBase.Option.Choice2:
                            {
                                var reader = command.ExecuteReader();
                                value = this.ReadTables(reader, null, 1, StringTable.GetText1370(), false)[0];
                                reader.Close();
                                break;
                            }
                        case ImportBase.Option.Choice3:
                            {
                                var reader = command.ExecuteReader();
                                value = this.ReadTables(reader, null, 1, StringTable.GetText1370(), false);
                                reader.Close();
                                break;
                            }
                    }
                }
                catch (Exception ex)
                {
                    Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(ex);
                    if ((!quiet))
                    {
                        this.Rethrow(ex);
                    }
                    Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
                }
                // Drops run in creation order, part 1 first and the combining part last, each with
                // its own catch so one failure does not stop the rest when quiet is set.
                var lastDrop = checked(parts - 1);
                for (index = 0; index <= lastDrop; index = checked(index + 1))
                {
                    try
                    {
                        command.CommandText = drops[index];
                        command.CommandTimeout = commandTimeout;
                        command.Connection = Connection;
                        command.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(ex);
                        if ((!quiet))
                        {
                            this.Rethrow(ex);
                        }
                        Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
                    }
                }
            }
            // Batch mode ends and the queued rows are released, so the next batch needs a new
            // BeginBatch.
            IsBatching = false;
            BatchTable.Dispose();
            return value;
        }
        /// <summary>
        /// Cuts two characters from the end, where SelectStatement appends GetText2668 last, and
        /// wraps the rest in GetText2732 and GetText1723. SelectStatement uses the same wrapper for
        /// parent nodes.
        /// </summary>
        internal override string Subquery(SchemaNode node)
        {
            string query = this.SelectStatement(node);
            query = query.Substring(0, checked(query.Length - 2));
            string text = StringTable.GetText2732() + query + StringTable.GetText1723();
            return text;
        }
        /// <summary>
        /// Writes a DataTable back in three passes, keyed on the CachedString305 id and the
        /// GetText1530 flag. Rows with id 0 and flag false are inserted; a nonzero id with flag
        /// false is updated; a nonzero id with flag true is deleted. Rows with id 0 and flag true
        /// fall into none of the passes. Insert runs first, then update, then delete.
        /// </summary>
        internal override void SaveTable(string database, string tablePrefix, string table, DataTable rows)
        {
            this.InsertRows(database, tablePrefix, table, rows);
            this.UpdateRows(database, tablePrefix, table, rows);
            this.DeleteMarkedRows(database, tablePrefix, table, rows);
        }
        /// <summary>
        /// Runs the read at once and returns the value's text, or GetText4() when the query returns
        /// no rows. The text passes through ToSimplifiedChinese under the instance Language test.
        /// column and table go in as given, without trimming or lower-casing.
        /// </summary>
        internal override string ReadValue(string database, string table, string column)
        {
            string sql = StringTable.GetText2816() + column + StringTable.GetText2817() + database.Trim() + StringTable.LoadString424() + table + StringTable.GetText2818();
            object scalar = this.ExecuteScalar(sql);
            string text = scalar == null ? StringTable.GetText4() : scalar.ToString();
            if ((ConvertToSimplifiedChinese && Operators.CompareString(Language, StringTable.CachedString291(), false) == 0))
            {
                text = Translator.ToSimplifiedChinese(text);
            }
            string result = text;
            return result;
        }
        /// <summary>
        /// Goes through Execute, so it is queued while a batch is open. The table and column go in
        /// as given, and the value sits between GetText2822 and LoadString428.
        /// </summary>
        internal override void WriteValue(string database, string table, string column, string value)
        {
            string sql = StringTable.GetText2819() + database.Trim() + StringTable.LoadString424() + table + StringTable.GetText2820();
            sql = sql + StringTable.GetText2821() + column + StringTable.GetText2822() + value + StringTable.LoadString428();
            Execute(sql);
        }
        /// <summary>
        /// Looks up the table through GetText2791 and GetText2823, using the prefix and the
        /// lower-cased table name, and reports whether the reader returned any row. It runs at once
        /// with the reconnect-and-retry loop.
        /// </summary>
        internal override bool TableExists(string database, string tablePrefix, string table)
        {
            MySql.Data.MySqlClient.MySqlCommand command = new MySql.Data.MySqlClient.MySqlCommand();
            int attempts = 0;
            var exists = false;
            string sql = StringTable.GetText2791() + database.Trim() + StringTable.GetText2823() + tablePrefix + table.Trim().ToLower() + StringTable.LoadString428();
            while (true)
            {
                try
                {
                    command.CommandText = sql;
                    command.CommandTimeout = commandTimeout;
                    command.Connection = Connection;
                    var reader = command.ExecuteReader();
                    exists = reader.HasRows;
                    reader.Close();
                    break;
                }
                catch (Exception ex)
                {
                    Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(ex);
                    attempts = checked(attempts + 1);
                    if (attempts > step)
                    {
                        this.Rethrow(ex);
                    }
                    if (this.Connect(true) != 0)
                    {
                        this.Rethrow(ex);
                    }
                    Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
                }
            }
            bool result = exists;
            return result;
        }
        /// <summary>
        /// GetText2824 and GetText2642 frame the table reference; the statement runs, or is queued,
        /// through Execute.
        /// </summary>
        internal override void ClearTable(string database, string tablePrefix, string table)
        {
            string sql = StringTable.GetText2824();
            sql = sql + StringTable.GetText2642() + database.Trim() + StringTable.LoadString424() + tablePrefix + table.Trim().ToLower() + StringTable.GetText2665();
            Execute(sql);
        }
        /// <summary>
        /// Builds one statement for each row with a nonzero CachedString305 id and a false
        /// GetText1530 flag. It sets every other column to its formatted value, using the same type
        /// rules as InsertRows, and picks the row by its id. Statements are stored side by side
        /// from slot 0 and run one by one through Execute, so in an open batch they are queued in
        /// row order.
        /// </summary>
        internal override void UpdateRows(string database, string tablePrefix, string table, DataTable rows)
        {
            string[] statements = new string[checked(rows.Rows.Count - 1 + 1)];
            int column = 0;
            int row = 0;
            int index = 0;
            int count = 0;
            while ((row < rows.Rows.Count))
            {
                if ((Conversions.ToLong(rows.Rows[row][StringTable.CachedString305()]) != 0L && !Conversions.ToBoolean(rows.Rows[row][StringTable.GetText1530()])))
                {
                    statements[count] = StringTable.GetText2819() + database.Trim() + StringTable.LoadString424() + tablePrefix + table.Trim().ToLower() + StringTable.GetText2825();
                    {
                        var lastColumn = checked(rows.Columns.Count - 1);
                        for (column = 0; column <= lastColumn; column = checked(column + 1))
                        {
                            // Both the id column and the flag column are skipped; ColumnName is
                            // lower-cased before either comparison.
                            if ((Operators.CompareString(rows.Columns[column].ColumnName.ToLower(), StringTable.CachedString305(), false) != 0 && Operators.CompareString(rows.Columns[column].ColumnName.ToLower(), StringTable.GetText1530(), false) != 0))
                            {
                                statements[count] = statements[count] + StringTable.GetText2636() + rows.Columns[column].ColumnName + StringTable.GetText2826();
                                string dataType = rows.Columns[column].DataType.ToString().ToLower();
                                if ((Operators.CompareString(dataType, StringTable.GetText2707(), false) != 0))
                                {
                                    if ((Operators.CompareString(dataType, StringTable.GetText2708(), false) == 0))
                                    {
                                        statements[count] = statements[count] + StringTable.CachedString216() + Conversions.ToDate(rows.Rows[row][column]).ToString(StringTable.GetText2661()) + StringTable.GetText2689();
                                    }
                                    else
                                    {
                                        if ((Operators.CompareString(dataType, StringTable.GetText2709(), false) == 0))
                                        {
                                            statements[count] = statements[count] + Conversions.ToUInteger(rows.Rows[row][column]).ToString() + StringTable.GetText37();
                                        }
                                        else
                                        {
                                            if ((Operators.CompareString(dataType, StringTable.GetText2710(), false) == 0))
                                            {
                                                if ((Conversions.ToBoolean(rows.Rows[row][column])))
                                                {
                                                    statements[count] = statements[count] + StringTable.GetText2712();
                                                }
                                                else
                                                {
                                                    statements[count] = statements[count] + StringTable.GetText2713();
                                                }
                                            }
                                            else
                                            {
                                                if ((Operators.CompareString(dataType, StringTable.GetText2711(), false) == 0)) { statements[count] = statements[count] + Conversions.ToDecimal(rows.Rows[row][column]).ToString() + StringTable.GetText37(); }
                                                else
                                                {
                                                    if ((ConvertToSimplifiedChinese && Operators.CompareString(Language, StringTable.CachedString291(), false) == 0)) { statements[count] = statements[count] + StringTable.CachedString216() + this.EscapeValue(rows.Rows[row][column].ToString().Trim(), false) + StringTable.GetText2689(); }
                                                    else { statements[count] = statements[count] + StringTable.CachedString216() + this.EscapeValue(rows.Rows[row][column].ToString().Trim(), false) + StringTable.GetText2689(); }
                                                }
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    statements[count] = statements[count] + Conversions.ToULong(rows.Rows[row][column]).ToString() + StringTable.GetText37();
                                }
                            }
                        }
                    }
                    // Cuts the final value's trailing two characters, then adds CachedString217
                    // and GetText2827 with the id as an unsigned long. Id 42 ends the text with
                    // GetText2827, "42", GetText2668.
                    statements[count] = statements[count].Substring(0, checked(statements[count].Length - 2)) + StringTable.CachedString217();
                    statements[count] = statements[count] + StringTable.GetText2827() + Conversions.ToULong(rows.Rows[row][StringTable.CachedString305()]).ToString() + StringTable.GetText2668();
                    count = checked(count + 1);
                }
                row = checked(row + 1);
            }
            if ((count > 0))
            {
                {
                    var last = checked(rows.Rows.Count - 1);
                    // Goes over every row-count slot, but only the first count are filled; null
                    // slots are skipped.
                    for (index = 0; index <= last; index = checked(index + 1))
                    {
                        if ((statements[index] != null))
                        {
                            this.Execute(statements[index]);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Uses section.Key as the name for a call with a single section.
        /// </summary>
        internal override void Update(SectionDef section)
        {
            this.Update(section.Key, new SectionDef[1] { section });
        }
        /// <summary>
        /// Joins the statements for the leading non-null sections, each prefixed by three spaces
        /// and followed by CachedString326, and sends them as one Execute call. A null entry ends
        /// the list.
        /// </summary>
        internal override void Update(string name, SectionDef[] sections)
        {
            string sql = StringTable.GetText4();
            int last = checked(sections.Length - 1);
            int index = 0;
            for (; index <= last; index = checked(index + 1))
            {
                if ((sections[index] != null))
                {
                    sql = sql + Strings.Space(3) + this.BuildSectionStatement(sections[index]) + StringTable.CachedString326();
                }
                else
                {
                    break;
                }
            }
            this.Execute(sql);
        }
        /// <summary>
        /// Renders one SectionDef. It starts with GetText2828 and the table formed from Key, Group
        /// and Header, plus an optional Footer alias. One GetText2829 entry follows for each Lines
        /// element, then GetText2830 and the non-null values from slots 0–255 separated by
        /// GetText37. A Code tail, chosen like SelectStatement's Alias, comes last.
        /// </summary>
        private string BuildSectionStatement(SectionDef section)
        {
            string sql = StringTable.GetText2828();
            sql = sql + StringTable.GetText2747() + section.Key.Trim() + StringTable.LoadString424() + section.Group.Trim().ToLower() + section.Header.Trim().ToLower() + StringTable.GetText2636();
            if ((section.Footer.Trim().Length != 0))
            {
                sql = sql + StringTable.GetText2680() + section.Footer.Trim().ToLower() + StringTable.GetText2636();
            }
            if ((section.Lines != null))
            {
                {
                    var last = checked(section.Lines.Length - 1);
                    for (int index = 0; index <= last; index = checked(index + 1))
                    {
                        // Group is used here untrimmed and with its case kept, while the table
                        // reference above trims and lower-cases it.
                        sql = sql + StringTable.GetText2829() + section.Key.Trim() + StringTable.LoadString424() + section.Group + section.Lines[index].Trim().ToLower() + StringTable.GetText2636();
                        // Tokens is indexed with the Lines index, so when present it needs at
                        // least as many entries as Lines.
                        if ((section.Tokens != null))
                        {
                            sql = sql + StringTable.GetText2680() + section.Tokens[index].Trim().ToLower() + StringTable.GetText2636();
                        }
                    }
                }
            }
            sql += StringTable.GetText2830();
            {
                var anyValue = false;
                // ValueAt is asked for all 256 slots; each value is trimmed and followed by
                // GetText37.
                for (int index = 0; index <= 255; index = checked(index + 1))
                {
                    if ((section.ValueAt(index) != null))
                    {
                        sql = sql + section.ValueAt(index).Trim() + StringTable.GetText37();
                        anyValue = true;
                    }
                }
                // The last two characters are cut only when at least one value was added, so a
                // section with no values keeps GetText2830 intact.
                if (anyValue)
                {
                    sql = sql.Substring(0, checked(sql.Length - 2));
                }
            }
            // A blank Code, or one equal to GetText2719 after ToLower, gives GetText2726; any
            // other Code follows GetText2727 as given.
            if ((section.Code.Trim().Length == 0))
            {
                sql += StringTable.GetText2726();
            }
            else
            {
                if ((Operators.CompareString(section.Code.ToLower(), StringTable.GetText2719(), false) == 0))
                {
                    sql += StringTable.GetText2726();
                }
                else
                {
                    sql = sql + StringTable.GetText2727() + section.Code;
                }
            }
            sql += StringTable.GetText2668();
            // Logged under GetText2831 when DataStore.DebuggerAttached is true; the returned text
            // is the same either way.
            if ((DataStore.DebuggerAttached))
            {
                Logger.WriteLog(StringTable.GetText2831(), sql);
            }
            string result = sql;
            return result;
        }
    }
}
