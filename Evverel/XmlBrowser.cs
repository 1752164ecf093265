using System.Windows.Forms;

namespace Evverel
{
    /// <summary>
    /// Shows an XML document (a message body or a schema collection) that was written to a file.
    /// </summary>
    public class XmlBrowser : Form
    {
        public WebBrowser browser;

        public XmlBrowser()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.browser = new System.Windows.Forms.WebBrowser();
            this.SuspendLayout();
            // 
            // browser
            // 
            this.browser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.browser.Name = "browser";
            // 
            // XmlBrowser
            // 
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.Controls.Add(this.browser);
            this.Name = "XmlBrowser";
            this.Text = "XML";
            this.ResumeLayout(false);
        }
    }
}
