/*
 * Hosts an editor for one ROWCOLLEVENTS row as a WinForms user control. Six field editors sit
 * stacked on a scrolling panel. Init first builds a layout helper from the row's language, or from
 * the parent collection's document when there is no row, and then passes on to the base class. The
 * ControlCollection overrides all treat the six editors in the same fixed order: bind them to the
 * row's fields, push values in, rebind them to another row, validate them, and tear them down. The
 * FieldControls map, keyed by field name, is filled during init and emptied on clear. Localization
 * reloads captions, tooltips and the row's summary template from this control's own resources.
 */
#pragma warning disable CS0108

using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects;
using BELLERIA.BLL.Objects.OBJECTTYPE;
using BELLERIA.Common;
using BELLERIA.GUI.Common;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Fields;
using IRow = BELLERIA.BLL.Document.IRow;
using BELLERIA.BLL.Common;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;

namespace BELLERIA.GUI.Win.Objects.OBJECTTYPE
{
	/// <summary>
	/// Each editor is a public field with a matching BLL field on ROWCOLLEVENTS, and every
	/// per-field method below repeats the same steps for all six of them.
	/// </summary>
	public class ROWCOLLEVENTSRowControl : PieceRowControlBase, IRowControl, IActiveItem, IControlLocalizator
	{
				/// <summary>
				/// Holds all six editors and docks to fill the control; PanelMain exposes it, and
				/// doControlCollectionClear removes editors from it.
				/// </summary>
				private System.Windows.Forms.Panel OBJECTTYPERowPanelMain;
		/// <summary>
		/// GetFieldControl maps the names "Target" through "ClassConfig" to these six editors.
		/// </summary>
		public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlTarget;
		public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlBllEvent;
		public BELLERIA.GUI.Win.Fields.FieldControlMemo fieldControlEventCode;
		public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlAssemblyName;
		public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlClassName;
		public BELLERIA.GUI.Win.Fields.FieldControlMemo fieldControlClassConfig;

		/// <summary>
		/// Passes a null manager, so the constructor below skips localization.
		/// </summary>
		public ROWCOLLEVENTSRowControl()
			: this(null)
		{ }

		/// <summary>
		/// Starts empty and changes only through setPropertiesPrefix.
		/// </summary>
		protected string prop_extra_prefix = string.Empty;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// InitializeComponent runs first, so the editor fields already exist when Localize runs on
		/// the next lines.
		/// </summary>
		public ROWCOLLEVENTSRowControl(IGUIObjectManager manager)
			: base(manager)
		{			
			//
			// Required for Windows Form Designer support
			//
		
			InitializeComponent();

			// Localization runs only when a manager is supplied and the control is not in design
			// mode, and it uses the application's current culture.
			if (!DesignMode && manager != null) 
			{				
				Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));
			}
		}

		#region IRowControl methods		
		/// <summary>
		/// layoutHelper_ is created before base.Init. The two properties file name overrides read
		/// it without a null check, so they need Init to have run first.
		/// </summary>
		public override void Init(IGUIManager guiManager, IRow rowToEdit, IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
		{
			// With no row, the language and layout path come from parentRowCollection.Document, so
			// parentRowCollection must then be non-null.
			if (rowToEdit == null)
				layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl, "ROWCOLLEVENTS", string.Empty, parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
			else
				layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl, "ROWCOLLEVENTS", string.Empty, rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);

			base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
		}
		#endregion

		/// <summary>
		/// Only stores the prefix; nothing else in this class reads it.
		/// </summary>
		public void setPropertiesPrefix(string prefix) { prop_extra_prefix = prefix; }

		#region ControlCollection methods

		/// <summary>
		/// Both names come from the layout helper created in Init for the "ROWCOLLEVENTS"
		/// row-control layout.
		/// </summary>
		protected override string propertiesFileName { get { return layoutHelper_.GetSettingsFileName(); } }
		protected override string propertiesFullFileName { get { return layoutHelper_.FileName; } }

		/// <summary>
		/// Row must be a ROWCOLLEVENTS: the as-cast yields null for any other type, and the field
		/// access then throws NullReferenceException. Each editor also receives this control's
		/// DocumentTypeMode and DocumentStructName, and the base call comes last, after all six are
		/// filled.
		/// </summary>
		protected override void ControlCollectionSetValues(IRow Row)
		{
            fieldControlTarget.FieldValue = (Row as ROWCOLLEVENTS).FIELD_Target;
            fieldControlTarget.DocumentTypeMode = DocumentTypeMode;
            fieldControlTarget.DocumentStructName = DocumentStructName;
            fieldControlBllEvent.FieldValue = (Row as ROWCOLLEVENTS).FIELD_BllEvent;
            fieldControlBllEvent.DocumentTypeMode = DocumentTypeMode;
            fieldControlBllEvent.DocumentStructName = DocumentStructName;
            fieldControlEventCode.FieldValue = (Row as ROWCOLLEVENTS).FIELD_EventCode;
            fieldControlEventCode.DocumentTypeMode = DocumentTypeMode;
            fieldControlEventCode.DocumentStructName = DocumentStructName;
            fieldControlAssemblyName.FieldValue = (Row as ROWCOLLEVENTS).FIELD_AssemblyName;
            fieldControlAssemblyName.DocumentTypeMode = DocumentTypeMode;
            fieldControlAssemblyName.DocumentStructName = DocumentStructName;
            fieldControlClassName.FieldValue = (Row as ROWCOLLEVENTS).FIELD_ClassName;
            fieldControlClassName.DocumentTypeMode = DocumentTypeMode;
            fieldControlClassName.DocumentStructName = DocumentStructName;
            fieldControlClassConfig.FieldValue = (Row as ROWCOLLEVENTS).FIELD_ClassConfig;
            fieldControlClassConfig.DocumentTypeMode = DocumentTypeMode;
            fieldControlClassConfig.DocumentStructName = DocumentStructName;

			base.ControlCollectionSetValues(Row);
		}

		/// <summary>
		/// The string switch is exact and case-sensitive. For example, "Target" returns
		/// fieldControlTarget, while "target" or an unknown name falls through and returns null, so
		/// callers must handle null.
		/// </summary>
		public override IFieldControl GetFieldControl(string fieldName)
		{
			IFieldControl fc = null;

			switch (fieldName)
			{	
				case "Target": fc = fieldControlTarget; break;
				case "BllEvent": fc = fieldControlBllEvent; break;
				case "EventCode": fc = fieldControlEventCode; break;
				case "AssemblyName": fc = fieldControlAssemblyName; break;
				case "ClassName": fc = fieldControlClassName; break;
				case "ClassConfig": fc = fieldControlClassConfig; break;
			}

			return fc;
		}

		/// <summary>
		/// Rebinds each editor to the same-named field of the given row without rebuilding the
		/// controls; the base call follows the six rebinds.
		/// </summary>
		protected override void ControlCollectionChangeValues(IRow Row)
		{
			fieldControlTarget.ChangeField((Row as ROWCOLLEVENTS).FIELD_Target as IField, Row);
			fieldControlBllEvent.ChangeField((Row as ROWCOLLEVENTS).FIELD_BllEvent as IField, Row);
			fieldControlEventCode.ChangeField((Row as ROWCOLLEVENTS).FIELD_EventCode as IField, Row);
			fieldControlAssemblyName.ChangeField((Row as ROWCOLLEVENTS).FIELD_AssemblyName as IField, Row);
			fieldControlClassName.ChangeField((Row as ROWCOLLEVENTS).FIELD_ClassName as IField, Row);
			fieldControlClassConfig.ChangeField((Row as ROWCOLLEVENTS).FIELD_ClassConfig as IField, Row);

			base.ControlCollectionChangeValues(Row);
		}

		/// <summary>
		/// For each field, in the same order, this method reads the caption and edit tooltips from
		/// the resources (GetString gives null for a missing key). It then clears XmlValue, sets
		/// the parent, and binds the editor with the field's AllowDBNull and Caption. Next it hooks
		/// the change and error events, registers the editor in FieldControls, and subscribes it to
		/// the document control if there is one. Row is hard-cast, so a non-ROWCOLLEVENTS row
		/// throws InvalidCastException.
		/// </summary>
		protected override void ControlCollectionInit()
		{
			System.ComponentModel.ComponentResourceManager res_ = new System.ComponentModel.ComponentResourceManager(typeof(ROWCOLLEVENTSRowControl));
			
			string field_caption_tip = string.Empty;
			string field_edit_tip = string.Empty;

			field_caption_tip = res_.GetString("fieldControlTarget.FieldCaptionToolTip");
			field_edit_tip = res_.GetString("fieldControlTarget.FieldEditToolTip");
				
			fieldControlTarget.XmlValue = "";

			fieldControlTarget.ParentControl = this;
			fieldControlTarget.ControlInit(GUIManager, Row, ((ROWCOLLEVENTS)Row).FIELD_Target, ReadOnly, Manager, ((ROWCOLLEVENTS)Row).FIELD_Target.AllowDBNull, ((ROWCOLLEVENTS)Row).FIELD_Target.Caption, toolTip1, field_caption_tip, field_edit_tip);
			fieldControlTarget.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlTarget.OnSetError += new EventHandler(fieldControl_OnSetError);

			// The key is the BLL field's Name rather than the editor's Name, so code that looks up
			// FieldControls by field name finds this editor.
			FieldControls.Add(((ROWCOLLEVENTS)Row).FIELD_Target.Name, fieldControlTarget);

			// The hard cast requires any non-null document control to implement
			// IObjectUISubscriber; otherwise it throws InvalidCastException.
			if (documentControl_ != null )
				((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlTarget, ((ROWCOLLEVENTS)Row).FIELD_Target);
			

			field_caption_tip = res_.GetString("fieldControlBllEvent.FieldCaptionToolTip");
			field_edit_tip = res_.GetString("fieldControlBllEvent.FieldEditToolTip");
				
			fieldControlBllEvent.XmlValue = "";

			fieldControlBllEvent.ParentControl = this;
			fieldControlBllEvent.ControlInit(GUIManager, Row, ((ROWCOLLEVENTS)Row).FIELD_BllEvent, ReadOnly, Manager, ((ROWCOLLEVENTS)Row).FIELD_BllEvent.AllowDBNull, ((ROWCOLLEVENTS)Row).FIELD_BllEvent.Caption, toolTip1, field_caption_tip, field_edit_tip);
			fieldControlBllEvent.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlBllEvent.OnSetError += new EventHandler(fieldControl_OnSetError);

			FieldControls.Add(((ROWCOLLEVENTS)Row).FIELD_BllEvent.Name, fieldControlBllEvent);

			if (documentControl_ != null )
				((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlBllEvent, ((ROWCOLLEVENTS)Row).FIELD_BllEvent);
			

			field_caption_tip = res_.GetString("fieldControlEventCode.FieldCaptionToolTip");
			field_edit_tip = res_.GetString("fieldControlEventCode.FieldEditToolTip");
				
			fieldControlEventCode.XmlValue = "";

			fieldControlEventCode.ParentControl = this;
			fieldControlEventCode.ControlInit(GUIManager, Row, ((ROWCOLLEVENTS)Row).FIELD_EventCode, ReadOnly, Manager, ((ROWCOLLEVENTS)Row).FIELD_EventCode.AllowDBNull, ((ROWCOLLEVENTS)Row).FIELD_EventCode.Caption, toolTip1, field_caption_tip, field_edit_tip);
			fieldControlEventCode.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlEventCode.OnSetError += new EventHandler(fieldControl_OnSetError);

			FieldControls.Add(((ROWCOLLEVENTS)Row).FIELD_EventCode.Name, fieldControlEventCode);

			if (documentControl_ != null )
				((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlEventCode, ((ROWCOLLEVENTS)Row).FIELD_EventCode);
			

			field_caption_tip = res_.GetString("fieldControlAssemblyName.FieldCaptionToolTip");
			field_edit_tip = res_.GetString("fieldControlAssemblyName.FieldEditToolTip");
				
			fieldControlAssemblyName.XmlValue = "";

			fieldControlAssemblyName.ParentControl = this;
			fieldControlAssemblyName.ControlInit(GUIManager, Row, ((ROWCOLLEVENTS)Row).FIELD_AssemblyName, ReadOnly, Manager, ((ROWCOLLEVENTS)Row).FIELD_AssemblyName.AllowDBNull, ((ROWCOLLEVENTS)Row).FIELD_AssemblyName.Caption, toolTip1, field_caption_tip, field_edit_tip);
			fieldControlAssemblyName.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlAssemblyName.OnSetError += new EventHandler(fieldControl_OnSetError);

			FieldControls.Add(((ROWCOLLEVENTS)Row).FIELD_AssemblyName.Name, fieldControlAssemblyName);

			if (documentControl_ != null )
				((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlAssemblyName, ((ROWCOLLEVENTS)Row).FIELD_AssemblyName);
			

			field_caption_tip = res_.GetString("fieldControlClassName.FieldCaptionToolTip");
			field_edit_tip = res_.GetString("fieldControlClassName.FieldEditToolTip");
				
			fieldControlClassName.XmlValue = "";

			fieldControlClassName.ParentControl = this;
			fieldControlClassName.ControlInit(GUIManager, Row, ((ROWCOLLEVENTS)Row).FIELD_ClassName, ReadOnly, Manager, ((ROWCOLLEVENTS)Row).FIELD_ClassName.AllowDBNull, ((ROWCOLLEVENTS)Row).FIELD_ClassName.Caption, toolTip1, field_caption_tip, field_edit_tip);
			fieldControlClassName.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlClassName.OnSetError += new EventHandler(fieldControl_OnSetError);

			FieldControls.Add(((ROWCOLLEVENTS)Row).FIELD_ClassName.Name, fieldControlClassName);

			if (documentControl_ != null )
				((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlClassName, ((ROWCOLLEVENTS)Row).FIELD_ClassName);
			

			field_caption_tip = res_.GetString("fieldControlClassConfig.FieldCaptionToolTip");
			field_edit_tip = res_.GetString("fieldControlClassConfig.FieldEditToolTip");
				
			fieldControlClassConfig.XmlValue = "";

			fieldControlClassConfig.ParentControl = this;
			fieldControlClassConfig.ControlInit(GUIManager, Row, ((ROWCOLLEVENTS)Row).FIELD_ClassConfig, ReadOnly, Manager, ((ROWCOLLEVENTS)Row).FIELD_ClassConfig.AllowDBNull, ((ROWCOLLEVENTS)Row).FIELD_ClassConfig.Caption, toolTip1, field_caption_tip, field_edit_tip);
			fieldControlClassConfig.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlClassConfig.OnSetError += new EventHandler(fieldControl_OnSetError);

			FieldControls.Add(((ROWCOLLEVENTS)Row).FIELD_ClassConfig.Name, fieldControlClassConfig);

			if (documentControl_ != null )
				((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlClassConfig, ((ROWCOLLEVENTS)Row).FIELD_ClassConfig);
			

			// The base runs only after all six editors are bound and registered.
			base.ControlCollectionInit();
		}

		/// <summary>
		/// Every editor in FieldControls is unhooked from OnDataChanged, removed from the main
		/// panel and disposed. Removing with a new delegate works because delegates compare by
		/// target and method.
		/// </summary>
		protected override bool doControlCollectionClear()
		{
			bool ret = true;

			try
			{
				foreach (DictionaryEntry de in FieldControls)
				{
					FieldControlBase fcb = (FieldControlBase)de.Value;
					fcb.OnDataChanged -= new FieldEventHandler(ctl_OnDataChanged);
					this.OBJECTTYPERowPanelMain.Controls.Remove(fcb);
					fcb.Dispose();
				}

				// If anything in the loop throws, the catch returns false before this line, so
				// FieldControls keeps its entries.
				FieldControls.Clear();
			}
			catch
			{
				ret = false;
			}

			return ret;
		}

		/// <summary>
		/// The &amp;&amp; chain short-circuits. If Target fails, the other five editors are not
		/// validated and keep whatever error state they had. AfterControlCollectionValidate still
		/// runs whatever the result.
		/// </summary>
		protected override bool ControlCollectionValidate()
		{
			bool ret = true;

			ret = ret && fieldControlTarget.ValidateFieldValue();
			ret = ret && fieldControlBllEvent.ValidateFieldValue();
			ret = ret && fieldControlEventCode.ValidateFieldValue();
			ret = ret && fieldControlAssemblyName.ValidateFieldValue();
			ret = ret && fieldControlClassName.ValidateFieldValue();
			ret = ret && fieldControlClassConfig.ValidateFieldValue();
			AfterControlCollectionValidate();

			return ret;
		}
			
		#endregion

		/// <summary>
		/// Entering the panel reports this control as the active IRowControl item through
		/// Rise_OnItemSelect; in design mode nothing is raised.
		/// </summary>
		private void panelMain_Enter(object sender, EventArgs e)
		{
			if (DesignMode)
				return;

			Rise_OnItemSelect(new BELLERIA.GUI.GUIEvents.ActiveItemArgument(BELLERIA.GUI.GUIEvents.ActiveItemArgument.ActiveItemType.IRowControl, this));
		}

		/// <summary>
		/// Gives the base class the panel that hosts the field editors.
		/// </summary>
		protected override Panel PanelMain { get { return this.OBJECTTYPERowPanelMain; } }

		/// <summary>
		/// The base localizes first. After that, the row's SummaryTemplate and each editor's texts
		/// are reloaded from this type's resource set. The null checks skip the row or any editor
		/// that does not exist yet.
		/// </summary>
		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			base.doLocalize(localizeParameters);			
			System.ComponentModel.ComponentResourceManager res_ = new System.ComponentModel.ComponentResourceManager(typeof(ROWCOLLEVENTSRowControl));

			// With no row bound, only the editors are localized.
			if (Row != null)
				Row.SummaryTemplate = res_.GetString("SummaryTemplate");

			if (fieldControlTarget != null)
			{
				fieldControlTarget.InterfaceResourceSet = res_;
				fieldControlTarget.Localize(localizeParameters);
			}

			if (fieldControlBllEvent != null)
			{
				fieldControlBllEvent.InterfaceResourceSet = res_;
				fieldControlBllEvent.Localize(localizeParameters);
			}

			if (fieldControlEventCode != null)
			{
				fieldControlEventCode.InterfaceResourceSet = res_;
				fieldControlEventCode.Localize(localizeParameters);
			}

			if (fieldControlAssemblyName != null)
			{
				fieldControlAssemblyName.InterfaceResourceSet = res_;
				fieldControlAssemblyName.Localize(localizeParameters);
			}

			if (fieldControlClassName != null)
			{
				fieldControlClassName.InterfaceResourceSet = res_;
				fieldControlClassName.Localize(localizeParameters);
			}

			if (fieldControlClassConfig != null)
			{
				fieldControlClassConfig.InterfaceResourceSet = res_;
				fieldControlClassConfig.Localize(localizeParameters);
			}
		}

		/// <summary>
		/// components stays null unless the designer creates container-owned components, so usually
		/// only the base disposal runs.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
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
			this.OBJECTTYPERowPanelMain = new System.Windows.Forms.Panel();
			this.fieldControlTarget = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
			this.fieldControlBllEvent = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
			this.fieldControlEventCode = new BELLERIA.GUI.Win.Fields.FieldControlMemo(this.GUIObjectManager);
			this.fieldControlAssemblyName = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
			this.fieldControlClassName = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
			this.fieldControlClassConfig = new BELLERIA.GUI.Win.Fields.FieldControlMemo(this.GUIObjectManager);
			this.OBJECTTYPERowPanelMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// OBJECTTYPERowPanelMain
			// 
			this.OBJECTTYPERowPanelMain.AutoScroll = true;
			this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlTarget);
			this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlBllEvent);
			this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlEventCode);
			this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlAssemblyName);
			this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlClassName);
			this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlClassConfig);
			this.OBJECTTYPERowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.OBJECTTYPERowPanelMain.Location = new System.Drawing.Point(0, 0);
			this.OBJECTTYPERowPanelMain.Name = "OBJECTTYPERowPanelMain";
			this.OBJECTTYPERowPanelMain.Size = new System.Drawing.Size(734, 320);
			this.OBJECTTYPERowPanelMain.TabIndex = 0;
			this.OBJECTTYPERowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
			// 
			// fieldControlTarget
			// 
			this.fieldControlTarget.AllowNull = true;
			this.fieldControlTarget.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KbQtdC70LXQstCw0Y8g0L/Qu9Cw0YLRhNC+0YDQvNCw");
			this.fieldControlTarget.IsFieldReadOnly = false;
			this.fieldControlTarget.Location = new System.Drawing.Point(20, 20);
			this.fieldControlTarget.Name = "fieldControlTarget";
			this.fieldControlTarget.Row = null;
			this.fieldControlTarget.Size = new System.Drawing.Size(450, 50);
			this.fieldControlTarget.TabIndex = 1;
			this.fieldControlTarget.Value = null;
			// 
			// fieldControlBllEvent
			// 
			this.fieldControlBllEvent.AllowNull = true;
			this.fieldControlBllEvent.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQvtCx0YvRgtC40LU=");
			this.fieldControlBllEvent.IsFieldReadOnly = false;
			this.fieldControlBllEvent.Location = new System.Drawing.Point(20, 70);
			this.fieldControlBllEvent.Name = "fieldControlBllEvent";
			this.fieldControlBllEvent.Row = null;
			this.fieldControlBllEvent.Size = new System.Drawing.Size(450, 50);
			this.fieldControlBllEvent.TabIndex = 1;
			this.fieldControlBllEvent.Value = null;
			// 
			// fieldControlEventCode
			// 
			this.fieldControlEventCode.AllowNull = true;
			this.fieldControlEventCode.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC0");
			this.fieldControlEventCode.IsFieldReadOnly = false;
			this.fieldControlEventCode.Location = new System.Drawing.Point(20, 120);
			this.fieldControlEventCode.Name = "fieldControlEventCode";
			this.fieldControlEventCode.Row = null;
			this.fieldControlEventCode.Size = new System.Drawing.Size(450, 50);
			this.fieldControlEventCode.TabIndex = 1;
			this.fieldControlEventCode.Value = null;
			// 
			// fieldControlAssemblyName
			// 
			this.fieldControlAssemblyName.AllowNull = true;
			this.fieldControlAssemblyName.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JHQuNCx0LvQuNC+0YLQtdC60LA=");
			this.fieldControlAssemblyName.IsFieldReadOnly = false;
			this.fieldControlAssemblyName.Location = new System.Drawing.Point(20, 170);
			this.fieldControlAssemblyName.Name = "fieldControlAssemblyName";
			this.fieldControlAssemblyName.Row = null;
			this.fieldControlAssemblyName.Size = new System.Drawing.Size(450, 50);
			this.fieldControlAssemblyName.TabIndex = 1;
			this.fieldControlAssemblyName.Value = null;
			// 
			// fieldControlClassName
			// 
			this.fieldControlClassName.AllowNull = true;
			this.fieldControlClassName.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JjQvNGPINC60LvQsNGB0YHQsA==");
			this.fieldControlClassName.IsFieldReadOnly = false;
			this.fieldControlClassName.Location = new System.Drawing.Point(20, 220);
			this.fieldControlClassName.Name = "fieldControlClassName";
			this.fieldControlClassName.Row = null;
			this.fieldControlClassName.Size = new System.Drawing.Size(450, 50);
			this.fieldControlClassName.TabIndex = 1;
			this.fieldControlClassName.Value = null;
			// 
			// fieldControlClassConfig
			// 
			this.fieldControlClassConfig.AllowNull = true;
			this.fieldControlClassConfig.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC90YTQuNCzINC60LvQsNGB0YHQsA==");
			this.fieldControlClassConfig.IsFieldReadOnly = false;
			this.fieldControlClassConfig.Location = new System.Drawing.Point(20, 270);
			this.fieldControlClassConfig.Name = "fieldControlClassConfig";
			this.fieldControlClassConfig.Row = null;
			this.fieldControlClassConfig.Size = new System.Drawing.Size(450, 50);
			this.fieldControlClassConfig.TabIndex = 1;
			this.fieldControlClassConfig.Value = null;
			// 
			// ROWCOLLEVENTSRowControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.OBJECTTYPERowPanelMain);
			this.Name = "ROWCOLLEVENTSRowControl";
			this.Size = new System.Drawing.Size(734, 320);
			this.Controls.SetChildIndex(this.OBJECTTYPERowPanelMain, 0);
			this.OBJECTTYPERowPanelMain.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// These CustomCode overrides are empty, so this type adds no behavior at those points
		/// beyond what the base class does.
		/// </summary>
		protected override void AfterInit_CustomCode()
		{
			
		}
		/// <summary>
		/// The CancelEventArgs is left untouched, so this control never cancels a close.
		/// </summary>
		protected override void BeforeClose_CustomCode(System.ComponentModel.CancelEventArgs args)
		{
			
		}
				
		/// <summary>
		/// Runs nothing; ControlCollectionValidate's result depends only on the six editors.
		/// </summary>
		protected override void AfterControlCollectionValidate_CustomCode()
		{
			
		}
		protected override void AfterFormDesign_CustomCode()
		{
			
		}

		/// <summary>
		/// These remaining hooks are also empty overrides.
		/// </summary>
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

		/// <summary>
		/// Left empty, so nothing is prepared here before an edit begins.
		/// </summary>
		protected override void BeforeEdit_CustomCode()
		{
		}
	
	}
}
