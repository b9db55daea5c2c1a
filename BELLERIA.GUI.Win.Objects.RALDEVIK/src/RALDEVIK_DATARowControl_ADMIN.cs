/*
 * A Windows Forms row editor that shows four fields of one RALDEVIK_DATA row in a scrolling panel
 * and keeps them in step with the row. The constructor builds the child controls and, when a
 * manager is given, localizes them. Init then picks a layout helper for the row's language and
 * hands off to the base class, which drives the ControlCollection* overrides.
 * ControlCollectionInit binds each control to its row field and registers it in FieldControls
 * under the field name. SetValues, ChangeValues and Validate then walk the same four controls, and
 * doControlCollectionClear unhooks and disposes everything registered.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using BELLERIA.GUI.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;
using BELLERIA.Common;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.BLL.Objects.RALDEVIK;
using LayoutHelper = BELLERIA.BLL.Common.LayoutHelper;

namespace BELLERIA.GUI.Win.Objects.RALDEVIK
{
	/// <summary>
	/// This is the ADMIN row editor for one RALDEVIK_DATA record. It holds four field controls: the
	/// report JSON, its rules, its structure and the time that structure was prepared.
	/// </summary>
	public class RALDEVIK_DATARowControl_ADMIN : PieceRowControlBase, IRowControl
	{
        
		/// <summary>
		/// Docked Fill container for the four field controls; PanelMain exposes it to the base
		/// class, and doControlCollectionClear removes children from it.
		/// </summary>
		private System.Windows.Forms.Panel RALDEVIKRowPanelMain;


		

		/// <summary>
		/// Each of these four public fields is created in InitializeComponent and bound to its row
		/// field in ControlCollectionInit.
		/// </summary>
		public FieldControlMemo fieldControlReportJSONData;
		
		public FieldControlMemo fieldControlJSONRules;
		
		public FieldControlMemo fieldControlJSONStruct;
		
		public FieldControlDateTime fieldControlDTJSONPrepared;
		
		
		



		/// <summary>
		/// Chains with a null manager, so the constructor below skips localization.
		/// </summary>
		public RALDEVIK_DATARowControl_ADMIN() : this(null)
		{
		
		}
        /// <summary>
        /// Written by setPropertiesPrefix; no code shown here reads it.
        /// </summary>
        protected string prop_extra_prefix = String.Empty;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;


		#region
        #region
        #region
		/// <summary>
		/// InitializeComponent runs after the base constructor, so GUIObjectManager is already
		/// available when the child controls are built.
		/// </summary>
		public RALDEVIK_DATARowControl_ADMIN(IGUIObjectManager manager) : base(manager)
		{
			// These two values match the "ADMIN" and "RALDEVIK_DATA" literals passed to
			// LayoutHelper in Init.
			documentTypeMode_ = "ADMIN";
			documentStructName_ = "RALDEVIK_DATA";
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			if ((!DesignMode)&&(manager != null))
			{
				Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));
			}			
		}
        #endregion
        #region
		/// <summary>
		/// инициализация документа
		/// </summary>
		/// <param name="guiManager"></param>
		/// <param name="rowToEdit"></param>
		/// <param name="parentRowCollection"></param>
		/// <param name="documentControl"></param>
		public override void Init(IGUIManager guiManager,
								    IRow rowToEdit, IRowCollection parentRowCollection
								    , IDocumentControl documentControl,bool readOnly)
		{
			// если создается новый объект
			if (rowToEdit == null)
			{
				// For a new object there is no row yet, so the language and layout path come from
				// the parent collection's document; parentRowCollection must then be non-null.
				layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl
								    ,"RALDEVIK_DATA","ADMIN",
								    parentRowCollection.Document.Language,
								    parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
				
			}
			else
			{
				layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl
								    ,"RALDEVIK_DATA","ADMIN",
								    rowToEdit.Language,
								    rowToEdit.Manager.SessionInfo.PathLayouts);				
				
			}
			// layoutHelper_ is assigned before this call, so anything it triggers can already read
			// propertiesFileName and propertiesFullFileName.
			base.Init(guiManager,rowToEdit,parentRowCollection,documentControl,readOnly);
			
		}
        #endregion
        #region
        /// <summary>
		/// Задает префикс для свойств
		/// </summary>
		/// <param name="prefix"></param>
		public void setPropertiesPrefix(string prefix)
		{
			prop_extra_prefix = prefix;
		}
        #endregion

		#region properties
        #region
		/// <summary>
		/// имя файла настроек
		/// </summary>
		override protected string propertiesFileName
		{
			get
			{
				// Depends on Init having set layoutHelper_ first.
				return layoutHelper_.GetSettingsFileName();
			}
		}
        #endregion
        #region
		/// <summary>
		/// имя файла описания формы
		/// </summary>
		override protected string propertiesFullFileName
		{
			get
			{
				return layoutHelper_.FileName;
			}
		}
        #endregion
		
		#endregion
        #endregion


		#region set- and get- control procedures
        #region
		/// <summary>
		/// Copies each row field into its control and stamps the control with this editor's mode
		/// and struct name, then lets the base class finish.
		/// </summary>
		protected override void ControlCollectionSetValues(IRow Row)
		{
			
			
			// The `as` cast gives null for a row of another type, and the property read then
			// throws. Row must be a RALDEVIK_DATA.
			fieldControlReportJSONData.FieldValue = (Row as RALDEVIK_DATA).FIELD_ReportJSONData;
			
			fieldControlReportJSONData.DocumentTypeMode = this.DocumentTypeMode;
            fieldControlReportJSONData.DocumentStructName = this.DocumentStructName;
			
			fieldControlJSONRules.FieldValue = (Row as RALDEVIK_DATA).FIELD_JSONRules;
			
			fieldControlJSONRules.DocumentTypeMode = this.DocumentTypeMode;
            fieldControlJSONRules.DocumentStructName = this.DocumentStructName;
			
			fieldControlJSONStruct.FieldValue = (Row as RALDEVIK_DATA).FIELD_JSONStruct;
			
			fieldControlJSONStruct.DocumentTypeMode = this.DocumentTypeMode;
            fieldControlJSONStruct.DocumentStructName = this.DocumentStructName;
			
			fieldControlDTJSONPrepared.FieldValue = (Row as RALDEVIK_DATA).FIELD_DTJSONPrepared;
			
			fieldControlDTJSONPrepared.DocumentTypeMode = this.DocumentTypeMode;
            fieldControlDTJSONPrepared.DocumentStructName = this.DocumentStructName;
			
			base.ControlCollectionSetValues(Row);
		}
        #endregion
        #region
		/// <summary>
		/// Matching is exact and case-sensitive: "JSONRules" returns fieldControlJSONRules,
		/// "jsonrules" or any unknown name returns null.
		/// </summary>
		public override BELLERIA.GUI.Win.Fields.IFieldControl GetFieldControl(string fieldName)
		{
			BELLERIA.GUI.Win.Fields.IFieldControl res = null;
			switch (fieldName)
			{
				
					case "ReportJSONData" : res = fieldControlReportJSONData; break;
					
					case "JSONRules" : res = fieldControlJSONRules; break;
					
					case "JSONStruct" : res = fieldControlJSONStruct; break;
					
					case "DTJSONPrepared" : res = fieldControlDTJSONPrepared; break;
				}
			return res;
		}
        #endregion
        #region
		/// <summary>
		/// Hands each field, with the row, to its control's ChangeField in the same fixed order,
		/// then calls the base class.
		/// </summary>
		protected override void ControlCollectionChangeValues(IRow Row)
		{
			
			fieldControlReportJSONData.ChangeField((Row as RALDEVIK_DATA).FIELD_ReportJSONData, Row);
			
			fieldControlJSONRules.ChangeField((Row as RALDEVIK_DATA).FIELD_JSONRules, Row);
			
			fieldControlJSONStruct.ChangeField((Row as RALDEVIK_DATA).FIELD_JSONStruct, Row);
			
			fieldControlDTJSONPrepared.ChangeField((Row as RALDEVIK_DATA).FIELD_DTJSONPrepared, Row);
			
			base.ControlCollectionChangeValues(Row);
		}
		
		#endregion

		#region Создание элементов интерфейса

		#region procedures
        #region
		/// <summary>
		/// Repeats one sequence per field: read two tooltip strings, bind the control to the row
		/// field, hook its events, register it and subscribe it to the document control.
		/// </summary>
		protected override void ControlCollectionInit()
		{
            ComponentResourceManager resources = new ComponentResourceManager(typeof(RALDEVIK_DATARowControl_ADMIN));
            string extraStr = String.Empty;
            string captionTooltip = String.Empty;
            string fieldTooltip = String.Empty;
            // ResourceManager.GetString returns null when a key is missing, so a control may
            // receive null tooltips.
            captionTooltip = resources.GetString("fieldControlReportJSONData.FieldCaptionToolTip");
            fieldTooltip = resources.GetString("fieldControlReportJSONData.FieldEditToolTip");
			
			
			fieldControlReportJSONData.ParentControl = this;
			//отображение
			fieldControlReportJSONData.ControlInit(GUIManager
											,this.Row
											,(this.Row as RALDEVIK_DATA).FIELD_ReportJSONData
											,this.ReadOnly
											,this.Manager
											,(this.Row as RALDEVIK_DATA).FIELD_ReportJSONData.AllowDBNull
											,(this.Row as RALDEVIK_DATA).FIELD_ReportJSONData.Caption
											,this.toolTip1
                                            , captionTooltip, fieldTooltip);

            fieldControlReportJSONData.OnDataChanged += new GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlReportJSONData.OnSetError += new EventHandler(fieldControl_OnSetError);
			

            // Keyed by the field's Name; doControlCollectionClear empties this collection so a
            // later init can add the same names again.
            FieldControls.Add((this.Row as RALDEVIK_DATA).FIELD_ReportJSONData.Name, fieldControlReportJSONData);
			// Document-level subscription happens only when a document control was supplied to
			// Init.
			if (documentControl_ != null) documentControl_.SubScribe_Field(
				Row, fieldControlReportJSONData, (this.Row as RALDEVIK_DATA).FIELD_ReportJSONData);
			
			
            captionTooltip = resources.GetString("fieldControlJSONRules.FieldCaptionToolTip");
            fieldTooltip = resources.GetString("fieldControlJSONRules.FieldEditToolTip");
			
			
			fieldControlJSONRules.ParentControl = this;
			//отображение
			fieldControlJSONRules.ControlInit(GUIManager
											,this.Row
											,(this.Row as RALDEVIK_DATA).FIELD_JSONRules
											,this.ReadOnly
											,this.Manager
											,(this.Row as RALDEVIK_DATA).FIELD_JSONRules.AllowDBNull
											,(this.Row as RALDEVIK_DATA).FIELD_JSONRules.Caption
											,this.toolTip1
                                            , captionTooltip, fieldTooltip);

            fieldControlJSONRules.OnDataChanged += new GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlJSONRules.OnSetError += new EventHandler(fieldControl_OnSetError);
			

            FieldControls.Add((this.Row as RALDEVIK_DATA).FIELD_JSONRules.Name, fieldControlJSONRules);
			if (documentControl_ != null) documentControl_.SubScribe_Field(
				Row, fieldControlJSONRules, (this.Row as RALDEVIK_DATA).FIELD_JSONRules);
			
			
            captionTooltip = resources.GetString("fieldControlJSONStruct.FieldCaptionToolTip");
            fieldTooltip = resources.GetString("fieldControlJSONStruct.FieldEditToolTip");
			
			
			fieldControlJSONStruct.ParentControl = this;
			//отображение
			fieldControlJSONStruct.ControlInit(GUIManager
											,this.Row
											,(this.Row as RALDEVIK_DATA).FIELD_JSONStruct
											,this.ReadOnly
											,this.Manager
											,(this.Row as RALDEVIK_DATA).FIELD_JSONStruct.AllowDBNull
											,(this.Row as RALDEVIK_DATA).FIELD_JSONStruct.Caption
											,this.toolTip1
                                            , captionTooltip, fieldTooltip);

            fieldControlJSONStruct.OnDataChanged += new GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlJSONStruct.OnSetError += new EventHandler(fieldControl_OnSetError);
			

            FieldControls.Add((this.Row as RALDEVIK_DATA).FIELD_JSONStruct.Name, fieldControlJSONStruct);
			if (documentControl_ != null) documentControl_.SubScribe_Field(
				Row, fieldControlJSONStruct, (this.Row as RALDEVIK_DATA).FIELD_JSONStruct);
			
			
            captionTooltip = resources.GetString("fieldControlDTJSONPrepared.FieldCaptionToolTip");
            fieldTooltip = resources.GetString("fieldControlDTJSONPrepared.FieldEditToolTip");
			
			
			fieldControlDTJSONPrepared.ParentControl = this;
			//отображение
			fieldControlDTJSONPrepared.ControlInit(GUIManager
											,this.Row
											,(this.Row as RALDEVIK_DATA).FIELD_DTJSONPrepared
											,this.ReadOnly
											,this.Manager
											,(this.Row as RALDEVIK_DATA).FIELD_DTJSONPrepared.AllowDBNull
											,(this.Row as RALDEVIK_DATA).FIELD_DTJSONPrepared.Caption
											,this.toolTip1
                                            , captionTooltip, fieldTooltip);

            fieldControlDTJSONPrepared.OnDataChanged += new GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlDTJSONPrepared.OnSetError += new EventHandler(fieldControl_OnSetError);
			

            FieldControls.Add((this.Row as RALDEVIK_DATA).FIELD_DTJSONPrepared.Name, fieldControlDTJSONPrepared);
			if (documentControl_ != null) documentControl_.SubScribe_Field(
				Row, fieldControlDTJSONPrepared, (this.Row as RALDEVIK_DATA).FIELD_DTJSONPrepared);
			

            base.ControlCollectionInit();
		}
        #endregion
        #region
		/// <summary>
		/// Reports false instead of throwing; after an exception, FieldControls is not cleared and
		/// may still hold controls.
		/// </summary>
		protected override bool doControlCollectionClear()
		{
			bool result = true;
			try
			{
				foreach (DictionaryEntry de in FieldControls)
				{
					// Every value must be a FieldControlBase; any other type throws here and ends
					// in the catch.
					FieldControlBase ctrl = (BELLERIA.GUI.Win.Fields.FieldControlBase)de.Value;
				    // A new delegate with the same target and method removes the handler added in
				    // ControlCollectionInit.
				    ctrl.OnDataChanged -= new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
				    this.RALDEVIKRowPanelMain.Controls.Remove(ctrl);
				    ctrl.Dispose();
				   
				}
				FieldControls.Clear();
			}
			catch
			{
				result = false;
			}
			return result;
		}
        #endregion
        #endregion
        #region
		/// <summary>
		/// The &amp;&amp; short-circuits: if JSONRules fails, JSONStruct and DTJSONPrepared are not
		/// validated and show no error. AfterControlCollectionValidate still runs.
		/// </summary>
		protected override bool ControlCollectionValidate()
		{
			bool result = true;
			
			result = result && fieldControlReportJSONData.ValidateFieldValue();
			
			result = result && fieldControlJSONRules.ValidateFieldValue();
			
			result = result && fieldControlJSONStruct.ValidateFieldValue();
			
			result = result && fieldControlDTJSONPrepared.ValidateFieldValue();
			
			AfterControlCollectionValidate();
			return result;
		}
        #endregion
		#endregion
		#endregion

		#region event handlers

        /// <summary>
        /// Reports this row control as the selected item when focus enters the panel; it does
        /// nothing in the designer.
        /// </summary>
        private void panelMain_Enter(object sender, System.EventArgs e)
		{
			if (DesignMode) return;
			Rise_OnItemSelect(new BELLERIA.GUI.GUIEvents.ActiveItemArgument(
				BELLERIA.GUI.GUIEvents.ActiveItemArgument.ActiveItemType.IRowControl,this));
		}

		#endregion

        #region interface items
        protected override Panel PanelMain
        {
            // The docked panel that hosts the field controls.
            get { return RALDEVIKRowPanelMain; }
        }
        #endregion

		
		#region localize
        #region
        /// <summary>
        /// The base class localizes first, then this override applies this type's resources to the
        /// row summary and to each field control.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			base.doLocalize(localizeParameters);
			// инициализируем специфичные для формы элементы, не заданные в полях
			if (localizeParameters.LocalizeInterface)
			{
				ComponentResourceManager resources = new ComponentResourceManager(typeof(RALDEVIK_DATARowControl_ADMIN));
			    // The summary template is applied only when a row is already bound.
			    if (Row != null) Row.SummaryTemplate = resources.GetString("SummaryTemplate");
			    
				// These null checks let this run without error if a control field has not been
				// created.
				if (fieldControlReportJSONData != null)
				{
					fieldControlReportJSONData.InterfaceResourceSet = resources;
					fieldControlReportJSONData.Localize(localizeParameters);
				}
				
				if (fieldControlJSONRules != null)
				{
					fieldControlJSONRules.InterfaceResourceSet = resources;
					fieldControlJSONRules.Localize(localizeParameters);
				}
				
				if (fieldControlJSONStruct != null)
				{
					fieldControlJSONStruct.InterfaceResourceSet = resources;
					fieldControlJSONStruct.Localize(localizeParameters);
				}
				
				if (fieldControlDTJSONPrepared != null)
				{
					fieldControlDTJSONPrepared.InterfaceResourceSet = resources;
					fieldControlDTJSONPrepared.Localize(localizeParameters);
				}
				
			}
		}
        #endregion
		#endregion


		/// <summary>
		/// Only the components container is disposed here; the field controls sit in
		/// RALDEVIKRowPanelMain, and Control.Dispose disposes child controls.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
                if (components != null)
                {
                    components.Dispose();
                }				
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		
		/// <summary>
		/// Builds the panel and the four field controls, stacks them 50 px apart at x=20 (y = 20,
		/// 70, 120, 170, each 450×50), then adds the panel to this control.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_DATARowControl_ADMIN));
            this.RALDEVIKRowPanelMain = new System.Windows.Forms.Panel();
            
			this.fieldControlReportJSONData = new FieldControlMemo(this.GUIObjectManager);
            
			this.fieldControlJSONRules = new FieldControlMemo(this.GUIObjectManager);
            
			this.fieldControlJSONStruct = new FieldControlMemo(this.GUIObjectManager);
            
			this.fieldControlDTJSONPrepared = new FieldControlDateTime(this.GUIObjectManager);
            
            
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
            this.RALDEVIKRowPanelMain.Size = new System.Drawing.Size(734, 279);
            this.RALDEVIKRowPanelMain.TabIndex = 4;
            this.RALDEVIKRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
            
			this.fieldControlReportJSONData.AllowNull = true;
			this.fieldControlReportJSONData.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J7RgtGH0ZHRgg==");
			this.fieldControlReportJSONData.IsFieldReadOnly = false;
			this.fieldControlReportJSONData.Location = new System.Drawing.Point(20, 20);
			this.fieldControlReportJSONData.Name = "fieldControlReportJSONData";
			this.fieldControlReportJSONData.Row = null;
			this.fieldControlReportJSONData.Size = new System.Drawing.Size(450, 50);
			this.fieldControlReportJSONData.TabIndex = 0;
			this.fieldControlReportJSONData.Value = null;
			
			this.fieldControlJSONRules.AllowNull = true;
			this.fieldControlJSONRules.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JDQutGC0LjQstC90YvQtSDQv9GA0LDQstC40LvQsA==");
			this.fieldControlJSONRules.IsFieldReadOnly = false;
			this.fieldControlJSONRules.Location = new System.Drawing.Point(20, 70);
			this.fieldControlJSONRules.Name = "fieldControlJSONRules";
			this.fieldControlJSONRules.Row = null;
			this.fieldControlJSONRules.Size = new System.Drawing.Size(450, 50);
			this.fieldControlJSONRules.TabIndex = 0;
			this.fieldControlJSONRules.Value = null;
			
			this.fieldControlJSONStruct.AllowNull = true;
			this.fieldControlJSONStruct.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("SlNPTiDQodGC0YDRg9C60YLRg9GA0LAg0LTQsNC90L3Ri9GF");
			this.fieldControlJSONStruct.IsFieldReadOnly = false;
			this.fieldControlJSONStruct.Location = new System.Drawing.Point(20, 120);
			this.fieldControlJSONStruct.Name = "fieldControlJSONStruct";
			this.fieldControlJSONStruct.Row = null;
			this.fieldControlJSONStruct.Size = new System.Drawing.Size(450, 50);
			this.fieldControlJSONStruct.TabIndex = 0;
			this.fieldControlJSONStruct.Value = null;
			
			this.fieldControlDTJSONPrepared.AllowNull = true;
			this.fieldControlDTJSONPrepared.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JTQsNGC0LAg0Lgg0LLRgNC10LzRjyDQutC+0LzQv9C40LvRj9GG0LjQuCDRgdGC0YDRg9C60YLRg9GA");
			this.fieldControlDTJSONPrepared.IsFieldReadOnly = false;
			this.fieldControlDTJSONPrepared.Location = new System.Drawing.Point(20, 170);
			this.fieldControlDTJSONPrepared.Name = "fieldControlDTJSONPrepared";
			this.fieldControlDTJSONPrepared.Row = null;
			this.fieldControlDTJSONPrepared.Size = new System.Drawing.Size(450, 50);
			this.fieldControlDTJSONPrepared.TabIndex = 0;
			this.fieldControlDTJSONPrepared.Value = null;
            // 
            // RALDEVIK_DATARowControl_ADMIN
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.RALDEVIKRowPanelMain);
            this.Name = "RALDEVIK_DATARowControl_ADMIN";
            this.Size = new System.Drawing.Size(734, 320);
            this.Controls.SetChildIndex(this.RALDEVIKRowPanelMain, 0);
            this.RALDEVIKRowPanelMain.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion
		#endregion

		
	}
}
