/*
 * Edits one GENCONTROLS row through four field controls on a docked panel: two text fields
 * (ControlProgID, ControlClassID) and two integer fields (VersionMajor, VersionMinor). Init first
 * builds the layout helper, which the properties file names read, and then hands over to the base
 * class. ControlCollectionInit binds each control to its field, hooks its events, registers it in
 * FieldControls and subscribes it to the document control. ControlCollectionSetValues and
 * ControlCollectionChangeValues rebind the same controls to another row, and
 * doControlCollectionClear unhooks and disposes them. Captions, tooltips and the row summary
 * template come from this class's resource set.
 */
using System;
using System.Collections;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using BELLERIA.BLL.Common;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Document;
using BELLERIA.Common;
using BELLERIA.BLL.Objects.GENPACKAGE;

using BELLERIA.GUI.Win;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;
using BELLERIA.Resources;


using BELLERIA.GUI.Win.Fields;


namespace BELLERIA.GUI.Win.Objects.GENPACKAGE
{
    /// <summary>
    /// Summary description for GENCONTROLSRowControl.
    /// </summary>
    public class GENCONTROLSRowControl : PieceRowControlBase, IRowControl, IActiveItem, IControlLocalizator
    {
        /// <summary>
        /// Parent of all four field controls; PanelMain hands it to the base class, and
        /// doControlCollectionClear removes controls from it.
        /// </summary>
        private System.Windows.Forms.Panel GENPACKAGERowPanelMain;

        /// <summary>
        /// Passes a null manager, so the chained constructor skips localization.
        /// </summary>
        public GENCONTROLSRowControl()
            : this(null)
        {
        }

        /// <summary>
        /// Starts empty and is changed only by setPropertiesPrefix; nothing else in this class
        /// reads it.
        /// </summary>
        protected string prop_extra_prefix = String.Empty;


        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Each public control is created in InitializeComponent with GUIObjectManager and is bound
        /// to the GENCONTROLS field whose name follows the "fieldControl" prefix.
        /// </summary>
        public FieldControlString fieldControlControlProgID;
        public FieldControlString fieldControlControlClassID;
        public FieldControlInt fieldControlVersionMajor;
        public FieldControlInt fieldControlVersionMinor;

        /// <summary>
        /// InitializeComponent must run first, because Localize works on the field controls it
        /// creates.
        /// </summary>
        public GENCONTROLSRowControl(IGUIObjectManager manager)
            : base(manager)
        {
            InitializeComponent();
            // Localization is skipped in the designer and when no manager was given.
            if (!DesignMode)
            {
                if (manager != null)
                {
                    Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
                }
            }
        }

        /// <summary>
        /// layoutHelper_ has to exist before base.Init, since propertiesFileName and
        /// propertiesFullFileName read it. When rowToEdit is null, the language and layout path
        /// come from parentRowCollection.Document, so parentRowCollection must not be null in that
        /// case.
        /// </summary>
        public override void Init(IGUIManager guiManager, IRow rowToEdit, IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
        {
            if (rowToEdit == null)
            {
                layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "GENCONTROLS", "", parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
            }
            else layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "GENCONTROLS", "", rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);
            base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
        }

        /// <summary>
        /// Only stores the prefix; it has no effect on the layout helper built in Init.
        /// </summary>
        public void setPropertiesPrefix(string prefix)
        {
            prop_extra_prefix = prefix;
        }

        /// <summary>
        /// Both properties delegate to layoutHelper_, so they are only usable after Init has run.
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

        /// <summary>
        /// Casts Row to GENCONTROLS, so a row of any other type fails with InvalidCastException.
        /// For each control, the new field value, DocumentTypeMode and DocumentStructName are set
        /// before base.ControlCollectionSetValues runs.
        /// </summary>
        protected override void ControlCollectionSetValues(IRow Row)
        {
            fieldControlControlProgID.FieldValue = (IField)((GENCONTROLS)Row).FIELD_ControlProgID;
            fieldControlControlProgID.DocumentTypeMode = DocumentTypeMode;
            fieldControlControlProgID.DocumentStructName = DocumentStructName;
            fieldControlControlClassID.FieldValue = (IField)((GENCONTROLS)Row).FIELD_ControlClassID;
            fieldControlControlClassID.DocumentTypeMode = DocumentTypeMode;
            fieldControlControlClassID.DocumentStructName = DocumentStructName;
            fieldControlVersionMajor.FieldValue = (IField)((GENCONTROLS)Row).FIELD_VersionMajor;
            fieldControlVersionMajor.DocumentTypeMode = DocumentTypeMode;
            fieldControlVersionMajor.DocumentStructName = DocumentStructName;
            fieldControlVersionMinor.FieldValue = (IField)((GENCONTROLS)Row).FIELD_VersionMinor;
            fieldControlVersionMinor.DocumentTypeMode = DocumentTypeMode;
            fieldControlVersionMinor.DocumentStructName = DocumentStructName;

            base.ControlCollectionSetValues(Row);
        }


        /// <summary>
        /// The switch is case-sensitive and has no default, so any other name returns null. For
        /// example, "VersionMajor" yields fieldControlVersionMajor, while "versionMajor" yields
        /// null.
        /// </summary>
        public override IFieldControl GetFieldControl(string fieldName)
        {
            IFieldControl result = null;
            switch (fieldName)
            {
                case "ControlProgID" : result = fieldControlControlProgID; break;
 
                case "ControlClassID" : result = fieldControlControlClassID; break;
 
                case "VersionMajor" : result = fieldControlVersionMajor; break;
 
                case "VersionMinor" : result = fieldControlVersionMinor; break;
 
            }
            return result;
        }



        /// <summary>
        /// Unlike ControlCollectionSetValues, this passes the row along with each field through
        /// ChangeField, and it does not touch DocumentTypeMode or DocumentStructName.
        /// </summary>
        protected override void ControlCollectionChangeValues(IRow Row)
        {
            fieldControlControlProgID.ChangeField((IField)((GENCONTROLS)Row).FIELD_ControlProgID, Row);			
            fieldControlControlClassID.ChangeField((IField)((GENCONTROLS)Row).FIELD_ControlClassID, Row);			
            fieldControlVersionMajor.ChangeField((IField)((GENCONTROLS)Row).FIELD_VersionMajor, Row);			
            fieldControlVersionMinor.ChangeField((IField)((GENCONTROLS)Row).FIELD_VersionMinor, Row);			

            base.ControlCollectionChangeValues(Row);

        }

        /// <summary>
        /// Every field goes through the same steps: read its two tooltips from the resources, clear
        /// XmlValue, set the parent, call ControlInit with the field's AllowDBNull and Caption,
        /// attach the data-changed and error handlers, and register it. ResourceManager.GetString
        /// returns null for a key it lacks, so a missing tooltip reaches ControlInit as null.
        /// </summary>
        protected override void ControlCollectionInit()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GENCONTROLSRowControl));
            string fieldCaption = String.Empty;
            string fieldCaptionToolTip = String.Empty;
            string fieldEditToolTip = String.Empty;


            // Resource keys are the control name plus ".FieldCaptionToolTip" or
            // ".FieldEditToolTip"; renaming a control needs matching renames in the resources.
            fieldCaptionToolTip = resources.GetString("fieldControlControlProgID.FieldCaptionToolTip");
            fieldEditToolTip = resources.GetString("fieldControlControlProgID.FieldEditToolTip");


            this.fieldControlControlProgID.XmlValue = @"";
            this.fieldControlControlProgID.ParentControl = this;
            this.fieldControlControlProgID.ControlInit(GUIManager, Row, (IField)((GENCONTROLS)Row).FIELD_ControlProgID, ReadOnly, Manager, ((FieldBase)((GENCONTROLS)Row).FIELD_ControlProgID).AllowDBNull, ((FieldBase)((GENCONTROLS)Row).FIELD_ControlProgID).Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip);
            this.fieldControlControlProgID.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            this.fieldControlControlProgID.OnSetError += new EventHandler(fieldControl_OnSetError);
            // The key is the field's Name taken from the row, not the control's own Name.
            // doControlCollectionClear empties this collection again.
            FieldControls.Add(((FieldBase)((GENCONTROLS)Row).FIELD_ControlProgID).Name, fieldControlControlProgID);
            // The document-control subscription is optional and only happens when a document
            // control was supplied to Init.
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlControlProgID, ((GENCONTROLS)Row).FIELD_ControlProgID);
            fieldCaptionToolTip = resources.GetString("fieldControlControlClassID.FieldCaptionToolTip");
            fieldEditToolTip = resources.GetString("fieldControlControlClassID.FieldEditToolTip");


            this.fieldControlControlClassID.XmlValue = @"";
            this.fieldControlControlClassID.ParentControl = this;
            this.fieldControlControlClassID.ControlInit(GUIManager, Row, (IField)((GENCONTROLS)Row).FIELD_ControlClassID, ReadOnly, Manager, ((FieldBase)((GENCONTROLS)Row).FIELD_ControlClassID).AllowDBNull, ((FieldBase)((GENCONTROLS)Row).FIELD_ControlClassID).Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip);
            this.fieldControlControlClassID.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            this.fieldControlControlClassID.OnSetError += new EventHandler(fieldControl_OnSetError);
            FieldControls.Add(((FieldBase)((GENCONTROLS)Row).FIELD_ControlClassID).Name, fieldControlControlClassID);
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlControlClassID, ((GENCONTROLS)Row).FIELD_ControlClassID);
            fieldCaptionToolTip = resources.GetString("fieldControlVersionMajor.FieldCaptionToolTip");
            fieldEditToolTip = resources.GetString("fieldControlVersionMajor.FieldEditToolTip");


            this.fieldControlVersionMajor.XmlValue = @"";
            this.fieldControlVersionMajor.ParentControl = this;
            this.fieldControlVersionMajor.ControlInit(GUIManager, Row, (IField)((GENCONTROLS)Row).FIELD_VersionMajor, ReadOnly, Manager, ((FieldBase)((GENCONTROLS)Row).FIELD_VersionMajor).AllowDBNull, ((FieldBase)((GENCONTROLS)Row).FIELD_VersionMajor).Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip);
            this.fieldControlVersionMajor.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            this.fieldControlVersionMajor.OnSetError += new EventHandler(fieldControl_OnSetError);
            FieldControls.Add(((FieldBase)((GENCONTROLS)Row).FIELD_VersionMajor).Name, fieldControlVersionMajor);
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlVersionMajor, ((GENCONTROLS)Row).FIELD_VersionMajor);
            fieldCaptionToolTip = resources.GetString("fieldControlVersionMinor.FieldCaptionToolTip");
            fieldEditToolTip = resources.GetString("fieldControlVersionMinor.FieldEditToolTip");


            this.fieldControlVersionMinor.XmlValue = @"";
            this.fieldControlVersionMinor.ParentControl = this;
            this.fieldControlVersionMinor.ControlInit(GUIManager, Row, (IField)((GENCONTROLS)Row).FIELD_VersionMinor, ReadOnly, Manager, ((FieldBase)((GENCONTROLS)Row).FIELD_VersionMinor).AllowDBNull, ((FieldBase)((GENCONTROLS)Row).FIELD_VersionMinor).Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip);
            this.fieldControlVersionMinor.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            this.fieldControlVersionMinor.OnSetError += new EventHandler(fieldControl_OnSetError);
            FieldControls.Add(((FieldBase)((GENCONTROLS)Row).FIELD_VersionMinor).Name, fieldControlVersionMinor);
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlVersionMinor, ((GENCONTROLS)Row).FIELD_VersionMinor);

            // Runs only after all four controls are registered in FieldControls.
            base.ControlCollectionInit();
        }

        /// <summary>
        /// Any exception makes this return false instead of propagating, and entries processed
        /// before the failure stay disposed.
        /// </summary>
        protected override bool doControlCollectionClear()
        {
            bool clearResult = true;
            try
            {
                System.Collections.IDictionaryEnumerator fieldEnumerator = FieldControls.GetEnumerator();
                while (fieldEnumerator.MoveNext())
                {
                    // Every entry must be a FieldControlBase, or the cast throws and the method
                    // returns false.
                    FieldControlBase ctl = (FieldControlBase)fieldEnumerator.Value;
                    // A newly built delegate still unhooks the original, because delegates compare
                    // equal by target and method.
                    ctl.OnDataChanged -= new FieldEventHandler(ctl_OnDataChanged);
                    GENPACKAGERowPanelMain.Controls.Remove(ctl);
                    ctl.Dispose();
                }
                // The collection is cleared only after the loop, so the enumerator is never
                // invalidated while it is being used.
                FieldControls.Clear();
            }
            catch
            {
                clearResult = false;
            }
            return clearResult;
        }

        /// <summary>
        /// The &amp;&amp; operator short-circuits, so after the first failing control the later
        /// ones are not validated. For example, if ProgID fails, ClassID, VersionMajor and
        /// VersionMinor skip ValidateFieldValue and the result is false.
        /// </summary>
        protected override bool ControlCollectionValidate()
        {
            bool valresult = true;

			valresult = valresult && fieldControlControlProgID.ValidateFieldValue();
			valresult = valresult && fieldControlControlClassID.ValidateFieldValue();
			valresult = valresult && fieldControlVersionMajor.ValidateFieldValue();
			valresult = valresult && fieldControlVersionMinor.ValidateFieldValue();

            // Runs whatever the validation result is.
            AfterControlCollectionValidate();
            return valresult;
        }

        /// <summary>
        /// Wired to the panel's Enter event; when focus moves into any field, this row control is
        /// reported as the active item.
        /// </summary>
        private void panelMain_Enter(object sender, EventArgs e)
        {
            if (DesignMode)
                return;

            Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl, this));
        }

        protected override System.Windows.Forms.Panel PanelMain
        {
            get { return GENPACKAGERowPanelMain; }
        }


        /// <summary>
        /// base.doLocalize runs first, then the row's SummaryTemplate is set, then each control
        /// gets this class's resource set before localizing. The null checks let this run safely
        /// whenever a control has not been created.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            base.doLocalize(localizeParameters);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GENCONTROLSRowControl));


            // With no row bound yet, the summary template is simply not set.
            if (Row != null) Row.SummaryTemplate = resources.GetString("SummaryTemplate");
			
			if (fieldControlControlProgID != null)
			{
				fieldControlControlProgID.InterfaceResourceSet = resources;
				fieldControlControlProgID.Localize(localizeParameters);
			}
			
			if (fieldControlControlClassID != null)
			{
				fieldControlControlClassID.InterfaceResourceSet = resources;
				fieldControlControlClassID.Localize(localizeParameters);
			}
			
			if (fieldControlVersionMajor != null)
			{
				fieldControlVersionMajor.InterfaceResourceSet = resources;
				fieldControlVersionMajor.Localize(localizeParameters);
			}
			
			if (fieldControlVersionMinor != null)
			{
				fieldControlVersionMinor.InterfaceResourceSet = resources;
				fieldControlVersionMinor.Localize(localizeParameters);
			}

        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the components container is disposed here; the panel and field controls are
            // children of this control, and WinForms disposes child controls through base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.GENPACKAGERowPanelMain = new System.Windows.Forms.Panel();
            this.fieldControlControlProgID = new FieldControlString(this.GUIObjectManager);
            this.fieldControlControlClassID = new FieldControlString(this.GUIObjectManager);
            this.fieldControlVersionMajor = new FieldControlInt(this.GUIObjectManager);
            this.fieldControlVersionMinor = new FieldControlInt(this.GUIObjectManager);
            this.GENPACKAGERowPanelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // GENPACKAGERowPanelMain
            //
            this.GENPACKAGERowPanelMain.AutoScroll = true;
            this.GENPACKAGERowPanelMain.Controls.Add(this.fieldControlControlProgID);
            this.GENPACKAGERowPanelMain.Controls.Add(this.fieldControlControlClassID);
            this.GENPACKAGERowPanelMain.Controls.Add(this.fieldControlVersionMajor);
            this.GENPACKAGERowPanelMain.Controls.Add(this.fieldControlVersionMinor);
            this.GENPACKAGERowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GENPACKAGERowPanelMain.Location = new System.Drawing.Point(0, 0);
            this.GENPACKAGERowPanelMain.Name = "GENPACKAGERowPanelMain";
            this.GENPACKAGERowPanelMain.Size = new System.Drawing.Size(734, 320);
            this.GENPACKAGERowPanelMain.TabIndex = 0;
            this.GENPACKAGERowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);

            // 
            // fieldControlControlProgID
            // 
            this.fieldControlControlProgID.AllowNull = true;
            this.fieldControlControlProgID.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("UHJvZ0lEINC60L7QvdGC0YDQvtC70YzQutC+0L3QviDRjdC70LXQvNC10L3RgtCw");
            this.fieldControlControlProgID.IsFieldReadOnly = false;
            this.fieldControlControlProgID.Location = new System.Drawing.Point(20, 20);
            this.fieldControlControlProgID.Name = "fieldControlControlProgID";
            this.fieldControlControlProgID.Row = null;
            this.fieldControlControlProgID.Size = new System.Drawing.Size(450, 50);
            this.fieldControlControlProgID.TabIndex = 1;
            this.fieldControlControlProgID.Value = null;
            // 
            // fieldControlControlClassID
            // 
            this.fieldControlControlClassID.AllowNull = true;
            this.fieldControlControlClassID.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQu9Cw0YHRgSDQutC+0L3RgtGA0L7Qu9GM0L3QvtCz0L7RjdC70LXQvNC10L3RgtCw");
            this.fieldControlControlClassID.IsFieldReadOnly = false;
            this.fieldControlControlClassID.Location = new System.Drawing.Point(20, 70);
            this.fieldControlControlClassID.Name = "fieldControlControlClassID";
            this.fieldControlControlClassID.Row = null;
            this.fieldControlControlClassID.Size = new System.Drawing.Size(450, 50);
            this.fieldControlControlClassID.TabIndex = 1;
            this.fieldControlControlClassID.Value = null;
            // 
            // fieldControlVersionMajor
            // 
            this.fieldControlVersionMajor.AllowNull = true;
            this.fieldControlVersionMajor.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JLQtdGA0YHQuNGP");
            this.fieldControlVersionMajor.IsFieldReadOnly = false;
            this.fieldControlVersionMajor.Location = new System.Drawing.Point(20, 120);
            this.fieldControlVersionMajor.Name = "fieldControlVersionMajor";
            this.fieldControlVersionMajor.Row = null;
            this.fieldControlVersionMajor.Size = new System.Drawing.Size(450, 50);
            this.fieldControlVersionMajor.TabIndex = 1;
            this.fieldControlVersionMajor.Value = null;
            // 
            // fieldControlVersionMinor
            // 
            this.fieldControlVersionMinor.AllowNull = true;
            this.fieldControlVersionMinor.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/QvtC00LLQtdGA0YHQuNGP");
            this.fieldControlVersionMinor.IsFieldReadOnly = false;
            this.fieldControlVersionMinor.Location = new System.Drawing.Point(20, 170);
            this.fieldControlVersionMinor.Name = "fieldControlVersionMinor";
            this.fieldControlVersionMinor.Row = null;
            this.fieldControlVersionMinor.Size = new System.Drawing.Size(450, 50);
            this.fieldControlVersionMinor.TabIndex = 1;
            this.fieldControlVersionMinor.Value = null;

            // 
            // GENCONTROLSRowControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.GENPACKAGERowPanelMain);
            this.Name = "GENCONTROLSRowControl";
            this.Size = new System.Drawing.Size(734, 320);
            this.Controls.SetChildIndex(this.GENPACKAGERowPanelMain, 0);
            this.GENPACKAGERowPanelMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #region Custom code

        /// <summary>
        /// This and the overrides below are empty, so none of them adds anything to the base class
        /// behaviour at its stage.
        /// </summary>
        protected override void AfterInit_CustomCode() {
           


        }

        /// <summary>
        /// args.Cancel is left unchanged, so this override never blocks closing.
        /// </summary>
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

        /// <summary>
        /// Empty like the other hooks; code placed here runs with whatever state the base class has
        /// at that point.
        /// </summary>
        protected override void BeforeEdit_CustomCode()
        {
        }

        #endregion

    } ;
}
