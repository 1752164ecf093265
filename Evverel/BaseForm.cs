using System.Windows.Forms;
using Tools;

namespace Evverel
{
    /// <summary>
    /// Base of the script dialogs: holds the database the dialog works on, and Write, which each
    /// dialog overrides to rebuild its script.
    /// </summary>
    public class BaseForm : Form
    {
        protected DbContext dbContext;

        public BaseForm()
        {
        }

        public BaseForm(DbContext dbContext)
        {
            this.dbContext = dbContext;
        }

        public DbContext DbContext
        {
            get { return dbContext; }
        }

        protected virtual void Write()
        {
        }
    }
}
