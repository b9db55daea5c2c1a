/*
 * A dockable, read-only text window appends one timestamped line for each exception registered by
 * the manager assigned to Manager. Assigning Manager moves the event subscription from the old
 * manager to the new one. Closing the window assigns null, so the manager no longer calls into the
 * closed form.
 */
using System;
using System.Windows.Forms;
using BELLERIA.BLL;
using WeifenLuo.WinFormsUI.Docking;

namespace ZalveVel
{
    /// <summary>
    /// Docked debug window that lists the exceptions the document manager registers
    /// (IDocumentManager.OnRegisteredException) while it is open.
    /// </summary>
    public class FormLogExceptions : DockContent
    {
        private TextBox textBoxLog;

        private IDocumentManager manager_ = null;
        /// <summary>
        /// Subscribes the window to the manager's registered exceptions; the previous manager, if
        /// any, is unsubscribed.
        /// </summary>
        public IDocumentManager Manager
        {
            get { return manager_; }
            set
            {
                if (manager_ != null)
                    manager_.OnRegisteredException -= Manager_OnRegisteredException;
                manager_ = value;
                if (manager_ != null)
                    manager_.OnRegisteredException += Manager_OnRegisteredException;
            }
        }

        public FormLogExceptions()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Exceptions can be registered on any thread; the text is appended on the window's thread.
        /// </summary>
        private void Manager_OnRegisteredException(object sender, Exception e)
        {
            if (IsDisposed || e == null)
                return;
            // A line is the local time in the current culture's general format, a space, and then
            // Exception.ToString, which includes the type, message and stack trace.
            string entry = DateTime.Now.ToString("G") + " " + e.ToString() + Environment.NewLine;
            // BeginInvoke queues the append on the window's thread and does not block the thread
            // that registered the exception.
            if (InvokeRequired)
                BeginInvoke(new MethodInvoker(delegate () { textBoxLog.AppendText(entry); }));
            else
                textBoxLog.AppendText(entry);
        }

        private void FormLogExceptions_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The setter unsubscribes here; without it, the manager's event would keep a reference
            // to the closed window.
            Manager = null;
        }

        private void InitializeComponent()
        {
            this.textBoxLog = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // textBoxLog
            // 
            this.textBoxLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxLog.Multiline = true;
            this.textBoxLog.Name = "textBoxLog";
            this.textBoxLog.ReadOnly = true;
            this.textBoxLog.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBoxLog.TabIndex = 0;
            this.textBoxLog.WordWrap = false;
            // 
            // FormLogExceptions
            // 
            this.ClientSize = new System.Drawing.Size(600, 200);
            this.Controls.Add(this.textBoxLog);
            this.DockAreas = ((WeifenLuo.WinFormsUI.Docking.DockAreas)((((WeifenLuo.WinFormsUI.Docking.DockAreas.Float | WeifenLuo.WinFormsUI.Docking.DockAreas.DockBottom)
            | WeifenLuo.WinFormsUI.Docking.DockAreas.DockTop) | WeifenLuo.WinFormsUI.Docking.DockAreas.Document)));
            this.Name = "FormLogExceptions";
            this.TabText = "Исключения";
            this.Text = "Исключения";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormLogExceptions_FormClosed);
            this.ResumeLayout(false);
        }
    }
}
