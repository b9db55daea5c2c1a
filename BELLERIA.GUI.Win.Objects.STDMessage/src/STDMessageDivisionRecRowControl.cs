/*
 * Edits one STDMessageDivisionRec row through a single field control for DivReceiver, placed in a
 * docked, scrolling panel. Init takes the layout language and folder from the parent collection's
 * document when there is no row, or from the row itself otherwise, and sets layoutHelper_ before
 * calling base Init. Each ControlCollection* override handles DivReceiver. ControlCollectionInit
 * wires the control and registers it in FieldControls and with the document control. SetValues
 * loads the row's field into the control, ChangeValues writes it back, Validate checks it, and
 * doControlCollectionClear unsubscribes, removes and disposes it.
 */
using System;
using System.Windows.Forms;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects.STDMessage;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.Resources;
using BELLERIA.BLL.Common.Utils;
using System.Collections;

namespace BELLERIA.GUI.Win.Objects.STDMessage
{
    /// <summary>
    /// Summary description for STDMessageDivisionRecRowControl.
    /// </summary>
    public class STDMessageDivisionRecRowControl : PieceRowControlBase, IRowControl, IActiveItem, IControlLocalizator
    {
        #region prop_definitions
        /// <summary>
        /// Holds the prefix passed to setPropertiesPrefix and is empty until that is called.
        /// </summary>
        protected string prop_extra_prefix = string.Empty;
        private System.Windows.Forms.Panel STDMessageRowPanelMain;
        #endregion
        /// <summary>
        /// Designer-created editor for the DivReceiver field. Every ControlCollection* override
        /// below refers to it by this field.
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlDivReceiver;

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Конструктор
        /// </summary>
        public STDMessageDivisionRecRowControl()
            : this(null)
        {
        }

        /// <summary>
        /// Конструктор
        /// </summary>
        public STDMessageDivisionRecRowControl(IGUIObjectManager manager)
            : base(manager)
        {
            InitializeComponent();

            if (!DesignMode)
            {
                if (manager != null)
                {
                    Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
                }
            }
        }
        #region methods
        /// <summary>
        /// A null rowToEdit requires a non-null parentRowCollection, since the language and layout
        /// folder are then read from its document. Unlike the grid's helper, the mode argument is
        /// always an empty string.
        /// </summary>
        public override void Init(IGUIManager guiManager, IRow rowToEdit, IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
        {
            if (rowToEdit == null)
            {
                layoutHelper_ =
                new BELLERIA.BLL.Common.LayoutHelper(
                   BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl,
                   "STDMessageDivisionRec",
                   string.Empty,
                   parentRowCollection.Document.Language,
                   parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
            }
            else
            {
                layoutHelper_ =
                  new BELLERIA.BLL.Common.LayoutHelper(
                     BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl,
                     "STDMessageDivisionRec",
                     string.Empty,
                     rowToEdit.Language,
                     rowToEdit.Manager.SessionInfo.PathLayouts);
            }

            // layoutHelper_ is assigned before base.Init. The two properties below dereference it
            // and would throw NullReferenceException if read before the first Init.
            base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
        }

        /// <summary>
        /// set prop_xxx properties
        /// </summary>
        public void setPropertiesPrefix(string prefix)
        {
            prop_extra_prefix = prefix;
        }
        /// <summary>
        /// The helper's GetSettingsFileName result, while propertiesFullFileName returns the
        /// helper's FileName.
        /// </summary>
        protected override string propertiesFileName
        {
            get
            {
                return (layoutHelper_.GetSettingsFileName());
            }
        }
        protected override string propertiesFullFileName
        {
            get
            {
                return (layoutHelper_.FileName);
            }
        }
        #region editorControls
        /// <summary>
        /// Set the field values in the editor controls, based on the fields of a given row.
        /// </summary>
        protected override void ControlCollectionSetValues(IRow Row)
        {

            // The as-cast yields null for a row of any other type, and reading FIELD_DivReceiver
            // from it then throws NullReferenceException. The same holds in
            // ControlCollectionChangeValues and ControlCollectionInit.
            this.fieldControlDivReceiver.FieldValue = (Row as BELLERIA.BLL.Objects.STDMessage.STDMessageDivisionRec).FIELD_DivReceiver;
            this.fieldControlDivReceiver.DocumentTypeMode = this.DocumentTypeMode;
            this.fieldControlDivReceiver.DocumentStructName = this.DocumentStructName;

            base.ControlCollectionSetValues(Row);
        }
        /// <summary>
        /// Get the control to a field name for adding value-changed observer
        /// </summary>
        public override IFieldControl GetFieldControl(string fieldName)
        {
            IFieldControl fldControl = null;
            // Only "DivReceiver" maps to a control. Any other name, including null, falls through
            // and returns null.
            switch (fieldName)
            {
                case "DivReceiver":
                    fldControl = fieldControlDivReceiver;
                    break;
            }
            return fldControl;
        }

        /// <summary>
        /// Change the field values in a given row based on the values in the editor controls.
        /// </summary>
        protected override void ControlCollectionChangeValues(IRow Row)
        {

            // Writes the control's value back into the row's DivReceiver field before the base
            // class handles the rest.
            this.fieldControlDivReceiver.ChangeField((Row as BELLERIA.BLL.Objects.STDMessage.STDMessageDivisionRec).FIELD_DivReceiver, Row);

            base.ControlCollectionChangeValues(Row);

        }
        #endregion

        /// <summary>
        /// Initialize the editor group controls
        /// </summary>
        protected override void ControlCollectionInit()
        {
            // The tooltip texts come from this type's resources. GetString returns null for a
            // missing key.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(STDMessageDivisionRecRowControl));

            string captionToolTip = string.Empty;
            string editToolTip = string.Empty;
            string helpFileName = string.Empty;

            #region DivReceiver (FieldControlDivReceiver) Init

            captionToolTip = resources.GetString("fieldControlDivReceiver.FieldCaptionToolTip");
            editToolTip = resources.GetString("fieldControlDivReceiver.FieldEditToolTip");
            //initialize the GUI element
            this.fieldControlDivReceiver.XmlValue = "";
            this.fieldControlDivReceiver.ParentControl = this as IRowControl;
            // The allow-null flag and caption passed in come from the row's field metadata,
            // together with the shared toolTip1.
            this.fieldControlDivReceiver.ControlInit(this.GUIManager, this.Row, (Row as BELLERIA.BLL.Objects.STDMessage.STDMessageDivisionRec).FIELD_DivReceiver, this.ReadOnly, this.Manager, (Row as BELLERIA.BLL.Objects.STDMessage.STDMessageDivisionRec).FIELD_DivReceiver.AllowDBNull,
           (Row as BELLERIA.BLL.Objects.STDMessage.STDMessageDivisionRec).FIELD_DivReceiver.Caption,
                this.toolTip1, captionToolTip, editToolTip);

            //subscribe for events
            this.fieldControlDivReceiver.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
            // Field errors go to fieldControl_OnSetError, and data changes go to
            // ctl_OnDataChanged.
            this.fieldControlDivReceiver.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);

            //add new control
            this.FieldControls.Add((Row as BELLERIA.BLL.Objects.STDMessage.STDMessageDivisionRec).FIELD_DivReceiver.Name, this.fieldControlDivReceiver);
            // The field is registered with the document control only when one was given to Init.
            if (this.documentControl_ != null)
                ((IObjectUISubscriber)this.documentControl_).SubScribe_Field(this.Row, (BELLERIA.GUI.Win.Fields.IFieldControl)this.fieldControlDivReceiver, (Row as BELLERIA.BLL.Objects.STDMessage.STDMessageDivisionRec).FIELD_DivReceiver);

            #endregion

            // The base class completes initialization after DivReceiver is registered.
            base.ControlCollectionInit();
        }

        /// <summary>
        /// Clear the collection of child controls.
        /// </summary>
        protected override bool doControlCollectionClear()
        {
            // Each control in FieldControls is removed from the panel and disposed, including the
            // designer-created fieldControlDivReceiver. An exception stops the loop, leaves
            // FieldControls uncleared and returns false.
            bool result = true;

            try
            {
                foreach (DictionaryEntry entry in this.FieldControls)
                {
                    FieldControlBase fld = (FieldControlBase)entry.Value;
                    //unsubscribe for events
                    fld.OnDataChanged -= new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);

                    //delete control
                    this.STDMessageRowPanelMain.Controls.Remove(fld);
                    fld.Dispose();
                }
                //clear collection
                this.FieldControls.Clear();
            }
            catch { result = false; }

            return result;

        }

        /// <summary>
        /// Validate the controls before editing is done (after clicking Save)
        /// </summary>
        protected override bool ControlCollectionValidate()
        {
            // The && skips ValidateFieldValue once result is false. AfterControlCollectionValidate
            // runs whether or not validation passed.
            bool result = true;

            result = result && this.fieldControlDivReceiver.ValidateFieldValue();

            AfterControlCollectionValidate();

            return (result);
        }


        /// <summary>
        /// Entering the panel reports this row editor as the active item, with type IRowControl, to
        /// listeners.
        /// </summary>
        private void panelMain_Enter(object sender, System.EventArgs e)
        {
            if (this.DesignMode)
                return;

            Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl, this));
        }

        /// <summary>
        /// Hands the designer panel to the base class as the editor's main panel.
        /// </summary>
        protected override Panel PanelMain => STDMessageRowPanelMain;

        #endregion

        /// <summary>
        /// The base class localizes first. The row's summary template and the field control are
        /// then localized from this type's resources.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            base.doLocalize(localizeParameters);

            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(STDMessageDivisionRecRowControl));

            // No row is set before Init, so localization in the constructor leaves the summary
            // template alone.
            if (Row != null)
                Row.SummaryTemplate = resources.GetString("SummaryTemplate");

            // The field control gets this type's resource set before it localizes with the same
            // parameters.
            if (this.fieldControlDivReceiver != null)
            {
                this.fieldControlDivReceiver.InterfaceResourceSet = resources;
                this.fieldControlDivReceiver.Localize(localizeParameters);
            }
        }

        #region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is never assigned in InitializeComponent, so disposal falls to the base
            // class.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #region Designer_Code
        /// <summary>
        /// required method for Designer support - do not modify the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.STDMessageRowPanelMain = new System.Windows.Forms.Panel();
            this.fieldControlDivReceiver = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
            this.STDMessageRowPanelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // STDMessageRowPanelMain
            // 
            this.STDMessageRowPanelMain.AutoScroll = true;
            this.STDMessageRowPanelMain.Controls.Add(this.fieldControlDivReceiver);
            this.STDMessageRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.STDMessageRowPanelMain.Location = new System.Drawing.Point(0, 0);
            this.STDMessageRowPanelMain.Name = "STDMessageRowPanelMain";
            this.STDMessageRowPanelMain.Size = new System.Drawing.Size(734, 320);
            this.STDMessageRowPanelMain.TabIndex = 0;
            this.STDMessageRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
            //
            //fieldControlDivReceiver
            //
            this.fieldControlDivReceiver.AllowNull = true;
            this.fieldControlDivReceiver.FieldCaption = global::BELLERIA.Common.SystemUtils.StringFromBase64String("0J/QvtC00YDQsNC30LTQtdC70LXQvdC40LUgLSDQv9C+0LvRg9GH0LDRgtC10LvRjA==");
            this.fieldControlDivReceiver.IsFieldReadOnly = false;
            this.fieldControlDivReceiver.Location = new System.Drawing.Point(20, 20);
            this.fieldControlDivReceiver.Name = "fieldControlDivReceiver";
            this.fieldControlDivReceiver.Row = null;
            this.fieldControlDivReceiver.Size = new System.Drawing.Size(450, 50);
            this.fieldControlDivReceiver.TabIndex = 1;
            this.fieldControlDivReceiver.Value = null;
            // 
            // STDMessageDivisionRecRowControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.STDMessageRowPanelMain);
            this.Name = "STDMessageDivisionRecRowControl";
            this.Size = new System.Drawing.Size(734, 320);
            this.Controls.SetChildIndex(this.STDMessageRowPanelMain, 0);
            this.STDMessageRowPanelMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #region method_region_FormDesigner
        /// <summary>
        /// These hooks are empty overrides, so this row type adds nothing at the base class's
        /// custom-code points.
        /// </summary>
        protected override void AfterInit_CustomCode() { }

        protected override void BeforeClose_CustomCode(System.ComponentModel.CancelEventArgs args) { }

        protected override void AfterControlCollectionValidate_CustomCode() { }

        protected override void AfterFormDesign_CustomCode() { }

        protected override void AfterSetButtons_CustomCode() { }

        protected override void AfterDelete_CustomCode() { }

        protected override void AfterEdit_CustomCode() { }

        protected override void AfterSelection_CustomCode() { }

        protected override void BeforeEdit_CustomCode() { }

        #endregion
        #endregion
    }
}
