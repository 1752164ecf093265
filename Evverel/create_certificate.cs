/*
 * Builds a T-SQL script that creates a certificate from the choices in a Windows Forms dialog, and
 * shows the script in the read-only tbCommand box. The constructor fills the owner combo box and
 * the assembly list from the database context. After that, every checkbox, radio button and text
 * box handler calls Write, which rebuilds the whole script from the current control values rather
 * than patching it. The Enable/Disable helpers keep only the controls of the chosen method usable:
 * a new key, an existing key from an assembly, or an existing key from a file with an optional
 * private key. Names are bracket-escaped and text values quote-escaped before they are spliced
 * into the script.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Tools;

namespace Evverel
{
    /// <summary>
    /// Dialog form over a DbContext whose output is the script in tbCommand; btnOK and btnCancel
    /// set the dialog result to OK or Cancel.
    /// </summary>
    [CommandAttribute(false)]
    public class create_certificate : BaseForm
    {
        #region Constructors

        public create_certificate() { }

        /// <summary>
        /// Builds the controls first, then binds the two lists. Both show each item's Name
        /// property, and that Name is also what Write reads back through the controls' Text when it
        /// names an owner or an assembly.
        /// </summary>
        public create_certificate(DbContext dbContext)
            : base(dbContext)
        {
            InitializeComponent();
            this.cbAuthorization.DataSource = Utility.authorizations(dbContext);
            this.cbAuthorization.DisplayMember = "Name";
            this.lbAssemblies.DataSource = Utility.assemblies(dbContext);
            this.lbAssemblies.DisplayMember = "Name";
        }

        #endregion

        #region Write

        /// <summary>
        /// Regenerates the entire script on each call and overwrites tbCommand, so handlers can
        /// call it after any change and in any order. Clauses come in a fixed order: USE, CREATE
        /// CERTIFICATE name, optional AUTHORIZATION, the source or new-key clause, ACTIVE FOR
        /// BEGIN_DIALOG, then an optional BACKUP statement. For example, the name my]cert with a
        /// new key, subject O'Hara and nothing else set gives CREATE CERTIFICATE [my]]cert], WITH
        /// SUBJECT = 'O''Hara' and ACTIVE FOR BEGIN_DIALOG = OFF on separate lines.
        /// </summary>
        protected override void Write()
        {
            StringBuilder sb = new StringBuilder();

            // Switches first to the form's database, where its owners and assemblies are listed, or
            // to master when no database is selected, so the script runs there whatever database
            // the session started in.
            sb.AppendLine("USE [" + EscapeIdentifier(string.IsNullOrEmpty(this.dbContext.Database) ? "master" : this.dbContext.Database) + "];");
            sb.AppendLine();
            // An empty name box still produces the statement, with empty brackets.
            sb.AppendLine("CREATE CERTIFICATE [" + EscapeIdentifier(this.tbName.Text) + "]");

            // Read only while the checkbox is ticked; through DisplayMember, cbAuthorization.Text
            // is the Name of the selected item.
            if (this.chAuthorization.Checked)
            {
                sb.AppendLine("AUTHORIZATION [" + EscapeIdentifier(this.cbAuthorization.Text) + "]");
            }

            // rbFromExisting and rbNewKey share groupBox1, so exactly one of them is checked. The
            // else branch is the new-key case.
            if (this.rbFromExisting.Checked)
            {
                // rbAssembly and rbFromFile share groupBox2, so the else branch is the file case;
                // lbAssemblies.Text is the Name of the selected assembly.
                if (this.rbAssembly.Checked)
                {
                    sb.AppendLine("FROM ASSEMBLY [" + EscapeIdentifier(this.lbAssemblies.Text) + "]");
                }
                else
                {
                    // The file clause is collected in one string and appended as a single line, so
                    // the private key options stay on the same line as the file path.
                    string data = "";

                    if (this.cbExecutable.Checked)
                    {
                        data += "FROM EXECUTABLE FILE = ";
                    }
                    else
                    {
                        data += "FROM FILE = ";
                    }

                    data += "'" + EscapeLiteral(this.tbFileName.Text) + "' ";

                    // FILE comes first inside the parentheses, so each optional password clause
                    // starts with its own comma; with both password boxes empty the clause holds
                    // only the key file path.
                    if (this.cbprivateKey.Checked)
                    {
                        data += " WITH PRIVATE KEY (FILE = '" + EscapeLiteral(this.tbPrivatekeyFile.Text) + "' ";

                        if (this.tbDecryptPrivateKey.Text != string.Empty)
                        {
                            data += ", DECRYPTION BY PASSWORD = '" + EscapeLiteral(this.tbDecryptPrivateKey.Text) + "' ";
                        }

                        if (this.tbEncryptPrivateKey.Text != string.Empty)
                        {
                            data += ", ENCRYPTION BY PASSWORD = '" + EscapeLiteral(this.tbEncryptPrivateKey.Text) + "' ";
                        }

                        data += ")";
                    }

                    sb.AppendLine(data);
                }
            }
            else
            {
                // The password line, when present, goes before WITH SUBJECT; the subject line is
                // written in every case, even with an empty subject.
                if (this.tbEncryptPassword.Text != string.Empty)
                {
                    sb.AppendLine("ENCRYPTION BY PASSWORD = '" + EscapeLiteral(this.tbEncryptPassword.Text) + "' ");
                }

                sb.AppendLine("WITH SUBJECT = '" + EscapeLiteral(this.tbSubject.Text) + "' ");

                // Start and expiry values are inserted as typed, without parsing; each line starts
                // with a comma so that it continues the WITH SUBJECT list.
                if (this.tbFrom.Text != string.Empty)
                {
                    sb.AppendLine(", START_DATE = '" + EscapeLiteral(this.tbFrom.Text) + "' ");
                }

                if (this.tbExpiry.Text != string.Empty)
                {
                    sb.AppendLine(", EXPIRY_DATE = '" + EscapeLiteral(this.tbExpiry.Text) + "' ");
                }
            }

            // Emitted on every path, as ON or OFF, so the script always states this setting.
            if (this.cbActive.Checked)
            {
                sb.AppendLine("ACTIVE FOR BEGIN_DIALOG = ON");
            }
            else
            {
                sb.AppendLine("ACTIVE FOR BEGIN_DIALOG = OFF");
            }

            // An empty backup path leaves the script as a single CREATE statement. Otherwise a
            // semicolon ends that statement, and BACKUP reuses tbName, escaped the same way, so
            // the backup names the certificate just created.
            if (this.tbBackup.Text != string.Empty)
            {
                sb.AppendLine(";");
                sb.AppendLine("BACKUP CERTIFICATE [" + EscapeIdentifier(this.tbName.Text) + "] TO FILE = '" + EscapeLiteral(this.tbBackup.Text) + "';");
            }

            this.tbCommand.Text = sb.ToString();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Doubles each closing bracket so the value stays inside the [ ] delimiters, for example
        /// a]b becomes a]]b; null becomes an empty string.
        /// </summary>
        private static string EscapeIdentifier(string value)
        {
            return (value ?? string.Empty).Replace("]", "]]");
        }

        /// <summary>
        /// Doubles each single quote for use inside a quoted string, for example O'Hara becomes
        /// O''Hara; null becomes an empty string.
        /// </summary>
        private static string EscapeLiteral(string value)
        {
            return (value ?? string.Empty).Replace("'", "''");
        }

        /// <summary>
        /// Used for the new-key method: enables the password, subject and date boxes and locks the
        /// assembly/file choice, which applies only to an existing key.
        /// </summary>
        private void EnableNewKey()
        {
            this.lblEncryptPassword.Enabled = true;
            this.tbEncryptPassword.Enabled = true;

            this.lblSubject.Enabled = true;
            this.tbSubject.Enabled = true;

            this.lblFrom.Enabled = true;
            this.tbFrom.Enabled = true;

            this.lblExpiry.Enabled = true;
            this.tbExpiry.Enabled = true;

            this.rbAssembly.Enabled = false;
            this.rbFromFile.Enabled = false;
        }

        /// <summary>
        /// Clears the new-key boxes as it disables them, so a later switch back to a new key starts
        /// empty. Each Text assignment that changes a value raises that box's TextChanged handler,
        /// which calls Write again.
        /// </summary>
        private void DisableNewKey()
        {
            this.lblEncryptPassword.Enabled = false;
            this.tbEncryptPassword.Enabled = false;
            this.tbEncryptPassword.Text = "";

            this.lblSubject.Enabled = false;
            this.tbSubject.Enabled = false;
            this.tbSubject.Text = "";

            this.lblFrom.Enabled = false;
            this.tbFrom.Enabled = false;
            this.tbFrom.Text = "";

            this.lblExpiry.Enabled = false;
            this.tbExpiry.Enabled = false;
            this.tbExpiry.Text = "";

            this.rbAssembly.Enabled = true;
            this.rbFromFile.Enabled = true;
        }

        private void EnableFromAssembly()
        {
            this.lblAssemblies.Enabled = true;
            this.lbAssemblies.Enabled = true;
        }

        private void DisableFromAssembly()
        {
            this.lblAssemblies.Enabled = false;
            this.lbAssemblies.Enabled = false;
        }

        /// <summary>
        /// Enables the file path controls and the private-key checkbox, but leaves the private key
        /// path and password controls disabled; only EnablePrivateKey turns them on.
        /// </summary>
        private void EnableFromFile()
        {
            this.cbExecutable.Enabled = true;
            this.lblFileNameExec.Enabled = true;
            this.tbFileName.Enabled = true;
            this.btnFilename.Enabled = true;

            this.cbprivateKey.Enabled = true;

            this.lblPathPrivateKey.Enabled = false;
            this.tbPrivatekeyFile.Enabled = false;
            this.btnprivateKey.Enabled = false;

            this.lblDecryptPrivateKey.Enabled = false;
            this.tbDecryptPrivateKey.Enabled = false;

            this.lblEncryptPrivateKey.Enabled = false;
            this.tbEncryptPrivateKey.Enabled = false;
        }

        /// <summary>
        /// Disables these controls without clearing their text; Write reads them only in the file
        /// branch.
        /// </summary>
        private void DisableFromFile()
        {
            this.cbExecutable.Enabled = false;
            this.lblFileNameExec.Enabled = false;
            this.tbFileName.Enabled = false;
            this.btnFilename.Enabled = false;

            this.cbprivateKey.Enabled = false;

            this.lblPathPrivateKey.Enabled = false;
            this.tbPrivatekeyFile.Enabled = false;
            this.btnprivateKey.Enabled = false;

            this.lblDecryptPrivateKey.Enabled = false;
            this.tbDecryptPrivateKey.Enabled = false;

            this.lblEncryptPrivateKey.Enabled = false;
            this.tbEncryptPrivateKey.Enabled = false;
        }

        private void EnablePrivateKey()
        {
            this.lblPathPrivateKey.Enabled = true;
            this.tbPrivatekeyFile.Enabled = true;
            this.btnprivateKey.Enabled = true;

            this.lblDecryptPrivateKey.Enabled = true;
            this.tbDecryptPrivateKey.Enabled = true;

            this.lblEncryptPrivateKey.Enabled = true;
            this.tbEncryptPrivateKey.Enabled = true;
        }

        /// <summary>
        /// Keeps any typed private key values; once cbprivateKey is unchecked, Write leaves out the
        /// WITH PRIVATE KEY clause.
        /// </summary>
        private void DisablePrivateKey()
        {
            this.lblPathPrivateKey.Enabled = false;
            this.tbPrivatekeyFile.Enabled = false;
            this.btnprivateKey.Enabled = false;

            this.lblDecryptPrivateKey.Enabled = false;
            this.tbDecryptPrivateKey.Enabled = false;

            this.lblEncryptPrivateKey.Enabled = false;
            this.tbEncryptPrivateKey.Enabled = false;
        }

        #endregion

        #region Events

        /// <summary>
        /// Switching the method unchecks one radio button and checks the other. This handler and
        /// rbFromExisting_CheckedChanged both run, each ending with Write.
        /// </summary>
        private void rbNewKey_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rbNewKey.Checked)
            {
                this.EnableNewKey();
                this.DisableFromFile();
                this.DisableFromAssembly();
            }
            else
            {
                this.DisableNewKey();

                if (this.rbFromFile.Checked)
                {
                    this.EnableFromFile();
                    this.DisableFromAssembly();
                }
                else
                {
                    this.EnableFromAssembly();
                    this.DisableFromFile();
                }
            }

            this.Write();
        }

        /// <summary>
        /// Runs alongside rbNewKey_CheckedChanged when the method changes. On the existing-key side
        /// it picks the assembly or file controls from the current choice in groupBox2, which
        /// DisableNewKey makes selectable.
        /// </summary>
        private void rbFromExisting_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rbFromExisting.Checked)
            {
                if (this.rbFromFile.Checked)
                {
                    this.EnableFromFile();
                    this.DisableFromAssembly();
                }
                else
                {
                    this.DisableFromFile();
                    this.EnableFromAssembly();
                }
            }
            else
            {
                this.EnableNewKey();
                this.DisableFromFile();
                this.DisableFromAssembly();
            }

            this.Write();
        }

        /// <summary>
        /// rbAssembly and rbFromFile share groupBox2, so this handler and rbFromFile_CheckedChanged
        /// both fire on a switch. They reach the same control state, and Write runs once in each.
        /// </summary>
        private void rbAssembly_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rbAssembly.Checked)
            {
                this.EnableFromAssembly();
                this.DisableFromFile();
            }
            else
            {
                this.DisableFromAssembly();
                this.EnableFromFile();
            }

            this.Write();
        }

        /// <summary>
        /// Does the same as rbAssembly_CheckedChanged, seen from the file side.
        /// </summary>
        private void rbFromFile_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rbFromFile.Checked)
            {
                this.EnableFromFile();
                this.DisableFromAssembly();
            }
            else
            {
                this.DisableFromFile();
                this.EnableFromAssembly();
            }

            this.Write();
        }

        /// <summary>
        /// Only toggles the private-key controls; whether the clause is emitted depends on
        /// cbprivateKey.Checked when Write runs.
        /// </summary>
        private void cbprivateKey_CheckedChanged(object sender, EventArgs e)
        {
            if (this.cbprivateKey.Checked)
            {
                this.EnablePrivateKey();
            }
            else
            {
                this.DisablePrivateKey();
            }

            this.Write();
        }

        /// <summary>
        /// This and each text or checkbox handler below only rebuild the script, so the preview
        /// follows every keystroke.
        /// </summary>
        private void tbFileName_TextChanged(object sender, EventArgs e)
        {
            this.Write();
        }

        private void tbPrivatekeyFile_TextChanged(object sender, EventArgs e)
        {
            this.Write();
        }

        private void tbDecryptPrivateKey_TextChanged(object sender, EventArgs e)
        {
            this.Write();
        }

        private void tbEncryptPrivateKey_TextChanged(object sender, EventArgs e)
        {
            this.Write();
        }

        private void tbEncryptPassword_TextChanged(object sender, EventArgs e)
        {
            this.Write();
        }

        private void tbSubject_TextChanged(object sender, EventArgs e)
        {
            this.Write();
        }

        private void tbFrom_TextChanged(object sender, EventArgs e)
        {
            this.Write();
        }

        private void tbExpiry_TextChanged(object sender, EventArgs e)
        {
            this.Write();
        }

        private void cbActive_CheckedChanged(object sender, EventArgs e)
        {
            this.Write();
        }

        private void chAuthorization_CheckedChanged(object sender, EventArgs e)
        {
            // Keeps the owner list usable only while the checkbox is ticked, matching when Write
            // emits AUTHORIZATION.
            this.cbAuthorization.Enabled = this.chAuthorization.Checked;
            this.Write();
        }

        private void cbAuthorization_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.Write();
        }

        private void tbName_TextChanged(object sender, EventArgs e)
        {
            this.Write();
        }

        private void btnFilename_Click(object sender, EventArgs e)
        {
            // On OK, the new path changes tbFileName.Text, whose TextChanged handler already calls
            // Write. The Write call after the dialog also runs on Cancel, where it rebuilds the
            // same script. With AddExtension, a typed name without an extension gets .cer.
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.AddExtension = true;
            dialog.CheckFileExists = true;
            dialog.CheckPathExists = true;
            dialog.DefaultExt = ".cer";
            dialog.Multiselect = false;

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                this.tbFileName.Text = dialog.FileName;
            }

            this.Write();
        }

        private void btnprivateKey_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.AddExtension = true;
            dialog.CheckFileExists = true;
            dialog.CheckPathExists = true;
            dialog.Multiselect = false;

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                this.tbPrivatekeyFile.Text = dialog.FileName;
            }

            this.Write();
        }

        private void cbExecutable_CheckedChanged(object sender, EventArgs e)
        {
            this.Write();
        }

        private void tbBackup_TextChanged(object sender, EventArgs e)
        {
            this.Write();
        }

        private void btnBackup_Click(object sender, EventArgs e)
        {
            // There is no explicit Write here: assigning a different path to tbBackup.Text raises
            // tbBackup_TextChanged, which rebuilds the script.
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.AddExtension = true;
            dialog.CheckPathExists = true;
            dialog.DefaultExt = ".cer";

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                this.tbBackup.Text = dialog.FileName;
            }
        }

        #endregion

        #region Dispose

        /// <summary>
        /// The null check skips components when no container was created, then the base form
        /// disposes itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Designer

        /// <summary>
        /// Sets the starting state: new key selected, the existing-key sub-choice preset to
        /// assembly but disabled along with every assembly and file control, and the owner list
        /// disabled until chAuthorization is ticked. Each Checked value is set before its
        /// CheckedChanged handler is attached, so none of those handlers runs here.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(create_certificate));
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.flowLayoutPanel1 = new FlowLayoutPanel();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this.tbCommand = new TextBox();
            this.tableLayoutPanel3 = new TableLayoutPanel();
            this.lblName = new Label();
            this.chAuthorization = new CheckBox();
            this.tbName = new TextBox();
            this.cbAuthorization = new ComboBox();
            this.flowLayoutPanel2 = new FlowLayoutPanel();
            this.groupBox2 = new GroupBox();
            this.rbAssembly = new RadioButton();
            this.rbFromFile = new RadioButton();
            this.flowLayoutPanel4 = new FlowLayoutPanel();
            this.flowLayoutPanel5 = new FlowLayoutPanel();
            this.lblAssemblies = new Label();
            this.lbAssemblies = new ListBox();
            this.flowLayoutPanel6 = new FlowLayoutPanel();
            this.cbExecutable = new CheckBox();
            this.lblFileNameExec = new Label();
            this.tbFileName = new TextBox();
            this.btnFilename = new Button();
            this.cbprivateKey = new CheckBox();
            this.lblPathPrivateKey = new Label();
            this.tbPrivatekeyFile = new TextBox();
            this.btnprivateKey = new Button();
            this.lblDecryptPrivateKey = new Label();
            this.tbDecryptPrivateKey = new TextBox();
            this.lblEncryptPrivateKey = new Label();
            this.tbEncryptPrivateKey = new TextBox();
            this.flowLayoutPanel3 = new FlowLayoutPanel();
            this.groupBox1 = new GroupBox();
            this.rbNewKey = new RadioButton();
            this.rbFromExisting = new RadioButton();
            this.flowLayoutPanel7 = new FlowLayoutPanel();
            this.lblEncryptPassword = new Label();
            this.tbEncryptPassword = new TextBox();
            this.lblSubject = new Label();
            this.tbSubject = new TextBox();
            this.lblFrom = new Label();
            this.tbFrom = new TextBox();
            this.lblExpiry = new Label();
            this.tbExpiry = new TextBox();
            this.cbActive = new CheckBox();
            this.flowLayoutPanel8 = new FlowLayoutPanel();
            this.lblBackup = new Label();
            this.tbBackup = new TextBox();
            this.btnBackup = new Button();

            this.tableLayoutPanel1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.flowLayoutPanel4.SuspendLayout();
            this.flowLayoutPanel5.SuspendLayout();
            this.flowLayoutPanel6.SuspendLayout();
            this.flowLayoutPanel3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.flowLayoutPanel7.SuspendLayout();
            this.flowLayoutPanel8.SuspendLayout();

            this.SuspendLayout();

            // tableLayoutPanel1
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
            this.tableLayoutPanel1.Size = new Size(599, 761);
            this.tableLayoutPanel1.TabIndex = 4;

            // flowLayoutPanel1
            this.flowLayoutPanel1.Controls.Add(this.btnOK);
            this.flowLayoutPanel1.Controls.Add(this.btnCancel);
            this.flowLayoutPanel1.Dock = DockStyle.Fill;
            this.flowLayoutPanel1.Location = new Point(502, 3);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new Size(94, 755);
            this.flowLayoutPanel1.TabIndex = 0;

            // btnOK
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new Point(3, 3);
            this.btnOK.Name = "btnOK";
            this.btnOK.Padding = new Padding(3, 0, 0, 0);
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;

            // btnCancel
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(3, 32);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Padding = new Padding(10, 0, 0, 0);
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;

            // tableLayoutPanel2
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
            this.tableLayoutPanel2.Size = new Size(493, 755);
            this.tableLayoutPanel2.TabIndex = 1;

            // tbCommand
            this.tbCommand.BackColor = System.Drawing.Color.White;
            this.tbCommand.Dock = DockStyle.Fill;
            this.tbCommand.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.tbCommand.ForeColor = System.Drawing.Color.Black;
            this.tbCommand.Location = new Point(3, 558);
            this.tbCommand.Multiline = true;
            this.tbCommand.Name = "tbCommand";
            this.tbCommand.ReadOnly = true;
            this.tbCommand.Size = new Size(487, 194);
            this.tbCommand.TabIndex = 0;

            // tableLayoutPanel3
            this.tableLayoutPanel3.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel3.ColumnCount = 2;
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120F));
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.lblName, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.chAuthorization, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.tbName, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.cbAuthorization, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.flowLayoutPanel2, 1, 2);
            this.tableLayoutPanel3.Controls.Add(this.flowLayoutPanel4, 1, 3);
            this.tableLayoutPanel3.Controls.Add(this.flowLayoutPanel3, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.flowLayoutPanel7, 1, 4);
            this.tableLayoutPanel3.Controls.Add(this.cbActive, 1, 5);
            this.tableLayoutPanel3.Controls.Add(this.flowLayoutPanel8, 1, 6);
            this.tableLayoutPanel3.Dock = DockStyle.Fill;
            this.tableLayoutPanel3.Location = new Point(3, 3);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 7;
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 78F));
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 240F));
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 100F));
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel3.Size = new Size(487, 549);
            this.tableLayoutPanel3.TabIndex = 1;

            // lblName
            this.lblName.Anchor = AnchorStyles.Left;
            this.lblName.AutoSize = true;
            this.lblName.Location = new Point(4, 9);
            this.lblName.Name = "lblName";
            this.lblName.Size = new Size(86, 13);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "Certificate name:";

            // chAuthorization
            this.chAuthorization.Anchor = AnchorStyles.Left;
            this.chAuthorization.AutoSize = true;
            this.chAuthorization.Location = new Point(4, 38);
            this.chAuthorization.Name = "chAuthorization";
            this.chAuthorization.Size = new Size(87, 17);
            this.chAuthorization.TabIndex = 1;
            this.chAuthorization.Text = "Autorization?";
            this.chAuthorization.UseVisualStyleBackColor = true;
            this.chAuthorization.CheckedChanged += new EventHandler(chAuthorization_CheckedChanged);

            // tbName
            this.tbName.Anchor = AnchorStyles.Left;
            this.tbName.Location = new Point(125, 6);
            this.tbName.Name = "tbName";
            this.tbName.Size = new Size(353, 20);
            this.tbName.TabIndex = 3;
            this.tbName.TextChanged += new EventHandler(tbName_TextChanged);

            // cbAuthorization
            this.cbAuthorization.Anchor = AnchorStyles.Left;
            this.cbAuthorization.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbAuthorization.Enabled = false;
            this.cbAuthorization.FormattingEnabled = true;
            this.cbAuthorization.Location = new Point(125, 36);
            this.cbAuthorization.Name = "cbAuthorization";
            this.cbAuthorization.Size = new Size(353, 21);
            this.cbAuthorization.TabIndex = 4;
            this.cbAuthorization.SelectedIndexChanged += new EventHandler(cbAuthorization_SelectedIndexChanged);

            // flowLayoutPanel2
            this.flowLayoutPanel2.Controls.Add(this.groupBox2);
            this.flowLayoutPanel2.Dock = DockStyle.Fill;
            this.flowLayoutPanel2.Location = new Point(125, 66);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new Size(358, 72);
            this.flowLayoutPanel2.TabIndex = 7;

            // groupBox2
            this.groupBox2.Controls.Add(this.rbAssembly);
            this.groupBox2.Controls.Add(this.rbFromFile);
            this.groupBox2.Location = new Point(3, 3);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(350, 69);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;

            // rbAssembly
            this.rbAssembly.AutoSize = true;
            this.rbAssembly.Checked = true;
            this.rbAssembly.Enabled = false;
            this.rbAssembly.Location = new Point(25, 28);
            this.rbAssembly.Name = "rbAssembly";
            this.rbAssembly.Size = new Size(91, 17);
            this.rbAssembly.TabIndex = 1;
            this.rbAssembly.TabStop = true;
            this.rbAssembly.Text = "from assembly";
            this.rbAssembly.UseVisualStyleBackColor = true;
            this.rbAssembly.CheckedChanged += new EventHandler(rbAssembly_CheckedChanged);

            // rbFromFile
            this.rbFromFile.AutoSize = true;
            this.rbFromFile.Enabled = false;
            this.rbFromFile.Location = new Point(191, 28);
            this.rbFromFile.Name = "rbFromFile";
            this.rbFromFile.Size = new Size(61, 17);
            this.rbFromFile.TabIndex = 0;
            this.rbFromFile.Text = "from file";
            this.rbFromFile.UseVisualStyleBackColor = true;
            this.rbFromFile.CheckedChanged += new EventHandler(rbFromFile_CheckedChanged);

            // flowLayoutPanel4
            this.flowLayoutPanel4.Controls.Add(this.flowLayoutPanel5);
            this.flowLayoutPanel4.Controls.Add(this.flowLayoutPanel6);
            this.flowLayoutPanel4.Location = new Point(125, 145);
            this.flowLayoutPanel4.Name = "flowLayoutPanel4";
            this.flowLayoutPanel4.Size = new Size(358, 231);
            this.flowLayoutPanel4.TabIndex = 8;

            // flowLayoutPanel5
            this.flowLayoutPanel5.Controls.Add(this.lblAssemblies);
            this.flowLayoutPanel5.Controls.Add(this.lbAssemblies);
            this.flowLayoutPanel5.Location = new Point(3, 3);
            this.flowLayoutPanel5.Name = "flowLayoutPanel5";
            this.flowLayoutPanel5.Size = new Size(172, 228);
            this.flowLayoutPanel5.TabIndex = 0;

            // lblAssemblies
            this.lblAssemblies.AutoSize = true;
            this.lblAssemblies.Enabled = false;
            this.lblAssemblies.Location = new Point(3, 0);
            this.lblAssemblies.Name = "lblAssemblies";
            this.lblAssemblies.Size = new Size(77, 13);
            this.lblAssemblies.TabIndex = 0;
            this.lblAssemblies.Text = "Assemblies list:";

            // lbAssemblies
            this.lbAssemblies.Enabled = false;
            this.lbAssemblies.FormattingEnabled = true;
            this.lbAssemblies.Location = new Point(3, 16);
            this.lbAssemblies.Name = "lbAssemblies";
            this.lbAssemblies.Size = new Size(169, 199);
            this.lbAssemblies.TabIndex = 1;

            // flowLayoutPanel6
            this.flowLayoutPanel6.Controls.Add(this.cbExecutable);
            this.flowLayoutPanel6.Controls.Add(this.lblFileNameExec);
            this.flowLayoutPanel6.Controls.Add(this.tbFileName);
            this.flowLayoutPanel6.Controls.Add(this.btnFilename);
            this.flowLayoutPanel6.Controls.Add(this.cbprivateKey);
            this.flowLayoutPanel6.Controls.Add(this.lblPathPrivateKey);
            this.flowLayoutPanel6.Controls.Add(this.tbPrivatekeyFile);
            this.flowLayoutPanel6.Controls.Add(this.btnprivateKey);
            this.flowLayoutPanel6.Controls.Add(this.lblDecryptPrivateKey);
            this.flowLayoutPanel6.Controls.Add(this.tbDecryptPrivateKey);
            this.flowLayoutPanel6.Controls.Add(this.lblEncryptPrivateKey);
            this.flowLayoutPanel6.Controls.Add(this.tbEncryptPrivateKey);
            this.flowLayoutPanel6.Location = new Point(181, 3);
            this.flowLayoutPanel6.Name = "flowLayoutPanel6";
            this.flowLayoutPanel6.Size = new Size(172, 228);
            this.flowLayoutPanel6.TabIndex = 1;

            // cbExecutable
            this.cbExecutable.AutoSize = true;
            this.cbExecutable.Enabled = false;
            this.cbExecutable.Location = new Point(3, 3);
            this.cbExecutable.Name = "cbExecutable";
            this.cbExecutable.Size = new Size(133, 17);
            this.cbExecutable.TabIndex = 0;
            this.cbExecutable.Text = "Executable?                ";
            this.cbExecutable.UseVisualStyleBackColor = true;
            this.cbExecutable.CheckedChanged += new EventHandler(cbExecutable_CheckedChanged);

            // lblFileNameExec
            this.lblFileNameExec.AutoSize = true;
            this.lblFileNameExec.Enabled = false;
            this.lblFileNameExec.Location = new Point(3, 23);
            this.lblFileNameExec.Name = "lblFileNameExec";
            this.lblFileNameExec.Size = new Size(55, 13);
            this.lblFileNameExec.TabIndex = 1;
            this.lblFileNameExec.Text = "File name:";

            // tbFileName
            this.tbFileName.Enabled = false;
            this.tbFileName.Location = new Point(3, 39);
            this.tbFileName.Name = "tbFileName";
            this.tbFileName.Size = new Size(132, 20);
            this.tbFileName.TabIndex = 2;
            this.tbFileName.TextChanged += new EventHandler(tbFileName_TextChanged);

            // btnFilename
            this.btnFilename.Enabled = false;
            this.btnFilename.Location = new Point(141, 39);
            this.btnFilename.Name = "btnFilename";
            this.btnFilename.Size = new Size(26, 23);
            this.btnFilename.TabIndex = 3;
            this.btnFilename.Text = "...";
            this.btnFilename.UseVisualStyleBackColor = true;
            this.btnFilename.Click += new EventHandler(btnFilename_Click);

            // cbprivateKey
            this.cbprivateKey.AutoSize = true;
            this.cbprivateKey.Enabled = false;
            this.cbprivateKey.Location = new Point(3, 68);
            this.cbprivateKey.Name = "cbprivateKey";
            this.cbprivateKey.Size = new Size(109, 17);
            this.cbprivateKey.TabIndex = 4;
            this.cbprivateKey.Text = "With private key?";
            this.cbprivateKey.UseVisualStyleBackColor = true;
            this.cbprivateKey.CheckedChanged += new EventHandler(cbprivateKey_CheckedChanged);

            // lblPathPrivateKey
            this.lblPathPrivateKey.AutoSize = true;
            this.lblPathPrivateKey.Enabled = false;
            this.lblPathPrivateKey.Location = new Point(3, 88);
            this.lblPathPrivateKey.Name = "lblPathPrivateKey";
            this.lblPathPrivateKey.Size = new Size(99, 13);
            this.lblPathPrivateKey.TabIndex = 7;
            this.lblPathPrivateKey.Text = "Path to private key:";

            // tbPrivatekeyFile
            this.tbPrivatekeyFile.Enabled = false;
            this.tbPrivatekeyFile.Location = new Point(3, 104);
            this.tbPrivatekeyFile.Name = "tbPrivatekeyFile";
            this.tbPrivatekeyFile.Size = new Size(132, 20);
            this.tbPrivatekeyFile.TabIndex = 5;
            this.tbPrivatekeyFile.TextChanged += new EventHandler(tbPrivatekeyFile_TextChanged);

            // btnprivateKey
            this.btnprivateKey.Enabled = false;
            this.btnprivateKey.Location = new Point(141, 104);
            this.btnprivateKey.Name = "btnprivateKey";
            this.btnprivateKey.Size = new Size(26, 23);
            this.btnprivateKey.TabIndex = 6;
            this.btnprivateKey.Text = "...";
            this.btnprivateKey.UseVisualStyleBackColor = true;
            this.btnprivateKey.Click += new EventHandler(btnprivateKey_Click);

            // lblDecryptPrivateKey
            this.lblDecryptPrivateKey.AutoSize = true;
            this.lblDecryptPrivateKey.Enabled = false;
            this.lblDecryptPrivateKey.Location = new Point(3, 130);
            this.lblDecryptPrivateKey.Name = "lblDecryptPrivateKey";
            this.lblDecryptPrivateKey.Size = new Size(123, 13);
            this.lblDecryptPrivateKey.TabIndex = 8;
            this.lblDecryptPrivateKey.Text = "Decryption by password:";

            // tbDecryptPrivateKey
            this.tbDecryptPrivateKey.Enabled = false;
            this.tbDecryptPrivateKey.Location = new Point(3, 146);
            this.tbDecryptPrivateKey.Name = "tbDecryptPrivateKey";
            this.tbDecryptPrivateKey.Size = new Size(164, 20);
            this.tbDecryptPrivateKey.TabIndex = 9;
            this.tbDecryptPrivateKey.TextChanged += new EventHandler(tbDecryptPrivateKey_TextChanged);

            // lblEncryptPrivateKey
            this.lblEncryptPrivateKey.AutoSize = true;
            this.lblEncryptPrivateKey.Enabled = false;
            this.lblEncryptPrivateKey.Location = new Point(3, 169);
            this.lblEncryptPrivateKey.Name = "lblEncryptPrivateKey";
            this.lblEncryptPrivateKey.Size = new Size(122, 13);
            this.lblEncryptPrivateKey.TabIndex = 10;
            this.lblEncryptPrivateKey.Text = "Encryption by password:";

            // tbEncryptPrivateKey
            this.tbEncryptPrivateKey.Enabled = false;
            this.tbEncryptPrivateKey.Location = new Point(3, 185);
            this.tbEncryptPrivateKey.Name = "tbEncryptPrivateKey";
            this.tbEncryptPrivateKey.Size = new Size(164, 20);
            this.tbEncryptPrivateKey.TabIndex = 11;
            this.tbEncryptPrivateKey.TextChanged += new EventHandler(tbEncryptPrivateKey_TextChanged);

            // flowLayoutPanel3
            this.flowLayoutPanel3.Controls.Add(this.groupBox1);
            this.flowLayoutPanel3.Location = new Point(4, 66);
            this.flowLayoutPanel3.Name = "flowLayoutPanel3";
            this.flowLayoutPanel3.Size = new Size(114, 72);
            this.flowLayoutPanel3.TabIndex = 9;

            // groupBox1
            this.groupBox1.Controls.Add(this.rbNewKey);
            this.groupBox1.Controls.Add(this.rbFromExisting);
            this.groupBox1.Location = new Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(111, 69);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Method";

            // rbNewKey
            this.rbNewKey.AutoSize = true;
            this.rbNewKey.Checked = true;
            this.rbNewKey.Location = new Point(6, 41);
            this.rbNewKey.Name = "rbNewKey";
            this.rbNewKey.Size = new Size(65, 17);
            this.rbNewKey.TabIndex = 1;
            this.rbNewKey.TabStop = true;
            this.rbNewKey.Text = "new key";
            this.rbNewKey.UseVisualStyleBackColor = true;
            this.rbNewKey.CheckedChanged += new EventHandler(rbNewKey_CheckedChanged);

            // rbFromExisting
            this.rbFromExisting.AutoSize = true;
            this.rbFromExisting.Location = new Point(5, 18);
            this.rbFromExisting.Name = "rbFromExisting";
            this.rbFromExisting.Size = new Size(103, 17);
            this.rbFromExisting.TabIndex = 0;
            this.rbFromExisting.Text = "from existing key";
            this.rbFromExisting.UseVisualStyleBackColor = true;
            this.rbFromExisting.CheckedChanged += new EventHandler(rbFromExisting_CheckedChanged);

            // flowLayoutPanel7
            this.flowLayoutPanel7.Controls.Add(this.lblEncryptPassword);
            this.flowLayoutPanel7.Controls.Add(this.tbEncryptPassword);
            this.flowLayoutPanel7.Controls.Add(this.lblSubject);
            this.flowLayoutPanel7.Controls.Add(this.tbSubject);
            this.flowLayoutPanel7.Controls.Add(this.lblFrom);
            this.flowLayoutPanel7.Controls.Add(this.tbFrom);
            this.flowLayoutPanel7.Controls.Add(this.lblExpiry);
            this.flowLayoutPanel7.Controls.Add(this.tbExpiry);
            this.flowLayoutPanel7.Location = new Point(125, 386);
            this.flowLayoutPanel7.Name = "flowLayoutPanel7";
            this.flowLayoutPanel7.Size = new Size(358, 85);
            this.flowLayoutPanel7.TabIndex = 10;

            // lblEncryptPassword
            this.lblEncryptPassword.Anchor = AnchorStyles.Left;
            this.lblEncryptPassword.AutoSize = true;
            this.lblEncryptPassword.Location = new Point(3, 6);
            this.lblEncryptPassword.Name = "lblEncryptPassword";
            this.lblEncryptPassword.Size = new Size(122, 13);
            this.lblEncryptPassword.TabIndex = 0;
            this.lblEncryptPassword.Text = "Encryption by password:";

            // tbEncryptPassword
            this.tbEncryptPassword.Location = new Point(131, 3);
            this.tbEncryptPassword.Name = "tbEncryptPassword";
            this.tbEncryptPassword.Size = new Size(217, 20);
            this.tbEncryptPassword.TabIndex = 1;
            this.tbEncryptPassword.TextChanged += new EventHandler(tbEncryptPassword_TextChanged);

            // lblSubject
            this.lblSubject.Anchor = AnchorStyles.Left;
            this.lblSubject.AutoSize = true;
            this.lblSubject.Location = new Point(3, 32);
            this.lblSubject.Name = "lblSubject";
            this.lblSubject.Size = new Size(69, 13);
            this.lblSubject.TabIndex = 2;
            this.lblSubject.Text = "With subject:";

            // tbSubject
            this.tbSubject.Location = new Point(78, 29);
            this.tbSubject.Name = "tbSubject";
            this.tbSubject.Size = new Size(270, 20);
            this.tbSubject.TabIndex = 3;
            this.tbSubject.TextChanged += new EventHandler(tbSubject_TextChanged);

            // lblFrom
            this.lblFrom.Anchor = AnchorStyles.Left;
            this.lblFrom.AutoSize = true;
            this.lblFrom.Location = new Point(3, 58);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Size = new Size(57, 13);
            this.lblFrom.TabIndex = 4;
            this.lblFrom.Text = "From date:";

            // tbFrom
            this.tbFrom.Location = new Point(66, 55);
            this.tbFrom.Name = "tbFrom";
            this.tbFrom.Size = new Size(100, 20);
            this.tbFrom.TabIndex = 5;
            this.tbFrom.TextChanged += new EventHandler(tbFrom_TextChanged);

            // lblExpiry
            this.lblExpiry.Anchor = AnchorStyles.Left;
            this.lblExpiry.AutoSize = true;
            this.lblExpiry.Location = new Point(172, 58);
            this.lblExpiry.Name = "lblExpiry";
            this.lblExpiry.Size = new Size(62, 13);
            this.lblExpiry.TabIndex = 6;
            this.lblExpiry.Text = "Expiry date:";

            // tbExpiry
            this.tbExpiry.Location = new Point(240, 55);
            this.tbExpiry.Name = "tbExpiry";
            this.tbExpiry.Size = new Size(100, 20);
            this.tbExpiry.TabIndex = 7;
            this.tbExpiry.TextChanged += new EventHandler(tbExpiry_TextChanged);

            // cbActive
            this.cbActive.Anchor = AnchorStyles.Left;
            this.cbActive.AutoSize = true;
            this.cbActive.Location = new Point(125, 490);
            this.cbActive.Name = "cbActive";
            this.cbActive.Size = new Size(137, 17);
            this.cbActive.TabIndex = 11;
            this.cbActive.Text = "Active for begin dialog?";
            this.cbActive.UseVisualStyleBackColor = true;
            this.cbActive.CheckedChanged += new EventHandler(cbActive_CheckedChanged);

            // flowLayoutPanel8
            this.flowLayoutPanel8.Controls.Add(this.lblBackup);
            this.flowLayoutPanel8.Controls.Add(this.tbBackup);
            this.flowLayoutPanel8.Controls.Add(this.btnBackup);
            this.flowLayoutPanel8.Location = new Point(125, 518);
            this.flowLayoutPanel8.Name = "flowLayoutPanel8";
            this.flowLayoutPanel8.Size = new Size(353, 27);
            this.flowLayoutPanel8.TabIndex = 12;

            // lblBackup
            this.lblBackup.Anchor = AnchorStyles.Left;
            this.lblBackup.AutoSize = true;
            this.lblBackup.Location = new Point(3, 8);
            this.lblBackup.Name = "lblBackup";
            this.lblBackup.Size = new Size(75, 13);
            this.lblBackup.TabIndex = 4;
            this.lblBackup.Text = "Backup to file:";

            // tbBackup
            this.tbBackup.Location = new Point(84, 3);
            this.tbBackup.Name = "tbBackup";
            this.tbBackup.Size = new Size(232, 20);
            this.tbBackup.TabIndex = 5;
            this.tbBackup.TextChanged += new EventHandler(tbBackup_TextChanged);

            // btnBackup
            this.btnBackup.Location = new Point(322, 3);
            this.btnBackup.Name = "btnBackup";
            this.btnBackup.Size = new Size(26, 23);
            this.btnBackup.TabIndex = 6;
            this.btnBackup.Text = "...";
            this.btnBackup.UseVisualStyleBackColor = true;
            this.btnBackup.Click += new EventHandler(btnBackup_Click);

            // create_certificate
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(599, 761);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "create_certificate";
            this.Text = "CREATE CERTIFICATE";

            this.tableLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.flowLayoutPanel4.ResumeLayout(false);
            this.flowLayoutPanel5.ResumeLayout(false);
            this.flowLayoutPanel5.PerformLayout();
            this.flowLayoutPanel6.ResumeLayout(false);
            this.flowLayoutPanel6.PerformLayout();
            this.flowLayoutPanel3.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.flowLayoutPanel7.ResumeLayout(false);
            this.flowLayoutPanel7.PerformLayout();
            this.flowLayoutPanel8.ResumeLayout(false);
            this.flowLayoutPanel8.PerformLayout();
            this.ResumeLayout(false);
        }

        private TableLayoutPanel tableLayoutPanel1;
        private FlowLayoutPanel flowLayoutPanel1;
        private Button btnOK;
        private Button btnCancel;
        private TableLayoutPanel tableLayoutPanel2;
        /// <summary>
        /// Receives Write's output. It is read-only, so the script changes only through the other
        /// controls.
        /// </summary>
        private TextBox tbCommand;
        private TableLayoutPanel tableLayoutPanel3;
        private Label lblName;
        private CheckBox chAuthorization;
        private TextBox tbName;
        private ComboBox cbAuthorization;
        private FlowLayoutPanel flowLayoutPanel2;
        private FlowLayoutPanel flowLayoutPanel4;
        private FlowLayoutPanel flowLayoutPanel3;
        private GroupBox groupBox1;
        private RadioButton rbNewKey;
        private RadioButton rbFromExisting;
        private GroupBox groupBox2;
        private RadioButton rbAssembly;
        private RadioButton rbFromFile;
        private FlowLayoutPanel flowLayoutPanel5;
        private Label lblAssemblies;
        private ListBox lbAssemblies;
        private FlowLayoutPanel flowLayoutPanel6;
        private CheckBox cbExecutable;
        private Label lblFileNameExec;
        private TextBox tbFileName;
        private Button btnFilename;
        private CheckBox cbprivateKey;
        private Label lblPathPrivateKey;
        private TextBox tbPrivatekeyFile;
        private Button btnprivateKey;
        private Label lblDecryptPrivateKey;
        private TextBox tbDecryptPrivateKey;
        private Label lblEncryptPrivateKey;
        private TextBox tbEncryptPrivateKey;
        private FlowLayoutPanel flowLayoutPanel7;
        private Label lblEncryptPassword;
        private TextBox tbEncryptPassword;
        private Label lblSubject;
        private TextBox tbSubject;
        private Label lblFrom;
        private TextBox tbFrom;
        private Label lblExpiry;
        private TextBox tbExpiry;
        private CheckBox cbActive;
        private FlowLayoutPanel flowLayoutPanel8;
        private Label lblBackup;
        private TextBox tbBackup;
        private Button btnBackup;

        /// <summary>
        /// Starts null; Dispose disposes it only when it has been set.
        /// </summary>
        private IContainer components = null;
        #endregion
    }
}
