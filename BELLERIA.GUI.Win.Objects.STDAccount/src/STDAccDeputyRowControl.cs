/*
 * Edits one STDAccDeputy row through four field controls, a row reference (AccRef), two date-times
 * (StartAt, EndsAt) and a memo (Note), all hosted in one docked panel. Init builds a layout helper
 * from the row's language and layout path, or from the parent collection's document when there is
 * no row yet, then hands over to the base class. ControlCollectionInit binds each control to its
 * row field, hooks its change and error events, and registers it in FieldControls and, when one is
 * present, with the document control. ControlCollectionSetValues and ControlCollectionChangeValues
 * push the row's field values or field objects into the same controls. Validation, localization
 * and doControlCollectionClear each walk those four controls.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BELLERIA.BLL.Common.Utils;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects.STDAccount;
using BELLERIA.Common;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;
using MessageBox = BELLERIA.GUI.Win.Common.MessageBox;
using BELLERIA.GUI.Win.Fields;

namespace BELLERIA.GUI.Win.Objects.STDAccount
{
    /// <summary>
    /// This class contain implementation of field controls for logical link "Deputy".
    /// </summary>
    public class STDAccDeputyRowControl : PieceRowControlBase
    {
        /// <summary>
        /// Holds the prefix set by setPropertiesPrefix; it starts empty, so an instance that is
        /// never given a prefix keeps an empty string.
        /// </summary>
        protected string prop_extra_prefix = string.Empty;
        /// <summary>
        /// Default constructor for designer
        /// </summary>
        public STDAccDeputyRowControl() : this(null)
        { }
        /// <summary>
        /// Design-time constructor.
        /// </summary>
        /// <param name="manager">Object mamager.</param>
        public STDAccDeputyRowControl(IGUIObjectManager manager)
            : base(manager)
        {
            //
            // Required for Windows.Forms Class Composition Designer support
            //
            InitializeComponent();

            // Localizes only for a real manager outside design mode, so the parameterless
            // constructor, which passes null, never triggers localization.
            if ((!DesignMode) && (manager != null))
                Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
        }
        /// <summary>
        /// The method overriding base control logic throughout the control collection and initializes it.
        /// </summary>
        public override void Init(IGUIManager guiManager, IRow rowToEdit, IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
        {
            // A null rowToEdit means no row exists yet, so the language and layout path come from
            // parentRowCollection's document instead, and parentRowCollection must then be
            // non-null.
            if (rowToEdit == null)
                layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl, "STDAccDeputy", "", parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
            else
                layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl, "STDAccDeputy", "", rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);
            // propertiesFileName and propertiesFullFileName both dereference layoutHelper_, so
            // that helper is assigned first and those properties can only be read once Init has
            // run.
            base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
        }

        /// <summary>
        /// Replaces the stored prefix as given, with no check, so null or an empty string is kept
        /// unchanged.
        /// </summary>
        public void setPropertiesPrefix(string prefix)
        {
            prop_extra_prefix = prefix;
        }
        /// <summary>
        /// The result of this function is name of file with layout properties.
        /// </summary>
        protected override string propertiesFileName
        {
            // Delegates to the layout helper built in Init, so reading this before Init throws
            // because layoutHelper_ is still unset.
            get { return (layoutHelper_.GetSettingsFileName()); }
        }

        protected override string propertiesFullFileName
        {
            get { return (layoutHelper_.FileName); }
        }

        /// <summary>
        /// The method overriding base control logic throughout the control collection and delivers data in it.
        /// </summary>
        protected override void ControlCollectionSetValues(IRow Row)
        {
            // Row must be an STDAccDeputy, or the cast throws InvalidCastException; each control
            // receives its field value together with the control's current DocumentTypeMode and
            // DocumentStructName.
            fieldControlAccRef.FieldValue = ((STDAccDeputy)Row).FIELD_AccRef;
            fieldControlAccRef.DocumentTypeMode = DocumentTypeMode;
            fieldControlAccRef.DocumentStructName = DocumentStructName;
            fieldControlStartAt.FieldValue = ((STDAccDeputy)Row).FIELD_StartAt;
            fieldControlStartAt.DocumentTypeMode = DocumentTypeMode;
            fieldControlStartAt.DocumentStructName = DocumentStructName;
            fieldControlEndsAt.FieldValue = ((STDAccDeputy)Row).FIELD_EndsAt;
            fieldControlEndsAt.DocumentTypeMode = DocumentTypeMode;
            fieldControlEndsAt.DocumentStructName = DocumentStructName;
            fieldControlNote.FieldValue = ((STDAccDeputy)Row).FIELD_Note;
            fieldControlNote.DocumentTypeMode = DocumentTypeMode;
            fieldControlNote.DocumentStructName = DocumentStructName;
            // The base logic runs only after all four controls have their values.
            base.ControlCollectionSetValues(Row);
        }
        /// <summary>
        /// Returns control by field name
        /// </summary>
        public override IFieldControl GetFieldControl(string fieldName)
        {
            // Stays null for any name not listed, so callers get null rather than an exception for
            // an unknown field.
            IFieldControl fieldControl = null;
            // The string switch is case-sensitive: "Note" matches, but "note" falls through and
            // yields null.
            switch (fieldName)
            {
                case "AccRef":
                    fieldControl = fieldControlAccRef;
                    break;
                case "StartAt":
                    fieldControl = fieldControlStartAt;
                    break;
                case "EndsAt":
                    fieldControl = fieldControlEndsAt;
                    break;
                case "Note":
                    fieldControl = fieldControlNote;
                    break;
            }
            return fieldControl;
        }
        /// <summary>
        /// The method overriding base control logic throughout the control collection and change data of it.
        /// </summary>
        protected override void ControlCollectionChangeValues(IRow Row)
        {
            // Hands each control the field object itself rather than its value, with the owning
            // row, so the control is rebound to that row's field.
            fieldControlAccRef.ChangeField((IField)((STDAccDeputy)Row).FIELD_AccRef, (IRow)Row);

            fieldControlStartAt.ChangeField((IField)((STDAccDeputy)Row).FIELD_StartAt, (IRow)Row);

            fieldControlEndsAt.ChangeField((IField)((STDAccDeputy)Row).FIELD_EndsAt, (IRow)Row);

            fieldControlNote.ChangeField((IField)((STDAccDeputy)Row).FIELD_Note, (IRow)Row);
            // As in ControlCollectionSetValues, the base call comes after the four controls are
            // updated.
            base.ControlCollectionChangeValues(Row);
        }

        /// <summary>
        /// The method overriding base control logic throughout the control collection for early loading of data.
        /// </summary>
        protected override void ControlCollectionInit()
        {
            // One resource manager supplies the caption and edit tooltips for all four controls; a
            // missing resource key gives null, which is passed on to ControlInit as is.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(STDAccDeputyRowControl));
            string fieldCaption = string.Empty;
            string fieldCaptionToolTip = string.Empty;
            string fieldEditToolTip = string.Empty;

            fieldCaptionToolTip = resources.GetString("fieldControlAccRef.FieldCaptionToolTip");
            fieldEditToolTip = resources.GetString("fieldControlAccRef.FieldEditToolTip");
            // Each control is reset and parented to this row control before ControlInit, which
            // also takes the field's AllowDBNull flag and caption so that nullability and the
            // label follow the row's field definition.
            fieldControlAccRef.XmlValue = "";
            fieldControlAccRef.ParentControl = this;
            fieldControlAccRef.ControlInit(GUIManager, Row, ((STDAccDeputy)Row).FIELD_AccRef, ReadOnly, Manager, ((STDAccDeputy)Row).FIELD_AccRef.AllowDBNull, ((STDAccDeputy)Row).FIELD_AccRef.Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip);

            fieldControlAccRef.OnDataChanged += new FieldEventHandler(this.ctl_OnDataChanged);// обработчик события, возникающего при изменении данных в контрале
            fieldControlAccRef.OnSetError += new EventHandler(this.fieldControl_OnSetError);
            // The key is the field's own Name, and doControlCollectionClear later walks this same
            // collection to unhook and dispose each control.
            FieldControls.Add(((STDAccDeputy)Row).FIELD_AccRef.Name, fieldControlAccRef);
            // Subscription to the document control is skipped when no document control is
            // attached, so a standalone row control still initializes.
            if ((documentControl_ != null))
                documentControl_.SubScribe_Field(Row, fieldControlAccRef, ((STDAccDeputy)Row).FIELD_AccRef);
            
            // The same sequence repeats for StartAt: tooltips, reset, ControlInit, event hooks,
            // registration and optional subscription.
            fieldCaptionToolTip = resources.GetString("fieldControlStartAt.FieldCaptionToolTip");
            fieldEditToolTip = resources.GetString("fieldControlStartAt.FieldEditToolTip");
            fieldControlStartAt.XmlValue = "";
            fieldControlStartAt.ParentControl = this;
            fieldControlStartAt.ControlInit(GUIManager, Row, ((STDAccDeputy)Row).FIELD_StartAt, ReadOnly, Manager, ((STDAccDeputy)Row).FIELD_StartAt.AllowDBNull, ((STDAccDeputy)Row).FIELD_StartAt.Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip);

            fieldControlStartAt.OnDataChanged += new FieldEventHandler(this.ctl_OnDataChanged);// обработчик события, возникающего при изменении данных в контрале
            fieldControlStartAt.OnSetError += new EventHandler(this.fieldControl_OnSetError);
            FieldControls.Add(((STDAccDeputy)Row).FIELD_StartAt.Name, fieldControlStartAt);
            if ((documentControl_ != null))
                documentControl_.SubScribe_Field(Row, fieldControlStartAt, ((STDAccDeputy)Row).FIELD_StartAt);
            
            // The same sequence repeats for EndsAt.
            fieldCaptionToolTip = resources.GetString("fieldControlEndsAt.FieldCaptionToolTip");
            fieldEditToolTip = resources.GetString("fieldControlEndsAt.FieldEditToolTip");
            fieldControlEndsAt.XmlValue = "";
            fieldControlEndsAt.ParentControl = this;
            fieldControlEndsAt.ControlInit(GUIManager, Row, ((STDAccDeputy)Row).FIELD_EndsAt, ReadOnly, Manager, ((STDAccDeputy)Row).FIELD_EndsAt.AllowDBNull, ((STDAccDeputy)Row).FIELD_EndsAt.Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip);

            fieldControlEndsAt.OnDataChanged += new FieldEventHandler(this.ctl_OnDataChanged);// обработчик события, возникающего при изменении данных в контрале
            fieldControlEndsAt.OnSetError += new EventHandler(this.fieldControl_OnSetError);
            FieldControls.Add(((STDAccDeputy)Row).FIELD_EndsAt.Name, fieldControlEndsAt);
            if ((documentControl_ != null))
                documentControl_.SubScribe_Field(Row, fieldControlEndsAt, ((STDAccDeputy)Row).FIELD_EndsAt);
            
            // The same sequence repeats for Note.
            fieldCaptionToolTip = resources.GetString("fieldControlNote.FieldCaptionToolTip");
            fieldEditToolTip = resources.GetString("fieldControlNote.FieldEditToolTip");
            fieldControlNote.XmlValue = "";
            fieldControlNote.ParentControl = this;
            fieldControlNote.ControlInit(GUIManager, Row, ((STDAccDeputy)Row).FIELD_Note, ReadOnly, Manager, ((STDAccDeputy)Row).FIELD_Note.AllowDBNull, ((STDAccDeputy)Row).FIELD_Note.Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip);

            fieldControlNote.OnDataChanged += new FieldEventHandler(this.ctl_OnDataChanged);// обработчик события, возникающего при изменении данных в контрале
            fieldControlNote.OnSetError += new EventHandler(this.fieldControl_OnSetError);
            FieldControls.Add(((STDAccDeputy)Row).FIELD_Note.Name, fieldControlNote);
            if ((documentControl_ != null))
                documentControl_.SubScribe_Field(Row, fieldControlNote, ((STDAccDeputy)Row).FIELD_Note);

            // The base initialization runs after all four controls are registered in
            // FieldControls.
            base.ControlCollectionInit();
        }
        /// <summary>
        /// the method removes the controls in the control collection.
        /// </summary>
        protected override bool doControlCollectionClear()
        {
            // Starts as true and is set to false only if any step throws, so the method returns
            // true on success.
            bool error = true;
            try
            {
                IDictionaryEnumerator ide = FieldControls.GetEnumerator();
                // Entries are only read while enumerating, and the collection is emptied after the
                // loop, because clearing it mid-loop would break the enumerator.
                while (ide.MoveNext())
                {
                    FieldControlBase fieldControl = (FieldControlBase)ide.Value;

                    // A new delegate instance still unhooks the handler, since delegates compare
                    // equal by target and method.
                    fieldControl.OnDataChanged -= new FieldEventHandler(this.ctl_OnDataChanged);
                    STDAccountRowPanelMain.Controls.Remove(fieldControl);
                    fieldControl.Dispose();
                }
                FieldControls.Clear();
            }
            catch
            {
                // Controls handled before the exception stay removed and disposed, and
                // FieldControls is left uncleared.
                error = false;
            }
            return (error);
        }

        protected override bool ControlCollectionValidate()
        {
            // The && chain short-circuits: once a control fails, later controls are not validated.
            // For example, if StartAt fails, EndsAt and Note are skipped and the result is false.
            bool result = true;
            result = result && fieldControlAccRef.ValidateFieldValue();
            result = result && fieldControlStartAt.ValidateFieldValue();
            result = result && fieldControlEndsAt.ValidateFieldValue();
            result = result && fieldControlNote.ValidateFieldValue();
            // Runs whether or not validation passed.
            AfterControlCollectionValidate();
            return (result);
        }

        /// <summary>
        /// Hooked to the panel's Enter event in InitializeComponent, so focus reaching any field
        /// inside the panel announces this row control as the selected item.
        /// </summary>
        private void panelMain_Enter(object sender, System.EventArgs e)
        {
            // Skips raising the event in the designer.
            if (DesignMode) return;
            Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl, this));
        }
        
        protected override Panel PanelMain
        {
            get 
            { 
                // Returns the docked panel that holds the four field controls, the same panel
                // doControlCollectionClear removes them from.
                return STDAccountRowPanelMain; 
            }
        }

        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            // The base localization runs first, then this control's own resources are applied.
            base.doLocalize(localizeParameters);

            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(STDAccDeputyRowControl));

            //local property - summaryTemplate
            if (Row != null) Row.SummaryTemplate = resources.GetString("SummaryTemplate");

            //localize field control ctl00
            if (fieldControlAccRef != null)
            {
                // Each control gets this control's resource set before Localize, so its localized
                // texts come from STDAccDeputyRowControl's resources; a null control is skipped.
                fieldControlAccRef.InterfaceResourceSet = resources;
                fieldControlAccRef.Localize(localizeParameters);
            }

            //localize field control ctl01
            if (fieldControlStartAt != null)
            {
                fieldControlStartAt.InterfaceResourceSet = resources;
                fieldControlStartAt.Localize(localizeParameters);
            }

            //localize field control ctl02
            if (fieldControlEndsAt != null)
            {
                fieldControlEndsAt.InterfaceResourceSet = resources;
                fieldControlEndsAt.Localize(localizeParameters);
            }

            //localize field control ctl03
            if (fieldControlNote != null)
            {
                fieldControlNote.InterfaceResourceSet = resources;
                fieldControlNote.Localize(localizeParameters);
            }
        }


        #region Component Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Docked to fill this control and auto-scrolling, so the four field controls stay
        /// reachable at any size.
        /// </summary>
        private System.Windows.Forms.Panel STDAccountRowPanelMain;
        /// <summary>
        /// The field controls are public fields, so outside code can reach them directly as well as
        /// through GetFieldControl.
        /// </summary>
        public FieldControlRow fieldControlAccRef;
        public FieldControlDateTime fieldControlStartAt;
        public FieldControlDateTime fieldControlEndsAt;
        public FieldControlMemo fieldControlNote;

        /// <summary>
        /// Release resources.
        /// </summary>
        /// <param name="disposing">TRUE - managed property resources have to be deleted.</param>
        protected override void Dispose(bool disposing)
        {
            // Only managed components are released when disposing is true; the base Dispose always
            // runs afterwards.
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
        /// Required method for Designer support - do not use the code editor to change
        /// the content of this method.
        /// </summary>
        private void InitializeComponent()
        {
            this.STDAccountRowPanelMain = new System.Windows.Forms.Panel();
            this.fieldControlAccRef = new FieldControlRow(this.GUIObjectManager);
            this.fieldControlStartAt = new FieldControlDateTime(this.GUIObjectManager);
            this.fieldControlEndsAt = new FieldControlDateTime(this.GUIObjectManager);
            this.fieldControlNote = new FieldControlMemo(this.GUIObjectManager);
            this.STDAccountRowPanelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // STDAccountRowPanelMain
            // 
            this.STDAccountRowPanelMain.AutoScroll = true;
            this.STDAccountRowPanelMain.Controls.Add(this.fieldControlAccRef);
            this.STDAccountRowPanelMain.Controls.Add(this.fieldControlStartAt);
            this.STDAccountRowPanelMain.Controls.Add(this.fieldControlEndsAt);
            this.STDAccountRowPanelMain.Controls.Add(this.fieldControlNote);
            this.STDAccountRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.STDAccountRowPanelMain.Location = new System.Drawing.Point(0, 0);
            this.STDAccountRowPanelMain.Name = "STDAccountRowPanelMain";
            this.STDAccountRowPanelMain.Size = new System.Drawing.Size(734, 320);
            this.STDAccountRowPanelMain.TabIndex = 0;
            this.STDAccountRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
            // 
            // fieldControlAccRef
            // 
            this.fieldControlAccRef.AllowNull = true;
            this.fieldControlAccRef.FieldCaption = SystemUtils.StringFromBase64String("0KHQvtGC0YDRg9C00L3QuNC6");
            this.fieldControlAccRef.IsFieldReadOnly = false;
            this.fieldControlAccRef.Location = new System.Drawing.Point(20, 20);
            this.fieldControlAccRef.Name = "fieldControlAccRef";
            this.fieldControlAccRef.Row = null;
            this.fieldControlAccRef.Size = new System.Drawing.Size(450, 50);
            this.fieldControlAccRef.TabIndex = 1;
            this.fieldControlAccRef.Value = null;
            // 
            // fieldControlStartAt
            // 
            this.fieldControlStartAt.AllowNull = true;
            this.fieldControlStartAt.FieldCaption = SystemUtils.StringFromBase64String("0J3QsNGH0LDQu9C+");
            this.fieldControlStartAt.IsFieldReadOnly = false;
            this.fieldControlStartAt.Location = new System.Drawing.Point(20, 70);
            this.fieldControlStartAt.Name = "fieldControlStartAt";
            this.fieldControlStartAt.Row = null;
            this.fieldControlStartAt.Size = new System.Drawing.Size(450, 50);
            this.fieldControlStartAt.TabIndex = 1;
            this.fieldControlStartAt.Value = null;
            // 
            // fieldControlEndsAt
            // 
            this.fieldControlEndsAt.AllowNull = true;
            this.fieldControlEndsAt.FieldCaption = SystemUtils.StringFromBase64String("0J7QutC+0L3Rh9Cw0L3QuNC1");
            this.fieldControlEndsAt.IsFieldReadOnly = false;
            this.fieldControlEndsAt.Location = new System.Drawing.Point(20, 120);
            this.fieldControlEndsAt.Name = "fieldControlEndsAt";
            this.fieldControlEndsAt.Row = null;
            this.fieldControlEndsAt.Size = new System.Drawing.Size(450, 50);
            this.fieldControlEndsAt.TabIndex = 1;
            this.fieldControlEndsAt.Value = null;
            // 
            // fieldControlNote
            // 
            this.fieldControlNote.AllowNull = true;
            this.fieldControlNote.FieldCaption = SystemUtils.StringFromBase64String("0JrQvtC80LzQtdC90YLQsNGA0LjQuQ==");
            this.fieldControlNote.IsFieldReadOnly = false;
            this.fieldControlNote.Location = new System.Drawing.Point(20, 170);
            this.fieldControlNote.Name = "fieldControlNote";
            this.fieldControlNote.Row = null;
            this.fieldControlNote.Size = new System.Drawing.Size(450, 50);
            this.fieldControlNote.TabIndex = 1;
            this.fieldControlNote.Value = null;
            // 
            // STDAccDeputyRowControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.STDAccountRowPanelMain);
            this.Name = "STDAccDeputyRowControl";
            this.Size = new System.Drawing.Size(734, 320);
            this.Controls.SetChildIndex(this.STDAccountRowPanelMain, 0);
            this.STDAccountRowPanelMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        /// <summary>
        /// Element initialization code after installation in the collection.
        /// </summary>
        protected override void AfterInit_CustomCode()
        {

        }

        /// <summary>
        /// Initial data validation code before closing the element.
        /// </summary>
        protected override void BeforeClose_CustomCode(System.ComponentModel.CancelEventArgs args)
        {

        }

        /// <summary>
        /// The verification code elements and fields after the introduction.
        /// </summary>
        protected override void AfterControlCollectionValidate_CustomCode()
        {

        }

        /// <summary>
        /// Code layout properties of the control after loading.
        /// </summary>
        protected override void AfterFormDesign_CustomCode()
        {

        }

        /// <summary>
        /// Code setting buttons on the form after installation elements.
        /// </summary>
        protected override void AfterSetButtons_CustomCode()
        {

        }

        /// <summary>
        ///Code working with data after the removal of the element.
        /// </summary>
        protected override void AfterDelete_CustomCode()
        {

        }

        /// <summary>
        /// Programm code accessed after editing element.
        /// </summary>
        protected override void AfterEdit_CustomCode()
        {

        }

        /// <summary>
        /// Programm code accessed after item selection.
        /// </summary>
        protected override void AfterSelection_CustomCode()
        {

        }

        /// <summary>
        /// Programm code accessed prior to element editing.
        /// </summary>
        protected override void BeforeEdit_CustomCode()
        {

        }
    }
}
