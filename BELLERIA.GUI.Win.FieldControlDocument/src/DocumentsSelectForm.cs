/*
 * Lets the user pick one document from a list and hands it back to the caller. Init builds a
 * DocumentCollectionControl with selection enabled and fills the form with it. When that control
 * raises OnSelect, the first selected document is stored in Result and the form closes with
 * DialogResult.OK. Callers construct the form, call Init once and then read Result after it
 * closes.
 */
using System.Windows.Forms;

using BELLERIA.BLL;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win;

namespace BELLERIA.GUI.Win.Fields
{
    public class DocumentsSelectForm : Form
    {
        /// <summary>
        /// Stays null until a selection with at least one document arrives.
        /// </summary>
        private IDocument result_ = null;
        public IDocument Result { get { return result_; } }

        private System.ComponentModel.IContainer components = null;

        public DocumentsSelectForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each call adds one more DocumentCollectionControl, so it is meant to be called once per
        /// form.
        /// </summary>
        public void Init(IGUIManager guiManager, IDocumentManager manager, string typeName, IFDFilter filter)
        {
            DocumentCollectionControl documentCollectionControl = new DocumentCollectionControl();
            documentCollectionControl.Init(guiManager, manager, typeName, filter);
            documentCollectionControl.Dock = DockStyle.Fill;
            documentCollectionControl.AllowSelect = true;
            documentCollectionControl.OnSelect += new DocumentCollectionEventHandler(Ctl_OnSelect);
            this.Controls.Add(documentCollectionControl);
        }

        private void Ctl_OnSelect(object sender, DocumentCollectionEventArgument e)
        {
            // An empty selection leaves Result unchanged (null on first use), yet the form still
            // closes with OK, so callers must check Result for null.
            if(e.Document.Count > 0)
                result_ = e.Document[0];
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DocumentsSelectForm));
            this.SuspendLayout();
            // 
            // DocumentsSelectForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "DocumentsSelectForm";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
