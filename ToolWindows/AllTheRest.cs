/*
 * Shows five read-only grids of one database's broker objects and fills them only on demand. The
 * host sets CurrentDatabase and then calls RefreshData, which builds a DbContext for that name,
 * asks Utility for each table and binds a filtered view of it to its grid. The grids stay empty
 * until the first refresh, and the database name stays empty until it is set.
 */
#region USING DIRECTIVES

using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using Tools;

#endregion USING DIRECTIVES

namespace ToolWindows
{
    /// <summary>
    /// Panel with the current database's broker objects that the other two panels don't show:
    /// routes, remote service bindings, certificates, endpoints and conversations, one grid each.
    /// </summary>
    public class AllTheRest : UserControl, IRefreshData
    {
        private TableLayoutPanel tableLayoutPanel1;
        private DataGridView dgvRoutes;
        private DataGridView dgvRemoteBindings;
        private DataGridView dgvCertificates;
        private DataGridView dgvEndpoints;
        private DataGridView dgvConversations;

        public string CurrentDatabase
        {
            set { current_database = value; }
        }

        string current_database = string.Empty;

        private IContainer components = null;

        public AllTheRest()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The lookups start with a blank row for pick lists; the grids leave it out. A failed
        /// lookup (null) empties its grid.
        /// </summary>
        private static DataView Rows(DataTable table)
        {
            // The filter drops the blank row, so a table holding the blank row plus three routes
            // shows three rows; the table must have a Name column or the filter expression fails.
            return table == null ? null : new DataView(table, "Name <> ''", "", DataViewRowState.CurrentRows);
        }

        public void RefreshData()
        {
            DbContext dbContext = new DbContext();
            // The name is read only here, so changing CurrentDatabase takes effect at the next
            // refresh.
            dbContext.Database = current_database;

            dgvRoutes.DataSource = Rows(Utility.routes(dbContext));
            dgvRemoteBindings.DataSource = Rows(Utility.remote_bindings(dbContext));
            dgvCertificates.DataSource = Rows(Utility.certificates(dbContext));
            dgvEndpoints.DataSource = Rows(Utility.endpoints(dbContext));
            dgvConversations.DataSource = Rows(Utility.conversations(dbContext));
        }

        protected override void Dispose(bool disposing)
        {
            // Nothing in this class assigns components, so it stays null and only the base
            // disposal runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Five captioned grids side by side, in the order of the fields above.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.dgvRoutes = new DataGridView();
            this.dgvRemoteBindings = new DataGridView();
            this.dgvCertificates = new DataGridView();
            this.dgvEndpoints = new DataGridView();
            this.dgvConversations = new DataGridView();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 5;
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Size = new Size(839, 490);
            this.tableLayoutPanel1.TabIndex = 0;
            string[] captions = { "Routes", "Remote service bindings", "Certificates", "Endpoints", "Conversations" };
            DataGridView[] grids = { this.dgvRoutes, this.dgvRemoteBindings, this.dgvCertificates, this.dgvEndpoints, this.dgvConversations };
            for (int i = 0; i < grids.Length; i++)
            {
                this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
                this.tableLayoutPanel1.Controls.Add(new Label { Text = captions[i], AutoSize = true }, i, 0);
                this.tableLayoutPanel1.Controls.Add(grids[i], i, 1);
                grids[i].AllowUserToAddRows = false;
                grids[i].AllowUserToDeleteRows = false;
                grids[i].AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
                grids[i].BackgroundColor = SystemColors.Window;
                grids[i].ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
                grids[i].Dock = DockStyle.Fill;
                grids[i].ReadOnly = true;
                grids[i].TabIndex = i;
            }
            // 
            // AllTheRest
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "AllTheRest";
            this.Size = new Size(839, 490);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
