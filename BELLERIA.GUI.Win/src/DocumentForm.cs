/*
 * Shows a document in a plain window. Init stores the GUI manager, document and read-only flag,
 * titles the form with the document's name and type, and fills it with a DocumentContentControl.
 * The constructor subscribes to the static SystemEvents.UserPreferenceChanged; FormClosed removes
 * that handler and then reports the closed document to the GUI manager.
 */
using System.ComponentModel;
using System.Windows.Forms;
using MessageBox = System.Windows.Forms.MessageBox;

using BELLERIA.GUI.Win.Common;

using BELLERIA.BLL;
using BELLERIA.BLL.Document;

namespace BELLERIA.GUI.Win
{
    internal partial class DocumentForm : Form
    {
        public IGUIManager GUIManager { get { return guiManager; } }
        private IGUIManager guiManager = null;

        public IDocument Document { get { return document; } set { document = value; } }
        private IDocument document = null;

        public bool ReadOnly { get { return readOnly; } }
        private bool readOnly = false;

        public DocumentForm()
        {
            this.InitializeComponent();
            // A static event keeps this form reachable until the handler is removed in
            // DocumentForm_FormClosed.
            Microsoft.Win32.SystemEvents.UserPreferenceChanged += new Microsoft.Win32.UserPreferenceChangedEventHandler(SystemEvents_UserPreferenceChanged);
        }

        void SystemEvents_UserPreferenceChanged(object sender, Microsoft.Win32.UserPreferenceChangedEventArgs e)
        {
            if (e.Category == Microsoft.Win32.UserPreferenceCategory.Locale) // Cambio el locale
            {
                MessageBox.Show("!");
            }
        }






        public void Init(IGUIManager guiManager, IDocument document, bool readOnly)
        {
            this.guiManager = guiManager;
            this.Document = document;
            this.readOnly = readOnly;

            // document must not be null here: its Name and TypeName are read before LoadToForm
            // checks Document for null.
            this.Text = "Content of '" + document.Name + "' [" + document.TypeName + "]";
            LoadToForm();
        }
        private void LoadToForm()
        {

            if (Document != null)
            {
                DocumentContentControl dc = new DocumentContentControl();
                dc.Init(guiManager, document, readOnly);
                dc.Dock = DockStyle.Fill;
                this.Controls.Add(dc);
            }
        }

        private void DocumentForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // A new delegate for the same method and instance removes the one added in the
            // constructor.
            Microsoft.Win32.SystemEvents.UserPreferenceChanged -= new Microsoft.Win32.UserPreferenceChangedEventHandler(SystemEvents_UserPreferenceChanged);
            this.GUIManager.DocumentClose(this.Document);
        }

        private void DocumentForm_InputLanguageChanged(object sender, InputLanguageChangedEventArgs e)
        {

        }
    }
}
