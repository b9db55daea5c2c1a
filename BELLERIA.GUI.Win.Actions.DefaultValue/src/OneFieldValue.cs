/*
 * Hosts a fixed-size OK/Cancel dialog. The caller hands it a GUI manager, a document manager and a
 * row through Init before showing it. It reads the answer either from the OnOK/OnCancel events or
 * from the DialogResult that each button carries. Init only stores the four values in the
 * protected fields for derived code, and titles the window with the row's summary, or leaves the
 * title empty for a null row.
 */
using System;
using System.Windows.Forms;

namespace BELLERIA.GUI.Win.Actions.DefaultValue
{
    /// <summary>
    /// The form that GUIRowActionOld opens on a FIELD row, written from that caller: it is given the row with its
    /// managers, shown modal or modeless, and tells its caller OK or Cancel.
    /// </summary>
    public class OneFieldValue : Form
    {
        protected BELLERIA.GUI.Win.IGUIManager guimanager_ = null;
        protected BELLERIA.BLL.IDocumentManager manager_ = null;
        protected BELLERIA.BLL.Document.IRow row_ = null;
        protected bool readonly_ = false;

        private Button buttonOK;
        private Button buttonCancel;

        public event EventHandler OnOK;

        public event EventHandler OnCancel;

        public OneFieldValue()
        {
            buttonOK = new Button { Name = "buttonOK", Text = "OK", DialogResult = DialogResult.OK, Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            buttonCancel = new Button { Name = "buttonCancel", Text = "Cancel", DialogResult = DialogResult.Cancel, Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            ClientSize = new System.Drawing.Size(300, 80);
            buttonOK.Location = new System.Drawing.Point(130, 45);
            buttonCancel.Location = new System.Drawing.Point(215, 45);
            // Each handler raises its event before Close, so a subscriber still sees the open
            // form. Enter and Escape reach these same handlers through AcceptButton and
            // CancelButton, while closing from the title bar raises neither event.
            buttonOK.Click += (s, e) => { OnOK?.Invoke(this, EventArgs.Empty); Close(); };
            buttonCancel.Click += (s, e) => { OnCancel?.Invoke(this, EventArgs.Empty); Close(); };
            Controls.Add(buttonOK);
            Controls.Add(buttonCancel);
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
        }

        public void Init(BELLERIA.GUI.Win.IGUIManager guiManager, BELLERIA.BLL.IDocumentManager manager, BELLERIA.BLL.Document.IRow row, bool ReadOnly)
        {
            guimanager_ = guiManager;
            manager_ = manager;
            row_ = row;
            readonly_ = ReadOnly;
            Text = row == null ? string.Empty : row.Summary;
        }
    }
}
