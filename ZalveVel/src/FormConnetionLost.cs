using System;
using System.Windows.Forms;
using BELLERIA.BLL;

namespace ZalveVel
{
    /// <summary>
    /// Shown while the connection to the database is lost. The document manager keeps trying to
    /// reconnect by itself; the dialog closes as soon as it reports the connection restored.
    /// </summary>
    public class FormConnetionLost : Form
    {
        /// <summary>
        /// Set before the dialog is shown; its connection events drive the dialog.
        /// </summary>
        public IDocumentManager manager_ = null;

        private Label labelMessage;

        public FormConnetionLost()
        {
            InitializeComponent();
        }

        private void FormConnetionLost_Shown(object sender, EventArgs e)
        {
            if (manager_ == null)
                return;
            manager_.OnConnectionRestored += new EventHandler(Manager_OnConnectionRestored);
            // The connection may have come back before the dialog was shown.
            if (manager_.Connected)
                Close();
        }

        private void FormConnetionLost_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (manager_ != null)
                manager_.OnConnectionRestored -= new EventHandler(Manager_OnConnectionRestored);
        }

        /// <summary>
        /// The manager raises the event from its own timer thread, so the close is marshalled to
        /// the dialog's thread.
        /// </summary>
        private void Manager_OnConnectionRestored(object sender, EventArgs e)
        {
            if (IsDisposed)
                return;
            if (InvokeRequired)
                BeginInvoke(new MethodInvoker(Close));
            else
                Close();
        }

        private void InitializeComponent()
        {
            this.labelMessage = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labelMessage
            // 
            this.labelMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelMessage.Name = "labelMessage";
            this.labelMessage.Padding = new System.Windows.Forms.Padding(12);
            this.labelMessage.TabIndex = 0;
            this.labelMessage.Text = "Соединение с базой данных потеряно. Идёт восстановление соединения...";
            this.labelMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FormConnetionLost
            // 
            this.ClientSize = new System.Drawing.Size(380, 110);
            this.ControlBox = false;
            this.Controls.Add(this.labelMessage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormConnetionLost";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Нет соединения";
            this.Shown += new System.EventHandler(this.FormConnetionLost_Shown);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormConnetionLost_FormClosed);
            this.ResumeLayout(false);
        }
    }
}
