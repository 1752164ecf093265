/*
 * Shows each database in sys.databases in a grid, with its Service Broker GUID in capitals and a
 * flag saying whether its broker is enabled, and lets the user switch the broker by ticking that
 * flag. RefreshData runs the query on the connection string from UtilitySqlTools, binds the first
 * result table to the grid and makes every column but the flag read-only. A click on a check box
 * commits the edit at once. That raises CellValueChanged, which passes the row's database name and
 * the box's new state to Utility.EnableDisableBroker.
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
    /// Panel listing each database of the server with its broker GUID and whether its broker is
    /// on; ticking or clearing that box turns the broker on or off on the server.
    /// </summary>
    public class Brokers : UserControl, IRefreshData
    {
        private DataGridView dgvBrokers;

        private IContainer components = null;

        /// <summary>
        /// Data loads once on creation; any later load comes only from a call to RefreshData.
        /// </summary>
        public Brokers()
        {
            InitializeComponent();

            RefreshData();
        }

        public void RefreshData()
        {
            string connectionString = UtilitySqlTools.Current.ConnectionString();

            // With no connection string the method returns at once, leaving the grid showing
            // whatever it last held.
            if (connectionString == null)
                return;

            try
            {
                using (SqlConnection conn = new SqlConnection(connectionString))
                {
                    StringBuilder stb_brokers_query = new StringBuilder();
                    stb_brokers_query.AppendLine("SELECT   name AS [Database Name],");
                    stb_brokers_query.AppendLine("         Upper(service_broker_guid) AS GUID,");
                    stb_brokers_query.AppendLine("         is_broker_enabled [Is broker enabled?]");
                    stb_brokers_query.AppendLine("FROM sys.databases");

                    SqlDataAdapter dataAdapter = new SqlDataAdapter();
                    dataAdapter.SelectCommand = new SqlCommand();
                    dataAdapter.SelectCommand.CommandText = stb_brokers_query.ToString();
                    // A timeout of 0 lets the query wait without limit.
                    dataAdapter.SelectCommand.CommandTimeout = 0;
                    dataAdapter.SelectCommand.CommandType = CommandType.Text;
                    dataAdapter.SelectCommand.Connection = conn;

                    DataSet data = new DataSet();
                    dataAdapter.Fill(data);

                    // The query's aliases become the grid's column names, which the ReadOnly loop
                    // and both handlers look up by text, so an alias and those lookups must change
                    // together.
                    dgvBrokers.DataSource = data.Tables[0];
                    // Only the broker box can be edited.
                    foreach (DataGridViewColumn column in dgvBrokers.Columns)
                        column.ReadOnly = column.Name != "Is broker enabled?";

                    conn.Close();
                }
            }
            catch (Exception ex)
            {
                // Failures are only logged, and the grid keeps its earlier rows.
                LoggerWriter.Current.WriteError(ex.Message);
            }
        }

        private void dgvBrokers_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // A check box only commits when the cell is left; committing at once writes the
            // broker setting as soon as the box is clicked.
            dgvBrokers.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        private void dgvBrokers_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Row index -1 is the header row, and changes to any other column send nothing to the
            // server.
            if (e.RowIndex < 0 || dgvBrokers.Columns[e.ColumnIndex].Name != "Is broker enabled?")
                return;

            DbContext dbContext = new DbContext();
            dbContext.Database = dgvBrokers.Rows[e.RowIndex].Cells["Database Name"].Value.ToString();
            // By now the cell holds the box's new state, and that value is passed on as it is.
            Utility.EnableDisableBroker(dbContext, (bool)dgvBrokers.Rows[e.RowIndex].Cells[e.ColumnIndex].Value);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.dgvBrokers = new DataGridView();
            ((ISupportInitialize)(this.dgvBrokers)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvBrokers
            // 
            this.dgvBrokers.AllowUserToAddRows = false;
            this.dgvBrokers.AllowUserToDeleteRows = false;
            this.dgvBrokers.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvBrokers.BackgroundColor = SystemColors.Window;
            this.dgvBrokers.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvBrokers.Dock = DockStyle.Fill;
            this.dgvBrokers.Location = new Point(0, 0);
            this.dgvBrokers.Name = "dgvBrokers";
            this.dgvBrokers.Size = new Size(839, 490);
            this.dgvBrokers.TabIndex = 0;
            this.dgvBrokers.CellContentClick += new DataGridViewCellEventHandler(this.dgvBrokers_CellContentClick);
            this.dgvBrokers.CellValueChanged += new DataGridViewCellEventHandler(this.dgvBrokers_CellValueChanged);
            // 
            // Brokers
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.dgvBrokers);
            this.Name = "Brokers";
            this.Size = new Size(839, 490);
            ((ISupportInitialize)(this.dgvBrokers)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
