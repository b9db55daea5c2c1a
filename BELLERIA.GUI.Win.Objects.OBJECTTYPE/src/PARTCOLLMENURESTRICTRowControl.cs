/*
 * Edits one PARTCOLLMENURESTRICT row through three child field controls: an integer Sequence, a
 * row reference TheCOLLMenu and an enum AllowIt. The constructor builds and places the controls,
 * and localizes them when a manager is supplied outside the designer. Init builds the layout
 * helper before handing over to the base class. ControlCollectionInit binds each control to its
 * row field, wires its events and registers it in FieldControls. That registry is what
 * doControlCollectionClear later walks to unhook and dispose the controls, while the set, change
 * and validate methods address the three controls directly.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Objects.OBJECTTYPE;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.BLL;
using LayoutHelper = BELLERIA.BLL.Common.LayoutHelper;

namespace BELLERIA.GUI.Win.Objects.OBJECTTYPE
{
/// <summary>
/// индивидуальные ограничения для пользовательских меню в коллекциях
/// </summary>
    public class PARTCOLLMENURESTRICTRowControl : PieceRowControlBase, IRowControl, IActiveItem, IControlLocalizator
	{
	    private System.Windows.Forms.Panel OBJECTTYPERowPanelMain;
		public BELLERIA.GUI.Win.Fields.FieldControlInt fieldControlSequence;
		public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlTheCOLLMenu;
		public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlAllowIt;
		/// <summary>
		/// Chains with a null manager, so the localization step in the main constructor is skipped.
		/// </summary>
		public PARTCOLLMENURESTRICTRowControl(): this(null) {}
        private System.ComponentModel.IContainer components = null;

        public PARTCOLLMENURESTRICTRowControl(IGUIObjectManager manager)
            : base(manager) {
			InitializeComponent();
            // Localization is skipped in the designer and when there is no manager.
            if ((! DesignMode) && (manager != null))
            {
                LocalizeParameters lp = new LocalizeParameters(Application.CurrentCulture, false, true, false);
                Localize(lp);
            }
			
		}

        /// <summary>
        /// Any layout files come from the PARTCOLLMENURESTRICT RowControl layout, with language and
        /// layout path read from the row. When there is no row, they are read from the parent
        /// collection's document, so parentRowCollection must then be non-null.
        /// </summary>
        public override void Init(IGUIManager guiManager, BELLERIA.BLL.Document.IRow rowToEdit, IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly) {
			if (rowToEdit == null)
			{
				layoutHelper_= new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "PARTCOLLMENURESTRICT", string.Empty, parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
			}
			else
			{
				layoutHelper_= new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "PARTCOLLMENURESTRICT", string.Empty, rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);
			}
			// layoutHelper_ is assigned before the base Init runs, and both properties-file
			// properties below dereference it.
			base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
		}

        protected string prop_extra_prefix = string.Empty;
        public void setPropertiesPrefix(string prefix)
        {
            prop_extra_prefix = prefix;
        }

        /// <summary>
        /// Both names come from the helper built in Init, so reading them before Init is
        /// unsupported.
        /// </summary>
        protected override string propertiesFileName { get { return layoutHelper_.GetSettingsFileName(); } }
        protected override string propertiesFullFileName { get { return layoutHelper_.FileName; } }

		/// <summary>
		/// Row must be a PARTCOLLMENURESTRICT. Otherwise the as-cast yields null and the first
		/// FIELD_ access throws NullReferenceException. Each control gets its field plus the
		/// current document mode and struct name before the base runs.
		/// </summary>
		protected override void ControlCollectionSetValues(BELLERIA.BLL.Document.IRow Row)
		{
			fieldControlSequence.FieldValue= (IField)(Row as PARTCOLLMENURESTRICT).FIELD_Sequence;
			fieldControlSequence.DocumentTypeMode= DocumentTypeMode;
			fieldControlSequence.DocumentStructName= DocumentStructName;
			fieldControlTheCOLLMenu.FieldValue= (IField)(Row as PARTCOLLMENURESTRICT).FIELD_TheCOLLMenu;
			fieldControlTheCOLLMenu.DocumentTypeMode= DocumentTypeMode;
			fieldControlTheCOLLMenu.DocumentStructName= DocumentStructName;
			fieldControlAllowIt.FieldValue= (IField)(Row as PARTCOLLMENURESTRICT).FIELD_AllowIt;
			fieldControlAllowIt.DocumentTypeMode= DocumentTypeMode;
			fieldControlAllowIt.DocumentStructName= DocumentStructName;
			base.ControlCollectionSetValues(Row);
		}

		/// <summary>
		/// The match is exact and case-sensitive against the three field names. Any other name
		/// returns null.
		/// </summary>
		public override IFieldControl GetFieldControl(string fieldName)
		{
		    IFieldControl fc = null;
			switch (fieldName)
			{	
		        case "Sequence" :
			        fc = (IFieldControl)fieldControlSequence;
			        break;
		        case "TheCOLLMenu" :
			        fc = (IFieldControl)fieldControlTheCOLLMenu;
			        break;
		        case "AllowIt" :
			        fc = (IFieldControl)fieldControlAllowIt;
			        break;
			}
			return fc;
		}

		/// <summary>
		/// Rebinds each existing control to the matching field of a different row, without
		/// recreating controls or event hookups.
		/// </summary>
		protected override void ControlCollectionChangeValues(BELLERIA.BLL.Document.IRow Row)
		{
			fieldControlSequence.ChangeField((IField)(Row as PARTCOLLMENURESTRICT).FIELD_Sequence, Row);
			fieldControlTheCOLLMenu.ChangeField((IField)(Row as PARTCOLLMENURESTRICT).FIELD_TheCOLLMenu, Row);
			fieldControlAllowIt.ChangeField((IField)(Row as PARTCOLLMENURESTRICT).FIELD_AllowIt, Row);
			base.ControlCollectionChangeValues(Row);
		}

		/// <summary>
		/// All tooltip texts are looked up in this type's resources under
		/// "&lt;controlName&gt;.FieldCaptionToolTip" and "&lt;controlName&gt;.FieldEditToolTip".
		/// The same pattern repeats for each of the three fields.
		/// </summary>
		protected override void ControlCollectionInit()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PARTCOLLMENURESTRICTRowControl));
			string cTxt = string.Empty;
			string cFldHint = string.Empty;
			string cFldEditHint = string.Empty;
			cFldHint = resources.GetString("fieldControlSequence.FieldCaptionToolTip");
			cFldEditHint = resources.GetString("fieldControlSequence.FieldEditToolTip");
			fieldControlSequence.XmlValue= "";
			fieldControlSequence.ParentControl= (IRowControl)this;
			// Nullability and caption are taken from the field itself, not from the AllowNull or
			// FieldCaption values set in InitializeComponent.
			fieldControlSequence.ControlInit(GUIManager, Row, (IField)((PARTCOLLMENURESTRICT)Row).FIELD_Sequence, ReadOnly, Manager, ((FieldBase)((PARTCOLLMENURESTRICT)Row).FIELD_Sequence).AllowDBNull, ((FieldBase)((PARTCOLLMENURESTRICT)Row).FIELD_Sequence).Caption, toolTip1, cFldHint, cFldEditHint);
			fieldControlSequence.OnDataChanged+= new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlSequence.OnSetError+= new System.EventHandler(fieldControl_OnSetError);
			// The registry is keyed by the field's Name, which is how doControlCollectionClear
			// finds these controls later.
			FieldControls.Add(((FieldBase)((PARTCOLLMENURESTRICT)Row).FIELD_Sequence).Name, fieldControlSequence);
			// Document-level subscription happens only when a document control was given, and that
			// control must implement IObjectUISubscriber or the cast throws.
			if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlSequence, (IField)((PARTCOLLMENURESTRICT)Row).FIELD_Sequence);
			cFldHint = resources.GetString("fieldControlTheCOLLMenu.FieldCaptionToolTip");
			cFldEditHint = resources.GetString("fieldControlTheCOLLMenu.FieldEditToolTip");
			fieldControlTheCOLLMenu.XmlValue= "";
			fieldControlTheCOLLMenu.ParentControl= (IRowControl)this;
			fieldControlTheCOLLMenu.ControlInit(GUIManager, Row, (IField)((PARTCOLLMENURESTRICT)Row).FIELD_TheCOLLMenu, ReadOnly, Manager, ((FieldBase)((PARTCOLLMENURESTRICT)Row).FIELD_TheCOLLMenu).AllowDBNull, ((FieldBase)((PARTCOLLMENURESTRICT)Row).FIELD_TheCOLLMenu).Caption, toolTip1, cFldHint, cFldEditHint);
			fieldControlTheCOLLMenu.OnDataChanged+= new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlTheCOLLMenu.OnSetError+= new System.EventHandler(fieldControl_OnSetError);
			FieldControls.Add(((FieldBase)((PARTCOLLMENURESTRICT)Row).FIELD_TheCOLLMenu).Name, fieldControlTheCOLLMenu);
			if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlTheCOLLMenu, (IField)((PARTCOLLMENURESTRICT)Row).FIELD_TheCOLLMenu);
			cFldHint = resources.GetString("fieldControlAllowIt.FieldCaptionToolTip");
			cFldEditHint = resources.GetString("fieldControlAllowIt.FieldEditToolTip");
			fieldControlAllowIt.XmlValue= "";
			fieldControlAllowIt.ParentControl= (IRowControl)this;
			fieldControlAllowIt.ControlInit(GUIManager, Row, (IField)((PARTCOLLMENURESTRICT)Row).FIELD_AllowIt, ReadOnly, Manager, ((FieldBase)((PARTCOLLMENURESTRICT)Row).FIELD_AllowIt).AllowDBNull, ((FieldBase)((PARTCOLLMENURESTRICT)Row).FIELD_AllowIt).Caption, toolTip1, cFldHint, cFldEditHint);
			fieldControlAllowIt.OnDataChanged+= new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlAllowIt.OnSetError+= new System.EventHandler(fieldControl_OnSetError);
			FieldControls.Add(((FieldBase)((PARTCOLLMENURESTRICT)Row).FIELD_AllowIt).Name, fieldControlAllowIt);
			if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlAllowIt, (IField)((PARTCOLLMENURESTRICT)Row).FIELD_AllowIt);
			base.ControlCollectionInit();
		}

		/// <summary>
		/// Returns false instead of throwing if any step fails. In that case the remaining controls
		/// stay registered, because FieldControls.Clear is never reached.
		/// </summary>
		protected override bool doControlCollectionClear()
		{
			bool result = true;
			try
			{
				foreach (System.Collections.DictionaryEntry de in FieldControls)
				{
					FieldControlBase fcontrol = (FieldControlBase)de.Value;
					// A fresh delegate over the same target and method compares equal, so this
					// removes the handler added in ControlCollectionInit.
					fcontrol.OnDataChanged-= new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
					(OBJECTTYPERowPanelMain).Controls.Remove(fcontrol);
					fcontrol.Dispose();
				}
				FieldControls.Clear();
			}
			catch
			{
				result = false;
			}
			return( result);
		}

		/// <summary>
		/// The &amp;&amp; short-circuits, so once a field fails, the later fields are not validated
		/// in this pass. The after-validate hook still runs either way.
		/// </summary>
		protected override bool ControlCollectionValidate()
		{
			bool isValid = true;
			isValid = isValid && fieldControlSequence.ValidateFieldValue();
			isValid = isValid && fieldControlTheCOLLMenu.ValidateFieldValue();
			isValid = isValid && fieldControlAllowIt.ValidateFieldValue();
			AfterControlCollectionValidate();
			return isValid;
		}
		/// <summary>
		/// Entering the panel reports this row control as the active item, except in the designer.
		/// </summary>
		private void panelMain_Enter(object sender, EventArgs e)
		{
			if (DesignMode)
			{
				return;
			}
			Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl, this));
		}

		/// <summary>
		/// Gives the base class the panel that holds the three field controls.
		/// </summary>
		protected override Panel PanelMain
		{
			get
			{
				return OBJECTTYPERowPanelMain;
			}
		}

		/// <summary>
		/// The base localizes first, then the row's summary template and each control's resource
		/// set are taken from this type's resources. Null checks keep this usable before the
		/// controls exist.
		/// </summary>
		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			base.doLocalize(localizeParameters);
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PARTCOLLMENURESTRICTRowControl));
			if (Row!= null) Row.SummaryTemplate= resources.GetString("SummaryTemplate");
			if (fieldControlSequence!= null)
			{
				fieldControlSequence.InterfaceResourceSet= resources;
				fieldControlSequence.Localize(localizeParameters);
			}
			if (fieldControlTheCOLLMenu!= null)
			{
				fieldControlTheCOLLMenu.InterfaceResourceSet= resources;
				fieldControlTheCOLLMenu.Localize(localizeParameters);
			}
			if (fieldControlAllowIt!= null)
			{
				fieldControlAllowIt.InterfaceResourceSet= resources;
				fieldControlAllowIt.Localize(localizeParameters);
			}
		}
		/// <summary>
		/// Освободить все используемые ресурсы.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
		    // components is only disposed when it was created; the child controls are disposed
		    // through the base call.
		    if (disposing && (components != null))
		    {
		        components.Dispose();
		    }
		    base.Dispose(disposing);
		}

		/// <summary>
		/// Creates the panel and the three field controls with the GUI object manager. The controls
		/// are stacked at x 20 and y 20, 70 and 120, each 450 by 50, so they sit one under another.
		/// The panel fills the 734 by 320 control and scrolls when its content overflows.
		/// </summary>
		private void InitializeComponent()
		{
			OBJECTTYPERowPanelMain = new System.Windows.Forms.Panel();
			fieldControlSequence = new BELLERIA.GUI.Win.Fields.FieldControlInt(this.GUIObjectManager);
			fieldControlTheCOLLMenu = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
			fieldControlAllowIt = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
			OBJECTTYPERowPanelMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// OBJECTTYPERowPanelMain
			// 
			OBJECTTYPERowPanelMain.AutoScroll = true;
			OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlSequence);
			OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlTheCOLLMenu);
			OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlAllowIt);
			OBJECTTYPERowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
			OBJECTTYPERowPanelMain.Location = new System.Drawing.Point(0, 0);
			OBJECTTYPERowPanelMain.Name = "OBJECTTYPERowPanelMain";
			OBJECTTYPERowPanelMain.Size = new System.Drawing.Size(734, 320);
			OBJECTTYPERowPanelMain.TabIndex = 0;
			OBJECTTYPERowPanelMain.Enter+= new System.EventHandler(panelMain_Enter);
			// 
			// fieldControlSequence
			// 
			this.fieldControlSequence.AllowNull = true;
			this.fieldControlSequence.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("4oSWINC/L9C/");
			this.fieldControlSequence.IsFieldReadOnly = false;
			this.fieldControlSequence.Location = new System.Drawing.Point(20, 20);
			this.fieldControlSequence.Name = "fieldControlSequence";
			this.fieldControlSequence.Row = null;
			this.fieldControlSequence.Size = new System.Drawing.Size(450, 50);
			this.fieldControlSequence.TabIndex = 1;
			this.fieldControlSequence.Value = null;
			// 
			// fieldControlTheCOLLMenu
			// 
			this.fieldControlTheCOLLMenu.AllowNull = true;
			this.fieldControlTheCOLLMenu.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JzQtdGC0L7QtCDRgNCw0LfQtNC10LvQsA==");
			this.fieldControlTheCOLLMenu.IsFieldReadOnly = false;
			this.fieldControlTheCOLLMenu.Location = new System.Drawing.Point(20, 70);
			this.fieldControlTheCOLLMenu.Name = "fieldControlTheCOLLMenu";
			this.fieldControlTheCOLLMenu.Row = null;
			this.fieldControlTheCOLLMenu.Size = new System.Drawing.Size(450, 50);
			this.fieldControlTheCOLLMenu.TabIndex = 1;
			this.fieldControlTheCOLLMenu.Value = null;
			// 
			// fieldControlAllowIt
			// 
			this.fieldControlAllowIt.AllowNull = true;
			this.fieldControlAllowIt.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KDQsNC30YDQtdGI0ZHQvQ==");
			this.fieldControlAllowIt.IsFieldReadOnly = false;
			this.fieldControlAllowIt.Location = new System.Drawing.Point(20, 120);
			this.fieldControlAllowIt.Name = "fieldControlAllowIt";
			this.fieldControlAllowIt.Row = null;
			this.fieldControlAllowIt.Size = new System.Drawing.Size(450, 50);
			this.fieldControlAllowIt.TabIndex = 1;
			this.fieldControlAllowIt.Value = null;
			// 
			// PARTCOLLMENURESTRICTRowControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(OBJECTTYPERowPanelMain);
			this.Name = "PARTCOLLMENURESTRICTRowControl";
			this.Size = new System.Drawing.Size(734, 320);
			this.Controls.SetChildIndex(OBJECTTYPERowPanelMain, 0);
			OBJECTTYPERowPanelMain.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#region CustomCode
	    /// <summary>
	    /// Empty overrides of the base class's extension hooks, so this row type adds no behaviour
	    /// at those points.
	    /// </summary>
	    protected override void AfterInit_CustomCode()
	    {
        }
	    protected override void BeforeClose_CustomCode(System.ComponentModel.CancelEventArgs args) { }
	    protected override void AfterControlCollectionValidate_CustomCode() { }
	    protected override void AfterFormDesign_CustomCode() { }
		protected override void AfterSetButtons_CustomCode() { }
		protected override void AfterDelete_CustomCode() { }
	    protected override void AfterEdit_CustomCode() { }
	    protected override void AfterSelection_CustomCode() { }
	    protected override void BeforeEdit_CustomCode() { }
		#endregion CustomCode
	}
}
