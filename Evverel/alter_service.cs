/*
 * A dialog that builds a preview of a T-SQL ALTER SERVICE statement from the services, queue and
 * contracts read through the database context. The constructor fills the service combo. Choosing a
 * service resets the picked contracts, loads the service's queue and both contract lists, and
 * redraws the preview. The Add and Drop buttons append the selected contract name to toAdd or
 * toDrop and call Write. Write regenerates the whole text from the combo, the queue label and
 * those two lists, so the three handlers only change state and leave the formatting to Write.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Tools;


namespace Evverel
{
    [Command(false)]
    public class alter_service : BaseForm
    {
        TableLayoutPanel tableLayoutPanel1;
        private FlowLayoutPanel flowLayoutPanel1;
        private Button btnOK;
        private Button btnCancel;
        private TableLayoutPanel tableLayoutPanel2;
        private TextBox tbCommand;
        private TableLayoutPanel tableLayoutPanel3;
        private Label lblName;
        private FlowLayoutPanel flowLayoutPanel2;
        private ListBox lbContractsToAdd;
        private Button btnAdd;
        private FlowLayoutPanel flowLayoutPanel4;
        private ListBox lbContractsToDrop;
        private Button btnDrop;
        private Label lblOnQueue;
        private Label lbQueue;
        private ComboBox cbService;
        private IContainer components = null;

        /// <summary>
        /// Disposes the designer's component container when the form is disposed explicitly, then
        /// lets the base form release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Lays out a two-column grid, with the option grid and preview on the left and OK and
        /// Cancel in a fixed 100-pixel column. Because those buttons carry DialogResult values,
        /// clicking one closes a modal dialog with that result. The Add, Drop and combo handlers
        /// are attached here, so they fire only after this has run.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(alter_service));
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.flowLayoutPanel1 = new FlowLayoutPanel();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this.tbCommand = new TextBox();
            this.tableLayoutPanel3 = new TableLayoutPanel();
            this.lblName = new Label();
            this.flowLayoutPanel2 = new FlowLayoutPanel();
            this.lbContractsToAdd = new ListBox();
            this.btnAdd = new Button();
            this.flowLayoutPanel4 = new FlowLayoutPanel();
            this.lbContractsToDrop = new ListBox();
            this.btnDrop = new Button();
            this.lblOnQueue = new Label();
            this.lbQueue = new Label();
            this.cbService = new ComboBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.flowLayoutPanel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100F));
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel1, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 0);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new Size(604, 581);
            this.tableLayoutPanel1.TabIndex = 3;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.btnOK);
            this.flowLayoutPanel1.Controls.Add(this.btnCancel);
            this.flowLayoutPanel1.Dock = DockStyle.Fill;
            this.flowLayoutPanel1.Location = new Point(507, 3);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new Size(94, 575);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new Point(3, 3);
            this.btnOK.Name = "btnOK";
            this.btnOK.Padding = new Padding(3, 0, 0, 0);
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(3, 32);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Padding = new Padding(10, 0, 0, 0);
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.tbCommand, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel3, 0, 0);
            this.tableLayoutPanel2.Dock = DockStyle.Fill;
            this.tableLayoutPanel2.Location = new Point(3, 3);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 200F));
            this.tableLayoutPanel2.Size = new Size(498, 575);
            this.tableLayoutPanel2.TabIndex = 1;
            // 
            // tbCommand
            // 
            this.tbCommand.BackColor = Color.White;
            this.tbCommand.Dock = DockStyle.Fill;
            this.tbCommand.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.tbCommand.ForeColor = Color.Black;
            this.tbCommand.Location = new Point(3, 378);
            this.tbCommand.Multiline = true;
            this.tbCommand.Name = "tbCommand";
            this.tbCommand.ReadOnly = true;
            this.tbCommand.Size = new Size(492, 194);
            this.tbCommand.TabIndex = 0;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel3.ColumnCount = 2;
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120F));
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.lblName, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.flowLayoutPanel2, 1, 2);
            this.tableLayoutPanel3.Controls.Add(this.flowLayoutPanel4, 1, 3);
            this.tableLayoutPanel3.Controls.Add(this.lblOnQueue, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.lbQueue, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.cbService, 1, 0);
            this.tableLayoutPanel3.Dock = DockStyle.Fill;
            this.tableLayoutPanel3.Location = new Point(3, 3);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 4;
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 150F));
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel3.Size = new Size(492, 369);
            this.tableLayoutPanel3.TabIndex = 1;
            // 
            // lblName
            // 
            this.lblName.Anchor = AnchorStyles.Left;
            this.lblName.AutoSize = true;
            this.lblName.Location = new Point(4, 9);
            this.lblName.Name = "lblName";
            this.lblName.Size = new Size(75, 13);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "Service name:";
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.Controls.Add(this.lbContractsToAdd);
            this.flowLayoutPanel2.Controls.Add(this.btnAdd);
            this.flowLayoutPanel2.Dock = DockStyle.Fill;
            this.flowLayoutPanel2.Location = new Point(125, 66);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new Size(363, 144);
            this.flowLayoutPanel2.TabIndex = 7;
            // 
            // lbContractsToAdd
            // 
            this.lbContractsToAdd.FormattingEnabled = true;
            this.lbContractsToAdd.Location = new Point(3, 3);
            this.lbContractsToAdd.Name = "lbContractsToAdd";
            this.lbContractsToAdd.Size = new Size(350, 95);
            this.lbContractsToAdd.TabIndex = 0;
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new Point(3, 104);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new Size(46, 23);
            this.btnAdd.TabIndex = 1;
            this.btnAdd.Text = "Add";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            // 
            // flowLayoutPanel4
            // 
            this.flowLayoutPanel4.Controls.Add(this.lbContractsToDrop);
            this.flowLayoutPanel4.Controls.Add(this.btnDrop);
            this.flowLayoutPanel4.Location = new Point(125, 217);
            this.flowLayoutPanel4.Name = "flowLayoutPanel4";
            this.flowLayoutPanel4.Size = new Size(357, 146);
            this.flowLayoutPanel4.TabIndex = 8;
            // 
            // lbContractsToDrop
            // 
            this.lbContractsToDrop.FormattingEnabled = true;
            this.lbContractsToDrop.Location = new Point(3, 3);
            this.lbContractsToDrop.Name = "lbContractsToDrop";
            this.lbContractsToDrop.Size = new Size(350, 95);
            this.lbContractsToDrop.TabIndex = 1;
            // 
            // btnDrop
            // 
            this.btnDrop.Location = new Point(3, 104);
            this.btnDrop.Name = "btnDrop";
            this.btnDrop.Size = new Size(46, 23);
            this.btnDrop.TabIndex = 2;
            this.btnDrop.Text = "Drop";
            this.btnDrop.UseVisualStyleBackColor = true;
            this.btnDrop.Click += new EventHandler(this.btnDrop_Click);
            // 
            // lblOnQueue
            // 
            this.lblOnQueue.Anchor = AnchorStyles.Left;
            this.lblOnQueue.AutoSize = true;
            this.lblOnQueue.Location = new Point(4, 40);
            this.lblOnQueue.Name = "lblOnQueue";
            this.lblOnQueue.Size = new Size(67, 13);
            this.lblOnQueue.TabIndex = 9;
            this.lblOnQueue.Text = "ON QUEUE:";
            // 
            // lbQueue
            // 
            this.lbQueue.Anchor = AnchorStyles.Left;
            this.lbQueue.AutoSize = true;
            this.lbQueue.Location = new Point(125, 40);
            this.lbQueue.Name = "lbQueue";
            this.lbQueue.Size = new Size(0, 13);
            this.lbQueue.TabIndex = 10;
            // 
            // cbService
            // 
            this.cbService.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbService.FormattingEnabled = true;
            this.cbService.Location = new Point(125, 4);
            this.cbService.Name = "cbService";
            this.cbService.Size = new Size(353, 21);
            this.cbService.TabIndex = 11;
            this.cbService.SelectedIndexChanged += new EventHandler(this.cbService_SelectedIndexChanged);
            // 
            // alter_service
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(604, 581);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "alter_service";
            this.Text = "ALTER SERVICE";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel4.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion Windows Form Designer generated code
        /// <summary>
        /// Contract names the user has picked; Write turns them into the ADD and DROP clauses.
        /// </summary>
        List<string> toAdd = new List<string>();
        List<string> toDrop = new List<string>();

        #region Constructors
        public alter_service()
        {

        }


        public alter_service(DbContext dbContext)
            : base(dbContext)
        {
            // Controls must exist before the combo can be bound below.
            InitializeComponent();
            cbService.DataSource = Utility.services(dbContext);
            cbService.DisplayMember = "Name"; //the data source is a table of services, so show each row's "Name" column
        }

        #endregion Constructors     
        /// <summary>
        /// Rebuilds the whole preview from scratch on every call, so it always reflects the current
        /// service, queue and picked contracts.
        /// </summary>
        protected override void Write()
        {
            StringBuilder sb = new StringBuilder();
            //get the name of the service
            if (cbService.SelectedIndex > 0) sb.AppendLine("ALTER SERVICE [" + cbService.Text.Replace("]", "]]") + "]"); else sb.AppendLine("ALTER SERVICE []");

            sb.AppendLine("ON QUEUE " + lbQueue.Text);
            sb.AppendLine("(");

            // Counts clauses written so far across both loops.
            int rowcounter = 0;
            string contract;

            // The loop runs only while the add list has items, so entries in toAdd are left out of
            // the preview if the list is empty.
            if (lbContractsToAdd.Items.Count > 0)
            {
                foreach (var item in toAdd)
                {
                    // Doubling "]" keeps the name inside T-SQL square brackets, so "a]b" becomes
                    // [a]]b].
                    contract = item.Replace("]", "]]");
                    if (rowcounter == 0)
                    {
                        // rowcounter is shared by both loops, so only the very first clause goes
                        // without a leading comma; two adds and one drop give "ADD", ",ADD",
                        // ",DROP".
                        sb.AppendLine("   ADD CONTRACT [" + contract + "] ");
                    }
                    else
                    {
                        sb.AppendLine("  ,ADD CONTRACT [" + contract + "] ");
                    }
                    rowcounter++;
                }


            }

            if (lbContractsToDrop.Items.Count > 0)
            {
                foreach (var item in toDrop)
                {
                    contract = item.Replace("]", "]]");
                    if (rowcounter == 0)
                    {
                        sb.AppendLine("   DROP CONTRACT [" + contract + "] ");
                    }
                    else
                    {
                        sb.AppendLine("  ,DROP CONTRACT [" + contract + "] ");
                    }
                    rowcounter++;
                }

            }

            // With no picks the body is just "(" followed by ")".
            sb.AppendLine(")");




            // The preview box is read-only, so this is the only way its text changes.
            tbCommand.Text = sb.ToString();
        }

        private void cbService_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Picks made for the previous service do not carry over.
            toAdd.Clear();
            toDrop.Clear();
            // Index 0 is handled like having no service, matching the test in Write.
            if (cbService.SelectedIndex > 0)
            {
                // The queue name shown here is copied verbatim into the ON QUEUE line of the
                // preview.
                lbQueue.Text = Utility.queue(dbContext, cbService.Text);
                // The drop list holds contracts already on the service and the add list holds
                // those not on it, so each contract can be picked from only one side.
                lbContractsToDrop.DataSource = Utility.contracts_in_service(dbContext, cbService.Text);
                lbContractsToDrop.DisplayMember = "Name";
                lbContractsToAdd.DataSource = Utility.contracts_not_service(dbContext, cbService.Text);
                lbContractsToAdd.DisplayMember = "Name";
                

            }
            else
            {
                //empty component
                lbContractsToDrop.DataSource = null;
                lbContractsToAdd.DataSource = null;
                // The data sources are detached first because WinForms refuses Items.Clear on a
                // bound list.
                lbContractsToDrop.Items.Clear();
                lbContractsToAdd.Items.Clear();
            }

            // Redraws the preview after the lists have been reset.
            Write();

        }

        /// <summary>
        /// Clicking twice on the same contract stores its name twice, and Write then emits two ADD
        /// clauses for it. Picks last until the service changes.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Text is the displayed Name of the selected contract row.
            toAdd.Add(lbContractsToAdd.Text);
            Write();
        }

        private void btnDrop_Click(object sender, EventArgs e)
        {
            toDrop.Add(lbContractsToDrop.Text);
            Write();
        }

    }
}
