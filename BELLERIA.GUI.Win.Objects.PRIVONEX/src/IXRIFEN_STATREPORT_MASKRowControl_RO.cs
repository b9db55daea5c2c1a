/*
 * Binds one IXRIFEN_STATREPORT_MASK row to two field editors, an enum editor for DataType and a
 * string editor for ExcelMask, placed on a docked, auto-scrolling panel. The constructor sets the
 * mode and struct names, builds the controls and, when a manager is given, localizes them. Init
 * then creates the LayoutHelper that the properties file names are read from, before handing over
 * to the base Init. The ControlCollection overrides share the FieldControls dictionary:
 * initialization binds and registers each editor under its field name, SetValues and ChangeValues
 * rebind the editors to a row, Validate checks both, and Clear unhooks and disposes them.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;

using BELLERIA.GUI.Win.Common;
using BELLERIA.BLL;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.Common;
using BELLERIA.GUI.Common;
using BELLERIA.Resources;
using BELLERIA.BLL.Common;

namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
    /// <summary>
    /// Read-only row editor for one IXRIFEN_STATREPORT_MASK record, holding a DataType enum field and
    /// an ExcelMask string field on one scrolling panel.
    /// </summary>
    public class IXRIFEN_STATREPORT_MASKRowControl_RO: PieceRowControlBase, IRowControl, IActiveItem, IControlLocalizator
    {
   		/// <summary>
   		/// Holds both field editors; PanelMain hands it to the base class, and
   		/// doControlCollectionClear removes the editors from it before disposing them.
   		/// </summary>
   		private System.Windows.Forms.Panel PRIVONEXRowPanelMain;
        public BELLERIA.GUI.Win.Fields.FieldControlEnum  fieldControlDataType;
        public BELLERIA.GUI.Win.Fields.FieldControlString  fieldControlExcelMask;

		/// <summary>
		/// Passes a null manager, so the constructor below skips the Localize step.
		/// </summary>
		public IXRIFEN_STATREPORT_MASKRowControl_RO()
			:this(null)
		{}
        /// <summary>
        /// Starts empty and changes only through setPropertiesPrefix.
        /// </summary>
        protected string prop_extra_prefix = string.Empty;
        private IContainer components = null;
		
		public IXRIFEN_STATREPORT_MASKRowControl_RO(IGUIObjectManager manager):
						base(manager)
		{
            // These values must match the "RO" and "IXRIFEN_STATREPORT_MASK" strings passed to
            // LayoutHelper in Init, and they are copied to each field control when values are set.
            documentTypeMode_ = "RO";
			documentStructName_ = "IXRIFEN_STATREPORT_MASK";
			// Runs before Localize so that doLocalize finds both field controls already created
			// and can give them the resource set.
			InitializeComponent();

			if(!DesignMode)
				if(manager != null) //это для дизайнера
					Localize( new LocalizeParameters(Application.CurrentCulture,false,true,false) );
		}

		public override void Init(IGUIManager guiManager, IRow rowToEdit, IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
		{
			// With no row, the language and layout path come from the parent collection's document
			// instead; if both rowToEdit and parentRowCollection are null, this branch throws
			// NullReferenceException.
			if(rowToEdit == null)
				layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "IXRIFEN_STATREPORT_MASK", "RO", parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
			else
				layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "IXRIFEN_STATREPORT_MASK", "RO", rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);

			// layoutHelper_ is assigned before the base call, so the properties file names below
			// are available as soon as base initialization runs.
			base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
		}

        /// <summary>
        /// Установить префикс для записи свойств контрола 
        /// !!! Вызывать до init 
        /// </summary>
        public void setPropertiesPrefix(String prefix)
        {
            prop_extra_prefix = prefix;
        }

        /// <summary>
        /// Both file-name properties read layoutHelper_, which is assigned only in Init here, so
        /// they must not be read before Init.
        /// </summary>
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
		
		protected override void ControlCollectionSetValues(IRow Row)
		{
  // Row must be a IXRIFEN_STATREPORT_MASK; any other type makes the as-cast null and the field access
  // throws.
  this.fieldControlDataType.FieldValue = (BELLERIA.BLL.Document.IField)((Row) as BELLERIA.BLL.Objects.PRIVONEX.IXRIFEN_STATREPORT_MASK).FIELD_DataType;
        this.fieldControlDataType.DocumentTypeMode = this.DocumentTypeMode;
        this.fieldControlDataType.DocumentStructName = this.DocumentStructName;
        this.fieldControlExcelMask.FieldValue = (BELLERIA.BLL.Document.IField)((Row) as BELLERIA.BLL.Objects.PRIVONEX.IXRIFEN_STATREPORT_MASK).FIELD_ExcelMask;
        this.fieldControlExcelMask.DocumentTypeMode = this.DocumentTypeMode;
        this.fieldControlExcelMask.DocumentStructName = this.DocumentStructName;
 // The base call comes after both editors hold the new row's fields and naming values.
 base.ControlCollectionSetValues(Row);
		}
		
		/// <summary>
		/// Matching is exact and case-sensitive; any other name, including null, matches no case
		/// and returns null.
		/// </summary>
		public override IFieldControl GetFieldControl(string fieldName)
		{
			IFieldControl fieldControl = null;
    switch (fieldName)
            {
            case "DataType":
                fieldControl =  this.fieldControlDataType;
                break;
            case "ExcelMask":
                fieldControl =  this.fieldControlExcelMask;
                break;
            }
            return fieldControl;
		}

		protected override void ControlCollectionChangeValues(IRow Row)
		{
  // Unlike ControlCollectionSetValues, this passes the row along with each field to ChangeField
  // and does not recopy the mode or struct name.
  this.fieldControlDataType.ChangeField((BELLERIA.BLL.Document.IField)((Row) as BELLERIA.BLL.Objects.PRIVONEX.IXRIFEN_STATREPORT_MASK).FIELD_DataType, Row);
        this.fieldControlExcelMask.ChangeField((BELLERIA.BLL.Document.IField)((Row) as BELLERIA.BLL.Objects.PRIVONEX.IXRIFEN_STATREPORT_MASK).FIELD_ExcelMask, Row);
 base.ControlCollectionChangeValues(Row);
		}
		
		protected override void ControlCollectionInit()
		{
			// Tooltip texts come from this type's resources; ResourceManager.GetString returns
			// null for a key it cannot find.
			ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IXRIFEN_STATREPORT_MASKRowControl_RO));

            string fieldCaptionToolTip = String.Empty;
            string fieldEditToolTip = String.Empty;
   
            fieldCaptionToolTip = resources.GetString("fieldControlDataType.FieldCaptionToolTip");
            fieldEditToolTip = resources.GetString("fieldControlDataType.FieldEditToolTip");
            this.fieldControlDataType.ParentControl = this;
            // Row is cast directly here, not with as, so a row of another type throws
            // InvalidCastException at this point. AllowDBNull and Caption are taken from the bound
            // field itself.
            this.fieldControlDataType.ControlInit( this.GUIManager, Row, (BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.PRIVONEX.IXRIFEN_STATREPORT_MASK)Row).FIELD_DataType, true, Manager, (((BELLERIA.BLL.Objects.PRIVONEX.IXRIFEN_STATREPORT_MASK)Row).FIELD_DataType).AllowDBNull, (((BELLERIA.BLL.Objects.PRIVONEX.IXRIFEN_STATREPORT_MASK)Row).FIELD_DataType).Caption, toolTip1,fieldCaptionToolTip,fieldEditToolTip );
            this.fieldControlDataType.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            this.fieldControlDataType.OnSetError +=new EventHandler(fieldControl_OnSetError);
			// Registering under the field's Name is what lets GetFieldControl's callers and
			// doControlCollectionClear reach this editor later.
			this.FieldControls.Add(((BELLERIA.BLL.Objects.PRIVONEX.IXRIFEN_STATREPORT_MASK)Row).FIELD_DataType.Name, this.fieldControlDataType);
            // Document-level subscription happens only when a document control was supplied;
            // otherwise the editor is still bound and registered.
            if( this.documentControl_ != null )
                this.documentControl_.SubScribe_Field(Row, fieldControlDataType, ((BELLERIA.BLL.Objects.PRIVONEX.IXRIFEN_STATREPORT_MASK)Row).FIELD_DataType);
            fieldCaptionToolTip = resources.GetString("fieldControlExcelMask.FieldCaptionToolTip");
            fieldEditToolTip = resources.GetString("fieldControlExcelMask.FieldEditToolTip");
            this.fieldControlExcelMask.ParentControl = this;
            this.fieldControlExcelMask.ControlInit( this.GUIManager, Row, (BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.PRIVONEX.IXRIFEN_STATREPORT_MASK)Row).FIELD_ExcelMask, true, Manager, (((BELLERIA.BLL.Objects.PRIVONEX.IXRIFEN_STATREPORT_MASK)Row).FIELD_ExcelMask).AllowDBNull, (((BELLERIA.BLL.Objects.PRIVONEX.IXRIFEN_STATREPORT_MASK)Row).FIELD_ExcelMask).Caption, toolTip1,fieldCaptionToolTip,fieldEditToolTip );
            this.fieldControlExcelMask.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            this.fieldControlExcelMask.OnSetError +=new EventHandler(fieldControl_OnSetError);
			this.FieldControls.Add(((BELLERIA.BLL.Objects.PRIVONEX.IXRIFEN_STATREPORT_MASK)Row).FIELD_ExcelMask.Name, this.fieldControlExcelMask);
            if( this.documentControl_ != null )
                this.documentControl_.SubScribe_Field(Row, fieldControlExcelMask, ((BELLERIA.BLL.Objects.PRIVONEX.IXRIFEN_STATREPORT_MASK)Row).FIELD_ExcelMask);
  // The base call runs only after both editors are bound, hooked and registered.
  base.ControlCollectionInit();
		}
		
 		/// <summary>
 		/// The dictionary is cleared only after the loop, because removing entries while
 		/// enumerating it would break the enumerator. An exception stops the loop and returns
 		/// false, leaving the remaining editors and all dictionary entries in place.
 		/// </summary>
 		protected override bool doControlCollectionClear()
		{
			bool result = true;
			try
			{
                foreach (DictionaryEntry entry in this.FieldControls)
                {
                    FieldControlBase fieldControl = (FieldControlBase)entry.Value;
                    fieldControl.OnDataChanged -= new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
                    this.PRIVONEXRowPanelMain.Controls.Remove(fieldControl);
                    fieldControl.Dispose();
                }
				this.FieldControls.Clear();
			}
			catch
			{
				result = false;
			}
			return result;
		}

		protected override bool ControlCollectionValidate()
		{
			bool result = true;
			// The && short-circuits, so when DataType fails ExcelMask is not validated.
			// AfterControlCollectionValidate still runs whatever the result.
			result = result &&  fieldControlDataType.ValidateFieldValue();
			result = result &&  fieldControlExcelMask.ValidateFieldValue();
			AfterControlCollectionValidate();
			return result;
		}

		#region GUI events handlers
	
        private void panelMain_Enter(object sender, System.EventArgs e)
        {
            // In the designer no selection is raised; at run time, entering the panel reports this
            // row control as the active item.
            if (DesignMode) return;
            Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl, this));
        }

        protected override System.Windows.Forms.Panel PanelMain
        {
            get { return PRIVONEXRowPanelMain; }
        }

		#endregion
	
        #region Localization
		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			base.doLocalize(localizeParameters);

			// Base localization runs first. Interface strings are applied only when
			// LocalizeInterface is set.
			if(localizeParameters.LocalizeInterface)
			{  
				System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IXRIFEN_STATREPORT_MASKRowControl_RO));
                // The summary template is updated only when a row is bound. The null checks below
                // cover calls made before InitializeComponent has created the editors.
                if(Row != null)
                    Row.SummaryTemplate = resources.GetString("SummaryTemplate");
                if (this.fieldControlDataType != null)
                {
                    this.fieldControlDataType.InterfaceResourceSet = resources;
                    this.fieldControlDataType.Localize( localizeParameters);
                }
                if (this.fieldControlExcelMask != null)
                {
                    this.fieldControlExcelMask.InterfaceResourceSet = resources;
                    this.fieldControlExcelMask.Localize( localizeParameters);
                }
			}
		}

        #endregion
		#region Component Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The null check lets disposal proceed when no component container was ever created.
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}
		/// <summary>
		/// The panel docks Fill, so its 734x279 designer size gives way to the control's client
		/// area. The editors sit at y 20 and y 70, one 50-pixel row each. Their captions are
		/// decoded from Base64 at run time.
		/// </summary>
		private void InitializeComponent() 
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IXRIFEN_STATREPORT_MASKRowControl_RO));
            this.PRIVONEXRowPanelMain = new System.Windows.Forms.Panel();
            this.fieldControlDataType = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
            this.fieldControlExcelMask = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
            this.PRIVONEXRowPanelMain.SuspendLayout();
            this.SuspendLayout();
            this.PRIVONEXRowPanelMain.AutoScroll = true;
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlDataType);
            this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlExcelMask);
            this.PRIVONEXRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PRIVONEXRowPanelMain.Location = new System.Drawing.Point(0, 0);
            this.PRIVONEXRowPanelMain.Name = "PRIVONEXRowPanelMain";
            this.PRIVONEXRowPanelMain.Size = new System.Drawing.Size(734, 279);
            this.PRIVONEXRowPanelMain.TabIndex = 4;
            this.PRIVONEXRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
            this.fieldControlDataType.AllowNull = true;
            this.fieldControlDataType.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KLQuNC/INC00LDQvdC90YvRhQ==");
            this.fieldControlDataType.IsFieldReadOnly = false;
            this.fieldControlDataType.Location = new System.Drawing.Point(20, 20);
            this.fieldControlDataType.Name = "fieldControlDataType";
            this.fieldControlDataType.Row = null;
            this.fieldControlDataType.Size = new System.Drawing.Size(450, 50);
            this.fieldControlDataType.TabIndex = 0;
            this.fieldControlDataType.Value = null;
            this.fieldControlExcelMask.AllowNull = true;
            this.fieldControlExcelMask.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("RXhjZWwg0LzQsNGB0LrQsCDQstCy0L7QtNCw");
            this.fieldControlExcelMask.IsFieldReadOnly = false;
            this.fieldControlExcelMask.Location = new System.Drawing.Point(20, 70);
            this.fieldControlExcelMask.Name = "fieldControlExcelMask";
            this.fieldControlExcelMask.Row = null;
            this.fieldControlExcelMask.Size = new System.Drawing.Size(450, 50);
            this.fieldControlExcelMask.TabIndex = 0;
            this.fieldControlExcelMask.Value = null;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.PRIVONEXRowPanelMain);
            this.Name = "IXRIFEN_STATREPORT_MASKRowControl_RO";
            this.Size = new System.Drawing.Size(734, 320);
            this.Controls.SetChildIndex(this.PRIVONEXRowPanelMain, 0);
            this.PRIVONEXRowPanelMain.ResumeLayout(false);
            this.ResumeLayout(false);
		}
		#endregion
	}
}
