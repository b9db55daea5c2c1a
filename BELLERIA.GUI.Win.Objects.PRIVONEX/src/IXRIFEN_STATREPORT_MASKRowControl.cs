/*
 * Provides a WinForms editor for one IXRIFEN_STATREPORT_MASK row, showing its DataType field in an
 * enum field control and its ExcelMask field in a string field control inside a docked, scrolling
 * panel. Init first builds a layout helper from the row's language and layout path, or from the
 * parent collection's document when there is no row yet, then hands over to base.Init. The
 * ControlCollection overrides bind both controls to the row's fields, push values into them,
 * validate them and tear them down. GetFieldControl maps field names to the same two controls.
 * Localization takes captions, tooltips and the row's summary template from this type's resources.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Objects.PRIVONEX;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.Common;
using System.Collections;
using BELLERIA.Resources;
using LayoutHelper = BELLERIA.BLL.Common.LayoutHelper;

namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{

	public class IXRIFEN_STATREPORT_MASKRowControl : PieceRowControlBase
	{

		private System.Windows.Forms.Panel PRIVONEXRowPanelMain;
		public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlDataType;
		public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlExcelMask;

        /// <summary>
        /// Chains to the manager constructor with null, so a control built this way skips
        /// localization in that constructor.
        /// </summary>
        public IXRIFEN_STATREPORT_MASKRowControl() : this(null)
		{
		}


		protected string prop_extra_prefix = string.Empty;//нужен чт обы контролы знали особенности окна, где сохранили настройки

        private IContainer components = null;
		 
		public IXRIFEN_STATREPORT_MASKRowControl(IGUIObjectManager manager) : base(manager)
        {
			InitializeComponent();

			// Localization runs only at run time with a real manager, right after
			// InitializeComponent has created both field controls.
			if(!DesignMode && manager != null)
				{
				Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
				}
        }

		public override void Init(IGUIManager guiManager, IRow rowToEdit, IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
		{
			// A null rowToEdit means a new row, so language and layout path come from
			// parentRowCollection.Document, which must then be non-null. layoutHelper_ has to be
			// set before base.Init because propertiesFileName and propertiesFullFileName read it.
			if(rowToEdit == null)
				layoutHelper_ = new LayoutHelper( LayoutHelper.LayoutTypeEnum.RowControl, "IXRIFEN_STATREPORT_MASK", string.Empty, parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
			else
				layoutHelper_ = new LayoutHelper( LayoutHelper.LayoutTypeEnum.RowControl, "IXRIFEN_STATREPORT_MASK", string.Empty, rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);

			base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
		}
  
		public void setPropertiesPrefix(string prefix)//ш об ы контролы внутри себя знали префиксы окон
		{
			prop_extra_prefix = prefix;
		}
	
		protected override string propertiesFileName
		{
			get{ return layoutHelper_.GetSettingsFileName(); }
		}

		protected override string propertiesFullFileName
		{
			get{ return layoutHelper_.FileName; }
		}

		protected override void ControlCollectionSetValues(IRow Row)
		{
				// Row must be a IXRIFEN_STATREPORT_MASK. For any other type the "as" yields null
				// and the member access throws.
				fieldControlDataType.FieldValue = (FieldEnum)(Row as IXRIFEN_STATREPORT_MASK).FIELD_DataType;
				// Each control receives the document type mode and struct name right after its
				// value, so both controls share the same document context.
				fieldControlDataType.DocumentTypeMode = DocumentTypeMode;
				fieldControlDataType.DocumentStructName = DocumentStructName;
				fieldControlExcelMask.FieldValue = (FieldString)(Row as IXRIFEN_STATREPORT_MASK).FIELD_ExcelMask;
				fieldControlExcelMask.DocumentTypeMode = DocumentTypeMode;
				fieldControlExcelMask.DocumentStructName = DocumentStructName;
			base.ControlCollectionSetValues(Row);
		}

		/// <summary>
		/// Matches the short field names exactly and case-sensitively. Any other name, including
		/// null, returns null.
		/// </summary>
		public override IFieldControl GetFieldControl(string fieldName)
		{
			IFieldControl fieldControl = null;
			switch(fieldName)
			{
				case "DataType" :
				  fieldControl = fieldControlDataType;
				break;
				case "ExcelMask" :
				  fieldControl = fieldControlExcelMask;
				break;
			}
			return fieldControl;
		}

		protected override void ControlCollectionChangeValues(IRow Row)
		{
			// The "as" casts assume an IXRIFEN_STATREPORT_MASK row, as in
			// ControlCollectionSetValues. Each control is handed its own field object together
			// with the row.
			fieldControlDataType.ChangeField((Row as IXRIFEN_STATREPORT_MASK).FIELD_DataType,Row);
			fieldControlExcelMask.ChangeField((Row as IXRIFEN_STATREPORT_MASK).FIELD_ExcelMask,Row);
			base.ControlCollectionChangeValues(Row);
		}

		protected override void ControlCollectionInit()
		{
			// Both fields follow the same sequence: load the caption and edit tooltips, clear
			// XmlValue, set the parent, initialise the control with the field's AllowDBNull and
			// Caption, attach the data-changed and error handlers, then register the control in
			// FieldControls under the field's Name. The direct casts throw InvalidCastException
			// for any other row type.
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IXRIFEN_STATREPORT_MASKRowControl));
			string caption = string.Empty;
			string fieldToolTip = string.Empty;
			string editToolTip = string.Empty;

				    caption = resources.GetString("fieldControlDataType.FieldCaptionToolTip");

				    editToolTip = resources.GetString("fieldControlDataType.FieldEditToolTip");
				    fieldControlDataType.XmlValue = "";
					fieldControlDataType.ParentControl = this;
					fieldControlDataType.ControlInit(GUIManager, Row, ((IXRIFEN_STATREPORT_MASK)Row).FIELD_DataType, ReadOnly, Manager, ((IXRIFEN_STATREPORT_MASK)Row).FIELD_DataType.AllowDBNull, ((IXRIFEN_STATREPORT_MASK)Row).FIELD_DataType.Caption, toolTip1, caption, editToolTip);
					fieldControlDataType.OnDataChanged += new GUIEvents.FieldEventHandler(ctl_OnDataChanged);
					fieldControlDataType.OnSetError += new EventHandler(fieldControl_OnSetError);
					FieldControls.Add(((IXRIFEN_STATREPORT_MASK)Row).FIELD_DataType.Name, fieldControlDataType);
				
				// Field subscription happens only when a document control was supplied.
				if(documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlDataType, ((IXRIFEN_STATREPORT_MASK)Row).FIELD_DataType);
      
				    caption = resources.GetString("fieldControlExcelMask.FieldCaptionToolTip");

				    editToolTip = resources.GetString("fieldControlExcelMask.FieldEditToolTip");
				    fieldControlExcelMask.XmlValue = "";
					fieldControlExcelMask.ParentControl = this;
					fieldControlExcelMask.ControlInit(GUIManager, Row, ((IXRIFEN_STATREPORT_MASK)Row).FIELD_ExcelMask, ReadOnly, Manager, ((IXRIFEN_STATREPORT_MASK)Row).FIELD_ExcelMask.AllowDBNull, ((IXRIFEN_STATREPORT_MASK)Row).FIELD_ExcelMask.Caption, toolTip1, caption, editToolTip);
					fieldControlExcelMask.OnDataChanged += new GUIEvents.FieldEventHandler(ctl_OnDataChanged);
					fieldControlExcelMask.OnSetError += new EventHandler(fieldControl_OnSetError);
					FieldControls.Add(((IXRIFEN_STATREPORT_MASK)Row).FIELD_ExcelMask.Name, fieldControlExcelMask);
				
				if(documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlExcelMask, ((IXRIFEN_STATREPORT_MASK)Row).FIELD_ExcelMask);
      
			base.ControlCollectionInit();
		}

		protected override bool doControlCollectionClear()
		{
			// Any exception stops the loop and returns false. Controls already removed stay
			// disposed, and FieldControls is not cleared in that case.
			bool result = true;
			try
			{
				foreach ( DictionaryEntry entry in FieldControls)
				{
					FieldControlBase fc = (FieldControlBase)entry.Value;
					// A freshly created delegate still removes the earlier handler, because
					// delegate equality compares the target and the method.
					fc.OnDataChanged -= new GUIEvents.FieldEventHandler(ctl_OnDataChanged);
					PRIVONEXRowPanelMain.Controls.Remove(fc);
					fc.Dispose();
				}
				FieldControls.Clear();
			}
			catch
			{
				result = false;
			}

			return result;
		}

		protected override bool ControlCollectionValidate()
		{
			bool val = true;
				// The && short-circuits, so once DataType fails, ExcelMask is not validated.
				// AfterControlCollectionValidate runs whatever the result.
				val = val && fieldControlDataType.ValidateFieldValue();
				val = val && fieldControlExcelMask.ValidateFieldValue();
			AfterControlCollectionValidate();
			return val;
		}


private void panelMain_Enter(object sender, EventArgs e)
{
  // Designer clicks must not raise selection events.
  if (DesignMode) return;
  Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl, this));
}

		/// <summary>
		/// Gives the base class the panel that hosts the field controls.
		/// </summary>
		protected override Panel PanelMain
		{
			get { return PRIVONEXRowPanelMain; }
		}

		///<summary>Выполнить локализацию интерфейса базовых контролов</summary>
		///<param name="localizeParameters">параметры локализации</param>
		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			// Base localization runs first, then this type's resources are applied.
			base.doLocalize(localizeParameters);
			ComponentResourceManager resources = new ComponentResourceManager(typeof(IXRIFEN_STATREPORT_MASKRowControl));

			// Row can be null when this is called from the constructor, before any row is bound.
			if(Row != null)	Row.SummaryTemplate = resources.GetString("SummaryTemplate");
			
			// The null checks guard calls made before InitializeComponent has created the
			// controls.
			if(fieldControlDataType!=null)
			{
				fieldControlDataType.InterfaceResourceSet = resources;
				fieldControlDataType.Localize(localizeParameters);
			}
			
			if(fieldControlExcelMask!=null)
			{
				fieldControlExcelMask.InterfaceResourceSet = resources;
				fieldControlExcelMask.Localize(localizeParameters);
			}
			
		}


        protected override void Dispose( bool disposing )
        {
            // base.Dispose runs in every case, including when disposing is false.
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Lays out two 450×50 field controls at y 20 and y 70, so they stack without a gap in a
        /// 734×320 panel. The panel fills the control and scrolls when its content overflows.
        /// </summary>
        private void InitializeComponent()
        {
			this.PRIVONEXRowPanelMain = new System.Windows.Forms.Panel();
			this.fieldControlDataType = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
			this.fieldControlExcelMask = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
			this.PRIVONEXRowPanelMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// PRIVONEXRowPanelMain
			// 
			this.PRIVONEXRowPanelMain.AutoScroll = true;
			this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlDataType);
			this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlExcelMask);
			this.PRIVONEXRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.PRIVONEXRowPanelMain.Location = new System.Drawing.Point(0, 0);
			this.PRIVONEXRowPanelMain.Name = "PRIVONEXRowPanelMain";
			this.PRIVONEXRowPanelMain.Size = new System.Drawing.Size(734, 320);
			this.PRIVONEXRowPanelMain.TabIndex = 0;
			this.PRIVONEXRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
			// 
			// fieldControlDataType
			// 
			this.fieldControlDataType.AllowNull = true;
			this.fieldControlDataType.FieldCaption =  SystemUtils.StringFromBase64String("0KLQuNC/INC00LDQvdC90YvRhQ==");
			this.fieldControlDataType.IsFieldReadOnly = false;
			this.fieldControlDataType.Location = new System.Drawing.Point(20, 20);
			this.fieldControlDataType.Name = "fieldControlDataType";
			this.fieldControlDataType.Row = null;
			this.fieldControlDataType.Size = new System.Drawing.Size(450, 50);
			this.fieldControlDataType.TabIndex = 1;
			this.fieldControlDataType.Value = null;
			// 
			// fieldControlExcelMask
			// 
			this.fieldControlExcelMask.AllowNull = true;
			this.fieldControlExcelMask.FieldCaption =  SystemUtils.StringFromBase64String("RXhjZWwg0LzQsNGB0LrQsCDQstCy0L7QtNCw");
			this.fieldControlExcelMask.IsFieldReadOnly = false;
			this.fieldControlExcelMask.Location = new System.Drawing.Point(20, 70);
			this.fieldControlExcelMask.Name = "fieldControlExcelMask";
			this.fieldControlExcelMask.Row = null;
			this.fieldControlExcelMask.Size = new System.Drawing.Size(450, 50);
			this.fieldControlExcelMask.TabIndex = 1;
			this.fieldControlExcelMask.Value = null;
			// 
			// IXRIFEN_STATREPORT_MASKRowControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.PRIVONEXRowPanelMain);
			this.Name = "IXRIFEN_STATREPORT_MASKRowControl";
			this.Size = new System.Drawing.Size(734, 320);
			this.Controls.SetChildIndex(this.PRIVONEXRowPanelMain, 0);
			this.PRIVONEXRowPanelMain.ResumeLayout(false);
			this.ResumeLayout(false);

        }

		 
		/// <summary>
		/// These custom-code hooks are empty, so this row control adds nothing to the base
		/// behaviour at these points.
		/// </summary>
		protected override void AfterInit_CustomCode()
		{
		}

		protected override void BeforeClose_CustomCode(System.ComponentModel.CancelEventArgs args)
		{
		}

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

	}

}
