/*
 * Builds a T-SQL CREATE QUEUE statement from the form's controls and shows it in the read-only
 * command box. The constructor fills the execute-as, procedure, filegroup and schema lists from
 * the database context. Every option handler calls Write, which rebuilds the whole statement from
 * the current control state. Checking activation also shows the activation panel, and checking
 * filegroup enables the filegroup list.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace Evverel
{
    [global::Tools.CommandAttribute(true)]
    public partial class create_queue : BaseForm
    {
        /// <summary>
        /// Builds no controls, because only the constructor that takes a context calls
        /// InitializeComponent.
        /// </summary>
        public create_queue()
        {
        }
        public create_queue(Tools.DbContext dbContext)
            : base(dbContext)
        {
            // Must run before the DataSource assignments below, since it creates the combo boxes
            // they fill.
            InitializeComponent();

            cbExecuteAs.DataSource = Tools.Utility.execute_as(dbContext);
            cbExecuteAs.DisplayMember = "Name";

            cbProcedureName.DataSource = Tools.Utility.procedures(dbContext);
            cbProcedureName.DisplayMember = "Name";

            cbFileGroup.DataSource = Tools.Utility.filegroups(dbContext);
            cbFileGroup.DisplayMember = "Name";

            cbSchema.DataSource = Tools.Utility.schemas(dbContext);
            cbSchema.DisplayMember = "Name";
        }

        protected override void Write()
        {
            System.Text.StringBuilder sb = new StringBuilder();

            string schema_name = "";
            // Index 0 adds no schema prefix. Doubling "]" keeps a name such as a]b inside its
            // brackets, giving [a]]b].
            if (cbSchema.SelectedIndex > 0)
                schema_name = "[" + cbSchema.Text.Replace("]", "]]") + "].";

            sb.AppendLine("USE [" + DbContext.Database + "];");
            sb.AppendLine();
            sb.AppendLine("CREATE QUEUE " + schema_name + "[" + tbName.Text.Replace("]", "]]") + "] ");
            sb.AppendLine("WITH");

            // Each option in the WITH list ends in a comma because another option always follows
            // it.
            if (!cbStatus.Checked)
                sb.AppendLine("STATUS = OFF,");
            else
                sb.AppendLine("STATUS = ON,");

            // With activation, the retention line keeps a comma since the ACTIVATION block follows
            // it. Without activation, retention is the last option and takes no comma.
            if (cbActivation.Checked)
            {
                if (cbRetention.Checked)
                    sb.AppendLine("RETENTION = ON,");
                else
                    sb.AppendLine("RETENTION = OFF,");
                
                sb.AppendLine("ACTIVATION (");
                if (cbActivationStatus.Checked)
                    sb.AppendLine("   STATUS = ON, ");
                else
                    sb.AppendLine("   STATUS = OFF, ");
                
                sb.AppendLine("   PROCEDURE_NAME = " + cbProcedureName.Text + ", ");
                sb.AppendLine("   MAX_QUEUE_READERS = " + tbMaxQueueReaders.Text + ", ");
                // SELF and OWNER are written bare as keywords. Any other name becomes a quoted
                // string with single quotes doubled, so O'Neil becomes 'O''Neil'.
                if (cbExecuteAs.Text == "SELF" || cbExecuteAs.Text == "OWNER")
                    sb.AppendLine("   EXECUTE AS " + cbExecuteAs.Text);
                else
                    sb.AppendLine("   EXECUTE AS '" + cbExecuteAs.Text.Replace("'", "''") + "'");

                sb.AppendLine(")");
            }
            else
            {
                if (cbRetention.Checked)
                    sb.AppendLine("RETENTION = ON");
                else
                    sb.AppendLine("RETENTION = OFF");
            }

            // If the checkbox is unchecked, no ON clause is written. DEFAULT is bracketed as
            // typed, and other names get "]" doubled.
            if (chbFileGroup.Checked)
                if (cbFileGroup.Text == "DEFAULT")
                    sb.AppendLine("ON [DEFAULT]");
                else
                    sb.AppendLine("ON [" + cbFileGroup.Text.Replace("]", "]]") + "]");
            tbCommand.Text = sb.ToString();
        }

        private void cbStatus_CheckedChanged(object sender, EventArgs e)
        {
            Write();
        }

        private void cbRetention_CheckedChanged(object sender, EventArgs e)
        {
            Write();
        }

        private void cbActivation_CheckedChanged(object sender, EventArgs e)
        {
            // The activation settings stay hidden until activation is chosen, matching their
            // omission from the text.
            flpActivation.Visible = cbActivation.Checked;
            Write();
        }

        private void cbActivationStatus_CheckedChanged(object sender, EventArgs e)
        {
            Write();
        }

        private void cbProcedureName_SelectedIndexChanged(object sender, EventArgs e)
        {
            Write();
        }

        private void tbMaxQueueReaders_TextChanged(object sender, EventArgs e)
        {
            Write();
        }

        private void cbExecuteAs_SelectedIndexChanged(object sender, EventArgs e)
        {
            Write();
        }

        private void chbFileGroup_CheckedChanged(object sender, EventArgs e)
        {
            cbFileGroup.Enabled = chbFileGroup.Checked;
            Write();
        }

        private void cbFileGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            Write();
        }

        private void tbName_TextChanged(object sender, EventArgs e)
        {
            Write();
        }

        private void cbSchema_SelectedIndexChanged(object sender, EventArgs e)
        {
            Write();
        }
    }
}
