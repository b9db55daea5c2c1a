/*
 * Shows one QUAVEVIA_Accounts row as a panel holding two field editors: a row-reference editor for
 * AccountRef and a memo editor for TheNote. The constructor builds both editors and localizes them
 * when a manager is given. Init then creates the layout helper that the settings-file properties
 * read, before the base class takes over. The ControlCollection overrides bind each editor to its
 * field of the row, rebind it to a new row, validate it, or remove and dispose it. Every override
 * that reads the row casts it to QUAVEVIA_Accounts, so only rows of that type work here.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.ComponentModel;

using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.Common;
using BELLERIA.Resources;

using BELLERIA.BLL.Objects.QUAVEVIA;

using BELLERIA.GUI.Win.Objects;
using System.Drawing.Design;
using LayoutHelper = BELLERIA.BLL.Common.LayoutHelper;

namespace BELLERIA.GUI.Win.Objects.QUAVEVIA
{
/// <summary>
/// Read-only row panel for one QUAVEVIA_Accounts record, with a row-reference editor for AccountRef
/// and a memo editor for TheNote.
/// </summary>
public class QUAVEVIA_AccountsRowControl_RO : BELLERIA.GUI.Win.Common.PieceRowControlBase
{
	/// <summary>
	/// With no manager, the constructor below skips localization, so captions keep the values set
	/// in InitializeComponent.
	/// </summary>
	public QUAVEVIA_AccountsRowControl_RO() : this( null ) { }
    
    /// <summary>
    /// Holds the prefix given to setPropertiesPrefix; it is protected, so subclasses can read it.
    /// </summary>
    protected string prop_extra_prefix = string.Empty;
    
	private System.ComponentModel.IContainer components = null;
    
	/// <summary>
	/// Hosts both editors; PanelMain hands it to the base class, and doControlCollectionClear
	/// removes editors from it.
	/// </summary>
	private System.Windows.Forms.Panel QUAVEVIARowPanelMain;
    //
    // поле  AccountRef
    //
		public FieldControlRow fieldControlAccountRef;
    //
    // поле  TheNote
    //
		public FieldControlMemo fieldControlTheNote;
    
    
	public QUAVEVIA_AccountsRowControl_RO( IGUIObjectManager manager) : base(manager)
	{
        // These names must match the "RO" mode and the "QUAVEVIA_Accounts" struct used for the
        // layout in Init. ControlCollectionSetValues copies them into each field editor.
        documentTypeMode_ = "RO";
        documentStructName_ = "QUAVEVIA_Accounts";
        
		InitializeComponent();
        
        if( !DesignMode && manager != null )
        {
            // Runs only after InitializeComponent, so the null checks in doLocalize find both
            // editors already created.
            Localize( new LocalizeParameters( System.Windows.Forms.Application.CurrentCulture, false, true, false ));
        }
    }
    public override void Init(IGUIManager guiManager, IRow rowToEdit, IRowCollection parentRowCollection, IDocumentControl documentControl,bool readOnly)
    {
        // With no row, the language and layout path come from the parent collection's document, so
        // parentRowCollection must not be null then.
        if (rowToEdit == null)
        {
            layoutHelper_ = new LayoutHelper((LayoutHelper.LayoutTypeEnum)(LayoutHelper.LayoutTypeEnum.RowControl),
                                                "QUAVEVIA_Accounts",
                                                "RO", parentRowCollection.Document.Language, 
                                                parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
        }
        else
        {
            layoutHelper_ = new LayoutHelper((LayoutHelper.LayoutTypeEnum)(LayoutHelper.LayoutTypeEnum.RowControl),
                                               "QUAVEVIA_Accounts",
                                               "RO", rowToEdit.Language, 
                                               rowToEdit.Manager.SessionInfo.PathLayouts);
        }

        // layoutHelper_ is set before base.Init, so anything reached from there through
        // propertiesFileName or propertiesFullFileName finds it ready.
        base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
    }
    
    public void setPropertiesPrefix( string prefix )
    {
        prop_extra_prefix = prefix;
    }
    protected override string propertiesFileName
    {
        get 
        {
            // Reads layoutHelper_, so it depends on Init having run first.
            return layoutHelper_.GetSettingsFileName();
        }
    }
    protected override string propertiesFullFileName
    {
        get
        {
            return layoutHelper_.FileName;
        }
    }

		/// <summary>
		/// The "as" cast gives null for a row of any other type, and the member access then throws.
		/// Row must be a QUAVEVIA_Accounts.
		/// </summary>
		protected override void ControlCollectionSetValues(BELLERIA.BLL.Document.IRow Row)
		{
            //
            // AccountRef
            //
            this.fieldControlAccountRef.FieldValue = (BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA_Accounts).FIELD_AccountRef;
            (this.fieldControlAccountRef as BELLERIA.GUI.Win.Fields.FieldControlBase).DocumentTypeMode = this.DocumentTypeMode;
			(this.fieldControlAccountRef as BELLERIA.GUI.Win.Fields.FieldControlBase).DocumentStructName = this.DocumentStructName;
            //
            // TheNote
            //
            this.fieldControlTheNote.FieldValue = (BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA_Accounts).FIELD_TheNote;
            (this.fieldControlTheNote as BELLERIA.GUI.Win.Fields.FieldControlBase).DocumentTypeMode = this.DocumentTypeMode;
			(this.fieldControlTheNote as BELLERIA.GUI.Win.Fields.FieldControlBase).DocumentStructName = this.DocumentStructName;
            
            // The base call comes after both editors are bound, so base logic sees the new field
            // values.
            base.ControlCollectionSetValues(Row);
		}
        
        public override BELLERIA.GUI.Win.Fields.IFieldControl GetFieldControl(string fieldName)
        {
            BELLERIA.GUI.Win.Fields.IFieldControl fieldControl = null;
            // The match is case-sensitive, and any other name returns null, so callers must check
            // for null.
            switch (fieldName)
            {
                case "AccountRef": fieldControl = this.fieldControlAccountRef; break;
                case "TheNote": fieldControl = this.fieldControlTheNote; break;
            }
            return fieldControl;
        }
        
        /// <summary>
        /// Unlike ControlCollectionInit, this passes each editor the field and the row through
        /// ChangeField and sets up no handlers again.
        /// </summary>
        protected override void ControlCollectionChangeValues(BELLERIA.BLL.Document.IRow Row)
		{
            //
            //	AccountRef
            //
            this.fieldControlAccountRef.ChangeField((BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA_Accounts).FIELD_AccountRef, Row );
            //
            //	TheNote
            //
            this.fieldControlTheNote.ChangeField((BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA_Accounts).FIELD_TheNote, Row );
            
            base.ControlCollectionChangeValues(Row);
		}

		/// <summary>
		/// Uses direct casts rather than "as", so a row of another type throws InvalidCastException
		/// here, and Row must not be null.
		/// </summary>
		protected override void ControlCollectionInit()
		{
            ComponentResourceManager resources = new ComponentResourceManager(typeof(QUAVEVIA_AccountsRowControl_RO));
            string str = string.Empty;
            string strToolTipCaption= string.Empty;
            string strToolTipEdit= string.Empty;

            //
            //	AccountRef
            //
            strToolTipCaption = resources.GetString("fieldControlAccountRef.FieldCaptionToolTip");
            // ResourceManager.GetString returns null when a key is missing, so an editor can get
            // null tooltip text.
            strToolTipEdit = resources.GetString("fieldControlAccountRef.FieldEditToolTip");
            this.fieldControlAccountRef.ParentControl = this;
			// The caption and null rule come from the business field and override the design-time
			// FieldCaption and AllowNull values.
			this.fieldControlAccountRef.ControlInit(GUIManager, Row,
				(BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA_Accounts)Row).FIELD_AccountRef, true, Manager,
                ((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA_Accounts)Row).FIELD_AccountRef).AllowDBNull,
				((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA_Accounts)Row).FIELD_AccountRef).Caption, toolTip1, strToolTipCaption, strToolTipEdit); 
            // Both editors share ctl_OnDataChanged and fieldControl_OnSetError, so handlers tell
            // the source apart by the event arguments.
            this.fieldControlAccountRef.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            this.fieldControlAccountRef.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);
            // Keyed by the field's Name; GetFieldControl uses its own fixed switch and does not
            // read this collection.
            this.FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA_Accounts)Row).FIELD_AccountRef).Name, this.fieldControlAccountRef);
            // Subscription with the document control happens only when one was given to Init.
            if (this.documentControl_ != null) ((IObjectUISubscriber)(this.documentControl_)).SubScribe_Field(Row, this.fieldControlAccountRef, ((BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA_Accounts)Row).FIELD_AccountRef);
            //
            //	TheNote
            //
            strToolTipCaption = resources.GetString("fieldControlTheNote.FieldCaptionToolTip");
            strToolTipEdit = resources.GetString("fieldControlTheNote.FieldEditToolTip");
            this.fieldControlTheNote.ParentControl = this;
			this.fieldControlTheNote.ControlInit(GUIManager, Row,
				(BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA_Accounts)Row).FIELD_TheNote, true, Manager,
                ((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA_Accounts)Row).FIELD_TheNote).AllowDBNull,
				((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA_Accounts)Row).FIELD_TheNote).Caption, toolTip1, strToolTipCaption, strToolTipEdit); 
            this.fieldControlTheNote.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            this.fieldControlTheNote.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);
            this.FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA_Accounts)Row).FIELD_TheNote).Name, this.fieldControlTheNote);
            if (this.documentControl_ != null) ((IObjectUISubscriber)(this.documentControl_)).SubScribe_Field(Row, this.fieldControlTheNote, ((BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA_Accounts)Row).FIELD_TheNote);

            // The base call comes last, after both editors are registered in FieldControls.
            base.ControlCollectionInit();
        }
        
        protected override bool doControlCollectionClear()
        {
            bool res = true;
            try
            {
            // The loop only reads FieldControls; the collection is emptied after the loop, not
            // inside it.
            foreach (DictionaryEntry item in this.FieldControls)
            {
                FieldControlBase fc = (FieldControlBase)item.Value;
                // Removing a new delegate instance works because delegates with the same target
                // and method compare equal.
                fc.OnDataChanged -= new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
				this.QUAVEVIARowPanelMain.Controls.Remove(fc);
				// The editors are disposed here, so they must be built again before the control
				// shows another row.
				fc.Dispose();
            }
            this.FieldControls.Clear();
            }
            catch 
            {
                // Any exception stops the loop, so some editors may already be disposed while
                // FieldControls still holds all of them.
                res = false;
            }
            return res;
        }
        protected override bool ControlCollectionValidate()
        {
            bool br = true;
            // The && short-circuits, so once AccountRef fails, TheNote's ValidateFieldValue is not
            // called.
            br = br && this.fieldControlAccountRef.ValidateFieldValue();
            br = br && this.fieldControlTheNote.ValidateFieldValue();
            // Runs whether validation passed or failed.
            this.AfterControlCollectionValidate();
            return br;
        }
        
        private void panelMain_Enter(object sender, System.EventArgs e)
        {
            // In the designer, focus changes raise no selection event.
            if (this.DesignMode) return;
            // Reports this whole row control as the active item when focus enters its panel.
            this.Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl, this));
        }

        protected override Panel PanelMain { get { return QUAVEVIARowPanelMain; } }
        
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            // Base localization runs first, then the interface part below adds this control's
            // resources on top.
            base.doLocalize( localizeParameters );
            
            if (localizeParameters.LocalizeInterface)
            {
                ComponentResourceManager resources = new ComponentResourceManager(typeof(QUAVEVIA_AccountsRowControl_RO));
                // The summary template for the row is read from this control's own resources,
                // keyed "SummaryTemplate".
                if (this.Row != null)this.Row.SummaryTemplate = resources.GetString("SummaryTemplate");
                if (this.fieldControlAccountRef != null)
                {
                // Each editor gets this control's resource set before Localize, so it can look up
                // its own keyed strings there.
                this.fieldControlAccountRef.InterfaceResourceSet = resources;
                this.fieldControlAccountRef.Localize(localizeParameters);
                }
                if (this.fieldControlTheNote != null)
                {
                this.fieldControlTheNote.InterfaceResourceSet = resources;
                this.fieldControlTheNote.Localize(localizeParameters);
                }
            }
        }
        #region Component Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// Only components is disposed here; the panel and editors belong to the Controls
				// collection handled by base.Dispose.
				if(components != null)
				{
					components.Dispose();
				}
			}
			// base.Dispose is called whether disposing is true or false.
			base.Dispose( disposing );
		}
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            ComponentResourceManager resources = new ComponentResourceManager(typeof(QUAVEVIA_AccountsRowControl_RO));
            this.QUAVEVIARowPanelMain = new System.Windows.Forms.Panel();
            this.fieldControlAccountRef = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
            this.fieldControlTheNote = new BELLERIA.GUI.Win.Fields.FieldControlMemo(this.GUIObjectManager);
            this.QUAVEVIARowPanelMain.SuspendLayout();
            this.SuspendLayout();
            this.QUAVEVIARowPanelMain.AutoScroll = true;
            this.QUAVEVIARowPanelMain.Controls.Add(this.fieldControlAccountRef);
            this.QUAVEVIARowPanelMain.Controls.Add(this.fieldControlTheNote);
            this.QUAVEVIARowPanelMain.Dock = System.Windows.Forms.DockStyle.Top;
            this.QUAVEVIARowPanelMain.Location = new System.Drawing.Point(0, 0);
            this.QUAVEVIARowPanelMain.Name = "QUAVEVIARowPanelMain";
            this.QUAVEVIARowPanelMain.Size = new System.Drawing.Size(734, 279);
            this.QUAVEVIARowPanelMain.TabIndex = 4;
            this.QUAVEVIARowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
            this.fieldControlAccountRef.AllowNull = true;
            this.fieldControlAccountRef.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQvtGC0YDRg9C00L3QuNC6");
            this.fieldControlAccountRef.IsFieldReadOnly = false;
            this.fieldControlAccountRef.Location = new System.Drawing.Point(20, 20);
            this.fieldControlAccountRef.Name = "fieldControlAccountRef";
            this.fieldControlAccountRef.Row = null;
            this.fieldControlAccountRef.Size = new System.Drawing.Size(450, 50);
            this.fieldControlAccountRef.TabIndex = 0;
            this.fieldControlAccountRef.Value = null;
            this.fieldControlTheNote.AllowNull = true;
            this.fieldControlTheNote.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC80LzQtdC90YLQsNGA0LjQuQ==");
            this.fieldControlTheNote.IsFieldReadOnly = false;
            this.fieldControlTheNote.Location = new System.Drawing.Point(20, 70);
            this.fieldControlTheNote.Name = "fieldControlTheNote";
            this.fieldControlTheNote.Row = null;
            this.fieldControlTheNote.Size = new System.Drawing.Size(450, 50);
            this.fieldControlTheNote.TabIndex = 0;
            this.fieldControlTheNote.Value = null;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.QUAVEVIARowPanelMain);
            this.Name = "QUAVEVIA_AccountsRowControl_RO";
            this.Size = new System.Drawing.Size(734, 320);
            this.Controls.SetChildIndex(this.QUAVEVIARowPanelMain, 0);
            this.QUAVEVIARowPanelMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }
		#endregion
	}
}
