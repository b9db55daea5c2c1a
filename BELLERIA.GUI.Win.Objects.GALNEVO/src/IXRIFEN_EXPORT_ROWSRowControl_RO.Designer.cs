using System;
using System.Collections;
using System.Windows.Forms;
using System.Resources;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.Win.Objects;
using BELLERIA.GUI.Win.Common;
using BELLERIA.BLL.Objects.GALNEVO;
using BELLERIA.GUI.Win.Fields;
using LayoutHelper = BELLERIA.BLL.Common.LayoutHelper;



namespace BELLERIA.GUI.Win.Objects.GALNEVO
{
	/// <summary>
	/// Row RO control for RowCollection Piece control for object GALNEVO of type ROWS.
	/// </summary>
	public class IXRIFEN_EXPORT_ROWSRowControl_RO : PieceRowControlBase, IRowControl, IActiveItem, IControlLocalizator
	{    
        public IXRIFEN_EXPORT_ROWSRowControl_RO() : this(null) { } // parameterless constructor is required for a Windows Form

		public IXRIFEN_EXPORT_ROWSRowControl_RO(IGUIObjectManager manager) : base(manager)
		{
            documentTypeMode_ = "RO";
            documentStructName_ = "IXRIFEN_EXPORT_ROWS";
			InitializeComponent();

			if (!DesignMode && manager != null) // defer loading of interface strings up the object chain
			{
                Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));  // localize Interface on load
			}
		}

		public override void Init(IGUIManager guiManager, IRow rowToEdit, IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
		{
            //if row to edit is empty - create default layout, else - from the document data
            if (rowToEdit == null)
                layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "IXRIFEN_EXPORT_ROWS",
                    "RO", parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);            
            else
                layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "IXRIFEN_EXPORT_ROWS",
                                    "RO", rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);
			base.Init (guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
        }

        protected string prop_extra_prefix = string.Empty;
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

		protected override void  ControlCollectionSetValues(IRow Row)
		{		
			fieldControlMCode.FieldValue = (BELLERIA.BLL.Document.IField)((IXRIFEN_EXPORT_ROWS)Row).FIELD_MCode;
            fieldControlMCode.DocumentTypeMode = DocumentTypeMode;
            fieldControlMCode.DocumentStructName = DocumentStructName;

			fieldControlSequence.FieldValue = (BELLERIA.BLL.Document.IField)((IXRIFEN_EXPORT_ROWS)Row).FIELD_Sequence;
            fieldControlSequence.DocumentTypeMode = DocumentTypeMode;
            fieldControlSequence.DocumentStructName = DocumentStructName;

			fieldControlRowRef.FieldValue = (BELLERIA.BLL.Document.IField)((IXRIFEN_EXPORT_ROWS)Row).FIELD_RowRef;
            fieldControlRowRef.DocumentTypeMode = DocumentTypeMode;
            fieldControlRowRef.DocumentStructName = DocumentStructName;

			fieldControlInternalFullCode.FieldValue = (BELLERIA.BLL.Document.IField)((IXRIFEN_EXPORT_ROWS)Row).FIELD_InternalFullCode;
            fieldControlInternalFullCode.DocumentTypeMode = DocumentTypeMode;
            fieldControlInternalFullCode.DocumentStructName = DocumentStructName;

			fieldControlIsActive.FieldValue = (BELLERIA.BLL.Document.IField)((IXRIFEN_EXPORT_ROWS)Row).FIELD_IsActive;
            fieldControlIsActive.DocumentTypeMode = DocumentTypeMode;
            fieldControlIsActive.DocumentStructName = DocumentStructName;

			base.ControlCollectionSetValues( Row );
		}

        public override IFieldControl GetFieldControl( string fieldName )
        {
			IFieldControl c = null;
            switch (fieldName)
            {
				case "MCode":
					c = fieldControlMCode;
					break;
				case "Sequence":
					c = fieldControlSequence;
					break;
				case "RowRef":
					c = fieldControlRowRef;
					break;
				case "InternalFullCode":
					c = fieldControlInternalFullCode;
					break;
				case "IsActive":
					c = fieldControlIsActive;
					break;
            }
            return c;
        }

		protected override void  ControlCollectionChangeValues(IRow Row)
		{
			fieldControlMCode.ChangeField( (BELLERIA.BLL.Document.IField)((IXRIFEN_EXPORT_ROWS)Row).FIELD_MCode, Row );

			fieldControlSequence.ChangeField( (BELLERIA.BLL.Document.IField)((IXRIFEN_EXPORT_ROWS)Row).FIELD_Sequence, Row );

			fieldControlRowRef.ChangeField( (BELLERIA.BLL.Document.IField)((IXRIFEN_EXPORT_ROWS)Row).FIELD_RowRef, Row );

			fieldControlInternalFullCode.ChangeField( (BELLERIA.BLL.Document.IField)((IXRIFEN_EXPORT_ROWS)Row).FIELD_InternalFullCode, Row );

			fieldControlIsActive.ChangeField( (BELLERIA.BLL.Document.IField)((IXRIFEN_EXPORT_ROWS)Row).FIELD_IsActive, Row );

			base.ControlCollectionChangeValues(Row);
		}

		protected override void  ControlCollectionInit()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(IXRIFEN_EXPORT_ROWSRowControl_RO));
			string	caption;
			string	textEditMask;

			caption =
				resources.GetString("fieldControlMCode.FieldCaptionToolTip")
				;
			textEditMask =
				resources.GetString("fieldControlMCode.FieldEditToolTip")
				;
			fieldControlMCode.ParentControl = this;
			fieldControlMCode.ControlInit( GUIManager, Row, (BELLERIA.BLL.Document.IField)((IXRIFEN_EXPORT_ROWS)Row).FIELD_MCode, true, base.Manager,
				((BELLERIA.BLL.Fields.FieldBase)((IXRIFEN_EXPORT_ROWS)Row).FIELD_MCode).AllowDBNull, ((BELLERIA.BLL.Fields.FieldBase)((IXRIFEN_EXPORT_ROWS)Row).FIELD_MCode).Caption, toolTip1, caption, textEditMask );
			fieldControlMCode.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            fieldControlMCode.OnSetError += new EventHandler(fieldControl_OnSetError);
			FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase)((IXRIFEN_EXPORT_ROWS)Row).FIELD_MCode).Name, fieldControlMCode);
			if ( documentControl_ != null ) documentControl_.SubScribe_Field( Row, fieldControlMCode, (BELLERIA.BLL.Document.IField)((IXRIFEN_EXPORT_ROWS)Row).FIELD_MCode );

			caption =
				resources.GetString("fieldControlSequence.FieldCaptionToolTip")
				;
			textEditMask =
				resources.GetString("fieldControlSequence.FieldEditToolTip")
				;
			fieldControlSequence.ParentControl = this;
			fieldControlSequence.ControlInit( GUIManager, Row, (BELLERIA.BLL.Document.IField)((IXRIFEN_EXPORT_ROWS)Row).FIELD_Sequence, true, base.Manager,
				((BELLERIA.BLL.Fields.FieldBase)((IXRIFEN_EXPORT_ROWS)Row).FIELD_Sequence).AllowDBNull, ((BELLERIA.BLL.Fields.FieldBase)((IXRIFEN_EXPORT_ROWS)Row).FIELD_Sequence).Caption, toolTip1, caption, textEditMask );
			fieldControlSequence.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            fieldControlSequence.OnSetError += new EventHandler(fieldControl_OnSetError);
			FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase)((IXRIFEN_EXPORT_ROWS)Row).FIELD_Sequence).Name, fieldControlSequence);
			if ( documentControl_ != null ) documentControl_.SubScribe_Field( Row, fieldControlSequence, (BELLERIA.BLL.Document.IField)((IXRIFEN_EXPORT_ROWS)Row).FIELD_Sequence );

			caption =
				resources.GetString("fieldControlRowRef.FieldCaptionToolTip")
				;
			textEditMask =
				resources.GetString("fieldControlRowRef.FieldEditToolTip")
				;
			fieldControlRowRef.ParentControl = this;
			fieldControlRowRef.ControlInit( GUIManager, Row, (BELLERIA.BLL.Document.IField)((IXRIFEN_EXPORT_ROWS)Row).FIELD_RowRef, true, base.Manager,
				((BELLERIA.BLL.Fields.FieldBase)((IXRIFEN_EXPORT_ROWS)Row).FIELD_RowRef).AllowDBNull, ((BELLERIA.BLL.Fields.FieldBase)((IXRIFEN_EXPORT_ROWS)Row).FIELD_RowRef).Caption, toolTip1, caption, textEditMask );
			fieldControlRowRef.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            fieldControlRowRef.OnSetError += new EventHandler(fieldControl_OnSetError);
			FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase)((IXRIFEN_EXPORT_ROWS)Row).FIELD_RowRef).Name, fieldControlRowRef);
			if ( documentControl_ != null ) documentControl_.SubScribe_Field( Row, fieldControlRowRef, (BELLERIA.BLL.Document.IField)((IXRIFEN_EXPORT_ROWS)Row).FIELD_RowRef );

			caption =
				resources.GetString("fieldControlInternalFullCode.FieldCaptionToolTip")
				;
			textEditMask =
				resources.GetString("fieldControlInternalFullCode.FieldEditToolTip")
				;
			fieldControlInternalFullCode.ParentControl = this;
			fieldControlInternalFullCode.ControlInit( GUIManager, Row, (BELLERIA.BLL.Document.IField)((IXRIFEN_EXPORT_ROWS)Row).FIELD_InternalFullCode, true, base.Manager,
				((BELLERIA.BLL.Fields.FieldBase)((IXRIFEN_EXPORT_ROWS)Row).FIELD_InternalFullCode).AllowDBNull, ((BELLERIA.BLL.Fields.FieldBase)((IXRIFEN_EXPORT_ROWS)Row).FIELD_InternalFullCode).Caption, toolTip1, caption, textEditMask );
			fieldControlInternalFullCode.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            fieldControlInternalFullCode.OnSetError += new EventHandler(fieldControl_OnSetError);
			FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase)((IXRIFEN_EXPORT_ROWS)Row).FIELD_InternalFullCode).Name, fieldControlInternalFullCode);
			if ( documentControl_ != null ) documentControl_.SubScribe_Field( Row, fieldControlInternalFullCode, (BELLERIA.BLL.Document.IField)((IXRIFEN_EXPORT_ROWS)Row).FIELD_InternalFullCode );

			caption =
				resources.GetString("fieldControlIsActive.FieldCaptionToolTip")
				;
			textEditMask =
				resources.GetString("fieldControlIsActive.FieldEditToolTip")
				;
			fieldControlIsActive.ParentControl = this;
			fieldControlIsActive.ControlInit( GUIManager, Row, (BELLERIA.BLL.Document.IField)((IXRIFEN_EXPORT_ROWS)Row).FIELD_IsActive, true, base.Manager,
				((BELLERIA.BLL.Fields.FieldBase)((IXRIFEN_EXPORT_ROWS)Row).FIELD_IsActive).AllowDBNull, ((BELLERIA.BLL.Fields.FieldBase)((IXRIFEN_EXPORT_ROWS)Row).FIELD_IsActive).Caption, toolTip1, caption, textEditMask );
			fieldControlIsActive.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            fieldControlIsActive.OnSetError += new EventHandler(fieldControl_OnSetError);
			FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase)((IXRIFEN_EXPORT_ROWS)Row).FIELD_IsActive).Name, fieldControlIsActive);
			if ( documentControl_ != null ) documentControl_.SubScribe_Field( Row, fieldControlIsActive, (BELLERIA.BLL.Document.IField)((IXRIFEN_EXPORT_ROWS)Row).FIELD_IsActive );

            base.ControlCollectionInit();
        }

        protected override bool doControlCollectionClear() 
        {
            bool result = true;
            try
            {
                foreach (DictionaryEntry de in FieldControls)
                {
                    FieldControlBase ctl;
                    ctl = (FieldControlBase)de.Value;
                    ctl.OnDataChanged -= new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
                    this.GALNEVORowPanelMain.Controls.Remove(ctl);
                    ctl.Dispose();
                }
                FieldControls.Clear();
            }
            catch { result = false; }
            return result;
        }
		protected override bool  ControlCollectionValidate()
		{
			bool valid = true;
			valid = valid && fieldControlMCode.ValidateFieldValue();
			valid = valid && fieldControlSequence.ValidateFieldValue();
			valid = valid && fieldControlRowRef.ValidateFieldValue();
			valid = valid && fieldControlInternalFullCode.ValidateFieldValue();
			valid = valid && fieldControlIsActive.ValidateFieldValue();
            AfterControlCollectionValidate();
			return valid;
		}


		private void panelMain_Enter(object sender, System.EventArgs e)
		{
			if( DesignMode ) return;
            Rise_OnItemSelect(new BELLERIA.GUI.GUIEvents.ActiveItemArgument(BELLERIA.GUI.GUIEvents.ActiveItemArgument.ActiveItemType.IRowControl, this));
        }

        protected override System.Windows.Forms.Panel PanelMain
        {
            get
            {
                return this.GALNEVORowPanelMain;
            }
        }

		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			base.doLocalize(localizeParameters);
			if (localizeParameters.LocalizeInterface)
			{
				ComponentResourceManager resources = new ComponentResourceManager(typeof(IXRIFEN_EXPORT_ROWSRowControl_RO));
				if (Row != null) Row.SummaryTemplate = resources.GetString("SummaryTemplate");
				if (fieldControlMCode != null)
				{
					fieldControlMCode.InterfaceResourceSet = resources;
					fieldControlMCode.Localize( localizeParameters );
				}
				if (fieldControlSequence != null)
				{
					fieldControlSequence.InterfaceResourceSet = resources;
					fieldControlSequence.Localize( localizeParameters );
				}
				if (fieldControlRowRef != null)
				{
					fieldControlRowRef.InterfaceResourceSet = resources;
					fieldControlRowRef.Localize( localizeParameters );
				}
				if (fieldControlInternalFullCode != null)
				{
					fieldControlInternalFullCode.InterfaceResourceSet = resources;
					fieldControlInternalFullCode.Localize( localizeParameters );
				}
				if (fieldControlIsActive != null)
				{
					fieldControlIsActive.InterfaceResourceSet = resources;
					fieldControlIsActive.Localize( localizeParameters );
				}
			}
		}
		#region Designer
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Panel GALNEVORowPanelMain;
        public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlMCode;
        public BELLERIA.GUI.Win.Fields.FieldControlInt fieldControlSequence;
        public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlRowRef;
        public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlInternalFullCode;
        public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsActive;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) 
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(IXRIFEN_EXPORT_ROWSRowControl_RO));
			this.GALNEVORowPanelMain = new System.Windows.Forms.Panel();
			this.fieldControlMCode = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
			this.fieldControlSequence = new BELLERIA.GUI.Win.Fields.FieldControlInt(this.GUIObjectManager);
			this.fieldControlRowRef = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
			this.fieldControlInternalFullCode = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
			this.fieldControlIsActive = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
			this.GALNEVORowPanelMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// GALNEVORowPanelMain
			// 
			this.GALNEVORowPanelMain.AutoScroll = true;
			this.GALNEVORowPanelMain.Controls.Add(this.fieldControlMCode);
			this.GALNEVORowPanelMain.Controls.Add(this.fieldControlSequence);
			this.GALNEVORowPanelMain.Controls.Add(this.fieldControlRowRef);
			this.GALNEVORowPanelMain.Controls.Add(this.fieldControlInternalFullCode);
			this.GALNEVORowPanelMain.Controls.Add(this.fieldControlIsActive);
			this.GALNEVORowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.GALNEVORowPanelMain.Location = new System.Drawing.Point(0, 0);
			this.GALNEVORowPanelMain.Name = "GALNEVORowPanelMain";
			this.GALNEVORowPanelMain.Size = new System.Drawing.Size(734, 279);
			this.GALNEVORowPanelMain.TabIndex = 4;
			this.GALNEVORowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
			// 
			// fieldControlMCode
			// 
			this.fieldControlMCode.AllowNull = true;
			this.fieldControlMCode.FieldCaption =  BELLERIA.Common.SystemUtils.StringFromBase64String( "0JrQvtC0INGB0YLRgNC+0LrQuA==");
			this.fieldControlMCode.IsFieldReadOnly = false;
			this.fieldControlMCode.Location = new System.Drawing.Point(20, 20);
			this.fieldControlMCode.Name = "fieldControlMCode";
			this.fieldControlMCode.Row = null;
			this.fieldControlMCode.Size = new System.Drawing.Size(450, 50);
			this.fieldControlMCode.TabIndex = 0;
			this.fieldControlMCode.Value = null;
			// 
			// fieldControlSequence
			// 
			this.fieldControlSequence.AllowNull = true;
			this.fieldControlSequence.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String( "0J/QvtGA0Y/QtNC+0Lo=");
			this.fieldControlSequence.IsFieldReadOnly = false;
			this.fieldControlSequence.Location = new System.Drawing.Point(20, 70);
			this.fieldControlSequence.Name = "fieldControlSequence";
			this.fieldControlSequence.Row = null;
			this.fieldControlSequence.Size = new System.Drawing.Size(450, 50);
			this.fieldControlSequence.TabIndex = 0;
			this.fieldControlSequence.Value = null;
			// 
			// fieldControlRowRef
			// 
			this.fieldControlRowRef.AllowNull = true;
			this.fieldControlRowRef.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String( "0KHRgtGA0L7QutCwINC00LDQvdC90YvRhQ==");
			this.fieldControlRowRef.IsFieldReadOnly = false;
			this.fieldControlRowRef.Location = new System.Drawing.Point(20, 120);
			this.fieldControlRowRef.Name = "fieldControlRowRef";
			this.fieldControlRowRef.Row = null;
			this.fieldControlRowRef.Size = new System.Drawing.Size(450, 50);
			this.fieldControlRowRef.TabIndex = 0;
			this.fieldControlRowRef.Value = null;
			// 
			// fieldControlInternalFullCode
			// 
			this.fieldControlInternalFullCode.AllowNull = true;
			this.fieldControlInternalFullCode.FieldCaption =  BELLERIA.Common.SystemUtils.StringFromBase64String( "0JLQvdGD0YDQtdC90L3QuNC5INC60L7QtA==");
			this.fieldControlInternalFullCode.IsFieldReadOnly = false;
			this.fieldControlInternalFullCode.Location = new System.Drawing.Point(20, 170);
			this.fieldControlInternalFullCode.Name = "fieldControlInternalFullCode";
			this.fieldControlInternalFullCode.Row = null;
			this.fieldControlInternalFullCode.Size = new System.Drawing.Size(450, 50);
			this.fieldControlInternalFullCode.TabIndex = 0;
			this.fieldControlInternalFullCode.Value = null;
			// 
			// fieldControlIsActive
			// 
			this.fieldControlIsActive.AllowNull = true;
			this.fieldControlIsActive.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String( "0JLRi9Cz0YDRg9C20LDRgtGM");
			this.fieldControlIsActive.IsFieldReadOnly = false;
			this.fieldControlIsActive.Location = new System.Drawing.Point(20, 220);
			this.fieldControlIsActive.Name = "fieldControlIsActive";
			this.fieldControlIsActive.Row = null;
			this.fieldControlIsActive.Size = new System.Drawing.Size(450, 50);
			this.fieldControlIsActive.TabIndex = 0;
			this.fieldControlIsActive.Value = null;
			// 
			// IXRIFEN_EXPORT_ROWSRowControl_RO
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.GALNEVORowPanelMain);
			this.Name = "IXRIFEN_EXPORT_ROWSRowControl_RO";
			this.Size = new System.Drawing.Size(734, 320);
			this.Controls.SetChildIndex(this.GALNEVORowPanelMain, 0);
			this.GALNEVORowPanelMain.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
