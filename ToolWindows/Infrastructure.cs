/*
 * Shows the Service Broker objects of one SQL Server database in four read-only grids that drill
 * down from services to their queues and contracts, and from a contract to its message types.
 * RefreshData reads a connection string, queries sys.services and binds the result. RowEnter on a
 * service row passes its hidden service_id to the queue and contract loaders, and RowEnter on a
 * contract row passes service_contract_id to the message type loader. Each query opens its own
 * connection, switches with USE to the name held in current_database and fills a DataSet. The
 * cached connectionString is set only by RefreshData, so the loaders rely on it having run, and
 * every caught error is logged and swallowed.
 */
#region USING DIRECTIVES

using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

using Logger;
using Tools;

#endregion USING DIRECTIVES

namespace ToolWindows
{
    /// <summary>
    /// Panel with three linked levels. Services are listed first; entering a service row loads its
    /// queues and contracts, and entering a contract row loads its message types.
    /// </summary>
    public class Infrastructure : UserControl, IRefreshData
    {
        private SplitContainer splitContainer1;
        private SplitContainer splitContainer2;
        private SplitContainer splitContainer3;
        private DataGridView dgvInfQueues;
        private DataGridView dgvInfServices;
        private DataGridView dgvInfContracts;
        private DataGridView dgvInfMessages;
        private BindingSource bindingSource1;
        private SplitContainer splitContainer4;

        /// <summary>
        /// Write-only, and it does not reload anything. Call RefreshData after setting it to show
        /// the new database.
        /// </summary>
        public string CurrentDatabase
        {
            set { current_database = value; }
        }

        /// <summary>
        /// Set only through CurrentDatabase and read only through EscapedDatabase, which every
        /// query in this class uses to build its USE line.
        /// </summary>
        string current_database = string.Empty;

        /// <summary>
        /// Cached by RefreshData and reused by every detail loader, so the detail grids always
        /// query the server from the last refresh.
        /// </summary>
        string connectionString = null;

        /// <summary>
        /// Holds bindingSource1, which was created with this container, and is disposed in Dispose.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// InitializeComponent must come first because RefreshData binds to grids that it creates.
        /// </summary>
        public Infrastructure()
        {
            InitializeComponent();

            // At this point current_database still holds its initial value.
            RefreshData();
        }

        /// <summary>
        /// Doubles each closing bracket so the name stays inside one bracketed identifier, e.g. a]b
        /// becomes [a]]b]. A null name is treated as empty.
        /// </summary>
        private string EscapedDatabase()
        {
            return (current_database ?? string.Empty).Replace("]", "]]");
        }

        /// <summary>
        /// Reloads the top grid and, through RowEnter or the empty-result branch, the grids that
        /// depend on it. It is also the only place that sets connectionString.
        /// </summary>
        public void RefreshData()
        {
            // With no connection string the method returns before touching the grid, so any
            // earlier rows stay visible.
            connectionString = UtilitySqlTools.Current.ConnectionString();

            if (connectionString == null)
                return;

            try
            {
                // The using block disposes the connection on every path. SqlDataAdapter.Fill opens
                // a closed connection itself and closes it again afterwards, so no Open call is
                // needed.
                using (SqlConnection conn = new SqlConnection(connectionString))
                {
                    StringBuilder stb_infrastructure_query = new StringBuilder();
                    // USE cannot take a parameter, so the name is escaped instead. The catalog
                    // views below are per database, so the batch must switch first.
                    stb_infrastructure_query.AppendLine("USE [" + EscapedDatabase() + "];");
                    stb_infrastructure_query.AppendLine(@"SELECT   s.name [Service name],
         s.service_id 
FROM sys.services s 
LEFT JOIN sys.database_principals dp on s.principal_id = dp.principal_id");
                    
                    // The same adapter setup is repeated in each loader: a plain text batch, no
                    // time limit, and a connection that is not yet open.
                    SqlDataAdapter dataAdapter = new SqlDataAdapter();
                    dataAdapter.SelectCommand = new SqlCommand();
                    dataAdapter.SelectCommand.CommandText = stb_infrastructure_query.ToString();
                    // Zero means the command waits without a time limit.
                    dataAdapter.SelectCommand.CommandTimeout = 0;
                    dataAdapter.SelectCommand.CommandType = CommandType.Text;
                    dataAdapter.SelectCommand.Connection = conn;

                    DataSet data = new DataSet();
                    // USE returns no result set, so Tables[0] is the services SELECT. For example,
                    // a database with two services gives a two-row table with the columns "Service
                    // name" and service_id.
                    dataAdapter.Fill(data);

                    // Binding a new DataTable rebuilds the grid's columns, so the hide step below
                    // has to run after every bind.
                    dgvInfServices.DataSource = data.Tables[0];
                    // Hidden rather than dropped because the service RowEnter handler reads it by
                    // this name. Renaming it in the query breaks both places.
                    dgvInfServices.Columns["service_id"].Visible = false;

                    // A database with no services raises no service RowEnter, so without this the
                    // queue and contract grids would keep the previous database's rows.
                    if (dgvInfServices.Rows.Count == 0)
                    {
                        // The detail grids are queried again with id 0, so whatever that query
                        // returns replaces the rows left over from the previous database.
                        InfrastructureQueues(0);
                        InfrastructureContracts(0);
                    }

                    // The using block would dispose the connection anyway, so this Close only
                    // makes the end explicit.
                    conn.Close();
                }
            }
            catch (Exception ex)
            {
                // Only the message is logged, and the grid keeps whatever it showed before.
                LoggerWriter.Current.WriteError(ex.Message);
            }
        }

        /// <summary>
        /// Fills the bottom grid with the queues used by one service. It reads service_queue_usages
        /// for the given id and joins each queue to the principal it runs activation as.
        /// </summary>
        private void InfrastructureQueues(object service_id)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(connectionString))
                {
                    StringBuilder stb_infrastructure_query = new StringBuilder();
                    stb_infrastructure_query.AppendLine("USE [" + EscapedDatabase() + "];");
                    // Each CASE maps a bit of 1 to 'Yes' and anything else to NULL, so a false
                    // flag shows as an empty cell.
                    stb_infrastructure_query.AppendLine(@"SELECT   sq.name [Queue name],
         sq.type_desc [Description], 
         sq.max_readers [Max readers], 
         sq.activation_procedure [Activation procedure], 
         dp.name [Execute as principal], 
         case sq.is_activation_enabled when 1 then 'Yes' else null end as [Is activation enabled?],
         case sq.is_receive_enabled when 1 then 'Yes' else null end as [Is receive enabled?],
         case sq.is_enqueue_enabled when 1 then 'Yes' else null end as [Is enqueue enabled?],
         case sq.is_retention_enabled when 1 then 'Yes' else null end as [Is retention enabled?]
FROM sys.service_queue_usages squ 
INNER JOIN sys.service_queues sq ON squ.service_queue_id = sq.object_id 
LEFT JOIN sys.database_principals dp on sq.execute_as_principal_id = dp.principal_id");

                    // The service id goes in as a parameter. Only the database name is spliced
                    // into the text.
                    stb_infrastructure_query.AppendLine("WHERE squ.service_id = @service_id");

                    SqlDataAdapter dataAdapter = new SqlDataAdapter();
                    dataAdapter.SelectCommand = new SqlCommand();
                    dataAdapter.SelectCommand.CommandText = stb_infrastructure_query.ToString();
                    dataAdapter.SelectCommand.CommandTimeout = 0;
                    dataAdapter.SelectCommand.CommandType = CommandType.Text;
                    // AddWithValue takes the SQL type from the runtime type of the value, so the
                    // id cell value and the literal 0 from RefreshData are both sent as integers.
                    dataAdapter.SelectCommand.Parameters.AddWithValue("@service_id", service_id);
                    dataAdapter.SelectCommand.Connection = conn;

                    DataSet data = new DataSet();
                    dataAdapter.Fill(data);

                    // This query selects no id column, so nothing has to be hidden after binding.
                    dgvInfQueues.DataSource = data.Tables[0];

                    conn.Close();
                }
            }
            catch (Exception ex)
            {
                LoggerWriter.Current.WriteError(ex.Message);
            }
        }

        /// <summary>
        /// Fills the contract grid for one service and keeps each contract's id in a hidden column
        /// for the message loader.
        /// </summary>
        private void InfrastructureContracts(object service_id)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(connectionString))
                {
                    StringBuilder stb_infrastructure_query = new StringBuilder();
                    stb_infrastructure_query.AppendLine("USE [" + EscapedDatabase() + "];");
                    stb_infrastructure_query.AppendLine(@"SELECT   sc.name [Contract name],
         dp.name [Principal], 
         sc.service_contract_id");
                    stb_infrastructure_query.AppendLine("FROM sys.service_contract_usages scu ");
                    stb_infrastructure_query.AppendLine("INNER JOIN sys.service_contracts sc ON scu.service_contract_id = sc.service_contract_id ");
                    stb_infrastructure_query.AppendLine("LEFT JOIN sys.database_principals dp on sc.principal_id = dp.principal_id");
                    
                    // The filter is on the usage table, so a contract that several services use
                    // appears once for each service it is listed under.
                    stb_infrastructure_query.AppendLine("WHERE scu.service_id = @service_id");

                    SqlDataAdapter dataAdapter = new SqlDataAdapter();
                    dataAdapter.SelectCommand = new SqlCommand();
                    dataAdapter.SelectCommand.CommandText = stb_infrastructure_query.ToString();
                    dataAdapter.SelectCommand.CommandTimeout = 0;
                    dataAdapter.SelectCommand.CommandType = CommandType.Text;
                    dataAdapter.SelectCommand.Parameters.AddWithValue("@service_id", service_id);
                    dataAdapter.SelectCommand.Connection = conn;

                    DataSet data = new DataSet();
                    dataAdapter.Fill(data);

                    // The contract grid is bound before its row count is checked, so the check
                    // sees the new result.
                    dgvInfContracts.DataSource = data.Tables[0];
                    // Hidden but read by name in the contract RowEnter handler.
                    dgvInfContracts.Columns["service_contract_id"].Visible = false;

                    // A service with no contracts raises no contract RowEnter, so without this the
                    // message grid would keep the previous service's types.
                    if (dgvInfContracts.Rows.Count == 0)
                    {
                        // 0 is passed the same way as in RefreshData, so the message grid is
                        // requeried instead of keeping the previous contract's types.
                        InfrastructureMessageTypes(0);
                    }

                    conn.Close();
                }
            }
            catch (Exception ex)
            {
                LoggerWriter.Current.WriteError(ex.Message);
            }
        }

        /// <summary>
        /// e.RowIndex is the row being entered, so the id comes from the newly selected service and
        /// not from the row being left.
        /// </summary>
        private void dgvInfServices_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Queues are loaded before contracts. Loading contracts may in turn reload the message
            // grid.
            object s_id = this.dgvInfServices.Rows[e.RowIndex].Cells["service_id"].Value;

            InfrastructureQueues(s_id);
            InfrastructureContracts(s_id);
        }

        private void dgvInfQueues_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// Fills the message grid with the message types of one contract. Each usage row states
        /// whether the initiator, the target or both may send that type.
        /// </summary>
        private void InfrastructureMessageTypes(object service_contract_id)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(connectionString))
                {
                    StringBuilder stb_infrastructure_query = new StringBuilder();
                    stb_infrastructure_query.AppendLine("USE [" + EscapedDatabase() + "];");
                    // The correlated subquery returns the name of the matching XML schema
                    // collection, or NULL when no collection has that id.
                    stb_infrastructure_query.AppendLine(@"SELECT   smt.name [Message type name],
         case scmu.is_sent_by_initiator when 1 then 'Yes' else null end [Is sent by initiator?], 
         case scmu.is_sent_by_target when 1 then 'Yes' else null end [Is sent by target?], 
         dp.name [Principal], 
         smt.validation_desc [Validation],
         smt.xml_collection_id,
         (select name from sys.xml_schema_collections WHERE xml_collection_id = smt.xml_collection_id) [XML schema collection]");
                    stb_infrastructure_query.AppendLine("FROM sys.service_contract_message_usages scmu ");
                    stb_infrastructure_query.AppendLine("INNER JOIN sys.service_message_types smt ON scmu.message_type_id = smt.message_type_id ");
                    stb_infrastructure_query.AppendLine("LEFT JOIN sys.database_principals dp on smt.principal_id = dp.principal_id");
                    stb_infrastructure_query.AppendLine("WHERE scmu.service_contract_id = @service_contract_id");

                    SqlDataAdapter dataAdapter = new SqlDataAdapter();
                    dataAdapter.SelectCommand = new SqlCommand();
                    dataAdapter.SelectCommand.CommandText = stb_infrastructure_query.ToString();
                    dataAdapter.SelectCommand.CommandTimeout = 0;
                    dataAdapter.SelectCommand.CommandType = CommandType.Text;
                    // The id arrives either from the hidden column of a contract row or as the
                    // literal 0 from InfrastructureContracts.
                    dataAdapter.SelectCommand.Parameters.AddWithValue("@service_contract_id", service_contract_id);
                    dataAdapter.SelectCommand.Connection = conn;

                    DataSet data = new DataSet();
                    dataAdapter.Fill(data);

                    dgvInfMessages.DataSource = data.Tables[0];
                    // The id stays out of view; the subquery in the select already shows the
                    // collection's name.
                    dgvInfMessages.Columns["xml_collection_id"].Visible = false;

                    conn.Close();
                }
            }
            catch (Exception ex)
            {
                LoggerWriter.Current.WriteError(ex.Message);
            }
        }

        /// <summary>
        /// The id is read by column name from the entered row, so the query in
        /// InfrastructureContracts must keep selecting service_contract_id under that name.
        /// </summary>
        private void dgvInfContracts_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            InfrastructureMessageTypes(this.dgvInfContracts.Rows[e.RowIndex].Cells["service_contract_id"].Value);
        }

        /// <summary>
        /// Looks up the owning schema of the named XML schema collection, then returns the text
        /// from xml_schema_namespace. Returns an empty string when no row comes back or the query
        /// fails.
        /// </summary>
        private string XmlSchemaCollection(object principal, object schema_collection)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(connectionString))
                {
                    StringBuilder stb_infrastructure_query = new StringBuilder();
                    stb_infrastructure_query.AppendLine("USE [" + EscapedDatabase() + "];");

                    // The first SELECT only assigns the variable and yields no result set, so
                    // Tables[0] holds the xml_schema_namespace result.
                    stb_infrastructure_query.AppendLine("declare @schema_owner sysname;");
                    // If no collection has that name, the assignment runs over zero rows and
                    // @schema_owner stays NULL.
                    stb_infrastructure_query.AppendLine("select @schema_owner = s.name ");
                    stb_infrastructure_query.AppendLine("from sys.xml_schema_collections x ");
                    stb_infrastructure_query.AppendLine("inner join sys.schemas s on x.schema_id = s.schema_id ");
                    stb_infrastructure_query.AppendLine("where x.name = @SchemaName;");
                    // xml_schema_namespace takes the owning schema and the collection name, and
                    // returns the schemas of that collection as one xml value. ToString on row 0
                    // turns it into text.
                    stb_infrastructure_query.AppendLine("select xml_schema_namespace(@schema_owner,@SchemaName) as text;");

                    SqlDataAdapter dataAdapter = new SqlDataAdapter();
                    dataAdapter.SelectCommand = new SqlCommand();
                    dataAdapter.SelectCommand.CommandText = stb_infrastructure_query.ToString();
                    dataAdapter.SelectCommand.CommandTimeout = 0;
                    dataAdapter.SelectCommand.CommandType = CommandType.Text;
                    dataAdapter.SelectCommand.Parameters.AddWithValue("@dbo", principal);
                    dataAdapter.SelectCommand.Parameters.AddWithValue("@SchemaName", schema_collection);
                    dataAdapter.SelectCommand.Connection = conn;

                    DataSet data = new DataSet();
                    dataAdapter.Fill(data);

                    // The caller gets the first column of the first row only. Any further rows are
                    // ignored.
                    if (data.Tables[0].Rows.Count > 0)
                    {
                        // Returning here skips Close, but leaving the using block still disposes
                        // the connection.
                        return data.Tables[0].Rows[0].ItemArray[0].ToString();
                    }

                    conn.Close();

                    return string.Empty;
                }
            }
            catch (Exception ex)
            {
                LoggerWriter.Current.WriteError(ex.Message);
            }

            // Reached only after the catch block, so every failure ends with an empty string.
            return string.Empty;
        }

        private void dgvInfMessages_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// When disposing is true, components and with it bindingSource1 are released. The grids
        /// and split containers are child controls, so the base class disposes them.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// splitContainer4 stacks horizontally: the top holds services, contracts and messages side
        /// by side, and the bottom holds queues. splitContainer3's second panel is collapsed, so
        /// messages fill it.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.splitContainer1 = new SplitContainer();
            this.dgvInfServices = new DataGridView();
            this.splitContainer2 = new SplitContainer();
            this.dgvInfContracts = new DataGridView();
            this.splitContainer3 = new SplitContainer();
            this.dgvInfMessages = new DataGridView();
            this.dgvInfQueues = new DataGridView();
            this.bindingSource1 = new BindingSource(this.components);
            this.splitContainer4 = new SplitContainer();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((ISupportInitialize)(this.dgvInfServices)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((ISupportInitialize)(this.dgvInfContracts)).BeginInit();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            ((ISupportInitialize)(this.dgvInfMessages)).BeginInit();
            ((ISupportInitialize)(this.dgvInfQueues)).BeginInit();
            ((ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.splitContainer4.Panel1.SuspendLayout();
            this.splitContainer4.Panel2.SuspendLayout();
            this.splitContainer4.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.Location = new Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.dgvInfServices);
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Size = new Size(839, 245);
            this.splitContainer1.SplitterDistance = 179;
            this.splitContainer1.TabIndex = 0;
            // 
            // dgvInfServices
            // 
            this.dgvInfServices.AllowUserToAddRows = false;
            this.dgvInfServices.AllowUserToDeleteRows = false;
            this.dgvInfServices.AllowUserToOrderColumns = true;
            this.dgvInfServices.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgvInfServices.BackgroundColor = SystemColors.Window;
            this.dgvInfServices.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvInfServices.Dock = DockStyle.Fill;
            this.dgvInfServices.Location = new Point(0, 0);
            this.dgvInfServices.Name = "dgvInfServices";
            this.dgvInfServices.ReadOnly = true;
            this.dgvInfServices.Size = new Size(179, 245);
            this.dgvInfServices.TabIndex = 1;
            this.dgvInfServices.RowEnter += new DataGridViewCellEventHandler(this.dgvInfServices_RowEnter);
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = DockStyle.Fill;
            this.splitContainer2.Location = new Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Panel1.Controls.Add(this.dgvInfContracts);
            this.splitContainer2.Panel2.Controls.Add(this.splitContainer3);
            this.splitContainer2.Size = new Size(656, 245);
            this.splitContainer2.SplitterDistance = 195;
            this.splitContainer2.TabIndex = 0;
            // 
            // dgvInfContracts
            // 
            this.dgvInfContracts.AllowUserToAddRows = false;
            this.dgvInfContracts.AllowUserToDeleteRows = false;
            this.dgvInfContracts.AllowUserToOrderColumns = true;
            this.dgvInfContracts.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgvInfContracts.BackgroundColor = SystemColors.Window;
            this.dgvInfContracts.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvInfContracts.Dock = DockStyle.Fill;
            this.dgvInfContracts.Location = new Point(0, 0);
            this.dgvInfContracts.Name = "dgvInfContracts";
            this.dgvInfContracts.ReadOnly = true;
            this.dgvInfContracts.Size = new Size(195, 245);
            this.dgvInfContracts.TabIndex = 0;
            this.dgvInfContracts.RowEnter += new DataGridViewCellEventHandler(this.dgvInfContracts_RowEnter);
            // 
            // splitContainer3
            // 
            this.splitContainer3.Dock = DockStyle.Fill;
            this.splitContainer3.Location = new Point(0, 0);
            this.splitContainer3.Name = "splitContainer3";
            this.splitContainer3.Panel1.Controls.Add(this.dgvInfMessages);
            this.splitContainer3.Panel2Collapsed = true;
            this.splitContainer3.Size = new Size(457, 245);
            this.splitContainer3.SplitterDistance = 210;
            this.splitContainer3.TabIndex = 0;
            // 
            // dgvInfMessages
            // 
            this.dgvInfMessages.AllowUserToAddRows = false;
            this.dgvInfMessages.AllowUserToDeleteRows = false;
            this.dgvInfMessages.AllowUserToOrderColumns = true;
            this.dgvInfMessages.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgvInfMessages.BackgroundColor = SystemColors.Window;
            this.dgvInfMessages.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvInfMessages.Dock = DockStyle.Fill;
            this.dgvInfMessages.Location = new Point(0, 0);
            this.dgvInfMessages.Name = "dgvInfMessages";
            this.dgvInfMessages.ReadOnly = true;
            this.dgvInfMessages.Size = new Size(457, 245);
            this.dgvInfMessages.TabIndex = 0;
            this.dgvInfMessages.RowEnter += new DataGridViewCellEventHandler(this.dgvInfMessages_RowEnter);
            // 
            // dgvInfQueues
            // 
            this.dgvInfQueues.AllowUserToAddRows = false;
            this.dgvInfQueues.AllowUserToDeleteRows = false;
            this.dgvInfQueues.AllowUserToOrderColumns = true;
            this.dgvInfQueues.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgvInfQueues.BackgroundColor = SystemColors.Window;
            this.dgvInfQueues.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvInfQueues.Dock = DockStyle.Fill;
            this.dgvInfQueues.Location = new Point(0, 0);
            this.dgvInfQueues.Name = "dgvInfQueues";
            this.dgvInfQueues.ReadOnly = true;
            this.dgvInfQueues.Size = new Size(839, 241);
            this.dgvInfQueues.TabIndex = 0;
            this.dgvInfQueues.RowEnter += new DataGridViewCellEventHandler(this.dgvInfQueues_RowEnter);
            // 
            // splitContainer4
            // 
            this.splitContainer4.Dock = DockStyle.Fill;
            this.splitContainer4.Location = new Point(0, 0);
            this.splitContainer4.Name = "splitContainer4";
            this.splitContainer4.Orientation = Orientation.Horizontal;
            this.splitContainer4.Panel1.Controls.Add(this.splitContainer1);
            this.splitContainer4.Panel2.Controls.Add(this.dgvInfQueues);
            this.splitContainer4.Size = new Size(839, 490);
            this.splitContainer4.SplitterDistance = 245;
            this.splitContainer4.TabIndex = 1;
            // 
            // Infrastructure
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer4);
            this.Name = "Infrastructure";
            this.Size = new Size(839, 490);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((ISupportInitialize)(this.dgvInfServices)).EndInit();
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            ((ISupportInitialize)(this.dgvInfContracts)).EndInit();
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.ResumeLayout(false);
            ((ISupportInitialize)(this.dgvInfMessages)).EndInit();
            ((ISupportInitialize)(this.dgvInfQueues)).EndInit();
            ((ISupportInitialize)(this.bindingSource1)).EndInit();
            this.splitContainer4.Panel1.ResumeLayout(false);
            this.splitContainer4.Panel2.ResumeLayout(false);
            this.splitContainer4.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
