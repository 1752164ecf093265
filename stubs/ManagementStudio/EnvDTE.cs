// Stand-in for the automation model of SQL Server Management Studio (EnvDTE, EnvDTE80), which
// can't be had here: the host's application object, its add-in and its windows, with the members
// the add-in calls. The host program in stubs/SsmsHost creates them.
using System;

namespace EnvDTE
{
    public class AddIn
    {
    }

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

    public class LinkedWindows
    {
        public virtual void Add(Window window)
        {
        }

        public virtual Window Item(object index)
        {
            return null;
        }
    }

    public class Windows
    {
    }

    public class DTE
    {
        public Windows Windows { get; set; }
        public Window MainWindow { get; set; }
    }
}

namespace EnvDTE80
{
    using EnvDTE;

    public class Windows2 : Windows
    {
        public virtual Window CreateToolWindow2(AddIn addInInst, string assemblyLocation, string typeName, string caption, string guidPosition, ref object controlObject)
        {
            return null;
        }
    }
}
