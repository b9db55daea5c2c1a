/*
 * A fixed, topmost, centred window with no control box shows a single waiting message and has no
 * logic of its own.
 */
using System.Windows.Forms;

namespace ZalveVel
{
    /// <summary>
    /// Small window shown while the workplace update is fetched and started.
    /// </summary>
    public class FormWaitLoad : Form
    {
        private Label labelWait;

        public FormWaitLoad()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.labelWait = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labelWait
            // 
            this.labelWait.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelWait.Name = "labelWait";
            this.labelWait.TabIndex = 0;
            this.labelWait.Text = "Идёт обновление программы. Подождите...";
            this.labelWait.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FormWaitLoad
            // 
            this.ClientSize = new System.Drawing.Size(320, 80);
            this.ControlBox = false;
            this.Controls.Add(this.labelWait);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormWaitLoad";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Обновление";
            this.TopMost = true;
            this.ResumeLayout(false);
        }
    }
}
