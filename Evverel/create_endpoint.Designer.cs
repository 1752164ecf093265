namespace Evverel
{
    partial class create_endpoint
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(create_endpoint));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.tbCommand = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.lblName = new System.Windows.Forms.Label();
            this.chAuthorization = new System.Windows.Forms.CheckBox();
            this.tbName = new System.Windows.Forms.TextBox();
            this.cbAuthorization = new System.Windows.Forms.ComboBox();
            this.gbState = new System.Windows.Forms.GroupBox();
            this.rbDisabled = new System.Windows.Forms.RadioButton();
            this.rbStopped = new System.Windows.Forms.RadioButton();
            this.rbStarted = new System.Windows.Forms.RadioButton();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.tbPort = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.cbAll = new System.Windows.Forms.CheckBox();
            this.tbIP = new System.Windows.Forms.TextBox();
            this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
            this.cbWindows = new System.Windows.Forms.CheckBox();
            this.gbWindows = new System.Windows.Forms.GroupBox();
            this.rbNegotiate = new System.Windows.Forms.RadioButton();
            this.rbKerberos = new System.Windows.Forms.RadioButton();
            this.rbNTLM = new System.Windows.Forms.RadioButton();
            this.lblCertificate = new System.Windows.Forms.Label();
            this.cbCertificate = new System.Windows.Forms.ComboBox();
            this.chUseCertificate = new System.Windows.Forms.CheckBox();
            this.chFirst = new System.Windows.Forms.CheckBox();
            this.lblAuthorization = new System.Windows.Forms.Label();
            this.chEncrypt = new System.Windows.Forms.CheckBox();
            this.flowLayoutPanel4 = new System.Windows.Forms.FlowLayoutPanel();
            this.gbEncrypt = new System.Windows.Forms.GroupBox();
            this.rbRequired = new System.Windows.Forms.RadioButton();
            this.rbSupported = new System.Windows.Forms.RadioButton();
            this.gbAlgor = new System.Windows.Forms.GroupBox();
            this.rbRC4Aes = new System.Windows.Forms.RadioButton();
            this.rbAesRC4 = new System.Windows.Forms.RadioButton();
            this.rbAES = new System.Windows.Forms.RadioButton();
            this.rbRC4 = new System.Windows.Forms.RadioButton();
            this.chForwarding = new System.Windows.Forms.CheckBox();
            this.flowLayoutPanel5 = new System.Windows.Forms.FlowLayoutPanel();
            this.lbForwardSize = new System.Windows.Forms.Label();
            this.tbForwardSize = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.gbState.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.flowLayoutPanel3.SuspendLayout();
            this.gbWindows.SuspendLayout();
            this.flowLayoutPanel4.SuspendLayout();
            this.gbEncrypt.SuspendLayout();
            this.gbAlgor.SuspendLayout();
            this.flowLayoutPanel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel1, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(606, 660);
            this.tableLayoutPanel1.TabIndex = 5;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.btnOK);
            this.flowLayoutPanel1.Controls.Add(this.btnCancel);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(509, 3);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(94, 654);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(3, 3);
            this.btnOK.Name = "btnOK";
            this.btnOK.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(3, 32);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.tbCommand, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel3, 0, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(500, 654);
            this.tableLayoutPanel2.TabIndex = 1;
            // 
            // tbCommand
            // 
            this.tbCommand.BackColor = System.Drawing.Color.White;
            this.tbCommand.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbCommand.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbCommand.ForeColor = System.Drawing.Color.Black;
            this.tbCommand.Location = new System.Drawing.Point(3, 457);
            this.tbCommand.Multiline = true;
            this.tbCommand.Name = "tbCommand";
            this.tbCommand.ReadOnly = true;
            this.tbCommand.Size = new System.Drawing.Size(494, 194);
            this.tbCommand.TabIndex = 0;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Inset;
            this.tableLayoutPanel3.ColumnCount = 2;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.lblName, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.chAuthorization, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.tbName, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.cbAuthorization, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.gbState, 1, 2);
            this.tableLayoutPanel3.Controls.Add(this.flowLayoutPanel2, 1, 3);
            this.tableLayoutPanel3.Controls.Add(this.flowLayoutPanel3, 1, 4);
            this.tableLayoutPanel3.Controls.Add(this.lblAuthorization, 0, 4);
            this.tableLayoutPanel3.Controls.Add(this.chEncrypt, 0, 5);
            this.tableLayoutPanel3.Controls.Add(this.flowLayoutPanel4, 1, 5);
            this.tableLayoutPanel3.Controls.Add(this.chForwarding, 0, 6);
            this.tableLayoutPanel3.Controls.Add(this.flowLayoutPanel5, 1, 6);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 7;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(494, 448);
            this.tableLayoutPanel3.TabIndex = 1;
            // 
            // lblName
            // 
            this.lblName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(5, 10);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(81, 13);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "Endpoint name:";
            // 
            // chAuthorization
            // 
            this.chAuthorization.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chAuthorization.AutoSize = true;
            this.chAuthorization.Location = new System.Drawing.Point(5, 40);
            this.chAuthorization.Name = "chAuthorization";
            this.chAuthorization.Size = new System.Drawing.Size(87, 17);
            this.chAuthorization.TabIndex = 1;
            this.chAuthorization.Text = "Autorization?";
            this.chAuthorization.UseVisualStyleBackColor = true;
            this.chAuthorization.CheckedChanged += new System.EventHandler(this.chAuthorization_CheckedChanged);
            // 
            // tbName
            // 
            this.tbName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tbName.Location = new System.Drawing.Point(127, 7);
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(353, 20);
            this.tbName.TabIndex = 3;
            this.tbName.TextChanged += new System.EventHandler(this.tbName_TextChanged);
            // 
            // cbAuthorization
            // 
            this.cbAuthorization.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cbAuthorization.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAuthorization.Enabled = false;
            this.cbAuthorization.FormattingEnabled = true;
            this.cbAuthorization.Location = new System.Drawing.Point(127, 38);
            this.cbAuthorization.Name = "cbAuthorization";
            this.cbAuthorization.Size = new System.Drawing.Size(353, 21);
            this.cbAuthorization.TabIndex = 4;
            this.cbAuthorization.SelectedIndexChanged += new System.EventHandler(this.cbAuthorization_SelectedIndexChanged);
            // 
            // gbState
            // 
            this.gbState.Controls.Add(this.rbDisabled);
            this.gbState.Controls.Add(this.rbStopped);
            this.gbState.Controls.Add(this.rbStarted);
            this.gbState.Location = new System.Drawing.Point(127, 69);
            this.gbState.Name = "gbState";
            this.gbState.Size = new System.Drawing.Size(362, 44);
            this.gbState.TabIndex = 5;
            this.gbState.TabStop = false;
            this.gbState.Text = "State";
            // 
            // rbDisabled
            // 
            this.rbDisabled.AutoSize = true;
            this.rbDisabled.Location = new System.Drawing.Point(231, 19);
            this.rbDisabled.Name = "rbDisabled";
            this.rbDisabled.Size = new System.Drawing.Size(66, 17);
            this.rbDisabled.TabIndex = 2;
            this.rbDisabled.Text = "Disabled";
            this.rbDisabled.UseVisualStyleBackColor = true;
            this.rbDisabled.CheckedChanged += new System.EventHandler(this.rbDisabled_CheckedChanged);
            // 
            // rbStopped
            // 
            this.rbStopped.AutoSize = true;
            this.rbStopped.Location = new System.Drawing.Point(126, 19);
            this.rbStopped.Name = "rbStopped";
            this.rbStopped.Size = new System.Drawing.Size(65, 17);
            this.rbStopped.TabIndex = 1;
            this.rbStopped.Text = "Stopped";
            this.rbStopped.UseVisualStyleBackColor = true;
            this.rbStopped.CheckedChanged += new System.EventHandler(this.rbStopped_CheckedChanged);
            // 
            // rbStarted
            // 
            this.rbStarted.AutoSize = true;
            this.rbStarted.Checked = true;
            this.rbStarted.Location = new System.Drawing.Point(20, 19);
            this.rbStarted.Name = "rbStarted";
            this.rbStarted.Size = new System.Drawing.Size(59, 17);
            this.rbStarted.TabIndex = 0;
            this.rbStarted.TabStop = true;
            this.rbStarted.Text = "Started";
            this.rbStarted.UseVisualStyleBackColor = true;
            this.rbStarted.CheckedChanged += new System.EventHandler(this.rbStarted_CheckedChanged);
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.Controls.Add(this.label1);
            this.flowLayoutPanel2.Controls.Add(this.tbPort);
            this.flowLayoutPanel2.Controls.Add(this.label2);
            this.flowLayoutPanel2.Controls.Add(this.label3);
            this.flowLayoutPanel2.Controls.Add(this.cbAll);
            this.flowLayoutPanel2.Controls.Add(this.tbIP);
            this.flowLayoutPanel2.Location = new System.Drawing.Point(127, 121);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(362, 54);
            this.flowLayoutPanel2.TabIndex = 6;
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Listener port:";
            // 
            // tbPort
            // 
            this.tbPort.Location = new System.Drawing.Point(77, 3);
            this.tbPort.Name = "tbPort";
            this.tbPort.Size = new System.Drawing.Size(100, 20);
            this.tbPort.TabIndex = 1;
            this.tbPort.TextChanged += new System.EventHandler(this.tbPort_TextChanged);
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(183, 6);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(133, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "                                          ";
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 32);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(60, 13);
            this.label3.TabIndex = 3;
            this.label3.Text = "Listener IP:";
            // 
            // cbAll
            // 
            this.cbAll.AutoSize = true;
            this.cbAll.Checked = true;
            this.cbAll.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbAll.Location = new System.Drawing.Point(69, 29);
            this.cbAll.Name = "cbAll";
            this.cbAll.Size = new System.Drawing.Size(43, 17);
            this.cbAll.TabIndex = 4;
            this.cbAll.Text = "All?";
            this.cbAll.UseVisualStyleBackColor = true;
            this.cbAll.CheckedChanged += new System.EventHandler(this.cbAll_CheckedChanged);
            // 
            // tbIP
            // 
            this.tbIP.Enabled = false;
            this.tbIP.Location = new System.Drawing.Point(118, 29);
            this.tbIP.Name = "tbIP";
            this.tbIP.Size = new System.Drawing.Size(161, 20);
            this.tbIP.TabIndex = 5;
            this.tbIP.TextChanged += new System.EventHandler(this.tbIP_TextChanged);
            // 
            // flowLayoutPanel3
            // 
            this.flowLayoutPanel3.Controls.Add(this.cbWindows);
            this.flowLayoutPanel3.Controls.Add(this.gbWindows);
            this.flowLayoutPanel3.Controls.Add(this.lblCertificate);
            this.flowLayoutPanel3.Controls.Add(this.cbCertificate);
            this.flowLayoutPanel3.Controls.Add(this.chUseCertificate);
            this.flowLayoutPanel3.Controls.Add(this.chFirst);
            this.flowLayoutPanel3.Location = new System.Drawing.Point(127, 183);
            this.flowLayoutPanel3.Name = "flowLayoutPanel3";
            this.flowLayoutPanel3.Size = new System.Drawing.Size(362, 119);
            this.flowLayoutPanel3.TabIndex = 7;
            // 
            // cbWindows
            // 
            this.cbWindows.AutoSize = true;
            this.cbWindows.Location = new System.Drawing.Point(3, 3);
            this.cbWindows.Name = "cbWindows";
            this.cbWindows.Size = new System.Drawing.Size(76, 17);
            this.cbWindows.TabIndex = 0;
            this.cbWindows.Text = "Windows?";
            this.cbWindows.UseVisualStyleBackColor = true;
            this.cbWindows.CheckedChanged += new System.EventHandler(this.cbWindows_CheckedChanged);
            // 
            // gbWindows
            // 
            this.gbWindows.Controls.Add(this.rbNegotiate);
            this.gbWindows.Controls.Add(this.rbKerberos);
            this.gbWindows.Controls.Add(this.rbNTLM);
            this.gbWindows.Enabled = false;
            this.gbWindows.Location = new System.Drawing.Point(3, 26);
            this.gbWindows.Name = "gbWindows";
            this.gbWindows.Size = new System.Drawing.Size(359, 40);
            this.gbWindows.TabIndex = 1;
            this.gbWindows.TabStop = false;
            // 
            // rbNegotiate
            // 
            this.rbNegotiate.AutoSize = true;
            this.rbNegotiate.Enabled = false;
            this.rbNegotiate.Location = new System.Drawing.Point(227, 17);
            this.rbNegotiate.Name = "rbNegotiate";
            this.rbNegotiate.Size = new System.Drawing.Size(71, 17);
            this.rbNegotiate.TabIndex = 2;
            this.rbNegotiate.Text = "Negotiate";
            this.rbNegotiate.UseVisualStyleBackColor = true;
            this.rbNegotiate.CheckedChanged += new System.EventHandler(this.rbNegotiate_CheckedChanged);
            // 
            // rbKerberos
            // 
            this.rbKerberos.AutoSize = true;
            this.rbKerberos.Enabled = false;
            this.rbKerberos.Location = new System.Drawing.Point(123, 17);
            this.rbKerberos.Name = "rbKerberos";
            this.rbKerberos.Size = new System.Drawing.Size(67, 17);
            this.rbKerberos.TabIndex = 1;
            this.rbKerberos.Text = "Kerberos";
            this.rbKerberos.UseVisualStyleBackColor = true;
            this.rbKerberos.CheckedChanged += new System.EventHandler(this.rbKerberos_CheckedChanged);
            // 
            // rbNTLM
            // 
            this.rbNTLM.AutoSize = true;
            this.rbNTLM.Checked = true;
            this.rbNTLM.Enabled = false;
            this.rbNTLM.Location = new System.Drawing.Point(17, 17);
            this.rbNTLM.Name = "rbNTLM";
            this.rbNTLM.Size = new System.Drawing.Size(55, 17);
            this.rbNTLM.TabIndex = 0;
            this.rbNTLM.TabStop = true;
            this.rbNTLM.Text = "NTLM";
            this.rbNTLM.UseVisualStyleBackColor = true;
            this.rbNTLM.CheckedChanged += new System.EventHandler(this.rbNTLM_CheckedChanged);
            // 
            // lblCertificate
            // 
            this.lblCertificate.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblCertificate.AutoSize = true;
            this.lblCertificate.Enabled = false;
            this.lblCertificate.Location = new System.Drawing.Point(3, 76);
            this.lblCertificate.Name = "lblCertificate";
            this.lblCertificate.Size = new System.Drawing.Size(57, 13);
            this.lblCertificate.TabIndex = 2;
            this.lblCertificate.Text = "Certificate:";
            // 
            // cbCertificate
            // 
            this.cbCertificate.Enabled = false;
            this.cbCertificate.FormattingEnabled = true;
            this.cbCertificate.Location = new System.Drawing.Point(66, 72);
            this.cbCertificate.Name = "cbCertificate";
            this.cbCertificate.Size = new System.Drawing.Size(287, 21);
            this.cbCertificate.TabIndex = 3;
            this.cbCertificate.SelectedIndexChanged += new System.EventHandler(this.cbCertificate_SelectedIndexChanged);
            // 
            // chUseCertificate
            // 
            this.chUseCertificate.AutoSize = true;
            this.chUseCertificate.Location = new System.Drawing.Point(3, 99);
            this.chUseCertificate.Name = "chUseCertificate";
            this.chUseCertificate.Size = new System.Drawing.Size(100, 17);
            this.chUseCertificate.TabIndex = 4;
            this.chUseCertificate.Text = "Use certificate?";
            this.chUseCertificate.UseVisualStyleBackColor = true;
            this.chUseCertificate.CheckedChanged += new System.EventHandler(this.chUseCertificate_CheckedChanged);
            // 
            // chFirst
            // 
            this.chFirst.AutoSize = true;
            this.chFirst.Enabled = false;
            this.chFirst.Location = new System.Drawing.Point(109, 99);
            this.chFirst.Name = "chFirst";
            this.chFirst.Size = new System.Drawing.Size(165, 17);
            this.chFirst.TabIndex = 5;
            this.chFirst.Text = "Windows authentication first?";
            this.chFirst.UseVisualStyleBackColor = true;
            this.chFirst.CheckedChanged += new System.EventHandler(this.chFirst_CheckedChanged);
            // 
            // lblAuthorization
            // 
            this.lblAuthorization.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblAuthorization.AutoSize = true;
            this.lblAuthorization.Location = new System.Drawing.Point(5, 236);
            this.lblAuthorization.Name = "lblAuthorization";
            this.lblAuthorization.Size = new System.Drawing.Size(71, 13);
            this.lblAuthorization.TabIndex = 8;
            this.lblAuthorization.Text = "Authorization:";
            // 
            // chEncrypt
            // 
            this.chEncrypt.AutoSize = true;
            this.chEncrypt.Location = new System.Drawing.Point(5, 310);
            this.chEncrypt.Name = "chEncrypt";
            this.chEncrypt.Size = new System.Drawing.Size(82, 17);
            this.chEncrypt.TabIndex = 9;
            this.chEncrypt.Text = "Encryption?";
            this.chEncrypt.UseVisualStyleBackColor = true;
            this.chEncrypt.CheckedChanged += new System.EventHandler(this.chEncrypt_CheckedChanged);
            // 
            // flowLayoutPanel4
            // 
            this.flowLayoutPanel4.Controls.Add(this.gbEncrypt);
            this.flowLayoutPanel4.Controls.Add(this.gbAlgor);
            this.flowLayoutPanel4.Location = new System.Drawing.Point(127, 310);
            this.flowLayoutPanel4.Name = "flowLayoutPanel4";
            this.flowLayoutPanel4.Size = new System.Drawing.Size(362, 94);
            this.flowLayoutPanel4.TabIndex = 10;
            // 
            // gbEncrypt
            // 
            this.gbEncrypt.Controls.Add(this.rbRequired);
            this.gbEncrypt.Controls.Add(this.rbSupported);
            this.gbEncrypt.Enabled = false;
            this.gbEncrypt.Location = new System.Drawing.Point(3, 3);
            this.gbEncrypt.Name = "gbEncrypt";
            this.gbEncrypt.Size = new System.Drawing.Size(359, 38);
            this.gbEncrypt.TabIndex = 0;
            this.gbEncrypt.TabStop = false;
            // 
            // rbRequired
            // 
            this.rbRequired.AutoSize = true;
            this.rbRequired.Enabled = false;
            this.rbRequired.Location = new System.Drawing.Point(228, 15);
            this.rbRequired.Name = "rbRequired";
            this.rbRequired.Size = new System.Drawing.Size(68, 17);
            this.rbRequired.TabIndex = 1;
            this.rbRequired.Text = "Required";
            this.rbRequired.UseVisualStyleBackColor = true;
            this.rbRequired.CheckedChanged += new System.EventHandler(this.rbRequired_CheckedChanged);
            // 
            // rbSupported
            // 
            this.rbSupported.AutoSize = true;
            this.rbSupported.Checked = true;
            this.rbSupported.Enabled = false;
            this.rbSupported.Location = new System.Drawing.Point(17, 15);
            this.rbSupported.Name = "rbSupported";
            this.rbSupported.Size = new System.Drawing.Size(74, 17);
            this.rbSupported.TabIndex = 0;
            this.rbSupported.TabStop = true;
            this.rbSupported.Text = "Supported";
            this.rbSupported.UseVisualStyleBackColor = true;
            this.rbSupported.CheckedChanged += new System.EventHandler(this.rbSupported_CheckedChanged);
            // 
            // gbAlgor
            // 
            this.gbAlgor.Controls.Add(this.rbRC4Aes);
            this.gbAlgor.Controls.Add(this.rbAesRC4);
            this.gbAlgor.Controls.Add(this.rbAES);
            this.gbAlgor.Controls.Add(this.rbRC4);
            this.gbAlgor.Enabled = false;
            this.gbAlgor.Location = new System.Drawing.Point(3, 47);
            this.gbAlgor.Name = "gbAlgor";
            this.gbAlgor.Size = new System.Drawing.Size(359, 48);
            this.gbAlgor.TabIndex = 1;
            this.gbAlgor.TabStop = false;
            this.gbAlgor.Text = "Algorithm";
            // 
            // rbRC4Aes
            // 
            this.rbRC4Aes.AutoSize = true;
            this.rbRC4Aes.Enabled = false;
            this.rbRC4Aes.Location = new System.Drawing.Point(228, 20);
            this.rbRC4Aes.Name = "rbRC4Aes";
            this.rbRC4Aes.Size = new System.Drawing.Size(70, 17);
            this.rbRC4Aes.TabIndex = 3;
            this.rbRC4Aes.TabStop = true;
            this.rbRC4Aes.Text = "RC4 AES";
            this.rbRC4Aes.UseVisualStyleBackColor = true;
            this.rbRC4Aes.CheckedChanged += new System.EventHandler(this.rbRC4Aes_CheckedChanged);
            // 
            // rbAesRC4
            // 
            this.rbAesRC4.AutoSize = true;
            this.rbAesRC4.Enabled = false;
            this.rbAesRC4.Location = new System.Drawing.Point(139, 20);
            this.rbAesRC4.Name = "rbAesRC4";
            this.rbAesRC4.Size = new System.Drawing.Size(70, 17);
            this.rbAesRC4.TabIndex = 2;
            this.rbAesRC4.TabStop = true;
            this.rbAesRC4.Text = "AES RC4";
            this.rbAesRC4.UseVisualStyleBackColor = true;
            this.rbAesRC4.CheckedChanged += new System.EventHandler(this.rbAesRC4_CheckedChanged);
            // 
            // rbAES
            // 
            this.rbAES.AutoSize = true;
            this.rbAES.Enabled = false;
            this.rbAES.Location = new System.Drawing.Point(74, 20);
            this.rbAES.Name = "rbAES";
            this.rbAES.Size = new System.Drawing.Size(46, 17);
            this.rbAES.TabIndex = 1;
            this.rbAES.TabStop = true;
            this.rbAES.Text = "AES";
            this.rbAES.UseVisualStyleBackColor = true;
            this.rbAES.CheckedChanged += new System.EventHandler(this.rbAES_CheckedChanged);
            // 
            // rbRC4
            // 
            this.rbRC4.AutoSize = true;
            this.rbRC4.Enabled = false;
            this.rbRC4.Location = new System.Drawing.Point(17, 20);
            this.rbRC4.Name = "rbRC4";
            this.rbRC4.Size = new System.Drawing.Size(46, 17);
            this.rbRC4.TabIndex = 0;
            this.rbRC4.TabStop = true;
            this.rbRC4.Text = "RC4";
            this.rbRC4.UseVisualStyleBackColor = true;
            this.rbRC4.CheckedChanged += new System.EventHandler(this.rbRC4_CheckedChanged);
            // 
            // chForwarding
            // 
            this.chForwarding.AutoSize = true;
            this.chForwarding.Location = new System.Drawing.Point(5, 412);
            this.chForwarding.Name = "chForwarding";
            this.chForwarding.Size = new System.Drawing.Size(84, 17);
            this.chForwarding.TabIndex = 11;
            this.chForwarding.Text = "Forwarding?";
            this.chForwarding.UseVisualStyleBackColor = true;
            this.chForwarding.CheckedChanged += new System.EventHandler(this.chForwarding_CheckedChanged);
            // 
            // flowLayoutPanel5
            // 
            this.flowLayoutPanel5.Controls.Add(this.lbForwardSize);
            this.flowLayoutPanel5.Controls.Add(this.tbForwardSize);
            this.flowLayoutPanel5.Location = new System.Drawing.Point(127, 412);
            this.flowLayoutPanel5.Name = "flowLayoutPanel5";
            this.flowLayoutPanel5.Size = new System.Drawing.Size(362, 31);
            this.flowLayoutPanel5.TabIndex = 12;
            // 
            // lbForwardSize
            // 
            this.lbForwardSize.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbForwardSize.AutoSize = true;
            this.lbForwardSize.Enabled = false;
            this.lbForwardSize.Location = new System.Drawing.Point(3, 6);
            this.lbForwardSize.Name = "lbForwardSize";
            this.lbForwardSize.Size = new System.Drawing.Size(112, 13);
            this.lbForwardSize.TabIndex = 0;
            this.lbForwardSize.Text = "Message forward size:";
            // 
            // tbForwardSize
            // 
            this.tbForwardSize.Enabled = false;
            this.tbForwardSize.Location = new System.Drawing.Point(121, 3);
            this.tbForwardSize.Name = "tbForwardSize";
            this.tbForwardSize.Size = new System.Drawing.Size(100, 20);
            this.tbForwardSize.TabIndex = 1;
            this.tbForwardSize.TextChanged += new System.EventHandler(this.tbForwardSize_TextChanged);
            // 
            // create_endpoint
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(606, 660);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "create_endpoint";
            this.Text = "CREATE ENDPOINT";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.gbState.ResumeLayout(false);
            this.gbState.PerformLayout();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            this.flowLayoutPanel3.ResumeLayout(false);
            this.flowLayoutPanel3.PerformLayout();
            this.gbWindows.ResumeLayout(false);
            this.gbWindows.PerformLayout();
            this.flowLayoutPanel4.ResumeLayout(false);
            this.gbEncrypt.ResumeLayout(false);
            this.gbEncrypt.PerformLayout();
            this.gbAlgor.ResumeLayout(false);
            this.gbAlgor.PerformLayout();
            this.flowLayoutPanel5.ResumeLayout(false);
            this.flowLayoutPanel5.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TextBox tbCommand;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.CheckBox chAuthorization;
        private System.Windows.Forms.TextBox tbName;
        private System.Windows.Forms.ComboBox cbAuthorization;
        private System.Windows.Forms.GroupBox gbState;
        private System.Windows.Forms.RadioButton rbStarted;
        private System.Windows.Forms.RadioButton rbDisabled;
        private System.Windows.Forms.RadioButton rbStopped;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbPort;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox cbAll;
        private System.Windows.Forms.TextBox tbIP;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel3;
        private System.Windows.Forms.CheckBox cbWindows;
        private System.Windows.Forms.GroupBox gbWindows;
        private System.Windows.Forms.RadioButton rbNTLM;
        private System.Windows.Forms.RadioButton rbNegotiate;
        private System.Windows.Forms.RadioButton rbKerberos;
        private System.Windows.Forms.Label lblCertificate;
        private System.Windows.Forms.ComboBox cbCertificate;
        private System.Windows.Forms.Label lblAuthorization;
        private System.Windows.Forms.CheckBox chUseCertificate;
        private System.Windows.Forms.CheckBox chFirst;
        private System.Windows.Forms.CheckBox chEncrypt;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel4;
        private System.Windows.Forms.GroupBox gbEncrypt;
        private System.Windows.Forms.RadioButton rbSupported;
        private System.Windows.Forms.RadioButton rbRequired;
        private System.Windows.Forms.GroupBox gbAlgor;
        private System.Windows.Forms.RadioButton rbAES;
        private System.Windows.Forms.RadioButton rbRC4;
        private System.Windows.Forms.RadioButton rbRC4Aes;
        private System.Windows.Forms.RadioButton rbAesRC4;
        private System.Windows.Forms.CheckBox chForwarding;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel5;
        private System.Windows.Forms.Label lbForwardSize;
        private System.Windows.Forms.TextBox tbForwardSize;
    }
}
