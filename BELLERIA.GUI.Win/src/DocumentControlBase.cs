/*
 * Base WinForms control for showing one document. Init records the document, its manager, the GUI
 * manager and a read-only flag, and sets Initialized. It also keeps tables that callers fill:
 * action lists by name, and read/add/edit/delete rules for row collections and their fields. The
 * Rise_ methods pass lifecycle events to handlers. The subscribe hooks and GetPieceRowControl do
 * nothing here, so subclasses supply the real row and field binding.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.BLL.Document;
using BELLERIA.BLL;
using System.ComponentModel;
using BELLERIA.BLL.Document.Events;

namespace BELLERIA.GUI.Win
{
    public partial class DocumentControlBase : LocalizableControlBase, IDocumentControl
    {
        public IGUIObjectManager GUIObjectManager {
    get { return GUIObjectManager_; }
}
        public IFormsHost IFormHost {
            get { return iFormHost; }
            set { iFormHost = value; }
        }
        /// <summary>
        /// Looks up a display caption for a type name and falls back to the name itself. With an
        /// empty typeNameCaption_, "Invoice" returns "Invoice". The base never fills the
        /// dictionary, so subclasses must add entries for captions to differ.
        /// </summary>
        public virtual string TypeNameCaption(string TypeName)
        {
            if (typeNameCaption_.ContainsKey(TypeName))
                return typeNameCaption_[TypeName];
            else
                return TypeName;
        }
        /// <summary>
        /// Free-form mode string, empty until a caller sets it. Nothing in this class reads it.
        /// </summary>
        public string Mode
        {
            get { return mode; }
            set { mode = value; }
        }
        /// <summary>
        /// Only Init can set this, so it stays false until an Init call gets past its null checks.
        /// </summary>
        public bool ReadOnly
        {
            get { return readOnly_; }
        }

        protected IGUIObjectManager GUIObjectManager_ = null;
        protected Dictionary<string, string> typeNameCaption_ = new Dictionary<string, string>();
        protected IFormsHost iFormHost = null;
        protected string mode = string.Empty;
        protected bool readOnly_ = false;
        
        /// <summary>
        /// The action tables are keyed by name, and each entry holds a list. The properties below
        /// return these same instances, so callers add to or change them in place.
        /// </summary>
        protected Dictionary<string, List<IGUIDocumentAction>> action_document = new Dictionary<string, List<IGUIDocumentAction>>();
        protected Dictionary<string, List<IGUIRowAction>> action_row = new Dictionary<string, List<IGUIRowAction>>();
        protected Dictionary<string, List<IGUIRowCollectionAction>> action_rowcollection = new Dictionary<string, List<IGUIRowCollectionAction>>();
        
        public Dictionary<string, List<IGUIDocumentAction>> ActionsDocument
        {
            get
            {
                return action_document;
            }
        }

        public Dictionary<string, List<IGUIRowAction>> ActionsRow
        {
            get
            {
                return action_row;
            }
        }

        public Dictionary<string, List<IGUIRowCollectionAction>> ActionsRowCollections
        {
            get
            {
                return action_rowcollection;
            }
        }

        /// <summary>
        /// Access rules keyed by row type name. Each entry holds collection-level flags plus a
        /// nested table of per-field rules.
        /// </summary>
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        protected Dictionary<string, GUIRowCollectionAccess> allowedCollections_ = new Dictionary<string, GUIRowCollectionAccess>();

        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Dictionary<string, GUIRowCollectionAccess> AllowedCollections
        {
            get
            {
                return allowedCollections_;
            }
        }
        /// <summary>
        /// Adds or updates the rules for a collection. An existing entry is changed in place, so
        /// its TypeName and any field rules added earlier through AllowedFieldsAdd stay as they
        /// were. A new entry gets Name as its TypeName.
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
                GUIRowCollectionAccess collAccess = new GUIRowCollectionAccess();
                collAccess.AllowAdd = AllowAdd;
                collAccess.AllowDelete = AllowDelete;
                collAccess.AllowEdit = AllowEdit;
                collAccess.AllowRead = AllowRead;
                collAccess.TypeName = Name;
                allowedCollections_.Add(Name, collAccess);
            }
        }

        /// <summary>
        /// Sets the rules for one field. If the row type has no entry yet, one is created with all
        /// four collection flags true. So AllowedFieldsAdd("Line", "Price", true, false) on an
        /// empty table gives a fully permitted "Line" collection with a read-only "Price" field.
        /// </summary>
        public void AllowedFieldsAdd(string RowTypeName, string Name, bool AllowRead, bool AllowEdit)
        {
            if (!allowedCollections_.ContainsKey(RowTypeName))
            {
                GUIRowCollectionAccess collAccess = new GUIRowCollectionAccess();
                collAccess.AllowAdd = true;
                collAccess.AllowDelete = true;
                collAccess.AllowEdit = true;
                collAccess.AllowRead = true;
                collAccess.TypeName = RowTypeName;
                allowedCollections_.Add(RowTypeName, collAccess);
            }

            // Existing field rules are overwritten in place. This keeps repeated calls with the
            // same Name from throwing on a duplicate key.
            if (allowedCollections_[RowTypeName].GUIFielsdAccess.ContainsKey(Name))
            {
                allowedCollections_[RowTypeName].GUIFielsdAccess[Name].AllowEdit = AllowEdit;
                allowedCollections_[RowTypeName].GUIFielsdAccess[Name].AllowRead = AllowRead;
            }
            else
            {
                GUIFieldAccess gfieldAccess = new GUIFieldAccess();
                gfieldAccess.AllowEdit = AllowEdit;
                gfieldAccess.AllowRead = AllowRead;
                gfieldAccess.TypeName = Name;
                allowedCollections_[RowTypeName].GUIFielsdAccess.Add(Name, gfieldAccess);
            }
        }

        /// <summary>
        /// Setting Document directly changes only this field. It leaves manager_, guiManager_,
        /// readOnly_ and initialized_ untouched; only Init sets those together.
        /// </summary>
        protected IDocument document_ = null;
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public virtual IDocument Document
        {
            get { return document_; }
            set { document_ = value; }
        }

        protected bool initialized_ = false;
        protected IGUIManager guiManager_ = null;
        protected IDocumentManager manager_ = null;


        /// <summary>
        /// Returns quietly without changing any state if the document, the GUI manager or the
        /// document's Manager is null. After a failed call, Initialized keeps its earlier value, so
        /// callers should check it. All five fields are assigned only after every check passes.
        /// </summary>
        public virtual void Init( IGUIManager guiManager, IDocument document, bool readOnly)
        {
            if (document == null || guiManager == null) return;

            if (document.Manager == null) return;


            readOnly_ = readOnly;
            document_ = document;
            guiManager_ = guiManager;
            manager_ = document.Manager;
            initialized_ = true;

        }
        /// <summary>
        /// Convenience overload that opens the document as editable.
        /// </summary>
        public virtual void Init(IGUIManager guiManager, IDocument document)
        {
            Init(guiManager,document, false);
        }
        public bool Initialized
        {
            get
            {
                return initialized_;
            }
        }

        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IGUIManager GUIManager
        {
            get
            {
                return guiManager_;
            }
        }
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IDocumentManager Manager
        {
            get
            {
                return manager_;
            }
        }
        

        /// <summary>
        /// Hook for subclasses that map a name to a row control. The base has no row controls, so
        /// it always returns null.
        /// </summary>
        public virtual IRowControl GetPieceRowControl(string name)
        {
            return null;
        }
        
        public DocumentControlBase()
        {
            InitializeComponent();
        }

        private void DocumentControlBase_FormClosed(object sender, FormClosedEventArgs e)
        {
        }
        /// <summary>
        /// Empty virtual hooks for binding and unbinding fields, rows, row collections and the
        /// document to their controls. Subclasses that show data override them in matching pairs.
        /// </summary>
        public virtual void SubScribe_Field(IRow row, IFieldControl fieldControl, IField field)
        {
        }

        public virtual void UnSubScribe_Field(IRow row, IFieldControl fieldControl, IField field)
        {
        }

        public virtual void SubScribe_RowCollectionControl(IRowCollection rowCollection, IRowCollectionControl rowControl)
        {
        }
        public virtual void SubScribe_RowControl(IRow row, IRowControl rowControl)
        {
            
        }

        public virtual void UnSubScribe_RowCollectionControl(IRowCollection rowCollection, IRowCollectionControl rowControl)
        {
        }

        public virtual void UnSubScribe_RowControl(IRow row, IRowControl rowControl)
        {
            
        }

        /// <summary>
        /// Cancel events come before an operation, and plain events come after it. Each event is
        /// raised only through its Rise_ method.
        /// </summary>
        public event DocumentCancelEvent OnBeforeDelete;
        public event DocumentCancelEvent OnBeforeSave;
        public event DocumentCancelEvent OnBeforeClose;
        public event DocumentEvent OnClose;
        public event DocumentEvent OnDelete;
        public event DocumentCancelEvent OnBeforeOpen;
        public event DocumentEvent OnOpen;
        public event DocumentEvent OnSave;

        /// <summary>
        /// Every handler gets the same args instance, so after the call the caller can read back
        /// whatever the handlers set on it. With no subscribers the call does nothing.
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


        public virtual void SubScribe_Document(IDocumentControl documentControl, IDocument document)
        {
        }

        public virtual void UnSubScribe_Document(IDocumentControl documentControl, IDocument document)
        {
        }
        /// <summary>
        /// Fixed tag identifying this object as a document control in active-item notifications.
        /// </summary>
        public ActiveItemArgument.ActiveItemType ActionType
        {
            get { return ActiveItemArgument.ActiveItemType.IDocumentControl; }
        }

        public event ActiveItemHandler OnItemSelect;
        /// <summary>
        /// Protected, so only this control and its subclasses can announce a selection change.
        /// </summary>
        protected void Rise_OnItemSelect(ActiveItemArgument e)
        {
            if (OnItemSelect != null)
                OnItemSelect(this, e);
        }


        /// <summary>
        /// Static, so one value is shared by every instance in the process.
        /// </summary>
        internal static bool DesignTimeMode { get; set; }


        /// <summary>
        /// Empty override: the base control has no text of its own to localize.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
        }

        /// <summary>
        /// Most recent active row, collection and their controls. The base never assigns them, so
        /// the Active properties below return null until a subclass stores values here.
        /// </summary>
        protected IRowControl last_row_control = null;
        protected IRowCollectionControl last_row_collection_control = null;
        protected IRow last_row = null;
        protected IRowCollection last_row_collection = null;
        
        public IRowControl ActiveRowControl
        {
            get {return last_row_control; }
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
    }
}
