/*
 * Sets up the add-in when the host loads it and routes host events to the panels and dialogs.
 * OnConnection has Controller create the three tool windows, registers one command per dialog type
 * marked with CommandAttribute, and subscribes to Object Explorer selection changes. When
 * AreDifferent reports a new selection, its database goes into two panels and all three refresh.
 * Exec maps a command back to its dialog and shows it modally.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using EnvDTE;
using Extensibility;
using Microsoft.SqlServer.Management.UI.VSIntegration;
using Microsoft.SqlServer.Management.UI.VSIntegration.ObjectExplorer;
using Tools;

namespace ToolWindows
{
    /// <summary>
    /// The class the host loads: docks the three panels, shows the database selected in Object
    /// Explorer in them, and offers each dialog marked [Command] as a command.
    /// </summary>
    public class Connect : IDTExtensibility2, IDTCommandTarget
    {
        /// <summary>
        /// Starts empty and holds the selection last pushed to the panels, so a repeated selection
        /// triggers no refresh.
        /// </summary>
        DbContext current = new DbContext();

        public void OnConnection(object application, ext_ConnectMode connectMode, object addInInst, ref Array custom)
        {
            DTE dte = (DTE)application;
            AddIn addIn = (AddIn)addInInst;
            Controller.Current.CreateBrokersWindow(dte, addIn);
            Controller.Current.CreateInfrastructureWindow(dte, addIn);
            Controller.Current.CreateAllTheRestWindow(dte, addIn);

            object[] contextGuids = new object[] { };
            // A type name becomes both the command name and, with underscores turned into spaces,
            // the button text, so a type A_B shows as "A B".
            foreach (Type dialog in Dialogs())
            {
                // 3: supported and enabled.
                dte.Commands.AddNamedCommand(addIn, dialog.Name, dialog.Name.Replace('_', ' '), dialog.Name, true, 0, ref contextGuids, 3);
            }

            ServiceCache.GetObjectExplorer().SelectionChanged += SelectionChanged;
            // Called once directly so the panels show the selection present at load; the windows
            // must already exist, because the handler reads them from Controller.
            SelectionChanged(null, EventArgs.Empty);
        }

        static IEnumerable<Type> Dialogs()
        {
            // Passing false means only an attribute on the type itself counts, not one inherited
            // from a base class.
            return typeof(Evverel.BaseForm).Assembly.GetTypes().Where(t => t.IsDefined(typeof(CommandAttribute), false));
        }

        static DbContext Selected()
        {
            int count;
            INodeInformation[] nodes;
            ServiceCache.GetObjectExplorer().GetSelectedNodes(out count, out nodes);
            return count > 0 ? ObjectExplorerContext.Parse(nodes[0].Context) : new DbContext();
        }

        void SelectionChanged(object sender, EventArgs e)
        {
            DbContext selected = Selected();
            if (!ObjectExplorerContext.AreDifferent(current, selected))
                return;

            current = selected;
            ((Infrastructure)Controller.Current.InfrastructureWindow.Object).CurrentDatabase = current.Database;
            ((AllTheRest)Controller.Current.AllTheRestWindow.Object).CurrentDatabase = current.Database;
            foreach (Window window in new[] { Controller.Current.BrokersWindow, Controller.Current.InfrastructureWindow, Controller.Current.AllTheRestWindow })
                ((IRefreshData)window.Object).RefreshData();
        }

        public void Exec(string cmdName, vsCommandExecOption executeOption, ref object variantIn, ref object variantOut, ref bool handled)
        {
            // Matching on "." plus the type name keeps a command ending in AX from matching a
            // dialog named X; a command with no match leaves handled false.
            Type dialog = Dialogs().FirstOrDefault(t => cmdName.EndsWith("." + t.Name));
            if (dialog == null)
                return;

            handled = true;
            DbContext dbContext = Selected();
            if (((CommandAttribute)Attribute.GetCustomAttribute(dialog, typeof(CommandAttribute))).DbRequired && dbContext.Database == string.Empty)
            {
                MessageBox.Show("Select a database in Object Explorer first.");
                return;
            }

            // Activator needs a public constructor that takes a DbContext; the using block
            // disposes the form once its modal loop ends.
            using (Form form = (Form)Activator.CreateInstance(dialog, dbContext))
                form.ShowDialog();
        }
    }
}
