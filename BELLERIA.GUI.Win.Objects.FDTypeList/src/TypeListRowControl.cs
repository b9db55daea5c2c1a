/*
 * Edits one TypeList row in a WinForms panel through five field controls: three string fields
 * (Caption, Name, DefView) and two enum fields (AllowRefToObject, IsDictionary). Init builds a
 * layout helper that the properties file name getters read, then hands control to the base class.
 * The base class then calls the ControlCollection overrides here to build the controls, load
 * values, write values back, validate and tear down. ControlCollectionInit binds each control to
 * its row field, hooks change and error events, registers the control in FieldControls by field
 * name, and subscribes it with the document control when one is present. doLocalize gives every
 * field control one shared resource set and sets the row's summary template.
 */
using System;

using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using BELLERIA.BLL.Document;

using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.GUI.Win.Common.ObjectRights;
using BELLERIA.Resources;

namespace BELLERIA.GUI.Win.Objects.FDTypeList
{
	/// <summary>
	/// Row editor for a TypeList row. The per-field overrides must stay in step with the five field
	/// controls declared below: adding a field means touching SetValues, ChangeValues,
	/// GetFieldControl, Init, Validate and doLocalize.
	/// </summary>
	public class TypeListRowControl : PieceRowControlBase, IRowControl, IActiveItem, IControlLocalizator
  {
    /// <summary>
    /// Host panel for all field controls; the base class reaches it through PanelMain, and
    /// doControlCollectionClear removes controls from it.
    /// </summary>
    private System.Windows.Forms.Panel FDTypeListRowPanelMain;
    /// <summary>
    /// One public control per TypeList field; GetFieldControl maps the field name to the matching
    /// control.
    /// </summary>
    public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlCaption;
    public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlName;
    public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlDefView;
    public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlAllowRefToObject;
    public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsDictionary;

		/// <summary>
		/// Chains with a null manager, so the constructor below skips localization.
		/// </summary>
		public TypeListRowControl():this((IGUIObjectManager)null)
		{}

		/// <summary>
		/// Holds the prefix passed to setPropertiesPrefix; starts as an empty string.
		/// </summary>
		protected string prop_extra_prefix = string.Empty;		
    private System.ComponentModel.IContainer components = null;

		public TypeListRowControl(IGUIObjectManager manager):base(manager)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Localizes with the current UI culture only at run time and only when a manager was
			// supplied.
			if( !DesignMode && manager!=null)
				this.Localize(new LocalizeParameters(Application.CurrentCulture,false,true,false)); 
		}

		/// <summary>
		/// Picks the language and layout path for the layout helper from the row, or from the
		/// parent collection's document when there is no row, then runs the base initialization.
		/// </summary>
		public override void Init(IGUIManager guiManager, IRow rowToEdit, IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
		{
            // A null rowToEdit requires a non-null parentRowCollection with a document, because
            // its language and session layout path are read here.
            if (rowToEdit == null)
            {
                layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl, "TypeList", string.Empty, parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts); 
            }
            else
			{
                layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl, "TypeList", string.Empty, rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts); 
			}

			// layoutHelper_ is assigned before this call because propertiesFileName and
			// propertiesFullFileName read it.
			base.Init(guiManager,rowToEdit, parentRowCollection,documentControl,readOnly);
		}

		public void setPropertiesPrefix(string prefix)
		{
			// Only stores the prefix; nothing else in this class reads it.
			prop_extra_prefix = prefix;
		}

		protected override string propertiesFileName
		{
			get
			{
                // Settings file name comes from the helper built in Init, so it is valid only
                // after Init has run.
                return layoutHelper_.GetSettingsFileName();                
			}
		}
        protected override string propertiesFullFileName
        {
            get
            {
                // Full path of the layout file, taken from the same helper as propertiesFileName.
                return  layoutHelper_.FileName;                   
            }
        }

		/// <summary>
		/// Установить значения элементов для объекта Row
		/// </summary>
		protected override void ControlCollectionSetValues(BELLERIA.BLL.Document.IRow Row)
		{
			// Row is cast with 'as', so a row that is not a TypeList gives null and the property
			// access throws; each control also gets the document type mode and struct name next to
			// its value.
			this.fieldControlCaption.FieldValue = (Row as BELLERIA.BLL.Objects.FDTypeList.TypeList).FIELD_Caption;			
			this.fieldControlCaption.DocumentTypeMode = DocumentTypeMode;
			this.fieldControlCaption.DocumentStructName = DocumentStructName;
			this.fieldControlName.FieldValue = (Row as BELLERIA.BLL.Objects.FDTypeList.TypeList).FIELD_Name;			
			this.fieldControlName.DocumentTypeMode = DocumentTypeMode;
			this.fieldControlName.DocumentStructName = DocumentStructName;
			this.fieldControlDefView.FieldValue = (Row as BELLERIA.BLL.Objects.FDTypeList.TypeList).FIELD_DefView;			
			this.fieldControlDefView.DocumentTypeMode = DocumentTypeMode;
			this.fieldControlDefView.DocumentStructName = DocumentStructName;
			this.fieldControlAllowRefToObject.FieldValue = (Row as BELLERIA.BLL.Objects.FDTypeList.TypeList).FIELD_AllowRefToObject;			
			this.fieldControlAllowRefToObject.DocumentTypeMode = DocumentTypeMode;
			this.fieldControlAllowRefToObject.DocumentStructName = DocumentStructName;
			this.fieldControlIsDictionary.FieldValue = (Row as BELLERIA.BLL.Objects.FDTypeList.TypeList).FIELD_IsDictionary;			
			this.fieldControlIsDictionary.DocumentTypeMode = DocumentTypeMode;
			this.fieldControlIsDictionary.DocumentStructName = DocumentStructName;

			// Base runs after the five fields are set, so any shared work it does sees current
			// values.
			base.ControlCollectionSetValues(Row);
		}
		/// <summary>
		/// Maps a field name to its control with a case-sensitive match; any other name, for
		/// example "caption", returns null.
		/// </summary>
		public override IFieldControl GetFieldControl(string fieldName)
		{
			IFieldControl fieldControl = null;
			switch (fieldName)
			{
				case "Caption":
					fieldControl = this.fieldControlCaption;
					break;
				case "Name":
					fieldControl = this.fieldControlName;
					break;
				case "DefView":
					fieldControl = this.fieldControlDefView;
					break;
				case "AllowRefToObject":
					fieldControl = this.fieldControlAllowRefToObject;
					break;
				case "IsDictionary":
					fieldControl = this.fieldControlIsDictionary;
					break;
			}
			return fieldControl;
		}
		/// <summary>
		/// Установить значения Row для объекта из контролов
		/// </summary>
		protected override void ControlCollectionChangeValues(BELLERIA.BLL.Document.IRow Row)
		{
			// Reverse of ControlCollectionSetValues: each control writes its value into the
			// matching row field, passing the row as well.
			this.fieldControlCaption.ChangeField((Row as BELLERIA.BLL.Objects.FDTypeList.TypeList).FIELD_Caption,Row);
			this.fieldControlName.ChangeField((Row as BELLERIA.BLL.Objects.FDTypeList.TypeList).FIELD_Name,Row);
			this.fieldControlDefView.ChangeField((Row as BELLERIA.BLL.Objects.FDTypeList.TypeList).FIELD_DefView,Row);
			this.fieldControlAllowRefToObject.ChangeField((Row as BELLERIA.BLL.Objects.FDTypeList.TypeList).FIELD_AllowRefToObject,Row);
			this.fieldControlIsDictionary.ChangeField((Row as BELLERIA.BLL.Objects.FDTypeList.TypeList).FIELD_IsDictionary,Row);
			
			base.ControlCollectionChangeValues(Row);
		}

		protected override void ControlCollectionInit()
		{
			// Tooltips are looked up by control name plus a suffix; ResourceManager.GetString
			// returns null when a key is missing.
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(BELLERIA.GUI.Win.Objects.FDTypeList.TypeListRowControl));

			string caption_tool_tip = string.Empty;
			string edit_tool_tip=string.Empty;

			/////////////////////////////////////////
			// 
			// fieldControlCaption
			// 		

			caption_tool_tip=resources.GetString("fieldControlCaption.FieldCaptionToolTip");

			edit_tool_tip=resources.GetString("fieldControlCaption.FieldEditToolTip");

			// Each control gets the same sequence: clear XmlValue, set parent, ControlInit, hook
			// events, register, then subscribe.
			fieldControlCaption.XmlValue="";
			fieldControlCaption.ParentControl=this;			
			// Null allowance and caption come from the row field's own metadata, not from designer
			// settings.
			fieldControlCaption.ControlInit(GUIManager,Row,((BELLERIA.BLL.Objects.FDTypeList.TypeList)Row).FIELD_Caption, ReadOnly,Manager,((BELLERIA.BLL.Objects.FDTypeList.TypeList)Row).FIELD_Caption.AllowDBNull,((BELLERIA.BLL.Objects.FDTypeList.TypeList)Row).FIELD_Caption.Caption,toolTip1,caption_tool_tip,edit_tool_tip); 
		
			fieldControlCaption.OnDataChanged+=new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlCaption.OnSetError+=new EventHandler(fieldControl_OnSetError);
			// Keyed by the field's Name, which is what the base class and doControlCollectionClear
			// enumerate.
			FieldControls.Add(((BELLERIA.BLL.Objects.FDTypeList.TypeList)Row).FIELD_Caption.Name,fieldControlCaption);

			// Subscription with the document control happens only when one was supplied to Init.
			if (documentControl_ != null) ((IObjectUISubscriber) documentControl_).SubScribe_Field(Row,fieldControlCaption,((BELLERIA.BLL.Objects.FDTypeList.TypeList)Row).FIELD_Caption);

			/////////////////////////////////////////
			// 
			// fieldControlName
			// 		

			caption_tool_tip=resources.GetString("fieldControlName.FieldCaptionToolTip");

			edit_tool_tip=resources.GetString("fieldControlName.FieldEditToolTip");

			fieldControlName.XmlValue="";
			fieldControlName.ParentControl=this;			
			fieldControlName.ControlInit(GUIManager,Row,((BELLERIA.BLL.Objects.FDTypeList.TypeList)Row).FIELD_Name, ReadOnly,Manager,((BELLERIA.BLL.Objects.FDTypeList.TypeList)Row).FIELD_Name.AllowDBNull,((BELLERIA.BLL.Objects.FDTypeList.TypeList)Row).FIELD_Name.Caption,toolTip1,caption_tool_tip,edit_tool_tip); 
		
			fieldControlName.OnDataChanged+=new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlName.OnSetError+=new EventHandler(fieldControl_OnSetError);
			FieldControls.Add(((BELLERIA.BLL.Objects.FDTypeList.TypeList)Row).FIELD_Name.Name,fieldControlName);

			if (documentControl_ != null) ((IObjectUISubscriber) documentControl_).SubScribe_Field(Row,fieldControlName,((BELLERIA.BLL.Objects.FDTypeList.TypeList)Row).FIELD_Name);

			/////////////////////////////////////////
			// 
			// fieldControlDefView
			// 		

			caption_tool_tip=resources.GetString("fieldControlDefView.FieldCaptionToolTip");

			edit_tool_tip=resources.GetString("fieldControlDefView.FieldEditToolTip");

			fieldControlDefView.XmlValue="";
			fieldControlDefView.ParentControl=this;			
			fieldControlDefView.ControlInit(GUIManager,Row,((BELLERIA.BLL.Objects.FDTypeList.TypeList)Row).FIELD_DefView, ReadOnly,Manager,((BELLERIA.BLL.Objects.FDTypeList.TypeList)Row).FIELD_DefView.AllowDBNull,((BELLERIA.BLL.Objects.FDTypeList.TypeList)Row).FIELD_DefView.Caption,toolTip1,caption_tool_tip,edit_tool_tip); 
		
			fieldControlDefView.OnDataChanged+=new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlDefView.OnSetError+=new EventHandler(fieldControl_OnSetError);
			FieldControls.Add(((BELLERIA.BLL.Objects.FDTypeList.TypeList)Row).FIELD_DefView.Name,fieldControlDefView);

			if (documentControl_ != null) ((IObjectUISubscriber) documentControl_).SubScribe_Field(Row,fieldControlDefView,((BELLERIA.BLL.Objects.FDTypeList.TypeList)Row).FIELD_DefView);

			/////////////////////////////////////////
			// 
			// fieldControlAllowRefToObject
			// 		

			caption_tool_tip=resources.GetString("fieldControlAllowRefToObject.FieldCaptionToolTip");

			edit_tool_tip=resources.GetString("fieldControlAllowRefToObject.FieldEditToolTip");

			fieldControlAllowRefToObject.XmlValue="";
			fieldControlAllowRefToObject.ParentControl=this;			
			fieldControlAllowRefToObject.ControlInit(GUIManager,Row,((BELLERIA.BLL.Objects.FDTypeList.TypeList)Row).FIELD_AllowRefToObject, ReadOnly,Manager,((BELLERIA.BLL.Objects.FDTypeList.TypeList)Row).FIELD_AllowRefToObject.AllowDBNull,((BELLERIA.BLL.Objects.FDTypeList.TypeList)Row).FIELD_AllowRefToObject.Caption,toolTip1,caption_tool_tip,edit_tool_tip); 
		
			fieldControlAllowRefToObject.OnDataChanged+=new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlAllowRefToObject.OnSetError+=new EventHandler(fieldControl_OnSetError);
			FieldControls.Add(((BELLERIA.BLL.Objects.FDTypeList.TypeList)Row).FIELD_AllowRefToObject.Name,fieldControlAllowRefToObject);

			if (documentControl_ != null) ((IObjectUISubscriber) documentControl_).SubScribe_Field(Row,fieldControlAllowRefToObject,((BELLERIA.BLL.Objects.FDTypeList.TypeList)Row).FIELD_AllowRefToObject);

			/////////////////////////////////////////
			// 
			// fieldControlIsDictionary
			// 		

			caption_tool_tip=resources.GetString("fieldControlIsDictionary.FieldCaptionToolTip");

			edit_tool_tip=resources.GetString("fieldControlIsDictionary.FieldEditToolTip");

			fieldControlIsDictionary.XmlValue="";
			fieldControlIsDictionary.ParentControl=this;			
			fieldControlIsDictionary.ControlInit(GUIManager,Row,((BELLERIA.BLL.Objects.FDTypeList.TypeList)Row).FIELD_IsDictionary, ReadOnly,Manager,((BELLERIA.BLL.Objects.FDTypeList.TypeList)Row).FIELD_IsDictionary.AllowDBNull,((BELLERIA.BLL.Objects.FDTypeList.TypeList)Row).FIELD_IsDictionary.Caption,toolTip1,caption_tool_tip,edit_tool_tip); 
		
			fieldControlIsDictionary.OnDataChanged+=new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlIsDictionary.OnSetError+=new EventHandler(fieldControl_OnSetError);
			FieldControls.Add(((BELLERIA.BLL.Objects.FDTypeList.TypeList)Row).FIELD_IsDictionary.Name,fieldControlIsDictionary);

			if (documentControl_ != null) ((IObjectUISubscriber) documentControl_).SubScribe_Field(Row,fieldControlIsDictionary,((BELLERIA.BLL.Objects.FDTypeList.TypeList)Row).FIELD_IsDictionary);

			// Base initialization runs only after all five controls are registered in
			// FieldControls.
			base.ControlCollectionInit();
		}

		/// <summary>
		/// Unhooks, removes and disposes every registered control, then empties FieldControls; any
		/// exception is swallowed and reported as false.
		/// </summary>
		protected override bool doControlCollectionClear()
		{
			bool bRes = true;

			try
			{
				foreach(DictionaryEntry de in FieldControls)
				{
					BELLERIA.GUI.Win.Fields.FieldControlBase ctl = (BELLERIA.GUI.Win.Fields.FieldControlBase)de.Value;
					// A new delegate for the same method and target matches the one added in
					// ControlCollectionInit, so this removes that subscription.
					ctl.OnDataChanged -= new FieldEventHandler(ctl_OnDataChanged);
					FDTypeListRowPanelMain.Controls.Remove((Control) ctl);
					ctl.Dispose();
				}

				// Runs only if every control was processed; after an exception some controls may
				// be disposed while FieldControls still lists them.
				FieldControls.Clear();
			}
			catch
			{
				bRes = false;
			}

			return bRes;
		}
		/// <summary>
		/// Validates fields in layout order; because &amp;&amp; short-circuits, the first failure
		/// stops the rest, so if Name fails, DefView and the two enum fields are not checked.
		/// </summary>
		protected override bool ControlCollectionValidate()
		{
			bool bRes = true;

			bRes =  bRes && this.fieldControlCaption.ValidateFieldValue();
			bRes =  bRes && this.fieldControlName.ValidateFieldValue();
			bRes =  bRes && this.fieldControlDefView.ValidateFieldValue();
			bRes =  bRes && this.fieldControlAllowRefToObject.ValidateFieldValue();
			bRes =  bRes && this.fieldControlIsDictionary.ValidateFieldValue();

			// Runs whatever the validation result was.
			AfterControlCollectionValidate();
			return bRes;
		}
		
		private void panelMain_Enter(object sender, EventArgs e)
		{
			// At design time entering the panel raises nothing.
			if (this.DesignMode) return;
			
			// Focus entering the panel reports this row control as the active item.
			Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl, this));
		}

		protected override Panel PanelMain
		{
			get
			{
				// Designer panel exposed to the base class as the main panel.
				return this.FDTypeListRowPanelMain;
			}
		}
		
		protected override void doLocalize(LocalizeParameters localizeParameters)		
		{
			// Base localization runs first, then the field controls are localized.
			base.doLocalize(localizeParameters);
            
            // A single resource manager for this type serves the summary template and all five
            // field controls.
            System.ComponentModel.ComponentResourceManager res = new System.ComponentModel.ComponentResourceManager(typeof(TypeListRowControl));
				
			// SummaryTemplate is set only when a row is bound; without one only the controls are
			// localized.
			if (Row != null)
                Row.SummaryTemplate = res.GetString("SummaryTemplate");
			
			// Each control is checked for null before its resource set is replaced and it is
			// localized.
			if (fieldControlCaption != null)
			{
				fieldControlCaption.InterfaceResourceSet = res;
				((LocalizableControlBase) fieldControlCaption).Localize(localizeParameters);
			}
			
			
			if (fieldControlName != null)
			{
				fieldControlName.InterfaceResourceSet = res;
				((LocalizableControlBase) fieldControlName).Localize(localizeParameters);
			}
			
			
			if (fieldControlDefView != null)
			{
				fieldControlDefView.InterfaceResourceSet = res;
				((LocalizableControlBase) fieldControlDefView).Localize(localizeParameters);
			}
			
			
			if (fieldControlAllowRefToObject != null)
			{
				fieldControlAllowRefToObject.InterfaceResourceSet = res;
				((LocalizableControlBase) fieldControlAllowRefToObject).Localize(localizeParameters);
			}
			
			
			if (fieldControlIsDictionary != null)
			{
				fieldControlIsDictionary.InterfaceResourceSet = res;
				((LocalizableControlBase) fieldControlIsDictionary).Localize(localizeParameters);
			}

		}
        #region Component Designer generated code
		/// <summary>
		/// Disposes the designer components container, then lets the base dispose the rest.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.FDTypeListRowPanelMain = new System.Windows.Forms.Panel();
			this.fieldControlCaption = 
				new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
			this.fieldControlName = 
				new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
			this.fieldControlDefView = 
				new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
			this.fieldControlAllowRefToObject = 
				new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
			this.fieldControlIsDictionary = 
				new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
			this.FDTypeListRowPanelMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// FDTypeListRowPanelMain
			// 
			this.FDTypeListRowPanelMain.AutoScroll = true;
			this.FDTypeListRowPanelMain.Controls.Add(this.fieldControlCaption);
			this.FDTypeListRowPanelMain.Controls.Add(this.fieldControlName);
			this.FDTypeListRowPanelMain.Controls.Add(this.fieldControlDefView);
			this.FDTypeListRowPanelMain.Controls.Add(
				this.fieldControlAllowRefToObject);
			this.FDTypeListRowPanelMain.Controls.Add(this.fieldControlIsDictionary);
			this.FDTypeListRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.FDTypeListRowPanelMain.Location = new System.Drawing.Point(0, 0);
			this.FDTypeListRowPanelMain.Name = "FDTypeListRowPanelMain";
			this.FDTypeListRowPanelMain.Size = new System.Drawing.Size(734, 320);
			this.FDTypeListRowPanelMain.TabIndex = 0;
			this.FDTypeListRowPanelMain.Enter += 
				new System.EventHandler(this.panelMain_Enter);
			// 
			// fieldControlCaption
			// 
			this.fieldControlCaption.AllowNull = true;
			this.fieldControlCaption.FieldCaption = 
				BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QsNC40LzQtdC90L7QstCw0L3QuNC1");
			this.fieldControlCaption.IsFieldReadOnly = false;
			this.fieldControlCaption.Location = new System.Drawing.Point(20, 20);
			this.fieldControlCaption.Name = "fieldControlCaption";
			this.fieldControlCaption.Row = null;
			this.fieldControlCaption.Size = new System.Drawing.Size(450, 50);
			this.fieldControlCaption.TabIndex = 1;
			this.fieldControlCaption.Value = null;
			// 
			// fieldControlName
			// 
			this.fieldControlName.AllowNull = true;
			this.fieldControlName.FieldCaption = 
				BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC0");
			this.fieldControlName.IsFieldReadOnly = false;
			this.fieldControlName.Location = new System.Drawing.Point(20, 70);
			this.fieldControlName.Name = "fieldControlName";
			this.fieldControlName.Row = null;
			this.fieldControlName.Size = new System.Drawing.Size(450, 50);
			this.fieldControlName.TabIndex = 1;
			this.fieldControlName.Value = null;
			// 
			// fieldControlDefView
			// 
			this.fieldControlDefView.AllowNull = true;
			this.fieldControlDefView.FieldCaption = 
				BELLERIA.Common.SystemUtils.StringFromBase64String("0J/RgNC10LTRgdGC0LDQstC70LXQvdC40LUg0L/QviDRg9C80L7Qu9GH0LDQvdC40Y4=");
			this.fieldControlDefView.IsFieldReadOnly = false;
			this.fieldControlDefView.Location = new System.Drawing.Point(20, 120);
			this.fieldControlDefView.Name = "fieldControlDefView";
			this.fieldControlDefView.Row = null;
			this.fieldControlDefView.Size = new System.Drawing.Size(450, 50);
			this.fieldControlDefView.TabIndex = 1;
			this.fieldControlDefView.Value = null;
			// 
			// fieldControlAllowRefToObject
			// 
			this.fieldControlAllowRefToObject.AllowNull = true;
			this.fieldControlAllowRefToObject.FieldCaption = 
				BELLERIA.Common.SystemUtils.StringFromBase64String("0J7RgtC+0LHRgNCw0LbQsNGC0Ywg0L/RgNC4INGB0YHRi9C70LrQtSDQvdCwINC+0LHRitC10LrRgg==");
			this.fieldControlAllowRefToObject.IsFieldReadOnly = false;
			this.fieldControlAllowRefToObject.Location = new System.Drawing.Point(20, 170);
			this.fieldControlAllowRefToObject.Name = "fieldControlAllowRefToObject";
			this.fieldControlAllowRefToObject.Row = null;
			this.fieldControlAllowRefToObject.Size = new System.Drawing.Size(450, 50);
			this.fieldControlAllowRefToObject.TabIndex = 1;
			this.fieldControlAllowRefToObject.Value = null;
			// 
			// fieldControlIsDictionary
			// 
			this.fieldControlIsDictionary.AllowNull = true;
			this.fieldControlIsDictionary.FieldCaption = 
				BELLERIA.Common.SystemUtils.StringFromBase64String("0K/QstC70Y/QtdGC0YHRjyDRgdC/0YDQsNCy0L7Rh9C90LjQutC+0Lw=");
			this.fieldControlIsDictionary.IsFieldReadOnly = false;
			this.fieldControlIsDictionary.Location = new System.Drawing.Point(20, 220);
			this.fieldControlIsDictionary.Name = "fieldControlIsDictionary";
			this.fieldControlIsDictionary.Row = null;
			this.fieldControlIsDictionary.Size = new System.Drawing.Size(450, 50);
			this.fieldControlIsDictionary.TabIndex = 1;
			this.fieldControlIsDictionary.Value = null;
			// 
			// TypeListRowControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.FDTypeListRowPanelMain);
			this.Name = "TypeListRowControl";
			this.Size = new System.Drawing.Size(734, 320);
			this.Controls.SetChildIndex(this.FDTypeListRowPanelMain, 0);
			this.FDTypeListRowPanelMain.ResumeLayout(false);
			this.ResumeLayout(false);

		}		
		#endregion

		//===============================================
		// Your custom code 
		//===============================================

		protected override void AfterInit_CustomCode()
		{
		}
		
		/// <summary>
		/// Empty hook called by the base class; code added here runs whenever the base invokes it.
		/// </summary>
		protected override void BeforeClose_CustomCode(CancelEventArgs args)
		{
		}
		
		/// <summary>
		/// Empty hook; ControlCollectionValidate calls AfterControlCollectionValidate after the
		/// field checks, whether they pass or fail.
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
    
    /// <summary>
    /// Empty hook, like the other CustomCode overrides above it; leaving it empty keeps the base
    /// behaviour unchanged.
    /// </summary>
    protected override void BeforeEdit_CustomCode()
    {
    }
  }
}
