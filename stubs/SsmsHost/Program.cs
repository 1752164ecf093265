// Stand-in for SQL Server Management Studio, the host of the add-in, which can't be had here: one
// window with an Object Explorer (the server of the settings and its databases), the tab group the
// add-in's tool windows dock into and a menu of the commands the add-in registered. It connects a
// query window to the same server, loads the add-in by calling Connect.OnConnection as the host
// does, raises the selection-change event when another node is picked and runs a command through
// Connect.Exec.
using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using EnvDTE;
using EnvDTE80;
using Extensibility;
using Microsoft.SqlServer.Management.Common;
using Microsoft.SqlServer.Management.Smo.RegSvrEnum;
using Microsoft.SqlServer.Management.UI.VSIntegration;
using Microsoft.SqlServer.Management.UI.VSIntegration.ObjectExplorer;
using Microsoft.SqlServer.SqlTools.VSIntegration;
using SqlWorkbench.Interfaces;

namespace SsmsHost
{
    /// <summary>
    /// An Object Explorer node: its context path and the connection of its server.
    /// </summary>
    public class Node : TreeNode, INodeInformation, INodeContext
    {
        public string Context { get; set; }
        public object Connection { get; set; }
    }

    /// <summary>
    /// The server and its databases; the selected node is the one GetSelectedNodes gives.
    /// </summary>
    public class ObjectExplorer : TreeView, IObjectExplorerService
    {
        public event EventHandler SelectionChanged;

        public ObjectExplorer(SqlConnectionInfo connection)
        {
            string server = "Server[@Name='" + connection.ServerName + "']";
            Node root = new Node { Text = connection.ServerName, Context = server, Connection = connection };
            Nodes.Add(root);
            try
            {
                SqlDataAdapter adapter = new SqlDataAdapter("SELECT name FROM sys.databases ORDER BY name", connection.ConnectionString);
                adapter.SelectCommand.CommandTimeout = 0;
                DataTable databases = new DataTable();
                adapter.Fill(databases);
                foreach (DataRow row in databases.Rows)
                    root.Nodes.Add(new Node { Text = (string)row[0], Context = server + "/Database[@Name='" + row[0] + "']", Connection = connection });
            }
            catch (Exception ex)
            {
                root.Text += " (" + ex.Message + ")";
            }
            root.Expand();
            HideSelection = false;
            SelectedNode = root;
            AfterSelect += (sender, e) => SelectionChanged?.Invoke(this, e);
        }

        public void GetSelectedNodes(out int count, out INodeInformation[] nodes)
        {
            nodes = SelectedNode == null ? new INodeInformation[0] : new INodeInformation[] { (Node)SelectedNode };
            count = nodes.Length;
        }
    }

    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            var settings = ConfigurationManager.AppSettings;
            SqlConnectionInfo connection = new SqlConnectionInfo { ServerName = settings["server"], UserName = settings["login"], Password = settings["password"] };
            ObjectExplorer explorer = new ObjectExplorer(connection) { Dock = DockStyle.Left, Width = 250 };
            ServiceCache.ObjectExplorer = explorer;
            ServiceCache.ScriptFactory = new ScriptFactory { CurrentlyActiveWndConnectionInfo = new ActiveWindowConnection { UIConnectionInfo = new UIConnectionInfo { ServerName = connection.ServerName, UserName = connection.UserName, Password = connection.Password } } };

            TabControl tabs = new TabControl { Dock = DockStyle.Fill };
            ToolStripMenuItem commands = new ToolStripMenuItem("Commands");
            MenuStrip menu = new MenuStrip();
            menu.Items.Add(commands);
            Form main = new Form { Text = "Management Studio stand-in - " + connection.ServerName, Size = new Size(1200, 800), MainMenuStrip = menu };
            main.Controls.Add(tabs);
            main.Controls.Add(new Splitter { Dock = DockStyle.Left });
            main.Controls.Add(explorer);
            main.Controls.Add(menu);

            DTE dte = new DTE { Windows = new Windows2(), MainWindow = new Window { LinkedWindows = new LinkedWindows(tabs) }, Commands = new Commands() };
            ToolWindows.Connect addIn = new ToolWindows.Connect();
            Array custom = new object[0];
            addIn.OnConnection(dte, ext_ConnectMode.ext_cm_Startup, new AddIn { ProgID = "ToolWindows.Connect" }, ref custom);
            foreach (Command command in dte.Commands)
                commands.DropDownItems.Add(command.LocalizedName, null, (sender, e) =>
                {
                    object variantIn = null, variantOut = null;
                    bool handled = false;
                    addIn.Exec(command.Name, vsCommandExecOption.vsCommandExecOptionDoDefault, ref variantIn, ref variantOut, ref handled);
                });
            Application.Run(main);
        }
    }
}
