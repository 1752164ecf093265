/*
 * Drives each add-in dialog end to end. Run starts a 200 ms WinForms timer and then asks the
 * add-in's Exec to run the named command, which stays inside the dialog until it closes. When the
 * timer ticks inside that loop, Run hands the newest open form to the test body. Controls are
 * reached by field name through Host.Field, and Script reads the generated text with carriage
 * returns stripped. A failure inside the tick is stored and rethrown after Exec returns, so it
 * fails the test method itself; the static shown field carries the dialog out for later checks.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using EnvDTE;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Each dialog run as the host's command menu runs it (Connect.Exec) on database AddIn: while it
    /// is open the test fills its fields, reads its script, and closes it with OK.
    /// </summary>
    public class DialogTests
    {
        /// <summary>
        /// Set by Run's tick lambda and reset to null at the start of each Run; tests read its
        /// DialogResult after Run has returned.
        /// </summary>
        static Form shown;

        static void Run(string command, Action<Form> act)
        {
            // Holds an exception from the test body so it can be rethrown once Exec has returned
            // and the timer is disposed.
            Exception failure = null;
            shown = null;
            using (var timer = new Timer { Interval = 200 })
            {
                timer.Tick += (s, e) =>
                {
                    // Stopped at once so the body runs for a single tick only.
                    timer.Stop();
                    // Takes the most recently opened form, which is the dialog Exec is showing;
                    // with no database selected it is whatever form Exec showed instead.
                    shown = Application.OpenForms.Cast<Form>().Last();
                    try
                    {
                        act(shown);
                    }
                    catch (Exception ex)
                    {
                        failure = ex;
                    }
                    // A body that did not end the dialog, such as an empty one or one that failed,
                    // still lets Exec return, because Close ends the modal loop.
                    if (shown.DialogResult == DialogResult.None)
                        shown.Close();
                };
                // Started before Exec, because Exec does not return while the dialog is open, and
                // the tick then runs inside the dialog's own message loop.
                timer.Start();
                object variantIn = null, variantOut = null;
                bool handled = false;
                Host.AddIn.Exec("ToolWindows.Connect." + command, vsCommandExecOption.vsCommandExecOptionDoDefault, ref variantIn, ref variantOut, ref handled);
                // handled comes back by ref and must be true, which shows the add-in took the
                // command.
                Assert.True(handled);
            }
            // Rethrown outside the timer's using block, so the original assertion message reaches
            // xUnit.
            if (failure != null)
                throw failure;
        }

        static T F<T>(Form form, string name)
        {
            return Host.Field<T>(form, name);
        }

        static string Script(Form form)
        {
            // "A\r\nB" becomes "A\nB", so every expected script can be written with \n alone.
            return F<TextBox>(form, "tbCommand").Text.Replace("\r", "");
        }

        static void Ok(Form form)
        {
            // PerformClick runs the button's Click handler as a user click would, and the tests
            // then expect DialogResult.OK.
            F<Button>(form, "btnOK").PerformClick();
        }

        /// <summary>
        /// Ticks Windows, a certificate and "Windows first", then clears Windows, with a listener
        /// address typed; returns the script.
        /// </summary>
        static string WindowsFirstThenCertificateOnly(Form f)
        {
            // With cbAll cleared, the script's LISTENER_IP clause carries the address typed into
            // tbIP, as both endpoint tests assert.
            F<CheckBox>(f, "cbAll").Checked = false;
            F<TextBox>(f, "tbIP").Text = "10.0.0.5";
            F<CheckBox>(f, "cbWindows").Checked = true;
            F<CheckBox>(f, "chUseCertificate").Checked = true;
            F<CheckBox>(f, "chFirst").Checked = true;
            // Windows is cleared last, after chFirst was ticked, so the script must fall back to
            // AUTHENTICATION = CERTIFICATE [] with no Windows part left over.
            F<CheckBox>(f, "cbWindows").Checked = false;
            return Script(f);
        }

        [Fact]
        public void CreateQueue_RetentionEndsTheListUnlessActivationFollows()
        {
            Host.Select("AddIn");
            string plain = null, activated = null;
            Run("create_queue", f =>
            {
                // At least two schemas must be offered for database AddIn.
                Assert.True(F<ComboBox>(f, "cbSchema").Items.Count >= 2);
                // A ] in the name checks bracket escaping: q]1 must appear as [q]]1].
                F<TextBox>(f, "tbName").Text = "q]1";
                // Read before activation is set, when RETENTION = OFF must be the last line with
                // no trailing comma.
                plain = Script(f);
                ComboBox executeAs = F<ComboBox>(f, "cbExecuteAs");
                // A principal whose name holds an apostrophe, expected in quotes with the quote
                // doubled.
                executeAs.SelectedIndex = executeAs.FindStringExact("O'Neil");
                F<CheckBox>(f, "cbActivation").Checked = true;
                // With activation on, RETENTION gains a comma and the ACTIVATION ( block follows
                // it.
                activated = Script(f);
                Ok(f);
            });
            Assert.Equal(DialogResult.OK, shown.DialogResult);
            Assert.Contains("USE [AddIn];", plain);
            Assert.Contains("CREATE QUEUE [q]]1]", plain);
            Assert.EndsWith("RETENTION = OFF\n", plain);
            Assert.Contains("RETENTION = OFF,\nACTIVATION (", activated);
            Assert.Contains("EXECUTE AS 'O''Neil'\n)", activated);
        }

        [Fact]
        public void CreateQueue_WithoutDatabase_SaysSoAndOpensNothing()
        {
            Host.Select(null);
            // The empty body leaves the closing to Run.
            Run("create_queue", f => { });
            Assert.NotNull(shown);
            // The form shown is not a BaseForm, so no dialog was opened.
            Assert.False(shown is Evverel.BaseForm);
        }

        [Fact]
        public void CreateEndpoint_OneCommaBetweenClauses()
        {
            Host.Select("AddIn");
            string bare = null, windows = null, certificate = null;
            Run("create_endpoint", f =>
            {
                Assert.True(F<ComboBox>(f, "cbAuthorization").Items.Count >= 2);
                F<TextBox>(f, "tbName").Text = "e]p";
                // With nothing ticked, ENCRYPTION opens the list with three spaces and each later
                // clause starts with two spaces and a comma.
                bare = Script(f);
                F<CheckBox>(f, "cbWindows").Checked = true;
                // With Windows ticked, AUTHENTICATION = WINDOWS  NTLM takes the first slot and
                // ENCRYPTION moves to a comma-led line.
                windows = Script(f);
                certificate = WindowsFirstThenCertificateOnly(f);
                Ok(f);
            });
            Assert.StartsWith("CREATE ENDPOINT [e]]p]", bare);
            Assert.Contains("(\n   ENCRYPTION = DISABLED\n  ,MESSAGE_FORWARDING = DISABLED\n)", bare);
            Assert.Contains("(\n   AUTHENTICATION = WINDOWS  NTLM\n  ,ENCRYPTION = DISABLED\n", windows);
            Assert.Contains("  ,LISTENER_IP = (10.0.0.5)\n", certificate);
            Assert.Contains("   AUTHENTICATION = CERTIFICATE []\n", certificate);
        }

        [Fact]
        public void AlterEndpoint_NamesThePickedEndpointAndItsForwarding()
        {
            Host.Select("AddIn");
            string script = null, endpoint = null, certificate = null;
            Run("alter_endpoint", f =>
            {
                ComboBox endpoints = F<ComboBox>(f, "cbEndpoints");
                // The last endpoint in the list, which for database AddIn is AddInEndpoint.
                endpoints.SelectedIndex = endpoints.Items.Count - 1;
                endpoint = endpoints.Text;
                F<CheckBox>(f, "chForwarding").Checked = true;
                // Forwarding with a size puts both settings on one comma-led line; size 15 gives
                // MESSAGE_FORWARDING_SIZE = 15.
                F<TextBox>(f, "tbForwardSize").Text = "15";
                script = Script(f);
                certificate = WindowsFirstThenCertificateOnly(f);
                Ok(f);
            });
            Assert.Contains("  ,LISTENER_IP = (10.0.0.5)\n", certificate);
            Assert.Contains("   AUTHENTICATION = CERTIFICATE []\n", certificate);
            Assert.Equal("AddInEndpoint", endpoint);
            Assert.StartsWith("ALTER ENDPOINT [AddInEndpoint]", script);
            Assert.Contains("  ,MESSAGE_FORWARDING = ENABLED, MESSAGE_FORWARDING_SIZE = 15\n)", script);
        }

        [Fact]
        public void AlterService_AddThenDropList()
        {
            Host.Select("AddIn");
            string script = null;
            Run("alter_service", f =>
            {
                // The first contract is dropped, the service is switched away and back, then one
                // contract is added and one dropped. The exact expected text holds a single ADD
                // and a single DROP, so the drop made before the switch must not carry over.
                F<ComboBox>(f, "cbService").SelectedIndex = 1;
                F<ListBox>(f, "lbContractsToDrop").SelectedIndex = 0;
                F<Button>(f, "btnDrop").PerformClick();
                F<ComboBox>(f, "cbService").SelectedIndex = 0;
                F<ComboBox>(f, "cbService").SelectedIndex = 1;
                F<ListBox>(f, "lbContractsToAdd").SelectedIndex = 0;
                F<Button>(f, "btnAdd").PerformClick();
                F<ListBox>(f, "lbContractsToDrop").SelectedIndex = 0;
                F<Button>(f, "btnDrop").PerformClick();
                script = Script(f);
                Ok(f);
            });
            Assert.Equal("ALTER SERVICE [AddInService]\nON QUEUE [dbo].[AddInQueue]\n(\n   ADD CONTRACT [FreeContract] \n  ,DROP CONTRACT [UsedContract] \n)\n", script);
        }

        [Fact]
        public void CreateCertificate_FromAnAssemblyOfTheDatabase()
        {
            Host.Select("AddIn");
            string script = null, file = null;
            Run("create_certificate", f =>
            {
                ListBox assemblies = F<ListBox>(f, "lbAssemblies");
                // Database AddIn has exactly two assemblies, and index 1 is SecondClr in the
                // expected script.
                Assert.Equal(2, assemblies.Items.Count);
                F<RadioButton>(f, "rbFromExisting").Checked = true;
                assemblies.SelectedIndex = 1;
                // The apostrophe in the backup path must come out doubled in the BACKUP
                // CERTIFICATE line.
                F<TextBox>(f, "tbBackup").Text = "c:\\o'neil.cer";
                F<TextBox>(f, "tbName").Text = "c]1";
                script = Script(f);
                // Switching to from-file: the second script must use FROM FILE with the private
                // key file and its password.
                F<RadioButton>(f, "rbFromFile").Checked = true;
                F<TextBox>(f, "tbFileName").Text = "c.cer";
                F<CheckBox>(f, "cbprivateKey").Checked = true;
                F<TextBox>(f, "tbPrivatekeyFile").Text = "c.pvk";
                F<TextBox>(f, "tbDecryptPrivateKey").Text = "pw";
                file = Script(f);
                Ok(f);
            });
            Assert.StartsWith("USE [AddIn];\n", script);
            Assert.Contains("CREATE CERTIFICATE [c]]1]\nFROM ASSEMBLY [SecondClr]\n", script);
            Assert.Contains("FROM FILE = 'c.cer'  WITH PRIVATE KEY (FILE = 'c.pvk' , DECRYPTION BY PASSWORD = 'pw' )\n", file);
            Assert.Contains("BACKUP CERTIFICATE [c]]1] TO FILE = 'c:\\o''neil.cer';", script);
        }

        [Fact]
        public void CodeSigning_SignsThePickedProcedureAndGrants()
        {
            Host.Select("AddIn");
            string script = null;
            Run("code_signing", f =>
            {
                // Index 1 is the procedure that the expected ADD SIGNATURE line names as
                // [dbo].[Activate].
                F<ComboBox>(f, "cbProcedure").SelectedIndex = 1;
                ComboBox permissions = F<ComboBox>(f, "cbPermissions");
                permissions.SelectedIndex = permissions.FindStringExact("EXECUTE");
                // The ] in the login checks escaping in both CREATE LOGIN and GRANT.
                F<TextBox>(f, "tbLogin").Text = "sign]er";
                script = Script(f);
                Ok(f);
            });
            Assert.StartsWith("USE [AddIn];\n", script);
            Assert.Contains("   USE MASTER;\n   EXEC (@certificate)\n\n   CREATE LOGIN [sign]]er]", script);
            Assert.Contains("ADD SIGNATURE TO OBJECT::[AddIn].[dbo].[Activate]\n", script);
            Assert.Contains("GRANT EXECUTE TO [sign]]er];", script);
        }
    }
}
