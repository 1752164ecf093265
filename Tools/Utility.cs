/*
 * Supplies SQL Server catalog lists, mostly Service Broker objects, as DataTables for pick lists
 * and forms, plus a few single-value lookups and one command that switches brokering on or off.
 * Each method builds its T-SQL in a StringBuilder, runs it on a connection it creates and disposes
 * itself, and returns the first result set or one scalar value. Nothing is cached or shared
 * between calls, so the methods may be called in any order and each call sees the catalog as it is
 * at that moment. Most tables have one column called Name. Whether a blank first row is present
 * depends on each query and not on the method's suffix, so check the SQL before swapping one
 * method for another.
 */
namespace Tools
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    /// <summary>
    /// Static lookups that each open their own connection from UtilitySqlTools and switch to
    /// dbContext.Database first with USE. On any exception the message is logged and a default
    /// comes back instead: null for tables, null or empty text for strings, false for the flag.
    /// Callers must check for that default rather than expect an exception.
    /// </summary>
    public class Utility
    {
        /// <summary>
        /// Doubles every closing bracket so the value stays a single identifier inside the
        /// surrounding [ ]. For example, a]b becomes a]]b and is written as [a]]b]. A null name is
        /// returned as null, which puts an empty pair of brackets into the batch.
        /// </summary>
        private static string QuoteName(string name)
        {
            // Inside brackets only the closing bracket has to be doubled; an opening bracket or a
            // dot stays as it is. For example, x[y.z comes back unchanged and is written as
            // [x[y.z], one identifier and not a two-part name.
            return name == null ? name : name.Replace("]", "]]");
        }
        /// <summary>
        /// Gives a two-column table, Name and schemat, rather than the single Name column most
        /// other lookups return, so binding code must pick the column by name.
        /// </summary>
        public static DataTable schema_collections(DbContext dbContext)
        {
            try
            {
                // The connection string is read from UtilitySqlTools.Current on every call, so no
                // connection is held between lookups. The using block disposes the connection even
                // when Fill throws before the explicit Close is reached.
                using (SqlConnection conn = new SqlConnection(UtilitySqlTools.Current.ConnectionString()))
                {

                    // AppendLine ends each piece with a newline, and that newline is what
                    // separates the tokens. For example, "UNION ALL" has no trailing space, so
                    // joining it with Append instead would produce "UNION ALLSELECT" and the batch
                    // would fail.
                    StringBuilder sbSql = new StringBuilder();
                    // The batch starts with USE, so the catalog views below are read in the chosen
                    // database and not the connection's default one. USE returns no result set, so
                    // the SELECT's rows land in Tables[0].
                    sbSql.AppendLine(@"USE [" + QuoteName(dbContext.Database) + "];");
                    // The blank first row gives pick lists an empty "no choice" entry. In a UNION
                    // ALL the column names come from the first SELECT, so renaming these aliases
                    // renames the DataTable columns. Both branches must keep the same column
                    // count.
                    sbSql.AppendLine(@"SELECT '' [Name], '' schemat ");
                    sbSql.AppendLine(@"UNION ALL");
                    sbSql.AppendLine(@"SELECT   s.name [Name], sch.name schemat ");
                    sbSql.AppendLine(@"FROM  sys.xml_schema_collections s ");
                    // LEFT JOIN keeps a collection even if its schema row is missing; schemat is
                    // then null.
                    sbSql.AppendLine(@"LEFT JOIN sys.schemas sch on s.schema_id = sch.schema_id");
                    // Only SelectCommand is set on the adapter. It is used just to read rows into
                    // a DataSet, so the returned table has no insert, update or delete command
                    // behind it.
                    SqlDataAdapter da = new SqlDataAdapter();
                    da.SelectCommand = new SqlCommand();
                    da.SelectCommand.CommandText = sbSql.ToString();
                    // A timeout of 0 means the command waits without limit. A slow or blocked
                    // catalog query holds the calling thread until it returns.
                    da.SelectCommand.CommandTimeout = 0;
                    // The whole batch, USE included, goes to the server as a single text command.
                    // The USE therefore applies to the SELECT that follows it in that same batch.
                    da.SelectCommand.CommandType = CommandType.Text;
                    da.SelectCommand.Connection = conn;

                    // Fill adds one table to the DataSet for each result set that returns rows.
                    // Because USE returns none, the catalog rows are the only table.
                    DataSet dsTable = new DataSet();
                    // Fill opens the closed connection itself and closes it again when done, so no
                    // Open call is needed before it.
                    da.Fill(dsTable);
                    // By this point Fill has already closed the connection it opened, and calling
                    // Close on a closed connection has no effect.
                    conn.Close();
                    // The returned table still belongs to dsTable. A caller that tries to add it
                    // to another DataSet gets an exception unless it copies the table or removes
                    // it from dsTable first.
                    return dsTable.Tables[0];
                }
            }
            catch (Exception ex)
            {
                // Only the message text is logged; the stack trace and any inner exception are
                // dropped here.
                Logger.LoggerWriter.Current.WriteError(ex.Message);
            }
            // Reached only after the catch block, because the try block returns on every
            // successful path.
            return null;
        }
        /// <summary>
        /// Lists the name of every row in sys.database_principals, with no filter on type, after a
        /// blank row. The principals lookup returns the same names without the blank row.
        /// </summary>
        public static DataTable authorizations(DbContext dbContext)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(UtilitySqlTools.Current.ConnectionString()))
                {

                    StringBuilder sbSql = new StringBuilder();
                    // For example, a database named Sales]Old produces the line USE [Sales]]Old];
                    // and the server reads that back as the single name Sales]Old.
                    sbSql.AppendLine(@"USE [" + QuoteName(dbContext.Database) + "];");
                    // The aliases are bracketed, but Name without brackets gives the same column
                    // name. The brackets only matter for names that are not valid bare
                    // identifiers.
                    sbSql.AppendLine(@"SELECT '' [Name] ");
                    sbSql.AppendLine(@"UNION ALL");
                    sbSql.AppendLine(@"SELECT   name [Name] ");
                    // sys.database_principals is read in the database chosen by USE, so the names
                    // depend on dbContext.Database and not on the login's default database.
                    sbSql.AppendLine(@"FROM  sys.database_principals ");
                    SqlDataAdapter da = new SqlDataAdapter();
                    da.SelectCommand = new SqlCommand();
                    da.SelectCommand.CommandText = sbSql.ToString();
                    da.SelectCommand.CommandTimeout = 0;
                    da.SelectCommand.CommandType = CommandType.Text;
                    da.SelectCommand.Connection = conn;

                    DataSet dsTable = new DataSet();
                    da.Fill(dsTable);
                    conn.Close();
                    return dsTable.Tables[0];
                }
            }
            catch (Exception ex)
            {
                Logger.LoggerWriter.Current.WriteError(ex.Message);
            }
            return null;
        }
        /// <summary>
        /// Returns a blank row, then SELF and OWNER, then principal names. The first three rows are
        /// always present even when the database has no matching principal.
        /// </summary>
        public static DataTable execute_as(DbContext dbContext)
        {
            try
            {
                // Like every lookup here, this opens a new connection for a single query. Running
                // several lookups one after another therefore makes a separate round trip for
                // each.
                using (SqlConnection conn = new SqlConnection(UtilitySqlTools.Current.ConnectionString()))
                {

                    StringBuilder sbSql = new StringBuilder();
                    sbSql.AppendLine(@"USE [" + QuoteName(dbContext.Database) + "];");
                    sbSql.AppendLine(@"SELECT '' [Name] ");
                    sbSql.AppendLine(@"UNION ALL");
                    // SELF and OWNER are EXECUTE AS keywords listed ahead of real principals. A
                    // principal with either name would appear twice.
                    sbSql.AppendLine(@"SELECT 'SELF' [Name] ");
                    sbSql.AppendLine(@"UNION ALL");
                    sbSql.AppendLine(@"SELECT 'OWNER' [Name] ");
                    sbSql.AppendLine(@"UNION ALL");
                    // Principal names come back unbracketed. A caller that places one into EXECUTE
                    // AS text receives the bare name and does any quoting itself.
                    sbSql.AppendLine(@"SELECT   name [Name] ");
                    sbSql.AppendLine(@"FROM  sys.database_principals ");
                    // Only principals of type 'U' are added after the two keywords.
                    sbSql.AppendLine(@"where type = 'U' ");
                    SqlDataAdapter da = new SqlDataAdapter();
                    da.SelectCommand = new SqlCommand();
                    da.SelectCommand.CommandText = sbSql.ToString();
                    da.SelectCommand.CommandTimeout = 0;
                    da.SelectCommand.CommandType = CommandType.Text;
                    da.SelectCommand.Connection = conn;

                    DataSet dsTable = new DataSet();
                    da.Fill(dsTable);
                    conn.Close();
                    return dsTable.Tables[0];
                }
            }
            catch (Exception ex)
            {
                Logger.LoggerWriter.Current.WriteError(ex.Message);
            }
            return null;
        }
        /// <summary>
        /// Lists stored procedures that take no parameters, each as a bracketed three-part name,
        /// after a blank row.
        /// </summary>
        public static DataTable procedures(DbContext dbContext)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(UtilitySqlTools.Current.ConnectionString()))
                {

                    StringBuilder sbSql = new StringBuilder();
                    sbSql.AppendLine(@"USE [" + QuoteName(dbContext.Database) + "];");
                    sbSql.AppendLine(@"SELECT '' [Name] ");
                    sbSql.AppendLine(@"UNION ALL");
                    // The text is built as [catalog].[schema].[name]. For example, catalog Db1,
                    // schema dbo and name P gives [Db1].[dbo].[P].
                    sbSql.AppendLine(@"SELECT   '['+r.routine_catalog+'].['+r.routine_schema+'].['+r.routine_name+']' [Name] ");
                    // INFORMATION_SCHEMA views list only the objects the current login has
                    // permission to see, so two logins may get different lists from the same
                    // database.
                    sbSql.AppendLine(@"FROM  information_schema.routines r ");
                    // The LEFT JOIN with "p.specific_name is null" keeps only procedures that have
                    // no row in information_schema.parameters. A procedure with any parameter is
                    // left out, and each kept procedure appears once.
                    sbSql.AppendLine(@"left join information_schema.parameters p on r.specific_name = p.specific_name ");
                    // routine_type 'PROCEDURE' keeps functions out of the list, and the null test
                    // removes every procedure that has at least one parameter row.
                    sbSql.AppendLine(@"where routine_type = 'PROCEDURE' and p.specific_name is null ");
                    SqlDataAdapter da = new SqlDataAdapter();
                    da.SelectCommand = new SqlCommand();
                    da.SelectCommand.CommandText = sbSql.ToString();
                    da.SelectCommand.CommandTimeout = 0;
                    da.SelectCommand.CommandType = CommandType.Text;
                    da.SelectCommand.Connection = conn;

                    DataSet dsTable = new DataSet();
                    da.Fill(dsTable);
                    conn.Close();
                    return dsTable.Tables[0];
                }
            }
            catch (Exception ex)
            {
                Logger.LoggerWriter.Current.WriteError(ex.Message);
            }
            return null;
        }
        /// <summary>
        /// Returns a blank row followed by each queue as [schema].[queue] in a single Name column.
        /// </summary>
        public static DataTable queues(DbContext dbContext)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(UtilitySqlTools.Current.ConnectionString()))
                {

                    StringBuilder sbSql = new StringBuilder();
                    sbSql.AppendLine(@"USE [" + QuoteName(dbContext.Database) + "];");
                    sbSql.AppendLine(@"SELECT '' [Name] ");
                    sbSql.AppendLine(@"UNION ALL");
                    // The name is given as [schema].[queue]. If the schema row is missing,
                    // concatenating with null makes the whole value null, not an empty string.
                    sbSql.AppendLine(@"SELECT   '['+ sch.name+'].['+s.name+']' [Name] ");
                    // Rows come from the database chosen by USE, so the same call against a
                    // different dbContext.Database can give a different list.
                    sbSql.AppendLine(@"FROM  sys.service_queues s ");
                    sbSql.AppendLine(@"LEFT JOIN sys.schemas sch on s.schema_id = sch.schema_id");
                    SqlDataAdapter da = new SqlDataAdapter();
                    da.SelectCommand = new SqlCommand();
                    da.SelectCommand.CommandText = sbSql.ToString();
                    da.SelectCommand.CommandTimeout = 0;
                    da.SelectCommand.CommandType = CommandType.Text;
                    da.SelectCommand.Connection = conn;

                    DataSet dsTable = new DataSet();
                    da.Fill(dsTable);
                    conn.Close();
                    return dsTable.Tables[0];
                }
            }
            catch (Exception ex)
            {
                Logger.LoggerWriter.Current.WriteError(ex.Message);
            }
            return null;
        }
        /// <summary>
        /// Same rows as queues but without the blank first entry, for lists where a choice is
        /// required.
        /// </summary>
        public static DataTable queues_to_select(DbContext dbContext)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(UtilitySqlTools.Current.ConnectionString()))
                {

                    StringBuilder sbSql = new StringBuilder();
                    sbSql.AppendLine(@"USE [" + QuoteName(dbContext.Database) + "];");
                    // The name text is built the same way as in queues, so a value picked here
                    // matches a value from that list. The only difference is the missing blank
                    // row.
                    sbSql.AppendLine(@"SELECT   '['+ sch.name+'].['+s.name+']' [Name] ");
                    sbSql.AppendLine(@"FROM  sys.service_queues s ");
                    sbSql.AppendLine(@"LEFT JOIN sys.schemas sch on s.schema_id = sch.schema_id");
                    SqlDataAdapter da = new SqlDataAdapter();
                    da.SelectCommand = new SqlCommand();
                    da.SelectCommand.CommandText = sbSql.ToString();
                    da.SelectCommand.CommandTimeout = 0;
                    da.SelectCommand.CommandType = CommandType.Text;
                    da.SelectCommand.Connection = conn;

                    DataSet dsTable = new DataSet();
                    // Fill opens and closes the connection around the query, so the connection is
                    // already closed when the table is returned.
                    da.Fill(dsTable);
                    // Unlike the other methods there is no explicit Close here; disposing the
                    // connection at the end of the using block ends it instead.
                    return dsTable.Tables[0];
                }
            }
            catch (Exception ex)
            {
                Logger.LoggerWriter.Current.WriteError(ex.Message);
            }
            return null;
        }
        /// <summary>
        /// Contract names from sys.service_contracts, with no blank row. A database with no
        /// contracts gives an empty table that keeps its Name column.
        /// </summary>
        public static DataTable contracts(DbContext dbContext)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(UtilitySqlTools.Current.ConnectionString()))
                {

                    StringBuilder sbSql = new StringBuilder();
                    sbSql.AppendLine(@"USE [" + QuoteName(dbContext.Database) + "];");
                    // There is no blank row here. contracts_select and contracts_to_select return
                    // the same names with a leading blank entry.
                    sbSql.AppendLine(@"SELECT   name [Name] ");
                    // No ORDER BY is used, so the server decides the order of the rows. Sort in
                    // the caller if the display order matters.
                    sbSql.AppendLine(@"FROM  sys.service_contracts ");
                    SqlDataAdapter da = new SqlDataAdapter();
                    da.SelectCommand = new SqlCommand();
                    da.SelectCommand.CommandText = sbSql.ToString();
                    da.SelectCommand.CommandTimeout = 0;
                    da.SelectCommand.CommandType = CommandType.Text;
                    da.SelectCommand.Connection = conn;

                    DataSet dsTable = new DataSet();
                    da.Fill(dsTable);
                    conn.Close();
                    return dsTable.Tables[0];
                }
            }
            catch (Exception ex)
            {
                Logger.LoggerWriter.Current.WriteError(ex.Message);
            }
            return null;
        }
        /// <summary>
        /// Same contract names as contracts, preceded by one blank row.
        /// </summary>
        public static DataTable contracts_select(DbContext dbContext)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(UtilitySqlTools.Current.ConnectionString()))
                {

                    StringBuilder sbSql = new StringBuilder();
                    sbSql.AppendLine(@"USE [" + QuoteName(dbContext.Database) + "];");
                    // '' Name sets the column name for the whole union. The second branch's [Name]
                    // alias does not change it.
                    sbSql.AppendLine(@"SELECT '' Name");
                    sbSql.AppendLine(@"UNION ALL");
                    sbSql.AppendLine(@"SELECT   name [Name] ");
                    sbSql.AppendLine(@"FROM  sys.service_contracts ");
                    SqlDataAdapter da = new SqlDataAdapter();
                    da.SelectCommand = new SqlCommand();
                    da.SelectCommand.CommandText = sbSql.ToString();
                    da.SelectCommand.CommandTimeout = 0;
                    da.SelectCommand.CommandType = CommandType.Text;
                    da.SelectCommand.Connection = conn;

                    DataSet dsTable = new DataSet();
                    da.Fill(dsTable);
                    conn.Close();
                    return dsTable.Tables[0];
                }
            }
            catch (Exception ex)
            {
                Logger.LoggerWriter.Current.WriteError(ex.Message);
            }
            return null;
        }
        /// <summary>
        /// Returns exactly the rows of contracts_select; only the way the first column is aliased
        /// differs.
        /// </summary>
        public static DataTable contracts_to_select(DbContext dbContext)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(UtilitySqlTools.Current.ConnectionString()))
                {

                    StringBuilder sbSql = new StringBuilder();
                    sbSql.AppendLine(@"USE [" + QuoteName(dbContext.Database) + "];");
                    // The three ways of aliasing the first column ('' Name, '' AS Name, '' [Name])
                    // all produce a column called Name.
                    sbSql.AppendLine(@"SELECT '' AS Name");
                    sbSql.AppendLine(@"UNION ALL");
                    sbSql.AppendLine(@"SELECT   name [Name] ");
                    sbSql.AppendLine(@"FROM  sys.service_contracts ");
                    SqlDataAdapter da = new SqlDataAdapter();
                    da.SelectCommand = new SqlCommand();
                    da.SelectCommand.CommandText = sbSql.ToString();
                    da.SelectCommand.CommandTimeout = 0;
                    da.SelectCommand.CommandType = CommandType.Text;
                    da.SelectCommand.Connection = conn;

                    DataSet dsTable = new DataSet();
                    da.Fill(dsTable);
                    conn.Close();
                    return dsTable.Tables[0];
                }
            }
            catch (Exception ex)
            {
                Logger.LoggerWriter.Current.WriteError(ex.Message);
            }
            return null;
        }
        /// <summary>
        /// Returns a blank row, then DEFAULT, then each filegroup name, all in the Name column.
        /// </summary>
        public static DataTable filegroups(DbContext dbContext)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(UtilitySqlTools.Current.ConnectionString()))
                {
                    StringBuilder sbSql = new StringBuilder();
                    sbSql.AppendLine(@"USE [" + QuoteName(dbContext.Database) + "];");
                    sbSql.AppendLine(@"SELECT '' [Name] ");
                    sbSql.AppendLine(@"UNION ALL");
                    // DEFAULT is offered as a keyword ahead of the real filegroup names. It is the
                    // second row, after the blank one.
                    sbSql.AppendLine(@"SELECT 'DEFAULT' [Name] ");
                    sbSql.AppendLine(@"UNION ALL");
                    sbSql.AppendLine(@"SELECT   name [Name] ");
                    // sys.filegroups is read in the database chosen by USE, so the real names
                    // after DEFAULT belong to dbContext.Database.
                    sbSql.AppendLine(@"FROM  sys.filegroups ");
                    SqlDataAdapter da = new SqlDataAdapter();
                    da.SelectCommand = new SqlCommand();
                    da.SelectCommand.CommandText = sbSql.ToString();
                    da.SelectCommand.CommandTimeout = 0;
                    da.SelectCommand.CommandType = CommandType.Text;
                    da.SelectCommand.Connection = conn;

                    DataSet dsTable = new DataSet();
                    da.Fill(dsTable);
                    conn.Close();
                    return dsTable.Tables[0];
                }
            }
            catch (Exception ex)
            {
                Logger.LoggerWriter.Current.WriteError(ex.Message);
            }
            return null;
        }
        /// <summary>
        /// Message type names after a blank row. The sibling methods message_types_select,
        /// message_types_to_select and message_types_to read the same view and differ only in the
        /// blank row and the column alias.
        /// </summary>
        public static DataTable message_types(DbContext dbContext)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(UtilitySqlTools.Current.ConnectionString()))
                {

                    StringBuilder sbSql = new StringBuilder();
                    sbSql.AppendLine(@"USE [" + QuoteName(dbContext.Database) + "];");
                    sbSql.AppendLine(@"SELECT '' AS Name");
                    sbSql.AppendLine(@"UNION ALL");
                    // This branch has no alias, so the column takes the name Name from the first
                    // SELECT. Without that first row, as in message_types_select, the column is
                    // called name.
                    sbSql.AppendLine(@"SELECT   s.name ");
                    // The alias s is used only in the SELECT list; no join needs it.
                    sbSql.AppendLine(@"FROM sys.service_message_types s ");
                    SqlDataAdapter da = new SqlDataAdapter();
                    da.SelectCommand = new SqlCommand();
                    da.SelectCommand.CommandText = sbSql.ToString();
                    da.SelectCommand.CommandTimeout = 0;
                    da.SelectCommand.CommandType = CommandType.Text;
                    da.SelectCommand.Connection = conn;

                    DataSet dsTable = new DataSet();
                    da.Fill(dsTable);
                    conn.Close();
                    return dsTable.Tables[0];
                }
            }
            catch (Exception ex)
            {
                Logger.LoggerWriter.Current.WriteError(ex.Message);
            }
            return null;
        }
        /// <summary>
        /// Returns the message type names with no blank row, in a column called name (lower case).
        /// </summary>
        public static DataTable message_types_select(DbContext dbContext)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(UtilitySqlTools.Current.ConnectionString()))
                {

                    StringBuilder sbSql = new StringBuilder();
                    sbSql.AppendLine(@"USE [" + QuoteName(dbContext.Database) + "];");
                    // DataTable looks up columns without regard to case when no exact match
                    // exists, so row["Name"] still finds this lower-case name column.
                    sbSql.AppendLine(@"SELECT   s.name ");
                    sbSql.AppendLine(@"FROM sys.service_message_types s ");
                    SqlDataAdapter da = new SqlDataAdapter();
                    da.SelectCommand = new SqlCommand();
                    da.SelectCommand.CommandText = sbSql.ToString();
                    da.SelectCommand.CommandTimeout = 0;
                    da.SelectCommand.CommandType = CommandType.Text;
                    da.SelectCommand.Connection = conn;

                    DataSet dsTable = new DataSet();
                    da.Fill(dsTable);
                    conn.Close();
                    return dsTable.Tables[0];
                }
            }
            catch (Exception ex)
            {
                Logger.LoggerWriter.Current.WriteError(ex.Message);
            }
            return null;
        }
        /// <summary>
        /// Returns the queue a service uses as [schema].[queue], or null when no service has that
        /// name.
        /// </summary>
        public static string queue(DbContext dbContext, string service)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(UtilitySqlTools.Current.ConnectionString()))
                {

                    StringBuilder sbSql = new StringBuilder();
                    sbSql.AppendLine(@"USE [" + QuoteName(dbContext.Database) + "];");
                    sbSql.AppendLine(@"SELECT   '['+ sch.name+'].['+sq.name+']' [Name] ");
                    // Each usage row links one service to one queue, so a known service name gives
                    // a single row and ExecuteScalar takes its first column.
                    sbSql.AppendLine(@"from sys.service_queue_usages squ");
                    sbSql.AppendLine(@"left join sys.services s on squ.service_id = s.service_id");
                    sbSql.AppendLine(@"left join sys.service_queues sq on squ.service_queue_id = sq.object_id");
                    sbSql.AppendLine(@"LEFT JOIN sys.schemas sch on sq.schema_id = sch.schema_id");
                    // The service name is sent as a parameter, so it is matched as a value and
                    // never becomes part of the SQL text.
                    sbSql.AppendLine(@"where s.name = @name");
                    SqlCommand cmd = new SqlCommand();
                    cmd.CommandText = sbSql.ToString();
                    cmd.CommandTimeout = 0;
                    cmd.CommandType = CommandType.Text;
                    cmd.Connection = conn;
                    // AddWithValue types the parameter from the .NET string, so the name is sent
                    // as Unicode text and compared against s.name.
                    cmd.Parameters.AddWithValue("@name", service);
                    // ExecuteScalar needs an open connection, unlike Fill, so it is opened by hand
                    // here.
                    conn.Open();
                    // ExecuteScalar returns null when there are no rows. If the row exists but the
                    // concatenated name is null, the cast of DBNull to string throws. The catch
                    // below logs that and returns null.
                    var result = (string)cmd.ExecuteScalar();
                    // Close runs only after ExecuteScalar has succeeded. On an exception the using
                    // block still closes the connection when it disposes it.
                    conn.Close();
                    return result;
                }
            }
            catch (Exception ex)
            {
                Logger.LoggerWriter.Current.WriteError(ex.Message);
            }
            return null;
        }
        /// <summary>
        /// Returns the XML schema text of one collection, or an empty string when there are no rows
        /// or an error occurs.
        /// </summary>
        public static string xml_schema(DbContext dbContext, string principal, string schema_collection)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(UtilitySqlTools.Current.ConnectionString()))
                {

                    StringBuilder sbSql = new StringBuilder();

                    sbSql.AppendLine(@"USE [" + QuoteName(dbContext.Database) + "];");
                    // The first argument of xml_schema_namespace is the relational schema that
                    // owns the collection, fed from principal; the second is the collection name.
                    // Both go in as parameters and not as SQL text.
                    sbSql.AppendLine(@"select xml_schema_namespace(@dbo,@SchemaName) as text");
                    SqlDataAdapter da = new SqlDataAdapter();
                    da.SelectCommand = new SqlCommand();
                    da.SelectCommand.CommandText = sbSql.ToString();
                    da.SelectCommand.CommandTimeout = 0;
                    da.SelectCommand.CommandType = CommandType.Text;
                    // If either argument does not match an existing schema or collection, the call
                    // gives no usable schema text and the method ends up returning an empty
                    // string, the same as on error.
                    da.SelectCommand.Parameters.AddWithValue("@dbo", principal);
                    da.SelectCommand.Parameters.AddWithValue("@SchemaName", schema_collection);
                    da.SelectCommand.Connection = conn;

                    DataSet dsTable = new DataSet();
                    da.Fill(dsTable);
                    conn.Close();
                    // The function is called once in a SELECT without FROM, so a successful call
                    // gives exactly one row and only the first row is read.
                    if (dsTable.Tables[0].Rows.Count > 0)
                    {
                        // The xml value is turned into text with ToString. A DBNull result gives
                        // an empty string.
                        return dsTable.Tables[0].Rows[0].ItemArray[0].ToString();
                    }

                }
            }
            catch (Exception ex)
            {
                Logger.LoggerWriter.Current.WriteError(ex.Message);
            }
            return string.Empty;
        }
        /// <summary>
        /// Assembly names with no blank row. sys.assemblies is scoped to the database chosen by
        /// USE.
        /// </summary>
        public static DataTable assemblies(DbContext dbContext)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(UtilitySqlTools.Current.ConnectionString()))
                {
                    StringBuilder sbSql = new StringBuilder();
                    sbSql.AppendLine(@"USE [" + QuoteName(dbContext.Database) + "];");
                    sbSql.AppendLine(@"SELECT   name [Name] ");
                    sbSql.AppendLine(@"FROM  sys.assemblies ");
                    SqlDataAdapter da = new SqlDataAdapter();
                    da.SelectCommand = new SqlCommand();
                    da.SelectCommand.CommandText = sbSql.ToString();
                    da.SelectCommand.CommandTimeout = 0;
                    da.SelectCommand.CommandType = CommandType.Text;
                    da.SelectCommand.Connection = conn;

                    DataSet dsTable = new DataSet();
                    da.Fill(dsTable);
                    conn.Close();
                    return dsTable.Tables[0];
                }
            }
            catch (Exception ex)
            {
                Logger.LoggerWriter.Current.WriteError(ex.Message);
            }
            return null;
        }
        /// <summary>
        /// Returns conversation group ids in a column named Name, with a null first row in place of
        /// the blank entry used by the other lookups.
        /// </summary>
        public static DataTable conversation_groups(DbContext dbContext)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(UtilitySqlTools.Current.ConnectionString()))
                {

                    StringBuilder sbSql = new StringBuilder();
                    sbSql.AppendLine(@"USE [" + QuoteName(dbContext.Database) + "];");
                    // The leading null, not '', lets the UNION keep conversation_group_id's
                    // uniqueidentifier type. The first row is therefore DBNull and the other rows
                    // are Guid values.
                    sbSql.AppendLine(@"SELECT null AS Name");
                    sbSql.AppendLine(@"UNION ALL");
                    // Reading a value gives a Guid, or DBNull for the first row. Calling ToString
                    // on that DBNull yields an empty string, so a text display still shows a blank
                    // first entry.
                    sbSql.AppendLine(@"SELECT   conversation_group_id [Name] ");
                    sbSql.AppendLine(@"FROM  sys.conversation_groups ");


                    SqlDataAdapter da = new SqlDataAdapter();
                    da.SelectCommand = new SqlCommand();
                    da.SelectCommand.CommandText = sbSql.ToString();
                    da.SelectCommand.CommandTimeout = 0;
                    da.SelectCommand.CommandType = CommandType.Text;
                    da.SelectCommand.Connection = conn;

                    DataSet dsTable = new DataSet();
                    da.Fill(dsTable);
                    conn.Close();
                    return dsTable.Tables[0];
                }
            }
            catch (Exception ex)
            {
                Logger.LoggerWriter.Current.WriteError(ex.Message);
            }
            return null;
        }
        /// <summary>
        /// Lists conversation handles as upper-case text after a blank row, so the column is a
        /// string column and not a Guid column.
        /// </summary>
        public static DataTable conversations(DbContext dbContext)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(UtilitySqlTools.Current.ConnectionString()))
                {
                    StringBuilder sbSql = new StringBuilder();
                    sbSql.AppendLine(@"USE [" + QuoteName(dbContext.Database) + "];");
                    sbSql.AppendLine(@"SELECT '' Name");
                    sbSql.AppendLine(@"UNION ALL");
                    // Handles are cast to nvarchar(max) so the blank '' row can be unioned with
                    // them. Upper makes the hex digits uppercase, so a handle prints as 1A2B...
                    // and not 1a2b....
                    sbSql.AppendLine(@"SELECT   Upper(cast(conversation_handle as nvarchar(max))) [Name] ");
                    // A conversation between two services in the same database has an endpoint row
                    // for each side, so it appears here under two different handles.
                    sbSql.AppendLine(@"FROM  sys.conversation_endpoints ");
                    SqlDataAdapter da = new SqlDataAdapter();
                    da.SelectCommand = new SqlCommand();
                    da.SelectCommand.CommandText = sbSql.ToString();
                    da.SelectCommand.CommandTimeout = 0;
                    da.SelectCommand.CommandType = CommandType.Text;
                    da.SelectCommand.Connection = conn;

                    DataSet dsTable = new DataSet();
                    da.Fill(dsTable);
                    conn.Close();
                    return dsTable.Tables[0];
                }
            }
            catch (Exception ex)
            {
                Logger.LoggerWriter.Current.WriteError(ex.Message);
            }
            return null;
        }
        /// <summary>
        /// Service names after a blank row. services_select returns the same names without it.
        /// </summary>
        public static DataTable services(DbContext dbContext)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(UtilitySqlTools.Current.ConnectionString()))
                {
                    StringBuilder sbSql = new StringBuilder();
                    sbSql.AppendLine(@"USE [" + QuoteName(dbContext.Database) + "];");
                    sbSql.AppendLine(@"SELECT '' Name");
                    sbSql.AppendLine(@"UNION ALL");
                    sbSql.AppendLine(@"SELECT   s.name [Name]");
                    sbSql.AppendLine(@"FROM sys.services s ");
                    SqlDataAdapter da = new SqlDataAdapter();
                    da.SelectCommand = new SqlCommand();
                    da.SelectCommand.CommandText = sbSql.ToString();
                    da.SelectCommand.CommandTimeout = 0;
                    da.SelectCommand.CommandType = CommandType.Text;
                    da.SelectCommand.Connection = conn;

                    DataSet dsTable = new DataSet();
                    da.Fill(dsTable);
                    conn.Close();
                    return dsTable.Tables[0];
                }
            }
            catch (Exception ex)
            {
                Logger.LoggerWriter.Current.WriteError(ex.Message);
            }
            return null;
        }
        /// <summary>
        /// Returns only the service names, with no blank first row, in the Name column.
        /// </summary>
        public static DataTable services_select(DbContext dbContext)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(UtilitySqlTools.Current.ConnectionString()))
                {
                    StringBuilder sbSql = new StringBuilder();
                    sbSql.AppendLine(@"USE [" + QuoteName(dbContext.Database) + "];");
                    sbSql.AppendLine(@"SELECT   s.name [Name]");
                    sbSql.AppendLine(@"FROM sys.services s ");
                    SqlDataAdapter da = new SqlDataAdapter();
                    da.SelectCommand = new SqlCommand();
                    da.SelectCommand.CommandText = sbSql.ToString();
                    da.SelectCommand.CommandTimeout = 0;
                    da.SelectCommand.CommandType = CommandType.Text;
                    da.SelectCommand.Connection = conn;

                    DataSet dsTable = new DataSet();
                    da.Fill(dsTable);
                    conn.Close();
                    return dsTable.Tables[0];
                }
            }
            catch (Exception ex)
            {
                Logger.LoggerWriter.Current.WriteError(ex.Message);
            }
            return null;
        }
        /// <summary>
        /// Certificate names from the database chosen by USE, after a blank row.
        /// master_certificates returns the same shape of table but reads from master.
        /// </summary>
        public static DataTable certificates(DbContext dbContext)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(UtilitySqlTools.Current.ConnectionString()))
                {
                    StringBuilder sbSql = new StringBuilder();

                    sbSql.AppendLine(@"USE [" + QuoteName(dbContext.Database) + "];");
                    sbSql.AppendLine(@"SELECT '' AS Name");
                    sbSql.AppendLine(@"UNION ALL");
                    sbSql.AppendLine(@"SELECT   name [Name] ");
                    sbSql.AppendLine(@"FROM  sys.certificates ");
                    SqlDataAdapter da = new SqlDataAdapter();
                    da.SelectCommand = new SqlCommand();
                    da.SelectCommand.CommandText = sbSql.ToString();
                    da.SelectCommand.CommandTimeout = 0;
                    da.SelectCommand.CommandType = CommandType.Text;
                    da.SelectCommand.Connection = conn;

                    DataSet dsTable = new DataSet();
                    da.Fill(dsTable);
                    conn.Close();
                    return dsTable.Tables[0];
                }
            }
            catch (Exception ex)
            {
                Logger.LoggerWriter.Current.WriteError(ex.Message);
            }
            return null;
        }
        /// <summary>
        /// Lists certificates stored in master after a blank row, whatever database dbContext
        /// names.
        /// </summary>
        public static DataTable master_certificates(DbContext dbContext)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(UtilitySqlTools.Current.ConnectionString()))
                {
                    StringBuilder sbSql = new StringBuilder();
                    // The USE still runs, so a dbContext.Database that is missing or cannot be
                    // opened fails the whole batch, even though the rows come from master.
                    sbSql.AppendLine(@"USE [" + QuoteName(dbContext.Database) + "];");
                    sbSql.AppendLine(@"SELECT '' AS Name");
                    sbSql.AppendLine(@"UNION ALL");
                    sbSql.AppendLine(@"SELECT   name [Name] ");
                    // The three-part name reads certificates from master, whatever database the
                    // USE line selected.
                    sbSql.AppendLine(@"FROM  master.sys.certificates ");
                    SqlDataAdapter da = new SqlDataAdapter();
                    da.SelectCommand = new SqlCommand();
                    da.SelectCommand.CommandText = sbSql.ToString();
                    da.SelectCommand.CommandTimeout = 0;
                    da.SelectCommand.CommandType = CommandType.Text;
                    da.SelectCommand.Connection = conn;

                    DataSet dsTable = new DataSet();
                    da.Fill(dsTable);
                    conn.Close();
                    return dsTable.Tables[0];
                }
            }
            catch (Exception ex)
            {
                Logger.LoggerWriter.Current.WriteError(ex.Message);
            }
            return null;
        }
        /// <summary>
        /// Certificate names of the current database with no blank row; it matches certificates
        /// minus its first row.
        /// </summary>
        public static DataTable certificates_select(DbContext dbContext)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(UtilitySqlTools.Current.ConnectionString()))
                {
                    StringBuilder sbSql = new StringBuilder();

                    sbSql.AppendLine(@"USE [" + QuoteName(dbContext.Database) + "];");
                    sbSql.AppendLine(@"SELECT   name [Name] ");
                    sbSql.AppendLine(@"FROM  sys.certificates ");
                    SqlDataAdapter da = new SqlDataAdapter();
                    da.SelectCommand = new SqlCommand();
                    da.SelectCommand.CommandText = sbSql.ToString();
                    da.SelectCommand.CommandTimeout = 0;
                    da.SelectCommand.CommandType = CommandType.Text;
                    da.SelectCommand.Connection = conn;

                    DataSet dsTable = new DataSet();
                    da.Fill(dsTable);
                    conn.Close();
                    return dsTable.Tables[0];
                }
            }
            catch (Exception ex)
            {
                Logger.LoggerWriter.Current.WriteError(ex.Message);
            }
            return null;
        }
        /// <summary>
        /// Message type names after a blank row, with the column aliased Name.
        /// </summary>
        public static DataTable message_types_to_select(DbContext dbContext)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(UtilitySqlTools.Current.ConnectionString()))
                {
                    StringBuilder sbSql = new StringBuilder();
                    sbSql.AppendLine(@"USE [" + QuoteName(dbContext.Database) + "];");
                    // A string literal used as a column alias, as in AS 'Name', is accepted by
                    // T-SQL and gives the same column name as AS Name.
                    sbSql.AppendLine(@"SELECT '' AS 'Name'");
                    sbSql.AppendLine(@"UNION ALL");
                    sbSql.AppendLine(@"SELECT   c.name [Name] ");
                    sbSql.AppendLine(@"FROM sys.service_message_types c ");
                    SqlDataAdapter da = new SqlDataAdapter();
                    da.SelectCommand = new SqlCommand();
                    da.SelectCommand.CommandText = sbSql.ToString();
                    da.SelectCommand.CommandTimeout = 0;
                    da.SelectCommand.CommandType = CommandType.Text;
                    da.SelectCommand.Connection = conn;

                    DataSet dsTable = new DataSet();
                    da.Fill(dsTable);
                    conn.Close();
                    return dsTable.Tables[0];
                }
            }
            catch (Exception ex)
            {
                Logger.LoggerWriter.Current.WriteError(ex.Message);
            }
            return null;
        }
        /// <summary>
        /// Lists the contracts bound to one named service. An unknown or null name gives an empty
        /// table, not null.
        /// </summary>
        public static DataTable contracts_in_service(DbContext dbContext, string service)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(UtilitySqlTools.Current.ConnectionString()))
                {

                    StringBuilder sbSql = new StringBuilder();
                    sbSql.AppendLine(@"USE [" + QuoteName(dbContext.Database) + "];");
                    // A contract is listed once for each usage row linking it to the service, so
                    // the table has as many rows as there are bindings.
                    sbSql.AppendLine(@"SELECT   sc.name [Name] ");
                    sbSql.AppendLine(@"from sys.service_contract_usages scu");
                    // The filter on s.name drops the rows where the LEFT JOINs found no match, so
                    // the joins act as inner joins here.
                    sbSql.AppendLine(@"left join sys.services s on scu.service_id = s.service_id");
                    sbSql.AppendLine(@"left join sys.service_contracts sc on scu.service_contract_id = sc.service_contract_id");
                    sbSql.AppendLine(@"where s.name = @service");

                    SqlDataAdapter da = new SqlDataAdapter();
                    da.SelectCommand = new SqlCommand();
                    da.SelectCommand.CommandText = sbSql.ToString();
                    da.SelectCommand.CommandTimeout = 0;
                    da.SelectCommand.CommandType = CommandType.Text;
                    da.SelectCommand.Connection = conn;
                    // The parameter is added after the connection has been assigned; the order
                    // does not matter as long as both are set before Fill runs.
                    da.SelectCommand.Parameters.AddWithValue("@service", service);
                    DataSet dsTable = new DataSet();
                    da.Fill(dsTable);
                    conn.Close();
                    return dsTable.Tables[0];
                }
            }
            catch (Exception ex)
            {
                Logger.LoggerWriter.Current.WriteError(ex.Message);
            }
            return null;
        }
        /// <summary>
        /// Lists every contract not bound to the named service; it complements
        /// contracts_in_service. For an unknown or null name the subquery is empty and all
        /// contracts are returned.
        /// </summary>
        public static DataTable contracts_not_service(DbContext dbContext, string service)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(UtilitySqlTools.Current.ConnectionString()))
                {

                    StringBuilder sbSql = new StringBuilder();
                    sbSql.AppendLine(@"USE [" + QuoteName(dbContext.Database) + "];");
                    sbSql.AppendLine(@"SELECT   sc.name [Name] ");
                    // The outer query lists each contract once, because it reads
                    // sys.service_contracts directly and not through the usage table.
                    sbSql.AppendLine(@"from sys.service_contracts sc");
                    // The inner alias sc hides the outer sc, so the subquery compares against its
                    // own joined contract ids.
                    sbSql.AppendLine(@"where sc.service_contract_id not in (select sc.service_contract_id from sys.service_contract_usages scu");
                    sbSql.AppendLine(@"left join sys.services s on scu.service_id = s.service_id");
                    sbSql.AppendLine(@"left join sys.service_contracts sc on scu.service_contract_id = sc.service_contract_id");
                    sbSql.AppendLine(@"where s.name = @service)");

                    SqlDataAdapter da = new SqlDataAdapter();
                    da.SelectCommand = new SqlCommand();
                    da.SelectCommand.CommandText = sbSql.ToString();
                    da.SelectCommand.CommandTimeout = 0;
                    da.SelectCommand.CommandType = CommandType.Text;
                    da.SelectCommand.Connection = conn;
                    // The same @service value is used only inside the NOT IN subquery; the outer
                    // query has no filter of its own.
                    da.SelectCommand.Parameters.AddWithValue("@service", service);
                    DataSet dsTable = new DataSet();
                    da.Fill(dsTable);
                    conn.Close();
                    return dsTable.Tables[0];
                }
            }
            catch (Exception ex)
            {
                Logger.LoggerWriter.Current.WriteError(ex.Message);
            }
            return null;
        }
        /// <summary>
        /// Returns the same rows as message_types_select, but with the column aliased Name instead
        /// of name.
        /// </summary>
        public static DataTable message_types_to(DbContext dbContext)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(UtilitySqlTools.Current.ConnectionString()))
                {

                    StringBuilder sbSql = new StringBuilder();
                    sbSql.AppendLine(@"USE [" + QuoteName(dbContext.Database) + "];");
                    sbSql.AppendLine(@"SELECT   c.name [Name] ");
                    sbSql.AppendLine(@"FROM sys.service_message_types c ");
                    SqlDataAdapter da = new SqlDataAdapter();
                    da.SelectCommand = new SqlCommand();
                    da.SelectCommand.CommandText = sbSql.ToString();
                    da.SelectCommand.CommandTimeout = 0;
                    da.SelectCommand.CommandType = CommandType.Text;
                    da.SelectCommand.Connection = conn;

                    DataSet dsTable = new DataSet();
                    da.Fill(dsTable);
                    conn.Close();
                    return dsTable.Tables[0];
                }
            }
            catch (Exception ex)
            {
                Logger.LoggerWriter.Current.WriteError(ex.Message);
            }
            return null;
        }
        /// <summary>
        /// Route names from sys.routes after a blank row.
        /// </summary>
        public static DataTable routes(DbContext dbContext)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(UtilitySqlTools.Current.ConnectionString()))
                {

                    StringBuilder sbSql = new StringBuilder();
                    sbSql.AppendLine(@"USE [" + QuoteName(dbContext.Database) + "];");
                    sbSql.AppendLine(@"SELECT '' Name");
                    sbSql.AppendLine(@"UNION ALL");
                    sbSql.AppendLine(@"SELECT   r.name [Name] ");
                    // sys.routes belongs to each database, so the names come from the database
                    // chosen by USE.
                    sbSql.AppendLine(@"FROM sys.routes r ");
                    SqlDataAdapter da = new SqlDataAdapter();
                    da.SelectCommand = new SqlCommand();
                    da.SelectCommand.CommandText = sbSql.ToString();
                    da.SelectCommand.CommandTimeout = 0;
                    da.SelectCommand.CommandType = CommandType.Text;
                    da.SelectCommand.Connection = conn;

                    DataSet dsTable = new DataSet();
                    da.Fill(dsTable);
                    conn.Close();
                    return dsTable.Tables[0];
                }
            }
            catch (Exception ex)
            {
                Logger.LoggerWriter.Current.WriteError(ex.Message);
            }
            return null;
        }
        /// <summary>
        /// Route names with no blank row.
        /// </summary>
        public static DataTable routes_select(DbContext dbContext)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(UtilitySqlTools.Current.ConnectionString()))
                {

                    StringBuilder sbSql = new StringBuilder();
                    sbSql.AppendLine(@"USE [" + QuoteName(dbContext.Database) + "];");
                    sbSql.AppendLine(@"SELECT   r.name [Name] ");
                    sbSql.AppendLine(@"FROM sys.routes r ");
                    SqlDataAdapter da = new SqlDataAdapter();
                    da.SelectCommand = new SqlCommand();
                    da.SelectCommand.CommandText = sbSql.ToString();
                    da.SelectCommand.CommandTimeout = 0;
                    da.SelectCommand.CommandType = CommandType.Text;
                    da.SelectCommand.Connection = conn;

                    DataSet dsTable = new DataSet();
                    da.Fill(dsTable);
                    conn.Close();
                    return dsTable.Tables[0];
                }
            }
            catch (Exception ex)
            {
                Logger.LoggerWriter.Current.WriteError(ex.Message);
            }
            return null;
        }
        /// <summary>
        /// Returns a blank row followed by the names of endpoints whose type_desc is
        /// SERVICE_BROKER.
        /// </summary>
        public static DataTable endpoints(DbContext dbContext)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(UtilitySqlTools.Current.ConnectionString()))
                {
                    StringBuilder sbSql = new StringBuilder();
                    sbSql.AppendLine(@"USE [" + QuoteName(dbContext.Database) + "];");
                    sbSql.AppendLine(@"SELECT '' Name");
                    sbSql.AppendLine(@"UNION ALL");
                    // A server has at most one Service Broker endpoint, so this table usually
                    // holds the blank row and zero or one name.
                    sbSql.AppendLine(@"SELECT   e.name [Name] ");
                    sbSql.AppendLine(@"FROM sys.endpoints e ");
                    // Endpoints are server-wide. The USE line does not narrow this list; only the
                    // type filter does.
                    sbSql.AppendLine(@"WHERE e.type_desc = 'SERVICE_BROKER'");
                    SqlDataAdapter da = new SqlDataAdapter();
                    da.SelectCommand = new SqlCommand();
                    da.SelectCommand.CommandText = sbSql.ToString();
                    da.SelectCommand.CommandTimeout = 0;
                    da.SelectCommand.CommandType = CommandType.Text;
                    da.SelectCommand.Connection = conn;

                    DataSet dsTable = new DataSet();
                    da.Fill(dsTable);
                    conn.Close();
                    return dsTable.Tables[0];
                }
            }
            catch (Exception ex)
            {
                Logger.LoggerWriter.Current.WriteError(ex.Message);
            }
            return null;
        }
        /// <summary>
        /// Same filter as endpoints, without the blank row. With no broker endpoint the table is
        /// empty but still has its Name column.
        /// </summary>
        public static DataTable endpoints_select(DbContext dbContext)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(UtilitySqlTools.Current.ConnectionString()))
                {
                    StringBuilder sbSql = new StringBuilder();
                    sbSql.AppendLine(@"USE [" + QuoteName(dbContext.Database) + "];");
                    sbSql.AppendLine(@"SELECT   e.name [Name] ");
                    sbSql.AppendLine(@"FROM sys.endpoints e ");
                    sbSql.AppendLine(@"WHERE e.type_desc = 'SERVICE_BROKER'");
                    SqlDataAdapter da = new SqlDataAdapter();
                    da.SelectCommand = new SqlCommand();
                    da.SelectCommand.CommandText = sbSql.ToString();
                    da.SelectCommand.CommandTimeout = 0;
                    da.SelectCommand.CommandType = CommandType.Text;
                    da.SelectCommand.Connection = conn;

                    DataSet dsTable = new DataSet();
                    da.Fill(dsTable);
                    conn.Close();
                    return dsTable.Tables[0];
                }
            }
            catch (Exception ex)
            {
                Logger.LoggerWriter.Current.WriteError(ex.Message);
            }
            return null;
        }
        /// <summary>
        /// Every principal name in the database chosen by USE, with no blank row and no type
        /// filter.
        /// </summary>
        public static DataTable principals(DbContext dbContext)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(UtilitySqlTools.Current.ConnectionString()))
                {
                    StringBuilder sbSql = new StringBuilder();
                    sbSql.AppendLine(@"USE [" + QuoteName(dbContext.Database) + "];");
                    sbSql.AppendLine(@"SELECT   e.name [Name] ");
                    sbSql.AppendLine(@"FROM sys.database_principals e ");
                    SqlDataAdapter da = new SqlDataAdapter();
                    da.SelectCommand = new SqlCommand();
                    da.SelectCommand.CommandText = sbSql.ToString();
                    da.SelectCommand.CommandTimeout = 0;
                    da.SelectCommand.CommandType = CommandType.Text;
                    da.SelectCommand.Connection = conn;

                    DataSet dsTable = new DataSet();
                    da.Fill(dsTable);
                    conn.Close();
                    return dsTable.Tables[0];
                }
            }
            catch (Exception ex)
            {
                Logger.LoggerWriter.Current.WriteError(ex.Message);
            }
            return null;
        }
        /// <summary>
        /// Principal names restricted by the type filter below, with no blank row.
        /// </summary>
        public static DataTable logins(DbContext dbContext)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(UtilitySqlTools.Current.ConnectionString()))
                {
                    StringBuilder sbSql = new StringBuilder();
                    sbSql.AppendLine(@"USE [" + QuoteName(dbContext.Database) + "];");
                    sbSql.AppendLine(@"SELECT   e.name [Name] ");
                    sbSql.AppendLine(@"FROM sys.database_principals e ");
                    // Only database principals of type 'S' are listed.
                    sbSql.AppendLine(@"where e.type = 'S'");
                    SqlDataAdapter da = new SqlDataAdapter();
                    da.SelectCommand = new SqlCommand();
                    da.SelectCommand.CommandText = sbSql.ToString();
                    da.SelectCommand.CommandTimeout = 0;
                    da.SelectCommand.CommandType = CommandType.Text;
                    da.SelectCommand.Connection = conn;

                    DataSet dsTable = new DataSet();
                    da.Fill(dsTable);
                    conn.Close();
                    return dsTable.Tables[0];
                }
            }
            catch (Exception ex)
            {
                Logger.LoggerWriter.Current.WriteError(ex.Message);
            }
            return null;
        }
        /// <summary>
        /// Lists each built-in permission name once, sorted, after a blank row.
        /// </summary>
        public static DataTable permissions(DbContext dbContext)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(UtilitySqlTools.Current.ConnectionString()))
                {
                    StringBuilder sbSql = new StringBuilder();
                    sbSql.AppendLine(@"USE [" + QuoteName(dbContext.Database) + "];");
                    sbSql.AppendLine(@"SELECT '' Name");
                    sbSql.AppendLine(@"UNION ALL");
                    // DISTINCT applies only to this branch. The blank row is a separate branch and
                    // still appears once.
                    sbSql.AppendLine(@"SELECT   distinct permission_name [Name] ");
                    // ORDER BY 1 sorts the whole union, not just this branch. The empty string
                    // sorts before any name, so the blank entry stays first.
                    sbSql.AppendLine(@"from sys.fn_builtin_permissions(null) order by 1");
                    SqlDataAdapter da = new SqlDataAdapter();
                    da.SelectCommand = new SqlCommand();
                    da.SelectCommand.CommandText = sbSql.ToString();
                    da.SelectCommand.CommandTimeout = 0;
                    da.SelectCommand.CommandType = CommandType.Text;
                    da.SelectCommand.Connection = conn;

                    DataSet dsTable = new DataSet();
                    da.Fill(dsTable);
                    conn.Close();
                    return dsTable.Tables[0];
                }
            }
            catch (Exception ex)
            {
                Logger.LoggerWriter.Current.WriteError(ex.Message);
            }
            return null;
        }
        /// <summary>
        /// Remote service binding names from the database chosen by USE, after a blank row.
        /// </summary>
        public static DataTable remote_bindings(DbContext dbContext)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(UtilitySqlTools.Current.ConnectionString()))
                {
                    StringBuilder sbSql = new StringBuilder();
                    sbSql.AppendLine(@"USE [" + QuoteName(dbContext.Database) + "];");
                    sbSql.AppendLine(@"SELECT '' Name");
                    sbSql.AppendLine(@"UNION ALL");
                    sbSql.AppendLine(@"SELECT   name [Name] ");
                    sbSql.AppendLine(@"from sys.remote_service_bindings");
                    SqlDataAdapter da = new SqlDataAdapter();
                    da.SelectCommand = new SqlCommand();
                    da.SelectCommand.CommandText = sbSql.ToString();
                    da.SelectCommand.CommandTimeout = 0;
                    da.SelectCommand.CommandType = CommandType.Text;
                    da.SelectCommand.Connection = conn;
                    DataSet dsTable = new DataSet();
                    da.Fill(dsTable);
                    conn.Close();
                    return dsTable.Tables[0];
                }
            }
            catch (Exception ex)
            {
                Logger.LoggerWriter.Current.WriteError(ex.Message);
            }
            return null;
        }
        /// <summary>
        /// Schema names from sys.schemas after a blank row; the system schemas are included because
        /// nothing filters them.
        /// </summary>
        public static DataTable schemas(DbContext dbContext)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(UtilitySqlTools.Current.ConnectionString()))
                {

                    StringBuilder sbSql = new StringBuilder();
                    sbSql.AppendLine(@"USE [" + QuoteName(dbContext.Database) + "];");
                    sbSql.AppendLine(@"SELECT '' Name");
                    sbSql.AppendLine(@"UNION ALL");
                    sbSql.AppendLine(@"SELECT   name [Name] ");
                    sbSql.AppendLine(@"from sys.schemas");
                    SqlDataAdapter da = new SqlDataAdapter();
                    da.SelectCommand = new SqlCommand();
                    da.SelectCommand.CommandText = sbSql.ToString();
                    da.SelectCommand.CommandTimeout = 0;
                    da.SelectCommand.CommandType = CommandType.Text;
                    da.SelectCommand.Connection = conn;
                    DataSet dsTable = new DataSet();
                    da.Fill(dsTable);
                    conn.Close();
                    return dsTable.Tables[0];
                }
            }
            catch (Exception ex)
            {
                Logger.LoggerWriter.Current.WriteError(ex.Message);
            }
            return null;
        }
        /// <summary>
        /// Event notification type names after a blank row, sorted by name.
        /// </summary>
        public static DataTable notifications(DbContext dbContext)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(UtilitySqlTools.Current.ConnectionString()))
                {
                    StringBuilder sbSql = new StringBuilder();
                    sbSql.AppendLine(@"USE [" + QuoteName(dbContext.Database) + "];");
                    sbSql.AppendLine(@"SELECT '' Name");
                    sbSql.AppendLine(@"UNION ALL");
                    sbSql.AppendLine(@"SELECT   type_name [Name] ");
                    sbSql.AppendLine(@"from sys.event_notification_event_types ");
                    // The two broker event types are left out here because broker_notifications
                    // offers them as their own list.
                    sbSql.AppendLine(@"where type_name not in ('QUEUE_ACTIVATION','BROKER_QUEUE_DISABLED')");
                    // Sorting the whole union keeps the blank entry on top, because '' sorts
                    // before every type name.
                    sbSql.AppendLine(@"order by 1");

                    SqlDataAdapter da = new SqlDataAdapter();
                    da.SelectCommand = new SqlCommand();
                    da.SelectCommand.CommandText = sbSql.ToString();
                    da.SelectCommand.CommandTimeout = 0;
                    da.SelectCommand.CommandType = CommandType.Text;
                    da.SelectCommand.Connection = conn;

                    DataSet dsTable = new DataSet();
                    da.Fill(dsTable);
                    conn.Close();
                    return dsTable.Tables[0];
                }
            }
            catch (Exception ex)
            {
                Logger.LoggerWriter.Current.WriteError(ex.Message);
            }
            return null;
        }
        /// <summary>
        /// Returns a blank row followed by the two queue event names that notifications leaves out.
        /// </summary>
        public static DataTable broker_notifications(DbContext dbContext)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(UtilitySqlTools.Current.ConnectionString()))
                {
                    StringBuilder sbSql = new StringBuilder();
                    sbSql.AppendLine(@"USE [" + QuoteName(dbContext.Database) + "];");
                    // There is no ORDER BY, so the rows come back in whatever order the server
                    // produces the union.
                    sbSql.AppendLine(@"SELECT '' Name");
                    sbSql.AppendLine(@"UNION ALL");
                    // A fixed list; the database is not read here even though the batch still
                    // starts with USE.
                    sbSql.AppendLine(@"SELECT 'BROKER_QUEUE_DISABLED' Name");
                    sbSql.AppendLine(@"UNION ALL");
                    sbSql.AppendLine(@"SELECT 'QUEUE_ACTIVATION' Name");

                    SqlDataAdapter da = new SqlDataAdapter();
                    da.SelectCommand = new SqlCommand();
                    da.SelectCommand.CommandText = sbSql.ToString();
                    da.SelectCommand.CommandTimeout = 0;
                    da.SelectCommand.CommandType = CommandType.Text;
                    da.SelectCommand.Connection = conn;

                    DataSet dsTable = new DataSet();
                    da.Fill(dsTable);
                    conn.Close();
                    return dsTable.Tables[0];
                }
            }
            catch (Exception ex)
            {
                Logger.LoggerWriter.Current.WriteError(ex.Message);
            }
            return null;
        }
        /// <summary>
        /// Turns message brokering on or off for dbContext.Database. Failures are only logged, so
        /// the caller cannot tell whether the setting changed.
        /// </summary>
        public static void EnableDisableBroker(DbContext dbContext, bool enabled)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(UtilitySqlTools.Current.ConnectionString()))
                {
                    StringBuilder sbSql = new StringBuilder();
                    sbSql.AppendLine(@"USE [" + QuoteName(dbContext.Database) + "];");
                    // The database name is quoted again because ALTER DATABASE names the database
                    // directly and does not rely on the USE line.
                    sbSql.Append(@"ALTER DATABASE [" + QuoteName(dbContext.Database) + "]");
                    // For example, enabled true with database Db1 produces ALTER DATABASE [Db1]
                    // SET ENABLE_BROKER, and false produces SET DISABLE_BROKER.
                    if (enabled)
                    {
                        sbSql.Append(@" SET ENABLE_BROKER");
                    }
                    else
                    {
                        sbSql.Append(@" SET DISABLE_BROKER");
                    }
                    SqlCommand cmd = new SqlCommand();
                    cmd.CommandText = sbSql.ToString();
                    // ALTER DATABASE with ENABLE_BROKER or DISABLE_BROKER needs exclusive access
                    // to the database. With no timeout, the call can wait as long as other
                    // sessions stay connected.
                    cmd.CommandTimeout = 0;
                    cmd.CommandType = CommandType.Text;
                    cmd.Connection = conn;
                    // ExecuteNonQuery needs an open connection, so the connection is opened here
                    // after the command is fully set up.
                    conn.Open();
                    // The row count that ExecuteNonQuery returns is ignored; reaching the next
                    // line is the only sign that the statement succeeded.
                    cmd.ExecuteNonQuery();
                    conn.Close();

                }
            }
            catch (Exception ex)
            {
                Logger.LoggerWriter.Current.WriteError(ex.Message);
            }
        }
        /// <summary>
        /// Returns true only when the named message type uses XML validation. An unknown name, a
        /// null value or any error gives false.
        /// </summary>
        public static bool is_xml_validation(DbContext dbContext, string name)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(UtilitySqlTools.Current.ConnectionString()))
                {
                    StringBuilder sbSql = new StringBuilder();
                    sbSql.AppendLine(@"USE [" + QuoteName(dbContext.Database) + "];");
                    sbSql.AppendLine(@"SELECT   validation ");
                    sbSql.AppendLine(@"from sys.service_message_types");
                    // The name is passed as a parameter and matched as a value.
                    sbSql.AppendLine(@"where name = @name");

                    SqlCommand cmd = new SqlCommand();
                    cmd.CommandText = sbSql.ToString();
                    cmd.CommandTimeout = 0;
                    cmd.CommandType = CommandType.Text;
                    cmd.Connection = conn;
                    cmd.Parameters.AddWithValue("@name", name);
                    conn.Open();
                    // The reader is not wrapped in a using block. On success it is closed below,
                    // before the connection; on an exception the connection is disposed and the
                    // reader can no longer be used.
                    var reader = cmd.ExecuteReader();
                    // Starts empty so a missing row or a null validation value both compare
                    // unequal to "X".
                    string result = "";
                    // HasRows is false when no message type has that name, so result stays empty
                    // and the method returns false.
                    if (reader.HasRows)
                    {
                        // Only the first row is read; message type names are unique within a
                        // database.
                        reader.Read();
                        // Without this check, GetString would throw on a null value. The catch
                        // would then log it and the method would still return false, but with an
                        // error logged.
                        if (!reader.IsDBNull(0))
                            result = reader.GetString(0);
                    }
                    reader.Close();
                    conn.Close();
                    // The value is trimmed because validation is a fixed-width char column and
                    // comes back padded. For example, "X " becomes "X".
                    return result.Trim() == "X";
                }
            }
            catch (Exception ex)
            {
                Logger.LoggerWriter.Current.WriteError(ex.Message);
            }
            return false;
        }
        /// <summary>
        /// A fixed list of event group names for a pick list; the server is not queried. The blank
        /// first entry follows the same "no choice" rule as the table lookups, and the order here
        /// is the display order.
        /// </summary>
        public static List<string> event_group()
        {
            List<string> result = new List<string>();
            // Index 0 is always the blank entry, so a pick list bound to this list starts with no
            // group chosen.
            result.Add("");
            result.Add("DDL_EVENTS");
            result.Add("DDL_SERVER_LEVEL_EVENTS");
            result.Add("DDL_LINKED_SERVER_EVENTS");
            result.Add("DDL_LINKED_SERVER_LOGIN_EVENTS");
            result.Add("DDL_REMOTE_SERVER_EVENTS");
            result.Add("DDL_EXTENDED_PROCEDURE_EVENTS");
            result.Add("DDL_MESSAGE_EVENTS");
            result.Add("DDL_ENDPOINT_EVENTS");
            result.Add("DDL_SERVER_SECURITY_EVENTS");
            result.Add("DDL_LOGIN_EVENTS");
            result.Add("DDL_GDR_SERVER_EVENTS");
            result.Add("DDL_AUTHORIZATION_SERVER_EVENTS");
            // The list is flat: a group name and the group names that follow it under the same
            // prefix carry no parent link, so callers see plain strings only.
            result.Add("DDL_DATABASE_LEVEL_EVENTS");
            result.Add("DDL_FULLTEXT_CATALOG_EVENTS");
            result.Add("DDL_DEFAULT_EVENTS");
            result.Add("DDL_EXTENDED_PROPERTY_EVENTS");
            result.Add("DDL_PLAN_GUID_EVENTS");
            result.Add("DDL_RULE_EVENTS");
            result.Add("DDL_TABLE_VIEW_EVENTS");
            result.Add("DDL_TABLE_EVENTS");
            result.Add("DDL_VIEW_EVENTS");
            result.Add("DDL_INDEX_EVENTS");
            result.Add("DDL_STATISTICS_EVENTS");
            result.Add("DDL_SYNONYM_EVENTS");
            result.Add("DDL_FUNCTION_EVENTS");
            result.Add("DDL_PROCEDURE_EVENTS");
            result.Add("DDL_TRIGGER_EVENTS");
            result.Add("DDL_EVENT_NOTIFICATION_EVENTS");
            result.Add("DDL_ASSEMBLY_EVENTS");
            result.Add("DDL_TYPE_EVENTS");
            result.Add("DDL_DATABASE_SECURITY_EVENTS");
            result.Add("DDL_CERTIFICATE_EVENTS");
            result.Add("DDL_USER_EVENTS");
            result.Add("DDL_ROLE_EVENTS");
            result.Add("DDL_APPLICATION_ROLE_EVENTS");
            result.Add("DDL_SCHEMA_EVENTS");
            result.Add("DDL_GDR_DATABASE_EVENTS");
            result.Add("DDL_AUTHORIZATION_DATABASE_EVENTS");
            // The Service Broker groups come after DDL_SSB_EVENTS in this order: message type,
            // contract, queue, service, route and remote service binding.
            result.Add("DDL_SSB_EVENTS");
            result.Add("DDL_MESSAGE_TYPE_EVENTS");
            result.Add("DDL_CONTRACT_EVENTS");
            result.Add("DDL_QUEUE_EVENTS");
            result.Add("DDL_SERVICE_EVENTS");
            result.Add("DDL_ROUTE_EVENTS");
            result.Add("DDL_REMOTE_SERVICE_BINDING_EVENTS");
            result.Add("DDL_XML_SCHEMA_COLLECTION_EVENTS");
            result.Add("DDL_PARTITION_EVENTS");
            result.Add("DDL_PARTITION_FUNCTION_EVENTS");
            result.Add("DDL_PARTITION_SCHEME_EVENTS");
            // The list holds 50 entries: the blank one plus 49 group names.
            return result;
        }
    }
}
