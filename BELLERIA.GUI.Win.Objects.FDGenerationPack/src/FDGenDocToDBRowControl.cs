/*
 * Edits one FDGenDocToDB row through a single document-reference field control placed on a
 * scrolling panel. Init takes the language and layout path from the row being edited, or from the
 * parent collection's document when no row is given, then builds a RowControl layout helper before
 * calling the base Init. ControlCollectionInit binds the field control to the row's
 * FIELD_DocumentRef and registers it under the field's name. The SetValues and ChangeValues
 * overrides push that field into the control, and Validate checks it. doControlCollectionClear
 * unhooks, removes and disposes every registered control. The _CustomCode overrides add no
 * behaviour.
 */
namespace BELLERIA.GUI.Win.Objects.FDGenerationPack
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using System.ComponentModel;
	using System.Collections;

	using BELLERIA.GUI.GUIEvents;

	using BELLERIA.Resources;
    using BELLERIA.GUI.Win.Common;
    using BELLERIA.GUI.Win.Fields;
    using BELLERIA.BLL.Document;
    using BELLERIA.BLL.Fields;
    using BELLERIA.BLL.Objects.FDGenerationPack;

	public class FDGenDocToDBRowControl : PieceRowControlBase, IRowControl, IActiveItem, IControlLocalizator
	{
        private System.Windows.Forms.Panel FDGenerationPackRowPanelMain;
        /// <summary>
        /// Public. GetFieldControl also returns it for the name DocumentRef, and every
        /// ControlCollection override works on it.
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlDocument fieldControlDocumentRef;

		public FDGenDocToDBRowControl():this((BELLERIA.GUI.Win.IGUIObjectManager)null)
		{
		}

        /// <summary>
        /// Empty until setPropertiesPrefix stores a value. It is protected, so derived classes can
        /// read it.
        /// </summary>
        protected string prop_extra_prefix = string.Empty;

		public FDGenDocToDBRowControl(BELLERIA.GUI.Win.IGUIObjectManager manager)
            : base(manager)
        {
            this.InitializeComponent();
            // Localisation is skipped in the designer and whenever no manager is given.
            if (!this.DesignMode && manager != null)
            {
                Localize(new BELLERIA.GUI.Win.LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
            }
		}

        public override void Init(BELLERIA.GUI.Win.IGUIManager guiManager, BELLERIA.BLL.Document.IRow rowToEdit, BELLERIA.BLL.Document.IRowCollection parentRowCollection, BELLERIA.GUI.Win.IDocumentControl documentControl, bool readOnly)
        {
            // With no row, the language and session info come from the parent collection's
            // document, so parentRowCollection must then be non-null or a NullReferenceException
            // is thrown.
            if (rowToEdit == null) {
                this.layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl, "FDGenDocToDB", string.Empty, parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
            } else {
                this.layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl, "FDGenDocToDB", string.Empty, rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);
            }
            // propertiesFileName and propertiesFullFileName read layoutHelper_ and would throw if
            // used before this assignment, which is why it comes before base.Init.
            base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
        }

        public void setPropertiesPrefix(string prefix)
        {
            this.prop_extra_prefix = prefix;
        }

        protected override string propertiesFileName
        {
            get {
                return this.layoutHelper_.GetSettingsFileName();
            }
        }

        protected override string propertiesFullFileName {
            get {
                return this.layoutHelper_.FileName;
            }
        }

        #region IControl Collection implementation
        protected override void ControlCollectionSetValues(BELLERIA.BLL.Document.IRow Row)
        {
            // The as cast gives null for a row of any other type, and reading FIELD_DocumentRef
            // then throws NullReferenceException, so this works only with FDGenDocToDB rows.
            this.fieldControlDocumentRef.FieldValue = (Row as FDGenDocToDB).FIELD_DocumentRef;
            this.fieldControlDocumentRef.DocumentTypeMode = this.DocumentTypeMode;
            this.fieldControlDocumentRef.DocumentStructName = this.DocumentStructName;
            base.ControlCollectionSetValues(Row);
        }
        
        /// <summary>
        /// Only the exact, case-sensitive name DocumentRef is mapped. Any other name returns null.
        /// </summary>
        public override BELLERIA.GUI.Win.Fields.IFieldControl GetFieldControl(string fieldName) {
            IFieldControl ret = null;
            switch (fieldName)
            {
                case "DocumentRef":
                    ret = fieldControlDocumentRef;
                    break;
                  }
            return ret;
        }

        protected override void ControlCollectionChangeValues(BELLERIA.BLL.Document.IRow Row)
        {
            // Unlike ControlCollectionSetValues, which assigns only the field value, ChangeField
            // receives both the field and the row it belongs to.
            this.fieldControlDocumentRef.ChangeField((Row as FDGenDocToDB).FIELD_DocumentRef, Row);
            base.ControlCollectionChangeValues(Row);
        }

        protected override void ControlCollectionInit() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FDGenDocToDBRowControl));
            string sToolTip = string.Empty;
            string sFreeToolTip = string.Empty;
            string sCaptionToolTip = string.Empty;
            
            sFreeToolTip = resources.GetString("fieldControlDocumentRef.FieldCaptionToolTip");
            sCaptionToolTip = resources.GetString("fieldControlDocumentRef.FieldEditToolTip");

            this.fieldControlDocumentRef.XmlValue = "";
            this.fieldControlDocumentRef.ParentControl = this;
            // The null permission and the caption passed to ControlInit come from the row's field
            // definition, not from the designer settings.
            this.fieldControlDocumentRef.ControlInit(this.GUIManager, this.Row, ((FDGenDocToDB)this.Row).FIELD_DocumentRef, this.ReadOnly, Manager, ((FDGenDocToDB)this.Row).FIELD_DocumentRef.AllowDBNull, ((FDGenDocToDB)this.Row).FIELD_DocumentRef.Caption, this.toolTip1, sFreeToolTip, sCaptionToolTip);
            this.fieldControlDocumentRef.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            this.fieldControlDocumentRef.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            // Registered under the field's Name. doControlCollectionClear later walks this
            // collection to unhook and dispose each control.
            this.FieldControls.Add(((FDGenDocToDB)this.Row).FIELD_DocumentRef.Name, this.fieldControlDocumentRef);
            // With no document control, the field is not subscribed to the document.
            if (this.documentControl_ != null) this.documentControl_.SubScribe_Field(Row, this.fieldControlDocumentRef, ((FDGenDocToDB)Row).FIELD_DocumentRef);

            base.ControlCollectionInit();
        }

        protected override bool doControlCollectionClear()
        {
            bool ret = true;
            try {
                // Each control is unhooked from ctl_OnDataChanged, taken off the panel and
                // disposed. FieldControls is cleared once after the loop, because changing a
                // collection while enumerating it would throw. Any exception is swallowed and
                // reported only as false, and by then some controls may already be disposed.
                foreach (DictionaryEntry item in FieldControls)
                {
                    FieldControlBase fieldControl = (FieldControlBase)item.Value;
                    fieldControl.OnDataChanged -= new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
                    this.FDGenerationPackRowPanelMain.Controls.Remove(fieldControl);
                    fieldControl.Dispose();
                }
                FieldControls.Clear();
            } catch {
                ret = false;
            }
            return ret;
        }

        protected override bool ControlCollectionValidate()
        {
            bool ret = true;
            
                // This single field decides the result. AfterControlCollectionValidate is called
                // whether validation passed or not.
                ret = ret && this.fieldControlDocumentRef.ValidateFieldValue();

            AfterControlCollectionValidate();
            return ret;
        }
        #endregion
        #region Design code

        private void panelMain_Enter(object sender, System.EventArgs e)
        {
            if (this.DesignMode) return;
            // Entering the panel reports this row control as the active IRowControl item.
            Rise_OnItemSelect(new BELLERIA.GUI.GUIEvents.ActiveItemArgument(BELLERIA.GUI.GUIEvents.ActiveItemArgument.ActiveItemType.IRowControl, this));
        }
        #endregion

        #region PanelMain implementation
        protected override System.Windows.Forms.Panel PanelMain { 
            get { 
                return this.FDGenerationPackRowPanelMain; } }
        #endregion
        #region Localisation
        protected override void doLocalize(BELLERIA.GUI.Win.LocalizeParameters localizeParameters)
        {
            base.doLocalize(localizeParameters);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FDGenDocToDBRowControl));

            // The row's summary template is set from this control's resources, and is skipped
            // while there is no row.
            if (this.Row != null) this.Row.SummaryTemplate = resources.GetString("SummaryTemplate");
            
            // The field control gets the same resource set and then localises itself with the same
            // parameters.
            if (this.fieldControlDocumentRef != null) {
                this.fieldControlDocumentRef.InterfaceResourceSet = resources;
                this.fieldControlDocumentRef.Localize(localizeParameters);
            }
        }
        #endregion
        #region Dispose

        private System.ComponentModel.IContainer components = null;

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
        #endregion
		#region code of windows did design
		#region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.FDGenerationPackRowPanelMain = new System.Windows.Forms.Panel();
            this.fieldControlDocumentRef = new BELLERIA.GUI.Win.Fields.FieldControlDocument(this.GUIObjectManager);
            this.FDGenerationPackRowPanelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // FDGenerationPackRowPanelMain
            // 
            this.FDGenerationPackRowPanelMain.AutoScroll = true;
            this.FDGenerationPackRowPanelMain.Controls.Add(this.fieldControlDocumentRef);
            this.FDGenerationPackRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FDGenerationPackRowPanelMain.Location = new System.Drawing.Point(0, 0);
            this.FDGenerationPackRowPanelMain.Name = "FDGenerationPackRowPanelMain";
            this.FDGenerationPackRowPanelMain.Size = new System.Drawing.Size(734, 320);
            this.FDGenerationPackRowPanelMain.TabIndex = 0;
            this.FDGenerationPackRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
            // 
            // fieldControlDocumentRef
            // 
            this.fieldControlDocumentRef.AllowNull = true;
            this.fieldControlDocumentRef.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JTQvtC60YPQvNC10L3Rgg==");
            this.fieldControlDocumentRef.IsFieldReadOnly = false;
            this.fieldControlDocumentRef.Location = new System.Drawing.Point(20, 20);
            this.fieldControlDocumentRef.Name = "fieldControlDocumentRef";
            this.fieldControlDocumentRef.Row = null;
            this.fieldControlDocumentRef.Size = new System.Drawing.Size(450, 50);
            this.fieldControlDocumentRef.TabIndex = 1;
            this.fieldControlDocumentRef.Value = null;
            // 
            // FDGenDocToDBRowControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.FDGenerationPackRowPanelMain);
            this.Name = "FDGenDocToDBRowControl";
            this.Size = new System.Drawing.Size(734, 320);
            this.Controls.SetChildIndex(this.FDGenerationPackRowPanelMain, 0);
            this.FDGenerationPackRowPanelMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }
		#endregion
		#endregion


        /// <summary>
        /// These overrides are empty, so they add nothing at the points where they are called.
        /// </summary>
        protected override void AfterInit_CustomCode() {
        }

        protected override void BeforeClose_CustomCode(System.ComponentModel.CancelEventArgs args) {
        }

        protected override void AfterControlCollectionValidate_CustomCode() {
        }

        protected override void AfterFormDesign_CustomCode() {
        }

        protected override void AfterSetButtons_CustomCode() {
        }

        protected override void AfterDelete_CustomCode() {
        }

        protected override void AfterEdit_CustomCode() {
        }

        protected override void AfterSelection_CustomCode() {
        }

        protected override void BeforeEdit_CustomCode() {
        }
    }
}
