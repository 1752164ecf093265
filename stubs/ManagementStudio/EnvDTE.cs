// Stand-in for the automation model of SQL Server Management Studio (Extensibility, EnvDTE,
// EnvDTE80), which can't be had here: the host's application object, its add-in, its windows and
// commands, and the two interfaces by which the host drives an add-in, with the members the add-in
// and the host call. The host program in stubs/SsmsHost creates them.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Reflection;
using System.Windows.Forms;

namespace Extensibility
{
    public enum ext_ConnectMode
    {
        ext_cm_Startup = 1
    }

    /// <summary>
    /// What the host calls on the add-in's class when it loads it.
    /// </summary>
    public interface IDTExtensibility2
    {
        void OnConnection(object Application, ext_ConnectMode ConnectMode, object AddInInst, ref Array custom);
    }
}

namespace EnvDTE
{
    public class AddIn
    {
        public string ProgID { get; set; }
    }

    /// <summary>
    /// A host window; a tool window's Object is the control it shows.
    /// </summary>
    public class Window
    {
        public bool Visible { get; set; }
        public int Height { get; set; }
        public bool IsFloating { get; set; }
        public bool AutoHides { get; set; }
        public string Caption { get; set; }
        public object Object { get; set; }
        public LinkedWindows LinkedWindows { get; set; }

        public void SetTabPicture(object picture)
        {
        }
    }

    /// <summary>
    /// The windows docked together in a host window: each added window's control fills a tab of
    /// the host's tab control.
    /// </summary>
    public class LinkedWindows
    {
        private readonly TabControl host;
        private readonly List<Window> windows = new List<Window>();

        public LinkedWindows(TabControl host)
        {
            this.host = host;
        }

        public virtual void Add(Window window)
        {
            TabPage page = new TabPage(window.Caption);
            Control control = (Control)window.Object;
            control.Dock = DockStyle.Fill;
            page.Controls.Add(control);
            host.TabPages.Add(page);
            windows.Add(window);
        }

        public virtual Window Item(object index)
        {
            return windows.Find(w => w.Caption == (string)index);
        }
    }

    public class Windows
    {
    }

    public class Command
    {
        public string Name { get; set; }
        public string LocalizedName { get; set; }
    }

    /// <summary>
    /// The host's commands; a command's full name is the add-in's ProgID, a dot and its short name.
    /// </summary>
    public class Commands : Collection<Command>
    {
        public Command AddNamedCommand(AddIn AddInInstance, string Name, string ButtonText, string Tooltip, bool MSOButton, int Bitmap, ref object[] ContextUIGUIDs, int vsCommandDisabledFlagsValue)
        {
            Command command = new Command { Name = AddInInstance.ProgID + "." + Name, LocalizedName = ButtonText };
            Add(command);
            return command;
        }
    }

    public enum vsCommandExecOption
    {
        vsCommandExecOptionDoDefault = 0
    }

    /// <summary>
    /// What the host calls on the add-in's class when the user runs one of its commands.
    /// </summary>
    public interface IDTCommandTarget
    {
        void Exec(string CmdName, vsCommandExecOption ExecuteOption, ref object VariantIn, ref object VariantOut, ref bool Handled);
    }

    public class DTE
    {
        public Windows Windows { get; set; }
        public Window MainWindow { get; set; }
        public Commands Commands { get; set; }
    }
}

namespace EnvDTE80
{
    using EnvDTE;

    public class Windows2 : Windows
    {
        /// <summary>
        /// Makes the control typeName from the assembly at assemblyLocation and returns the window
        /// that holds it.
        /// </summary>
        public virtual Window CreateToolWindow2(AddIn addInInst, string assemblyLocation, string typeName, string caption, string guidPosition, ref object controlObject)
        {
            controlObject = Assembly.LoadFrom(assemblyLocation).CreateInstance(typeName);
            return new Window { Caption = caption, Object = controlObject };
        }
    }
}
