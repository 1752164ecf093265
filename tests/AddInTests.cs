/*
 * Drives the ToolWindows add-in as Management Studio would. Host's static constructor seeds
 * database AddIn through psql, builds an Object Explorer over the configured server, fills
 * ServiceCache and calls Connect.OnConnection once, so every test shares the same docked windows
 * and registered commands. Tests pick nodes with Select, read the windows' private grids through
 * Field, check server state with Query and read the dated log file. Because this state is shared,
 * each test that depends on the selection sets it first, and the one that swaps the query window's
 * connection restores it in finally.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EnvDTE;
using EnvDTE80;
using Extensibility;
using Logger;
using Microsoft.SqlServer.Management.Common;
using Microsoft.SqlServer.Management.Smo.RegSvrEnum;
using Microsoft.SqlServer.Management.UI.VSIntegration;
using Microsoft.SqlServer.SqlTools.VSIntegration;
using SqlWorkbench.Interfaces;
using ToolWindows;
using Tools;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The host's part as stubs/SsmsHost does it, done once (Controller keeps its windows for the
    /// process), against the SQL Server stand-in of stubs/SqlServer with database AddIn filled by psql.
    /// </summary>
    static class Host
    {
        /// <summary>
        /// Server, login and password come from SqlStandIn; QueryWindow repeats them so the query
        /// window and Object Explorer point at one server.
        /// </summary>
        public static readonly SqlConnectionInfo Connection = new SqlConnectionInfo { ServerName = SqlStandIn.Server, UserName = SqlStandIn.Login, Password = SqlStandIn.Password };
        public static readonly UIConnectionInfo QueryWindow = new UIConnectionInfo { ServerName = Connection.ServerName, UserName = Connection.UserName, Password = Connection.Password };
        public static readonly TabControl Tabs = new TabControl();
        /// <summary>
        /// MainWindow's LinkedWindows wraps Tabs, so the windows the add-in docks become Tabs'
        /// pages, which the first test reads.
        /// </summary>
        public static readonly DTE Dte = new DTE { Windows = new Windows2(), MainWindow = new EnvDTE.Window { LinkedWindows = new LinkedWindows(Tabs) }, Commands = new Commands() };
        public static readonly Connect AddIn = new Connect();
        public static readonly SsmsHost.ObjectExplorer Explorer;

        static Host()
        {
            // The script drops the schema and database row first, so a rerun starts from the same
            // data. It then seeds one service using one queue, two contracts of which only
            // UsedContract is used, a principal whose name holds an apostrophe, a route, two
            // assemblies, a routine and a server-level endpoint.
            SqlStandIn.Psql(@"drop schema if exists addin cascade; delete from master.databases where name = 'AddIn';
select add_database('AddIn'); select add_queue('AddIn', 'dbo', 'AddInQueue');
insert into addin.services (name, service_id, service_queue_id) values ('AddInService', 1, 1);
insert into addin.service_queue_usages (service_id, service_queue_id) values (1, 1);
insert into addin.service_contracts (name, service_contract_id) values ('UsedContract', 1), ('FreeContract', 2);
insert into addin.service_contract_usages (service_id, service_contract_id) values (1, 1);
insert into addin.database_principals (name, principal_id, type) values ('O''Neil', 5, 'U');
insert into addin.routes (name, route_id, principal_id) values ('AddInRoute', 1, 1);
insert into addin.assemblies (name, assembly_id) values ('FirstClr', 1), ('SecondClr', 2);
insert into addin.routines (specific_name, routine_catalog, routine_schema, routine_name, routine_type)
    values ('Activate', 'AddIn', 'dbo', 'Activate', 'PROCEDURE');
delete from master.endpoints where name = 'AddInEndpoint';
insert into master.endpoints (name, endpoint_id, principal_id, protocol_desc, type_desc, state_desc)
    values ('AddInEndpoint', 65600, 1, 'TCP', 'SERVICE_BROKER', 'STARTED');");
            new Form().Controls.Add(Tabs);
            Explorer = new SsmsHost.ObjectExplorer(Connection);
            ServiceCache.ObjectExplorer = Explorer;
            ServiceCache.ScriptFactory = new ScriptFactory { CurrentlyActiveWndConnectionInfo = new ActiveWindowConnection { UIConnectionInfo = QueryWindow } };
            Array custom = new object[0];
            // ServiceCache is filled before this call, in the same order as the host's Main.
            AddIn.OnConnection(Dte, ext_ConnectMode.ext_cm_Startup, new AddIn { ProgID = "ToolWindows.Connect" }, ref custom);
        }

        /// <summary>
        /// Picks the server node (null) or a database node in Object Explorer, as the user does.
        /// </summary>
        public static void Select(string database)
        {
            TreeNode server = Explorer.Nodes[0];
            // First throws when no database node has exactly that text. Changing SelectedNode
            // raises AfterSelect, which ObjectExplorer forwards as SelectionChanged.
            Explorer.SelectedNode = database == null ? server : server.Nodes.Cast<TreeNode>().First(n => n.Text == database);
        }

        public static T Field<T>(object owner, string name)
        {
            // Reads a private instance field by reflection; a wrong name gives a null FieldInfo
            // and so a NullReferenceException, and a wrong T an InvalidCastException.
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        public static object Query(string sql)
        {
            using (var conn = new SqlConnection(Connection.ConnectionString))
            {
                conn.Open();
                // ExecuteScalar gives the first column of the first row, or null when there are no
                // rows.
                return new SqlCommand(sql, conn).ExecuteScalar();
            }
        }

        public static string LogFile
        {
            // The date is read on each get, matching the dated name the logger builds for today.
            get { return Path.GetFullPath("Evverel" + DateTime.Now.ToString("yyyy-MM-dd") + ".log"); }
        }
    }

    public class AddInTests
    {
        [Fact]
        public void OnConnection_DocksThreeWindowsAndRegistersTheDialogs()
        {
            // The tab order is the order in which OnConnection docked the windows.
            Assert.Equal(new[] { "Brokers", "Service Broker infrastructure", "All the rest..." }, Host.Tabs.TabPages.Cast<TabPage>().Select(p => p.Text));
            Assert.Equal(new[] { typeof(Brokers), typeof(Infrastructure), typeof(AllTheRest) }, Host.Tabs.TabPages.Cast<TabPage>().Select(p => p.Controls[0].GetType()));
            Assert.Same(Controller.Current.BrokersWindow, Host.Dte.MainWindow.LinkedWindows.Item(Controller.brokersWindowCaption));
            // The common prefix is stripped and the names sorted, so the registration order does
            // not matter.
            Assert.Equal(new[] { "alter_endpoint", "alter_service", "code_signing", "create_certificate", "create_endpoint", "create_queue" },
                Host.Dte.Commands.Select(c => c.Name.Replace("ToolWindows.Connect.", "")).OrderBy(n => n));
        }

        [Fact]
        public void SelectionChange_RefreshesTheViews()
        {
            var routes = Host.Field<DataGridView>(Controller.Current.AllTheRestWindow.Object, "dgvRoutes");
            var services = Host.Field<DataGridView>(Controller.Current.InfrastructureWindow.Object, "dgvInfServices");
            Host.Select("master");
            // master has none of the seeded routes, so the grid refreshed on selection is empty;
            // selecting AddIn then shows the seeded route and service.
            Assert.Equal(0, routes.Rows.Count);
            Host.Select("AddIn");
            Assert.Equal("AddInRoute", routes.Rows[0].Cells["Name"].Value);
            Assert.Equal("AddInService", services.Rows[0].Cells["Service name"].Value);
        }

        [Fact]
        public void BrokerBox_TurnsTheBrokerOffAndOn()
        {
            var grid = Host.Field<DataGridView>(Controller.Current.BrokersWindow.Object, "dgvBrokers");
            ((IRefreshData)Controller.Current.BrokersWindow.Object).RefreshData();
            DataGridViewCell box = grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells["Database Name"].Value == "AddIn").Cells["Is broker enabled?"];
            // Setting the cell is expected to alter the database at once; the next line reads the
            // flag back from the server.
            box.Value = false;
            Assert.Equal(false, Host.Query("SELECT is_broker_enabled FROM sys.databases WHERE name = 'AddIn'"));
            box.Value = true;
            Assert.Equal(true, Host.Query("SELECT is_broker_enabled FROM sys.databases WHERE name = 'AddIn'"));
        }

        [Fact]
        public void ConnectionString_QueryWindowFirstElseObjectExplorerSelection()
        {
            Host.Select("AddIn");
            ActiveWindowConnection queryWindow = ServiceCache.ScriptFactory.CurrentlyActiveWndConnectionInfo;
            try
            {
                ServiceCache.ScriptFactory.CurrentlyActiveWndConnectionInfo = new ActiveWindowConnection { UIConnectionInfo = new UIConnectionInfo { ServerName = "QueryWindow", UserName = "u", Password = "p" } };
                // A query window connection takes precedence over the Object Explorer selection.
                Assert.Contains("Data Source=QueryWindow", UtilitySqlTools.Current.ConnectionString());
                ServiceCache.ScriptFactory.CurrentlyActiveWndConnectionInfo = null;
                // With no query window, the string comes from the selected node's connection,
                // which is Host.Connection.
                Assert.Equal(Host.Connection.ConnectionString, UtilitySqlTools.Current.ConnectionString());
            }
            finally
            {
                // Restored so that later tests see the query window Host set up.
                ServiceCache.ScriptFactory.CurrentlyActiveWndConnectionInfo = queryWindow;
            }
        }

        [Fact]
        public void Parse_ServerAndDatabase_AndAreDifferent()
        {
            DbContext context = ObjectExplorerContext.Parse("Server[@Name='host,1433']/Database[@Name='My Db']");
            Assert.Equal("host,1433", context.Server);
            Assert.Equal("My Db", context.Database);
            Assert.False(ObjectExplorerContext.AreDifferent(context, new DbContext { Server = "host,1433", Database = "My Db" }));
            // The database name compares case-sensitively, so "my db" counts as different.
            Assert.True(ObjectExplorerContext.AreDifferent(context, new DbContext { Server = "host,1433", Database = "my db" }));
            Assert.True(ObjectExplorerContext.AreDifferent(context, new DbContext { Server = "other", Database = "My Db" }));
        }

        [Fact]
        public void Lookup_ServerFails_ReturnsNullAndLogs()
        {
            Host.Select("AddIn");
            // The log's length beforehand lets the check look only at text this test added.
            long before = File.Exists(Host.LogFile) ? new FileInfo(Host.LogFile).Length : 0;
            // With no server given, the lookup fails; the method returns null and logs an entry
            // starting with Error.
            Assert.Null(Utility.routes(new DbContext { Database = "NoSuchDatabase" }));
            Assert.StartsWith("Error", File.ReadAllText(Host.LogFile).Substring((int)before));
        }

        [Fact]
        public void EventGroups_AreNamesTheServerKnows()
        {
            // The list starts with an empty entry, then DDL_EVENTS.
            Assert.Equal(new[] { "", "DDL_EVENTS" }, Utility.event_group().Take(2));
            Assert.Contains("DDL_STATISTICS_EVENTS", Utility.event_group());
            Assert.Contains("DDL_CERTIFICATE_EVENTS", Utility.event_group());
        }

        static void WriteMessage()
        {
            LoggerWriter.Current.Write("written");
        }

        [Fact]
        public void Logger_DatedFileName_AndLogModeDecidesWhetherWriteWrites()
        {
            MethodInfo dated = typeof(LoggerWriter).GetMethod("datedFileName", BindingFlags.NonPublic | BindingFlags.Static);
            // The date goes in front of the extension.
            Assert.Equal("logs/app" + DateTime.Now.ToString("yyyy-MM-dd") + ".log", dated.Invoke(null, new object[] { "logs/app.log" }));
            // A name without an extension is returned unchanged; the dot in the folder name is not
            // taken for one.
            Assert.Equal("logs.d/app", dated.Invoke(null, new object[] { "logs.d/app" }));

            string message = "message " + Guid.NewGuid();
            LoggerWriter.Current.Write(message);
            // Under this process's settings Write puts nothing into the log file, so the fresh
            // message is not found there.
            Assert.DoesNotContain(message, File.Exists(Host.LogFile) ? File.ReadAllText(Host.LogFile) : "");

            // Settings are read once per process, so logMode 0 is tried in a domain of its own.
            string config = Path.GetTempFileName(), log = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".log");
            File.WriteAllText(config, "<configuration><appSettings><add key='logFile' value='" + log + "'/><add key='logMode' value='0'/></appSettings></configuration>");
            // The domain gets its own configuration file with logMode 0 and a fresh log path;
            // WriteMessage is static, so DoCallBack needs no instance carried across.
            AppDomain domain = AppDomain.CreateDomain("logMode 0", null, new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = config });
            domain.DoCallBack(WriteMessage);
            AppDomain.Unload(domain);
            // The domain is unloaded before the read, and the file read is the dated form of the
            // configured path.
            string written = File.ReadAllText((string)dated.Invoke(null, new object[] { log }));
            // A written entry starts with "Message | " and ends with "| written".
            Assert.StartsWith("Message | ", written);
            Assert.EndsWith("| written", written.Trim());
        }
    }
}
