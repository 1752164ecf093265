namespace Evverel
{
    partial class mainForm
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.loginToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.refreshToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.manualToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.autoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.refreshIntervalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.utilitiesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.createMessageTypeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.createContractToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.createQueueToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.createServiceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.createRouteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.remoteServiceBindingToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.createCertificateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.createEndpointToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.createMasterKeyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.eventNotificationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.codeSigningToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.remoteServiceBindingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.initaitorSideToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.targetSideToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.anonymousDialogSecurityToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.initiatorSideToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.targetSodeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.importingPublicKeyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importingPublicKeyCertificateOfInitiatorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.remoteServiceBindingToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.cleaningToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.messageTypesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contractsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.queuesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.servicesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.routesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.remoteServiceBindingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.certificatesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.endpointsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.usersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.conversationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.beginConversationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.receiveMessageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.endDialogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.alteringToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.messageTypesToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.queuesToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.servicesToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.certificatesToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.routesToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.endpointsToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.authorizationsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loginToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.permissionsToTheServiceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.scMain = new System.Windows.Forms.SplitContainer();
            this.lblServer = new System.Windows.Forms.Label();
            this.cbServer = new System.Windows.Forms.ComboBox();
            this.lblAuthentication = new System.Windows.Forms.Label();
            this.cbLoginType = new System.Windows.Forms.ComboBox();
            this.lblUser = new System.Windows.Forms.Label();
            this.tbUser = new System.Windows.Forms.TextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.tbPassword = new System.Windows.Forms.TextBox();
            this.btnLogin = new System.Windows.Forms.Button();
            this.btnHide = new System.Windows.Forms.Button();
            this.tcMain = new System.Windows.Forms.TabControl();
            this.tabBrokers = new System.Windows.Forms.TabPage();
            this.dgvBrokers = new System.Windows.Forms.DataGridView();
            this.tabTransmission = new System.Windows.Forms.TabPage();
            this.dgvTransmission = new System.Windows.Forms.DataGridView();
            this.tabQueues = new System.Windows.Forms.TabPage();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.dgvServiceQueues = new System.Windows.Forms.DataGridView();
            this.dgvServiceQueuesContent = new System.Windows.Forms.DataGridView();
            this.tabConverstions = new System.Windows.Forms.TabPage();
            this.dgvConversations = new System.Windows.Forms.DataGridView();
            this.tabConnections = new System.Windows.Forms.TabPage();
            this.dgvConnections = new System.Windows.Forms.DataGridView();
            this.tabEndpoints = new System.Windows.Forms.TabPage();
            this.dgvEndpoints = new System.Windows.Forms.DataGridView();
            this.tabQueueMonitors = new System.Windows.Forms.TabPage();
            this.dgvQueueMonitors = new System.Windows.Forms.DataGridView();
            this.tabActivatedTasks = new System.Windows.Forms.TabPage();
            this.dgvActivatedTasks = new System.Windows.Forms.DataGridView();
            this.tabRoutes = new System.Windows.Forms.TabPage();
            this.dgvRoutes = new System.Windows.Forms.DataGridView();
            this.tabCertificates = new System.Windows.Forms.TabPage();
            this.dgvCertificates = new System.Windows.Forms.DataGridView();
            this.tabForwarded = new System.Windows.Forms.TabPage();
            this.dgvForwarded = new System.Windows.Forms.DataGridView();
            this.tabInfrastructure = new System.Windows.Forms.TabPage();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.dgvInfServices = new System.Windows.Forms.DataGridView();
            this.splitContainer4 = new System.Windows.Forms.SplitContainer();
            this.dgvInfQueues = new System.Windows.Forms.DataGridView();
            this.splitContainer5 = new System.Windows.Forms.SplitContainer();
            this.dgvInfContracts = new System.Windows.Forms.DataGridView();
            this.dgvInfMessages = new System.Windows.Forms.DataGridView();
            this.tabMessageTypes = new System.Windows.Forms.TabPage();
            this.dgvMessageTypes = new System.Windows.Forms.DataGridView();
            this.tabContracts = new System.Windows.Forms.TabPage();
            this.dgvContracts = new System.Windows.Forms.DataGridView();
            this.tabServices = new System.Windows.Forms.TabPage();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.dgvServices = new System.Windows.Forms.DataGridView();
            this.dgvServicePermiss = new System.Windows.Forms.DataGridView();
            this.tabRemote = new System.Windows.Forms.TabPage();
            this.dgvRemote = new System.Windows.Forms.DataGridView();
            this.cmsXml = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.showXMLSchemaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.cancelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsGuid = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.copyToClipboardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.cancelToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.niServiceBroken = new System.Windows.Forms.NotifyIcon(this.components);
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scMain)).BeginInit();
            this.scMain.Panel1.SuspendLayout();
            this.scMain.Panel2.SuspendLayout();
            this.scMain.SuspendLayout();
            this.tcMain.SuspendLayout();
            this.tabBrokers.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBrokers)).BeginInit();
            this.tabTransmission.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTransmission)).BeginInit();
            this.tabQueues.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvServiceQueues)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvServiceQueuesContent)).BeginInit();
            this.tabConverstions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvConversations)).BeginInit();
            this.tabConnections.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvConnections)).BeginInit();
            this.tabEndpoints.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvEndpoints)).BeginInit();
            this.tabQueueMonitors.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvQueueMonitors)).BeginInit();
            this.tabActivatedTasks.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvActivatedTasks)).BeginInit();
            this.tabRoutes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRoutes)).BeginInit();
            this.tabCertificates.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCertificates)).BeginInit();
            this.tabForwarded.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvForwarded)).BeginInit();
            this.tabInfrastructure.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).BeginInit();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvInfServices)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).BeginInit();
            this.splitContainer4.Panel1.SuspendLayout();
            this.splitContainer4.Panel2.SuspendLayout();
            this.splitContainer4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvInfQueues)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer5)).BeginInit();
            this.splitContainer5.Panel1.SuspendLayout();
            this.splitContainer5.Panel2.SuspendLayout();
            this.splitContainer5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvInfContracts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvInfMessages)).BeginInit();
            this.tabMessageTypes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMessageTypes)).BeginInit();
            this.tabContracts.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvContracts)).BeginInit();
            this.tabServices.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvServices)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvServicePermiss)).BeginInit();
            this.tabRemote.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRemote)).BeginInit();
            this.cmsXml.SuspendLayout();
            this.cmsGuid.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.loginToolStripMenuItem,
                this.refreshToolStripMenuItem,
                this.utilitiesToolStripMenuItem,
                this.cleaningToolStripMenuItem,
                this.conversationToolStripMenuItem,
                this.alteringToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1000, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // loginToolStripMenuItem
            // 
            this.loginToolStripMenuItem.Name = "loginToolStripMenuItem";
            this.loginToolStripMenuItem.Size = new System.Drawing.Size(47, 20);
            this.loginToolStripMenuItem.Text = "Login";
            this.loginToolStripMenuItem.Click += new System.EventHandler(this.loginToolStripMenuItem_Click);
            // 
            // refreshToolStripMenuItem
            // 
            this.refreshToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.manualToolStripMenuItem,
                this.autoToolStripMenuItem,
                this.refreshIntervalToolStripMenuItem});
            this.refreshToolStripMenuItem.Name = "refreshToolStripMenuItem";
            this.refreshToolStripMenuItem.Size = new System.Drawing.Size(61, 20);
            this.refreshToolStripMenuItem.Text = "Refresh";
            this.refreshToolStripMenuItem.Visible = false;
            this.refreshToolStripMenuItem.Click += new System.EventHandler(this.refreshToolStripMenuItem_Click);
            // 
            // manualToolStripMenuItem
            // 
            this.manualToolStripMenuItem.Name = "manualToolStripMenuItem";
            this.manualToolStripMenuItem.Size = new System.Drawing.Size(185, 22);
            this.manualToolStripMenuItem.Text = "Manual";
            this.manualToolStripMenuItem.Click += new System.EventHandler(this.refreshToolStripMenuItem_Click);
            // 
            // autoToolStripMenuItem
            // 
            this.autoToolStripMenuItem.Name = "autoToolStripMenuItem";
            this.autoToolStripMenuItem.Size = new System.Drawing.Size(185, 22);
            this.autoToolStripMenuItem.Text = "Auto";
            this.autoToolStripMenuItem.Click += new System.EventHandler(this.autoToolStripMenuItem_Click);
            // 
            // refreshIntervalToolStripMenuItem
            // 
            this.refreshIntervalToolStripMenuItem.Name = "refreshIntervalToolStripMenuItem";
            this.refreshIntervalToolStripMenuItem.Size = new System.Drawing.Size(185, 22);
            this.refreshIntervalToolStripMenuItem.Text = "Refresh interval...";
            this.refreshIntervalToolStripMenuItem.Click += new System.EventHandler(this.refreshIntervalToolStripMenuItem_Click);
            // 
            // utilitiesToolStripMenuItem
            // 
            this.utilitiesToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.createMessageTypeToolStripMenuItem,
                this.createContractToolStripMenuItem,
                this.createQueueToolStripMenuItem,
                this.createServiceToolStripMenuItem,
                this.createRouteToolStripMenuItem,
                this.remoteServiceBindingToolStripMenuItem1,
                this.createCertificateToolStripMenuItem,
                this.createEndpointToolStripMenuItem,
                this.createMasterKeyToolStripMenuItem,
                this.eventNotificationToolStripMenuItem,
                this.toolStripSeparator2,
                this.codeSigningToolStripMenuItem,
                this.remoteServiceBindingToolStripMenuItem,
                this.anonymousDialogSecurityToolStripMenuItem});
            this.utilitiesToolStripMenuItem.Name = "utilitiesToolStripMenuItem";
            this.utilitiesToolStripMenuItem.Size = new System.Drawing.Size(75, 20);
            this.utilitiesToolStripMenuItem.Text = "Utilities";
            this.utilitiesToolStripMenuItem.Visible = false;
            // 
            // createMessageTypeToolStripMenuItem
            // 
            this.createMessageTypeToolStripMenuItem.Name = "createMessageTypeToolStripMenuItem";
            this.createMessageTypeToolStripMenuItem.Size = new System.Drawing.Size(255, 22);
            this.createMessageTypeToolStripMenuItem.Text = "Create message type";
            this.createMessageTypeToolStripMenuItem.Click += new System.EventHandler(this.createMessageTypeToolStripMenuItem_Click);
            // 
            // createContractToolStripMenuItem
            // 
            this.createContractToolStripMenuItem.Name = "createContractToolStripMenuItem";
            this.createContractToolStripMenuItem.Size = new System.Drawing.Size(255, 22);
            this.createContractToolStripMenuItem.Text = "Create contract";
            this.createContractToolStripMenuItem.Click += new System.EventHandler(this.createContractToolStripMenuItem_Click);
            // 
            // createQueueToolStripMenuItem
            // 
            this.createQueueToolStripMenuItem.Name = "createQueueToolStripMenuItem";
            this.createQueueToolStripMenuItem.Size = new System.Drawing.Size(255, 22);
            this.createQueueToolStripMenuItem.Text = "Create queue";
            this.createQueueToolStripMenuItem.Click += new System.EventHandler(this.createQueueToolStripMenuItem_Click);
            // 
            // createServiceToolStripMenuItem
            // 
            this.createServiceToolStripMenuItem.Name = "createServiceToolStripMenuItem";
            this.createServiceToolStripMenuItem.Size = new System.Drawing.Size(255, 22);
            this.createServiceToolStripMenuItem.Text = "Create service";
            this.createServiceToolStripMenuItem.Click += new System.EventHandler(this.createServiceToolStripMenuItem_Click);
            // 
            // createRouteToolStripMenuItem
            // 
            this.createRouteToolStripMenuItem.Name = "createRouteToolStripMenuItem";
            this.createRouteToolStripMenuItem.Size = new System.Drawing.Size(255, 22);
            this.createRouteToolStripMenuItem.Text = "Create route";
            this.createRouteToolStripMenuItem.Click += new System.EventHandler(this.createRouteToolStripMenuItem_Click);
            // 
            // remoteServiceBindingToolStripMenuItem1
            // 
            this.remoteServiceBindingToolStripMenuItem1.Name = "remoteServiceBindingToolStripMenuItem1";
            this.remoteServiceBindingToolStripMenuItem1.Size = new System.Drawing.Size(255, 22);
            this.remoteServiceBindingToolStripMenuItem1.Text = "Create remote service binding";
            this.remoteServiceBindingToolStripMenuItem1.Click += new System.EventHandler(this.remoteServiceBindingToolStripMenuItem1_Click);
            // 
            // createCertificateToolStripMenuItem
            // 
            this.createCertificateToolStripMenuItem.Name = "createCertificateToolStripMenuItem";
            this.createCertificateToolStripMenuItem.Size = new System.Drawing.Size(255, 22);
            this.createCertificateToolStripMenuItem.Text = "Create certificate";
            this.createCertificateToolStripMenuItem.Click += new System.EventHandler(this.createCertificateToolStripMenuItem_Click);
            // 
            // createEndpointToolStripMenuItem
            // 
            this.createEndpointToolStripMenuItem.Name = "createEndpointToolStripMenuItem";
            this.createEndpointToolStripMenuItem.Size = new System.Drawing.Size(255, 22);
            this.createEndpointToolStripMenuItem.Text = "Create endpoint";
            this.createEndpointToolStripMenuItem.Click += new System.EventHandler(this.createEndpointToolStripMenuItem_Click);
            // 
            // createMasterKeyToolStripMenuItem
            // 
            this.createMasterKeyToolStripMenuItem.Name = "createMasterKeyToolStripMenuItem";
            this.createMasterKeyToolStripMenuItem.Size = new System.Drawing.Size(255, 22);
            this.createMasterKeyToolStripMenuItem.Text = "Create master key";
            this.createMasterKeyToolStripMenuItem.Click += new System.EventHandler(this.createMasterKeyToolStripMenuItem_Click);
            // 
            // eventNotificationToolStripMenuItem
            // 
            this.eventNotificationToolStripMenuItem.Name = "eventNotificationToolStripMenuItem";
            this.eventNotificationToolStripMenuItem.Size = new System.Drawing.Size(255, 22);
            this.eventNotificationToolStripMenuItem.Text = "Event notification";
            this.eventNotificationToolStripMenuItem.Click += new System.EventHandler(this.eventNotificationToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(252, 6);
            // 
            // codeSigningToolStripMenuItem
            // 
            this.codeSigningToolStripMenuItem.Name = "codeSigningToolStripMenuItem";
            this.codeSigningToolStripMenuItem.Size = new System.Drawing.Size(255, 22);
            this.codeSigningToolStripMenuItem.Text = "Code signing";
            this.codeSigningToolStripMenuItem.Click += new System.EventHandler(this.codeSigningToolStripMenuItem_Click);
            // 
            // remoteServiceBindingToolStripMenuItem
            // 
            this.remoteServiceBindingToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.initaitorSideToolStripMenuItem,
                this.targetSideToolStripMenuItem});
            this.remoteServiceBindingToolStripMenuItem.Name = "remoteServiceBindingToolStripMenuItem";
            this.remoteServiceBindingToolStripMenuItem.Size = new System.Drawing.Size(255, 22);
            this.remoteServiceBindingToolStripMenuItem.Text = "Remote service binding";
            this.remoteServiceBindingToolStripMenuItem.Click += new System.EventHandler(this.remoteServiceBindingToolStripMenuItem_Click);
            // 
            // initaitorSideToolStripMenuItem
            // 
            this.initaitorSideToolStripMenuItem.Name = "initaitorSideToolStripMenuItem";
            this.initaitorSideToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
            this.initaitorSideToolStripMenuItem.Text = "Initiator side";
            this.initaitorSideToolStripMenuItem.Click += new System.EventHandler(this.initaitorSideToolStripMenuItem_Click);
            // 
            // targetSideToolStripMenuItem
            // 
            this.targetSideToolStripMenuItem.Name = "targetSideToolStripMenuItem";
            this.targetSideToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
            this.targetSideToolStripMenuItem.Text = "Target side";
            this.targetSideToolStripMenuItem.Click += new System.EventHandler(this.targetSideToolStripMenuItem_Click);
            // 
            // anonymousDialogSecurityToolStripMenuItem
            // 
            this.anonymousDialogSecurityToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.initiatorSideToolStripMenuItem,
                this.targetSodeToolStripMenuItem,
                this.toolStripSeparator5,
                this.importingPublicKeyToolStripMenuItem,
                this.importingPublicKeyCertificateOfInitiatorToolStripMenuItem,
                this.remoteServiceBindingToolStripMenuItem2});
            this.anonymousDialogSecurityToolStripMenuItem.Name = "anonymousDialogSecurityToolStripMenuItem";
            this.anonymousDialogSecurityToolStripMenuItem.Size = new System.Drawing.Size(255, 22);
            this.anonymousDialogSecurityToolStripMenuItem.Text = "Anonymous dialog security";
            // 
            // initiatorSideToolStripMenuItem
            // 
            this.initiatorSideToolStripMenuItem.Name = "initiatorSideToolStripMenuItem";
            this.initiatorSideToolStripMenuItem.Size = new System.Drawing.Size(367, 22);
            this.initiatorSideToolStripMenuItem.Text = "Initiator side";
            this.initiatorSideToolStripMenuItem.Click += new System.EventHandler(this.initiatorSideToolStripMenuItem_Click);
            // 
            // targetSodeToolStripMenuItem
            // 
            this.targetSodeToolStripMenuItem.Name = "targetSodeToolStripMenuItem";
            this.targetSodeToolStripMenuItem.Size = new System.Drawing.Size(367, 22);
            this.targetSodeToolStripMenuItem.Text = "Target side";
            this.targetSodeToolStripMenuItem.Click += new System.EventHandler(this.targetSodeToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(364, 6);
            // 
            // importingPublicKeyToolStripMenuItem
            // 
            this.importingPublicKeyToolStripMenuItem.Name = "importingPublicKeyToolStripMenuItem";
            this.importingPublicKeyToolStripMenuItem.Size = new System.Drawing.Size(367, 22);
            this.importingPublicKeyToolStripMenuItem.Text = "Importing public key";
            this.importingPublicKeyToolStripMenuItem.Click += new System.EventHandler(this.importingPublicKeyToolStripMenuItem_Click);
            // 
            // importingPublicKeyCertificateOfInitiatorToolStripMenuItem
            // 
            this.importingPublicKeyCertificateOfInitiatorToolStripMenuItem.Name = "importingPublicKeyCertificateOfInitiatorToolStripMenuItem";
            this.importingPublicKeyCertificateOfInitiatorToolStripMenuItem.Size = new System.Drawing.Size(367, 22);
            this.importingPublicKeyCertificateOfInitiatorToolStripMenuItem.Text = "Importing public key certificate of initiator";
            this.importingPublicKeyCertificateOfInitiatorToolStripMenuItem.Click += new System.EventHandler(this.importingPublicKeyCertificateOfInitiatorToolStripMenuItem_Click);
            // 
            // remoteServiceBindingToolStripMenuItem2
            // 
            this.remoteServiceBindingToolStripMenuItem2.Name = "remoteServiceBindingToolStripMenuItem2";
            this.remoteServiceBindingToolStripMenuItem2.Size = new System.Drawing.Size(367, 22);
            this.remoteServiceBindingToolStripMenuItem2.Text = "Remote service binding";
            this.remoteServiceBindingToolStripMenuItem2.Click += new System.EventHandler(this.remoteServiceBindingToolStripMenuItem2_Click);
            // 
            // cleaningToolStripMenuItem
            // 
            this.cleaningToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.messageTypesToolStripMenuItem,
                this.contractsToolStripMenuItem,
                this.queuesToolStripMenuItem,
                this.servicesToolStripMenuItem,
                this.routesToolStripMenuItem,
                this.remoteServiceBindingsToolStripMenuItem,
                this.certificatesToolStripMenuItem,
                this.endpointsToolStripMenuItem,
                this.usersToolStripMenuItem});
            this.cleaningToolStripMenuItem.Name = "cleaningToolStripMenuItem";
            this.cleaningToolStripMenuItem.Size = new System.Drawing.Size(68, 20);
            this.cleaningToolStripMenuItem.Text = "Cleaning";
            this.cleaningToolStripMenuItem.Visible = false;
            // 
            // messageTypesToolStripMenuItem
            // 
            this.messageTypesToolStripMenuItem.Name = "messageTypesToolStripMenuItem";
            this.messageTypesToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
            this.messageTypesToolStripMenuItem.Text = "Message types";
            this.messageTypesToolStripMenuItem.Click += new System.EventHandler(this.messageTypesToolStripMenuItem_Click);
            // 
            // contractsToolStripMenuItem
            // 
            this.contractsToolStripMenuItem.Name = "contractsToolStripMenuItem";
            this.contractsToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
            this.contractsToolStripMenuItem.Text = "Contracts";
            this.contractsToolStripMenuItem.Click += new System.EventHandler(this.contractsToolStripMenuItem_Click);
            // 
            // queuesToolStripMenuItem
            // 
            this.queuesToolStripMenuItem.Name = "queuesToolStripMenuItem";
            this.queuesToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
            this.queuesToolStripMenuItem.Text = "Queues";
            this.queuesToolStripMenuItem.Click += new System.EventHandler(this.queuesToolStripMenuItem_Click);
            // 
            // servicesToolStripMenuItem
            // 
            this.servicesToolStripMenuItem.Name = "servicesToolStripMenuItem";
            this.servicesToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
            this.servicesToolStripMenuItem.Text = "Services";
            this.servicesToolStripMenuItem.Click += new System.EventHandler(this.servicesToolStripMenuItem_Click);
            // 
            // routesToolStripMenuItem
            // 
            this.routesToolStripMenuItem.Name = "routesToolStripMenuItem";
            this.routesToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
            this.routesToolStripMenuItem.Text = "Routes";
            this.routesToolStripMenuItem.Click += new System.EventHandler(this.routesToolStripMenuItem_Click);
            // 
            // remoteServiceBindingsToolStripMenuItem
            // 
            this.remoteServiceBindingsToolStripMenuItem.Name = "remoteServiceBindingsToolStripMenuItem";
            this.remoteServiceBindingsToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
            this.remoteServiceBindingsToolStripMenuItem.Text = "Remote service bindings";
            this.remoteServiceBindingsToolStripMenuItem.Click += new System.EventHandler(this.remoteServiceBindingsToolStripMenuItem_Click);
            // 
            // certificatesToolStripMenuItem
            // 
            this.certificatesToolStripMenuItem.Name = "certificatesToolStripMenuItem";
            this.certificatesToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
            this.certificatesToolStripMenuItem.Text = "Certificates";
            this.certificatesToolStripMenuItem.Click += new System.EventHandler(this.certificatesToolStripMenuItem_Click);
            // 
            // endpointsToolStripMenuItem
            // 
            this.endpointsToolStripMenuItem.Name = "endpointsToolStripMenuItem";
            this.endpointsToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
            this.endpointsToolStripMenuItem.Text = "Endpoints";
            this.endpointsToolStripMenuItem.Click += new System.EventHandler(this.endpointsToolStripMenuItem_Click);
            // 
            // usersToolStripMenuItem
            // 
            this.usersToolStripMenuItem.Name = "usersToolStripMenuItem";
            this.usersToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
            this.usersToolStripMenuItem.Text = "Users";
            this.usersToolStripMenuItem.Click += new System.EventHandler(this.usersToolStripMenuItem_Click);
            // 
            // conversationToolStripMenuItem
            // 
            this.conversationToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.beginConversationToolStripMenuItem,
                this.receiveMessageToolStripMenuItem,
                this.endDialogToolStripMenuItem});
            this.conversationToolStripMenuItem.Name = "conversationToolStripMenuItem";
            this.conversationToolStripMenuItem.Size = new System.Drawing.Size(96, 20);
            this.conversationToolStripMenuItem.Text = "Conversation";
            this.conversationToolStripMenuItem.Visible = false;
            this.conversationToolStripMenuItem.Click += new System.EventHandler(this.conversationToolStripMenuItem_Click);
            // 
            // beginConversationToolStripMenuItem
            // 
            this.beginConversationToolStripMenuItem.Name = "beginConversationToolStripMenuItem";
            this.beginConversationToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.beginConversationToolStripMenuItem.Text = "Begin conversation";
            this.beginConversationToolStripMenuItem.Click += new System.EventHandler(this.beginConversationToolStripMenuItem_Click);
            // 
            // receiveMessageToolStripMenuItem
            // 
            this.receiveMessageToolStripMenuItem.Name = "receiveMessageToolStripMenuItem";
            this.receiveMessageToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.receiveMessageToolStripMenuItem.Text = "Receive message";
            this.receiveMessageToolStripMenuItem.Click += new System.EventHandler(this.receiveMessageToolStripMenuItem_Click);
            // 
            // endDialogToolStripMenuItem
            // 
            this.endDialogToolStripMenuItem.Name = "endDialogToolStripMenuItem";
            this.endDialogToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.endDialogToolStripMenuItem.Text = "End dialog";
            this.endDialogToolStripMenuItem.Click += new System.EventHandler(this.endDialogToolStripMenuItem_Click);
            // 
            // alteringToolStripMenuItem
            // 
            this.alteringToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.messageTypesToolStripMenuItem1,
                this.queuesToolStripMenuItem1,
                this.servicesToolStripMenuItem1,
                this.certificatesToolStripMenuItem1,
                this.routesToolStripMenuItem1,
                this.endpointsToolStripMenuItem1,
                this.toolStripSeparator4,
                this.authorizationsToolStripMenuItem,
                this.loginToolStripMenuItem1,
                this.permissionsToTheServiceToolStripMenuItem});
            this.alteringToolStripMenuItem.Name = "alteringToolStripMenuItem";
            this.alteringToolStripMenuItem.Size = new System.Drawing.Size(68, 20);
            this.alteringToolStripMenuItem.Text = "Altering";
            this.alteringToolStripMenuItem.Visible = false;
            // 
            // messageTypesToolStripMenuItem1
            // 
            this.messageTypesToolStripMenuItem1.Name = "messageTypesToolStripMenuItem1";
            this.messageTypesToolStripMenuItem1.Size = new System.Drawing.Size(234, 22);
            this.messageTypesToolStripMenuItem1.Text = "Message types";
            this.messageTypesToolStripMenuItem1.Click += new System.EventHandler(this.messageTypesToolStripMenuItem1_Click);
            // 
            // queuesToolStripMenuItem1
            // 
            this.queuesToolStripMenuItem1.Name = "queuesToolStripMenuItem1";
            this.queuesToolStripMenuItem1.Size = new System.Drawing.Size(234, 22);
            this.queuesToolStripMenuItem1.Text = "Queues";
            this.queuesToolStripMenuItem1.Click += new System.EventHandler(this.queuesToolStripMenuItem1_Click);
            // 
            // servicesToolStripMenuItem1
            // 
            this.servicesToolStripMenuItem1.Name = "servicesToolStripMenuItem1";
            this.servicesToolStripMenuItem1.Size = new System.Drawing.Size(234, 22);
            this.servicesToolStripMenuItem1.Text = "Services";
            this.servicesToolStripMenuItem1.Click += new System.EventHandler(this.servicesToolStripMenuItem1_Click);
            // 
            // certificatesToolStripMenuItem1
            // 
            this.certificatesToolStripMenuItem1.Name = "certificatesToolStripMenuItem1";
            this.certificatesToolStripMenuItem1.Size = new System.Drawing.Size(234, 22);
            this.certificatesToolStripMenuItem1.Text = "Certificates";
            this.certificatesToolStripMenuItem1.Click += new System.EventHandler(this.certificatesToolStripMenuItem1_Click);
            // 
            // routesToolStripMenuItem1
            // 
            this.routesToolStripMenuItem1.Name = "routesToolStripMenuItem1";
            this.routesToolStripMenuItem1.Size = new System.Drawing.Size(234, 22);
            this.routesToolStripMenuItem1.Text = "Routes";
            this.routesToolStripMenuItem1.Click += new System.EventHandler(this.routesToolStripMenuItem1_Click);
            // 
            // endpointsToolStripMenuItem1
            // 
            this.endpointsToolStripMenuItem1.Name = "endpointsToolStripMenuItem1";
            this.endpointsToolStripMenuItem1.Size = new System.Drawing.Size(234, 22);
            this.endpointsToolStripMenuItem1.Text = "Endpoints";
            this.endpointsToolStripMenuItem1.Click += new System.EventHandler(this.endpointsToolStripMenuItem1_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(231, 6);
            // 
            // authorizationsToolStripMenuItem
            // 
            this.authorizationsToolStripMenuItem.Name = "authorizationsToolStripMenuItem";
            this.authorizationsToolStripMenuItem.Size = new System.Drawing.Size(234, 22);
            this.authorizationsToolStripMenuItem.Text = "Authorizations";
            this.authorizationsToolStripMenuItem.Click += new System.EventHandler(this.authorizationsToolStripMenuItem_Click);
            // 
            // loginToolStripMenuItem1
            // 
            this.loginToolStripMenuItem1.Name = "loginToolStripMenuItem1";
            this.loginToolStripMenuItem1.Size = new System.Drawing.Size(234, 22);
            this.loginToolStripMenuItem1.Text = "Login";
            this.loginToolStripMenuItem1.Click += new System.EventHandler(this.loginToolStripMenuItem1_Click);
            // 
            // permissionsToTheServiceToolStripMenuItem
            // 
            this.permissionsToTheServiceToolStripMenuItem.Name = "permissionsToTheServiceToolStripMenuItem";
            this.permissionsToTheServiceToolStripMenuItem.Size = new System.Drawing.Size(234, 22);
            this.permissionsToTheServiceToolStripMenuItem.Text = "Permissions to the service";
            this.permissionsToTheServiceToolStripMenuItem.Click += new System.EventHandler(this.permissionsToTheServiceToolStripMenuItem_Click);
            // 
            // scMain
            // 
            this.scMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scMain.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.scMain.Location = new System.Drawing.Point(0, 24);
            this.scMain.Name = "scMain";
            // 
            // scMain.Panel1
            // 
            this.scMain.Panel1.Controls.Add(this.btnHide);
            this.scMain.Panel1.Controls.Add(this.btnLogin);
            this.scMain.Panel1.Controls.Add(this.tbPassword);
            this.scMain.Panel1.Controls.Add(this.lblPassword);
            this.scMain.Panel1.Controls.Add(this.tbUser);
            this.scMain.Panel1.Controls.Add(this.lblUser);
            this.scMain.Panel1.Controls.Add(this.cbLoginType);
            this.scMain.Panel1.Controls.Add(this.lblAuthentication);
            this.scMain.Panel1.Controls.Add(this.cbServer);
            this.scMain.Panel1.Controls.Add(this.lblServer);
            // 
            // scMain.Panel2
            // 
            this.scMain.Panel2.Controls.Add(this.tcMain);
            this.scMain.Size = new System.Drawing.Size(1000, 576);
            this.scMain.SplitterDistance = 260;
            this.scMain.TabIndex = 1;
            // 
            // lblServer
            // 
            this.lblServer.AutoSize = true;
            this.lblServer.Location = new System.Drawing.Point(12, 12);
            this.lblServer.Name = "lblServer";
            this.lblServer.Size = new System.Drawing.Size(39, 13);
            this.lblServer.TabIndex = 0;
            this.lblServer.Text = "Server";
            // 
            // cbServer
            // 
            this.cbServer.FormattingEnabled = true;
            this.cbServer.Location = new System.Drawing.Point(12, 28);
            this.cbServer.Name = "cbServer";
            this.cbServer.Size = new System.Drawing.Size(200, 21);
            this.cbServer.TabIndex = 1;
            this.cbServer.SelectedIndexChanged += new System.EventHandler(this.cbServer_SelectedIndexChanged);
            // 
            // lblAuthentication
            // 
            this.lblAuthentication.AutoSize = true;
            this.lblAuthentication.Location = new System.Drawing.Point(12, 56);
            this.lblAuthentication.Name = "lblAuthentication";
            this.lblAuthentication.Size = new System.Drawing.Size(87, 13);
            this.lblAuthentication.TabIndex = 2;
            this.lblAuthentication.Text = "Authentication";
            // 
            // cbLoginType
            // 
            this.cbLoginType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLoginType.FormattingEnabled = true;
            this.cbLoginType.Items.AddRange(new object[] {
                "Windows authentication",
                "SQL Server authentication"});
            this.cbLoginType.Location = new System.Drawing.Point(12, 72);
            this.cbLoginType.Name = "cbLoginType";
            this.cbLoginType.Size = new System.Drawing.Size(200, 21);
            this.cbLoginType.TabIndex = 3;
            this.cbLoginType.SelectedIndexChanged += new System.EventHandler(this.cbLoginType_SelectedIndexChanged);
            // 
            // lblUser
            // 
            this.lblUser.AutoSize = true;
            this.lblUser.Location = new System.Drawing.Point(12, 100);
            this.lblUser.Name = "lblUser";
            this.lblUser.Size = new System.Drawing.Size(27, 13);
            this.lblUser.TabIndex = 4;
            this.lblUser.Text = "User";
            // 
            // tbUser
            // 
            this.tbUser.Location = new System.Drawing.Point(12, 116);
            this.tbUser.Name = "tbUser";
            this.tbUser.Size = new System.Drawing.Size(200, 20);
            this.tbUser.TabIndex = 5;
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new System.Drawing.Point(12, 143);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(51, 13);
            this.lblPassword.TabIndex = 6;
            this.lblPassword.Text = "Password";
            // 
            // tbPassword
            // 
            this.tbPassword.Location = new System.Drawing.Point(12, 159);
            this.tbPassword.Name = "tbPassword";
            this.tbPassword.PasswordChar = '*';
            this.tbPassword.Size = new System.Drawing.Size(200, 20);
            this.tbPassword.TabIndex = 7;
            // 
            // btnLogin
            // 
            this.btnLogin.Location = new System.Drawing.Point(12, 190);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Size = new System.Drawing.Size(75, 23);
            this.btnLogin.TabIndex = 8;
            this.btnLogin.Text = "Login";
            this.btnLogin.UseVisualStyleBackColor = true;
            this.btnLogin.Click += new System.EventHandler(this.btnLogin_Click);
            // 
            // btnHide
            // 
            this.btnHide.Location = new System.Drawing.Point(137, 190);
            this.btnHide.Name = "btnHide";
            this.btnHide.Size = new System.Drawing.Size(75, 23);
            this.btnHide.TabIndex = 9;
            this.btnHide.Text = "Hide";
            this.btnHide.UseVisualStyleBackColor = true;
            this.btnHide.Visible = false;
            this.btnHide.Click += new System.EventHandler(this.btnHide_Click);
            // 
            // tcMain
            // 
            this.tcMain.Controls.Add(this.tabBrokers);
            this.tcMain.Controls.Add(this.tabTransmission);
            this.tcMain.Controls.Add(this.tabQueues);
            this.tcMain.Controls.Add(this.tabConverstions);
            this.tcMain.Controls.Add(this.tabConnections);
            this.tcMain.Controls.Add(this.tabEndpoints);
            this.tcMain.Controls.Add(this.tabQueueMonitors);
            this.tcMain.Controls.Add(this.tabActivatedTasks);
            this.tcMain.Controls.Add(this.tabRoutes);
            this.tcMain.Controls.Add(this.tabCertificates);
            this.tcMain.Controls.Add(this.tabForwarded);
            this.tcMain.Controls.Add(this.tabInfrastructure);
            this.tcMain.Controls.Add(this.tabMessageTypes);
            this.tcMain.Controls.Add(this.tabContracts);
            this.tcMain.Controls.Add(this.tabServices);
            this.tcMain.Controls.Add(this.tabRemote);
            this.tcMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcMain.Location = new System.Drawing.Point(0, 0);
            this.tcMain.Name = "tcMain";
            this.tcMain.SelectedIndex = 0;
            this.tcMain.Size = new System.Drawing.Size(736, 576);
            this.tcMain.TabIndex = 0;
            this.tcMain.Visible = false;
            this.tcMain.TabIndexChanged += new System.EventHandler(this.tcMain_TabIndexChanged);
            // 
            // tabBrokers
            // 
            this.tabBrokers.Controls.Add(this.dgvBrokers);
            this.tabBrokers.Location = new System.Drawing.Point(4, 22);
            this.tabBrokers.Name = "tabBrokers";
            this.tabBrokers.Padding = new System.Windows.Forms.Padding(3);
            this.tabBrokers.Size = new System.Drawing.Size(728, 550);
            this.tabBrokers.TabIndex = 0;
            this.tabBrokers.Text = "Brokers";
            this.tabBrokers.UseVisualStyleBackColor = true;
            // 
            // dgvBrokers
            // 
            this.dgvBrokers.AllowUserToAddRows = false;
            this.dgvBrokers.AllowUserToDeleteRows = false;
            this.dgvBrokers.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvBrokers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvBrokers.Location = new System.Drawing.Point(3, 3);
            this.dgvBrokers.Name = "dgvBrokers";
            this.dgvBrokers.Size = new System.Drawing.Size(722, 544);
            this.dgvBrokers.TabIndex = 0;
            this.dgvBrokers.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvBrokers_CellContentClick);
            this.dgvBrokers.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvBrokers_CellMouseClick);
            this.dgvBrokers.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvBrokers_RowEnter);
            this.dgvBrokers.MouseClick += new System.Windows.Forms.MouseEventHandler(this.dgvBrokers_MouseClick);
            // 
            // tabTransmission
            // 
            this.tabTransmission.Controls.Add(this.dgvTransmission);
            this.tabTransmission.Location = new System.Drawing.Point(4, 22);
            this.tabTransmission.Name = "tabTransmission";
            this.tabTransmission.Padding = new System.Windows.Forms.Padding(3);
            this.tabTransmission.Size = new System.Drawing.Size(728, 550);
            this.tabTransmission.TabIndex = 1;
            this.tabTransmission.Text = "Transmission queue";
            this.tabTransmission.UseVisualStyleBackColor = true;
            this.tabTransmission.Enter += new System.EventHandler(this.tabTransmission_Enter);
            // 
            // dgvTransmission
            // 
            this.dgvTransmission.AllowUserToAddRows = false;
            this.dgvTransmission.AllowUserToDeleteRows = false;
            this.dgvTransmission.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvTransmission.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvTransmission.Location = new System.Drawing.Point(3, 3);
            this.dgvTransmission.Name = "dgvTransmission";
            this.dgvTransmission.ReadOnly = true;
            this.dgvTransmission.Size = new System.Drawing.Size(722, 544);
            this.dgvTransmission.TabIndex = 0;
            // 
            // tabQueues
            // 
            this.tabQueues.Controls.Add(this.splitContainer1);
            this.tabQueues.Location = new System.Drawing.Point(4, 22);
            this.tabQueues.Name = "tabQueues";
            this.tabQueues.Padding = new System.Windows.Forms.Padding(3);
            this.tabQueues.Size = new System.Drawing.Size(728, 550);
            this.tabQueues.TabIndex = 2;
            this.tabQueues.Text = "Queues";
            this.tabQueues.UseVisualStyleBackColor = true;
            this.tabQueues.Enter += new System.EventHandler(this.tabQueues_Enter);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(3, 3);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.dgvServiceQueues);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.dgvServiceQueuesContent);
            this.splitContainer1.Size = new System.Drawing.Size(722, 544);
            this.splitContainer1.SplitterDistance = 250;
            this.splitContainer1.TabIndex = 0;
            this.splitContainer1.SplitterMoving += new System.Windows.Forms.SplitterCancelEventHandler(this.splitContainer1_SplitterMoving);
            this.splitContainer1.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitContainer1_SplitterMoved);
            // 
            // dgvServiceQueues
            // 
            this.dgvServiceQueues.AllowUserToAddRows = false;
            this.dgvServiceQueues.AllowUserToDeleteRows = false;
            this.dgvServiceQueues.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvServiceQueues.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvServiceQueues.Location = new System.Drawing.Point(0, 0);
            this.dgvServiceQueues.Name = "dgvServiceQueues";
            this.dgvServiceQueues.ReadOnly = true;
            this.dgvServiceQueues.Size = new System.Drawing.Size(722, 250);
            this.dgvServiceQueues.TabIndex = 0;
            this.dgvServiceQueues.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvServiceQueues_RowEnter);
            // 
            // dgvServiceQueuesContent
            // 
            this.dgvServiceQueuesContent.AllowUserToAddRows = false;
            this.dgvServiceQueuesContent.AllowUserToDeleteRows = false;
            this.dgvServiceQueuesContent.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvServiceQueuesContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvServiceQueuesContent.Location = new System.Drawing.Point(0, 0);
            this.dgvServiceQueuesContent.Name = "dgvServiceQueuesContent";
            this.dgvServiceQueuesContent.ReadOnly = true;
            this.dgvServiceQueuesContent.Size = new System.Drawing.Size(722, 290);
            this.dgvServiceQueuesContent.TabIndex = 0;
            this.dgvServiceQueuesContent.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvServiceQueuesContent_CellContentClick);
            this.dgvServiceQueuesContent.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvServiceQueuesContent_CellMouseClick);
            // 
            // tabConverstions
            // 
            this.tabConverstions.Controls.Add(this.dgvConversations);
            this.tabConverstions.Location = new System.Drawing.Point(4, 22);
            this.tabConverstions.Name = "tabConverstions";
            this.tabConverstions.Padding = new System.Windows.Forms.Padding(3);
            this.tabConverstions.Size = new System.Drawing.Size(728, 550);
            this.tabConverstions.TabIndex = 3;
            this.tabConverstions.Text = "Conversations";
            this.tabConverstions.UseVisualStyleBackColor = true;
            this.tabConverstions.Enter += new System.EventHandler(this.tabConverstions_Enter);
            // 
            // dgvConversations
            // 
            this.dgvConversations.AllowUserToAddRows = false;
            this.dgvConversations.AllowUserToDeleteRows = false;
            this.dgvConversations.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvConversations.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvConversations.Location = new System.Drawing.Point(3, 3);
            this.dgvConversations.Name = "dgvConversations";
            this.dgvConversations.ReadOnly = true;
            this.dgvConversations.Size = new System.Drawing.Size(722, 544);
            this.dgvConversations.TabIndex = 0;
            // 
            // tabConnections
            // 
            this.tabConnections.Controls.Add(this.dgvConnections);
            this.tabConnections.Location = new System.Drawing.Point(4, 22);
            this.tabConnections.Name = "tabConnections";
            this.tabConnections.Padding = new System.Windows.Forms.Padding(3);
            this.tabConnections.Size = new System.Drawing.Size(728, 550);
            this.tabConnections.TabIndex = 4;
            this.tabConnections.Text = "Connections";
            this.tabConnections.UseVisualStyleBackColor = true;
            this.tabConnections.Enter += new System.EventHandler(this.tabConnections_Enter);
            // 
            // dgvConnections
            // 
            this.dgvConnections.AllowUserToAddRows = false;
            this.dgvConnections.AllowUserToDeleteRows = false;
            this.dgvConnections.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvConnections.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvConnections.Location = new System.Drawing.Point(3, 3);
            this.dgvConnections.Name = "dgvConnections";
            this.dgvConnections.ReadOnly = true;
            this.dgvConnections.Size = new System.Drawing.Size(722, 544);
            this.dgvConnections.TabIndex = 0;
            this.dgvConnections.Enter += new System.EventHandler(this.dgvConnections_Enter);
            // 
            // tabEndpoints
            // 
            this.tabEndpoints.Controls.Add(this.dgvEndpoints);
            this.tabEndpoints.Location = new System.Drawing.Point(4, 22);
            this.tabEndpoints.Name = "tabEndpoints";
            this.tabEndpoints.Padding = new System.Windows.Forms.Padding(3);
            this.tabEndpoints.Size = new System.Drawing.Size(728, 550);
            this.tabEndpoints.TabIndex = 5;
            this.tabEndpoints.Text = "Endpoints";
            this.tabEndpoints.UseVisualStyleBackColor = true;
            this.tabEndpoints.Enter += new System.EventHandler(this.tabEndpoints_Enter);
            // 
            // dgvEndpoints
            // 
            this.dgvEndpoints.AllowUserToAddRows = false;
            this.dgvEndpoints.AllowUserToDeleteRows = false;
            this.dgvEndpoints.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvEndpoints.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvEndpoints.Location = new System.Drawing.Point(3, 3);
            this.dgvEndpoints.Name = "dgvEndpoints";
            this.dgvEndpoints.ReadOnly = true;
            this.dgvEndpoints.Size = new System.Drawing.Size(722, 544);
            this.dgvEndpoints.TabIndex = 0;
            // 
            // tabQueueMonitors
            // 
            this.tabQueueMonitors.Controls.Add(this.dgvQueueMonitors);
            this.tabQueueMonitors.Location = new System.Drawing.Point(4, 22);
            this.tabQueueMonitors.Name = "tabQueueMonitors";
            this.tabQueueMonitors.Padding = new System.Windows.Forms.Padding(3);
            this.tabQueueMonitors.Size = new System.Drawing.Size(728, 550);
            this.tabQueueMonitors.TabIndex = 6;
            this.tabQueueMonitors.Text = "Queue monitors";
            this.tabQueueMonitors.UseVisualStyleBackColor = true;
            this.tabQueueMonitors.Enter += new System.EventHandler(this.tabQueueMonitors_Enter);
            // 
            // dgvQueueMonitors
            // 
            this.dgvQueueMonitors.AllowUserToAddRows = false;
            this.dgvQueueMonitors.AllowUserToDeleteRows = false;
            this.dgvQueueMonitors.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvQueueMonitors.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvQueueMonitors.Location = new System.Drawing.Point(3, 3);
            this.dgvQueueMonitors.Name = "dgvQueueMonitors";
            this.dgvQueueMonitors.ReadOnly = true;
            this.dgvQueueMonitors.Size = new System.Drawing.Size(722, 544);
            this.dgvQueueMonitors.TabIndex = 0;
            // 
            // tabActivatedTasks
            // 
            this.tabActivatedTasks.Controls.Add(this.dgvActivatedTasks);
            this.tabActivatedTasks.Location = new System.Drawing.Point(4, 22);
            this.tabActivatedTasks.Name = "tabActivatedTasks";
            this.tabActivatedTasks.Padding = new System.Windows.Forms.Padding(3);
            this.tabActivatedTasks.Size = new System.Drawing.Size(728, 550);
            this.tabActivatedTasks.TabIndex = 7;
            this.tabActivatedTasks.Text = "Activated tasks";
            this.tabActivatedTasks.UseVisualStyleBackColor = true;
            this.tabActivatedTasks.Enter += new System.EventHandler(this.tabActivatedTasks_Enter);
            // 
            // dgvActivatedTasks
            // 
            this.dgvActivatedTasks.AllowUserToAddRows = false;
            this.dgvActivatedTasks.AllowUserToDeleteRows = false;
            this.dgvActivatedTasks.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvActivatedTasks.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvActivatedTasks.Location = new System.Drawing.Point(3, 3);
            this.dgvActivatedTasks.Name = "dgvActivatedTasks";
            this.dgvActivatedTasks.ReadOnly = true;
            this.dgvActivatedTasks.Size = new System.Drawing.Size(722, 544);
            this.dgvActivatedTasks.TabIndex = 0;
            // 
            // tabRoutes
            // 
            this.tabRoutes.Controls.Add(this.dgvRoutes);
            this.tabRoutes.Location = new System.Drawing.Point(4, 22);
            this.tabRoutes.Name = "tabRoutes";
            this.tabRoutes.Padding = new System.Windows.Forms.Padding(3);
            this.tabRoutes.Size = new System.Drawing.Size(728, 550);
            this.tabRoutes.TabIndex = 8;
            this.tabRoutes.Text = "Routes";
            this.tabRoutes.UseVisualStyleBackColor = true;
            this.tabRoutes.Enter += new System.EventHandler(this.tabRoutes_Enter);
            // 
            // dgvRoutes
            // 
            this.dgvRoutes.AllowUserToAddRows = false;
            this.dgvRoutes.AllowUserToDeleteRows = false;
            this.dgvRoutes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvRoutes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvRoutes.Location = new System.Drawing.Point(3, 3);
            this.dgvRoutes.Name = "dgvRoutes";
            this.dgvRoutes.ReadOnly = true;
            this.dgvRoutes.Size = new System.Drawing.Size(722, 544);
            this.dgvRoutes.TabIndex = 0;
            // 
            // tabCertificates
            // 
            this.tabCertificates.Controls.Add(this.dgvCertificates);
            this.tabCertificates.Location = new System.Drawing.Point(4, 22);
            this.tabCertificates.Name = "tabCertificates";
            this.tabCertificates.Padding = new System.Windows.Forms.Padding(3);
            this.tabCertificates.Size = new System.Drawing.Size(728, 550);
            this.tabCertificates.TabIndex = 9;
            this.tabCertificates.Text = "Certificates";
            this.tabCertificates.UseVisualStyleBackColor = true;
            this.tabCertificates.Enter += new System.EventHandler(this.tabCertificates_Enter);
            // 
            // dgvCertificates
            // 
            this.dgvCertificates.AllowUserToAddRows = false;
            this.dgvCertificates.AllowUserToDeleteRows = false;
            this.dgvCertificates.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvCertificates.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvCertificates.Location = new System.Drawing.Point(3, 3);
            this.dgvCertificates.Name = "dgvCertificates";
            this.dgvCertificates.ReadOnly = true;
            this.dgvCertificates.Size = new System.Drawing.Size(722, 544);
            this.dgvCertificates.TabIndex = 0;
            // 
            // tabForwarded
            // 
            this.tabForwarded.Controls.Add(this.dgvForwarded);
            this.tabForwarded.Location = new System.Drawing.Point(4, 22);
            this.tabForwarded.Name = "tabForwarded";
            this.tabForwarded.Padding = new System.Windows.Forms.Padding(3);
            this.tabForwarded.Size = new System.Drawing.Size(728, 550);
            this.tabForwarded.TabIndex = 10;
            this.tabForwarded.Text = "Forwarded messages";
            this.tabForwarded.UseVisualStyleBackColor = true;
            this.tabForwarded.Enter += new System.EventHandler(this.tabForwarded_Enter);
            // 
            // dgvForwarded
            // 
            this.dgvForwarded.AllowUserToAddRows = false;
            this.dgvForwarded.AllowUserToDeleteRows = false;
            this.dgvForwarded.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvForwarded.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvForwarded.Location = new System.Drawing.Point(3, 3);
            this.dgvForwarded.Name = "dgvForwarded";
            this.dgvForwarded.ReadOnly = true;
            this.dgvForwarded.Size = new System.Drawing.Size(722, 544);
            this.dgvForwarded.TabIndex = 0;
            // 
            // tabInfrastructure
            // 
            this.tabInfrastructure.Controls.Add(this.splitContainer3);
            this.tabInfrastructure.Location = new System.Drawing.Point(4, 22);
            this.tabInfrastructure.Name = "tabInfrastructure";
            this.tabInfrastructure.Padding = new System.Windows.Forms.Padding(3);
            this.tabInfrastructure.Size = new System.Drawing.Size(728, 550);
            this.tabInfrastructure.TabIndex = 11;
            this.tabInfrastructure.Text = "Infrastructure";
            this.tabInfrastructure.UseVisualStyleBackColor = true;
            this.tabInfrastructure.Enter += new System.EventHandler(this.tabInfrastructure_Enter);
            // 
            // splitContainer3
            // 
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.Location = new System.Drawing.Point(3, 3);
            this.splitContainer3.Name = "splitContainer3";
            // 
            // splitContainer3.Panel1
            // 
            this.splitContainer3.Panel1.Controls.Add(this.dgvInfServices);
            // 
            // splitContainer3.Panel2
            // 
            this.splitContainer3.Panel2.Controls.Add(this.splitContainer4);
            this.splitContainer3.Size = new System.Drawing.Size(722, 544);
            this.splitContainer3.SplitterDistance = 250;
            this.splitContainer3.TabIndex = 0;
            // 
            // dgvInfServices
            // 
            this.dgvInfServices.AllowUserToAddRows = false;
            this.dgvInfServices.AllowUserToDeleteRows = false;
            this.dgvInfServices.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvInfServices.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvInfServices.Location = new System.Drawing.Point(0, 0);
            this.dgvInfServices.Name = "dgvInfServices";
            this.dgvInfServices.ReadOnly = true;
            this.dgvInfServices.Size = new System.Drawing.Size(250, 544);
            this.dgvInfServices.TabIndex = 0;
            this.dgvInfServices.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvInfServices_RowEnter);
            // 
            // splitContainer4
            // 
            this.splitContainer4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer4.Location = new System.Drawing.Point(0, 0);
            this.splitContainer4.Name = "splitContainer4";
            this.splitContainer4.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer4.Panel1
            // 
            this.splitContainer4.Panel1.Controls.Add(this.dgvInfQueues);
            // 
            // splitContainer4.Panel2
            // 
            this.splitContainer4.Panel2.Controls.Add(this.splitContainer5);
            this.splitContainer4.Size = new System.Drawing.Size(468, 544);
            this.splitContainer4.SplitterDistance = 180;
            this.splitContainer4.TabIndex = 0;
            // 
            // dgvInfQueues
            // 
            this.dgvInfQueues.AllowUserToAddRows = false;
            this.dgvInfQueues.AllowUserToDeleteRows = false;
            this.dgvInfQueues.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvInfQueues.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvInfQueues.Location = new System.Drawing.Point(0, 0);
            this.dgvInfQueues.Name = "dgvInfQueues";
            this.dgvInfQueues.ReadOnly = true;
            this.dgvInfQueues.Size = new System.Drawing.Size(468, 180);
            this.dgvInfQueues.TabIndex = 0;
            this.dgvInfQueues.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvInfQueues_RowEnter);
            // 
            // splitContainer5
            // 
            this.splitContainer5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer5.Location = new System.Drawing.Point(0, 0);
            this.splitContainer5.Name = "splitContainer5";
            // 
            // splitContainer5.Panel1
            // 
            this.splitContainer5.Panel1.Controls.Add(this.dgvInfContracts);
            // 
            // splitContainer5.Panel2
            // 
            this.splitContainer5.Panel2.Controls.Add(this.dgvInfMessages);
            this.splitContainer5.Size = new System.Drawing.Size(468, 360);
            this.splitContainer5.SplitterDistance = 200;
            this.splitContainer5.TabIndex = 0;
            // 
            // dgvInfContracts
            // 
            this.dgvInfContracts.AllowUserToAddRows = false;
            this.dgvInfContracts.AllowUserToDeleteRows = false;
            this.dgvInfContracts.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvInfContracts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvInfContracts.Location = new System.Drawing.Point(0, 0);
            this.dgvInfContracts.Name = "dgvInfContracts";
            this.dgvInfContracts.ReadOnly = true;
            this.dgvInfContracts.Size = new System.Drawing.Size(200, 360);
            this.dgvInfContracts.TabIndex = 0;
            this.dgvInfContracts.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvInfContracts_RowEnter);
            // 
            // dgvInfMessages
            // 
            this.dgvInfMessages.AllowUserToAddRows = false;
            this.dgvInfMessages.AllowUserToDeleteRows = false;
            this.dgvInfMessages.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvInfMessages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvInfMessages.Location = new System.Drawing.Point(0, 0);
            this.dgvInfMessages.Name = "dgvInfMessages";
            this.dgvInfMessages.ReadOnly = true;
            this.dgvInfMessages.Size = new System.Drawing.Size(264, 360);
            this.dgvInfMessages.TabIndex = 0;
            this.dgvInfMessages.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvInfMessages_CellContentClick);
            this.dgvInfMessages.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvInfMessages_CellMouseClick);
            this.dgvInfMessages.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvInfMessages_RowEnter);
            this.dgvInfMessages.MouseClick += new System.Windows.Forms.MouseEventHandler(this.dgvInfMessages_MouseClick);
            // 
            // tabMessageTypes
            // 
            this.tabMessageTypes.Controls.Add(this.dgvMessageTypes);
            this.tabMessageTypes.Location = new System.Drawing.Point(4, 22);
            this.tabMessageTypes.Name = "tabMessageTypes";
            this.tabMessageTypes.Padding = new System.Windows.Forms.Padding(3);
            this.tabMessageTypes.Size = new System.Drawing.Size(728, 550);
            this.tabMessageTypes.TabIndex = 12;
            this.tabMessageTypes.Text = "Message types";
            this.tabMessageTypes.UseVisualStyleBackColor = true;
            this.tabMessageTypes.Enter += new System.EventHandler(this.tabMessageTypes_Enter);
            // 
            // dgvMessageTypes
            // 
            this.dgvMessageTypes.AllowUserToAddRows = false;
            this.dgvMessageTypes.AllowUserToDeleteRows = false;
            this.dgvMessageTypes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvMessageTypes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvMessageTypes.Location = new System.Drawing.Point(3, 3);
            this.dgvMessageTypes.Name = "dgvMessageTypes";
            this.dgvMessageTypes.ReadOnly = true;
            this.dgvMessageTypes.Size = new System.Drawing.Size(722, 544);
            this.dgvMessageTypes.TabIndex = 0;
            this.dgvMessageTypes.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvMessageTypes_CellMouseClick);
            this.dgvMessageTypes.MouseClick += new System.Windows.Forms.MouseEventHandler(this.dgvMessageTypes_MouseClick);
            // 
            // tabContracts
            // 
            this.tabContracts.Controls.Add(this.dgvContracts);
            this.tabContracts.Location = new System.Drawing.Point(4, 22);
            this.tabContracts.Name = "tabContracts";
            this.tabContracts.Padding = new System.Windows.Forms.Padding(3);
            this.tabContracts.Size = new System.Drawing.Size(728, 550);
            this.tabContracts.TabIndex = 13;
            this.tabContracts.Text = "Contracts";
            this.tabContracts.UseVisualStyleBackColor = true;
            this.tabContracts.Enter += new System.EventHandler(this.tabContracts_Enter);
            // 
            // dgvContracts
            // 
            this.dgvContracts.AllowUserToAddRows = false;
            this.dgvContracts.AllowUserToDeleteRows = false;
            this.dgvContracts.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvContracts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvContracts.Location = new System.Drawing.Point(3, 3);
            this.dgvContracts.Name = "dgvContracts";
            this.dgvContracts.ReadOnly = true;
            this.dgvContracts.Size = new System.Drawing.Size(722, 544);
            this.dgvContracts.TabIndex = 0;
            this.dgvContracts.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvContracts_CellMouseClick);
            this.dgvContracts.MouseClick += new System.Windows.Forms.MouseEventHandler(this.dgvContracts_MouseClick);
            // 
            // tabServices
            // 
            this.tabServices.Controls.Add(this.splitContainer2);
            this.tabServices.Location = new System.Drawing.Point(4, 22);
            this.tabServices.Name = "tabServices";
            this.tabServices.Padding = new System.Windows.Forms.Padding(3);
            this.tabServices.Size = new System.Drawing.Size(728, 550);
            this.tabServices.TabIndex = 14;
            this.tabServices.Text = "Services";
            this.tabServices.UseVisualStyleBackColor = true;
            this.tabServices.Enter += new System.EventHandler(this.tabServices_Enter);
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(3, 3);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.dgvServices);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.dgvServicePermiss);
            this.splitContainer2.Size = new System.Drawing.Size(722, 544);
            this.splitContainer2.SplitterDistance = 250;
            this.splitContainer2.TabIndex = 0;
            // 
            // dgvServices
            // 
            this.dgvServices.AllowUserToAddRows = false;
            this.dgvServices.AllowUserToDeleteRows = false;
            this.dgvServices.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvServices.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvServices.Location = new System.Drawing.Point(0, 0);
            this.dgvServices.Name = "dgvServices";
            this.dgvServices.ReadOnly = true;
            this.dgvServices.Size = new System.Drawing.Size(722, 250);
            this.dgvServices.TabIndex = 0;
            this.dgvServices.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvServices_RowEnter);
            // 
            // dgvServicePermiss
            // 
            this.dgvServicePermiss.AllowUserToAddRows = false;
            this.dgvServicePermiss.AllowUserToDeleteRows = false;
            this.dgvServicePermiss.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvServicePermiss.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvServicePermiss.Location = new System.Drawing.Point(0, 0);
            this.dgvServicePermiss.Name = "dgvServicePermiss";
            this.dgvServicePermiss.ReadOnly = true;
            this.dgvServicePermiss.Size = new System.Drawing.Size(722, 290);
            this.dgvServicePermiss.TabIndex = 0;
            // 
            // tabRemote
            // 
            this.tabRemote.Controls.Add(this.dgvRemote);
            this.tabRemote.Location = new System.Drawing.Point(4, 22);
            this.tabRemote.Name = "tabRemote";
            this.tabRemote.Padding = new System.Windows.Forms.Padding(3);
            this.tabRemote.Size = new System.Drawing.Size(728, 550);
            this.tabRemote.TabIndex = 15;
            this.tabRemote.Text = "Remote service bindings";
            this.tabRemote.UseVisualStyleBackColor = true;
            this.tabRemote.Enter += new System.EventHandler(this.tabRemote_Enter);
            // 
            // dgvRemote
            // 
            this.dgvRemote.AllowUserToAddRows = false;
            this.dgvRemote.AllowUserToDeleteRows = false;
            this.dgvRemote.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvRemote.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvRemote.Location = new System.Drawing.Point(3, 3);
            this.dgvRemote.Name = "dgvRemote";
            this.dgvRemote.ReadOnly = true;
            this.dgvRemote.Size = new System.Drawing.Size(722, 544);
            this.dgvRemote.TabIndex = 0;
            // 
            // cmsXml
            // 
            this.cmsXml.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.showXMLSchemaToolStripMenuItem,
                this.toolStripSeparator1,
                this.cancelToolStripMenuItem});
            this.cmsXml.Name = "cmsXml";
            this.cmsXml.Size = new System.Drawing.Size(120, 54);
            // 
            // showXMLSchemaToolStripMenuItem
            // 
            this.showXMLSchemaToolStripMenuItem.Name = "showXMLSchemaToolStripMenuItem";
            this.showXMLSchemaToolStripMenuItem.Size = new System.Drawing.Size(119, 22);
            this.showXMLSchemaToolStripMenuItem.Text = "Show XML";
            this.showXMLSchemaToolStripMenuItem.Click += new System.EventHandler(this.showXMLSchemaToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(116, 6);
            // 
            // cancelToolStripMenuItem
            // 
            this.cancelToolStripMenuItem.Name = "cancelToolStripMenuItem";
            this.cancelToolStripMenuItem.Size = new System.Drawing.Size(119, 22);
            this.cancelToolStripMenuItem.Text = "Cancel";
            // 
            // cmsGuid
            // 
            this.cmsGuid.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.copyToClipboardToolStripMenuItem,
                this.toolStripSeparator3,
                this.cancelToolStripMenuItem1});
            this.cmsGuid.Name = "cmsGuid";
            this.cmsGuid.Size = new System.Drawing.Size(172, 54);
            // 
            // copyToClipboardToolStripMenuItem
            // 
            this.copyToClipboardToolStripMenuItem.Name = "copyToClipboardToolStripMenuItem";
            this.copyToClipboardToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            this.copyToClipboardToolStripMenuItem.Text = "Copy to clipboard";
            this.copyToClipboardToolStripMenuItem.Click += new System.EventHandler(this.copyToClipboardToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(168, 6);
            // 
            // cancelToolStripMenuItem1
            // 
            this.cancelToolStripMenuItem1.Name = "cancelToolStripMenuItem1";
            this.cancelToolStripMenuItem1.Size = new System.Drawing.Size(171, 22);
            this.cancelToolStripMenuItem1.Text = "Cancel";
            // 
            // niServiceBroken
            // 
            this.niServiceBroken.Icon = System.Drawing.SystemIcons.Application;
            this.niServiceBroken.Text = "Service broken...";
            this.niServiceBroken.Visible = true;
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // timer
            // 
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // mainForm
            // 
            this.AcceptButton = this.btnLogin;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 600);
            this.Controls.Add(this.scMain);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "mainForm";
            this.Text = "Service broken...";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.mainForm_FormClosed);
            this.Load += new System.EventHandler(this.mainForm_Load);
            this.Move += new System.EventHandler(this.mainForm_Move);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.scMain.Panel1.ResumeLayout(false);
            this.scMain.Panel1.PerformLayout();
            this.scMain.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.scMain)).EndInit();
            this.scMain.ResumeLayout(false);
            this.tcMain.ResumeLayout(false);
            this.tabBrokers.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvBrokers)).EndInit();
            this.tabTransmission.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvTransmission)).EndInit();
            this.tabQueues.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvServiceQueues)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvServiceQueuesContent)).EndInit();
            this.tabConverstions.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvConversations)).EndInit();
            this.tabConnections.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvConnections)).EndInit();
            this.tabEndpoints.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvEndpoints)).EndInit();
            this.tabQueueMonitors.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvQueueMonitors)).EndInit();
            this.tabActivatedTasks.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvActivatedTasks)).EndInit();
            this.tabRoutes.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvRoutes)).EndInit();
            this.tabCertificates.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvCertificates)).EndInit();
            this.tabForwarded.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvForwarded)).EndInit();
            this.tabInfrastructure.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).EndInit();
            this.splitContainer3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvInfServices)).EndInit();
            this.splitContainer4.Panel1.ResumeLayout(false);
            this.splitContainer4.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).EndInit();
            this.splitContainer4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvInfQueues)).EndInit();
            this.splitContainer5.Panel1.ResumeLayout(false);
            this.splitContainer5.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer5)).EndInit();
            this.splitContainer5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvInfContracts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvInfMessages)).EndInit();
            this.tabMessageTypes.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvMessageTypes)).EndInit();
            this.tabContracts.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvContracts)).EndInit();
            this.tabServices.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvServices)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvServicePermiss)).EndInit();
            this.tabRemote.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvRemote)).EndInit();
            this.cmsXml.ResumeLayout(false);
            this.cmsGuid.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
