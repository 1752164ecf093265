/*
 * Exercises mainForm through its private fields and event handlers, which are reached by
 * reflection through Get and Call rather than by the UI. xUnit builds a new instance for each
 * test. The constructor first runs Seed through SqlStandIn.Psql, so the Evverel database, its
 * broker objects and the server-wide views hold known rows, and only then shows the form; Dispose
 * stops the form's timer and closes every open form. Modal runs a handler while a short timer
 * closes or fills any modal window and records message box text. Login and Select chain these
 * steps, and Select must run before tab handlers.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Evverel;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The stand-alone window through mainForm's own handlers, against the SQL Server
    /// stand-in; each test seeds database Evverel afresh through psql.
    /// </summary>
    public class MainFormTests : IDisposable
    {
        /// <summary>
        /// Used by every reflection call here to reach mainForm's private instance fields and
        /// handlers.
        /// </summary>
        const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
        /// <summary>
        /// Server-wide rows tied to Evverel are deleted first, because they are found through its
        /// database row, which is deleted next. Then the evverel schema is recreated with two
        /// queues, and every view the tabs read gets at least two rows. Ids link the rows: service
        /// //evv/Target (65537) uses the second queue and both contracts, and contract 65536 uses
        /// both message types, as InfrastructureFollowsServiceAndContract expects.
        /// </summary>
        const string Seed = @"
delete from master.dm_broker_queue_monitors where database_id in (select database_id from master.databases where name = 'Evverel');
delete from master.dm_broker_activated_tasks where database_id in (select database_id from master.databases where name = 'Evverel');
delete from master.databases where name = 'Evverel';
delete from master.service_broker_endpoints where name like 'Evv%';
delete from master.tcp_endpoints where name like 'Evv%';
delete from master.dm_broker_connections where principal_name = 'evv';
delete from master.dm_broker_forwarded_messages where to_service_name like '//evv/%';
drop schema if exists evverel cascade;
select add_database('Evverel'), add_queue('Evverel', 'dbo', 'InitQueue'), add_queue('Evverel', 'dbo', 'TargetQueue');
set search_path = evverel;
insert into database_principals values ('evv_user', 5, 'S', 'SQL_USER', 'dbo');
insert into xml_schema_collections values (1, 1, 1, 'RequestSchema', '<xsd:schema xmlns:xsd=""http://www.w3.org/2001/XMLSchema""><xsd:element name=""req"" /></xsd:schema>');
insert into service_message_types values ('//evv/Request', 65536, 1, 'X', 'VALID_XML WITH SCHEMA COLLECTION', 1), ('//evv/Reply', 65537, 1, 'N', 'NONE', null);
insert into service_contracts values ('//evv/Contract', 65536, 1), ('//evv/Contract2', 65537, 1);
insert into service_contract_message_usages values (65536, 65536, true, false), (65536, 65537, false, true), (65537, 65537, true, true);
insert into services values ('//evv/Init', 65536, 1, 1), ('//evv/Target', 65537, 1, 2);
insert into service_queue_usages values (65536, 1), (65537, 2);
insert into service_contract_usages values (65536, 65536), (65537, 65536), (65537, 65537);
insert into database_permissions values (17, 'SERVICE', 65536, 0, 5, 1, 'SN', 'SEND', 'G', 'GRANT'), (17, 'SERVICE', 65537, 0, 5, 1, 'SN', 'SEND', 'G', 'GRANT');
insert into ""dbo.targetqueue"" (queuing_order, conversation_group_id, service_name, service_contract_name, message_type_name, validation, message_body)
    values (1, gen_random_uuid(), '//evv/Target', '//evv/Contract', '//evv/Request', 'X', convert_to('<req>hello</req>', 'UTF8')),
           (2, gen_random_uuid(), '//evv/Target', '//evv/Contract', '//evv/Reply', 'N', convert_to('plain reply', 'UTF8'));
insert into transmission_queue (conversation_handle, to_service_name, to_broker_instance, from_service_name, service_contract_name, message_sequence_number, message_body, transmission_status)
    values (gen_random_uuid(), '//evv/Target', 'B1', '//evv/Init', '//evv/Contract', 0, convert_to('<req>sent</req>', 'UTF8'), ''),
           (gen_random_uuid(), '//evv/Target', 'B1', '//evv/Init', '//evv/Contract', 1, convert_to('not xml <', 'UTF8'), 'Connection refused');
insert into conversation_endpoints (conversation_handle, conversation_id, is_initiator, conversation_group_id, service_id, state, state_desc, far_service, principal_id)
    values (gen_random_uuid(), gen_random_uuid(), true, gen_random_uuid(), 65536, 'CO', 'CONVERSING', '//evv/Target', 1),
           (gen_random_uuid(), gen_random_uuid(), false, gen_random_uuid(), 65537, 'CO', 'CONVERSING', '//evv/Init', 1);
insert into routes values ('AutoCreatedLocal', 65536, 1, null, null, null, 'LOCAL', null), ('EvvRemote', 65537, 1, '//evv/Remote', 'B2', null, 'TCP://remote:4022', null);
insert into certificates (name, certificate_id, principal_id, issuer_name, subject) values ('EvvCert1', 256, 1, 'CN=Evv1', 'one'), ('EvvCert2', 257, 5, 'CN=Evv2', 'two');
insert into remote_service_bindings values ('EvvBinding1', 65536, 1, '//evv/Remote', 65536, 5, false), ('EvvBinding2', 65537, 1, '//evv/Remote2', 65536, 5, true);
set search_path = master;
insert into service_broker_endpoints (name, endpoint_id, principal_id, state_desc) values ('EvvEndpoint1', 65601, 1, 'STARTED'), ('EvvEndpoint2', 65602, 1, 'STOPPED');
insert into tcp_endpoints (name, endpoint_id, port) values ('EvvEndpoint1', 65601, 4022), ('EvvEndpoint2', 65602, 4023);
insert into dm_broker_connections (state_desc, principal_name, is_accept) values ('CONNECTED', 'evv', true), ('CONNECTING', 'evv', false);
insert into dm_broker_queue_monitors select database_id, q, 'INACTIVE', localtimestamp, null, 0 from databases, (values (1), (2)) v(q) where name = 'Evverel';
insert into dm_broker_activated_tasks select 60 + q, database_id, q, '[dbo].[Activate]', 1 from databases, (values (1), (2)) v(q) where name = 'Evverel';
insert into dm_broker_forwarded_messages (conversation_id, is_initiator, to_service_name, message_id)
    values (gen_random_uuid(), true, '//evv/Far', gen_random_uuid()), (gen_random_uuid(), false, '//evv/Far2', gen_random_uuid());";

        readonly mainForm form = new mainForm();

        public MainFormTests()
        {
            // Seeded before the form is shown, so each test starts from the same data whatever the
            // previous test changed.
            SqlStandIn.Psql(Seed);
            form.Show();
        }

        public void Dispose()
        {
            // The form's own refresh timer is stopped before closing, so no tick fires against a
            // form being torn down.
            Get<Timer>("timer").Stop();
            // ToArray copies the list first, because closing a form removes it from
            // Application.OpenForms while the loop runs.
            foreach (Form open in Application.OpenForms.Cast<Form>().ToArray())
                open.Close();
            form.Dispose();
        }

        T Get<T>(string field)
        {
            // GetField returns null for an unknown name, so a misspelt field fails at GetValue.
            return (T)typeof(mainForm).GetField(field, Private).GetValue(form);
        }

        void Call(string handler, EventArgs e = null, object sender = null)
        {
            // sender defaults to the form and e to EventArgs.Empty; tests pass the menu item
            // itself as sender for autoToolStripMenuItem_Click.
            typeof(mainForm).GetMethod(handler, Private).Invoke(form, new object[] { sender ?? form, e ?? EventArgs.Empty });
        }

        int Row(string grid, string column, string value)
        {
            // Single throws if no row or several rows match; value.Equals is called on the
            // expected value, so a null cell compares as false instead of throwing.
            return Get<DataGridView>(grid).Rows.Cast<DataGridViewRow>().Single(r => value.Equals(r.Cells[column].Value)).Index;
        }

        DataTable Rows(string grid)
        {
            // Grids are bound to DataTables, so tests read the table's rows rather than the
            // grid's.
            return (DataTable)Get<DataGridView>(grid).DataSource;
        }

        /// <summary>
        /// Runs action, closing each modal window it opens (after answer has filled it in), and
        /// returns the text of the last message box.
        /// </summary>
        static string Modal(Action action, Action<Form> answer = null)
        {
            // Stays null unless some modal form has a msgbox_text field, and keeps the last text
            // seen across ticks.
            string text = null;
            // A 50 ms timer ticks inside the nested message loop a modal window runs, so the
            // window can be handled while action is still waiting on it.
            using (var timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    // Only modal forms are touched, so the main form stays open; ToArray is needed
                    // because closing changes OpenForms.
                    foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
                    {
                        var message = dialog.GetType().GetField("msgbox_text", Private);
                        // Message boxes are recognised by a private msgbox_text field; other
                        // dialogs leave text unchanged.
                        text = message != null ? (string)message.GetValue(dialog) : text;
                        (answer ?? (f => f.Close()))(dialog);
                    }
                };
                timer.Start();
                // The timer keeps ticking for the whole action, so several dialogs in a row are
                // each handled before it is disposed.
                action();
            }
            return text;
        }

        /// <summary>
        /// Fills the login panel from SqlStandIn, replacing user or password when given, and
        /// returns the last message shown; null means login raised no message box.
        /// </summary>
        string Login(string user = null, string password = null)
        {
            Get<ComboBox>("cbServer").Text = SqlStandIn.Server;
            // Index 1 is SQL Server authentication, the text LoginRemembersServerAndItsLogin later
            // reads back.
            Get<ComboBox>("cbLoginType").SelectedIndex = 1;
            Get<TextBox>("tbUser").Text = user ?? SqlStandIn.Login;
            Get<TextBox>("tbPassword").Text = password ?? SqlStandIn.Password;
            return Modal(() => Call("btnLogin_Click"));
        }

        /// <summary>
        /// Logs in and asserts that no message appeared, then enters the database's row in
        /// dgvBrokers so later handlers act on it; returns that row's index.
        /// </summary>
        int Select(string database)
        {
            Assert.Null(Login());
            int row = Row("dgvBrokers", "Database Name", database);
            Call("dgvBrokers_RowEnter", new DataGridViewCellEventArgs(0, row));
            return row;
        }

        [Fact]
        public void LoginRemembersServerAndItsLogin()
        {
            Assert.Null(Login());
            // A second login on the same form must also pass without a message and leave the
            // connection open.
            Assert.Null(Login());
            Assert.Equal(ConnectionState.Open, form.Connection.State);
            Assert.True(Get<TabControl>("tcMain").Visible);
            // A server remembered after this one keeps its own login.
            var config = new System.Xml.XmlDocument();
            config.Load(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile);
            // The extra server entry is written to the config file only once, so repeated runs do
            // not add it again.
            if (config.SelectSingleNode("//oneServer[@name='later']") == null)
            {
                // This later entry has Windows authentication and another login; picking
                // SqlStandIn.Server must still restore that server's own SQL login.
                config.SelectSingleNode("//myServers").InnerXml += "<oneServer name='later' login='bob' authentication='Windows authentication' />";
                config.Save(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile);
            }
            // A fresh form reads the saved servers, and selecting one fills login type and user
            // from what Login stored.
            using (var next = new mainForm())
            {
                next.Show();
                var server = (ComboBox)typeof(mainForm).GetField("cbServer", Private).GetValue(next);
                server.SelectedItem = SqlStandIn.Server;
                Assert.Equal("SQL Server authentication", ((ComboBox)typeof(mainForm).GetField("cbLoginType", Private).GetValue(next)).Text);
                Assert.Equal(SqlStandIn.Login, ((TextBox)typeof(mainForm).GetField("tbUser", Private).GetValue(next)).Text);
            }
        }

        [Fact]
        public void BrokersTabSelectsDatabaseAndCopiesGuid()
        {
            int row = Select("Evverel");
            Assert.Equal("Service broken... [Evverel]", form.Text);
            var guid = Get<DataGridView>("dgvBrokers").Rows[row].Cells["GUID"];
            // The grid shows the GUID upper-cased, compared with the value read straight from
            // master.databases.
            Assert.Equal(SqlStandIn.Psql("select upper(service_broker_guid::text) from master.databases where name = 'Evverel'"), guid.Value);
            // A right click on the GUID cell comes before the copy menu item is called.
            Call("dgvBrokers_CellMouseClick", new DataGridViewCellMouseEventArgs(guid.ColumnIndex, row, 0, 0, new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0)));
            Call("copyToClipboardToolStripMenuItem_Click");
            Assert.Equal(guid.Value, Clipboard.GetText());
        }

        [Fact]
        public void EachTabQueriesItsView()
        {
            Select("Evverel");
            // Each pair is a tab page name and the grid it fills; each tab's _Enter handler is
            // called directly, and Seed gives every view at least two rows.
            foreach (string pair in new[] { "tabTransmission dgvTransmission", "tabQueues dgvServiceQueues", "tabConverstions dgvConversations",
                "tabConnections dgvConnections", "tabEndpoints dgvEndpoints", "tabQueueMonitors dgvQueueMonitors", "tabActivatedTasks dgvActivatedTasks",
                "tabRoutes dgvRoutes", "tabCertificates dgvCertificates", "tabForwarded dgvForwarded", "tabMessageTypes dgvMessageTypes",
                "tabContracts dgvContracts", "tabServices dgvServices", "tabRemote dgvRemote" })
            {
                string[] tab = pair.Split(' ');
                // Null from Modal means entering the tab raised no message box.
                Assert.Null(Modal(() => Call(tab[0] + "_Enter")));
                Assert.True(Rows(tab[1]).Rows.Count >= 2, tab[0]);
            }
            // Entering the TargetQueue row loads its messages; the XML body and the plain body
            // both come back as text, in queuing order.
            Call("dgvServiceQueues_RowEnter", new DataGridViewCellEventArgs(0, Row("dgvServiceQueues", "Queue name", "TargetQueue")));
            Assert.Equal(new object[] { "<req>hello</req>", "plain reply" }, Rows("dgvServiceQueuesContent").Rows.Cast<DataRow>().Select(r => r["Message body"]));
            // Row 0 is one of the two seeded services, and both have SEND granted to evv_user.
            Call("dgvServices_RowEnter", new DataGridViewCellEventArgs(0, 0));
            Assert.Contains(Rows("dgvServicePermiss").Rows.Cast<DataRow>(), r => (string)r["Principal"] == "evv_user" && (string)r["Permission"] == "SEND");
        }

        [Fact]
        public void InfrastructureFollowsServiceAndContract()
        {
            Select("Evverel");
            Call("tabInfrastructure_Enter");
            // Entering //evv/Target must list its one queue and both contracts, and //evv/Contract
            // then lists its two message types.
            Call("dgvInfServices_RowEnter", new DataGridViewCellEventArgs(0, Row("dgvInfServices", "Service name", "//evv/Target")));
            Assert.Equal("TargetQueue", Rows("dgvInfQueues").Rows[0]["Queue name"]);
            Assert.Equal(2, Rows("dgvInfContracts").Rows.Count);
            Call("dgvInfContracts_RowEnter", new DataGridViewCellEventArgs(0, Row("dgvInfContracts", "Contract name", "//evv/Contract")));
            Assert.Equal(2, Rows("dgvInfMessages").Rows.Count);
        }

        [Fact]
        public void ShowXmlWritesTheFileAndOpensTheBrowser()
        {
            Select("Evverel");
            Call("tabMessageTypes_Enter");
            int column = Get<DataGridView>("dgvMessageTypes").Columns["XML schema collection"].Index;
            // A left click on the schema collection cell of //evv/Request, the only message type
            // with a collection, before the menu item shows it.
            Call("dgvMessageTypes_CellMouseClick", new DataGridViewCellMouseEventArgs(column, Row("dgvMessageTypes", "Name", "//evv/Request"), 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));
            Call("showXMLSchemaToolStripMenuItem_Click");
            // Single requires exactly one .xml file in tempPath, the schema just written.
            string file = Directory.GetFiles(mainForm.tempPath, "*.xml").Single();
            Assert.Contains("<xsd:element name=\"req\"", File.ReadAllText(file));
            Assert.Single(Application.OpenForms.OfType<XmlBrowser>());
        }

        [Fact]
        public void AutomaticRefreshAtTheChosenInterval()
        {
            Select("Evverel");
            // The interval dialog is filled with 1 second and given OK instead of being closed.
            Modal(() => Call("refreshIntervalToolStripMenuItem_Click"), dialog =>
            {
                ((NumericUpDown)dialog.Controls["nudSeconds"]).Value = 1;
                dialog.DialogResult = DialogResult.OK;
            });
            Call("autoToolStripMenuItem_Click", sender: Get<ToolStripMenuItem>("autoToolStripMenuItem"));
            Assert.True(Get<ToolStripMenuItem>("autoToolStripMenuItem").Checked);
            // 1 second becomes a 1000 ms timer interval.
            Assert.Equal(1000, Get<Timer>("timer").Interval);
            var tabs = Get<TabControl>("tcMain");
            tabs.SelectedTab = tabs.TabPages["tabRoutes"];
            Call("tabRoutes_Enter");
            // A third route inserted directly through psql, which only a refresh can show.
            SqlStandIn.Psql("insert into evverel.routes (name, route_id, principal_id) values ('EvvNew', 65540, 1)");
            // DoEvents lets the form's timer ticks run for up to 5 seconds, until the routes table
            // shows the third row.
            for (var until = DateTime.Now.AddSeconds(5); Rows("dgvRoutes").Rows.Count < 3 && DateTime.Now < until; )
                Application.DoEvents();
            Assert.Equal(3, Rows("dgvRoutes").Rows.Count);
        }

        [Fact]
        public void HideAndShowLoginPanelAndTrayIcon()
        {
            Select("Evverel");
            var split = Get<SplitContainer>("scMain");
            // The menu item expands the login panel, btnHide collapses it, and minimizing followed
            // by the Move handler shows the tray icon with its icon set.
            Call("loginToolStripMenuItem_Click");
            Assert.False(split.Panel1Collapsed);
            Call("btnHide_Click");
            Assert.True(split.Panel1Collapsed);
            form.WindowState = FormWindowState.Minimized;
            Call("mainForm_Move");
            Assert.True(Get<NotifyIcon>("niServiceBroken").Visible && Get<NotifyIcon>("niServiceBroken").Icon != null);
        }

        [Fact]
        public void EmptyUserIsAnInvalidLogin()
        {
            Assert.Equal("Invalid login", Login(user: ""));
        }

        [Fact]
        public void WrongPasswordShowsTheServersError()
        {
            // A wrong password shows the server's own error text, and the login panel stays
            // expanded.
            Assert.Contains("Login failed", Login(password: "wrong"));
            Assert.False(Get<SplitContainer>("scMain").Panel1Collapsed);
        }

        [Fact]
        public void TransmissionQueueFallsBackWhenABodyIsNotXml()
        {
            Select("Evverel");
            // The second transmission row's body is not XML, yet the tab must load without a
            // message and show that body as text.
            Assert.Null(Modal(() => Call("tabTransmission_Enter")));
            Assert.Contains("not xml <", Rows("dgvTransmission").Rows.Cast<DataRow>().Select(r => r["Message body"]));
        }

        [Fact]
        public void RefreshFindsTheTabsHandlerByItsName()
        {
            var tabs = Get<TabControl>("tcMain");
            // Every tab except tabBrokers must have a handler named after it plus _Enter, the name
            // refresh looks up for the selected tab.
            Assert.All(tabs.TabPages.Cast<TabPage>().Where(t => t.Name != "tabBrokers"), t => Assert.NotNull(typeof(mainForm).GetMethod(t.Name + "_Enter", Private)));
            Select("Evverel");
            tabs.SelectedTab = tabs.TabPages["tabContracts"];
            SqlStandIn.Psql("insert into evverel.service_contracts values ('//evv/Contract3', 65538, 1)");
            Call("refreshToolStripMenuItem_Click");
            // A third contract inserted through psql must appear after refresh on the selected
            // contracts tab.
            Assert.Equal(3, Rows("dgvContracts").Rows.Count);
        }

        [Fact]
        public void AutoRefreshNeedsAnInterval()
        {
            // The interval dialog is closed without an answer, so turning auto refresh on must
            // leave the item unchecked and the timer off.
            Modal(() => Call("refreshIntervalToolStripMenuItem_Click"));
            Call("autoToolStripMenuItem_Click", sender: Get<ToolStripMenuItem>("autoToolStripMenuItem"));
            Assert.False(Get<ToolStripMenuItem>("autoToolStripMenuItem").Checked);
            Assert.False(Get<Timer>("timer").Enabled);
        }

        [Fact]
        public void BrokerCheckboxTurnsTheBrokerOffAndOn()
        {
            int row = Select("Evverel");
            var grid = Get<DataGridView>("dgvBrokers");
            var cell = grid.Rows[row].Cells["Is broker enabled?"];
            foreach (bool enabled in new[] { false, true })
            {
                // For false and then true, the checkbox cell is put into edit mode and given the
                // value, and the content-click handler must write it to master.databases, where
                // psql prints booleans as t or f.
                grid.CurrentCell = cell;
                grid.BeginEdit(false);
                ((IDataGridViewEditingCell)cell).EditingCellFormattedValue = enabled;
                Call("dgvBrokers_CellContentClick", new DataGridViewCellEventArgs(cell.ColumnIndex, row));
                Assert.Equal(enabled ? "t" : "f", SqlStandIn.Psql("select is_broker_enabled from master.databases where name = 'Evverel'"));
            }
        }
    }
}
