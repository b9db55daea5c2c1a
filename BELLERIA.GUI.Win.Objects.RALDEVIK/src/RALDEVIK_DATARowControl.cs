/*
 * Edits one RALDEVIK_DATA row in a Windows Forms panel that holds three memo controls and one
 * date-time control. Init builds the layout helper, and the two settings-file properties read that
 * helper. ControlCollectionInit binds each control to its field, hooks the change and error
 * events, registers the control in FieldControls under the field's name and subscribes it with the
 * document control. ControlCollectionSetValues and ControlCollectionChangeValues later point the
 * same four controls at a row's fields, and doControlCollectionClear unhooks, removes and disposes
 * whatever FieldControls holds.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.Resources;
using Common=BELLERIA.GUI.Win.Common;
using BELLERIA.BLL.Objects.RALDEVIK;

namespace BELLERIA.GUI.Win.Objects.RALDEVIK
{
	/// <summary>
	/// Editor row for one RALDEVIK_DATA record with four field controls: report content, active
	/// rules, data structure and the time the structure was prepared. Row must be a RALDEVIK_DATA;
	/// the casts below throw or return null for any other row type.
	/// </summary>
	public class RALDEVIK_DATARowControl : BELLERIA.GUI.Win.Common.PieceRowControlBase, IRowControl
	{
		/// <summary>
		/// Container for all four field controls, docked to fill the row control; PanelMain hands
		/// it to the base class.
		/// </summary>
		private System.Windows.Forms.Panel RALDEVIKRowPanelMain;

        /// <summary>
		/// Поле управления свойства: Отчет
		/// </summary>
    	public BELLERIA.GUI.Win.Fields.FieldControlMemo fieldControlReportJSONData;
        /// <summary>
		/// Поле управления свойства: Активные правила
		/// </summary>
    	public BELLERIA.GUI.Win.Fields.FieldControlMemo fieldControlJSONRules;
        /// <summary>
		/// Поле управления свойства: Структура данных
		/// </summary>
    	public BELLERIA.GUI.Win.Fields.FieldControlMemo fieldControlJSONStruct;
        /// <summary>
		/// Поле управления свойства: Дата и время 
		/// </summary>
    	public BELLERIA.GUI.Win.Fields.FieldControlDateTime fieldControlDTJSONPrepared;

		/// <summary>
		/// The designer path passes a null manager, so the constructor below skips localization.
		/// </summary>
		public RALDEVIK_DATARowControl() : this(null) {}

		// Префикс, страхующий попытку открытия двух объектов по одной таблице одним интерфейсом
		protected string prop_extra_prefix = string.Empty;
		/// <summary>
		/// Disposed in Dispose only when it is not null.
		/// </summary>
		private IContainer components = null;

		public RALDEVIK_DATARowControl(IGUIObjectManager manager) : base(manager)
		{
			InitializeComponent();

			// Localization needs a live manager and a running application, so a designer instance
			// with a null manager keeps its design-time captions.
			if (!DesignMode && manager != null)
			{
				Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
			}
		}

		/// <summary>
		/// The layout helper is keyed on "RALDEVIK_DATA" plus a language and the session's layout
		/// path. With no row yet, both come from the parent collection's document, so a null
		/// rowToEdit with a null parentRowCollection throws here.
		/// </summary>
		public override void Init(IGUIManager guiManager, BELLERIA.BLL.Document.IRow rowToEdit, BELLERIA.BLL.Document.IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
		{
			if (rowToEdit == null)
				layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl, "RALDEVIK_DATA", string.Empty, parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
			else
				layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl, "RALDEVIK_DATA", string.Empty, rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);

			// The layout helper is assigned before base.Init, so propertiesFileName and
			// propertiesFullFileName can already be read during the base call.
			base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
		}

		public void setPropertiesPrefix(string prefix)
		{
			// Each call replaces the previous prefix, so the last one wins.
			prop_extra_prefix = prefix;
		}

		protected override string propertiesFileName
		{
			// Throws NullReferenceException if read before Init has assigned layoutHelper_.
			get {return layoutHelper_.GetSettingsFileName();}
		}
        
		protected override string propertiesFullFileName
		{
			get{ return layoutHelper_.FileName; }
		}

        /// <summary>
        /// Each control gets its field from the row together with this row control's
        /// DocumentTypeMode and DocumentStructName. The base call comes after all four are set.
        /// </summary>
        protected override void ControlCollectionSetValues(IRow Row)
        {
			fieldControlReportJSONData.FieldValue = (BELLERIA.BLL.Document.IField) (Row as RALDEVIK_DATA).FIELD_ReportJSONData;
			fieldControlReportJSONData.DocumentTypeMode = DocumentTypeMode;
			fieldControlReportJSONData.DocumentStructName = DocumentStructName;
			fieldControlJSONRules.FieldValue = (BELLERIA.BLL.Document.IField) (Row as RALDEVIK_DATA).FIELD_JSONRules;
			fieldControlJSONRules.DocumentTypeMode = DocumentTypeMode;
			fieldControlJSONRules.DocumentStructName = DocumentStructName;
			fieldControlJSONStruct.FieldValue = (BELLERIA.BLL.Document.IField) (Row as RALDEVIK_DATA).FIELD_JSONStruct;
			fieldControlJSONStruct.DocumentTypeMode = DocumentTypeMode;
			fieldControlJSONStruct.DocumentStructName = DocumentStructName;
			fieldControlDTJSONPrepared.FieldValue = (BELLERIA.BLL.Document.IField) (Row as RALDEVIK_DATA).FIELD_DTJSONPrepared;
			fieldControlDTJSONPrepared.DocumentTypeMode = DocumentTypeMode;
			fieldControlDTJSONPrepared.DocumentStructName = DocumentStructName;

            base.ControlCollectionSetValues(Row);
        }

		/// <summary>
		/// Lookup is by exact, case-sensitive field name. Any other name, including null or a
		/// different casing, falls through every case and returns null. For example, "JSONRules"
		/// returns the rules memo, but "jsonrules" returns null.
		/// </summary>
		public override IFieldControl GetFieldControl(string fieldName)
		{
			IFieldControl rett = null;
			switch (fieldName)
			{
				case "ReportJSONData":
					rett = fieldControlReportJSONData;
					break;
				case "JSONRules":
					rett = fieldControlJSONRules;
					break;
				case "JSONStruct":
					rett = fieldControlJSONStruct;
					break;
				case "DTJSONPrepared":
					rett = fieldControlDTJSONPrepared;
					break;
			}
			return rett;

		}

        /// <summary>
        /// Re-targets the existing controls at another row's fields through ChangeField, passing
        /// the row as well. The controls are not rebuilt, so their event hooks and FieldControls
        /// entries stay as they are.
        /// </summary>
        protected override void ControlCollectionChangeValues(IRow Row)
        {
			fieldControlReportJSONData.ChangeField((BELLERIA.BLL.Document.IField) (Row as RALDEVIK_DATA).FIELD_ReportJSONData, Row);
			fieldControlJSONRules.ChangeField((BELLERIA.BLL.Document.IField) (Row as RALDEVIK_DATA).FIELD_JSONRules, Row);
			fieldControlJSONStruct.ChangeField((BELLERIA.BLL.Document.IField) (Row as RALDEVIK_DATA).FIELD_JSONStruct, Row);
			fieldControlDTJSONPrepared.ChangeField((BELLERIA.BLL.Document.IField) (Row as RALDEVIK_DATA).FIELD_DTJSONPrepared, Row);
            base.ControlCollectionChangeValues(Row);
        }

		protected override void ControlCollectionInit()
		{
			// Tooltip texts are looked up by control name in this class's resources.
			// ResourceManager.GetString returns null when a key is missing, and that null is
			// passed on to ControlInit.
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_DATARowControl));
			string helpFileName="";
			string fieldCaptionToolTip="";
			string fieldEditToolTip="";

			//Инициализация FieldControl для поля ReportJSONData
			fieldCaptionToolTip = resources.GetString("fieldControlReportJSONData.FieldCaptionToolTip");
			fieldEditToolTip = resources.GetString("fieldControlReportJSONData.FieldEditToolTip");
        	// The same block repeats for each of the four fields. It clears XmlValue, sets this
        	// control as the parent, and runs ControlInit with the field's own AllowDBNull and
        	// Caption. It then hooks the change and error handlers, adds the control to
        	// FieldControls under the field's Name, and subscribes the control with the document
        	// control only when one is present.
        	fieldControlReportJSONData.XmlValue = "";
        	fieldControlReportJSONData.ParentControl = this;
        	fieldControlReportJSONData.ControlInit(GUIManager ,  this.Row, ((RALDEVIK_DATA)Row).FIELD_ReportJSONData, this.ReadOnly, Manager, ((RALDEVIK_DATA)Row).FIELD_ReportJSONData.AllowDBNull, ((RALDEVIK_DATA)Row).FIELD_ReportJSONData.Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip);
            fieldControlReportJSONData.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            fieldControlReportJSONData.OnSetError += new EventHandler(fieldControl_OnSetError);
            FieldControls.Add(((RALDEVIK_DATA)Row).FIELD_ReportJSONData.Name, fieldControlReportJSONData);
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlReportJSONData, ((RALDEVIK_DATA)Row).FIELD_ReportJSONData);
			//Инициализация FieldControl для поля JSONRules
			fieldCaptionToolTip = resources.GetString("fieldControlJSONRules.FieldCaptionToolTip");
			fieldEditToolTip = resources.GetString("fieldControlJSONRules.FieldEditToolTip");
        	fieldControlJSONRules.XmlValue = "";
        	fieldControlJSONRules.ParentControl = this;
        	fieldControlJSONRules.ControlInit(GUIManager ,  this.Row, ((RALDEVIK_DATA)Row).FIELD_JSONRules, this.ReadOnly, Manager, ((RALDEVIK_DATA)Row).FIELD_JSONRules.AllowDBNull, ((RALDEVIK_DATA)Row).FIELD_JSONRules.Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip);
            fieldControlJSONRules.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            fieldControlJSONRules.OnSetError += new EventHandler(fieldControl_OnSetError);
            FieldControls.Add(((RALDEVIK_DATA)Row).FIELD_JSONRules.Name, fieldControlJSONRules);
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlJSONRules, ((RALDEVIK_DATA)Row).FIELD_JSONRules);
			//Инициализация FieldControl для поля JSONStruct
			fieldCaptionToolTip = resources.GetString("fieldControlJSONStruct.FieldCaptionToolTip");
			fieldEditToolTip = resources.GetString("fieldControlJSONStruct.FieldEditToolTip");
        	fieldControlJSONStruct.XmlValue = "";
        	fieldControlJSONStruct.ParentControl = this;
        	fieldControlJSONStruct.ControlInit(GUIManager ,  this.Row, ((RALDEVIK_DATA)Row).FIELD_JSONStruct, this.ReadOnly, Manager, ((RALDEVIK_DATA)Row).FIELD_JSONStruct.AllowDBNull, ((RALDEVIK_DATA)Row).FIELD_JSONStruct.Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip);
            fieldControlJSONStruct.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            fieldControlJSONStruct.OnSetError += new EventHandler(fieldControl_OnSetError);
            FieldControls.Add(((RALDEVIK_DATA)Row).FIELD_JSONStruct.Name, fieldControlJSONStruct);
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlJSONStruct, ((RALDEVIK_DATA)Row).FIELD_JSONStruct);
			//Инициализация FieldControl для поля DTJSONPrepared
			fieldCaptionToolTip = resources.GetString("fieldControlDTJSONPrepared.FieldCaptionToolTip");
			fieldEditToolTip = resources.GetString("fieldControlDTJSONPrepared.FieldEditToolTip");
        	fieldControlDTJSONPrepared.XmlValue = "";
        	fieldControlDTJSONPrepared.ParentControl = this;
        	fieldControlDTJSONPrepared.ControlInit(GUIManager ,  this.Row, ((RALDEVIK_DATA)Row).FIELD_DTJSONPrepared, this.ReadOnly, Manager, ((RALDEVIK_DATA)Row).FIELD_DTJSONPrepared.AllowDBNull, ((RALDEVIK_DATA)Row).FIELD_DTJSONPrepared.Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip);
            fieldControlDTJSONPrepared.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            fieldControlDTJSONPrepared.OnSetError += new EventHandler(fieldControl_OnSetError);
            FieldControls.Add(((RALDEVIK_DATA)Row).FIELD_DTJSONPrepared.Name, fieldControlDTJSONPrepared);
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlDTJSONPrepared, ((RALDEVIK_DATA)Row).FIELD_DTJSONPrepared);

			// The base call runs only after all four controls are registered in FieldControls.
			base.ControlCollectionInit();
		}

		/// <summary>
		/// Returns false if anything in the loop throws. Controls handled before the failure stay
		/// removed and disposed, but FieldControls is then not cleared.
		/// </summary>
		protected override bool doControlCollectionClear()
		{
			bool ret = true;
			try
			{
			foreach (DictionaryEntry entryItem in FieldControls)
			{
				IFieldControl fc = (IFieldControl) entryItem.Value;
				// A new delegate built on the same target and method compares equal, so this
				// removes the handler added in ControlCollectionInit.
				fc.OnDataChanged -= new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
				RALDEVIKRowPanelMain.Controls.Remove(fc as Control);
				(fc as Control).Dispose();
			}
			// Empties the collection that ControlCollectionInit fills, so a later init can
			// register the controls again.
			FieldControls.Clear();
			}
			catch
			{
				ret = false;
			}

			return ret;
		}

		/// <summary>
		/// The &amp;&amp; operator stops calling ValidateFieldValue after the first failure. If
		/// JSONRules fails, for example, JSONStruct and DTJSONPrepared are not checked and the
		/// method returns false.
		/// </summary>
		protected override bool ControlCollectionValidate()
		{
			bool ret = true;
			ret = ret && fieldControlReportJSONData.ValidateFieldValue();
			ret = ret && fieldControlJSONRules.ValidateFieldValue();
			ret = ret && fieldControlJSONStruct.ValidateFieldValue();
			ret = ret && fieldControlDTJSONPrepared.ValidateFieldValue();
			// Runs whether or not validation passed.
			AfterControlCollectionValidate();
			return ret;
		}

		/// <summary>
		/// Hooked to the panel's Enter event in InitializeComponent. When focus moves into any
		/// field of this row, the row control is raised as the selected item.
		/// </summary>
		private void panelMain_Enter(object sender, System.EventArgs e)
		{
			if (DesignMode) return;
			Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl, this));
		}

		protected override System.Windows.Forms.Panel PanelMain
		{
			get{return RALDEVIKRowPanelMain;}
		}

    protected override void doLocalize(BELLERIA.GUI.Win.LocalizeParameters localizeParameters)
		{
			// The base localization runs first. Then the row's summary template and each control's
			// resource set are taken from this class's resources.
			base.doLocalize(localizeParameters);
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_DATARowControl));
			if (Row != null) Row.SummaryTemplate=resources.GetString("SummaryTemplate");
			// Each control is localized only if its field is not null.
			if (fieldControlReportJSONData != null)
    		{
	    		fieldControlReportJSONData.InterfaceResourceSet=resources;
	    		fieldControlReportJSONData.Localize(localizeParameters);
    		}
			if (fieldControlJSONRules != null)
    		{
	    		fieldControlJSONRules.InterfaceResourceSet=resources;
	    		fieldControlJSONRules.Localize(localizeParameters);
    		}
			if (fieldControlJSONStruct != null)
    		{
	    		fieldControlJSONStruct.InterfaceResourceSet=resources;
	    		fieldControlJSONStruct.Localize(localizeParameters);
    		}
			if (fieldControlDTJSONPrepared != null)
    		{
	    		fieldControlDTJSONPrepared.InterfaceResourceSet=resources;
	    		fieldControlDTJSONPrepared.Localize(localizeParameters);
    		}
		}

		/// <summary>
		/// The base Dispose always runs, after this class's own components when disposing is true.
		/// </summary>
		protected override void Dispose(bool disposing)
        {
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. The panel fills the 734 by 320 control, and the four field controls
        /// are stacked 450 by 50 at x 20 and y 20, 70, 120 and 170. Layout is suspended while the
        /// controls are added, and the panel is moved to child index 0.
        /// </summary>
        private void InitializeComponent()
        {
			this.RALDEVIKRowPanelMain = new System.Windows.Forms.Panel();
			this.fieldControlReportJSONData = new BELLERIA.GUI.Win.Fields.FieldControlMemo(this.GUIObjectManager);
			this.fieldControlJSONRules = new BELLERIA.GUI.Win.Fields.FieldControlMemo(this.GUIObjectManager);
			this.fieldControlJSONStruct = new BELLERIA.GUI.Win.Fields.FieldControlMemo(this.GUIObjectManager);
			this.fieldControlDTJSONPrepared = new BELLERIA.GUI.Win.Fields.FieldControlDateTime(this.GUIObjectManager);
			this.RALDEVIKRowPanelMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// RALDEVIKRowPanelMain
			// 
			this.RALDEVIKRowPanelMain.AutoScroll = true;
			this.RALDEVIKRowPanelMain.Controls.Add(this.fieldControlReportJSONData);
			this.RALDEVIKRowPanelMain.Controls.Add(this.fieldControlJSONRules);
			this.RALDEVIKRowPanelMain.Controls.Add(this.fieldControlJSONStruct);
			this.RALDEVIKRowPanelMain.Controls.Add(this.fieldControlDTJSONPrepared);
			this.RALDEVIKRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.RALDEVIKRowPanelMain.Location = new System.Drawing.Point(0, 0);
			this.RALDEVIKRowPanelMain.Name = "RALDEVIKRowPanelMain";
			this.RALDEVIKRowPanelMain.Size = new System.Drawing.Size(734, 320);
			this.RALDEVIKRowPanelMain.TabIndex = 0;
			this.RALDEVIKRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
			// 
			// fieldControlReportJSONData
			// 
			this.fieldControlReportJSONData.AllowNull = true;
            this.fieldControlReportJSONData.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J7RgtGH0ZHRgg==");
			this.fieldControlReportJSONData.IsFieldReadOnly = false;
			this.fieldControlReportJSONData.Location = new System.Drawing.Point(20, 20);
			this.fieldControlReportJSONData.Name = "fieldControlReportJSONData";
			this.fieldControlReportJSONData.Row = null;
			this.fieldControlReportJSONData.Size = new System.Drawing.Size(450, 50);
			this.fieldControlReportJSONData.TabIndex = 1;
			this.fieldControlReportJSONData.Value = null;
			// 
			// fieldControlJSONRules
			// 
			this.fieldControlJSONRules.AllowNull = true;
            this.fieldControlJSONRules.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JDQutGC0LjQstC90YvQtSDQv9GA0LDQstC40LvQsA==");
			this.fieldControlJSONRules.IsFieldReadOnly = false;
			this.fieldControlJSONRules.Location = new System.Drawing.Point(20, 70);
			this.fieldControlJSONRules.Name = "fieldControlJSONRules";
			this.fieldControlJSONRules.Row = null;
			this.fieldControlJSONRules.Size = new System.Drawing.Size(450, 50);
			this.fieldControlJSONRules.TabIndex = 1;
			this.fieldControlJSONRules.Value = null;
			// 
			// fieldControlJSONStruct
			// 
			this.fieldControlJSONStruct.AllowNull = true;
            this.fieldControlJSONStruct.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("SlNPTiDQodGC0YDRg9C60YLRg9GA0LAg0LTQsNC90L3Ri9GF");
			this.fieldControlJSONStruct.IsFieldReadOnly = false;
			this.fieldControlJSONStruct.Location = new System.Drawing.Point(20, 120);
			this.fieldControlJSONStruct.Name = "fieldControlJSONStruct";
			this.fieldControlJSONStruct.Row = null;
			this.fieldControlJSONStruct.Size = new System.Drawing.Size(450, 50);
			this.fieldControlJSONStruct.TabIndex = 1;
			this.fieldControlJSONStruct.Value = null;
			// 
			// fieldControlDTJSONPrepared
			// 
			this.fieldControlDTJSONPrepared.AllowNull = true;
            this.fieldControlDTJSONPrepared.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JTQsNGC0LAg0Lgg0LLRgNC10LzRjyDQutC+0LzQv9C40LvRj9GG0LjQuCDRgdGC0YDRg9C60YLRg9GA");
			this.fieldControlDTJSONPrepared.IsFieldReadOnly = false;
			this.fieldControlDTJSONPrepared.Location = new System.Drawing.Point(20, 170);
			this.fieldControlDTJSONPrepared.Name = "fieldControlDTJSONPrepared";
			this.fieldControlDTJSONPrepared.Row = null;
			this.fieldControlDTJSONPrepared.Size = new System.Drawing.Size(450, 50);
			this.fieldControlDTJSONPrepared.TabIndex = 1;
			this.fieldControlDTJSONPrepared.Value = null;
			// 
			//RALDEVIK_DATARowControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.RALDEVIKRowPanelMain);
			this.Name = "RALDEVIK_DATARowControl";
			this.Size = new System.Drawing.Size(734, 320);
			this.Controls.SetChildIndex(this.RALDEVIKRowPanelMain, 0);
			this.RALDEVIKRowPanelMain.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		
		/// <summary>
		/// Empty overrides of the base class's custom-code hooks, so this row adds no behaviour at
		/// these stages.
		/// </summary>
		protected override void AfterInit_CustomCode(){}
		protected override void BeforeClose_CustomCode(CancelEventArgs args){}
		protected override void AfterControlCollectionValidate_CustomCode(){}
		protected override void AfterFormDesign_CustomCode(){}
		protected override void AfterSetButtons_CustomCode(){}
		protected override void AfterDelete_CustomCode(){}
		protected override void AfterEdit_CustomCode(){}
		protected override void AfterSelection_CustomCode(){}
		protected override void BeforeEdit_CustomCode(){}

	}
}
