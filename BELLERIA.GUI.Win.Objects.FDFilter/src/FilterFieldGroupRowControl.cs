/*
 * Edits one FilterFieldGroup row in a Windows Forms panel through four field editors bound to the
 * row's Sequence, Name, Caption and AllowIgnore fields. Init first builds a layout helper for the
 * "FilterFieldGroup" row-control layout, then hands off to the base class. ControlCollectionInit
 * wires each editor to its row field, its event handlers, the FieldControls table and, when
 * present, the document subscriber. ControlCollectionSetValues and ControlCollectionChangeValues
 * rebind those same editors to a row's fields. Validation, localization and teardown walk the same
 * four editors, which sit 50 pixels apart inside a single docked, auto-scrolling panel.
 */
using LayoutHelper = BELLERIA.BLL.Common.LayoutHelper;
namespace BELLERIA.GUI.Win.Objects.FDFilter
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Resources;
    using System.Windows.Forms;
    using BELLERIA.BLL.Document;
    using BELLERIA.BLL.Objects.FDFilter;
    using BELLERIA.Common;
    using BELLERIA.GUI.GUIEvents;
    using BELLERIA.GUI.Win.Common;
    using BELLERIA.GUI.Win.Fields;

    /// <summary>
    /// The four field controls are public, so callers can reach them directly as well as through
    /// GetFieldControl by field name.
    /// </summary>
    public class FilterFieldGroupRowControl : PieceRowControlBase
    {
        #region Auto generated code

        /// <summary>
        /// Holds all four editors. PanelMain returns it, and its Enter event reports this control
        /// as the selected item.
        /// </summary>
        private Panel FDFilterRowPanelMain;
        /// <summary>
        /// Integer editor for FIELD_Sequence. The next three are string editors for FIELD_Name and
        /// FIELD_Caption and an enum editor for FIELD_AllowIgnore.
        /// </summary>
        public FieldControlInt fieldControlSequence;
        public FieldControlString fieldControlName;
        public FieldControlString fieldControlCaption;
        public FieldControlEnum fieldControlAllowIgnore;

        /// <summary>
        /// Chains with a null manager, so the child controls are built but the localization step in
        /// the main constructor is skipped.
        /// </summary>
        public FilterFieldGroupRowControl():
            this((IGUIObjectManager)null)
        {
        }

        /// <summary>
        /// Holds the prefix set by setPropertiesPrefix and starts empty.
        /// </summary>
        protected string prop_extra_prefix = string.Empty;

        #region Component Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Creates the panel and editors first, so they exist before any localization reaches them.
        /// </summary>
        public FilterFieldGroupRowControl(IGUIObjectManager manager):
            base(manager)
        {
            InitializeComponent();
            // Localization runs only outside design mode and only when a manager is supplied,
            // using the application's current culture.
            if (!DesignMode && manager != null)
            {
                Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
            }
        }

        /// <summary>
        /// Takes the language and layout path from the edited row if one is given. For a new row
        /// (rowToEdit null) they come from the parent collection's document instead, so
        /// parentRowCollection must then be non-null.
        /// </summary>
        public override void Init(IGUIManager guiManager, BELLERIA.BLL.Document.IRow rowToEdit, IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
        {
            if (rowToEdit == null)
            {
                layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "FilterFieldGroup", string.Empty, parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
            }
            else
            {
                layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "FilterFieldGroup", string.Empty, rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);
            }
            // Because layoutHelper_ is assigned before this call, the property-file getters below,
            // which dereference it, work from here on, including any use during base.Init.
            base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
        }

        public void setPropertiesPrefix(string prefix)
        {
            prop_extra_prefix = prefix;
        }

        /// <summary>
        /// Both property-file names come from the layout helper, so they are available only after
        /// Init has run.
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
        /// Points each editor at the matching field of the row and copies this control's document
        /// mode and struct name onto it. Row must be a FilterFieldGroup: otherwise the as-cast
        /// yields null and the field access throws.
        /// </summary>
        protected override void ControlCollectionSetValues(IRow Row)
        {
            fieldControlSequence.FieldValue = (BELLERIA.BLL.Document.IField)(Row as FilterFieldGroup).FIELD_Sequence;
            fieldControlSequence.DocumentTypeMode = DocumentTypeMode;
            fieldControlSequence.DocumentStructName = DocumentStructName;
            fieldControlName.FieldValue = (BELLERIA.BLL.Document.IField)(Row as FilterFieldGroup).FIELD_Name;
            fieldControlName.DocumentTypeMode = DocumentTypeMode;
            fieldControlName.DocumentStructName = DocumentStructName;
            fieldControlCaption.FieldValue = (BELLERIA.BLL.Document.IField)(Row as FilterFieldGroup).FIELD_Caption;
            fieldControlCaption.DocumentTypeMode = DocumentTypeMode;
            fieldControlCaption.DocumentStructName = DocumentStructName;
            fieldControlAllowIgnore.FieldValue = (BELLERIA.BLL.Document.IField)(Row as FilterFieldGroup).FIELD_AllowIgnore;
            fieldControlAllowIgnore.DocumentTypeMode = DocumentTypeMode;
            fieldControlAllowIgnore.DocumentStructName = DocumentStructName;
            base.ControlCollectionSetValues(Row);
        }

        /// <summary>
        /// Maps a field name to its editor by exact, case-sensitive match. Any other name,
        /// including null, falls through and returns null. For example, "Caption" gives
        /// fieldControlCaption, while "caption" gives null.
        /// </summary>
        public override IFieldControl GetFieldControl(string fieldName)
        {
            IFieldControl result = null;
            switch (fieldName)
            {
                case "Sequence":
                    result = fieldControlSequence;
                    break;
                case "Name":
                    result = fieldControlName;
                    break;
                case "Caption":
                    result = fieldControlCaption;
                    break;
                case "AllowIgnore":
                    result = fieldControlAllowIgnore;
                    break;
            }
            return result;
        }

        /// <summary>
        /// Moves each editor onto the corresponding field of another row through ChangeField,
        /// passing the row as well, then lets the base finish.
        /// </summary>
        protected override void ControlCollectionChangeValues(IRow Row)
        {
            fieldControlSequence.ChangeField((BELLERIA.BLL.Document.IField)(Row as FilterFieldGroup).FIELD_Sequence, Row);
            fieldControlName.ChangeField((BELLERIA.BLL.Document.IField)(Row as FilterFieldGroup).FIELD_Name, Row);
            fieldControlCaption.ChangeField((BELLERIA.BLL.Document.IField)(Row as FilterFieldGroup).FIELD_Caption, Row);
            fieldControlAllowIgnore.ChangeField((BELLERIA.BLL.Document.IField)(Row as FilterFieldGroup).FIELD_AllowIgnore, Row);
            base.ControlCollectionChangeValues(Row);
        }

        /// <summary>
        /// Runs the same steps for each editor in order. It fetches the caption and edit tooltips
        /// from this control's resources, binds the editor to its field with that field's
        /// nullability and caption, and attaches the data-change and error handlers. It then
        /// registers the editor in FieldControls under the field's Name and subscribes it to the
        /// document control if one exists.
        /// </summary>
        protected override void ControlCollectionInit()
        {
            // Resources are looked up by this type, so keys such as
            // "fieldControlName.FieldEditToolTip" must exist in its resource set.
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FilterFieldGroupRowControl));
            string caption = string.Empty;
            string hint = string.Empty;
            string toolHint = string.Empty;
            hint = resources.GetString("fieldControlSequence.FieldCaptionToolTip");
            toolHint = resources.GetString("fieldControlSequence.FieldEditToolTip");
            fieldControlSequence.XmlValue = "";
            fieldControlSequence.ParentControl = this;
            fieldControlSequence.ControlInit(GUIManager, Row, ((FilterFieldGroup)Row).FIELD_Sequence, ReadOnly, Manager, ((BELLERIA.BLL.Fields.FieldBase)((FilterFieldGroup)Row).FIELD_Sequence).AllowDBNull, ((BELLERIA.BLL.Fields.FieldBase)((FilterFieldGroup)Row).FIELD_Sequence).Caption, toolTip1, hint, toolHint);
            fieldControlSequence.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            fieldControlSequence.OnSetError += new EventHandler(fieldControl_OnSetError);
            // doControlCollectionClear walks this table to detach and dispose editors, so an
            // editor left out of it would not be torn down there.
            FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase)((FilterFieldGroup)Row).FIELD_Sequence).Name, fieldControlSequence);
            // Without a document control the editor is bound only locally. With one, it must
            // implement IObjectUISubscriber or the cast throws.
            if (documentControl_ != null)
                ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlSequence, ((FilterFieldGroup)Row).FIELD_Sequence);
            hint = resources.GetString("fieldControlName.FieldCaptionToolTip");
            toolHint = resources.GetString("fieldControlName.FieldEditToolTip");
            fieldControlName.XmlValue = "";
            fieldControlName.ParentControl = this;
            fieldControlName.ControlInit(GUIManager, Row, ((FilterFieldGroup)Row).FIELD_Name, ReadOnly, Manager, ((BELLERIA.BLL.Fields.FieldBase)((FilterFieldGroup)Row).FIELD_Name).AllowDBNull, ((BELLERIA.BLL.Fields.FieldBase)((FilterFieldGroup)Row).FIELD_Name).Caption, toolTip1, hint, toolHint);
            fieldControlName.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            fieldControlName.OnSetError += new EventHandler(fieldControl_OnSetError);
            FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase)((FilterFieldGroup)Row).FIELD_Name).Name, fieldControlName);
            if (documentControl_ != null)
                ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlName, ((FilterFieldGroup)Row).FIELD_Name);
            hint = resources.GetString("fieldControlCaption.FieldCaptionToolTip");
            toolHint = resources.GetString("fieldControlCaption.FieldEditToolTip");
            fieldControlCaption.XmlValue = "";
            fieldControlCaption.ParentControl = this;
            fieldControlCaption.ControlInit(GUIManager, Row, ((FilterFieldGroup)Row).FIELD_Caption, ReadOnly, Manager, ((BELLERIA.BLL.Fields.FieldBase)((FilterFieldGroup)Row).FIELD_Caption).AllowDBNull, ((BELLERIA.BLL.Fields.FieldBase)((FilterFieldGroup)Row).FIELD_Caption).Caption, toolTip1, hint, toolHint);
            fieldControlCaption.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            fieldControlCaption.OnSetError += new EventHandler(fieldControl_OnSetError);
            FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase)((FilterFieldGroup)Row).FIELD_Caption).Name, fieldControlCaption);
            if (documentControl_ != null)
                ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlCaption, ((FilterFieldGroup)Row).FIELD_Caption);
            hint = resources.GetString("fieldControlAllowIgnore.FieldCaptionToolTip");
            toolHint = resources.GetString("fieldControlAllowIgnore.FieldEditToolTip");
            fieldControlAllowIgnore.XmlValue = "";
            fieldControlAllowIgnore.ParentControl = this;
            fieldControlAllowIgnore.ControlInit(GUIManager, Row, ((FilterFieldGroup)Row).FIELD_AllowIgnore, ReadOnly, Manager, ((BELLERIA.BLL.Fields.FieldBase)((FilterFieldGroup)Row).FIELD_AllowIgnore).AllowDBNull, ((BELLERIA.BLL.Fields.FieldBase)((FilterFieldGroup)Row).FIELD_AllowIgnore).Caption, toolTip1, hint, toolHint);
            fieldControlAllowIgnore.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            fieldControlAllowIgnore.OnSetError += new EventHandler(fieldControl_OnSetError);
            FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase)((FilterFieldGroup)Row).FIELD_AllowIgnore).Name, fieldControlAllowIgnore);
            if (documentControl_ != null)
                ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlAllowIgnore, ((FilterFieldGroup)Row).FIELD_AllowIgnore);
            // The base step runs only after every editor is registered.
            base.ControlCollectionInit();
        }

        /// <summary>
        /// Detaches the data-change handler from each registered editor, removes the editor from
        /// the panel and disposes it, then empties the table. Any exception makes the result false
        /// and leaves the table as it was at that point.
        /// </summary>
        protected override bool doControlCollectionClear()
        {
            bool result = true;
            try
            {
                foreach (DictionaryEntry item in FieldControls)
                {
                    FieldControlBase ctl = (FieldControlBase)item.Value;
                    // Unsubscribing with a fresh delegate works because delegates compare equal by
                    // target and method.
                    ctl.OnDataChanged -= new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
                    FDFilterRowPanelMain.Controls.Remove(ctl);
                    ctl.Dispose();
                }
                FieldControls.Clear();
            }
            catch
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// The &amp;&amp; chain short-circuits, so once one editor fails the later ones are not
        /// validated. For example, if Name fails, Caption and AllowIgnore are skipped and false is
        /// returned. AfterControlCollectionValidate runs whatever the outcome.
        /// </summary>
        protected override bool ControlCollectionValidate()
        {
            bool result = true;
            result = result && fieldControlSequence.ValidateFieldValue();
            result = result && fieldControlName.ValidateFieldValue();
            result = result && fieldControlCaption.ValidateFieldValue();
            result = result && fieldControlAllowIgnore.ValidateFieldValue();
            AfterControlCollectionValidate();
            return result;
        }

        /// <summary>
        /// Entering the panel announces this control as the active row control. In design mode
        /// nothing is raised.
        /// </summary>
        private void panelMain_Enter(object sender, EventArgs e)
        {
            if (DesignMode)
                return;
            Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl, this));
        }

        protected override Panel PanelMain
        {
            get
            {
                return FDFilterRowPanelMain;
            }
        }

        /// <summary>
        /// Localizes the base first, then sets the row's summary template from the SummaryTemplate
        /// resource. Each existing editor receives this control's resources before localizing
        /// itself, and the null checks skip any editor not yet created.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            base.doLocalize(localizeParameters);
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FilterFieldGroupRowControl));
            if (Row != null)
                Row.SummaryTemplate = resources.GetString("SummaryTemplate");
            if (fieldControlSequence != null)
            {
                fieldControlSequence.InterfaceResourceSet = resources;
                fieldControlSequence.Localize(localizeParameters);
            }
            if (fieldControlName != null)
            {
                fieldControlName.InterfaceResourceSet = resources;
                fieldControlName.Localize(localizeParameters);
            }
            if (fieldControlCaption != null)
            {
                fieldControlCaption.InterfaceResourceSet = resources;
                fieldControlCaption.Localize(localizeParameters);
            }
            if (fieldControlAllowIgnore != null)
            {
                fieldControlAllowIgnore.InterfaceResourceSet = resources;
                fieldControlAllowIgnore.Localize(localizeParameters);
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit dispose, before the base releases its own
            // resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.FDFilterRowPanelMain = new System.Windows.Forms.Panel();
            this.fieldControlSequence = new BELLERIA.GUI.Win.Fields.FieldControlInt(this.GUIObjectManager);
            this.fieldControlName = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
            this.fieldControlCaption = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
            this.fieldControlAllowIgnore = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
            this.FDFilterRowPanelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // FDFilterRowPanelMain
            // 
            this.FDFilterRowPanelMain.AutoScroll = true;
            this.FDFilterRowPanelMain.Controls.Add(this.fieldControlSequence);
            this.FDFilterRowPanelMain.Controls.Add(this.fieldControlName);
            this.FDFilterRowPanelMain.Controls.Add(this.fieldControlCaption);
            this.FDFilterRowPanelMain.Controls.Add(this.fieldControlAllowIgnore);
            this.FDFilterRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FDFilterRowPanelMain.Location = new System.Drawing.Point(0, 0);
            this.FDFilterRowPanelMain.Name = "FDFilterRowPanelMain";
            this.FDFilterRowPanelMain.Size = new System.Drawing.Size(734, 320);
            this.FDFilterRowPanelMain.TabIndex = 0;
            this.FDFilterRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
            // 
            // fieldControlSequence
            // 
            this.fieldControlSequence.AllowNull = true;
            this.fieldControlSequence.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/QvtGB0LvQtdC00L7QstCw0YLQtdC70YzQvdC+0YHRgtGM");
            this.fieldControlSequence.IsFieldReadOnly = false;
            this.fieldControlSequence.Location = new System.Drawing.Point(20, 20);
            this.fieldControlSequence.Name = "fieldControlSequence";
            this.fieldControlSequence.Row = null;
            this.fieldControlSequence.Size = new System.Drawing.Size(450, 50);
            this.fieldControlSequence.TabIndex = 1;
            this.fieldControlSequence.Value = null;
            // 
            // fieldControlName
            // 
            this.fieldControlName.AllowNull = true;
            this.fieldControlName.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QsNC30LLQsNC90LjQtQ==");
            this.fieldControlName.IsFieldReadOnly = false;
            this.fieldControlName.Location = new System.Drawing.Point(20, 70);
            this.fieldControlName.Name = "fieldControlName";
            this.fieldControlName.Row = null;
            this.fieldControlName.Size = new System.Drawing.Size(450, 50);
            this.fieldControlName.TabIndex = 1;
            this.fieldControlName.Value = null;
            // 
            // fieldControlCaption
            // 
            this.fieldControlCaption.AllowNull = true;
            this.fieldControlCaption.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JfQsNCz0L7Qu9C+0LLQvtC6");
            this.fieldControlCaption.IsFieldReadOnly = false;
            this.fieldControlCaption.Location = new System.Drawing.Point(20, 120);
            this.fieldControlCaption.Name = "fieldControlCaption";
            this.fieldControlCaption.Row = null;
            this.fieldControlCaption.Size = new System.Drawing.Size(450, 50);
            this.fieldControlCaption.TabIndex = 1;
            this.fieldControlCaption.Value = null;
            // 
            // fieldControlAllowIgnore
            // 
            this.fieldControlAllowIgnore.AllowNull = true;
            this.fieldControlAllowIgnore.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JzQvtC20L3QviDQvtGC0LrQu9GO0YfQsNGC0Yw=");
            this.fieldControlAllowIgnore.IsFieldReadOnly = false;
            this.fieldControlAllowIgnore.Location = new System.Drawing.Point(20, 170);
            this.fieldControlAllowIgnore.Name = "fieldControlAllowIgnore";
            this.fieldControlAllowIgnore.Row = null;
            this.fieldControlAllowIgnore.Size = new System.Drawing.Size(450, 50);
            this.fieldControlAllowIgnore.TabIndex = 1;
            this.fieldControlAllowIgnore.Value = null;
            // 
            // FilterFieldGroupRowControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.FDFilterRowPanelMain);
            this.Name = "FilterFieldGroupRowControl";
            this.Size = new System.Drawing.Size(734, 320);
            this.Controls.SetChildIndex(this.FDFilterRowPanelMain, 0);
            this.FDFilterRowPanelMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// These hook overrides are empty, so this control adds no behavior at any of these points.
        /// </summary>
        protected override void AfterInit_CustomCode()
        {
        }

        /// <summary>
        /// The cancel arguments are left untouched, so closing is never cancelled from here.
        /// </summary>
        protected override void BeforeClose_CustomCode(CancelEventArgs args)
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

        #endregion

        #endregion Auto generated code
    }
}
