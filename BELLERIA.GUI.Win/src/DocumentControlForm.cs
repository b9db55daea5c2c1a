/*
 * Hosts a document's editing control inside a form. Init picks a per-type control through
 * GUIManagerCommonCode, falling back to DocumentContentControl, and docks it in
 * panelDocumentContent. It then wires the control's open, save, delete, close and selection events
 * to handlers that re-raise them as this form's own events. Mode must be set before Init, because
 * the lookup uses it. The form also records per-collection and per-field access rights, retitles
 * itself on localization, and on FormClosed asks the GUI manager to close the document, until
 * CleanResources drops the references that call needs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using BELLERIA;
using BELLERIA.BLL;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;

using BELLERIA.GUI.Common.Types;


using BELLERIA.GUI.GUIEvents;

using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.GUI.Win.DocumentReferenceControl;

namespace BELLERIA.GUI.Win
{
    public partial class DocumentControlForm : LocalizableFormBase, IDocumentForm, IDocumentControl, IObjectUISubscriber, IActiveItem, IControlLocalizable, IControlLocalizator, IDisposable
    {
        /// <summary>
        /// Only builds the designer layout; the form stays uninitialized until Init is called.
        /// </summary>
        public DocumentControlForm()
        {
            InitializeComponent();
        }

        public IFormsHost IFormHost { get { return iFormHost; } set { iFormHost = value; } }
        protected IFormsHost iFormHost = null;


        /// <summary>
        /// Child control chosen by Init; null before Init and after CleanResources, which is why
        /// the forwarding members check it.
        /// </summary>
        private DocumentControlBase dcb;

        /// <summary>
        /// Delegates to the child control once Init has set it; before that, or after cleanup, the
        /// type name comes back unchanged.
        /// </summary>
        public virtual string TypeNameCaption(string TypeName)
        {

            if (dcb != null)
                return dcb.TypeNameCaption(TypeName);
            else
                return TypeName;
        }


        public System.Windows.Forms.Form GetWindowsForm()
        {
            return this;
        }
        /// <summary>
        /// Shows the form modelessly and brings it to the front, reporting success as OK. Any
        /// exception from either call is swallowed and reported as Cancel, so callers must check
        /// the result instead of catching.
        /// </summary>
        public System.Windows.Forms.DialogResult Show()
        {
            try
            {
                base.Show();
                base.BringToFront();
            }
            catch
            {
                return System.Windows.Forms.DialogResult.Cancel;
            }
            return System.Windows.Forms.DialogResult.OK;

        }



        #region IDockPanel Members

        /// <summary>
        /// Each read builds a new empty dictionary, so this form exposes no document, row or
        /// row-collection actions and anything a caller adds to the returned dictionary is not
        /// kept.
        /// </summary>
        public Dictionary<string, List<IGUIDocumentAction>> ActionsDocument
        {
            get { return new Dictionary<string, List<IGUIDocumentAction>>(); }
        }
        public Dictionary<string, List<IGUIRowAction>> ActionsRow
        {
            get { return new Dictionary<string, List<IGUIRowAction>>(); }
        }
        public Dictionary<string, List<IGUIRowCollectionAction>> ActionsRowCollections
        {
            get { return new Dictionary<string, List<IGUIRowCollectionAction>>(); }
        }

        #endregion

        #region Keypreview

        /// <summary>
        /// Access rights keyed by collection or row type name; the live dictionary is returned, so
        /// callers can change it directly. The attributes keep it out of the designer and out of
        /// InitializeComponent.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Dictionary<string, GUIRowCollectionAccess> AllowedCollections
        {
            get { return allowedCollections_; }
        }
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        protected Dictionary<string, GUIRowCollectionAccess> allowedCollections_ = new Dictionary<string, GUIRowCollectionAccess>();

        /// <summary>
        /// Upserts by Name: an existing entry keeps its field rights and only its four flags are
        /// overwritten, while a new entry is created with TypeName set to Name. Two calls with the
        /// same Name leave one entry holding the last flags.
        /// </summary>
        public void AllowedCollectionsAdd(string Name, bool AllowRead, bool AllowAdd, bool AllowEdit, bool AllowDelete)
        {
            if (allowedCollections_.ContainsKey(Name))
            {
                allowedCollections_[Name].AllowAdd = AllowAdd;
                allowedCollections_[Name].AllowDelete = AllowDelete;
                allowedCollections_[Name].AllowEdit = AllowEdit;
                allowedCollections_[Name].AllowRead = AllowRead;
            }
            else
            {
                GUIRowCollectionAccess gr = new GUIRowCollectionAccess();
                gr.AllowAdd = AllowAdd;
                gr.AllowDelete = AllowDelete;
                gr.AllowEdit = AllowEdit;
                gr.AllowRead = AllowRead;
                gr.TypeName = Name;
                allowedCollections_.Add(Name, gr);
            }
        }
        /// <summary>
        /// Ensures a collection entry exists before touching its fields; a collection first seen
        /// here gets all four rights set to true, which a later AllowedCollectionsAdd can narrow.
        /// For example, AllowedFieldsAdd("Line", "Price", true, false) on an empty form creates
        /// "Line" with full rights and a "Price" field that is readable but not editable.
        /// </summary>
        public void AllowedFieldsAdd(string RowTypeName, string Name, bool AllowRead, bool AllowEdit)
        {
            if (!allowedCollections_.ContainsKey(RowTypeName))
            {
                GUIRowCollectionAccess gr = new GUIRowCollectionAccess();
                gr.AllowAdd = true;
                gr.AllowDelete = true;
                gr.AllowEdit = true;
                gr.AllowRead = true;
                gr.TypeName = RowTypeName;
                allowedCollections_.Add(RowTypeName, gr);
            }
            // Same upsert rule for the field: an existing field entry only has its read and edit
            // flags replaced.
            if (allowedCollections_[RowTypeName].GUIFielsdAccess.ContainsKey(Name))
            {
                allowedCollections_[RowTypeName].GUIFielsdAccess[Name].AllowEdit = AllowEdit;
                allowedCollections_[RowTypeName].GUIFielsdAccess[Name].AllowRead = AllowRead;
            }
            else
            {
                GUIFieldAccess gr = new GUIFieldAccess();
                gr.AllowEdit = AllowEdit;
                gr.AllowRead = AllowRead;
                gr.TypeName = Name;
                allowedCollections_[RowTypeName].GUIFielsdAccess.Add(Name, gr);
            }
        }

        #endregion

        /// <summary>
        /// Modal display; the child's close and delete handlers set DialogResult to Cancel, which
        /// ends the modal loop.
        /// </summary>
        public DialogResult ShowDialog()
        {
            return base.ShowDialog();
        }

        public string FormText
        {
            set { this.Text = value; }
        }

        /// <summary>
        /// Setting the document only retitles the form with its type name; it does not rebuild the
        /// child control, which only Init does. A later doLocalize replaces this title with the
        /// formatted summary.
        /// </summary>
        public virtual BELLERIA.BLL.Document.IDocument Document
        {
            get
            {
                return document_;
            }
            set
            {
                this.document_ = value;
                if (document_ != null)
                {
                    this.Text = document_.TypeName;
                }
            }
        }
        protected IDocument document_ = null;

        protected BELLERIA.BLL.IDocumentManager manager_ = null;

        /// <summary>
        /// Returns silently, leaving Initialized false and the fields untouched, when the document,
        /// the GUI manager or the document's manager is null.
        /// </summary>
        public virtual void Init(IGUIManager guiManager, BELLERIA.BLL.Document.IDocument document, bool readOnly)
        {
            if (document == null || guiManager == null) return;
            if (document.Manager == null) return;

            this.readOnly_ = readOnly;

            this.document_ = document;
            this.guiManager_ = guiManager;
            this.manager_ = document.Manager;
            dcb = null;

            // Looks up a type-specific control by this assembly's file location, the document type
            // name and Mode; when none is returned the generic DocumentContentControl is used
            // instead.
            dcb = GUIManagerCommonCode.GetDocumentGuiAssembly(base.GetType().Assembly.Location, document.TypeName, this.Mode);

            if(this.dcb == null)
            {
                this.dcb = new DocumentContentControl();
            }
            
            if (dcb != null)
            {
                // The control is added to the panel before its own Init runs, and it stays there
                // even if that Init fails.
                this.panelDocumentContent.Controls.Add(dcb);
                dcb.Init(guiManager, document, readOnly);
                // When the child reports failure, no events are wired and Initialized stays false,
                // so callers should check it before showing the form.
                if (!dcb.Initialized)
                    this.initialized_ = false;
                else
                {
                    dcb.OnClose += new DocumentEvent(dcb_OnClose);
                    dcb.OnSave += new DocumentEvent(dcb_OnSave);
                    dcb.OnDelete += new DocumentEvent(dcb_OnDelete);

                    dcb.OnBeforeClose += new BELLERIA.BLL.Document.Events.DocumentCancelEvent(dcb_OnBeforeClose);
                    dcb.OnBeforeDelete += new BELLERIA.BLL.Document.Events.DocumentCancelEvent(dcb_OnBeforeDelete);
                    dcb.OnBeforeOpen += new BELLERIA.BLL.Document.Events.DocumentCancelEvent(dcb_OnBeforeOpen);
                    dcb.OnBeforeSave += new BELLERIA.BLL.Document.Events.DocumentCancelEvent(dcb_OnBeforeSave);
                    dcb.OnItemSelect += new BELLERIA.GUI.GUIEvents.ActiveItemHandler(dcb_OnItemSelect);
                    dcb.OnOpen += new BELLERIA.BLL.Document.Events.DocumentEvent(dcb_OnOpen);

                    // Only children that raise language changes are hooked, so a language switch
                    // inside the child relocalizes this form.
                    if (dcb is IControlLocalizator)
                    {
                        (dcb as IControlLocalizator).OnLanguageChanged += new BELLERIA.GUI.GUIEvents.LanguageChanged(DocumentControlForm_OnLanguageChanged);
                    }
                    
                    this.initialized_ = true;
                    // Docking and visibility are set last, once the child has initialized.
                    dcb.Dock = DockStyle.Fill;
                    dcb.Visible = true;
                }
            }
        }



        /// <summary>
        /// The Before*, OnOpen and OnItemSelect forwarders pass the child's sender and the same
        /// argument object on unchanged, so subscribers see the child as sender.
        /// </summary>
        void dcb_OnOpen(object sender, DocumentArgs e)
        {
            if (OnOpen != null)
                OnOpen(sender, e);
        }

        void dcb_OnItemSelect(object sender, ActiveItemArgument e)
        {
            if (OnItemSelect != null)
                OnItemSelect(sender, e);
        }

        void dcb_OnBeforeSave(object sender, DocumentCancelArgs e)
        {
            if (OnBeforeSave != null)
                OnBeforeSave(sender, e);
        }

        void dcb_OnBeforeOpen(object sender, DocumentCancelArgs e)
        {
            if (OnBeforeOpen != null)
                OnBeforeOpen(sender, e);
        }

        void dcb_OnBeforeDelete(object sender, DocumentCancelArgs e)
        {
            if (OnBeforeDelete != null)
                OnBeforeDelete(sender, e);
        }

        void dcb_OnBeforeClose(object sender, DocumentCancelArgs e)
        {
            if (OnBeforeClose != null)
                OnBeforeClose(sender, e);
        }

        /// <summary>
        /// Relocalizes with the child's parameters; Localize then raises this form's own
        /// OnLanguageChanged.
        /// </summary>
        void DocumentControlForm_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            Localize(e.LocalizeParameters);
        }

        /// <summary>
        /// Raises OnDelete with this form as sender and fresh arguments built from document_ rather
        /// than the child's, then hides the form and sets DialogResult to Cancel; unlike
        /// dcb_OnClose it does not call Close.
        /// </summary>
        void dcb_OnDelete(object sender, DocumentArgs e)
        {
            if (OnDelete != null)
                OnDelete(this, new DocumentArgs(document_));
            this.Hide();
            this.DialogResult = DialogResult.Cancel;
        }

        void dcb_OnSave(object sender, DocumentArgs e)
        {
            if (OnSave != null)
                OnSave(this, e);
        }

        /// <summary>
        /// Order matters: the form is hidden first, OnClose subscribers run while document_ and the
        /// managers are still set, and only then does Close fire FormClosed, which hands the
        /// document to the GUI manager.
        /// </summary>
        void dcb_OnClose(object sender, DocumentArgs e)
        {
            this.Hide();
            this.DialogResult = DialogResult.Cancel;
            if (OnClose != null)
                OnClose(this, e);
            this.Close();
        }

        #region IDocumentControl
        /// <summary>
        /// Tha parameter guiManager must not be null
        /// </summary>
        public virtual void Init(IGUIManager guiManager, BELLERIA.BLL.Document.IDocument document)
        {
            // Opens the document editable, with readOnly false.
            Init(guiManager, document, false);
        }

        public bool Initialized { get { return initialized_; } }

        public IGUIManager GUIManager { get { return this.guiManager_; } }

        public BELLERIA.BLL.IDocumentManager Manager { get { return this.manager_; } }

        public bool ReadOnly { get { return this.readOnly_; } }

        protected bool initialized_ = false;
        protected IGUIManager guiManager_ = null;
        protected bool readOnly_ = false;

        #endregion
        #region {{{ DISPOSE & CLEAN UP ***************************************
        #region IDisposable Members

        /// <summary>
        /// Disposing through an IDisposable reference cleans up first and then runs the normal
        /// Dispose, whose Dispose(bool) calls CleanResources again; the second call finds dcb null
        /// and only resets fields that are already null.
        /// </summary>
        void IDisposable.Dispose()
        {
            this.CleanResources();
            this.Dispose();
        }


        #endregion

        /// <summary>
        /// Disposes the child control and clears the document and manager references. Afterwards
        /// FormClosed skips DocumentClose, and TypeNameCaption and GetPieceRowControl fall back to
        /// their no-control results.
        /// </summary>
        protected void CleanResources()
        {
            if(dcb != null) dcb.Dispose();
            dcb = null;
            manager_ = null;
            guiManager_ = null;
            document_ = null;
        }


        # endregion }}}

        #region IDocumentControl

        /// <summary>
        /// Returns null when there is no child control, otherwise the child's row control for that
        /// name.
        /// </summary>
        public IRowControl GetPieceRowControl(string name)
        {
            if (dcb == null) return null;
            return dcb.GetPieceRowControl(name);
        }

        /// <summary>
        /// Empty virtual hooks for the field, row and row-collection subscribe calls; this form
        /// does nothing on them unless a derived class overrides them.
        /// </summary>
        public virtual void SubScribe_Field(BELLERIA.BLL.Document.IRow Row, IFieldControl FieldControl, BELLERIA.BLL.Document.IField Field)
        {
        }
        public virtual void UnSubScribe_Field(BELLERIA.BLL.Document.IRow Row, IFieldControl FieldControl, BELLERIA.BLL.Document.IField Field)
        {
        }
        public virtual void SubScribe_RowControl(BELLERIA.BLL.Document.IRow row, IRowControl rowControl)
        {
        }
        public virtual void UnSubScribe_RowControl(BELLERIA.BLL.Document.IRow row, IRowControl rowControl)
        {
        }
        public virtual void SubScribe_RowCollectionControl(BELLERIA.BLL.Document.IRowCollection rowCollection, IRowCollectionControl rowControl)
        {
        }
        public virtual void UnSubScribe_RowCollectionControl(BELLERIA.BLL.Document.IRowCollection rowCollection, IRowCollectionControl rowControl)
        {
        }

        public event DocumentCancelEvent OnBeforeDelete;

        public event DocumentCancelEvent OnBeforeSave;

        public event DocumentEvent OnClose;

       
        public event DocumentEvent OnDelete;

        public event DocumentEvent OnSave;

        /// <summary>
        /// Non-virtual and empty, so document subscriptions are ignored and derived classes cannot
        /// override them.
        /// </summary>
        public void SubScribe_Document(IDocumentControl documentControl, IDocument document)
        {
        }
        public void UnSubScribe_Document(IDocumentControl documentControl, IDocument document)
        {
        }

        public event DocumentCancelEvent OnBeforeClose;

        public event DocumentCancelEvent OnBeforeOpen;

        public event DocumentEvent OnOpen;
        #endregion


        #region IActiveItem
        /// <summary>
        /// Always reports the none item type.
        /// </summary>
        public ActiveItemArgument.ActiveItemType ActionType
        {
            get { return ActiveItemArgument.ActiveItemType.none; }
        }

        public event ActiveItemHandler OnItemSelect;
        /// <summary>
        /// Raises with this form as sender, unlike dcb_OnItemSelect, which passes the child's
        /// sender on.
        /// </summary>
        protected void Rise_OnItemSelect(ActiveItemArgument e)
        {
            if (OnItemSelect != null)
                OnItemSelect(this, e);
        }
        #endregion

        /// <summary>
        /// Read by Init when choosing the type-specific control, so it must be set first; empty by
        /// default.
        /// </summary>
        public string Mode
        {
            get { return mode; }
            set {mode = value; }
        }

        protected string mode = String.Empty;

        private void DocumentControlForm_FormClosing(object sender, FormClosingEventArgs e)
        {

        }

        /// <summary>
        /// Notifies the GUI manager that the document is closed, but only while document_ and
        /// guiManager_ are still set; after CleanResources, or when Init returned early, this is
        /// skipped.
        /// </summary>
        private void DocumentControlForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (document_ != null && this.guiManager_ != null) this.guiManager_.DocumentClose(this.document_);
        }

        #region IControlLocalizable

        /// <summary>
        /// Applies the localization to this form first, then tells subscribers with this form as
        /// sender, so parents listening on OnLanguageChanged can follow.
        /// </summary>
        public override void Localize(LocalizeParameters localizeParameters)
        {
            doLocalize(localizeParameters);
            Rise_OnLanguageChanged(this, new LanguageChangedArgument(localizeParameters));
        }


        /// <summary>
        /// Only interface localization retitles the form: the resource string
        /// DocumentControlForm.Text is used as a format with the document summary as its argument,
        /// or an empty string when no document is set. The application's current culture is then
        /// recorded.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            if (localizeParameters.LocalizeInterface)
            {
                string s = string.Empty;
                if (Document != null)
                {
                    s = Document.Summary;
                }
                this.Text = string.Format(BELLERIA.Common.ResourceManager.GUIManager_ResourceManager.GetString("DocumentControlForm.Text"), s);
                currentInterfaceCulture_ = System.Windows.Forms.Application.CurrentCulture;
            }
        }

        #endregion

        #region IControlLocalizator
        public event LanguageChanged OnLanguageChanged;

        /// <summary>
        /// Always raises with this form as sender, whatever sender is passed in.
        /// </summary>
        public void Rise_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            if (OnLanguageChanged != null)
            {
                OnLanguageChanged(this, e);
            } 
        }
        #endregion

        #region IDocumentControl Members


        /// <summary>
        /// These expose the last_* fields as stored; they start null and are not assigned anywhere
        /// in this class.
        /// </summary>
        public IRowControl ActiveRowControl
        {
            get { return last_row_control; }
        }

        public IRowCollectionControl ActiveRowCollectionControl
        {
            get { return last_row_collection_control; }
        }

        public IRow ActiveRow
        {
            get { return last_row; }
        }

        public IRowCollection ActiveRowCollection
        {
            get { return last_row_collection; }
        }

        protected IRow last_row = null;
        protected IRowControl last_row_control = null;
        protected IRowCollection last_row_collection = null;
        protected IRowCollectionControl last_row_collection_control = null;
        #endregion

        /// <summary>
        /// The Rise_ methods let other code raise this form's events directly, always with this
        /// form as sender.
        /// </summary>
        public void Rise_OnBeforeDelete(DocumentCancelArgs e)
        {
            if (OnBeforeDelete != null)
                OnBeforeDelete(this, e);
        }

        public void Rise_OnBeforeClose(DocumentCancelArgs e)
        {
            if (OnBeforeClose != null)
                OnBeforeClose(this, e);
        }

        public void Rise_OnBeforeSave(DocumentCancelArgs e)
        {
            if (OnBeforeSave != null)
                OnBeforeSave(this, e);
        }

        public void Rise_OnOpen(DocumentArgs e)
        {
            if (OnOpen != null)
                OnOpen(this, e);
        }

        public void Rise_OnBeforeOpen(DocumentCancelArgs e)
        {
            if (OnBeforeOpen != null)
                OnBeforeOpen(this, e);
        }

        public void Rise_OnClose(DocumentArgs e)
        {
            if (OnClose != null)
                OnClose(this, e);
        }

        public void Rise_OnDelete(DocumentArgs e)
        {
            if (OnDelete != null)
                OnDelete(this, e);
        }

        public void Rise_OnSave(DocumentArgs e)
        {
            if (OnSave != null)
                OnSave(this, e);
        }
    }
}
