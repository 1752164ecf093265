/*
 * Builds a T-SQL script that signs a chosen procedure with a new certificate, copies that
 * certificate's public key into master, creates a login from it and grants the listed permissions
 * to that login. The script is only displayed, never run. The constructor that takes a DbContext
 * fills the procedure and permission combos. After that, every edit to a text box or combo calls
 * Write, which regenerates the whole script from the current control values into the read-only
 * tbCommand. lbPermissions keeps the picked permissions across edits, so they carry from one
 * rebuild to the next.
 */
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Text;
using Tools;

namespace Evverel
{
    [Command(false)]
    public class code_signing : BaseForm
    {
        private TableLayoutPanel tableLayoutPanel1;
        private FlowLayoutPanel flowLayoutPanel1;
        private Button btnOK;
        private Button btnCancel;
        private TableLayoutPanel tableLayoutPanel2;
        /// <summary>
        /// Read-only output box; Write replaces its text with each rebuilt script.
        /// </summary>
        private TextBox tbCommand;
        private TableLayoutPanel tableLayoutPanel3;
        private Label lblName;
        private TextBox tbName;
        private FlowLayoutPanel flowLayoutPanel7;
        private Label lblEncryptPassword;
        private TextBox tbEncryptPassword;
        private Label lblSubject;
        private TextBox tbSubject;
        private Label lblProcedure;
        private ComboBox cbProcedure;
        private Label lblLogin;
        private ComboBox cbPermissions;
        private Label lblPermissions;
        private TextBox tbLogin;
        private Label lbPermList;
        /// <summary>
        /// Holds the permission strings picked so far, and each one becomes one GRANT line in
        /// Write.
        /// </summary>
        private ListBox lbPermissions;

        private IContainer components = null;

        /// <summary>
        /// Builds the controls without binding the combos, so their lists stay empty.
        /// </summary>
        public code_signing()
        {
            InitializeComponent();
        }

        public code_signing(DbContext dbContext)
            : base(dbContext)
        {
            InitializeComponent();

            // With DisplayMember set to Name, cbProcedure.Text is the displayed name, which Write
            // puts straight after OBJECT::.
            cbProcedure.DataSource = Utility.procedures(dbContext);
            cbProcedure.DisplayMember = "Name";

            cbPermissions.DataSource = Utility.permissions(dbContext);
            cbPermissions.DisplayMember = "Name";

            // Setting DataSource fires SelectedIndexChanged, which can add that placeholder text
            // to the list, so it is cleared after binding.
            lbPermissions.Items.Clear();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out two columns. On the left, the input grid sits above a 400-pixel script box. On
        /// the right, OK and Cancel, which set the matching DialogResult, stack in a 100-pixel
        /// column.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(code_signing));
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.flowLayoutPanel1 = new FlowLayoutPanel();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this.tbCommand = new TextBox();
            this.tableLayoutPanel3 = new TableLayoutPanel();
            this.lblName = new Label();
            this.tbName = new TextBox();
            this.flowLayoutPanel7 = new FlowLayoutPanel();
            this.lblEncryptPassword = new Label();
            this.tbEncryptPassword = new TextBox();
            this.lblSubject = new Label();
            this.tbSubject = new TextBox();
            this.lblProcedure = new Label();
            this.cbProcedure = new ComboBox();
            this.lblLogin = new Label();
            this.cbPermissions = new ComboBox();
            this.lblPermissions = new Label();
            this.tbLogin = new TextBox();
            this.lbPermList = new Label();
            this.lbPermissions = new ListBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.flowLayoutPanel7.SuspendLayout();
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
            this.tableLayoutPanel1.Size = new Size(610, 714);
            this.tableLayoutPanel1.TabIndex = 5;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.btnOK);
            this.flowLayoutPanel1.Controls.Add(this.btnCancel);
            this.flowLayoutPanel1.Dock = DockStyle.Fill;
            this.flowLayoutPanel1.Location = new Point(513, 3);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new Size(94, 708);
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
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 400F));
            this.tableLayoutPanel2.Size = new Size(504, 708);
            this.tableLayoutPanel2.TabIndex = 1;
            // 
            // tbCommand
            // 
            this.tbCommand.BackColor = Color.White;
            this.tbCommand.Dock = DockStyle.Fill;
            this.tbCommand.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.tbCommand.ForeColor = Color.Black;
            this.tbCommand.Location = new Point(3, 311);
            this.tbCommand.Multiline = true;
            this.tbCommand.Name = "tbCommand";
            this.tbCommand.ReadOnly = true;
            this.tbCommand.Size = new Size(498, 394);
            this.tbCommand.TabIndex = 0;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel3.ColumnCount = 2;
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120F));
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.lblName, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.tbName, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.flowLayoutPanel7, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.lblProcedure, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.cbProcedure, 1, 2);
            this.tableLayoutPanel3.Controls.Add(this.lblLogin, 0, 3);
            this.tableLayoutPanel3.Controls.Add(this.cbPermissions, 1, 4);
            this.tableLayoutPanel3.Controls.Add(this.lblPermissions, 0, 4);
            this.tableLayoutPanel3.Controls.Add(this.tbLogin, 1, 3);
            this.tableLayoutPanel3.Controls.Add(this.lbPermList, 0, 5);
            this.tableLayoutPanel3.Controls.Add(this.lbPermissions, 1, 5);
            this.tableLayoutPanel3.Dock = DockStyle.Fill;
            this.tableLayoutPanel3.Location = new Point(3, 3);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 6;
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 70F));
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 100F));
            this.tableLayoutPanel3.Size = new Size(498, 302);
            this.tableLayoutPanel3.TabIndex = 1;
            // 
            // lblName
            // 
            this.lblName.Anchor = AnchorStyles.Left;
            this.lblName.AutoSize = true;
            this.lblName.Location = new Point(4, 9);
            this.lblName.Name = "lblName";
            this.lblName.Size = new Size(86, 13);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "Certificate name:";
            // 
            // tbName
            // 
            this.tbName.Anchor = AnchorStyles.Left;
            this.tbName.Location = new Point(125, 6);
            this.tbName.Name = "tbName";
            this.tbName.Size = new Size(353, 20);
            this.tbName.TabIndex = 3;
            this.tbName.TextChanged += new EventHandler(this.tbName_TextChanged);
            // 
            // flowLayoutPanel7
            // 
            this.flowLayoutPanel7.Controls.Add(this.lblEncryptPassword);
            this.flowLayoutPanel7.Controls.Add(this.tbEncryptPassword);
            this.flowLayoutPanel7.Controls.Add(this.lblSubject);
            this.flowLayoutPanel7.Controls.Add(this.tbSubject);
            this.flowLayoutPanel7.Location = new Point(125, 35);
            this.flowLayoutPanel7.Name = "flowLayoutPanel7";
            this.flowLayoutPanel7.Size = new Size(358, 62);
            this.flowLayoutPanel7.TabIndex = 10;
            // 
            // lblEncryptPassword
            // 
            this.lblEncryptPassword.Anchor = AnchorStyles.Left;
            this.lblEncryptPassword.AutoSize = true;
            this.lblEncryptPassword.Location = new Point(3, 6);
            this.lblEncryptPassword.Name = "lblEncryptPassword";
            this.lblEncryptPassword.Size = new Size(122, 13);
            this.lblEncryptPassword.TabIndex = 0;
            this.lblEncryptPassword.Text = "Encryption by password:";
            // 
            // tbEncryptPassword
            // 
            this.tbEncryptPassword.Location = new Point(131, 3);
            this.tbEncryptPassword.Name = "tbEncryptPassword";
            this.tbEncryptPassword.Size = new Size(217, 20);
            this.tbEncryptPassword.TabIndex = 1;
            this.tbEncryptPassword.TextChanged += new EventHandler(this.tbEncryptPassword_TextChanged);
            // 
            // lblSubject
            // 
            this.lblSubject.Anchor = AnchorStyles.Left;
            this.lblSubject.AutoSize = true;
            this.lblSubject.Location = new Point(3, 32);
            this.lblSubject.Name = "lblSubject";
            this.lblSubject.Size = new Size(69, 13);
            this.lblSubject.TabIndex = 2;
            this.lblSubject.Text = "With subject:";
            // 
            // tbSubject
            // 
            this.tbSubject.Location = new Point(78, 29);
            this.tbSubject.Name = "tbSubject";
            this.tbSubject.Size = new Size(270, 20);
            this.tbSubject.TabIndex = 3;
            this.tbSubject.TextChanged += new EventHandler(this.tbSubject_TextChanged);
            // 
            // lblProcedure
            // 
            this.lblProcedure.Anchor = AnchorStyles.Left;
            this.lblProcedure.AutoSize = true;
            this.lblProcedure.Location = new Point(4, 111);
            this.lblProcedure.Name = "lblProcedure";
            this.lblProcedure.Size = new Size(59, 13);
            this.lblProcedure.TabIndex = 11;
            this.lblProcedure.Text = "Procedure:";
            // 
            // cbProcedure
            // 
            this.cbProcedure.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbProcedure.FormattingEnabled = true;
            this.cbProcedure.Location = new Point(125, 106);
            this.cbProcedure.Name = "cbProcedure";
            this.cbProcedure.Size = new Size(348, 21);
            this.cbProcedure.TabIndex = 12;
            this.cbProcedure.SelectedIndexChanged += new EventHandler(this.cbProcedure_SelectedIndexChanged);
            // 
            // lblLogin
            // 
            this.lblLogin.Anchor = AnchorStyles.Left;
            this.lblLogin.AutoSize = true;
            this.lblLogin.Location = new Point(4, 142);
            this.lblLogin.Name = "lblLogin";
            this.lblLogin.Size = new Size(65, 13);
            this.lblLogin.TabIndex = 13;
            this.lblLogin.Text = "Login name:";
            // 
            // cbPermissions
            // 
            this.cbPermissions.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbPermissions.FormattingEnabled = true;
            this.cbPermissions.Location = new Point(125, 168);
            this.cbPermissions.Name = "cbPermissions";
            this.cbPermissions.Size = new Size(348, 21);
            this.cbPermissions.TabIndex = 14;
            this.cbPermissions.SelectedIndexChanged += new EventHandler(this.cbPermissions_SelectedIndexChanged);
            // 
            // lblPermissions
            // 
            this.lblPermissions.Anchor = AnchorStyles.Left;
            this.lblPermissions.AutoSize = true;
            this.lblPermissions.Location = new Point(4, 173);
            this.lblPermissions.Name = "lblPermissions";
            this.lblPermissions.Size = new Size(65, 13);
            this.lblPermissions.TabIndex = 15;
            this.lblPermissions.Text = "Permissions:";
            // 
            // tbLogin
            // 
            this.tbLogin.Location = new Point(125, 137);
            this.tbLogin.Name = "tbLogin";
            this.tbLogin.Size = new Size(348, 20);
            this.tbLogin.TabIndex = 16;
            this.tbLogin.TextChanged += new EventHandler(this.tbLogin_TextChanged);
            // 
            // lbPermList
            // 
            this.lbPermList.Anchor = AnchorStyles.Left;
            this.lbPermList.AutoSize = true;
            this.lbPermList.Location = new Point(4, 242);
            this.lbPermList.Name = "lbPermList";
            this.lbPermList.Size = new Size(75, 13);
            this.lbPermList.TabIndex = 17;
            this.lbPermList.Text = "Permission list:";
            // 
            // lbPermissions
            // 
            this.lbPermissions.FormattingEnabled = true;
            this.lbPermissions.Location = new Point(125, 199);
            this.lbPermissions.Name = "lbPermissions";
            this.lbPermissions.Size = new Size(348, 95);
            this.lbPermissions.TabIndex = 18;
            // 
            // code_signing
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(610, 714);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "code_signing";
            this.Text = "Code signing";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.flowLayoutPanel7.ResumeLayout(false);
            this.flowLayoutPanel7.PerformLayout();
            this.ResumeLayout(false);
        }

        private static string QuoteName(string value)
        {
            // Doubles ']' so the value stays inside [...], for example a]b becomes a]]b; null
            // gives an empty name.
            return value == null ? string.Empty : value.Replace("]", "]]");
        }

        private static string QuoteString(string value)
        {
            // Doubles quotes for a '...' literal, so O'Brien becomes O''Brien.
            return value == null ? string.Empty : value.Replace("'", "''");
        }

        /// <summary>
        /// Rebuilds the whole script from the current field values on every change and only
        /// displays it in tbCommand; nothing is executed here.
        /// </summary>
        protected override void Write()
        {
            // A new builder on each call means text from earlier field values never carries into
            // the new script.
            StringBuilder commandText = new StringBuilder();

            // The certificate is made in the procedure's database, where the signature needs it.
            commandText.AppendLine("USE [" + QuoteName(dbContext.Database) + "];");

            commandText.AppendLine("BEGIN TRY");
            commandText.AppendLine("   BEGIN TRANSACTION");
            commandText.AppendLine("");
            commandText.AppendLine("   CREATE CERTIFICATE [" + QuoteName(tbName.Text) + "]");
            commandText.AppendLine("      ENCRYPTION BY PASSWORD = '" + QuoteString(tbEncryptPassword.Text) + "'");
            commandText.AppendLine("      WITH SUBJECT = '" + QuoteString(tbSubject.Text) + "';");
            commandText.AppendLine("");
            // The password that encrypts the private key is given again here, because signing has
            // to open that key.
            commandText.AppendLine("   ADD SIGNATURE TO OBJECT::" + cbProcedure.Text + "");
            commandText.AppendLine("      BY CERTIFICATE [" + QuoteName(tbName.Text) + "]");
            commandText.AppendLine("      WITH PASSWORD = '" + QuoteString(tbEncryptPassword.Text) + "';");
            commandText.AppendLine("");
            // The private key is dropped only after ADD SIGNATURE, which needs it; CREATE LOGIN
            // then uses just the public key.
            commandText.AppendLine("   ALTER CERTIFICATE [" + QuoteName(tbName.Text) + "]");
            commandText.AppendLine("      REMOVE PRIVATE KEY;");
            commandText.AppendLine("");
            // A login can only be created from a certificate that lives in master, so the public
            // key is copied there.
            commandText.AppendLine("   DECLARE @certificate nvarchar(max)");
            // The name sits in brackets inside a string literal, so ] is doubled first and '
            // second: a]b'c becomes a]]b''c. CONVERT style 1 turns the encoded certificate into
            // 0x-prefixed hex, which completes the FROM BINARY clause.
            commandText.AppendLine("   SET @certificate = 'CREATE CERTIFICATE [" + QuoteString(QuoteName(tbName.Text)) + "] FROM BINARY = '");
            commandText.AppendLine("      + CONVERT(nvarchar(max), CERTENCODED(CERT_ID('" + QuoteString(tbName.Text) + "')), 1)");
            // After USE MASTER, both the dynamic CREATE CERTIFICATE and the CREATE LOGIN below run
            // in master.
            commandText.AppendLine("   USE MASTER;");
            commandText.AppendLine("   EXEC (@certificate)");
            commandText.AppendLine("");
            commandText.AppendLine("   CREATE LOGIN [" + QuoteName(tbLogin.Text) + "]");
            commandText.AppendLine("      FROM CERTIFICATE [" + QuoteName(tbName.Text) + "];");
            commandText.AppendLine("");

            if (lbPermissions.Items.Count > 0)
            {
                // The string cast holds because cbPermissions_SelectedIndexChanged adds only
                // strings to this list.
                foreach (string item in lbPermissions.Items)
                {
                    // Skips the DataRowView type name, which is what the combo's Text holds when a
                    // bound row is selected before DisplayMember is set.
                    if(item != typeof(System.Data.DataRowView).ToString())
                        commandText.AppendLine("   GRANT " + item + " TO [" + QuoteName(tbLogin.Text) + "];");
                }
            }

            commandText.AppendLine("");
            commandText.AppendLine("   COMMIT TRANSACTION");
            commandText.AppendLine("END TRY");
            commandText.AppendLine("BEGIN CATCH");
            // Rolling back undoes every step, so a failure leaves no half-made certificate or
            // login.
            commandText.AppendLine("   ROLLBACK TRANSACTION");

            commandText.AppendLine("   DECLARE @e nvarchar(max)");
            commandText.AppendLine("   SET @e = error_message()");
            // The message is passed as a '%s' argument so any % characters in it are not read as
            // format codes.
            commandText.AppendLine("   RAISERROR('%s', 16, 1, @e)");

            commandText.AppendLine("END CATCH");

            tbCommand.Text = commandText.ToString();
        }

        /// <summary>
        /// Each change handler in this group just calls Write, so the shown script always matches
        /// the current inputs.
        /// </summary>
        private void tbName_TextChanged(object sender, EventArgs e)
        {
            Write();
        }

        private void tbEncryptPassword_TextChanged(object sender, EventArgs e)
        {
            Write();
        }

        private void tbSubject_TextChanged(object sender, EventArgs e)
        {
            Write();
        }

        private void cbProcedure_SelectedIndexChanged(object sender, EventArgs e)
        {
            Write();
        }

        private void tbLogin_TextChanged(object sender, EventArgs e)
        {
            Write();
        }

        private void cbPermissions_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each permission is added once and stays in the list.
            if (!lbPermissions.Items.Contains(cbPermissions.Text))
            {
                // Contains compares the strings exactly, so a permission picked twice leaves a
                // single entry.
                lbPermissions.Items.Add(cbPermissions.Text);
            }

            // Write runs even when nothing was added, and then it produces the same text again.
            Write();
        }
    }
}
