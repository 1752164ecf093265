namespace Evverel
{

	public partial class create_queue : global::Evverel.BaseForm
	{
		//Form overrides dispose to clean up the component list.
		[global::System.Diagnostics.DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null) {
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		//Required by the Windows Form Designer
		private System.ComponentModel.IContainer components = null;
		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.
		//Do not modify it using the code editor.
		[global::System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(create_queue));
			this.tableLayoutPanel1 = new global::System.Windows.Forms.TableLayoutPanel();
			this.flowLayoutPanel1 = new global::System.Windows.Forms.FlowLayoutPanel();
			this.btnOK = new global::System.Windows.Forms.Button();
			this.btnCancel = new global::System.Windows.Forms.Button();
			this.tableLayoutPanel2 = new global::System.Windows.Forms.TableLayoutPanel();
			this.tbCommand = new global::System.Windows.Forms.TextBox();
			this.tableLayoutPanel3 = new global::System.Windows.Forms.TableLayoutPanel();
			this.lblName = new global::System.Windows.Forms.Label();
			this.tbName = new global::System.Windows.Forms.TextBox();
			this.flpActivation = new global::System.Windows.Forms.FlowLayoutPanel();
			this.cbActivationStatus = new global::System.Windows.Forms.CheckBox();
			this.lblProcedure = new global::System.Windows.Forms.Label();
			this.cbProcedureName = new global::System.Windows.Forms.ComboBox();
			this.lblMaxQueueReaders = new global::System.Windows.Forms.Label();
			this.tbMaxQueueReaders = new global::System.Windows.Forms.TextBox();
			this.lblExecute = new global::System.Windows.Forms.Label();
			this.cbExecuteAs = new global::System.Windows.Forms.ComboBox();
			this.cbStatus = new global::System.Windows.Forms.CheckBox();
			this.cbRetention = new global::System.Windows.Forms.CheckBox();
			this.cbActivation = new global::System.Windows.Forms.CheckBox();
			this.chbFileGroup = new global::System.Windows.Forms.CheckBox();
			this.cbFileGroup = new global::System.Windows.Forms.ComboBox();
			this.toolTip1 = new global::System.Windows.Forms.ToolTip(this.components);
			this.cbSchema = new global::System.Windows.Forms.ComboBox();
			this.lblSchema = new global::System.Windows.Forms.Label();
			this.tableLayoutPanel1.SuspendLayout();
			this.flowLayoutPanel1.SuspendLayout();
			this.tableLayoutPanel2.SuspendLayout();
			this.tableLayoutPanel3.SuspendLayout();
			this.flpActivation.SuspendLayout();
			this.SuspendLayout();
			//
			//tableLayoutPanel1
			//
			this.tableLayoutPanel1.ColumnCount = 2;
			this.tableLayoutPanel1.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 100f));
			this.tableLayoutPanel1.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Absolute, 100f));
			this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel1, 1, 0);
			this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 0);
			this.tableLayoutPanel1.Dock = global::System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel1.Location = new global::System.Drawing.Point(0, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 1;
			this.tableLayoutPanel1.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Percent, 50f));
			this.tableLayoutPanel1.Size = new global::System.Drawing.Size(627, 489);
			this.tableLayoutPanel1.TabIndex = 2;
			//
			//flowLayoutPanel1
			//
			this.flowLayoutPanel1.Controls.Add(this.btnOK);
			this.flowLayoutPanel1.Controls.Add(this.btnCancel);
			this.flowLayoutPanel1.Dock = global::System.Windows.Forms.DockStyle.Fill;
			this.flowLayoutPanel1.Location = new global::System.Drawing.Point(530, 3);
			this.flowLayoutPanel1.Name = "flowLayoutPanel1";
			this.flowLayoutPanel1.Size = new global::System.Drawing.Size(94, 483);
			this.flowLayoutPanel1.TabIndex = 0;
			//
			//btnOK
			//
			this.btnOK.DialogResult = global::System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new global::System.Drawing.Point(3, 3);
			this.btnOK.Name = "btnOK";
			this.btnOK.Padding = new global::System.Windows.Forms.Padding(3, 0, 0, 0);
			this.btnOK.Size = new global::System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 0;
			this.btnOK.Text = "OK";
			this.btnOK.UseVisualStyleBackColor = true;
			//
			//btnCancel
			//
			this.btnCancel.DialogResult = global::System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new global::System.Drawing.Point(3, 32);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Padding = new global::System.Windows.Forms.Padding(10, 0, 0, 0);
			this.btnCancel.Size = new global::System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			//
			//tableLayoutPanel2
			//
			this.tableLayoutPanel2.ColumnCount = 1;
			this.tableLayoutPanel2.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 100f));
			this.tableLayoutPanel2.Controls.Add(this.tbCommand, 0, 1);
			this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel3, 0, 0);
			this.tableLayoutPanel2.Dock = global::System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel2.Location = new global::System.Drawing.Point(3, 3);
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			this.tableLayoutPanel2.RowCount = 2;
			this.tableLayoutPanel2.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Percent, 100f));
			this.tableLayoutPanel2.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 200f));
			this.tableLayoutPanel2.Size = new global::System.Drawing.Size(521, 483);
			this.tableLayoutPanel2.TabIndex = 1;
			//
			//tbCommand
			//
			this.tbCommand.BackColor = global::System.Drawing.Color.White;
			this.tbCommand.Dock = global::System.Windows.Forms.DockStyle.Fill;
			this.tbCommand.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25f, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, 238);
			this.tbCommand.ForeColor = global::System.Drawing.Color.Black;
			this.tbCommand.Location = new global::System.Drawing.Point(3, 286);
			this.tbCommand.Multiline = true;
			this.tbCommand.Name = "tbCommand";
			this.tbCommand.ReadOnly = true;
			this.tbCommand.Size = new global::System.Drawing.Size(515, 194);
			this.tbCommand.TabIndex = 0;
			//
			//tableLayoutPanel3
			//
			this.tableLayoutPanel3.CellBorderStyle = global::System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
			this.tableLayoutPanel3.ColumnCount = 2;
			this.tableLayoutPanel3.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Absolute, 140f));
			this.tableLayoutPanel3.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 100f));
			this.tableLayoutPanel3.Controls.Add(this.lblName, 0, 0);
			this.tableLayoutPanel3.Controls.Add(this.tbName, 1, 0);
			this.tableLayoutPanel3.Controls.Add(this.flpActivation, 1, 4);
			this.tableLayoutPanel3.Controls.Add(this.cbStatus, 1, 2);
			this.tableLayoutPanel3.Controls.Add(this.cbRetention, 1, 3);
			this.tableLayoutPanel3.Controls.Add(this.cbActivation, 0, 4);
			this.tableLayoutPanel3.Controls.Add(this.chbFileGroup, 0, 5);
			this.tableLayoutPanel3.Controls.Add(this.cbFileGroup, 1, 5);
			this.tableLayoutPanel3.Controls.Add(this.cbSchema, 1, 1);
			this.tableLayoutPanel3.Controls.Add(this.lblSchema, 0, 1);
			this.tableLayoutPanel3.Dock = global::System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel3.Location = new global::System.Drawing.Point(3, 3);
			this.tableLayoutPanel3.Name = "tableLayoutPanel3";
			this.tableLayoutPanel3.RowCount = 6;
			this.tableLayoutPanel3.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 30f));
			this.tableLayoutPanel3.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 30f));
			this.tableLayoutPanel3.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 30f));
			this.tableLayoutPanel3.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 30f));
			this.tableLayoutPanel3.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 120f));
			this.tableLayoutPanel3.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 20f));
			this.tableLayoutPanel3.Size = new global::System.Drawing.Size(515, 277);
			this.tableLayoutPanel3.TabIndex = 1;
			//
			//lblName
			//
			this.lblName.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
			this.lblName.AutoSize = true;
			this.lblName.Location = new global::System.Drawing.Point(4, 9);
			this.lblName.Name = "lblName";
			this.lblName.Size = new global::System.Drawing.Size(71, 13);
			this.lblName.TabIndex = 0;
			this.lblName.Text = "Queue name:";
			//
			//tbName
			//
			this.tbName.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
			this.tbName.Location = new global::System.Drawing.Point(145, 6);
			this.tbName.Name = "tbName";
			this.tbName.Size = new global::System.Drawing.Size(353, 20);
			this.tbName.TabIndex = 3;
			this.toolTip1.SetToolTip(this.tbName, "Name of the queue");
			this.tbName.TextChanged += new global::System.EventHandler(this.tbName_TextChanged);
			//
			//flpActivation
			//
			this.flpActivation.Controls.Add(this.cbActivationStatus);
			this.flpActivation.Controls.Add(this.lblProcedure);
			this.flpActivation.Controls.Add(this.cbProcedureName);
			this.flpActivation.Controls.Add(this.lblMaxQueueReaders);
			this.flpActivation.Controls.Add(this.tbMaxQueueReaders);
			this.flpActivation.Controls.Add(this.lblExecute);
			this.flpActivation.Controls.Add(this.cbExecuteAs);
			this.flpActivation.Location = new global::System.Drawing.Point(145, 128);
			this.flpActivation.Name = "flpActivation";
			this.flpActivation.Size = new global::System.Drawing.Size(366, 114);
			this.flpActivation.TabIndex = 8;
			this.flpActivation.Visible = false;
			//
			//cbActivationStatus
			//
			this.cbActivationStatus.AutoSize = true;
			this.cbActivationStatus.Checked = true;
			this.cbActivationStatus.CheckState = global::System.Windows.Forms.CheckState.Checked;
			this.cbActivationStatus.Location = new global::System.Drawing.Point(3, 3);
			this.cbActivationStatus.Name = "cbActivationStatus";
			this.cbActivationStatus.Size = new global::System.Drawing.Size(247, 17);
			this.cbActivationStatus.TabIndex = 0;
			this.cbActivationStatus.Text = "STATUS = ON?                                                ";
			this.toolTip1.SetToolTip(this.cbActivationStatus, "Is activation enbaled?");
			this.cbActivationStatus.UseVisualStyleBackColor = true;
			this.cbActivationStatus.CheckedChanged += new global::System.EventHandler(this.cbActivationStatus_CheckedChanged);
			//
			//lblProcedure
			//
			this.lblProcedure.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
			this.lblProcedure.AutoSize = true;
			this.lblProcedure.Location = new global::System.Drawing.Point(3, 30);
			this.lblProcedure.Name = "lblProcedure";
			this.lblProcedure.Size = new global::System.Drawing.Size(115, 13);
			this.lblProcedure.TabIndex = 1;
			this.lblProcedure.Text = "PROCEDURE NAME=";
			//
			//cbProcedureName
			//
			this.cbProcedureName.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbProcedureName.FormattingEnabled = true;
			this.cbProcedureName.Location = new global::System.Drawing.Point(124, 26);
			this.cbProcedureName.Name = "cbProcedureName";
			this.cbProcedureName.Size = new global::System.Drawing.Size(229, 21);
			this.cbProcedureName.TabIndex = 2;
			this.toolTip1.SetToolTip(this.cbProcedureName, "List available procedures");
			this.cbProcedureName.SelectedIndexChanged += new global::System.EventHandler(this.cbProcedureName_SelectedIndexChanged);
			//
			//lblMaxQueueReaders
			//
			this.lblMaxQueueReaders.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
			this.lblMaxQueueReaders.AutoSize = true;
			this.lblMaxQueueReaders.Location = new global::System.Drawing.Point(3, 56);
			this.lblMaxQueueReaders.Name = "lblMaxQueueReaders";
			this.lblMaxQueueReaders.Size = new global::System.Drawing.Size(138, 13);
			this.lblMaxQueueReaders.TabIndex = 3;
			this.lblMaxQueueReaders.Text = "MAX_QUEUE_READERS=";
			//
			//tbMaxQueueReaders
			//
			this.tbMaxQueueReaders.Location = new global::System.Drawing.Point(147, 53);
			this.tbMaxQueueReaders.Name = "tbMaxQueueReaders";
			this.tbMaxQueueReaders.Size = new global::System.Drawing.Size(116, 20);
			this.tbMaxQueueReaders.TabIndex = 4;
			this.toolTip1.SetToolTip(this.tbMaxQueueReaders, "Max number of queue readers");
			this.tbMaxQueueReaders.TextChanged += new global::System.EventHandler(this.tbMaxQueueReaders_TextChanged);
			//
			//lblExecute
			//
			this.lblExecute.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
			this.lblExecute.AutoSize = true;
			this.lblExecute.Location = new global::System.Drawing.Point(3, 83);
			this.lblExecute.Name = "lblExecute";
			this.lblExecute.Size = new global::System.Drawing.Size(104, 13);
			this.lblExecute.TabIndex = 5;
			this.lblExecute.Text = "EXECUTE AS          ";
			//
			//cbExecuteAs
			//
			this.cbExecuteAs.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbExecuteAs.FormattingEnabled = true;
			this.cbExecuteAs.Items.AddRange(new object[] { "SELF", "OWNER" });
			this.cbExecuteAs.Location = new global::System.Drawing.Point(113, 79);
			this.cbExecuteAs.Name = "cbExecuteAs";
			this.cbExecuteAs.Size = new global::System.Drawing.Size(240, 21);
			this.cbExecuteAs.TabIndex = 6;
			this.toolTip1.SetToolTip(this.cbExecuteAs, "Execution context of activation procedure");
			this.cbExecuteAs.SelectedIndexChanged += new global::System.EventHandler(this.cbExecuteAs_SelectedIndexChanged);
			//
			//cbStatus
			//
			this.cbStatus.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
			this.cbStatus.AutoSize = true;
			this.cbStatus.Checked = true;
			this.cbStatus.CheckState = global::System.Windows.Forms.CheckState.Checked;
			this.cbStatus.Location = new global::System.Drawing.Point(145, 69);
			this.cbStatus.Name = "cbStatus";
			this.cbStatus.Size = new global::System.Drawing.Size(135, 17);
			this.cbStatus.TabIndex = 9;
			this.cbStatus.Text = "WITH STATUS = ON?";
			this.toolTip1.SetToolTip(this.cbStatus, "Is queue enabled?");
			this.cbStatus.UseVisualStyleBackColor = true;
			this.cbStatus.CheckedChanged += new global::System.EventHandler(this.cbStatus_CheckedChanged);
			//
			//cbRetention
			//
			this.cbRetention.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
			this.cbRetention.AutoSize = true;
			this.cbRetention.Location = new global::System.Drawing.Point(145, 100);
			this.cbRetention.Name = "cbRetention";
			this.cbRetention.Size = new global::System.Drawing.Size(155, 17);
			this.cbRetention.TabIndex = 10;
			this.cbRetention.Text = "WITH RETENTION = ON?";
			this.toolTip1.SetToolTip(this.cbRetention, "Is retention enabled?");
			this.cbRetention.UseVisualStyleBackColor = true;
			this.cbRetention.CheckedChanged += new global::System.EventHandler(this.cbRetention_CheckedChanged);
			//
			//cbActivation
			//
			this.cbActivation.AutoSize = true;
			this.cbActivation.Location = new global::System.Drawing.Point(4, 128);
			this.cbActivation.Name = "cbActivation";
			this.cbActivation.Size = new global::System.Drawing.Size(128, 17);
			this.cbActivation.TabIndex = 11;
			this.cbActivation.Text = "WITH ACTIVATION?";
			this.toolTip1.SetToolTip(this.cbActivation, "Option group for the activation queue");
			this.cbActivation.UseVisualStyleBackColor = true;
			this.cbActivation.CheckedChanged += new global::System.EventHandler(this.cbActivation_CheckedChanged);
			//
			//chbFileGroup
			//
			this.chbFileGroup.AutoSize = true;
			this.chbFileGroup.Location = new global::System.Drawing.Point(4, 249);
			this.chbFileGroup.Name = "chbFileGroup";
			this.chbFileGroup.Size = new global::System.Drawing.Size(75, 17);
			this.chbFileGroup.TabIndex = 12;
			this.chbFileGroup.Text = "Filegroup?";
			this.toolTip1.SetToolTip(this.chbFileGroup, "Select filegroup for the queue");
			this.chbFileGroup.UseVisualStyleBackColor = true;
			this.chbFileGroup.CheckedChanged += new global::System.EventHandler(this.chbFileGroup_CheckedChanged);
			//
			//cbFileGroup
			//
			this.cbFileGroup.Enabled = false;
			this.cbFileGroup.FormattingEnabled = true;
			this.cbFileGroup.Location = new global::System.Drawing.Point(145, 249);
			this.cbFileGroup.Name = "cbFileGroup";
			this.cbFileGroup.Size = new global::System.Drawing.Size(353, 21);
			this.cbFileGroup.TabIndex = 13;
			this.toolTip1.SetToolTip(this.cbFileGroup, "List available file groups");
			this.cbFileGroup.SelectedIndexChanged += new global::System.EventHandler(this.cbFileGroup_SelectedIndexChanged);
			//
			//cbSchema
			//
			this.cbSchema.FormattingEnabled = true;
			this.cbSchema.Location = new global::System.Drawing.Point(145, 35);
			this.cbSchema.Name = "cbSchema";
			this.cbSchema.Size = new global::System.Drawing.Size(353, 21);
			this.cbSchema.TabIndex = 14;
			this.cbSchema.SelectedIndexChanged += new global::System.EventHandler(this.cbSchema_SelectedIndexChanged);
			//
			//lblSchema
			//
			this.lblSchema.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
			this.lblSchema.AutoSize = true;
			this.lblSchema.Location = new global::System.Drawing.Point(4, 40);
			this.lblSchema.Name = "lblSchema";
			this.lblSchema.Size = new global::System.Drawing.Size(49, 13);
			this.lblSchema.TabIndex = 15;
			this.lblSchema.Text = "Schema:";
			//
			//create_queue
			//
			this.AutoScaleDimensions = new global::System.Drawing.SizeF(6f, 13f);
			this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new global::System.Drawing.Size(627, 489);
			this.Controls.Add(this.tableLayoutPanel1);
			this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
			this.Name = "create_queue";
			this.Text = "CREATE QUEUE";
			this.tableLayoutPanel1.ResumeLayout(false);
			this.flowLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel2.ResumeLayout(false);
			this.tableLayoutPanel2.PerformLayout();
			this.tableLayoutPanel3.ResumeLayout(false);
			this.tableLayoutPanel3.PerformLayout();
			this.flpActivation.ResumeLayout(false);
			this.flpActivation.PerformLayout();
			this.ResumeLayout(false);
		}
		private global::System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private global::System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
		private global::System.Windows.Forms.Button btnOK;
		private global::System.Windows.Forms.Button btnCancel;
		private global::System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
		private global::System.Windows.Forms.TextBox tbCommand;
		private global::System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
		private global::System.Windows.Forms.Label lblName;
		private global::System.Windows.Forms.TextBox tbName;
		private global::System.Windows.Forms.FlowLayoutPanel flpActivation;
		private global::System.Windows.Forms.CheckBox cbStatus;
		private global::System.Windows.Forms.CheckBox cbRetention;
		private global::System.Windows.Forms.CheckBox cbActivation;
		private global::System.Windows.Forms.CheckBox cbActivationStatus;
		private global::System.Windows.Forms.Label lblProcedure;
		private global::System.Windows.Forms.ComboBox cbProcedureName;
		private global::System.Windows.Forms.Label lblMaxQueueReaders;
		private global::System.Windows.Forms.TextBox tbMaxQueueReaders;
		private global::System.Windows.Forms.Label lblExecute;
		private global::System.Windows.Forms.ComboBox cbExecuteAs;
		private global::System.Windows.Forms.CheckBox chbFileGroup;
		private global::System.Windows.Forms.ComboBox cbFileGroup;
		private global::System.Windows.Forms.ToolTip toolTip1;
		private global::System.Windows.Forms.ComboBox cbSchema;
		private global::System.Windows.Forms.Label lblSchema;
	}
}
