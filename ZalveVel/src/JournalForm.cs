using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace ZalveVel
{
    /// <summary>
    /// Dockable window of the main form that hosts a journal's user control.
    /// </summary>
    public class JournalForm : DockContent
    {
        public JournalForm()
        {
            this.Name = "JournalForm";
            this.ClientSize = new System.Drawing.Size(800, 500);
        }

        /// <summary>
        /// Puts the journal control into the window, filling it.
        /// </summary>
        public void AddJournalControl(Control journalControl)
        {
            journalControl.Dock = DockStyle.Fill;
            this.Controls.Add(journalControl);
        }

        /// <summary>
        /// Caption of the window and of its tab.
        /// </summary>
        public void SetHeaderText(string text)
        {
            this.Text = text;
            this.TabText = text;
        }
    }
}
