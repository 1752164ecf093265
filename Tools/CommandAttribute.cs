using System;
using SqlWorkbench.Interfaces;

namespace Tools
{
    // Class wrapping an annotation that is used by command
    // methods.  It can be applied to a command method to
    // indicate whether or not the database connection is
    // required.
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method)]
    public class CommandAttribute : System.Attribute
    {
        private bool dbRequired = false;

        public bool DbRequired
        {
            get { return dbRequired; }
            set { dbRequired = value; }
        }

        /// <summary>
        /// The constructor argument sets DbRequired, so the field's false default applies only if
        /// the value is later changed through the property.
        /// </summary>
        public CommandAttribute(bool required)
        {
            dbRequired = required;
        }
    }
}
