/*
 * Dialog asking for a refresh period in whole seconds, from 0 up to 86400, and returning it in
 * milliseconds; OK and Cancel end it through their DialogResult values.
 */
using System.Windows.Forms;

namespace Evverel
{
    /// <summary>
    /// Asks for the automatic refresh interval.
    /// </summary>
    public class Interval : Form
    {
        private Label lblSeconds;
        private NumericUpDown nudSeconds;
        private Button btnOK;
        private Button btnCancel;

        public Interval()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The interval in milliseconds, as Timer.Interval takes it.
        /// </summary>
        public int TimeInterval
        {
            // For example, 30 gives 30000, and the 86400 maximum gives 86400000, which still fits
            // in an int.
            get { return (int)nudSeconds.Value * 1000; }
        }

        private void InitializeComponent()
        {
            this.lblSeconds = new System.Windows.Forms.Label();
            this.nudSeconds = new System.Windows.Forms.NumericUpDown();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nudSeconds)).BeginInit();
            this.SuspendLayout();
            // 
            // lblSeconds
            // 
            this.lblSeconds.AutoSize = true;
            this.lblSeconds.Location = new System.Drawing.Point(12, 14);
            this.lblSeconds.Name = "lblSeconds";
            this.lblSeconds.Text = "Refresh every (seconds):";
            // 
            // nudSeconds
            // 
            this.nudSeconds.Location = new System.Drawing.Point(160, 12);
            this.nudSeconds.Maximum = new decimal(new int[] { 86400, 0, 0, 0 });
            this.nudSeconds.Name = "nudSeconds";
            this.nudSeconds.Size = new System.Drawing.Size(80, 20);
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(84, 48);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.Text = "OK";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(165, 48);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.Text = "Cancel";
            // 
            // Interval
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(254, 84);
            this.Controls.Add(this.lblSeconds);
            this.Controls.Add(this.nudSeconds);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Interval";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Refresh interval";
            ((System.ComponentModel.ISupportInitialize)(this.nudSeconds)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
