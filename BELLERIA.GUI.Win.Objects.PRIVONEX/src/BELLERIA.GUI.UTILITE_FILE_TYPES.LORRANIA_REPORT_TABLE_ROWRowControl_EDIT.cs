/*
 * Edits one LORRANIA_REPORT_TABLE_ROW through the nine field controls that the designer part
 * places on PRIVONEXRowPanelMain, by overriding members of PieceRowControlBase. The constructor
 * sets the mode and structure names, builds the controls and localizes them when a manager is
 * given. Init then builds the LayoutHelper that the settings file properties read, and passes the
 * row on to the base class. ControlCollectionInit binds each control to its row field, hooks its
 * events and registers it in FieldControls. ControlCollectionSetValues and
 * ControlCollectionChangeValues copy values between the controls and the row,
 * ControlCollectionValidate checks them, and doControlCollectionClear unhooks and disposes them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using BELLERIA.Common;
using BELLERIA.BLL;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Objects.PRIVONEX;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.GUI.Win.Objects.PRIVONEX;
using BELLERIA.GUI.Common;
using BELLERIA.GUI.GUIEvents;


namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
	public partial class LORRANIA_REPORT_TABLE_ROWRowControl_EDIT : PieceRowControlBase, IRowControl
	{
		
		/// <summary>
		/// Passes a null manager, so the main constructor builds the controls but skips the
		/// localization step.
		/// </summary>
		public LORRANIA_REPORT_TABLE_ROWRowControl_EDIT():this(null)
		{
		}
		/// <summary>
		/// Starts empty and changes only through setPropertiesPrefix.
		/// </summary>
		protected string prop_extra_prefix = String.Empty;
		/// <summary>
		/// Runs InitializeComponent before Localize, because the designer code creates the field
		/// controls that doLocalize hands resources to.
		/// </summary>
		public LORRANIA_REPORT_TABLE_ROWRowControl_EDIT(IGUIObjectManager manager)
			: base(manager)
		{
            // These name the edit mode of the LORRANIA_REPORT_TABLE_ROW structure, the same pair Init
            // passes to LayoutHelper.
            documentTypeMode_ = "EDIT";
            documentStructName_ = "LORRANIA_REPORT_TABLE_ROW";

			// Every field control receives this.GUIObjectManager here, so it holds whatever
			// manager the base constructor kept.
			InitializeComponent();

			// Skips localization in the designer and when no manager exists, for example when the
			// parameterless constructor was used.
			if (!DesignMode && manager != null) 
			{
				// Загружаем текущие значения локализации с формой
				Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
			}
		}

		#region Init methods

		/// <summary>
		/// Builds layoutHelper_ for the EDIT layout of LORRANIA_REPORT_TABLE_ROW. The language and
		/// the layout path come from the row itself, or from the parent collection's document when
		/// there is no row.
		/// </summary>
		public override void Init(IGUIManager guiManager, IRow rowToEdit, IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
		{
			// With no row, parentRowCollection and its Document must be set, or building the
			// helper throws NullReferenceException.
			if (rowToEdit == null) 
			{
				layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "LORRANIA_REPORT_TABLE_ROW", "EDIT", parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
			}
			else 
			{
				// An existing row supplies its own Language and the layout path from its manager's
				// session.
				layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "LORRANIA_REPORT_TABLE_ROW", "EDIT", rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);
			}	
			
			// layoutHelper_ is assigned before base.Init runs. The two file name properties below
			// read it and throw NullReferenceException if they are used before Init.
			base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
		}

		/// <summary>
		/// Only stores the prefix in prop_extra_prefix and touches no other state.
		/// </summary>
		public void setPropertiesPrefix(string prefix)
		{
			prop_extra_prefix = prefix;
		}

		protected override string propertiesFileName
		{
			get
			{
				// Asks layoutHelper_ for the settings file name, so the value follows the language
				// and path chosen in Init.
				return layoutHelper_.GetSettingsFileName();
			}
		}

		protected override string propertiesFullFileName
		{
			get
			{
				// Returns the full file name that layoutHelper_ holds, as distinct from the
				// settings file name above.
				return layoutHelper_.FileName;
			}
		}

		#endregion

		#region Методы рисования контролов полей

        /// <summary>
        /// Row must be a LORRANIA_REPORT_TABLE_ROW. For any other type the as-cast yields null and the
        /// first FIELD_ access throws NullReferenceException.
        /// </summary>
        protected override void ControlCollectionSetValues(IRow Row)
		{
            // Установка значений

			this.fieldControlSequence.FieldValue = (IField)(Row as LORRANIA_REPORT_TABLE_ROW).FIELD_Sequence;
			// Each control also receives this control's DocumentTypeMode and DocumentStructName,
			// the pair named in the constructor.
			this.fieldControlSequence.DocumentTypeMode = this.DocumentTypeMode;
			this.fieldControlSequence.DocumentStructName = this.DocumentStructName;
			this.fieldControlName.FieldValue = (IField)(Row as LORRANIA_REPORT_TABLE_ROW).FIELD_Name;
			this.fieldControlName.DocumentTypeMode = this.DocumentTypeMode;
			this.fieldControlName.DocumentStructName = this.DocumentStructName;
			this.fieldControlNote.FieldValue = (IField)(Row as LORRANIA_REPORT_TABLE_ROW).FIELD_Note;
			this.fieldControlNote.DocumentTypeMode = this.DocumentTypeMode;
			this.fieldControlNote.DocumentStructName = this.DocumentStructName;
			this.fieldControlDBCode.FieldValue = (IField)(Row as LORRANIA_REPORT_TABLE_ROW).FIELD_DBCode;
			this.fieldControlDBCode.DocumentTypeMode = this.DocumentTypeMode;
			this.fieldControlDBCode.DocumentStructName = this.DocumentStructName;
			this.fieldControlIsActive.FieldValue = (IField)(Row as LORRANIA_REPORT_TABLE_ROW).FIELD_IsActive;
			this.fieldControlIsActive.DocumentTypeMode = this.DocumentTypeMode;
			this.fieldControlIsActive.DocumentStructName = this.DocumentStructName;
			this.fieldControlExcelIndex.FieldValue = (IField)(Row as LORRANIA_REPORT_TABLE_ROW).FIELD_ExcelIndex;
			this.fieldControlExcelIndex.DocumentTypeMode = this.DocumentTypeMode;
			this.fieldControlExcelIndex.DocumentStructName = this.DocumentStructName;
			this.fieldControlRowType.FieldValue = (IField)(Row as LORRANIA_REPORT_TABLE_ROW).FIELD_RowType;
			this.fieldControlRowType.DocumentTypeMode = this.DocumentTypeMode;
			this.fieldControlRowType.DocumentStructName = this.DocumentStructName;
			this.fieldControlControlCode.FieldValue = (IField)(Row as LORRANIA_REPORT_TABLE_ROW).FIELD_ControlCode;
			this.fieldControlControlCode.DocumentTypeMode = this.DocumentTypeMode;
			this.fieldControlControlCode.DocumentStructName = this.DocumentStructName;
			this.fieldControlControlCodeLocal.FieldValue = (IField)(Row as LORRANIA_REPORT_TABLE_ROW).FIELD_ControlCodeLocal;
			this.fieldControlControlCodeLocal.DocumentTypeMode = this.DocumentTypeMode;
			this.fieldControlControlCodeLocal.DocumentStructName = this.DocumentStructName;
			
			// Runs after every control has its field, so base logic sees all nine controls filled.
			base.ControlCollectionSetValues (Row);
		}

		/// <summary>
		/// Maps a field name to its control with a case-sensitive match. "Name" returns
		/// fieldControlName, while "name" or any unknown name returns null, so callers must check
		/// the result.
		/// </summary>
		public override IFieldControl GetFieldControl(string fieldName)
		{
			IFieldControl control = null;
			switch (fieldName)
			{
				case "Sequence":
					control = fieldControlSequence;
				break;
				case "Name":
					control = fieldControlName;
				break;
				case "Note":
					control = fieldControlNote;
				break;
				case "DBCode":
					control = fieldControlDBCode;
				break;
				case "IsActive":
					control = fieldControlIsActive;
				break;
				case "ExcelIndex":
					control = fieldControlExcelIndex;
				break;
				case "RowType":
					control = fieldControlRowType;
				break;
				case "ControlCode":
					control = fieldControlControlCode;
				break;
				case "ControlCodeLocal":
					control = fieldControlControlCodeLocal;
				break;
			}
			// Stays null when no case matched.
			return control;
		}

        /// <summary>
        /// Each control writes its edited value into the matching field of Row, in the same order
        /// as on screen. Row must be a LORRANIA_REPORT_TABLE_ROW, as in ControlCollectionSetValues.
        /// </summary>
        protected override void ControlCollectionChangeValues(IRow Row)
		{
			// Вносим изменения в объект

			this.fieldControlSequence.ChangeField ((IField)(Row as LORRANIA_REPORT_TABLE_ROW).FIELD_Sequence, Row);
			this.fieldControlName.ChangeField ((IField)(Row as LORRANIA_REPORT_TABLE_ROW).FIELD_Name, Row);
			this.fieldControlNote.ChangeField ((IField)(Row as LORRANIA_REPORT_TABLE_ROW).FIELD_Note, Row);
			this.fieldControlDBCode.ChangeField ((IField)(Row as LORRANIA_REPORT_TABLE_ROW).FIELD_DBCode, Row);
			this.fieldControlIsActive.ChangeField ((IField)(Row as LORRANIA_REPORT_TABLE_ROW).FIELD_IsActive, Row);
			this.fieldControlExcelIndex.ChangeField ((IField)(Row as LORRANIA_REPORT_TABLE_ROW).FIELD_ExcelIndex, Row);
			this.fieldControlRowType.ChangeField ((IField)(Row as LORRANIA_REPORT_TABLE_ROW).FIELD_RowType, Row);
			this.fieldControlControlCode.ChangeField ((IField)(Row as LORRANIA_REPORT_TABLE_ROW).FIELD_ControlCode, Row);
			this.fieldControlControlCodeLocal.ChangeField ((IField)(Row as LORRANIA_REPORT_TABLE_ROW).FIELD_ControlCodeLocal, Row);
			
			// Runs only after all nine fields have been written back to Row.
			base.ControlCollectionChangeValues (Row);
			
		}

		/// <summary>
		/// Binds each control to its row field in screen order. Each control gets caption and edit
		/// tooltips from this class's resources, plus the field's AllowDBNull and Caption. It then
		/// gets the two event handlers and an entry in FieldControls under the field's Name. Unlike
		/// the as-casts elsewhere, these are hard casts, so a row of another type throws
		/// InvalidCastException here.
		/// </summary>
		protected override void ControlCollectionInit()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LORRANIA_REPORT_TABLE_ROWRowControl_EDIT));
			string propKey = String.Empty;
			string caption = String.Empty;
			string toolTip = String.Empty;
			
			// ResourceManager.GetString returns null for a missing key, so a control without these
			// entries gets null tooltips.
			caption = resources.GetString("fieldControlSequence.FieldCaptionToolTip");
			toolTip = resources.GetString("fieldControlSequence.FieldEditToolTip");
			// ParentControl is set before ControlInit, so the control knows its owner while it
			// initializes.
			fieldControlSequence.ParentControl = this;
			fieldControlSequence.ControlInit(GUIManager, Row, ((LORRANIA_REPORT_TABLE_ROW)Row).FIELD_Sequence, ReadOnly, Manager, ((FieldBase)((LORRANIA_REPORT_TABLE_ROW)Row).FIELD_Sequence).AllowDBNull, ((FieldBase)((LORRANIA_REPORT_TABLE_ROW)Row).FIELD_Sequence).Caption, toolTip1, caption, toolTip);
			fieldControlSequence.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlSequence.OnSetError += new EventHandler(fieldControl_OnSetError);
			// The key is the field's own Name, which doControlCollectionClear later walks to find
			// every control to release.
			FieldControls.Add(((FieldBase)((LORRANIA_REPORT_TABLE_ROW)Row).FIELD_Sequence).Name, fieldControlSequence);

            // Subscribes the field to the document control only when Init was given one; a null
            // documentControl_ skips this for every field.
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlSequence, ((LORRANIA_REPORT_TABLE_ROW)Row).FIELD_Sequence);

			caption = resources.GetString("fieldControlName.FieldCaptionToolTip");
			toolTip = resources.GetString("fieldControlName.FieldEditToolTip");
			fieldControlName.ParentControl = this;
			fieldControlName.ControlInit(GUIManager, Row, ((LORRANIA_REPORT_TABLE_ROW)Row).FIELD_Name, ReadOnly, Manager, ((FieldBase)((LORRANIA_REPORT_TABLE_ROW)Row).FIELD_Name).AllowDBNull, ((FieldBase)((LORRANIA_REPORT_TABLE_ROW)Row).FIELD_Name).Caption, toolTip1, caption, toolTip);
			fieldControlName.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlName.OnSetError += new EventHandler(fieldControl_OnSetError);
			FieldControls.Add(((FieldBase)((LORRANIA_REPORT_TABLE_ROW)Row).FIELD_Name).Name, fieldControlName);

            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlName, ((LORRANIA_REPORT_TABLE_ROW)Row).FIELD_Name);

			caption = resources.GetString("fieldControlNote.FieldCaptionToolTip");
			toolTip = resources.GetString("fieldControlNote.FieldEditToolTip");
			fieldControlNote.ParentControl = this;
			fieldControlNote.ControlInit(GUIManager, Row, ((LORRANIA_REPORT_TABLE_ROW)Row).FIELD_Note, ReadOnly, Manager, ((FieldBase)((LORRANIA_REPORT_TABLE_ROW)Row).FIELD_Note).AllowDBNull, ((FieldBase)((LORRANIA_REPORT_TABLE_ROW)Row).FIELD_Note).Caption, toolTip1, caption, toolTip);
			fieldControlNote.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlNote.OnSetError += new EventHandler(fieldControl_OnSetError);
			FieldControls.Add(((FieldBase)((LORRANIA_REPORT_TABLE_ROW)Row).FIELD_Note).Name, fieldControlNote);

            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlNote, ((LORRANIA_REPORT_TABLE_ROW)Row).FIELD_Note);

			caption = resources.GetString("fieldControlDBCode.FieldCaptionToolTip");
			toolTip = resources.GetString("fieldControlDBCode.FieldEditToolTip");
			fieldControlDBCode.ParentControl = this;
			fieldControlDBCode.ControlInit(GUIManager, Row, ((LORRANIA_REPORT_TABLE_ROW)Row).FIELD_DBCode, ReadOnly, Manager, ((FieldBase)((LORRANIA_REPORT_TABLE_ROW)Row).FIELD_DBCode).AllowDBNull, ((FieldBase)((LORRANIA_REPORT_TABLE_ROW)Row).FIELD_DBCode).Caption, toolTip1, caption, toolTip);
			fieldControlDBCode.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlDBCode.OnSetError += new EventHandler(fieldControl_OnSetError);
			FieldControls.Add(((FieldBase)((LORRANIA_REPORT_TABLE_ROW)Row).FIELD_DBCode).Name, fieldControlDBCode);

            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlDBCode, ((LORRANIA_REPORT_TABLE_ROW)Row).FIELD_DBCode);

			caption = resources.GetString("fieldControlIsActive.FieldCaptionToolTip");
			toolTip = resources.GetString("fieldControlIsActive.FieldEditToolTip");
			fieldControlIsActive.ParentControl = this;
			fieldControlIsActive.ControlInit(GUIManager, Row, ((LORRANIA_REPORT_TABLE_ROW)Row).FIELD_IsActive, ReadOnly, Manager, ((FieldBase)((LORRANIA_REPORT_TABLE_ROW)Row).FIELD_IsActive).AllowDBNull, ((FieldBase)((LORRANIA_REPORT_TABLE_ROW)Row).FIELD_IsActive).Caption, toolTip1, caption, toolTip);
			fieldControlIsActive.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlIsActive.OnSetError += new EventHandler(fieldControl_OnSetError);
			FieldControls.Add(((FieldBase)((LORRANIA_REPORT_TABLE_ROW)Row).FIELD_IsActive).Name, fieldControlIsActive);

            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlIsActive, ((LORRANIA_REPORT_TABLE_ROW)Row).FIELD_IsActive);

			caption = resources.GetString("fieldControlExcelIndex.FieldCaptionToolTip");
			toolTip = resources.GetString("fieldControlExcelIndex.FieldEditToolTip");
			fieldControlExcelIndex.ParentControl = this;
			fieldControlExcelIndex.ControlInit(GUIManager, Row, ((LORRANIA_REPORT_TABLE_ROW)Row).FIELD_ExcelIndex, ReadOnly, Manager, ((FieldBase)((LORRANIA_REPORT_TABLE_ROW)Row).FIELD_ExcelIndex).AllowDBNull, ((FieldBase)((LORRANIA_REPORT_TABLE_ROW)Row).FIELD_ExcelIndex).Caption, toolTip1, caption, toolTip);
			fieldControlExcelIndex.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlExcelIndex.OnSetError += new EventHandler(fieldControl_OnSetError);
			FieldControls.Add(((FieldBase)((LORRANIA_REPORT_TABLE_ROW)Row).FIELD_ExcelIndex).Name, fieldControlExcelIndex);

            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlExcelIndex, ((LORRANIA_REPORT_TABLE_ROW)Row).FIELD_ExcelIndex);

			caption = resources.GetString("fieldControlRowType.FieldCaptionToolTip");
			toolTip = resources.GetString("fieldControlRowType.FieldEditToolTip");
			fieldControlRowType.ParentControl = this;
			fieldControlRowType.ControlInit(GUIManager, Row, ((LORRANIA_REPORT_TABLE_ROW)Row).FIELD_RowType, ReadOnly, Manager, ((FieldBase)((LORRANIA_REPORT_TABLE_ROW)Row).FIELD_RowType).AllowDBNull, ((FieldBase)((LORRANIA_REPORT_TABLE_ROW)Row).FIELD_RowType).Caption, toolTip1, caption, toolTip);
			fieldControlRowType.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlRowType.OnSetError += new EventHandler(fieldControl_OnSetError);
			FieldControls.Add(((FieldBase)((LORRANIA_REPORT_TABLE_ROW)Row).FIELD_RowType).Name, fieldControlRowType);

            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlRowType, ((LORRANIA_REPORT_TABLE_ROW)Row).FIELD_RowType);

			caption = resources.GetString("fieldControlControlCode.FieldCaptionToolTip");
			toolTip = resources.GetString("fieldControlControlCode.FieldEditToolTip");
			fieldControlControlCode.ParentControl = this;
			fieldControlControlCode.ControlInit(GUIManager, Row, ((LORRANIA_REPORT_TABLE_ROW)Row).FIELD_ControlCode, ReadOnly, Manager, ((FieldBase)((LORRANIA_REPORT_TABLE_ROW)Row).FIELD_ControlCode).AllowDBNull, ((FieldBase)((LORRANIA_REPORT_TABLE_ROW)Row).FIELD_ControlCode).Caption, toolTip1, caption, toolTip);
			fieldControlControlCode.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlControlCode.OnSetError += new EventHandler(fieldControl_OnSetError);
			FieldControls.Add(((FieldBase)((LORRANIA_REPORT_TABLE_ROW)Row).FIELD_ControlCode).Name, fieldControlControlCode);

            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlControlCode, ((LORRANIA_REPORT_TABLE_ROW)Row).FIELD_ControlCode);

			caption = resources.GetString("fieldControlControlCodeLocal.FieldCaptionToolTip");
			toolTip = resources.GetString("fieldControlControlCodeLocal.FieldEditToolTip");
			fieldControlControlCodeLocal.ParentControl = this;
			fieldControlControlCodeLocal.ControlInit(GUIManager, Row, ((LORRANIA_REPORT_TABLE_ROW)Row).FIELD_ControlCodeLocal, ReadOnly, Manager, ((FieldBase)((LORRANIA_REPORT_TABLE_ROW)Row).FIELD_ControlCodeLocal).AllowDBNull, ((FieldBase)((LORRANIA_REPORT_TABLE_ROW)Row).FIELD_ControlCodeLocal).Caption, toolTip1, caption, toolTip);
			fieldControlControlCodeLocal.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlControlCodeLocal.OnSetError += new EventHandler(fieldControl_OnSetError);
			FieldControls.Add(((FieldBase)((LORRANIA_REPORT_TABLE_ROW)Row).FIELD_ControlCodeLocal).Name, fieldControlControlCodeLocal);

            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlControlCodeLocal, ((LORRANIA_REPORT_TABLE_ROW)Row).FIELD_ControlCodeLocal);

			// Runs after all nine controls are registered in FieldControls.
			base.ControlCollectionInit();
		}

		//для освобождения неуправляемых ресурсов рисованых контролов
		protected override bool doControlCollectionClear() 
		{
			// Stays true unless an exception is caught below.
			bool bRes = true;
			try
			{
				// Works through FieldControls instead of the designer fields, so it releases only
				// controls that ControlCollectionInit registered.
				foreach (System.Collections.DictionaryEntry item in FieldControls)
				{
					FieldControlBase ctl = (FieldControlBase)item.Value;
					// A new delegate for the same method and target counts as equal, so this
					// removes the handler added in ControlCollectionInit.
					ctl.OnDataChanged -= new FieldEventHandler(ctl_OnDataChanged);
					// Detaches the control from the panel before disposing it, so the panel keeps
					// no reference to a disposed control.
					this.PRIVONEXRowPanelMain.Controls.Remove(ctl);
					ctl.Dispose();
				}
				// Cleared after the loop, because changing a collection while enumerating it
				// throws InvalidOperationException.
				FieldControls.Clear();
			}
			catch
			{
				// Any failure returns false. Controls handled before the failure stay disposed,
				// and FieldControls is not cleared.
				bRes = false;
			}
			return bRes;
		}

		#endregion
		#region Methods for Validation in control's "Fields"	

		/// <summary>
		/// &amp;&amp; short-circuits, so checking stops at the first failure. If fieldControlName
		/// fails, the seven controls after it are never asked to validate.
		/// </summary>
		protected override bool ControlCollectionValidate()
		{
			bool bRes = true;
			bRes = (bRes && fieldControlSequence.ValidateFieldValue());
			bRes = (bRes && fieldControlName.ValidateFieldValue());
			bRes = (bRes && fieldControlNote.ValidateFieldValue());
			bRes = (bRes && fieldControlDBCode.ValidateFieldValue());
			bRes = (bRes && fieldControlIsActive.ValidateFieldValue());
			bRes = (bRes && fieldControlExcelIndex.ValidateFieldValue());
			bRes = (bRes && fieldControlRowType.ValidateFieldValue());
			bRes = (bRes && fieldControlControlCode.ValidateFieldValue());
			bRes = (bRes && fieldControlControlCodeLocal.ValidateFieldValue());
	
			// Runs whatever the result, and the result is returned unchanged.
			AfterControlCollectionValidate();
			return bRes;
		}

		#endregion

		#region ActiveControl Members

		/// <summary>
		/// Attached in the designer to the panel's Enter event, so focusing any field reports this
		/// row control as the selected item.
		/// </summary>
		private void panelMain_Enter(object sender, EventArgs e)
		{
			// Raises no selection while the designer hosts the control.
			if (DesignMode) return;
			Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl, this));
		}
		#endregion

		#region LocalizableControl Members
        protected override System.Windows.Forms.Panel PanelMain
		{
			get
			{
				
                // Hands the designer panel to the base class.
                return PRIVONEXRowPanelMain;
			}
		}
		
		/// <summary>
		/// Localizes the base first, then the row's summary template and each field control, and
		/// does the last two only when LocalizeInterface is set. All of them share one resource
		/// manager created per call.
		/// </summary>
		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			base.doLocalize (localizeParameters);

			// Для каждого внутреннего компонента
			if (localizeParameters.LocalizeInterface) 
			{
				// One resource manager built on this type serves the summary template and all nine
				// controls.
				System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LORRANIA_REPORT_TABLE_ROWRowControl_EDIT));
				// The null check lets this run before any row is bound.
				if (Row != null) Row.SummaryTemplate = resources.GetString("SummaryTemplate");
				// Goes through the designer fields, not FieldControls, so controls are localized
				// even before ControlCollectionInit has registered them.
				if (fieldControlSequence != null) 
				{
					// The resource set is assigned before Localize, so each control reads its
					// texts from this class's resources.
					fieldControlSequence.InterfaceResourceSet = resources;
					fieldControlSequence.Localize(localizeParameters);
				}
				if (fieldControlName != null) 
				{
					fieldControlName.InterfaceResourceSet = resources;
					fieldControlName.Localize(localizeParameters);
				}
				if (fieldControlNote != null) 
				{
					fieldControlNote.InterfaceResourceSet = resources;
					fieldControlNote.Localize(localizeParameters);
				}
				if (fieldControlDBCode != null) 
				{
					fieldControlDBCode.InterfaceResourceSet = resources;
					fieldControlDBCode.Localize(localizeParameters);
				}
				if (fieldControlIsActive != null) 
				{
					fieldControlIsActive.InterfaceResourceSet = resources;
					fieldControlIsActive.Localize(localizeParameters);
				}
				if (fieldControlExcelIndex != null) 
				{
					fieldControlExcelIndex.InterfaceResourceSet = resources;
					fieldControlExcelIndex.Localize(localizeParameters);
				}
				if (fieldControlRowType != null) 
				{
					fieldControlRowType.InterfaceResourceSet = resources;
					fieldControlRowType.Localize(localizeParameters);
				}
				if (fieldControlControlCode != null) 
				{
					fieldControlControlCode.InterfaceResourceSet = resources;
					fieldControlControlCode.Localize(localizeParameters);
				}
				if (fieldControlControlCodeLocal != null) 
				{
					fieldControlControlCodeLocal.InterfaceResourceSet = resources;
					fieldControlControlCodeLocal.Localize(localizeParameters);
				}
			}
		}

		#endregion
	}
}
