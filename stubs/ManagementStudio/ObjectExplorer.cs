// Stand-in for the services of SQL Server Management Studio that the add-in reaches: the active
// query window's connection and the Object Explorer selection, which the host program in
// stubs/SsmsHost fills in. Management Studio itself can't be had here.
using System;
using Microsoft.SqlServer.Management.Common;
using Microsoft.SqlServer.Management.Smo.RegSvrEnum;
using Microsoft.SqlServer.Management.UI.VSIntegration.ObjectExplorer;

namespace SqlWorkbench.Interfaces
{
    public class ActiveWindowConnection
    {
        public UIConnectionInfo UIConnectionInfo { get; set; }
    }
}

namespace Microsoft.SqlServer.SqlTools.VSIntegration
{
    public class ScriptFactory
    {
        public SqlWorkbench.Interfaces.ActiveWindowConnection CurrentlyActiveWndConnectionInfo { get; set; }
    }
}

namespace Microsoft.SqlServer.Management.UI.VSIntegration
{
    using Microsoft.SqlServer.SqlTools.VSIntegration;

    public static class ServiceCache
    {
        public static ScriptFactory ScriptFactory { get; set; }
        public static IObjectExplorerService ObjectExplorer { get; set; }

        /// <summary>
        /// Returns whatever the host program set, null until then, whereas Management Studio
        /// supplies its own Object Explorer service.
        /// </summary>
        public static IObjectExplorerService GetObjectExplorer()
        {
            return ObjectExplorer;
        }
    }
}

namespace Microsoft.SqlServer.Management.UI.VSIntegration.ObjectExplorer
{
    public interface INodeInformation
    {
        string Context { get; }
    }

    public interface INodeContext
    {
        object Connection { get; }
    }

    public interface IObjectExplorerService
    {
        void GetSelectedNodes(out int count, out INodeInformation[] nodes);

        /// <summary>
        /// Raised when the user selects another node.
        /// </summary>
        event EventHandler SelectionChanged;
    }
}

namespace Microsoft.SqlServer.Management.Smo.RegSvrEnum
{
    public class UIConnectionInfo
    {
        public string ServerName { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
    }
}

namespace Microsoft.SqlServer.Management.Common
{
    public class SqlConnectionInfo
    {
        public string ServerName { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public bool UseIntegratedSecurity { get; set; }

        public string ConnectionString
        {
            get
            {
                var builder = new System.Data.SqlClient.SqlConnectionStringBuilder();
                builder.DataSource = ServerName;
                if (UseIntegratedSecurity)
                    builder.IntegratedSecurity = true;
                else
                {
                    builder.UserID = UserName;
                    builder.Password = Password;
                }
                return builder.ConnectionString;
            }
        }
    }
}
