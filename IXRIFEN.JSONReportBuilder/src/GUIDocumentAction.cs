/*
 * A document action for the host that opens FormNewReports as a modal dialog when it is run on a
 * PRIVONEX template document. The host calls Init to hand over the GUI manager, the document
 * manager and the document, and may call AddToolStripButton to place a toolbar button. It later
 * calls RunAction, which reads the state stored by Init. Name and Caption come from the assembly's
 * string resources, and the icon comes from the shared IXRIFEN resources.
 */
using BELLERIA.BLL.Common.Utils;
using BELLERIA.BLL.Objects.QUAVEVIA;
using BELLERIA.BLL.Objects.BRARELOR;
using BELLERIA.BLL.Objects.PRIVONEX;
using IXRIFEN.GUI.Helper;
using IXRIFEN.Report.Helper;
using IXRIFEN.Resources.IXRIFEN;
using System;
using System.Windows.Forms;

namespace IXRIFEN.JSONReportBuilder
{
    public class GUIDocumentAction : BELLERIA.GUI.Win.IGUIDocumentAction
    {
        protected BELLERIA.BLL.Document.IDocument document_ = null;

        public bool CloseEvent
        {
            get { return CloseEvent_; }
        }

        public bool IsActivate(
            BELLERIA.BLL.Document.IDocument document_in,
            BELLERIA.GUI.Win.IDocumentControl documentControl_in)
        {
            // The action is offered for every document, and RunAction itself rejects documents
            // that are not PRIVONEX templates.
            return true;
        }

        public ToolStripItem AddToolStripButton(ToolStrip menu)
        {
            // The button text is the resource name and its tooltip is the caption. The form that
            // owns the menu is kept in parent_, which is null if the menu is not yet on a form.
            ToolStripItem result = menu.Items.Add(Name, GetIcon());
            result.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
            result.ToolTipText = Caption;
            parent_ = menu.FindForm();
            return result;
        }

        public string Caption
        {
            get
            {
                return Properties.Resources.ACTION_CAPTION;
            }
        }

        public event EventHandler OnCancel;
        public void Close()
        {
            // Close only raises OnCancel for listeners and does not touch any window.
            if (OnCancel != null) OnCancel(this, new EventArgs());
        }

        public event EventHandler OnOK;
        public bool DialogStyle
        {
            get
            {
                return dialogStyle_;
            }
            set
            {
                dialogStyle_ = value;
            }
        }

        public BELLERIA.GUI.Win.IGUIManager GUIManager
        {
            get
            {
                return guimanager_;
            }
        }

        public System.Drawing.Image GetIcon()
        {
            return IXRIFEN.Resources.IXRIFEN.Resource.RALDEVIK_ico.ToBitmap();
        }

        protected BELLERIA.GUI.Win.IGUIManager guimanager_ = null;
        protected BELLERIA.BLL.IDocumentManager manager_ = null;
        protected bool readonly_ = false;
        protected bool inited = false;
        protected bool dialogStyle_ = false;
        protected System.Windows.Forms.Form parent_ = null;

        protected string init_xml_subdir_name = @"INITXML\";

        private Guid TARGET_CSBLL = new Guid("3951FFDE-61BC-49B0-AA29-EF3AFBC241A7");
        private Guid TARGET_CSGUI = new Guid("447D831E-2F59-4755-B0AB-5CB12CCF4B0A");
        private Guid TARGET_CSWP = new Guid("245351C8-515B-420A-8990-FD9AB999D14C");

        protected bool CloseEvent_ = false;

        public bool Initialized
        {
            get
            {
                return inited;
            }
        }

        public BELLERIA.BLL.IDocumentManager Manager
        {
            get
            {
                return manager_;
            }
        }

        /// <summary>
        /// Название дейтвия
        /// </summary> 
        public string Name
        {
            get
            {
                return Properties.Resources.ACTION_NAME;
            }
        }

        public bool ReadOnly
        {
            get
            {
                return readonly_;
            }
            set
            {
                readonly_ = value;
            }
        }

        private void CancelIt()
        {
            if (OnCancel != null) OnCancel(this, new System.EventArgs());
        }

        public void RunAction()
        {
            // Before Init there is no document, and the action returns without doing anything.
            if (document_ == null) return;
            // The document must be a PRIVONEX Document; any other type is not opened.
            var template = document_ as BELLERIA.BLL.Objects.PRIVONEX.Document;
            if (template == null) return;
            // The form's Load closes it when Template or GUIManager is null and falls back to the
            // template's manager when Manager is null, so these assignments must come before
            // ShowDialog.
            var fnp = new FormNewReports();
            fnp.Manager = manager_;
            fnp.GUIManager = GUIManager;
            fnp.Template = template;
            fnp.ShowDialog();
        }

        public bool SelfCreate
        {
            get
            {
                return false;
            }
        }

        public bool CancelEvent
        {
            get { return false; }
        }

        public void Init(BELLERIA.GUI.Win.IGUIManager guiManager, BELLERIA.BLL.IDocumentManager manager, BELLERIA.BLL.Document.IDocument document, BELLERIA.GUI.Win.IDocumentControl document_control, bool ReadOnly)
        {
            // Only the two managers and the document are kept, and RunAction and the public
            // getters read them later.
            manager_ = manager;
            guimanager_ = guiManager;
            document_ = document;
        }
    }
}
