/*
 * A WinForms row editor that binds three fields of one STDAccountGroupItems row (STDAccountRef,
 * IsActive and Note) to a row-reference control, an enum control and a memo control on a single
 * docked panel. Init builds a LayoutHelper from either the row or the parent collection's
 * document, then calls base.Init. The overridden hooks work on the same three controls:
 * ControlCollectionInit wires them and registers them in FieldControls by field name, SetValues
 * and ChangeValues rebind them to a row, Validate checks them in order, and
 * doControlCollectionClear unhooks, disposes and empties them. Localization pushes this class's
 * resources into each field control.
 */
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects.STDAccountGroup;
using BELLERIA.GUI;
using BELLERIA.GUI.Win;
using BELLERIA.GUI.Win.Common;
using MessageBox = BELLERIA.GUI.Win.Common.MessageBox;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.GUI.Win.Objects.STDAccountGroup;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;


namespace BELLERIA.GUI.Win.Objects.STDAccountGroup
{
	public class STDAccountGroupItemsRowControl : PieceRowControlBase
	{
		/// <summary>
		/// Chains with a null manager, so the constructor below skips localization for controls
		/// built this way.
		/// </summary>
		public STDAccountGroupItemsRowControl()
			: this(null)
		{ }

		/// <summary>
		/// Starts empty and is set only through setPropertiesPrefix.
		/// </summary>
		protected string prop_extra_prefix = string.Empty;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Hosts the three field controls. It is exposed through PanelMain, and
		/// doControlCollectionClear removes the controls from it.
		/// </summary>
		private System.Windows.Forms.Panel STDAccountGroupRowPanelMain;

		public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlSTDAccountRef;
		public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsActive;
		public BELLERIA.GUI.Win.Fields.FieldControlMemo fieldControlNote;
		public STDAccountGroupItemsRowControl(IGUIObjectManager manager):base(manager)
		{
			InitializeComponent();

			// Localization needs a manager, so it runs only at run time and only when one was
			// passed.
			if(!DesignMode && manager!=null)
			{

				Localize( new LocalizeParameters(Application.CurrentCulture, false, true, false));
              
			}                               
		}

		public override void Init(IGUIManager guiManager, IRow rowToEdit, IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
		{
			// A null rowToEdit means there is no existing row, so the language and layout path
			// come from parentRowCollection.Document. In that case parentRowCollection must not be
			// null or this line throws.
			if (rowToEdit == null)
				layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "STDAccountGroupItems", string.Empty, parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
			else
				layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "STDAccountGroupItems", string.Empty, rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);
			// layoutHelper_ is assigned first because both property getters below dereference it.
			// They throw if read before Init has run.
			base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
		}

		public void setPropertiesPrefix(string prefix)
		{
			prop_extra_prefix = prefix;
		}

		protected override string propertiesFileName
		{
			get
			{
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

		protected override void ControlCollectionSetValues(BELLERIA.BLL.Document.IRow Row)
		{
			// The 'as' cast gives null for a row of any other type, and the FIELD_ access then
			// throws NullReferenceException. Each control gets its field plus this control's
			// DocumentTypeMode and DocumentStructName.
			this.fieldControlSTDAccountRef.FieldValue = (BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.STDAccountGroup.STDAccountGroupItems).FIELD_STDAccountRef;
			this.fieldControlSTDAccountRef.DocumentTypeMode = DocumentTypeMode;
			this.fieldControlSTDAccountRef.DocumentStructName = DocumentStructName;
			this.fieldControlIsActive.FieldValue = (BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.STDAccountGroup.STDAccountGroupItems).FIELD_IsActive;
			this.fieldControlIsActive.DocumentTypeMode = DocumentTypeMode;
			this.fieldControlIsActive.DocumentStructName = DocumentStructName;
			this.fieldControlNote.FieldValue = (BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.STDAccountGroup.STDAccountGroupItems).FIELD_Note;
			this.fieldControlNote.DocumentTypeMode = DocumentTypeMode;
			this.fieldControlNote.DocumentStructName = DocumentStructName;
			// The base call comes only after all three controls point at the new row's fields.
			base.ControlCollectionSetValues( Row);
		}

		#region IControl Members

		public override BELLERIA.GUI.Win.Fields.IFieldControl GetFieldControl(string fieldName)
		{
			BELLERIA.GUI.Win.Fields.IFieldControl result = null;
			#region Поиск контрола
			// Matching is exact and case-sensitive. A name outside the three listed, such as
			// "note", returns null.
			switch (fieldName)
			{
				case "STDAccountRef":
					result = fieldControlSTDAccountRef;
					break;
				case "IsActive":
					result = fieldControlIsActive;
					break;
				case "Note":
					result = fieldControlNote;
					break;
			}
			#endregion

			return result;
		}
		#endregion

		protected override void ControlCollectionChangeValues(BELLERIA.BLL.Document.IRow Row)
		{
			// Rebinds each existing control to the matching field of another row instead of
			// rebuilding the controls.
			this.fieldControlSTDAccountRef.ChangeField((BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.STDAccountGroup.STDAccountGroupItems).FIELD_STDAccountRef, Row);
			this.fieldControlIsActive.ChangeField((BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.STDAccountGroup.STDAccountGroupItems).FIELD_IsActive, Row);
			this.fieldControlNote.ChangeField((BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.STDAccountGroup.STDAccountGroupItems).FIELD_Note, Row);
			base.ControlCollectionChangeValues( Row);
		}

		protected override void ControlCollectionInit()
		{
			// Resources are looked up by this type. GetString returns null for a missing key, so a
			// tooltip with no resource entry is passed on as null.
			ComponentResourceManager resourceManager = new ComponentResourceManager(typeof(STDAccountGroupItemsRowControl));
			string tmpCaption = string.Empty;
			string tmpCaptionToolTip = string.Empty;
			string tmpFieldEditToolTip = string.Empty;
			
			#region  fieldControlSTDAccountRef
			// Each field's caption and edit tooltips are read under keys prefixed with the
			// control's name.
			tmpCaptionToolTip = resourceManager.GetString("fieldControlSTDAccountRef.FieldCaptionToolTip");
			tmpFieldEditToolTip = resourceManager.GetString("fieldControlSTDAccountRef.FieldEditToolTip");

			this.fieldControlSTDAccountRef.XmlValue = "";
			this.fieldControlSTDAccountRef.ParentControl = this;
			// Unlike the 'as' casts elsewhere, this direct cast throws InvalidCastException for a
			// row of the wrong type. Nullability and caption come from the field itself, not from
			// the designer values.
			this.fieldControlSTDAccountRef.ControlInit(GUIManager,
				Row,
				(BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.STDAccountGroup.STDAccountGroupItems)Row).FIELD_STDAccountRef,
				this.ReadOnly,
				this.Manager,
				((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.STDAccountGroup.STDAccountGroupItems)Row).FIELD_STDAccountRef).AllowDBNull,
				((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.STDAccountGroup.STDAccountGroupItems)Row).FIELD_STDAccountRef).Caption,
				this.toolTip1,
				tmpCaptionToolTip,
				tmpFieldEditToolTip);

			
			
			
			// Both the change and error events of every control are routed to shared handlers in
			// this class.
			this.fieldControlSTDAccountRef.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
			this.fieldControlSTDAccountRef.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);
			// The key is the field's Name. IDictionary.Add rejects a key that is already present,
			// so a second init needs doControlCollectionClear to have emptied FieldControls first.
			this.FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.STDAccountGroup.STDAccountGroupItems)Row).FIELD_STDAccountRef).Name,(object)this.fieldControlSTDAccountRef);
			// Subscribes the control to its field only when a document control was supplied to
			// Init.
			if(this.documentControl_ != null) this.documentControl_.SubScribe_Field(Row,this.fieldControlSTDAccountRef, (BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.STDAccountGroup.STDAccountGroupItems)Row).FIELD_STDAccountRef);
			#endregion
			#region  fieldControlIsActive
			tmpCaptionToolTip = resourceManager.GetString("fieldControlIsActive.FieldCaptionToolTip");
			tmpFieldEditToolTip = resourceManager.GetString("fieldControlIsActive.FieldEditToolTip");

			this.fieldControlIsActive.XmlValue = "";
			this.fieldControlIsActive.ParentControl = this;
			this.fieldControlIsActive.ControlInit(GUIManager,
				Row,
				(BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.STDAccountGroup.STDAccountGroupItems)Row).FIELD_IsActive,
				this.ReadOnly,
				this.Manager,
				((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.STDAccountGroup.STDAccountGroupItems)Row).FIELD_IsActive).AllowDBNull,
				((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.STDAccountGroup.STDAccountGroupItems)Row).FIELD_IsActive).Caption,
				this.toolTip1,
				tmpCaptionToolTip,
				tmpFieldEditToolTip);

			
			
			
			this.fieldControlIsActive.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
			this.fieldControlIsActive.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);
			this.FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.STDAccountGroup.STDAccountGroupItems)Row).FIELD_IsActive).Name,(object)this.fieldControlIsActive);
			if(this.documentControl_ != null) this.documentControl_.SubScribe_Field(Row,this.fieldControlIsActive, (BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.STDAccountGroup.STDAccountGroupItems)Row).FIELD_IsActive);
			#endregion
			#region  fieldControlNote
			tmpCaptionToolTip = resourceManager.GetString("fieldControlNote.FieldCaptionToolTip");
			tmpFieldEditToolTip = resourceManager.GetString("fieldControlNote.FieldEditToolTip");

			this.fieldControlNote.XmlValue = "";
			this.fieldControlNote.ParentControl = this;
			this.fieldControlNote.ControlInit(GUIManager,
				Row,
				(BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.STDAccountGroup.STDAccountGroupItems)Row).FIELD_Note,
				this.ReadOnly,
				this.Manager,
				((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.STDAccountGroup.STDAccountGroupItems)Row).FIELD_Note).AllowDBNull,
				((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.STDAccountGroup.STDAccountGroupItems)Row).FIELD_Note).Caption,
				this.toolTip1,
				tmpCaptionToolTip,
				tmpFieldEditToolTip);

			
			
			
			this.fieldControlNote.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
			this.fieldControlNote.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);
			this.FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.STDAccountGroup.STDAccountGroupItems)Row).FIELD_Note).Name,(object)this.fieldControlNote);
			if(this.documentControl_ != null) this.documentControl_.SubScribe_Field(Row,this.fieldControlNote, (BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.STDAccountGroup.STDAccountGroupItems)Row).FIELD_Note);
			#endregion
			// The base hook runs after all three controls have been registered.
			base.ControlCollectionInit();
        }

		protected override bool doControlCollectionClear()
		{
			bool result = true;

			try
			{
				// Each registered control is unhooked from data-change events, taken off the panel
				// and disposed.
				foreach(System.Collections.DictionaryEntry i in FieldControls)
				{
					// A value that is not a FieldControlBase throws here, which the catch turns
					// into a false result.
					FieldControlBase tmp = (FieldControlBase)i.Value;
					tmp.OnDataChanged -= new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
					this.STDAccountGroupRowPanelMain.Controls.Remove(tmp);
					tmp.Dispose();
				}
				// Clearing waits until after the loop because changing the dictionary while
				// enumerating it would throw. If any step throws, the dictionary is not cleared.
				FieldControls.Clear();
			}
			catch(Exception)
			{
				result = false;
			}
            
			return result;
		}

		/// <summary>
		/// Валидация значений.
		/// </summary>
		protected override bool ControlCollectionValidate()
		{
            
			// Each step uses short-circuit &&, so once one control fails, the later ones are not
			// validated. For example, if STDAccountRef fails, neither IsActive nor Note runs
			// ValidateFieldValue.
			bool result = true;
			result  = result && this.fieldControlSTDAccountRef.ValidateFieldValue();
			result  = result && this.fieldControlIsActive.ValidateFieldValue();
			result  = result && this.fieldControlNote.ValidateFieldValue();
			
			// Runs whatever the outcome of the checks, before the result is returned.
			this.AfterControlCollectionValidate();
			return result;
		}

		private void panelMain_Enter(object sender, EventArgs e)
		{
            // In the designer, entering the panel raises no selection.
            if (DesignMode) return;

            // Announces this row control as the active item when focus enters its panel.
            Rise_OnItemSelect(new BELLERIA.GUI.GUIEvents.ActiveItemArgument(BELLERIA.GUI.GUIEvents.ActiveItemArgument.ActiveItemType.IRowControl, this));
		}

		protected override Panel PanelMain
		{
			get 
			{
				return this.STDAccountGroupRowPanelMain;
			}
		}

		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			// The base is localized first, then this class's resources are applied on top.
			base.doLocalize(localizeParameters);
			ComponentResourceManager resourceManager = new ComponentResourceManager(typeof(STDAccountGroupItemsRowControl));

			// The row's summary template is set only when a row is bound.
			if (this.Row != null)
				this.Row.SummaryTemplate = resourceManager.GetString("SummaryTemplate");
			// Each field control is null-checked before it gets the resource manager and is
			// localized with the same parameters.
			if(fieldControlSTDAccountRef != null)
			{
				fieldControlSTDAccountRef.InterfaceResourceSet = resourceManager;
				fieldControlSTDAccountRef.Localize(localizeParameters);
			}
			if(fieldControlIsActive != null)
			{
				fieldControlIsActive.InterfaceResourceSet = resourceManager;
				fieldControlIsActive.Localize(localizeParameters);
			}
			if(fieldControlNote != null)
			{
				fieldControlNote.InterfaceResourceSet = resourceManager;
				fieldControlNote.Localize(localizeParameters);
			}
		}



		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer components are released only on an explicit dispose, not from the finalizer
			// path.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.STDAccountGroupRowPanelMain = new System.Windows.Forms.Panel();
			this.fieldControlSTDAccountRef = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
			this.fieldControlIsActive = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
			this.fieldControlNote = new BELLERIA.GUI.Win.Fields.FieldControlMemo(this.GUIObjectManager);
			this.STDAccountGroupRowPanelMain.SuspendLayout();
			this.SuspendLayout();
			this.STDAccountGroupRowPanelMain.AutoScroll = true;
			this.STDAccountGroupRowPanelMain.Controls.Add(this.fieldControlSTDAccountRef);
			this.STDAccountGroupRowPanelMain.Controls.Add(this.fieldControlIsActive);
			this.STDAccountGroupRowPanelMain.Controls.Add(this.fieldControlNote);
			this.STDAccountGroupRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.STDAccountGroupRowPanelMain.Location = new System.Drawing.Point(0, 0);
			this.STDAccountGroupRowPanelMain.Name = "STDAccountGroupRowPanelMain";
			this.STDAccountGroupRowPanelMain.Size = new System.Drawing.Size(734, 320);
			this.STDAccountGroupRowPanelMain.TabIndex = 0;
			this.STDAccountGroupRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
			this.fieldControlSTDAccountRef.AllowNull = true; 
			this.fieldControlSTDAccountRef.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQvtGC0YDRg9C00L3QuNC6");
			this.fieldControlSTDAccountRef.IsFieldReadOnly = false;
			this.fieldControlSTDAccountRef.Location = new System.Drawing.Point(20, 20);
			this.fieldControlSTDAccountRef.Name = "fieldControlSTDAccountRef";
			this.fieldControlSTDAccountRef.Row = null;
			this.fieldControlSTDAccountRef.Size = new System.Drawing.Size(450, 50);
			this.fieldControlSTDAccountRef.TabIndex = 1;
			this.fieldControlSTDAccountRef.Value = null;
			this.fieldControlIsActive.AllowNull = true; 
			this.fieldControlIsActive.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JDQutGC0LjQstC10L0=");
			this.fieldControlIsActive.IsFieldReadOnly = false;
			this.fieldControlIsActive.Location = new System.Drawing.Point(20, 70);
			this.fieldControlIsActive.Name = "fieldControlIsActive";
			this.fieldControlIsActive.Row = null;
			this.fieldControlIsActive.Size = new System.Drawing.Size(450, 50);
			this.fieldControlIsActive.TabIndex = 1;
			this.fieldControlIsActive.Value = null;
			this.fieldControlNote.AllowNull = true; 
			this.fieldControlNote.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/RgNC40LzQtdGH0LDQvdC40Y8=");
			this.fieldControlNote.IsFieldReadOnly = false;
			this.fieldControlNote.Location = new System.Drawing.Point(20, 120);
			this.fieldControlNote.Name = "fieldControlNote";
			this.fieldControlNote.Row = null;
			this.fieldControlNote.Size = new System.Drawing.Size(450, 50);
			this.fieldControlNote.TabIndex = 1;
			this.fieldControlNote.Value = null;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.STDAccountGroupRowPanelMain);
			this.Name = "STDAccountGroupItemsRowControl";
			this.Size = new System.Drawing.Size(734, 320);
			this.Controls.SetChildIndex(this.STDAccountGroupRowPanelMain, 0);
			this.STDAccountGroupRowPanelMain.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion


		#region Custom-code section
		// Do not delete this region
        #region Init On Load & Store Geometry
        protected override void AfterInit_CustomCode()
        {

        }

        /// <summary>
        /// The args are left untouched, so nothing here cancels the close.
        /// </summary>
        protected override void BeforeClose_CustomCode(System.ComponentModel.CancelEventArgs args)
        {

        }        
        #endregion
        /// <summary>
        /// This and the following hooks are empty overrides, so each does nothing in this class.
        /// </summary>
        protected override void AfterControlCollectionValidate_CustomCode()
        {

        }
        protected override void AfterFormDesign_CustomCode()
        {

        }
        protected override void AfterSetButtons_CustomCode()
        {

        }
        protected override void AfterDelete_CustomCode()
        {

        }
        protected override void AfterEdit_CustomCode()
        {

        }
        protected override void AfterSelection_CustomCode()
        {

        }
        protected override void BeforeEdit_CustomCode()
        {

        }
		#endregion

	}
}
