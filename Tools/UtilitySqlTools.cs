/*
 * Works out which SQL Server connection the user is working in and can turn Service Broker on or
 * off for a database. GetActiveWindowConnection first uses the active query window's connection
 * and builds a SqlConnectionInfo from it. If there is none, it falls back to the first node
 * selected in Object Explorer. The last window connection and its result are cached on the shared
 * singleton, so later calls for the same window reuse them.
 */
using System;
using System.Linq;
using System.Text;
using SqlWorkbench.Interfaces;
using System.Data.SqlClient;
using Logger;

using Microsoft.SqlServer.Management.Smo.RegSvrEnum;
using Microsoft.SqlServer.Management.UI.VSIntegration;
using Microsoft.SqlServer.Management.UI.VSIntegration.ObjectExplorer;
using Microsoft.SqlServer.Management.Common;

namespace Tools
{
    public class UtilitySqlTools
    {
        private static UtilitySqlTools currentInstance = new UtilitySqlTools();

        public static UtilitySqlTools Current
        {
            get { return currentInstance; }
        }

        /// <summary>
        /// Cache pair: currentConnection is the SqlConnectionInfo built from currentUIConnection,
        /// and both are set together.
        /// </summary>
        private UIConnectionInfo currentUIConnection;
        private SqlConnectionInfo currentConnection;

        private SqlConnectionInfo CreateSqlConnectionInfo(UIConnectionInfo connectionInfo)
        {
            SqlConnectionInfo sqlConnection = new SqlConnectionInfo();
            sqlConnection.ServerName = connectionInfo.ServerName;
            sqlConnection.UserName = connectionInfo.UserName;

            // A null or empty password switches to Windows integrated security; otherwise the
            // password is copied into the new connection info.
            if (string.IsNullOrEmpty(connectionInfo.Password))
                sqlConnection.UseIntegratedSecurity = true;
            else
                sqlConnection.Password = connectionInfo.Password;

            return sqlConnection;
        }

        public SqlConnectionInfo GetActiveWindowConnection()
        {
            SqlConnectionInfo sqlConnection = null;

            try
            {
                UIConnectionInfo uiConnectionInfo = null;

                if ((ServiceCache.ScriptFactory.CurrentlyActiveWndConnectionInfo != null))
                    uiConnectionInfo = ServiceCache.ScriptFactory.CurrentlyActiveWndConnectionInfo.UIConnectionInfo;

                if (uiConnectionInfo != null)
                {
                    // This is a reference comparison, so a different UIConnectionInfo object with
                    // identical values still builds and caches a new SqlConnectionInfo.
                    if (uiConnectionInfo == currentUIConnection)
                        return currentConnection;

                    sqlConnection = CreateSqlConnectionInfo(uiConnectionInfo);

                    currentConnection = sqlConnection;
                    currentUIConnection = uiConnectionInfo;
                }

                // The Object Explorer fallback result is not stored in the cache, so it is looked
                // up again on every call.
                if (sqlConnection == null)
                {
                    INodeInformation[] selectedNodes = GetObjectExplorerSelectedNodes();

                    // Only the first selected node is used; any other selected nodes are ignored.
                    if (selectedNodes.Length > 0)
                        sqlConnection = ((INodeContext)selectedNodes[0]).Connection as SqlConnectionInfo;
                }

                return sqlConnection;
            }
            catch (NullReferenceException)
            {
                // Any NullReferenceException in the lookup gives null instead of an error, for
                // example when no node array comes back.
                return null;
            }

        }

        public string ConnectionString()
        {
            // Each call resolves the connection again, so both checks run through the cache or the
            // Object Explorer lookup.
            if (GetActiveWindowConnection() != null)
                return GetActiveWindowConnection().ConnectionString;
            else
                return null;
        }

        INodeInformation[] GetObjectExplorerSelectedNodes()
        {
            IObjectExplorerService objectExplorerService = ServiceCache.GetObjectExplorer();

            int numSelected;
            INodeInformation[] nodeInformation;

            objectExplorerService.GetSelectedNodes(out numSelected, out nodeInformation);

            return nodeInformation;
        }

        public static void EnableDisableBroker(string current_database, SqlConnection connection, bool enabled)
        {
            // Closing brackets are doubled so the name stays inside its [ ] delimiters, e.g. a]b
            // becomes [a]]b]; null becomes an empty name.
            string quotedDatabase = (current_database ?? string.Empty).Replace("]", "]]");

            StringBuilder builder = new StringBuilder();
            builder.AppendLine("USE [" + quotedDatabase + "];");

            builder.Append("ALTER DATABASE [" + quotedDatabase + "]");

            if (enabled)
                builder.Append(" SET ENABLE_BROKER");
            else
                builder.Append(" SET DISABLE_BROKER");

            try
            {
                SqlCommand cmd = new SqlCommand();
                cmd.CommandText = builder.ToString();
                // A timeout of 0 means no limit, so the ALTER can wait as long as it needs.
                cmd.CommandTimeout = 0;  
                cmd.CommandType = System.Data.CommandType.Text;
                cmd.Connection = connection;
                cmd.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                // Failures are only logged by message and not rethrown, so the caller cannot tell
                // that the change failed.
                LoggerWriter.Current.WriteError(e.Message);
            }
            
        }

    }
}
