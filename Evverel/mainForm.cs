/*
 * A Windows Forms main window for diagnosing SQL Server Service Broker: it logs into a chosen
 * server, lists the server's databases with their broker state, and fills grids from Service
 * Broker catalog and dynamic views for the selected database. btnLogin_Click checks ValidLogin.
 * OpenConnection then builds a connection string from the login type, opens the single shared
 * SqlConnection and records the server in the application's config file through RegisterServers.
 * ShowTabs fills the brokers grid. Picking a broker row sets current_database and
 * current_service_broker_guid, and each tab handler reads current_database to prefix its query
 * with a USE line. The known servers and the SQLServer connection string persist in the running
 * application's own .config file, which is read and rewritten with XmlDocument.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Security.Principal;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Data.SqlClient;

namespace Evverel
{
    public partial class mainForm : Form
    {
        #region variables

        /// <summary>
        /// Panel1 is collapsed once a login succeeds and shown again by
        /// loginToolStripMenuItem_Click. getServers shows both panels whenever it runs.
        /// </summary>
        private SplitContainer scMain;
        private FlowLayoutPanel flowLayoutPanel1;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem loginToolStripMenuItem;
        private Label lblServer;
        private ComboBox cbServer;
        private Label lblUser;
        private TextBox tbUser;
        private Label lblPassword;
        private TextBox tbPassword;
        private TableLayoutPanel tableLayoutPanel1;
        private Button btnLogin;
        /// <summary>
        /// Name of the config element whose children list the servers offered on the login screen.
        /// getServers reads it and RegisterServers adds entries to it.
        /// </summary>
        private const string ServersElement = "myServers";
        /// <summary>
        /// Element name for each server entry that RegisterServers appends under ServersElement.
        /// Each entry carries name, login and authentication attributes, in that order.
        /// </summary>
        private const string ServerElement = "oneServer";
        public const string sep = "@#$%^&!*";
        private NotifyIcon niServiceBroken;
        private ComboBox cbLoginType;
        private Label lblAuthentication;
        private TableLayoutPanel tableLayoutPanel2;
        private TableLayoutPanel tableLayoutPanel4;
        /// <summary>
        /// The one connection used by the login, by every grid query and by the Connection
        /// property. OpenConnection closes it and reopens it with a new string on each login
        /// attempt.
        /// </summary>
        private SqlConnection connection = new SqlConnection();
        private Label label1;
        private Label label4;
        private Label label5;
        private Label label6;
        private DataGridView dataGridView1;
        private Label label7;
        private Label label8;
        private Label label9;
        private Label label10;
        private ContextMenuStrip cmsXml;
        private ToolStripMenuItem showXMLSchemaToolStripMenuItem;
        private ToolStripMenuItem cancelToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem refreshToolStripMenuItem;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private DataGridView dataGridView2;
        private TabPage tabPage2;
        private TableLayoutPanel tableLayoutPanel6;
        private DataGridView dataGridView3;
        private TabPage tabPage3;
        private DataGridView dataGridView4;
        private TabPage tabPage4;
        private DataGridView dataGridView5;
        private TabPage tabPage5;
        private DataGridView dataGridView6;
        private TabPage tabPage6;
        private DataGridView dataGridView7;
        private TabPage tabPage7;
        private DataGridView dataGridView8;
        private TabPage tabPage8;
        private TableLayoutPanel tableLayoutPanel7;
        private DataGridView dataGridView9;
        private TableLayoutPanel tableLayoutPanel8;
        private DataGridView dataGridView10;
        private DataGridView dataGridView11;
        private DataGridView dataGridView12;
        private ToolStripMenuItem manualToolStripMenuItem;
        private ToolStripMenuItem autoToolStripMenuItem;
        private ToolStripMenuItem refreshIntervalToolStripMenuItem;
        private ToolStripMenuItem utilitiesToolStripMenuItem;
        private ToolStripMenuItem createMessageTypeToolStripMenuItem;
        private ToolStripMenuItem createContractToolStripMenuItem;
        private ToolStripMenuItem createQueueToolStripMenuItem;
        private ToolStripMenuItem createServiceToolStripMenuItem;
        private ToolStripMenuItem createRouteToolStripMenuItem;
        private ToolStripMenuItem createCertificateToolStripMenuItem;
        private ToolStripMenuItem codeSigningToolStripMenuItem;
        private ToolStripMenuItem cleaningToolStripMenuItem;
        private ToolStripMenuItem certificatesToolStripMenuItem;
        private ToolStripMenuItem routesToolStripMenuItem;
        private ToolStripMenuItem servicesToolStripMenuItem;
        private ToolStripMenuItem queuesToolStripMenuItem;
        private ToolStripMenuItem contractsToolStripMenuItem;
        private ToolStripMenuItem messageTypesToolStripMenuItem;
        private ToolStripMenuItem conversationToolStripMenuItem;
        private ToolStripMenuItem createEndpointToolStripMenuItem;
        private ToolStripMenuItem endpointsToolStripMenuItem;
        private ToolStripMenuItem createMasterKeyToolStripMenuItem;
        private ToolStripMenuItem beginConversationToolStripMenuItem;
        private ToolStripMenuItem receiveMessageToolStripMenuItem;
        private ToolStripMenuItem endDialogToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem alteringToolStripMenuItem;
        private ToolStripMenuItem messageTypesToolStripMenuItem1;
        private ToolStripMenuItem queuesToolStripMenuItem1;
        private ToolStripMenuItem servicesToolStripMenuItem1;
        private ToolStripMenuItem certificatesToolStripMenuItem1;
        private ToolStripMenuItem routesToolStripMenuItem1;
        private ToolStripMenuItem endpointsToolStripMenuItem1;
        private ToolStripMenuItem authorizationsToolStripMenuItem;
        private ToolStripMenuItem loginToolStripMenuItem1;
        private ContextMenuStrip cmsGuid;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem copyToClipboardToolStripMenuItem;
        private ToolStripMenuItem cancelToolStripMenuItem1;
        private ToolStripMenuItem remoteServiceBindingToolStripMenuItem;
        private ToolStripMenuItem remoteServiceBindingToolStripMenuItem1;
        private ToolStripMenuItem initaitorSideToolStripMenuItem;
        private ToolStripMenuItem targetSideToolStripMenuItem;
        private ToolStripMenuItem anonymousDialogSecurityToolStripMenuItem;
        private ToolStripMenuItem initiatorSideToolStripMenuItem;
        private ToolStripMenuItem targetSodeToolStripMenuItem;
        private ToolStripMenuItem importingPublicKeyToolStripMenuItem;
        private ToolStripMenuItem importingPublicKeyCertificateOfInitiatorToolStripMenuItem;
        private ToolStripMenuItem remoteServiceBindingToolStripMenuItem2;
        private ToolStripMenuItem usersToolStripMenuItem;
        private ToolStripMenuItem remoteServiceBindingsToolStripMenuItem;
        private ToolStripMenuItem permissionsToTheServiceToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator4;
        private Button btnHide;
        private TabControl tcMain;
        private TabPage tabBrokers;
        private DataGridView dgvBrokers;
        private TabPage tabTransmission;
        private TableLayoutPanel tlpTransmission;
        private DataGridView dgvTransmission;
        private TabPage tabQueues;
        private DataGridView dgvServiceQueues;
        private DataGridView dgvServiceQueuesContent;
        private TabPage tabConverstions;
        private DataGridView dgvConversations;
        private TabPage tabConnections;
        private DataGridView dgvConnections;
        private TabPage tabEndpoints;
        private DataGridView dgvEndpoints;
        private TabPage tabQueueMonitors;
        private DataGridView dgvQueueMonitors;
        private TabPage tabActivatedTasks;
        private DataGridView dgvActivatedTasks;
        private TabPage tabRoutes;
        private DataGridView dgvRoutes;
        private TabPage tabCertificates;
        private DataGridView dgvCertificates;
        private TabPage tabForwarded;
        private DataGridView dgvForwarded;
        private TabPage tabInfrastructure;
        private DataGridView dgvInfMessages;
        private DataGridView dgvInfContracts;
        private DataGridView dgvInfServices;
        private DataGridView dgvInfQueues;
        private TabPage tabMessageTypes;
        private DataGridView dgvMessageTypes;
        private TabPage tabContracts;
        private DataGridView dgvContracts;
        private TabPage tabServices;
        private DataGridView dgvServicePermiss;
        private DataGridView dgvServices;
        private TabPage tabRemote;
        private DataGridView dgvRemote;
        private SplitContainer splitContainer1;
        private SplitContainer splitContainer2;
        private SplitContainer splitContainer3;
        private SplitContainer splitContainer4;
        private SplitContainer splitContainer5;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripSeparator toolStripSeparator10;
        private ToolStripMenuItem eventNotificationToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator9;

        private IContainer components = null;

        private string brokerColumnName, broker_guid;

        #region temporary fields

        private object schema_principal, schema_collection;
        private string xmlSchema;
        private string infrastructureColumnName;
        private string validation;
        private string messageColumn;
        private string message_body;
        private string messageTypeColumnName;

        #endregion

        #endregion

        #region public variables

        /// <summary>
        /// Checks if a session is opened (connection)
        /// </summary>
        private bool loggedIn = false;

        /// <summary>
        /// Current database we work on
        /// </summary>
        private string current_database = "";

        /// <summary>
        /// The current guid of the Service Broker for the database we work on
        /// </summary>
        private string current_service_broker_guid = "";

        /// <summary>
        /// Refresh interval
        /// </summary>
        private int interval = 0;

        /// <summary>
        /// Timer used in automatic refreshing
        /// </summary>
        private Timer timer = new Timer();
        private ImageList imageList1;

        #endregion

        #region properties

        /// <summary>
        /// Access to current database
        /// </summary>
        public string Database
        {
            get
            {
                // Starts empty and is set by btnLogin_Click from the first broker row and by
                // dgvBrokers_RowEnter when another row is picked.
                return current_database;
            }
        }

        /// <summary>
        /// Access to current connection
        /// </summary>
        public SqlConnection Connection
        {
            get
            {
                // Returns the shared connection object itself. A caller therefore sees whichever
                // database the last USE on it selected, and is affected when a later login closes
                // and reopens it.
                return connection;
            }
        }

        #endregion

        public mainForm()
        {
            // Only builds the controls; no server is contacted until the login button is used.
            InitializeComponent();
        }

        #region temp folder

        /// <summary>
        /// Fixed local folder handled by TempPath.
        /// </summary>
        public const string tempPath = @"C:\ServiceBrokenTemp";

        /// <summary>
        /// Checks if the temporary path exists on the machine where the application is being run
        /// </summary>
        private void TempPath()
        {
            // TempPath creates the folder when it is missing. Otherwise it deletes the files
            // directly inside it; GetFiles without a SearchOption looks at the top level only, so
            // subfolders and their contents stay.
            if (!Directory.Exists(tempPath))
            {
                Directory.CreateDirectory(tempPath);
            }
            else
            {
                foreach (var file in Directory.GetFiles(tempPath, "*.*"))
                {
                    File.Delete(file);
                }
            }
        }

        #endregion

        #region Init

        /// <summary>
        /// Shows both scMain panels, then refills cbServer from the config file. Only the first
        /// myServers element is read, and the first attribute value of each of its child nodes is
        /// added. For entries written by RegisterServers that attribute is name, so &lt;oneServer
        /// name="SRV1" login="u" authentication="x"/&gt; adds "SRV1". Without a myServers element
        /// the list is left empty.
        /// </summary>
        private void getServers()
        {
            scMain.Panel1Collapsed = false;
            scMain.Panel2Collapsed = false;

            XmlDocument doc = new XmlDocument();
            // With no resolver, no external DTDs or entities are fetched while the config file
            // loads.
            doc.XmlResolver = null;
            // ConfigurationFile is the path of the running application's .config file, so this
            // reads the same file the other config methods save.
            doc.Load(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile);

            XmlNodeList docNodeList = doc.GetElementsByTagName(ServersElement);
            cbServer.Items.Clear();

            if (docNodeList[0] != null)
            {
                foreach (XmlNode node in docNodeList[0].ChildNodes)
                {
                    cbServer.Items.Add(node.Attributes[0].Value);
                }
            }
        }

        private const string AppName = "Service broken...";
        private const string AppDesc = "Application for SQL Server Service Broker diagnostics ";

        private const string windows_authentication = "windows authentication";
        private const string sql_server_authentication = "sql server authentication";

        /// <summary>
        /// Rewrites the connectionString of the add entry named "SQLServer" from the login
        /// controls, using the same format strings as OpenConnection, and saves the file. For
        /// example, a Windows login to server "SRV1" gives "Data Source=SRV1;Initial
        /// Catalog=master; Integrated Security=SSPI;". Unlike OpenConnection it formats
        /// cbServer.SelectedItem rather than the typed text.
        /// </summary>
        private void UpdateConfigData()
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile);

            XmlNodeList docNodeList = doc.GetElementsByTagName("connectionStrings");

            bool key_found = false;

            // The file must have a connectionStrings element, otherwise docNodeList[0] is null and
            // this throws. The loop stops after the "SQLServer" entry, so only that entry's
            // connectionString is rewritten.
            foreach (XmlNode node in docNodeList[0].ChildNodes)
            {
                if (node.Name == "add")
                {
                    foreach (XmlAttribute attribute in node.Attributes)
                    {
                        if (attribute.Name == "name" && attribute.Value == "SQLServer")
                        {
                            key_found = true;
                        }

                        // key_found stays set for the rest of the attribute loop. A
                        // connectionString attribute placed after the matching name attribute in
                        // the same element is rewritten; one placed before it is left as it was.
                        if (key_found && attribute.Name == "connectionString")
                        {
                            if (((string)cbLoginType.SelectedItem).ToLower() == windows_authentication)
                            {
                                attribute.Value = string.Format(connection_string_windows, cbServer.SelectedItem);
                            }
                            else
                            {
                                attribute.Value = string.Format(connection_string_sql, cbServer.SelectedItem, tbUser.Text, tbPassword.Text);
                            }
                        }
                    }
                }

                if (key_found)
                    break;
            }

            // The document is saved whether or not a SQLServer entry was found.
            doc.Save(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile);
        }

        /// <summary>
        /// Records the server just logged into under myServers. An existing entry gets its login
        /// and authentication attributes overwritten; otherwise a new oneServer element is
        /// appended. If the file has no myServers element at all, nothing is added, but the
        /// document is still saved.
        /// </summary>
        private void RegisterServers()
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile);

            bool server_found = false;

            XmlNodeList docNodeList = doc.GetElementsByTagName(ServersElement);

            if (docNodeList[0] != null)
            {
                if (docNodeList[0].ChildNodes.Count > 0)
                {
                    foreach (XmlNode node in docNodeList[0].ChildNodes)
                    {
                        foreach (XmlAttribute attribute in node.Attributes)
                        {
                            // A node matches when any of its attribute values equals the typed
                            // server text, not only the name attribute. From that attribute
                            // onward, login and authentication in the same node are overwritten.
                            // For example, with name="SRV1" login="a" authentication="b" and
                            // server text "SRV1", login becomes tbUser.Text and authentication
                            // becomes cbLoginType.Text.
                            if (server_found || attribute.Value == cbServer.Text)
                            {
                                server_found = true;

                                if (server_found)
                                {
                                    if (attribute.Name == "login")
                                    {
                                        attribute.Value = tbUser.Text;
                                    }

                                    if (attribute.Name == "authentication")
                                    {
                                        attribute.Value = cbLoginType.Text;
                                    }
                                }
                            }
                        }

                        // Stops at the first matching node, so a later entry with the same value
                        // is not touched.
                        if (server_found)
                        {
                            break;
                        }
                    }

                    if (!server_found)
                    {
                        // The name attribute is appended first, which is the attribute getServers
                        // later reads as Attributes[0].
                        XmlNode serverElement = doc.CreateNode(XmlNodeType.Element, ServerElement, null);
                        XmlAttribute newAttribute = doc.CreateAttribute("name");
                        newAttribute.Value = cbServer.Text;
                        serverElement.Attributes.Append(newAttribute);

                        newAttribute = doc.CreateAttribute("login");
                        newAttribute.Value = tbUser.Text;
                        serverElement.Attributes.Append(newAttribute);

                        newAttribute = doc.CreateAttribute("authentication");
                        newAttribute.Value = cbLoginType.Text;
                        serverElement.Attributes.Append(newAttribute);

                        docNodeList[0].AppendChild(serverElement);
                    }
                }
                else
                {
                    // An empty myServers element gets its first entry, built the same way as a new
                    // entry above.
                    XmlNode serverElement = doc.CreateNode(XmlNodeType.Element, ServerElement, null);
                    XmlAttribute newAttribute = doc.CreateAttribute("name");
                    newAttribute.Value = cbServer.Text;
                    serverElement.Attributes.Append(newAttribute);

                    newAttribute = doc.CreateAttribute("login");
                    newAttribute.Value = tbUser.Text;
                    serverElement.Attributes.Append(newAttribute);

                    newAttribute = doc.CreateAttribute("authentication");
                    newAttribute.Value = cbLoginType.Text;
                    serverElement.Attributes.Append(newAttribute);

                    docNodeList[0].AppendChild(serverElement);
                }
            }

            doc.Save(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile);
        }

        /// <summary>
        /// Refills the server list and builds a connection string that starts in master. It reopens
        /// the shared connection and calls RegisterServers only after Open succeeds, so a failed
        /// login leaves the server list in the file unchanged. For example, server "SRV1", user "u"
        /// and password "p" give "Data Source=SRV1;Initial Catalog=master; User Id=u; Password=p;".
        /// </summary>
        private void OpenConnection()
        {
            // The server list is refilled before the connection string is built. The string itself
            // uses cbServer.Text, so a server typed by hand that is not yet in the list can be
            // used.
            getServers();
            string connectionString;

            if (((string)cbLoginType.SelectedItem).ToLower() == windows_authentication)
            {
                connectionString = string.Format(connection_string_windows, cbServer.Text);
            }
            else
            {
                connectionString = string.Format(connection_string_sql, cbServer.Text, tbUser.Text, tbPassword.Text);
            }

            // A connection opened by an earlier login is closed first; an open connection's
            // string cannot be changed.
            connection.Close();
            connection.ConnectionString = connectionString;
            connection.Open();

            // Runs only after a successful Open, so only servers that accepted a connection are
            // stored.
            RegisterServers();
        }

        /// <summary>
        /// Reveals the menus and the hide button that work on a broker database. btnLogin_Click
        /// calls it only when the brokers grid has at least one row.
        /// </summary>
        private void showMenu()
        {
            utilitiesToolStripMenuItem.Visible = true;
            cleaningToolStripMenuItem.Visible = true;
            conversationToolStripMenuItem.Visible = true;
            alteringToolStripMenuItem.Visible = true;
            refreshToolStripMenuItem.Visible = true;
            btnHide.Visible = true;
        }

        /// <summary>
        /// {0} takes the server, {1} the user and {2} the password. Both strings start in master,
        /// and the grid queries move to the chosen database with USE.
        /// </summary>
        private const string connection_string_sql = "Data Source={0};Initial Catalog=master; User Id={1}; Password={2};";
        private const string connection_string_windows = "Data Source={0};Initial Catalog=master; Integrated Security=SSPI;";

        /// <summary>
        /// After validation the steps are: open the connection, collapse the login panel, show the
        /// tabs, fill the brokers grid, then take the first row as the current database. For
        /// example, a first row "master" sets the title to "Service broken... [master]". ShowTabs
        /// reports its own errors, so a failed broker query still leaves the login panel collapsed,
        /// with an empty grid and the menus hidden.
        /// </summary>
        private void btnLogin_Click(object sender, EventArgs e)
        {
            if (!ValidLogin)
            {
                MessageBox.Show("Invalid login");
            }
            else
            {
				try
				{
					// OpenConnection must succeed before the login panel is collapsed. Any
					// failure goes to the catch below and leaves the login panel visible.
					OpenConnection();
					scMain.Panel1Collapsed = true;
                    tcMain.Visible = true;
                    tcMain.TabPages["tabBrokers"].Focus();

                    ShowTabs();

                    // With no rows, current_database keeps its earlier value and the menus stay
                    // hidden.
                    if (dgvBrokers.Rows.Count > 0)
                    {
                        // Cells[0] is the database name and Cells[1] the upper-cased broker GUID,
                        // following the column order of the ShowTabs query.
                        current_database = dgvBrokers.Rows[0].Cells[0].Value.ToString();
                        current_service_broker_guid = dgvBrokers.Rows[0].Cells[1].Value.ToString();
                        showMenu();
                        this.Text = AppName + " [" + current_database + "]";
                    }
				}
				catch (Exception ex)
				{
                    MessageBox.Show(ex.Message);
				}
            }
        }

        private void loginToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Only shows the login panel again. The open connection stays as it is until
            // OpenConnection next closes it.
            scMain.Panel1Collapsed = false;
        }

        /// <summary>
        /// Fills dgvBrokers with one row per database from sys.databases: name, upper-cased broker
        /// GUID and the broker-enabled flag. sys.databases is a server-wide view, so the result
        /// does not depend on which database a USE left the shared connection in.
        /// </summary>
        private void ShowTabs()
        {
            try
            {
                StringBuilder sqlTabs = new StringBuilder();

                sqlTabs.AppendLine("SELECT   name AS [Database Name],");
                sqlTabs.AppendLine("         Upper(service_broker_guid) AS GUID,");
                sqlTabs.AppendLine("         is_broker_enabled [Is broker enabled?]");
                sqlTabs.AppendLine("FROM sys.databases");

                SqlDataAdapter adaptertabs = new SqlDataAdapter();
                adaptertabs.SelectCommand = new SqlCommand();
                adaptertabs.SelectCommand.CommandText = sqlTabs.ToString();
                // A timeout of 0 removes the ADO.NET time limit. A slow server keeps this
                // synchronous call, and with it the UI thread, waiting until the query returns.
                adaptertabs.SelectCommand.CommandTimeout = 0;
                adaptertabs.SelectCommand.CommandType = CommandType.Text;
                adaptertabs.SelectCommand.Connection = connection;

                DataSet dstabs = new DataSet();
                adaptertabs.Fill(dstabs);
                dgvBrokers.DataSource = dstabs.Tables[0];
                // This column is made editable in the grid. dgvBrokers_CellContentClick writes a
                // tick or clear back to the server.
                dgvBrokers.Columns["Is broker enabled?"].ReadOnly = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        #endregion

        #region Forms Load/Closing

        /// <summary>
        /// Move also fires when the window is minimized, and then the tray icon shows a balloon
        /// with the application name and description, asking for a 300 ms timeout.
        /// </summary>
        private void mainForm_Move(object sender, EventArgs e)
        {
            if (this.WindowState == FormWindowState.Minimized)
            {
                niServiceBroken.ShowBalloonTip(300, AppName, AppDesc, ToolTipIcon.Info);
            }
        }

        private void cbLoginType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The item text is lower-cased and compared with the two constants; any other item
            // leaves the controls unchanged. Choosing Windows authentication empties the user box
            // as well, so RegisterServers stores an empty login for that server.
            switch (cbLoginType.SelectedItem.ToString().ToLower())
            {
                case windows_authentication:
                    lblPassword.Enabled = false;
                    tbPassword.Enabled = false;
                    tbPassword.Text = "";

                    lblUser.Enabled = false;
                    tbUser.Enabled = false;
                    tbUser.Text = "";
                    break;
                case sql_server_authentication:
                    lblPassword.Enabled = true;
                    tbPassword.Enabled = true;
                    lblUser.Enabled = true;
                    tbUser.Enabled = true;
                    break;
            }
        }

        #endregion

        #region function tabs

        /// <summary>
        /// A login is valid when the server text is not empty and either Windows authentication is
        /// chosen or both the user and password boxes are filled. For example, SQL authentication
        /// with user "sa" and an empty password is rejected.
        /// </summary>
        private bool ValidLogin
        {
            get
            {
                if (cbServer.Text == string.Empty)
                {
                    return false;
                }
                else
                {
                    if (((string)cbLoginType.SelectedItem).ToLower() == windows_authentication)
                    {
                        return true;
                    }
                    else
                    {
                        if (tbPassword.Text != string.Empty && tbUser.Text != string.Empty)
                        {
                            return true;
                        }
                        else
                            return false;
                    }
                }
            }
        }

        /// <summary>
        /// The chosen row becomes the working database for every grid handler, which reads
        /// current_database when it builds its USE line. The row is read through e.RowIndex; the
        /// CurrentRow check only skips the update when the grid has no current row.
        /// </summary>
        private void dgvBrokers_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (dgvBrokers.CurrentRow != null)
            {
                current_database = dgvBrokers.Rows[e.RowIndex].Cells[0].Value.ToString();
                current_service_broker_guid = dgvBrokers.Rows[e.RowIndex].Cells[1].Value.ToString();
                this.Text = AppName + " [" + current_database + "]";
            }
        }

        private void tcMain_TabIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Lists sys.transmission_queue for the current database. The first query casts
        /// message_body to xml. If that query fails, for example because a body is not well-formed
        /// XML, the same query is repeated with nvarchar(max). Only a failure of the second attempt
        /// is shown to the user.
        /// </summary>
        private void tabTransmission_Enter(object sender, EventArgs e)
        {
            try
            {
                StringBuilder transmission = new StringBuilder();
                // Doubling "]" keeps the name a single quoted identifier, so "a]b" becomes "USE
                // [a]]b];". The USE also changes the shared connection's database for every later
                // command on it.
                transmission.AppendLine("USE [" + current_database.Replace("]", "]]") + "];");

                transmission.AppendLine("SELECT   transmission_status [Transmission status],");
                transmission.AppendLine("         from_service_name [From service],");
                transmission.AppendLine("         to_service_name [To service],");
                transmission.AppendLine("         to_broker_instance [To broker instance],");
                transmission.AppendLine("         cast(message_body as xml) [Message body], ");
                transmission.AppendLine("         service_contract_name [Contract name],");
                transmission.AppendLine("         enqueue_time [Enqueue time], ");
                transmission.AppendLine("         message_sequence_number [Message sequence number],");
                // Bit flags are shown as "Yes" or an empty cell rather than 1 and 0.
                transmission.AppendLine("         case is_conversation_error when 1 then 'Yes' else NULL end [Conversation error?], ");
                transmission.AppendLine("         case is_end_of_dialog when 1 then 'Yes' else NULL end [End of dialog?],");
                transmission.AppendLine("         Upper(conversation_handle) [Conversation handle]");
                transmission.AppendLine("FROM sys.transmission_queue;");

                SqlDataAdapter adapter = new SqlDataAdapter();
                adapter.SelectCommand = new SqlCommand();
                adapter.SelectCommand.CommandText = transmission.ToString();
                adapter.SelectCommand.CommandTimeout = 0;
                adapter.SelectCommand.CommandType = CommandType.Text;
                adapter.SelectCommand.Connection = connection;

                DataSet ds = new DataSet();
                adapter.Fill(ds);
                dgvTransmission.DataSource = ds.Tables[0];
            }
            catch(Exception)
            {
                try
                {
                    StringBuilder transmission = new StringBuilder();
                    transmission.AppendLine("USE [" + current_database.Replace("]", "]]") + "];");

                    transmission.AppendLine("SELECT   transmission_status [Transmission status],");
                    transmission.AppendLine("         from_service_name [From service],");
                    transmission.AppendLine("         to_service_name [To service],");
                    transmission.AppendLine("         to_broker_instance [To broker instance],");
                    transmission.AppendLine("         cast(message_body as nvarchar(max)) [Message body], ");
                    transmission.AppendLine("         service_contract_name [Contract name],");
                    transmission.AppendLine("         enqueue_time [Enqueue time], ");
                    transmission.AppendLine("         message_sequence_number [Message sequence number],");
                    transmission.AppendLine("         case is_conversation_error when 1 then 'Yes' else NULL end [Conversation error?], ");
                    transmission.AppendLine("         case is_end_of_dialog when 1 then 'Yes' else NULL end [End of dialog?],");
                    transmission.AppendLine("         Upper(conversation_handle) [Conversation handle]");
                    transmission.AppendLine("FROM sys.transmission_queue;");

                    SqlDataAdapter adapter = new SqlDataAdapter();
                    adapter.SelectCommand = new SqlCommand();
                    adapter.SelectCommand.CommandText = transmission.ToString();
                    adapter.SelectCommand.CommandTimeout = 0;
                    adapter.SelectCommand.CommandType = CommandType.Text;
                    adapter.SelectCommand.Connection = connection;

                    DataSet ds = new DataSet();
                    adapter.Fill(ds);
                    dgvTransmission.DataSource = ds.Tables[0];
                }
                catch(Exception exc)
                {
                    MessageBox.Show(exc.Message);
                }
            }
        }

        private void dgvConnections_Enter(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Lists the broker network connections from sys.dm_broker_connections, with state,
        /// timings, authentication, encryption and send/receive counters. Flag columns show "Yes"
        /// or are empty.
        /// </summary>
        private void tabConnections_Enter(object sender, EventArgs e)
        {
            try
            {
                StringBuilder connections = new StringBuilder();
                connections.AppendLine("USE [" + current_database.Replace("]", "]]") + "];");

                connections.AppendLine("SELECT   state_desc [State],");
                connections.AppendLine("         connect_time [Connect time],");
                connections.AppendLine("         login_time [Login time],");
                connections.AppendLine("         authentication_method [Authentication method],");
                connections.AppendLine("         principal_name [Principal name], ");
                connections.AppendLine("         remote_user_name [Remote user name], ");
                connections.AppendLine("         last_activity_time [Last activity time], ");
                connections.AppendLine("         case is_accept when 1 then 'Yes' else null end [Is accept?], ");
                connections.AppendLine("         login_state_desc [Login state], ");
                connections.AppendLine("         encryption_algorithm_desc [Encryption algorithm], ");
                connections.AppendLine("         receives_posted [Receives posted], ");
                connections.AppendLine("         case is_receive_flow_controlled when 1 then 'Yes' else null end [Is receive flow controlled?], ");
                connections.AppendLine("         sends_posted [Sends posted], ");
                connections.AppendLine("         case is_send_flow_controlled when 1 then 'Yes' else null end [Is send flow controlled?], ");
                connections.AppendLine("         total_sends [Total sends], ");
                connections.AppendLine("         total_receives [Total receives] ");
                connections.AppendLine("FROM sys.dm_broker_connections");

                SqlDataAdapter adapter = new SqlDataAdapter();
                adapter.SelectCommand = new SqlCommand();
                adapter.SelectCommand.CommandText = connections.ToString();
                adapter.SelectCommand.CommandTimeout = 0;
                adapter.SelectCommand.CommandType = CommandType.Text;
                adapter.SelectCommand.Connection = connection;

                DataSet ds = new DataSet();
                adapter.Fill(ds);
                dgvConnections.DataSource = ds.Tables[0];
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message);
            }
        }

        /// <summary>
        /// Joins the broker endpoints to their TCP port and listener address, their owning server
        /// principal and their certificate. A null listener address is shown as "All".
        /// </summary>
        private void tabEndpoints_Enter(object sender, EventArgs e)
        {
            try
            {
                StringBuilder endpoints = new StringBuilder();
                endpoints.AppendLine("USE [" + current_database.Replace("]", "]]") + "];");

                endpoints.AppendLine("SELECT   e.name [Name], ");
                endpoints.AppendLine("         sp.name [Principal], ");
                endpoints.AppendLine("         e.protocol_desc [Protocol], ");
                endpoints.AppendLine("         e.type_desc [Type], ");
                endpoints.AppendLine("         e.state_desc [State], ");
                endpoints.AppendLine("         te.Port, ");
                endpoints.AppendLine("         case when te.ip_Address is null then 'All' else te.ip_address end as [Listener IP], ");
                endpoints.AppendLine("         case e.is_admin_endpoint when 1 then 'Yes' else null end [Is admin endpoint?], ");
                endpoints.AppendLine("         case e.is_message_forwarding_enabled when 1 then 'Yes' else null end [Is message forwarding enabled?], ");
                endpoints.AppendLine("         e.message_forwarding_size [Message forwarding size], ");
                endpoints.AppendLine("         e.connection_auth_desc [Connection authentication description], ");
                endpoints.AppendLine("         c.name [Certificate], ");
                endpoints.AppendLine("         e.encryption_algorithm_desc [Encryption algorithm description] ");
                endpoints.AppendLine("FROM sys.service_broker_endpoints e ");
                endpoints.AppendLine("LEFT JOIN sys.tcp_endpoints te ON e.endpoint_id = te.endpoint_id");
                // Certificates are looked up in master by certificate_id, whatever database the
                // USE line selected.
                endpoints.AppendLine("LEFT JOIN master.sys.certificates c on e.certificate_id = c.certificate_id");
                endpoints.AppendLine("OUTER APPLY sys.server_principals sp ");
                // The WHERE condition keeps only endpoints whose principal_id matches a row in
                // sys.server_principals, so the OUTER APPLY adds no unmatched rows.
                endpoints.AppendLine("WHERE e.principal_id = sp.principal_id");

                SqlDataAdapter adapter = new SqlDataAdapter();
                adapter.SelectCommand = new SqlCommand();
                adapter.SelectCommand.CommandText = endpoints.ToString();
                adapter.SelectCommand.CommandTimeout = 0;
                adapter.SelectCommand.CommandType = CommandType.Text;
                adapter.SelectCommand.Connection = connection;

                DataSet ds = new DataSet();
                adapter.Fill(ds);
                dgvEndpoints.DataSource = ds.Tables[0];
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message);
            }
        }

        /// <summary>
        /// Lists the queue monitors of the current database. db_id() returns the database chosen by
        /// the USE line, which limits the rows to that database. The LEFT JOIN keeps a monitor
        /// whose queue_id has no match in that database's sys.service_queues; such a row shows an
        /// empty Queue column.
        /// </summary>
        private void tabQueueMonitors_Enter(object sender, EventArgs e)
        {
            try
            {
                StringBuilder monitors = new StringBuilder();
                monitors.AppendLine("USE [" + current_database.Replace("]", "]]") + "];");

                monitors.AppendLine("SELECT   qm.state [State], ");
                monitors.AppendLine("         qm.last_empty_rowset_time [Last empty rowset time], ");
                monitors.AppendLine("         qm.last_activated_time [Last activated time], ");
                monitors.AppendLine("         qm.tasks_waiting [Tasks waiting], ");
                monitors.AppendLine("         db.name [Database], ");
                monitors.AppendLine("         sq.name [Queue] ");
                monitors.AppendLine("FROM sys.dm_broker_queue_monitors qm ");
                monitors.AppendLine("INNER JOIN sys.databases db ON qm.database_id = db.database_id");
                monitors.AppendLine("LEFT JOIN sys.service_queues sq ON qm.queue_id = sq.object_id");
                monitors.AppendLine("WHERE qm.database_id = db_id()");

                SqlDataAdapter adapter = new SqlDataAdapter();
                adapter.SelectCommand = new SqlCommand();
                adapter.SelectCommand.CommandText = monitors.ToString();
                adapter.SelectCommand.CommandTimeout = 0;
                adapter.SelectCommand.CommandType = CommandType.Text;
                adapter.SelectCommand.Connection = connection;

                DataSet ds = new DataSet();
                adapter.Fill(ds);
                dgvQueueMonitors.DataSource = ds.Tables[0];
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message);
            }
        }

        #endregion
    }
}
