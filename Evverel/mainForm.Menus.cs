/*
 * Event handlers of the main form that read Service Broker metadata from SQL Server catalog views
 * into grids and manage a timed refresh. Several fields link the handlers. current_database is set
 * in btnHide_Click from the first broker row, and every tab Enter query uses it in its USE line.
 * interval comes from the refresh-interval dialog and is read by the auto-refresh toggle. The
 * cell-click handlers store the clicked column name and value, which the right-click handlers use
 * to choose a context menu and the copy item reads. cbServer_SelectedIndexChanged reads the
 * application config file to prefill the saved login for a server.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace Evverel
{
    public partial class mainForm : Form
    {
        /// <summary>
        /// Only an OK with a positive TimeInterval replaces the shared interval, so Cancel or 0
        /// keeps the old value. The running timer is not touched here; the new value reaches
        /// timer.Interval only when auto refresh is next switched on.
        /// </summary>
        private void refreshIntervalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Interval f = new Interval();

            if (f.ShowDialog() == DialogResult.OK)
                if (f.TimeInterval > 0)
                {
                    interval = f.TimeInterval;
                    
                }
        }

        private void autoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The menu item's own check mark holds the on/off state, so the sender is cast to
            // reach it.
            ToolStripMenuItem autoMenu = (ToolStripMenuItem)sender;
            // With no interval chosen yet, auto refresh can't be turned on: the item is forced
            // unchecked and the timer stopped, whatever its previous state.
            if (interval == 0)
            {
                autoMenu.Checked = false;
                timer.Stop();
            }
            else
            {

                autoMenu.Checked = !autoMenu.Checked;

                if (autoMenu.Checked)
                {
                    // The shared interval is copied into the timer at each switch-on, so a value
                    // chosen while auto refresh is running applies only after it is toggled off
                    // and on again.
                    timer.Interval = interval;
                    timer.Start();
                }
                else
                {
                    timer.Stop();
                }
            }
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            // Each tick reruns the manual refresh handler, passing the timer as sender.
            refreshToolStripMenuItem_Click(sender, e);
        }



        private void createMessageTypeToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void createContractToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Runs on every entry to the tab, so the grid is rebuilt from a fresh query each time.
        /// </summary>
        private void tabMessageTypes_Enter(object sender, EventArgs e)
        {
            try
            {
                StringBuilder sb = new StringBuilder();
                // The database name is bracket-quoted with each "]" doubled, so a name like a]b
                // becomes [a]]b]; a null current_database is treated as empty.
                sb.AppendLine("USE [" + (current_database ?? string.Empty).Replace("]", "]]") + "];");
                sb.AppendLine("SELECT   mt.name [Name], ");
                sb.AppendLine("         dp.name [Principal], ");
                sb.AppendLine("         mt.validation_desc [Validation], ");
                sb.AppendLine("         mt.xml_collection_id,");
                // The correlated subquery gives the schema collection's name, or NULL when the
                // message type has none; the id column is kept only so it can be hidden below.
                sb.AppendLine("         (select name from sys.xml_schema_collections WHERE xml_collection_id = mt.xml_collection_id) [XML schema collection]");
                sb.AppendLine("FROM sys.service_message_types mt ");
                // LEFT JOIN keeps message types even when no principal row matches, in which case
                // Principal is NULL.
                sb.AppendLine("LEFT JOIN sys.database_principals dp on mt.principal_id = dp.principal_id");

                SqlDataAdapter da = new SqlDataAdapter();
                da.SelectCommand = new SqlCommand();
                da.SelectCommand.CommandText = sb.ToString();
                // A timeout of 0 lets the query wait without limit.
                da.SelectCommand.CommandTimeout = 0;
                da.SelectCommand.CommandType = System.Data.CommandType.Text;
                da.SelectCommand.Connection = connection;
                DataSet ds = new DataSet();
                // The USE statement returns no rows, so the first table Fill produces is the
                // SELECT's result.
                da.Fill(ds);
                dgvMessageTypes.DataSource = ds.Tables[0];
                // This lookup needs the query to keep the xml_collection_id alias; if it is
                // renamed, the line throws and the catch below shows the message.
                dgvMessageTypes.Columns["xml_collection_id"].Visible = false;
            }
            catch (Exception ex)
            {
                // Any connection or SQL error is shown to the user, and the grid keeps whatever it
                // showed before.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Same pattern as the message types tab: re-queries on every entry and lists each contract
        /// with its owning principal, NULL when none matches.
        /// </summary>
        private void tabContracts_Enter(object sender, EventArgs e)
        {
            try
            {
                StringBuilder sb = new StringBuilder();
                sb.AppendLine("USE [" + (current_database ?? string.Empty).Replace("]", "]]") + "];");
                sb.AppendLine("SELECT   c.name [Name], ");
                sb.AppendLine("         dp.name [Principal] ");
                sb.AppendLine("FROM sys.service_contracts c ");
                sb.AppendLine("LEFT JOIN sys.database_principals dp on c.principal_id = dp.principal_id");

                SqlDataAdapter da = new SqlDataAdapter();
                da.SelectCommand = new SqlCommand();
                da.SelectCommand.CommandText = sb.ToString();
                da.SelectCommand.CommandTimeout = 0;
                da.SelectCommand.CommandType = System.Data.CommandType.Text;
                da.SelectCommand.Connection = connection;
                DataSet ds = new DataSet();
                da.Fill(ds);
                dgvContracts.DataSource = ds.Tables[0];
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Lists services with their owners; selecting a row here triggers dgvServices_RowEnter,
        /// which loads that service's permissions.
        /// </summary>
        private void tabServices_Enter(object sender, EventArgs e)
        {
            try
            {
                StringBuilder sb = new StringBuilder();
                sb.AppendLine("USE [" + (current_database ?? string.Empty).Replace("]", "]]") + "];");
                sb.AppendLine("SELECT   s.name [Name], ");
                sb.AppendLine("         dp.name [Principal] ");
                sb.AppendLine("FROM sys.services s ");
                sb.AppendLine("LEFT JOIN sys.database_principals dp on s.principal_id = dp.principal_id");

                SqlDataAdapter da = new SqlDataAdapter();
                da.SelectCommand = new SqlCommand();
                da.SelectCommand.CommandText = sb.ToString();
                da.SelectCommand.CommandTimeout = 0;
                da.SelectCommand.CommandType = System.Data.CommandType.Text;
                da.SelectCommand.Connection = connection;
                DataSet ds = new DataSet();
                da.Fill(ds);
                dgvServices.DataSource = ds.Tables[0];
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void dgvContracts_MouseClick(object sender, MouseEventArgs e)
        {
        }

        private void dgvContracts_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
        }

        /// <summary>
        /// The context menu is chosen by the column stored in the last cell click. Clicks in column
        /// 0 or on headers don't update it, so a right-click there acts on the previously clicked
        /// column.
        /// </summary>
        private void dgvMessageTypes_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                if (messageTypeColumnName == "XML schema collection") cmsXml.Show(Control.MousePosition);
            }
        }

        /// <summary>
        /// ColumnIndex &gt; 0 skips the first (Name) column and the row header at -1; RowIndex
        /// &gt;= 0 skips the column header row.
        /// </summary>
        private void dgvMessageTypes_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.ColumnIndex > 0 && e.RowIndex >= 0)
            {
                messageTypeColumnName = dgvMessageTypes.Rows[e.RowIndex].Cells[e.ColumnIndex].OwningColumn.Name;
                if (dgvMessageTypes.Rows[e.RowIndex].Cells[e.ColumnIndex].OwningColumn.Name == "XML schema collection")
                {
                    // Both values are kept in fields for later use, even if the schema load below
                    // is skipped.
                    schema_principal = dgvMessageTypes.Rows[e.RowIndex].Cells["principal"].Value;
                    schema_collection = dgvMessageTypes.Rows[e.RowIndex].Cells["XML schema collection"].Value;
                    // A NULL collection arrives as DBNull, whose ToString() is empty, so rows
                    // without a schema collection don't call XmlSchemaCollection.
                    if (schema_collection.ToString() != string.Empty)
                        xmlSchema = XmlSchemaCollection(schema_principal, schema_collection);
                }
            } 
        }

        private void createQueueToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void createServiceToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void createRouteToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void createCertificateToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void createEndpointToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void createMasterKeyToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void beginConversationToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The config file is reloaded on every selection change, so edits to it are picked up
        /// without a restart.
        /// </summary>
        private void cbServer_SelectedIndexChanged(object sender, EventArgs e)
        {
            string login = string.Empty;
            string authentication = string.Empty;

            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            doc.Load(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile);

            bool needRead = false;

            // Only the first element named by ServersElement is searched; any others are ignored.
            System.Xml.XmlNodeList nodeList = doc.GetElementsByTagName(ServersElement);

            if (nodeList[0] != null)
            {
                if (nodeList[0].ChildNodes.Count > 0)
                {
                    foreach (System.Xml.XmlNode node in nodeList[0].ChildNodes)
                    {
                        // Only attributes that come after the matching attribute are picked up,
                        // and the loop stops at the matching node, so later nodes keep their
                        // login and authentication to themselves.
                        foreach (System.Xml.XmlAttribute attribute in node.Attributes)
                        {
                            // The match is on the value of any attribute, not on a particular
                            // attribute name.
                            if (attribute.Value == cbServer.Text)
                            {
                                needRead = true;
                            }

                            if (needRead)
                            {
                                if (attribute.Name == "login")
                                {
                                    login = attribute.Value;
                                }

                                if (attribute.Name == "authentication")
                                {
                                    authentication = attribute.Value;
                                }
                            }
                        }

                        // The search stops at the first node that matched, so if a server appears
                        // in several entries, the first one wins.
                        if (needRead)
                            break;
                    }
                }
            }

            // If no entry matches, the authentication and user fields keep their current contents.
            if (needRead)
            {
                // IndexOf returns -1 when no item equals the stored text, and setting
                // SelectedIndex to -1 clears the selection instead of throwing.
                cbLoginType.SelectedIndex = cbLoginType.Items.IndexOf(authentication);
                tbUser.Text = login;
            }
        }

        private void endDialogToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void messageTypesToolStripMenuItem1_Click(object sender, EventArgs e)
        {
        }

        private void queuesToolStripMenuItem1_Click(object sender, EventArgs e)
        {
        }

        private void servicesToolStripMenuItem1_Click(object sender, EventArgs e)
        {
        }

        private void certificatesToolStripMenuItem1_Click(object sender, EventArgs e)
        {
        }

        private void routesToolStripMenuItem1_Click(object sender, EventArgs e)
        {
        }

        private void endpointsToolStripMenuItem1_Click(object sender, EventArgs e)
        {
        }

        private void codeSigningToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void authorizationsToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void conversationToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void loginToolStripMenuItem1_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Mirrors the message types grid: the GUID menu opens only when the last stored cell click
        /// was in the GUID column.
        /// </summary>
        private void dgvBrokers_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                if (brokerColumnName == "GUID") cmsGuid.Show(Control.MousePosition);
            }
        }

        /// <summary>
        /// EditedFormattedValue is read instead of Value because, during CellContentClick, the
        /// check box's new state isn't yet committed to Value. Cells[0] is taken as the database
        /// name, the same column btnHide_Click uses for current_database.
        /// </summary>
        private void dgvBrokers_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // A tick or clear of "Is broker enabled?" turns that database's broker on or off.
            if (e.RowIndex >= 0 && dgvBrokers.Columns[e.ColumnIndex].Name == "Is broker enabled?")
                Tools.UtilitySqlTools.EnableDisableBroker(dgvBrokers.Rows[e.RowIndex].Cells[0].Value.ToString(), connection, (bool)dgvBrokers.Rows[e.RowIndex].Cells[e.ColumnIndex].EditedFormattedValue);
        }

        /// <summary>
        /// Same guards as the message types grid: the first column and header cells leave
        /// brokerColumnName unchanged.
        /// </summary>
        private void dgvBrokers_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.ColumnIndex > 0 && e.RowIndex >= 0)
            {
                brokerColumnName = dgvBrokers.Rows[e.RowIndex].Cells[e.ColumnIndex].OwningColumn.Name;
                if (dgvBrokers.Rows[e.RowIndex].Cells[e.ColumnIndex].OwningColumn.Name == "GUID")
                {
                    // Only a click in the GUID column updates broker_guid, so the copy item always
                    // copies the GUID from the last such click.
                    broker_guid = dgvBrokers.Rows[e.RowIndex].Cells["GUID"].Value.ToString();
                }
            }
        }

        private void copyToClipboardToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Copies the GUID stored by dgvBrokers_CellMouseClick, not the current selection.
            Clipboard.SetText(broker_guid);
        }

        private void remoteServiceBindingToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void targetSodeToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void targetSideToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void initaitorSideToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void importingPublicKeyToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void importingPublicKeyCertificateOfInitiatorToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void remoteServiceBindingToolStripMenuItem2_Click(object sender, EventArgs e)
        {
        }

        private void initiatorSideToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void remoteServiceBindingToolStripMenuItem1_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Joins the principals view twice, once for the local owner and once for the remote
        /// principal; both are LEFT JOINs, so unmatched ids give NULL instead of dropping the
        /// binding.
        /// </summary>
        private void tabRemote_Enter(object sender, EventArgs e)
        {
            try
            {
                StringBuilder sb = new StringBuilder();
                sb.AppendLine("USE [" + (current_database ?? string.Empty).Replace("]", "]]") + "];");
                sb.AppendLine("SELECT   s.name [Name], ");
                sb.AppendLine("         dp1.name [Principal], ");
                sb.AppendLine("         dp2.name [Remote principal], ");
                sb.AppendLine("         s.remote_service_name [Remote service name] ");
                sb.AppendLine("FROM sys.remote_service_bindings s ");
                sb.AppendLine("LEFT JOIN sys.database_principals dp1 on s.principal_id = dp1.principal_id");
                sb.AppendLine("LEFT JOIN sys.database_principals dp2 on s.remote_principal_id = dp2.principal_id");

                SqlDataAdapter da = new SqlDataAdapter();
                da.SelectCommand = new SqlCommand();
                da.SelectCommand.CommandText = sb.ToString();
                da.SelectCommand.CommandTimeout = 0;
                da.SelectCommand.CommandType = System.Data.CommandType.Text;
                da.SelectCommand.Connection = connection;
                DataSet ds = new DataSet();
                da.Fill(ds);
                dgvRemote.DataSource = ds.Tables[0];
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void sendToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void receiveMessageToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void dgvServices_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            // This read happens outside the try, so a missing Name column or a null cell value
            // throws to the caller instead of reaching the message box.
            string name = dgvServices.Rows[e.RowIndex].Cells["Name"].Value.ToString();

            try
            {
                StringBuilder sb = new StringBuilder();

                // The first branch lists permissions granted explicitly on the service. The second
                // adds every built-in SERVICE permission for the owner, labelled GRANT. UNION ALL
                // keeps duplicates, so a permission both granted and implied by ownership appears
                // twice. The query has no USE line and runs in whichever database the connection
                // is in at that moment.
                sb.AppendLine("select dp1.name Principal, dp.permission_name Permission, dp.state_desc State " +
                    "from sys.services s " +
                    "inner join sys.database_permissions  dp on s.service_id = dp.major_id " +
                    "inner join sys.database_principals dp1 on dp.grantee_principal_id = dp1.principal_id " +
                    "where s.name = @name " +
                    "union all " +
                    "select dp.name Principal, p.permission_name Permission, 'GRANT' State " +
                    "from sys.services s cross apply " +
                    " sys.fn_builtin_permissions('SERVICE') p " +
                    "inner join sys.database_principals dp on s.principal_id = dp.principal_id " +
                    "where s.name = @name");


                SqlDataAdapter da = new SqlDataAdapter();
                da.SelectCommand = new SqlCommand();
                da.SelectCommand.CommandText = sb.ToString();
                da.SelectCommand.CommandTimeout = 0;
                da.SelectCommand.CommandType = System.Data.CommandType.Text;
                da.SelectCommand.Connection = connection;
                // One parameter serves both occurrences of @name in the batch; AddWithValue infers
                // its SQL type from the string.
                da.SelectCommand.Parameters.AddWithValue("@name", name);
                DataSet ds = new DataSet();
                da.Fill(ds);
                dgvServicePermiss.DataSource = ds.Tables[0];
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }


        private void permissionsToTheServiceToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void certificatesToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void remoteServiceBindingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void contractsToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void endpointsToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void messageTypesToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void queuesToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void routesToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void usersToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void servicesToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void btnHide_Click(object sender, EventArgs e)
        {
            // Collapsing the first panel hides it and gives the tab control the full width.
            scMain.Panel1Collapsed = true;
            tcMain.Visible = true;
            tcMain.TabPages["tabBrokers"].Focus();
            ShowTabs();

            // With no broker rows, current_database and the title keep their previous values and
            // showMenu is not called.
            if (dgvBrokers.Rows.Count > 0)
            {
                // The first row becomes the working database: column 0 is its name and column 1
                // its broker GUID. For example, a first row named Sales sets the title to AppName
                // followed by " [Sales]".
                current_database = dgvBrokers.Rows[0].Cells[0].Value.ToString();
                current_service_broker_guid = dgvBrokers.Rows[0].Cells[1].Value.ToString();
                showMenu();
                this.Text = AppName + " [" + current_database + "]";
            }
        }

        private void splitContainer1_SplitterMoved(object sender, SplitterEventArgs e)
        {
            // Restores the normal cursor once the drag ends, undoing the cursor set while the
            // splitter was moving.
            Cursor.Current = Cursors.Default;
        }

        private void splitContainer1_SplitterMoving(object sender, SplitterCancelEventArgs e)
        {
            // A vertical splitter moves left and right, so it gets the horizontal move cursor; any
            // other orientation gets the vertical one.
            if (splitContainer1.Orientation == Orientation.Vertical) Cursor.Current = Cursors.NoMoveHoriz;
            else Cursor.Current = Cursors.NoMoveVert;
        }

        private void eventNotificationToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void mainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit Dispose, not from a finalizer;
            // base.Dispose runs in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
