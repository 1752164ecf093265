/*
 * Builds a T-SQL CREATE ENDPOINT ... AS TCP ... FOR SERVICE_BROKER script from the dialog's
 * controls and shows it in the read-only command box. Each control's change handler first enables
 * or disables the controls that depend on it, then calls Write. Write rebuilds the whole script
 * from the current state of every control, so the text never depends on the order of edits. The
 * database-backed constructor fills the authorization and certificate lists, which Write later
 * reads back through each combo's Text.
 */
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Evverel
{
    [Tools.Command(false)]
    public partial class create_endpoint : BaseForm
    {
        /// <summary>
        /// This constructor does not call InitializeComponent, so every control field stays null;
        /// only the constructor that takes a context yields a working dialog.
        /// </summary>
        public create_endpoint()
        {
        }

        public create_endpoint(Tools.DbContext dbContext)
            : base(dbContext)
        {
            // Must run before the DataSource assignments below, because it is what creates the
            // combo boxes.
            InitializeComponent();

            // DisplayMember "Name" makes each item show its Name, and Write copies that displayed
            // text into the script.
            cbAuthorization.DataSource = Tools.Utility.authorizations(dbContext);
            cbAuthorization.DisplayMember = "Name";

            cbCertificate.DataSource = Tools.Utility.master_certificates(dbContext);
            cbCertificate.DisplayMember = "Name";
        }

        /// <summary>
        /// Doubles every closing bracket so the name stays inside the [ ] that callers wrap around
        /// it; for example "a]b" becomes "a]]b", written as [a]]b]. A null name becomes empty,
        /// giving [].
        /// </summary>
        private static string QuoteName(string name)
        {
            return (name ?? string.Empty).Replace("]", "]]");
        }

        /// <summary>
        /// Returns the selected Windows protocol with a leading space, so callers that append
        /// "WINDOWS " produce, for example, "WINDOWS  NTLM". It returns empty only when no button
        /// in the group is checked.
        /// </summary>
        private string Auth()
        {
            if (rbNTLM.Checked)
            {
                return " NTLM";
            }
            else if (rbKerberos.Checked)
            {
                return " Kerberos";
            }
            else if (rbNegotiate.Checked)
            {
                return " Negotiate";
            }
            else
                return string.Empty;
        }

        /// <summary>
        /// Emits the clauses in a fixed order: name, optional AUTHORIZATION, STATE, the TCP block,
        /// then the SERVICE_BROKER block. Each broker option after the first starts with "  ," and
        /// the first starts with three spaces.
        /// </summary>
        protected override void Write()
        {
            StringBuilder sb = new StringBuilder();

            sb.AppendLine("CREATE ENDPOINT [" + QuoteName(tbName.Text) + "]");

            // The owner clause appears only while the checkbox is ticked, and the combo is enabled
            // only in that case.
            if (chAuthorization.Checked)
            {
                sb.AppendLine("AUTHORIZATION [" + QuoteName(cbAuthorization.Text) + "]");
            }

            // Started is checked by the designer, so a STATE line is present unless the code
            // clears all three buttons.
            if (rbStarted.Checked)
            {
                sb.AppendLine("STATE = STARTED");
            }
            else if (rbStopped.Checked)
            {
                sb.AppendLine("STATE = STOPPED");
            }
            else if (rbDisabled.Checked)
            {
                sb.AppendLine("STATE = DISABLED");
            }

            sb.AppendLine("AS TCP");
            sb.AppendLine("(");

            // The port text is copied verbatim; an empty box yields "LISTENER_PORT = " with
            // nothing after it.
            sb.AppendLine("   LISTENER_PORT = " + tbPort.Text);

            // With "All?" unchecked, the address text is copied into the script as typed, inside
            // the parentheses that LISTENER_IP takes.
            if (!cbAll.Checked)
                sb.AppendLine("  ,LISTENER_IP = (" + tbIP.Text + ")");
            else
                sb.AppendLine("  ,LISTENER_IP = ALL");

            sb.AppendLine(")");

            sb.AppendLine("FOR SERVICE_BROKER ");
            sb.AppendLine("(");

            // Records whether an AUTHENTICATION clause was written, which decides whether the next
            // clause needs a leading comma.
            bool hasAuthentication = true;
            // The handlers let chFirst be checked only while both Windows and certificate are
            // ticked, so this branch puts WINDOWS before CERTIFICATE.
            if (chFirst.Checked)
            {
                sb.Append("   AUTHENTICATION = ");
                sb.Append("      WINDOWS " + Auth());
                sb.Append(" CERTIFICATE [" + QuoteName(cbCertificate.Text) + "]");
                sb.AppendLine();
            }
            else
            {
                // The remaining cases are: Windows plus certificate gives CERTIFICATE then
                // WINDOWS; Windows alone gives WINDOWS; certificate alone gives CERTIFICATE;
                // neither writes no AUTHENTICATION clause.
                if (cbWindows.Checked)
                {
                    if (chUseCertificate.Checked)
                    {
                        sb.Append("   AUTHENTICATION = CERTIFICATE [" + QuoteName(cbCertificate.Text) + "]");
                        sb.Append(" WINDOWS " + Auth());
                        sb.AppendLine();
                    }
                    else
                    {
                        sb.AppendLine("   AUTHENTICATION = WINDOWS " + Auth());
                    }
                }
                else
                {
                    if (chUseCertificate.Checked)
                    {
                        sb.AppendLine("   AUTHENTICATION = CERTIFICATE [" + QuoteName(cbCertificate.Text) + "]");
                    }
                    else
                        hasAuthentication = false;
                }
            }

            // Both branches below set this to true, so the forwarding clause always takes the "
            // ," prefix.
            bool hasEncryption = false;
            if (chEncrypt.Checked)
            {
                hasEncryption = true;
                // With no authentication clause, encryption is the first option and takes three
                // spaces instead of a comma. For example, nothing ticked gives "   ENCRYPTION =
                // DISABLED".
                if (hasAuthentication)
                {
                    sb.Append("  ,");
                }
                else
                    sb.Append("   ");

                sb.Append("ENCRYPTION = ");

                // Anything other than Supported is written as REQUIRED.
                if (rbSupported.Checked)
                    sb.Append(" SUPPORTED ");
                else
                    sb.Append(" REQUIRED ");

                // None of the algorithm buttons is checked by the designer, so no ALGORITHM part
                // appears until the user picks one. Only one button can be checked at a time, so
                // at most one of these appends.
                if (rbRC4.Checked)
                    sb.Append(" ALGORITHM RC4");
                if (rbRC4Aes.Checked)
                    sb.Append(" ALGORITHM RC4 AES ");
                if (rbAES.Checked)
                    sb.Append(" ALGORITHM AES ");
                if (rbAesRC4.Checked)
                    sb.Append(" ALGORITHM AES RC4");

                sb.AppendLine();
            }
            else
            {
                hasEncryption = true;
                if (hasAuthentication)
                {
                    sb.Append("  ,");
                }
                else
                    sb.Append("   ");

                sb.AppendLine("ENCRYPTION = DISABLED");
            }

            if (chForwarding.Checked)
            {
                // Uses the comma prefix whenever an earlier option was written.
                if (hasAuthentication || hasEncryption)
                    sb.Append("  ,");
                else
                    sb.Append("   ");

                sb.Append("MESSAGE_FORWARDING = ENABLED, ");
                // The size text is copied verbatim, like the port.
                sb.Append("MESSAGE_FORWARDING_SIZE = " + tbForwardSize.Text);
                sb.AppendLine();
            }
            else
            {
                if (hasAuthentication || hasEncryption)
                    sb.AppendLine("  ,MESSAGE_FORWARDING = DISABLED");
                else
                    sb.AppendLine("   MESSAGE_FORWARDING = DISABLED");
            }

            sb.AppendLine(")");

            // Replaces the whole preview on every call, so the box always mirrors the current
            // controls.
            tbCommand.Text = sb.ToString();
        }

        void DisableIPBox()
        {
            tbIP.Enabled = false;
        }

        void EnableIPBox()
        {
            tbIP.Enabled = true;
        }

        void EnableEncryption()
        {
            // Enables the group box and each radio button one by one; DisableEncryption below
            // reverses exactly this set.
            gbEncrypt.Enabled = true;
            rbSupported.Enabled = true;
            rbRequired.Enabled = true;
            gbAlgor.Enabled = true;
            rbRC4.Enabled = true;
            rbAES.Enabled = true;
            rbAesRC4.Enabled = true;
            rbRC4Aes.Enabled = true;
        }

        void DisableEncryption()
        {
            gbEncrypt.Enabled = false;
            rbSupported.Enabled = false;
            rbRequired.Enabled = false;
            gbAlgor.Enabled = false;
            rbRC4.Enabled = false;
            rbAES.Enabled = false;
            rbAesRC4.Enabled = false;
            rbRC4Aes.Enabled = false;
        }

        void EnableWindowsAuth()
        {
            // The protocol buttons start disabled in the designer, so they need enabling along
            // with their group.
            gbWindows.Enabled = true;
            rbNegotiate.Enabled = true;
            rbKerberos.Enabled = true;
            rbNTLM.Enabled = true;
        }

        void DisableWindowsAuth()
        {
            gbWindows.Enabled = false;
            rbNegotiate.Enabled = false;
            rbKerberos.Enabled = false;
            rbNTLM.Enabled = false;
        }

        void EnableCertificate()
        {
            lblCertificate.Enabled = true;
            cbCertificate.Enabled = true;
            // Clears the certificate selection each time the option is turned on, so a pick has to
            // be made again.
            cbCertificate.SelectedIndex = -1;
        }

        void DisableCertificate()
        {
            lblCertificate.Enabled = false;
            cbCertificate.Enabled = false;
        }

        void EnableForwarding()
        {
            lbForwardSize.Enabled = true;
            tbForwardSize.Enabled = true;
        }

        void DisableForwarding()
        {
            lbForwardSize.Enabled = false;
            tbForwardSize.Enabled = false;
        }

        void EnableAuthorization()
        {
            cbAuthorization.Enabled = true;
        }

        void DisableAuthorization()
        {
            cbAuthorization.Enabled = false;
        }

        #region Event

        /// <summary>
        /// Every handler in this region ends by calling Write, keeping the preview live as the user
        /// types or clicks.
        /// </summary>
        private void tbName_TextChanged(object sender, EventArgs e)
        {
            Write();
        }

        private void chAuthorization_CheckedChanged(object sender, EventArgs e)
        {
            // Keeps the owner combo usable only while its checkbox is ticked.
            if (chAuthorization.Checked)
                EnableAuthorization();
            else
                DisableAuthorization();

            Write();
        }

        private void cbAuthorization_SelectedIndexChanged(object sender, EventArgs e)
        {
            Write();
        }

        private void rbStarted_CheckedChanged(object sender, EventArgs e)
        {
            Write();
        }

        private void rbStopped_CheckedChanged(object sender, EventArgs e)
        {
            Write();
        }

        private void rbDisabled_CheckedChanged(object sender, EventArgs e)
        {
            Write();
        }

        private void tbPort_TextChanged(object sender, EventArgs e)
        {
            Write();
        }

        private void cbAll_CheckedChanged(object sender, EventArgs e)
        {
            // With "All?" ticked the IP box is locked, and Write emits LISTENER_IP = ALL
            // regardless of its text.
            if (cbAll.Checked)
                DisableIPBox();
            else
                EnableIPBox();

            Write();
        }

        private void tbIP_TextChanged(object sender, EventArgs e)
        {
            Write();
        }

        private void cbWindows_CheckedChanged(object sender, EventArgs e)
        {
            // chFirst is usable only while both Windows and certificate are ticked.
            if (cbWindows.Checked)
            {
                EnableWindowsAuth();
                if (chUseCertificate.Checked)
                    chFirst.Enabled = true;
                else
                    chFirst.Enabled = false;
            }
            else
            {
                DisableWindowsAuth();
                // Clearing chFirst fires its own handler, so Write may run twice; the second run
                // leaves the same text.
                chFirst.Checked = false;
                chFirst.Enabled = false;
            }
            Write();
        }

        private void rbNTLM_CheckedChanged(object sender, EventArgs e)
        {
            Write();
        }

        private void rbKerberos_CheckedChanged(object sender, EventArgs e)
        {
            Write();
        }

        private void rbNegotiate_CheckedChanged(object sender, EventArgs e)
        {
            Write();
        }

        private void cbCertificate_SelectedIndexChanged(object sender, EventArgs e)
        {
            Write();
        }

        private void chUseCertificate_CheckedChanged(object sender, EventArgs e)
        {
            if (chUseCertificate.Checked)
            {
                EnableCertificate();

                // Without Windows, chFirst stays disabled and is unchecked so the ordering branch
                // in Write cannot be taken.
                if (cbWindows.Checked)
                    chFirst.Enabled = true;
                else
                    chFirst.Checked = false;
            }
            else
            {
                DisableCertificate();
                // Unticking the certificate also clears and disables chFirst, restoring the rule
                // that it needs both options.
                chFirst.Checked = false;
                chFirst.Enabled = false;
            }

            Write();
        }

        private void chFirst_CheckedChanged(object sender, EventArgs e)
        {
            Write();
        }

        private void chEncrypt_CheckedChanged(object sender, EventArgs e)
        {
            // Write still emits ENCRYPTION = DISABLED when unticked; this toggle only changes
            // which mode and algorithm can be chosen.
            if (chEncrypt.Checked)
                EnableEncryption();
            else
                DisableEncryption();

            Write();
        }

        private void rbSupported_CheckedChanged(object sender, EventArgs e)
        {
            Write();
        }

        private void rbRequired_CheckedChanged(object sender, EventArgs e)
        {
            Write();
        }

        private void rbRC4_CheckedChanged(object sender, EventArgs e)
        {
            Write();
        }

        private void rbAES_CheckedChanged(object sender, EventArgs e)
        {
            Write();
        }

        private void rbAesRC4_CheckedChanged(object sender, EventArgs e)
        {
            Write();
        }

        private void rbRC4Aes_CheckedChanged(object sender, EventArgs e)
        {
            Write();
        }

        private void chForwarding_CheckedChanged(object sender, EventArgs e)
        {
            // The size box is usable only while forwarding is ticked; when unticked, Write emits
            // MESSAGE_FORWARDING = DISABLED and ignores the size text.
            if (chForwarding.Checked)
            {
                EnableForwarding();
            }
            else
                DisableForwarding();

            Write();
        }

        private void tbForwardSize_TextChanged(object sender, EventArgs e)
        {
            Write();
        }

        #endregion Event
    }
}
