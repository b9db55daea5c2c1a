/*
 * Edits one WP2_ADITIONAL_DOCS row in a WinForms control through two field controls, a
 * document-reference field and a memo field, both on one docked panel. Init builds a LayoutHelper
 * from the row's language and layout path, or from the parent collection's document when there is
 * no row, and the settings-file properties read from that helper. The overridden collection hooks
 * do the rest: ControlCollectionInit binds each control to its row field, events and document
 * control; SetValues and ChangeValues rebind them to a row; Validate checks both;
 * doControlCollectionClear tears them down. Localization takes tooltips, control resources and the
 * row summary template from this type's resources.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

using BELLERIA.Common;
using BELLERIA.Resources;
using BELLERIA.BLL.Common.Utils;

using BELLERIA.BLL.Document;

using BELLERIA.BLL.Fields;

using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Fields;


using BELLERIA.BLL.Objects.FDWorkPlace;

using BELLERIA.GUI.Win;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.GUIEvents;
using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;
using LayoutHelper = BELLERIA.BLL.Common.LayoutHelper;
namespace BELLERIA.GUI.Win.Objects.FDWorkPlace
{
	public class WP2_ADITIONAL_DOCSRowControl : BELLERIA.GUI.Win.Common.PieceRowControlBase
	{
		/// <summary>
		/// Holds both field controls; PanelMain exposes it and doControlCollectionClear removes
		/// controls from it.
		/// </summary>
		private System.Windows.Forms.Panel FDWorkPlaceRowPanelMain;
		/// <summary>
		/// GetFieldControl returns these controls by their bare field names.
		/// </summary>
		public BELLERIA.GUI.Win.Fields.FieldControlDocument fieldControlWPDTDocumentTypeRef;
		public BELLERIA.GUI.Win.Fields.FieldControlMemo fieldControlWPDTNotes;

		#region Constructors, Destructors and Initializers

		/// <summary>
		/// Passes a null manager, so the main constructor skips localization.
		/// </summary>
		public WP2_ADITIONAL_DOCSRowControl() : this(null)
		{
		}

		protected string prop_extra_prefix = string.Empty;
		private System.ComponentModel.IContainer components = null;
				
		public WP2_ADITIONAL_DOCSRowControl(IGUIObjectManager manager) : base(manager)
		{
			InitializeComponent();
			// Localizes only at run time with a manager present, using the application's current
			// culture.
			if (DesignMode == false)
			{
				if(manager != null)
				{
					Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
				}
			}
		}

		public override void Init(IGUIManager guiManager, IRow rowToEdit, IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
		{
			// A null rowToEdit means the language and layout path come from the parent
			// collection's document, so parentRowCollection must then be non-null.
			if (rowToEdit == null)
				layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "WP2_ADITIONAL_DOCS", string.Empty, parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
			else
				layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "WP2_ADITIONAL_DOCS", string.Empty, rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);

			// The helper is assigned before base initialization because both property overrides
			// below dereference layoutHelper_.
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
				// Throws if read before Init has created layoutHelper_; the same holds for
				// propertiesFullFileName.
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

		#endregion Constructors, Destructors and Initializers

		#region Methods

		protected override void ControlCollectionSetValues(IRow Row)
		{
			// Row is cast with as, so a row of another type yields null and the field access
			// throws; each control gets its field plus the base's document type mode and struct
			// name.
			this.fieldControlWPDTDocumentTypeRef.FieldValue = ((Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_ADITIONAL_DOCS).FIELD_WPDTDocumentTypeRef as IField);
			this.fieldControlWPDTDocumentTypeRef.DocumentTypeMode = base.DocumentTypeMode;
			this.fieldControlWPDTDocumentTypeRef.DocumentStructName = base.DocumentStructName;
			this.fieldControlWPDTNotes.FieldValue = ((Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_ADITIONAL_DOCS).FIELD_WPDTNotes as IField);
			this.fieldControlWPDTNotes.DocumentTypeMode = base.DocumentTypeMode;
			this.fieldControlWPDTNotes.DocumentStructName = base.DocumentStructName;
			//-- base
			base.ControlCollectionSetValues(Row);
		}

		public override IFieldControl GetFieldControl(string fieldName)
		{
			// Any name other than the two handled below returns null.
			IFieldControl fldControlResult = null;
			switch (fieldName)
			{
				case "WPDTDocumentTypeRef":
				{
					fldControlResult = (fieldControlWPDTDocumentTypeRef as IFieldControl);
					break;
				}
				case "WPDTNotes":
				{
					fldControlResult = (fieldControlWPDTNotes as IFieldControl);
					break;
				}
			}
			return fldControlResult;
		}

		protected override void ControlCollectionChangeValues(IRow Row)
		{
			// Passes both field and row, rebinding existing controls to another row without
			// rerunning ControlCollectionInit.
			this.fieldControlWPDTDocumentTypeRef.ChangeField(((Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_ADITIONAL_DOCS).FIELD_WPDTDocumentTypeRef as IField), Row);
			this.fieldControlWPDTNotes.ChangeField(((Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_ADITIONAL_DOCS).FIELD_WPDTNotes as IField), Row);
			//-- base
			base.ControlCollectionChangeValues(Row);
		}

		protected override void ControlCollectionInit()
		{
			System.ComponentModel.ComponentResourceManager resource = new System.ComponentModel.ComponentResourceManager(typeof(WP2_ADITIONAL_DOCSRowControl));
			string tipTitle = string.Empty;
			string fldCaptionToolTip = string.Empty;
			string fldEditToolTip = string.Empty;

			//-- WPDTDocumentTypeRef 
			fldCaptionToolTip = resource.GetString("fieldControlWPDTDocumentTypeRef.FieldCaptionToolTip");
			fldEditToolTip = resource.GetString("fieldControlWPDTDocumentTypeRef.FieldEditToolTip");
			this.fieldControlWPDTDocumentTypeRef.XmlValue = "";
			this.fieldControlWPDTDocumentTypeRef.ParentControl = this;
			this.fieldControlWPDTDocumentTypeRef.ControlInit(GUIManager, Row, (Row as WP2_ADITIONAL_DOCS).FIELD_WPDTDocumentTypeRef as BLL.Document.IField, ReadOnly, Manager, ((Row as WP2_ADITIONAL_DOCS).FIELD_WPDTDocumentTypeRef as FieldBase).AllowDBNull, ((Row as WP2_ADITIONAL_DOCS).FIELD_WPDTDocumentTypeRef as FieldBase).Caption, toolTip1, fldCaptionToolTip, fldEditToolTip);
			this.fieldControlWPDTDocumentTypeRef.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			this.fieldControlWPDTDocumentTypeRef.OnSetError += new System.EventHandler(fieldControl_OnSetError);
			FieldControls.Add(((Row as WP2_ADITIONAL_DOCS).FIELD_WPDTDocumentTypeRef as FieldBase).Name , this.fieldControlWPDTDocumentTypeRef);
			// Without a document control the field is still registered in FieldControls but gets
			// no subscription.
			if (documentControl_ != null) documentControl_.SubScribe_Field(Row, (IFieldControl)this.fieldControlWPDTDocumentTypeRef,((Row as WP2_ADITIONAL_DOCS).FIELD_WPDTDocumentTypeRef as IField));

			//-- WPDTNotes 
			fldCaptionToolTip = resource.GetString("fieldControlWPDTNotes.FieldCaptionToolTip");
			fldEditToolTip = resource.GetString("fieldControlWPDTNotes.FieldEditToolTip");
			this.fieldControlWPDTNotes.XmlValue = "";
			this.fieldControlWPDTNotes.ParentControl = this;
			this.fieldControlWPDTNotes.ControlInit(GUIManager, Row, (Row as WP2_ADITIONAL_DOCS).FIELD_WPDTNotes as BLL.Document.IField, ReadOnly, Manager, ((Row as WP2_ADITIONAL_DOCS).FIELD_WPDTNotes as FieldBase).AllowDBNull, ((Row as WP2_ADITIONAL_DOCS).FIELD_WPDTNotes as FieldBase).Caption, toolTip1, fldCaptionToolTip, fldEditToolTip);
			this.fieldControlWPDTNotes.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			this.fieldControlWPDTNotes.OnSetError += new System.EventHandler(fieldControl_OnSetError);
			FieldControls.Add(((Row as WP2_ADITIONAL_DOCS).FIELD_WPDTNotes as FieldBase).Name , this.fieldControlWPDTNotes);
			if (documentControl_ != null) documentControl_.SubScribe_Field(Row, (IFieldControl)this.fieldControlWPDTNotes,((Row as WP2_ADITIONAL_DOCS).FIELD_WPDTNotes as IField));
			//-- base
			base.ControlCollectionInit();
		}

		protected override bool doControlCollectionClear()
		{
			// Any exception is swallowed and reported as false; controls handled before the
			// failure stay disposed, and FieldControls is then left uncleared.
			bool rslt = true;
			try
			{
				foreach (DictionaryEntry item in FieldControls)
				{
					BELLERIA.GUI.Win.Fields.FieldControlBase fieldControl = (BELLERIA.GUI.Win.Fields.FieldControlBase)item.Value;
					// Removing with a new delegate works because delegates compare equal by target
					// and method.
					fieldControl.OnDataChanged -= new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
					FDWorkPlaceRowPanelMain.Controls.Remove(fieldControl);
					fieldControl.Dispose();
				}
				FieldControls.Clear();
			}
			catch
			{
				rslt = false; 
			}

			return rslt;
		}

		#endregion Methods

		#region Control collection routines implementation
		protected override bool ControlCollectionValidate()
		{
			// The && chain short-circuits: if the first control fails, the second is not
			// validated. AfterControlCollectionValidate runs whatever the result.
			bool rslt = true;
			//fieldControlWPDTDocumentTypeRef
			rslt = rslt && ((BELLERIA.GUI.Win.Fields.FieldControlBase)this.fieldControlWPDTDocumentTypeRef).ValidateFieldValue();
			//fieldControlWPDTNotes
			rslt = rslt && ((BELLERIA.GUI.Win.Fields.FieldControlBase)this.fieldControlWPDTNotes).ValidateFieldValue();
			AfterControlCollectionValidate();

			return rslt;
		}

		#endregion Control collection routines implementation
	
		#region Сontrol events routines
		private void panelMain_Enter(object sender, System.EventArgs e)
		{
			// In the designer nothing is raised; at run time entering the panel reports this
			// control as the active IRowControl.
			if (DesignMode == true)
				return;

			Rise_OnItemSelect(new BELLERIA.GUI.GUIEvents.ActiveItemArgument(BELLERIA.GUI.GUIEvents.ActiveItemArgument.ActiveItemType.IRowControl, this));
		}

		#endregion Сontrol events routines

		#region Localization

		protected override System.Windows.Forms.Panel PanelMain
		{
			get
			{
				return FDWorkPlaceRowPanelMain;
			}
		}

		protected override void doLocalize(LocalizeParameters localizationParameters)
		{
			// Base localization runs first; the row's summary template is set only when a row is
			// bound, and each field control receives the same resource set and parameters.
			base.doLocalize(localizationParameters);

			System.ComponentModel.ComponentResourceManager resource = new System.ComponentModel.ComponentResourceManager(typeof(WP2_ADITIONAL_DOCSRowControl));
			if(Row != null)
				Row.SummaryTemplate = resource.GetString("SummaryTemplate");
	
			if(fieldControlWPDTDocumentTypeRef != null)
			{
				fieldControlWPDTDocumentTypeRef.InterfaceResourceSet = resource;
				fieldControlWPDTDocumentTypeRef.Localize(localizationParameters);
			}
	
			if(fieldControlWPDTNotes != null)
			{
				fieldControlWPDTNotes.InterfaceResourceSet = resource;
				fieldControlWPDTNotes.Localize(localizationParameters);
			}
	
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// Only the designer container is disposed here; the field controls are children of
				// the panel and are disposed along with it through the control tree.
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the panel filling a 734x320 control, the document field at (20,20) and the memo
		/// at (20,70), each 450x50; layout stays suspended while children are added and is resumed
		/// without forcing a layout pass.
		/// </summary>
		private void InitializeComponent()
		{
			this.FDWorkPlaceRowPanelMain = new System.Windows.Forms.Panel();
			this.fieldControlWPDTDocumentTypeRef = new BELLERIA.GUI.Win.Fields.FieldControlDocument(this.GUIObjectManager);
			this.fieldControlWPDTNotes = new BELLERIA.GUI.Win.Fields.FieldControlMemo(this.GUIObjectManager);
			this.FDWorkPlaceRowPanelMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// FDWorkPlaceRowPanelMain
			// 
			this.FDWorkPlaceRowPanelMain.AutoScroll = true;
			this.FDWorkPlaceRowPanelMain.Controls.Add(this.fieldControlWPDTDocumentTypeRef);
			this.FDWorkPlaceRowPanelMain.Controls.Add(this.fieldControlWPDTNotes);
			this.FDWorkPlaceRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.FDWorkPlaceRowPanelMain.Location = new System.Drawing.Point(0, 0);
			this.FDWorkPlaceRowPanelMain.Name = "FDWorkPlaceRowPanelMain";
			this.FDWorkPlaceRowPanelMain.Size = new System.Drawing.Size(734, 320);
			this.FDWorkPlaceRowPanelMain.TabIndex = 0;
			this.FDWorkPlaceRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
			// 
			// fieldControlWPDTDocumentTypeRef
			// 
			this.fieldControlWPDTDocumentTypeRef.AllowNull = true;
			this.fieldControlWPDTDocumentTypeRef.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KLQuNC/INC00L7QutGD0LzQtdC90YLQsA==");
			this.fieldControlWPDTDocumentTypeRef.IsFieldReadOnly = false;
			this.fieldControlWPDTDocumentTypeRef.Location = new System.Drawing.Point(20, 20);
			this.fieldControlWPDTDocumentTypeRef.Name = "fieldControlWPDTDocumentTypeRef";
			this.fieldControlWPDTDocumentTypeRef.Row = null;
			this.fieldControlWPDTDocumentTypeRef.Size = new System.Drawing.Size(450, 50);
			this.fieldControlWPDTDocumentTypeRef.TabIndex = 1;
			this.fieldControlWPDTDocumentTypeRef.Value = null;
			// 
			// fieldControlWPDTNotes
			// 
			this.fieldControlWPDTNotes.AllowNull = true;
			this.fieldControlWPDTNotes.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/RgNC40LzQtdGH0LDQvdC40Y8=");
			this.fieldControlWPDTNotes.IsFieldReadOnly = false;
			this.fieldControlWPDTNotes.Location = new System.Drawing.Point(20, 70);
			this.fieldControlWPDTNotes.Name = "fieldControlWPDTNotes";
			this.fieldControlWPDTNotes.Row = null;
			this.fieldControlWPDTNotes.Size = new System.Drawing.Size(450, 50);
			this.fieldControlWPDTNotes.TabIndex = 1;
			this.fieldControlWPDTNotes.Value = null;
			// 
			// WP2_ADITIONAL_DOCSRowControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.FDWorkPlaceRowPanelMain);
			this.Name = "WP2_ADITIONAL_DOCSRowControl";
			this.Size = new System.Drawing.Size(734, 320);
			this.Controls.SetChildIndex(this.FDWorkPlaceRowPanelMain, 0);
			this.FDWorkPlaceRowPanelMain.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion standard

		#region Custom Code
		/// <summary>
		/// These overrides are empty, so the base extension points do nothing extra for this row
		/// type.
		/// </summary>
		protected override void AfterInit_CustomCode(){
		}
		protected override void BeforeClose_CustomCode(System.ComponentModel.CancelEventArgs args){
		}

		protected override void AfterControlCollectionValidate_CustomCode()
		{
		}

		protected override void AfterFormDesign_CustomCode()
		{
		}

		protected override void AfterSetButtons_CustomCode(){
		}
		protected override void AfterDelete_CustomCode(){
		}
		protected override void AfterEdit_CustomCode(){
		}

		protected override void AfterSelection_CustomCode(){
		}

		protected override void BeforeEdit_CustomCode(){
		}
		#endregion Custom Code

	}
}
