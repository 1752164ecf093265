/*
 * Builds the text of an ALTER ENDPOINT ... FOR SERVICE_BROKER statement from the dialog's controls
 * and shows it in the read-only command box. The constructor fills the certificate and endpoint
 * lists from the database context. After that, every event handler calls Write, which reads the
 * whole form from scratch, so the shown text follows the latest control state. Checkbox handlers
 * first enable or disable the controls that depend on them, and the Windows and certificate
 * handlers keep the "Windows authentication first?" box enabled only while both are checked.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Tools;

namespace Evverel
{
    [CommandAttribute(false)]
    public partial class alter_endpoint : BaseForm
    {
        /// <summary>
        /// Creates no controls; only the constructor taking a DbContext calls InitializeComponent.
        /// </summary>
        public alter_endpoint()
        {
        }

        /// <summary>
        /// InitializeComponent must run first, because it creates the two combo boxes that are then
        /// bound to their lists and show each item's Name property.
        /// </summary>
        public alter_endpoint(DbContext dbContext)
            : base(dbContext)
        {
            InitializeComponent();
            cbCertificate.DataSource = Utility.master_certificates(dbContext);
            cbCertificate.DisplayMember = "Name";

            cbEndpoints.DataSource = Utility.endpoints(dbContext);
            cbEndpoints.DisplayMember = "Name";
        }

        /// <summary>
        /// Each result starts with a space, so after "WINDOWS " the output reads like "WINDOWS
        /// NTLM". The result is empty when none of the three buttons is checked; NTLM is checked by
        /// default.
        /// </summary>
        private string Auth()
        {
            if (rbNTLM.Checked) {
                return " NTLM";
            } else if (rbKerberos.Checked) {
                return " Kerberos";
            } else if (rbNegotiate.Checked) {
                return " Negotiate";
            }
            else
                return string.Empty;
        }

        private void cbEndpoints_SelectedIndexChanged(object sender, EventArgs e)
        {
            Write();
        }

        /// <summary>
        /// Rebuilds the whole statement on each call rather than patching it. With the form's
        /// defaults and port 4022, the Service Broker block comes out as "   ENCRYPTION = DISABLED
        /// ,MESSAGE_FORWARDING = DISABLED" on one line. No authentication line was written before
        /// it, and the disabled-encryption branch adds no line break.
        /// </summary>
        protected override void Write()
        {
            StringBuilder sb = new StringBuilder();

            if (cbEndpoints.SelectedIndex > 0)
                sb.AppendLine("ALTER ENDPOINT [" + cbEndpoints.Text + "]");
            else
                sb.AppendLine("ALTER ENDPOINT []");

            if (rbStarted.Checked) {
                sb.AppendLine("STATE = STARTED");
            } else if (rbStopped.Checked) {
                sb.AppendLine("STATE = STOPPED");
            } else if (rbDisabled.Checked) {
                sb.AppendLine("STATE = DISABLED");
            }

            sb.AppendLine("AS TCP");
            sb.AppendLine("(");
            // The port text goes in unchecked, so an empty port box leaves "LISTENER_PORT = " with
            // no value.
            sb.AppendLine("   LISTENER_PORT = " + tbPort.Text);
            if (!cbAll.Checked)
                sb.AppendLine("  ,LISTENER_IP = (" + tbIP.Text + ")");
            else
                sb.AppendLine("  ,LISTENER_IP = ALL");
            sb.AppendLine(")");

            sb.AppendLine("FOR SERVICE_BROKER ");
            sb.AppendLine("(");

            // Records whether an AUTHENTICATION line was written, so the next clause knows whether
            // to start with "  ," or with three spaces.
            bool hasAuthentication = true;
            // This branch wins over the Windows and certificate boxes and puts WINDOWS before
            // CERTIFICATE. The checkbox is only enabled, and stays checked, while both boxes are
            // checked.
            if (chFirst.Checked) {
                sb.Append("   AUTHENTICATION = ");
                sb.Append("      WINDOWS " + Auth());
                sb.Append(" CERTIFICATE [" + cbCertificate.Text + "]");
                sb.AppendLine();
                
            } else {
                // When Windows is not to come first and both boxes are checked, CERTIFICATE is
                // written before WINDOWS. With neither box checked, no AUTHENTICATION clause is
                // written.
                if (cbWindows.Checked) {
                    if (chUseCertificate.Checked) {
                        sb.Append("   AUTHENTICATION = CERTIFICATE [" + cbCertificate.Text + "]");
                        sb.Append(" WINDOWS " + Auth());
                        sb.AppendLine();
                    }
                    else {
                        sb.AppendLine("   AUTHENTICATION = WINDOWS " + Auth());
                    }
                }
                else {
                    if (chUseCertificate.Checked) {
                        sb.AppendLine("   AUTHENTICATION = CERTIFICATE [" + cbCertificate.Text + "]");
                    }
                    else
                        hasAuthentication = false;
                }
            }

            // Both branches below set this to true, since an ENCRYPTION clause is always written.
            bool hasEncryption = false;
            if (chEncrypt.Checked) {
                hasEncryption = true;
                if (hasAuthentication) {
                    sb.Append("  ,");
                }
                else
                    sb.Append("   ");
                sb.Append("ENCRYPTION = ");
                // Any state other than Supported gives REQUIRED, including the case where neither
                // button is checked.
                if (rbSupported.Checked)
                    sb.Append(" SUPPORTED ");
                else
                    sb.Append(" REQUIRED ");

                // These buttons share one group box, so at most one of them is checked. None is
                // checked by default, and then no ALGORITHM part is added.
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
            else {
                hasEncryption = true;
                if (hasAuthentication) {
                    sb.Append("  ,");
                }
                else
                    sb.Append("   ");
                // No line break follows, so the forwarding clause continues on this same line.
                sb.Append("ENCRYPTION = DISABLED");
            }

            if (chForwarding.Checked) {
                // Since hasEncryption is always true here, forwarding always leads with a comma.
                if (hasAuthentication || hasEncryption)
                    sb.Append("  ,");
                else
                    sb.Append("   ");
                // The size text is appended unchecked; an empty box leaves the statement ending at
                // "MESSAGE_FORWARDING_SIZE = ".
                sb.Append("MESSAGE_FORWARDING = ENABLED, ");
                sb.Append("MESSAGE_FORWARDING_SIZE = " + tbForwardSize.Text);
                sb.AppendLine();
            }
            else {
                if (hasAuthentication || hasEncryption)
                    sb.AppendLine("  ,MESSAGE_FORWARDING = DISABLED");
                else
                    sb.AppendLine("   MESSAGE_FORWARDING = DISABLED");
            }

            sb.AppendLine(")");

            // Replaces the whole contents of the read-only command box.
            tbCommand.Text = sb.ToString();
        }

        private void DisableIPBox()
        {
            tbIP.Enabled = false;
        }

        private void EnableIPBox()
        {
            tbIP.Enabled = true;
        }

        /// <summary>
        /// The group boxes and each radio button are switched one by one; all of them start
        /// disabled in the designer.
        /// </summary>
        private void EnableEncryption()
        {
            gbEncrypt.Enabled = true;
            rbSupported.Enabled = true;
            rbRequired.Enabled = true;
            gbAlgor.Enabled = true;
            rbRC4.Enabled = true;
            rbAES.Enabled = true;
            rbAesRC4.Enabled = true;
            rbRC4Aes.Enabled = true;
        }

        private void DisableEncryption()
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

        private void EnableWindowsAuth()
        {
            gbWindows.Enabled = true;
            rbNegotiate.Enabled = true;
            rbKerberos.Enabled = true;
            rbNTLM.Enabled = true;
        }

        private void DisableWindowsAuth()
        {
            gbWindows.Enabled = false;
            rbNegotiate.Enabled = false;
            rbKerberos.Enabled = false;
            rbNTLM.Enabled = false;
        }

        private void EnableCertificate()
        {
            lblCertificate.Enabled = true;
            cbCertificate.Enabled = true;
            // Clears any earlier pick each time certificates are turned on. If a certificate was
            // selected, this raises SelectedIndexChanged and so calls Write.
            cbCertificate.SelectedIndex = -1;
        }

        private void DisableCertificate()
        {
            lblCertificate.Enabled = false;
            cbCertificate.Enabled = false;
        }

        private void EnableForwarding()
        {
            lbForwardSize.Enabled = true;
            tbForwardSize.Enabled = true;
        }

        private void DisableForwarding()
        {
            lbForwardSize.Enabled = false;
            tbForwardSize.Enabled = false;
        }

        private void tbName_TextChanged(object sender, EventArgs e)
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

        /// <summary>
        /// The IP box can be edited only while "All IP?" is unchecked. Write reads cbAll, not
        /// whether the box is enabled.
        /// </summary>
        private void cbAll_CheckedChanged(object sender, EventArgs e)
        {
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
            // chFirst is enabled only while both the Windows and certificate boxes are checked.
            if (cbWindows.Checked) {
                EnableWindowsAuth();
                if (chUseCertificate.Checked)
                    chFirst.Enabled = true;
                else
                    chFirst.Enabled = false;
            }
            else {
                DisableWindowsAuth();
                // Clearing chFirst matters because its branch in Write emits WINDOWS and
                // CERTIFICATE whatever these two boxes say. If chFirst was checked, clearing it
                // raises chFirst_CheckedChanged, so Write runs there and again below.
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
            if (chUseCertificate.Checked) {
                EnableCertificate();
                // With Windows off, chFirst is already disabled, since only the both-checked case
                // enables it, so only its checked state is reset here.
                if (cbWindows.Checked)
                    chFirst.Enabled = true;
                else
                    chFirst.Checked = false;
            }
            else {
                // DisableCertificate keeps the chosen certificate. Write emits it only when
                // chUseCertificate or chFirst is checked, and chFirst is cleared next.
                DisableCertificate();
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
            // Turning encryption off disables the choices but keeps which buttons are checked;
            // Write then emits ENCRYPTION = DISABLED.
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
            // Only the size box is switched here. Write reads chForwarding to choose between
            // ENABLED with a size and DISABLED.
            if (chForwarding.Checked) {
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
    }
}
