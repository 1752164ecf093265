/*
 * Fills the grids of a Service Broker browser form with rows read from SQL Server catalog views
 * and queues in the database named by current_database. Each tab's Enter handler builds a text
 * batch, runs it on the shared connection through a SqlDataAdapter and binds the first result
 * table to that tab's grid. On the infrastructure tab, selecting a service loads its queues and
 * contracts, and selecting a contract loads its message types. Clicks in the message-type grid or
 * the queue-content grid store XML text in the shared xmlSchema field, which the context menu's
 * show item writes to a temporary file and opens in an XmlBrowser. The refresh menu item finds the
 * selected tab's Enter handler by name and invokes it.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Data;
using System.Text;

namespace Evverel
{
    public partial class mainForm : Form
    {
        /// <summary>
        /// Lists the activation tasks of the current database, one row per task, in
        /// dgvActivatedTasks. Any failure, including connection or permission errors, is shown in a
        /// message box, and the grid keeps its previous rows.
        /// </summary>
        private void tabActivatedTasks_Enter(object sender, EventArgs e)
        {
            try
            {
                StringBuilder strC = new StringBuilder();

                // The USE statement runs first in the same batch, so db_id() in the WHERE clause
                // and the unqualified catalog views resolve against current_database. The name is
                // placed between square brackets as given.
                strC.AppendLine("USE [" + current_database + "];");
                strC.AppendLine("SELECT   at.procedure_name [Procedure],");
                strC.AppendLine("         at.execute_as [Execute as...], ");
                strC.AppendLine("         db.name [Database], ");
                strC.AppendLine("         sq.name [Queue], ");
                strC.AppendLine("         at.spid [SPID] ");
                strC.AppendLine("FROM sys.dm_broker_activated_tasks at ");
                // The INNER JOIN drops any task whose database_id has no row in sys.databases. The
                // LEFT JOIN below keeps a task even when its queue is not matched, so its Queue
                // cell is null.
                strC.AppendLine("INNER JOIN sys.databases db ON at.database_id = db.database_id");
                strC.AppendLine("LEFT JOIN sys.service_queues sq ON at.queue_id = sq.object_id");
                strC.AppendLine("WHERE at.database_id = db_id()");

                SqlDataAdapter sda1 = new SqlDataAdapter();
                sda1.SelectCommand = new SqlCommand();
                sda1.SelectCommand.CommandText = strC.ToString();
                // A CommandTimeout of 0 lets the query run with no time limit. The UI thread stays
                // blocked until Fill returns.
                sda1.SelectCommand.CommandTimeout = 0;
                sda1.SelectCommand.CommandType = CommandType.Text;
                sda1.SelectCommand.Connection = connection;

                DataSet ds1 = new DataSet();
                // USE returns no result set, so the SELECT is the only table that Fill adds, and
                // it lands at index 0.
                sda1.Fill(ds1);

                dgvActivatedTasks.DataSource = ds1.Tables[0];
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }

        /// <summary>
        /// Shows every route in sys.routes for the current database, with its owning principal's
        /// name. A route with no matching principal is kept, and its Principal cell is null.
        /// </summary>
        private void tabRoutes_Enter(object sender, EventArgs e)
        {
            try
            {
                StringBuilder strC = new StringBuilder();

                strC.AppendLine("USE [" + current_database + "];");
                strC.AppendLine("SELECT   r.name [Route name],");
                strC.AppendLine("         dp.name [Principal], ");
                strC.AppendLine("         r.remote_service_name [Remote service name], ");
                strC.AppendLine("         r.broker_instance [Broker instance], ");
                strC.AppendLine("         r.lifetime [Lifetime], ");
                strC.AppendLine("         r.address [Addres], ");
                strC.AppendLine("         r.mirror_address [Mirror address] ");
                strC.AppendLine("FROM sys.routes r ");
                strC.AppendLine("LEFT JOIN sys.database_principals dp on r.principal_id = dp.principal_id");

                SqlDataAdapter sda1 = new SqlDataAdapter();
                sda1.SelectCommand = new SqlCommand();
                sda1.SelectCommand.CommandText = strC.ToString();
                sda1.SelectCommand.CommandTimeout = 0;
                sda1.SelectCommand.CommandType = CommandType.Text;
                sda1.SelectCommand.Connection = connection;

                DataSet ds1 = new DataSet();
                sda1.Fill(ds1);

                dgvRoutes.DataSource = ds1.Tables[0];
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }

        /// <summary>
        /// Fills the service grid on the infrastructure tab. Its RowEnter handler drives the queue,
        /// contract and message-type grids from here.
        /// </summary>
        private void tabInfrastructure_Enter(object sender, EventArgs e)
        {
            try
            {

                StringBuilder strC = new StringBuilder();

                strC.AppendLine("USE [" + current_database + "];");
                strC.AppendLine("SELECT   s.name [Service name],");
                // The service_id column has no alias, so it keeps its own name.
                // dgvInfServices_RowEnter reads it by that name.
                strC.AppendLine("         s.service_id ");
                strC.AppendLine("FROM sys.services s ");
                strC.AppendLine("LEFT JOIN sys.database_principals dp on s.principal_id = dp.principal_id");

                SqlDataAdapter sda1 = new SqlDataAdapter();
                sda1.SelectCommand = new SqlCommand();
                sda1.SelectCommand.CommandText = strC.ToString();
                sda1.SelectCommand.CommandTimeout = 0;
                sda1.SelectCommand.CommandType = CommandType.Text;
                sda1.SelectCommand.Connection = connection;

                DataSet ds1 = new DataSet();
                sda1.Fill(ds1);

                dgvInfServices.DataSource = ds1.Tables[0];
                // The column exists only after the grid has been bound, so it can be hidden only
                // at this point. It stays in the bound table for the row-enter lookup.
                dgvInfServices.Columns["service_id"].Visible = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Loads the queues used by one service into dgvInfQueues. service_id is the raw cell value
        /// taken from the service grid and is turned into SQL text with ToString. A null value
        /// throws there, and the catch turns that into a message box.
        /// </summary>
        private void InfrastructureQueues(object service_id)
        {
            try
            {
                StringBuilder strC = new StringBuilder();

                strC.AppendLine("USE [" + current_database + "];");
                strC.AppendLine("SELECT   sq.name [Queue name],");
                strC.AppendLine("         sq.type_desc [Description], ");
                strC.AppendLine("         sq.max_readers [Max readers], ");
                strC.AppendLine("         sq.activation_procedure [Activation procedure], ");
                strC.AppendLine("         dp.name [Execute as principal], ");
                // Each bit flag is shown as 'Yes' when it is 1 and as an empty cell otherwise, so
                // only the enabled settings stand out. The same pattern is used in the other
                // queries.
                strC.AppendLine("         case sq.is_activation_enabled when 1 then 'Yes' else null end as [Is activation enabled?],");
                strC.AppendLine("         case sq.is_receive_enabled when 1 then 'Yes' else null end as [Is receive enabled?],");
                strC.AppendLine("         case sq.is_enqueue_enabled when 1 then 'Yes' else null end as [Is enqueue enabled?],");
                strC.AppendLine("         case sq.is_retention_enabled when 1 then 'Yes' else null end as [Is retention enabled?]");
                strC.AppendLine("FROM sys.service_queue_usages squ ");
                strC.AppendLine("INNER JOIN sys.service_queues sq ON squ.service_queue_id = sq.object_id ");
                strC.AppendLine("LEFT JOIN sys.database_principals dp on sq.execute_as_principal_id = dp.principal_id");
                // The WHERE clause uses the service's numeric id as literal text. For example, a
                // service_id of 65536 gives "WHERE squ.service_id = 65536".
                strC.AppendLine("WHERE squ.service_id = " + service_id.ToString());

                SqlDataAdapter sda1 = new SqlDataAdapter();
                sda1.SelectCommand = new SqlCommand();
                sda1.SelectCommand.CommandText = strC.ToString();
                sda1.SelectCommand.CommandTimeout = 0;
                sda1.SelectCommand.CommandType = CommandType.Text;
                sda1.SelectCommand.Connection = connection;

                DataSet ds1 = new DataSet();
                sda1.Fill(ds1);

                dgvInfQueues.DataSource = ds1.Tables[0];
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }

        /// <summary>
        /// Loads the contracts of one service into dgvInfContracts. The hidden service_contract_id
        /// column feeds dgvInfContracts_RowEnter, which loads the message types.
        /// </summary>
        private void InfrastructureContracts(object service_id)
        {
            try
            {
                StringBuilder strC = new StringBuilder();

                strC.AppendLine("USE [" + current_database + "];");
                strC.AppendLine("SELECT   sc.name [Contract name],");
                strC.AppendLine("         dp.name [Principal], ");
                strC.AppendLine("         sc.service_contract_id");
                strC.AppendLine("FROM sys.service_contract_usages scu ");
                strC.AppendLine("INNER JOIN sys.service_contracts sc ON scu.service_contract_id = sc.service_contract_id ");
                strC.AppendLine("LEFT JOIN sys.database_principals dp on sc.principal_id = dp.principal_id");
                strC.AppendLine("WHERE scu.service_id = " + service_id.ToString());

                SqlDataAdapter sda1 = new SqlDataAdapter();
                sda1.SelectCommand = new SqlCommand();
                sda1.SelectCommand.CommandText = strC.ToString();
                sda1.SelectCommand.CommandTimeout = 0;
                sda1.SelectCommand.CommandType = CommandType.Text;
                sda1.SelectCommand.Connection = connection;

                DataSet ds1 = new DataSet();
                sda1.Fill(ds1);

                dgvInfContracts.DataSource = ds1.Tables[0];
                // Hiding the id column is done after binding, for the same reason as in the
                // service grid.
                dgvInfContracts.Columns["service_contract_id"].Visible = false;

                // With no contract rows there is no row whose RowEnter could refresh the message
                // grid. Calling InfrastructureMessageTypes with id 0 rebinds that grid from a
                // query filtered on 0, so it does not keep the message types of the previously
                // selected service's contract.
                if (dgvInfContracts.Rows.Count == 0)
                {
                    InfrastructureMessageTypes(0);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }

        /// <summary>
        /// The handler runs when a service row becomes current. Queues load first and contracts
        /// second, and the contract load can in turn refresh the message types, as described above.
        /// Both calls pass the same raw cell value.
        /// </summary>
        private void dgvInfServices_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            object service_id = dgvInfServices.Rows[e.RowIndex].Cells["service_id"].Value;
            InfrastructureQueues(service_id);
            InfrastructureContracts(service_id);
        }

        private void dgvInfQueues_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// Loads the message types of one contract into dgvInfMessages. The [XML schema collection]
        /// column is null when a message type has no schema collection.
        /// dgvInfMessages_CellMouseClick tests that column by this exact header text.
        /// </summary>
        private void InfrastructureMessageTypes(object service_contract_id)
        {
            try
            {
                StringBuilder strC = new StringBuilder();


                strC.AppendLine("USE [" + current_database + "];");
                strC.AppendLine("SELECT   smt.name [Message type name],");
                // The two direction flags show 'Yes' only for the side or sides that may send the
                // message type. A type sent by both sides has both cells set.
                strC.AppendLine("         case scmu.is_sent_by_initiator when 1 then 'Yes' else null end [Is sent by initiator?], ");
                strC.AppendLine("         case scmu.is_sent_by_target when 1 then 'Yes' else null end [Is sent by target?], ");
                strC.AppendLine("         dp.name [Principal], ");
                strC.AppendLine("         smt.validation_desc [Validation],");
                strC.AppendLine("         smt.xml_collection_id,");
                // The scalar subquery returns the collection name, or null when xml_collection_id
                // matches no row. The raw id is kept as a hidden column.
                strC.AppendLine("         (select name from sys.xml_schema_collections WHERE xml_collection_id = smt.xml_collection_id) [XML schema collection]");
                strC.AppendLine("FROM sys.service_contract_message_usages scmu ");
                strC.AppendLine("INNER JOIN sys.service_message_types smt ON scmu.message_type_id = smt.message_type_id ");
                strC.AppendLine("LEFT JOIN sys.database_principals dp on smt.principal_id = dp.principal_id");
                strC.AppendLine("WHERE scmu.service_contract_id = " + service_contract_id.ToString());


                SqlDataAdapter sda1 = new SqlDataAdapter();
                sda1.SelectCommand = new SqlCommand();
                sda1.SelectCommand.CommandText = strC.ToString();
                sda1.SelectCommand.CommandTimeout = 0;
                sda1.SelectCommand.CommandType = CommandType.Text;
                sda1.SelectCommand.Connection = connection;

                DataSet ds1 = new DataSet();
                sda1.Fill(ds1);

                dgvInfMessages.DataSource = ds1.Tables[0];
                dgvInfMessages.Columns["xml_collection_id"].Visible = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Reads the hidden contract id from the newly current contract row and reloads the
        /// message-type grid for that contract.
        /// </summary>
        private void dgvInfContracts_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            object service_contract_id = dgvInfContracts.Rows[e.RowIndex].Cells["service_contract_id"].Value;
            InfrastructureMessageTypes(service_contract_id);
        }

        /// <summary>
        /// Returns the schema documents of an XML schema collection as one string. It returns
        /// string.Empty when the query yields no row or when it fails, after showing the error.
        /// Callers treat an empty string as "nothing to show".
        /// </summary>
        private string XmlSchemaCollection(object principal, object schema_collection)
        {
            try
            {
                StringBuilder strC = new StringBuilder();


                strC.AppendLine("USE [" + current_database + "];");
                // The batch first looks up the name of the database schema that owns the
                // collection named @SchemaName. xml_schema_namespace needs the owner and the
                // collection name together. If no collection matches, @schema_owner stays null.
                strC.AppendLine("declare @schema_owner sysname;");
                strC.AppendLine("select @schema_owner = s.name ");
                strC.AppendLine("from sys.xml_schema_collections x ");
                strC.AppendLine("inner join sys.schemas s on x.schema_id = s.schema_id ");
                strC.AppendLine("where x.name = @SchemaName;");
                strC.AppendLine("select xml_schema_namespace(@schema_owner,@SchemaName) as text;");


                SqlDataAdapter sda1 = new SqlDataAdapter();
                sda1.SelectCommand = new SqlCommand();
                sda1.SelectCommand.CommandText = strC.ToString();
                sda1.SelectCommand.CommandTimeout = 0;
                sda1.SelectCommand.CommandType = CommandType.Text;

                sda1.SelectCommand.Parameters.AddWithValue("@dbo", principal);
                // The collection name is sent as a parameter rather than spliced into the text, so
                // it needs no quoting.
                sda1.SelectCommand.Parameters.AddWithValue("@SchemaName", schema_collection);

                sda1.SelectCommand.Connection = connection;

                DataSet ds1 = new DataSet();
                sda1.Fill(ds1);

                if (ds1.Tables[0].Rows.Count > 0)
                {
                    // Only the first cell of the first row is used. A DBNull value there turns
                    // into an empty string through ToString.
                    return ds1.Tables[0].Rows[0].ItemArray[0].ToString();
                }
                else
                {
                    return string.Empty;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return string.Empty;
            }
        }

        private void dgvInfMessages_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// Runs once when the form loads. The last step gives the login-type combo box its first
        /// item as the initial selection, which throws if the box has no items.
        /// </summary>
        private void mainForm_Load(object sender, EventArgs e)
        {
            getServers();
            TempPath();
            cbLoginType.SelectedIndex = 0;
        }

        private void dgvInfMessages_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// Shows whichever XML text was last stored in xmlSchema. That is either a schema
        /// collection from the message-type grid or an XML message body from the queue-content
        /// grid. Nothing happens when the field is empty.
        /// </summary>
        private void showXMLSchemaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (xmlSchema != string.Empty)
            {
                // The random file name gives each open request its own file, so a second viewer
                // does not overwrite the file the first one is displaying.
                String temporaryFilename = System.IO.Path.Combine(tempPath, System.IO.Path.GetRandomFileName() + ".xml");

                System.IO.StreamWriter sw = System.IO.File.CreateText(temporaryFilename);
                sw.Write(xmlSchema);
                // The writer is closed before Navigate is called, so the whole text is flushed to
                // disk before the browser loads the file.
                sw.Close();

                XmlBrowser xb = new XmlBrowser();
                xb.browser.Navigate(temporaryFilename);
                xb.Show();

                // Clearing the field means the same content is not reopened until another click
                // stores new XML.
                xmlSchema = string.Empty;
            }
        }

        private void dgvInfMessages_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // The menu appears only when the last left-click landed in the schema collection
                // column, because infrastructureColumnName is set by CellMouseClick.
                if (infrastructureColumnName == "XML schema collection") cmsXml.Show(Control.MousePosition);
            }
        }

        /// <summary>
        /// This runs for a click with any mouse button. It skips the header row (RowIndex -1), the
        /// row-header column (ColumnIndex -1) and the first column (index 0). It records the
        /// clicked column's name for the right-click check in MouseClick.
        /// </summary>
        private void dgvInfMessages_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.ColumnIndex > 0 && e.RowIndex >= 0)
            {
                infrastructureColumnName = dgvInfMessages.Rows[e.RowIndex].Cells[e.ColumnIndex].OwningColumn.Name;

                if (dgvInfMessages.Rows[e.RowIndex].Cells[e.ColumnIndex].OwningColumn.Name == "XML schema collection")
                {
                    // The principal and collection name are kept in fields so that later code can
                    // reuse them.
                    schema_principal = dgvInfMessages.Rows[e.RowIndex].Cells["principal"].Value;
                    schema_collection = dgvInfMessages.Rows[e.RowIndex].Cells["XML schema collection"].Value;

                    // An empty name, which includes a DBNull cell, triggers no database call. In
                    // that case xmlSchema keeps whatever value it had before.
                    if (schema_collection.ToString() != string.Empty) xmlSchema = XmlSchemaCollection(schema_principal, schema_collection);
                }
            }
        }


        /// <summary>
        /// Lists every service queue in the current database with its owner, schema and settings.
        /// The hidden object_id column stays in the bound table. Queue name and Schema stay visible
        /// because dgvServiceQueues_RowEnter reads both to build the queue's two-part name.
        /// </summary>
        private void tabQueues_Enter(object sender, EventArgs e)
        {
            try
            {
                StringBuilder strC = new StringBuilder();

                strC.AppendLine("USE [" + current_database + "];");
                strC.AppendLine("SELECT   s.name [Queue name],");
                strC.AppendLine("         s.object_id, ");
                strC.AppendLine("         dp.name [Principal], ");
                strC.AppendLine("         sch.name [Schema], ");
                strC.AppendLine("         case s.is_ms_shipped when 1 then 'Yes' else null end [Is MS shipped?], ");
                strC.AppendLine("         case s.is_published when 1 then 'Yes' else null end [Is published?], ");
                strC.AppendLine("         s.max_readers [Max readers], ");
                strC.AppendLine("         s.activation_procedure [Activation procedure], ");
                strC.AppendLine("         dpe.name [Execute as principal], ");
                strC.AppendLine("         case s.is_activation_enabled when 1 then 'Yes' else null end [Is activation enabled?], ");
                strC.AppendLine("         case s.is_receive_enabled when 1 then 'Yes' else null end [Is receive enabled?], ");
                strC.AppendLine("         case s.is_enqueue_enabled when 1 then 'Yes' else null end [Is enqueue enabeld?], ");
                strC.AppendLine("         case s.is_retention_enabled when 1 then 'Yes' else null end [Is retention enabled] ");
                strC.AppendLine("FROM sys.service_queues s ");
                // The principals view is joined twice under two aliases: once for the queue owner
                // and once for the execute-as principal, since these can be different principals.
                strC.AppendLine("LEFT JOIN sys.database_principals dp on s.principal_id = dp.principal_id");
                strC.AppendLine("LEFT JOIN sys.database_principals dpe on s.execute_as_principal_id = dpe.principal_id");
                strC.AppendLine("INNER JOIN sys.schemas sch on s.schema_id = sch.schema_id ");


                SqlDataAdapter sda1 = new SqlDataAdapter();
                sda1.SelectCommand = new SqlCommand();
                sda1.SelectCommand.CommandText = strC.ToString();
                sda1.SelectCommand.CommandTimeout = 0;
                sda1.SelectCommand.CommandType = CommandType.Text;
                sda1.SelectCommand.Connection = connection;

                DataSet ds1 = new DataSet();
                sda1.Fill(ds1);

                dgvServiceQueues.DataSource = ds1.Tables[0];
                dgvServiceQueues.Columns["object_id"].Visible = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }

        /// <summary>
        /// Reads the messages currently held in the selected queue into dgvServiceQueuesContent. A
        /// null name or schema cell throws at ToString and is reported through the catch.
        /// </summary>
        private void dgvServiceQueues_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Each closing bracket is doubled so that the name stays one bracketed identifier.
                // For example, a queue named a]b with schema dbo gives FROM [dbo].[a]]b].
                string queue = dgvServiceQueues.Rows[e.RowIndex].Cells["Queue name"].Value.ToString().Replace("]", "]]");
                string schema = dgvServiceQueues.Rows[e.RowIndex].Cells["Schema"].Value.ToString().Replace("]", "]]");

                StringBuilder strC = new StringBuilder();

                strC.AppendLine("USE [" + current_database + "];");
                // Numeric status codes 0 to 3 get readable labels, and any other value shows as
                // '???'.
                strC.AppendLine("SELECT   case Status when 0 then 'Ready' when 1 then 'Received' when 2 then 'Not yet complete' when 3 then 'Retained sent message' else '???' end [Status],");
                strC.AppendLine("         Priority, ");
                strC.AppendLine("         queuing_order [Queuing order], ");
                strC.AppendLine("         upper(conversation_group_id) [Conversation group ID], ");
                strC.AppendLine("         message_sequence_number [Message sequence number], ");
                strC.AppendLine("         service_name [Service name], ");
                strC.AppendLine("         service_contract_name [Service contract name], ");
                strC.AppendLine("         message_type_name [Message type name], ");
                strC.AppendLine("         validation [Validation], ");
                // A message whose validation is 'X' is cast to xml. Every other message body is
                // cast to nvarchar(max), so binary bodies show as text in the grid.
                strC.AppendLine("         case when validation = 'X' then cast(message_body as xml) else cast(message_body as nvarchar(max)) end [Message body] ");
                strC.AppendLine("FROM [" + schema + "].[" + queue + "]");

                SqlDataAdapter sda1 = new SqlDataAdapter();
                sda1.SelectCommand = new SqlCommand();
                sda1.SelectCommand.CommandText = strC.ToString();
                sda1.SelectCommand.CommandTimeout = 0;
                sda1.SelectCommand.CommandType = CommandType.Text;
                sda1.SelectCommand.Connection = connection;

                DataSet ds1 = new DataSet();
                sda1.Fill(ds1);

                dgvServiceQueuesContent.DataSource = ds1.Tables[0];
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// The XML context menu opens only for a right click that follows a content click on an
        /// XML-validated message. The validation field is set by
        /// dgvServiceQueuesContent_CellContentClick and is not reset here.
        /// </summary>
        private void dgvServiceQueuesContent_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (validation == "X")
            {
                if (e.Button == MouseButtons.Right)
                {
                    cmsXml.Show(Control.MousePosition);
                }
            }
        }
        /// <summary>
        /// Fires only for clicks on a cell's content, and skips the first (Status) column. It
        /// records the row's validation, the clicked column's name and the message body in fields.
        /// A null cell in Validation or Message body throws at ToString, because this handler has
        /// no try block.
        /// </summary>
        private void dgvServiceQueuesContent_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex > 0)
            {
                validation = dgvServiceQueuesContent.Rows[e.RowIndex].Cells["Validation"].Value.ToString();
                messageColumn = dgvServiceQueuesContent.Rows[e.RowIndex].Cells[e.ColumnIndex].OwningColumn.Name;
                message_body = dgvServiceQueuesContent.Rows[e.RowIndex].Cells["Message body"].Value.ToString();

                if (validation == "X")
                {
                    // Reusing xmlSchema lets the same show-XML menu item display an XML message
                    // body as well as a schema collection.
                    xmlSchema = message_body;
                }
            }
        }

        /// <summary>
        /// Lists the conversation endpoints of the current database in dgvConversations. The
        /// builder, dataset and adapter are declared outside the try block so the catch can build a
        /// second query with them.
        /// </summary>
        private void tabConverstions_Enter(object sender, EventArgs e)
        {
            StringBuilder strC = new StringBuilder();
            DataSet ds;
            SqlDataAdapter sda1;

            try
            {
                strC.AppendLine("USE [" + current_database + "];");
                strC.AppendLine("SELECT   upper(ce.conversation_handle) [Conversation handle],");
                strC.AppendLine("         upper(ce.conversation_id) [Conversation ID], ");
                strC.AppendLine("         case ce.is_initiator when 1 then 'Yes' else null end [Is initiator?], ");
                strC.AppendLine("         ss.name [Service], ");
                strC.AppendLine("         ce.Lifetime, ");
                strC.AppendLine("         ce.state_desc [State], ");
                strC.AppendLine("         ce.far_service [Far service], ");
                strC.AppendLine("         upper(ce.far_broker_instance) [Far broker instance], ");
                strC.AppendLine("         dp.name [Principal], ");
                strC.AppendLine("         ce.far_principal_id [Far principal ID], ");
                strC.AppendLine("         upper(ce.outbound_session_key_identifier) [Outbound session key identifier], ");
                strC.AppendLine("         upper(ce.inbound_session_key_identifier) [Inbound session key identifier], ");
                strC.AppendLine("         ce.security_timestamp [Security timestamp], ");
                strC.AppendLine("         ce.dialog_timer [Dialog timer], ");
                strC.AppendLine("         ce.send_sequence [Next send sequence number], ");
                strC.AppendLine("         ce.end_dialog_sequence [Sequence number of EndDialog message], ");
                strC.AppendLine("         ce.receive_sequence [Next message number expected in receive sequence], ");
                strC.AppendLine("         ce.receive_sequence_frag [Next message fragment number expected in receive sequence], ");
                strC.AppendLine("         ce.system_sequence [The sequence number of last system message for this dialog], ");
                strC.AppendLine("         ce.first_out_of_order_sequence [The sequence number of first message in out-of-order messages for this cnversation], ");
                strC.AppendLine("         ce.last_out_of_order_sequence [The sequence number of last message in out-of-order messages for this cnversation], ");
                strC.AppendLine("         ce.last_out_of_order_frag [The sequence number of last message in out-of-order fragments for this cnversation], ");
                strC.AppendLine("         case ce.is_system when 1 then 'Yes' else null end [Is system?], ");
                // Priority is the only column the fallback query leaves out.
                strC.AppendLine("         ce.Priority ");
                strC.AppendLine("FROM sys.conversation_endpoints ce ");
                strC.AppendLine("LEFT JOIN sys.database_principals dp on ce.principal_id = dp.principal_id");
                strC.AppendLine("left join sys.services ss on ce.service_id = ss.service_id");

                sda1 = new SqlDataAdapter();
                sda1.SelectCommand = new SqlCommand();
                sda1.SelectCommand.CommandText = strC.ToString();
                sda1.SelectCommand.CommandTimeout = 0;
                sda1.SelectCommand.CommandType = CommandType.Text;
                sda1.SelectCommand.Connection = connection;

                ds = new DataSet();
                sda1.Fill(ds);

                dgvConversations.DataSource = ds.Tables[0];
            }
            catch
            {
                // If the first query fails for any reason, its error is discarded. The same query
                // without the Priority column is then run, and only a failure of that second query
                // is shown to the user.
                try
                {

                    strC = new StringBuilder();
                    strC.AppendLine("USE [" + current_database + "];");
                    strC.AppendLine("SELECT   upper(ce.conversation_handle) [Conversation handle],");
                    strC.AppendLine("         upper(ce.conversation_id) [Conversation ID], ");
                    strC.AppendLine("         case ce.is_initiator when 1 then 'Yes' else null end [Is initiator?], ");
                    strC.AppendLine("         ss.name [Service], ");
                    strC.AppendLine("         ce.Lifetime, ");
                    strC.AppendLine("         ce.state_desc [State], ");
                    strC.AppendLine("         ce.far_service [Far service], ");
                    strC.AppendLine("         upper(ce.far_broker_instance) [Far broker instance], ");
                    strC.AppendLine("         dp.name [Principal], ");
                    strC.AppendLine("         ce.far_principal_id [Far principal ID], ");
                    strC.AppendLine("         upper(ce.outbound_session_key_identifier) [Outbound session key identifier], ");
                    strC.AppendLine("         upper(ce.inbound_session_key_identifier) [Inbound session key identifier], ");
                    strC.AppendLine("         ce.security_timestamp [Security timestamp], ");
                    strC.AppendLine("         ce.dialog_timer [Dialog timer], ");
                    strC.AppendLine("         ce.send_sequence [Next send sequence number], ");
                    strC.AppendLine("         ce.end_dialog_sequence [Sequence number of EndDialog message], ");
                    strC.AppendLine("         ce.receive_sequence [Next message number expected in receive sequence], ");
                    strC.AppendLine("         ce.receive_sequence_frag [Next message fragment number expected in receive sequence], ");
                    strC.AppendLine("         ce.system_sequence [The sequence number of last system message for this dialog], ");
                    strC.AppendLine("         ce.first_out_of_order_sequence [The sequence number of first message in out-of-order messages for this cnversation], ");
                    strC.AppendLine("         ce.last_out_of_order_sequence [The sequence number of last message in out-of-order messages for this cnversation], ");
                    strC.AppendLine("         ce.last_out_of_order_frag [The sequence number of last message in out-of-order fragments for this cnversation], ");
                    strC.AppendLine("         case ce.is_system when 1 then 'Yes' else null end [Is system?] ");
                    strC.AppendLine("FROM sys.conversation_endpoints ce ");
                    strC.AppendLine("LEFT JOIN sys.database_principals dp on ce.principal_id = dp.principal_id");
                    strC.AppendLine("left join sys.services ss on ce.service_id = ss.service_id");

                    sda1 = new SqlDataAdapter();
                    sda1.SelectCommand = new SqlCommand();
                    sda1.SelectCommand.CommandText = strC.ToString();
                    sda1.SelectCommand.CommandTimeout = 0;
                    sda1.SelectCommand.CommandType = CommandType.Text;
                    sda1.SelectCommand.Connection = connection;

                    ds = new DataSet();
                    sda1.Fill(ds);

                    dgvConversations.DataSource = ds.Tables[0];
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// Lists the certificates in the current database with their owner, validity dates and
        /// serial number in dgvCertificates. Any failure is shown in a message box.
        /// </summary>
        private void tabCertificates_Enter(object sender, EventArgs e)
        {
            try
            {
                StringBuilder strC = new StringBuilder();

                strC.AppendLine("USE [" + current_database + "];");
                strC.AppendLine("SELECT   ce.name [Name], ");
                strC.AppendLine("         dp.name [Principal], ");
                strC.AppendLine("         ce.pvt_key_encryption_type_desc [Private key encryption type description], ");
                strC.AppendLine("         case ce.is_active_for_begin_dialog when 1 then 'Yes' else null end [Is active for begin dialog?], ");
                strC.AppendLine("         ce.issuer_name [Issuer name], ");
                // Upper only changes the letter case of the serial number's text. The column is
                // otherwise shown as stored.
                strC.AppendLine("         Upper(ce.cert_serial_number) [Cert serial number], ");
                strC.AppendLine("         ce.string_sid [String SID], ");
                strC.AppendLine("         ce.subject [Subject of this certificate], ");
                strC.AppendLine("         ce.expiry_date [When certificate expires], ");
                strC.AppendLine("         ce.start_date [When certificate becomes valid], ");
                strC.AppendLine("         ce.attested_by [Attested by] ");
                strC.AppendLine("FROM sys.certificates ce ");
                strC.AppendLine("LEFT JOIN sys.database_principals dp on ce.principal_id = dp.principal_id");

                SqlDataAdapter sda1 = new SqlDataAdapter();
                sda1.SelectCommand = new SqlCommand();
                sda1.SelectCommand.CommandText = strC.ToString();
                sda1.SelectCommand.CommandTimeout = 0;
                sda1.SelectCommand.CommandType = CommandType.Text;
                sda1.SelectCommand.Connection = connection;

                DataSet ds1 = new DataSet();
                sda1.Fill(ds1);

                dgvCertificates.DataSource = ds1.Tables[0];
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Lists the messages being forwarded, from sys.dm_broker_forwarded_messages, in
        /// dgvForwarded. It uses the same two-step pattern as the conversations tab.
        /// </summary>
        private void tabForwarded_Enter(object sender, EventArgs e)
        {
            StringBuilder strC = new StringBuilder();
            DataSet ds1;
            SqlDataAdapter sda1;

            try
            {
                strC.AppendLine("USE [" + current_database + "];");
                strC.AppendLine("SELECT   upper(conversation_id) [Conversation ID], ");
                strC.AppendLine("         case is_initiator when 1 then 'Yes' else null end [Is initiator?], ");
                strC.AppendLine("         to_service_name [Name of the service to which this message is sent], ");
                strC.AppendLine("         to_broker_instance [Identifier of the broker that hosts the service to which this message is sent],");
                strC.AppendLine("         from_service_name [Name of the service that this message is from], ");
                strC.AppendLine("         from_broker_instance [Identifier of the broker that hosts the service that this message is from], ");
                strC.AppendLine("         adjacent_broker_address [Network address to which this message is being sent], ");
                strC.AppendLine("         message_sequence_number [Sequence number of the message], ");
                strC.AppendLine("         message_fragment_number [Fragment number that this transport message contains], ");
                strC.AppendLine("         hops_remaining [Number of times the message may be retransmitted before reaching the final destination], ");
                strC.AppendLine("         time_to_live [Maximum time for the message to remain active], ");
                strC.AppendLine("         time_consumed [Time that the message has already been active], ");
                strC.AppendLine("         Upper(message_id) [ID of the message], ");
                // The pvt_key_last_backup_date column is the only difference between this query
                // and the fallback below.
                strC.AppendLine("         pvt_key_last_backup_date [When certificate’s private key was last exported] ");
                strC.AppendLine("FROM sys.dm_broker_forwarded_messages ");

                sda1 = new SqlDataAdapter();
                sda1.SelectCommand = new SqlCommand();
                sda1.SelectCommand.CommandText = strC.ToString();
                sda1.SelectCommand.CommandTimeout = 0;
                sda1.SelectCommand.CommandType = CommandType.Text;
                sda1.SelectCommand.Connection = connection;

                ds1 = new DataSet();
                sda1.Fill(ds1);

                dgvForwarded.DataSource = ds1.Tables[0];
            }
            catch
            {
                // Any failure of the first query is discarded, and the query is run again without
                // pvt_key_last_backup_date. Only an error from this second attempt is shown.
                try
                {
                    strC = new StringBuilder();
                    strC.AppendLine("USE [" + current_database + "];");
                    strC.AppendLine("SELECT   upper(conversation_id) [Conversation ID], ");
                    strC.AppendLine("         case is_initiator when 1 then 'Yes' else null end [Is initiator?], ");
                    strC.AppendLine("         to_service_name [Name of the service to which this message is sent], ");
                    strC.AppendLine("         to_broker_instance [Identifier of the broker that hosts the service to which this message is sent],");
                    strC.AppendLine("         from_service_name [Name of the service that this message is from], ");
                    strC.AppendLine("         from_broker_instance [Identifier of the broker that hosts the service that this message is from], ");
                    strC.AppendLine("         adjacent_broker_address [Network address to which this message is being sent], ");
                    strC.AppendLine("         message_sequence_number [Sequence number of the message], ");
                    strC.AppendLine("         message_fragment_number [Fragment number that this transport message contains], ");
                    strC.AppendLine("         hops_remaining [Number of times the message may be retransmitted before reaching the final destination], ");
                    strC.AppendLine("         time_to_live [Maximum time for the message to remain active], ");
                    strC.AppendLine("         time_consumed [Time that the message has already been active], ");
                    strC.AppendLine("         Upper(message_id) [ID of the message] ");
                    strC.AppendLine("FROM sys.dm_broker_forwarded_messages ");

                    sda1 = new SqlDataAdapter();
                    sda1.SelectCommand = new SqlCommand();
                    sda1.SelectCommand.CommandText = strC.ToString();
                    sda1.SelectCommand.CommandTimeout = 0;
                    sda1.SelectCommand.CommandType = CommandType.Text;
                    sda1.SelectCommand.Connection = connection;

                    ds1 = new DataSet();
                    sda1.Fill(ds1);

                    dgvForwarded.DataSource = ds1.Tables[0];
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// Re-runs the Enter handler of the selected tab so that its grid is reloaded.
        /// </summary>
        private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TabPage currentTab = tcMain.SelectedTab;

            // The handler name is formed from the tab page's Name. For example, a page named
            // tabRoutes gives "tabRoutes_Enter". Renaming a tab page or its handler separately
            // breaks the match.
            String methodName = currentTab.Name + "_Enter";

            System.Reflection.MethodInfo theMethod = this.GetType().GetMethod(methodName,
                System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);

            // When no private instance method has that name, the click does nothing. Otherwise the
            // handler receives the tab page as sender and empty event arguments, as if the tab had
            // just been entered.
            if (theMethod != null) theMethod.Invoke(this, new object[] { currentTab, System.EventArgs.Empty });
        }
    }
}
