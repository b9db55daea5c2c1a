/*
 * Edits one QUAVEVIA_RPTC_PIECE row through two field controls, PieceRef and Code, placed in a
 * scrolling panel. The constructor builds and localizes them, and Init creates the layout helper
 * behind the properties file names before calling the base. The ControlCollection overrides bind
 * each control to its row field and register it in FieldControls, push values, rebind to a new
 * row, validate, and finally unhook and dispose the controls. GetFieldControl maps a field name
 * back to its control.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using BELLERIA.BLL.Document;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Fields;
using LayoutHelper = BELLERIA.BLL.Common.LayoutHelper;

namespace BELLERIA.GUI.Win.Objects.BRIVEVEL
{
    /// <summary>
    /// Row of a checked report part (QUAVEVIA_RPTC_PIECE): the part and its code.
    /// </summary>
    public class QUAVEVIA_RPTC_PIECERowControl : PieceRowControlBase
    {
        /// <summary>
        /// Fill-docked panel holding both field controls; PanelMain returns it.
        /// </summary>
        private Panel BRIVEVELRowPanelMain;
        public FieldControlRow fieldControlPieceRef;
        public FieldControlString fieldControlCode;
        private IContainer components = null;

        /// <summary>
        /// A null manager means the constructor below skips localization.
        /// </summary>
        public QUAVEVIA_RPTC_PIECERowControl() : this(null)
        {
        }

        public QUAVEVIA_RPTC_PIECERowControl(IGUIObjectManager manager) : base(manager)
        {
            documentStructName_ = "QUAVEVIA_RPTC_PIECE";
            InitializeComponent();
            // Localizes with the current culture, but only at runtime and only when a manager was
            // given.
            if (!DesignMode && manager != null)
                Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));
        }

        /// <summary>
        /// The layout helper is built before base.Init, because the properties file names read it;
        /// a new row takes language and layout path from the document of its collection.
        /// </summary>
        public override void Init(IGUIManager guiManager, IRow rowToEdit, IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
        {
            // For a new row, parentRowCollection and its document must be non-null, or this line
            // throws NullReferenceException.
            if (rowToEdit == null)
                layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "QUAVEVIA_RPTC_PIECE", string.Empty, parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
            else
                layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "QUAVEVIA_RPTC_PIECE", string.Empty, rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);
            // Runs after the helper is built, so the base already sees it.
            base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
        }

        protected override string propertiesFileName
        {
            // Reads the helper that Init built last.
            get { return layoutHelper_.GetSettingsFileName(); }
        }

        protected override string propertiesFullFileName
        {
            get { return layoutHelper_.FileName; }
        }

        protected override void ControlCollectionSetValues(IRow Row)
        {
            // Throws InvalidCastException unless the row is a QUAVEVIA_RPTC_PIECE; each control
            // gets its field plus this control's document type mode and struct name.
            BELLERIA.BLL.Objects.BRIVEVEL.QUAVEVIA_RPTC_PIECE row = (BELLERIA.BLL.Objects.BRIVEVEL.QUAVEVIA_RPTC_PIECE)Row;
            fieldControlPieceRef.FieldValue = row.FIELD_PieceRef;
            fieldControlPieceRef.DocumentTypeMode = DocumentTypeMode;
            fieldControlPieceRef.DocumentStructName = DocumentStructName;
            fieldControlCode.FieldValue = row.FIELD_Code;
            fieldControlCode.DocumentTypeMode = DocumentTypeMode;
            fieldControlCode.DocumentStructName = DocumentStructName;
            base.ControlCollectionSetValues(Row);
        }

        /// <summary>
        /// Field names are those of the row; an unknown name gives null.
        /// </summary>
        public override IFieldControl GetFieldControl(string fieldName)
        {
            // Exact, case-sensitive match: "PieceRef" and "Code" hit, and any other name returns
            // null.
            switch (fieldName)
            {
                case "PieceRef":
                    return fieldControlPieceRef;
                case "Code":
                    return fieldControlCode;
            }
            return null;
        }

        protected override void ControlCollectionChangeValues(IRow Row)
        {
            BELLERIA.BLL.Objects.BRIVEVEL.QUAVEVIA_RPTC_PIECE row = (BELLERIA.BLL.Objects.BRIVEVEL.QUAVEVIA_RPTC_PIECE)Row;
            // Rebinds both controls to the fields of the new row.
            fieldControlPieceRef.ChangeField(row.FIELD_PieceRef, Row);
            fieldControlCode.ChangeField(row.FIELD_Code, Row);
            base.ControlCollectionChangeValues(Row);
        }

        protected override void ControlCollectionInit()
        {
            // A missing resource key yields a null tooltip, because ResourceManager.GetString
            // returns null for it.
            ComponentResourceManager resources = new ComponentResourceManager(typeof(QUAVEVIA_RPTC_PIECERowControl));
            BELLERIA.BLL.Objects.BRIVEVEL.QUAVEVIA_RPTC_PIECE row = (BELLERIA.BLL.Objects.BRIVEVEL.QUAVEVIA_RPTC_PIECE)Row;
            initFieldControl(fieldControlPieceRef, row.FIELD_PieceRef, resources.GetString("fieldControlPieceRef.FieldCaptionToolTip"), resources.GetString("fieldControlPieceRef.FieldEditToolTip"));
            initFieldControl(fieldControlCode, row.FIELD_Code, resources.GetString("fieldControlCode.FieldCaptionToolTip"), resources.GetString("fieldControlCode.FieldEditToolTip"));
            base.ControlCollectionInit();
        }

        /// <summary>
        /// Sets up one control: it clears the XML value, sets this row control as parent, and
        /// initializes the control with the row, read-only flag, nullability and caption. It then
        /// hooks the data change and error events, registers the control under the field name, and
        /// subscribes it with the document control if there is one.
        /// </summary>
        private void initFieldControl(FieldControlBase control, IField field, string captionToolTip, string editToolTip)
        {
            // The field must be a FieldBase, or this cast throws.
            BELLERIA.BLL.Fields.FieldBase fieldBase = (BELLERIA.BLL.Fields.FieldBase)field;
            control.XmlValue = string.Empty;
            control.ParentControl = this;
            control.ControlInit(GUIManager, Row, field, ReadOnly, Manager, fieldBase.AllowDBNull, fieldBase.Caption, toolTip1, captionToolTip, editToolTip);
            control.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            control.OnSetError += new EventHandler(fieldControl_OnSetError);
            // A second registration under the same field name throws ArgumentException, so the
            // controls must be cleared before another init.
            FieldControls.Add(fieldBase.Name, control);
            if (documentControl_ != null)
                ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, control, field);
        }

        protected override bool doControlCollectionClear()
        {
            try
            {
                // Unhooks each registered control from data changes, removes it from the panel and
                // disposes it.
                foreach (DictionaryEntry d in FieldControls)
                {
                    FieldControlBase control = (FieldControlBase)d.Value;
                    control.OnDataChanged -= ctl_OnDataChanged;
                    BRIVEVELRowPanelMain.Controls.Remove(control);
                    control.Dispose();
                }
                // Skipped when an exception occurs; the method then returns false, and
                // FieldControls keeps its entries.
                FieldControls.Clear();
                return true;
            }
            catch
            {
                return false;
            }
        }

        protected override bool ControlCollectionValidate()
        {
            bool result = true;
            // If PieceRef fails, Code is not validated, because && short-circuits;
            // AfterControlCollectionValidate runs anyway.
            result = result && fieldControlPieceRef.ValidateFieldValue();
            result = result && fieldControlCode.ValidateFieldValue();
            AfterControlCollectionValidate();
            return result;
        }

        private void panelMain_Enter(object sender, EventArgs e)
        {
            if (DesignMode)
                return;
            // Reports this row control as selected when focus enters the panel, except in the
            // designer.
            Rise_OnItemSelect(new BELLERIA.GUI.GUIEvents.ActiveItemArgument(BELLERIA.GUI.GUIEvents.ActiveItemArgument.ActiveItemType.IRowControl, this));
        }

        protected override Panel PanelMain
        {
            get { return BRIVEVELRowPanelMain; }
        }

        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            base.doLocalize(localizeParameters);
            ComponentResourceManager resources = new ComponentResourceManager(typeof(QUAVEVIA_RPTC_PIECERowControl));
            // Without a row, only the controls are localized.
            if (Row != null)
                Row.SummaryTemplate = resources.GetString("SummaryTemplate");
            if (fieldControlPieceRef != null)
            {
                fieldControlPieceRef.InterfaceResourceSet = resources;
                fieldControlPieceRef.Localize(localizeParameters);
            }
            if (fieldControlCode != null)
            {
                fieldControlCode.InterfaceResourceSet = resources;
                fieldControlCode.Localize(localizeParameters);
            }
        }

        /// <summary>
        /// components is disposed only on explicit disposal, while the base always runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// PieceRef sits at (20,20) and Code at (20,70), each 450×50 with tab index 1 and 2. Both
        /// therefore end by y=120, well inside the 320-pixel panel. Layout is suspended while the
        /// properties are set and resumed without an immediate pass.
        /// </summary>
        private void InitializeComponent()
        {
            BRIVEVELRowPanelMain = new Panel();
            fieldControlPieceRef = new FieldControlRow(GUIObjectManager);
            fieldControlCode = new FieldControlString(GUIObjectManager);
            BRIVEVELRowPanelMain.SuspendLayout();
            SuspendLayout();
            BRIVEVELRowPanelMain.AutoScroll = true;
            BRIVEVELRowPanelMain.Controls.Add(fieldControlPieceRef);
            BRIVEVELRowPanelMain.Controls.Add(fieldControlCode);
            BRIVEVELRowPanelMain.Dock = DockStyle.Fill;
            BRIVEVELRowPanelMain.Location = new System.Drawing.Point(0, 0);
            BRIVEVELRowPanelMain.Name = "BRIVEVELRowPanelMain";
            BRIVEVELRowPanelMain.Size = new System.Drawing.Size(734, 320);
            BRIVEVELRowPanelMain.TabIndex = 0;
            BRIVEVELRowPanelMain.Enter += new EventHandler(panelMain_Enter);
            fieldControlPieceRef.AllowNull = true;
            fieldControlPieceRef.IsFieldReadOnly = false;
            fieldControlPieceRef.Location = new System.Drawing.Point(20, 20);
            fieldControlPieceRef.Name = "fieldControlPieceRef";
            fieldControlPieceRef.Row = null;
            fieldControlPieceRef.Size = new System.Drawing.Size(450, 50);
            fieldControlPieceRef.TabIndex = 1;
            fieldControlPieceRef.Value = null;
            fieldControlCode.AllowNull = true;
            fieldControlCode.IsFieldReadOnly = false;
            fieldControlCode.Location = new System.Drawing.Point(20, 70);
            fieldControlCode.Name = "fieldControlCode";
            fieldControlCode.Row = null;
            fieldControlCode.Size = new System.Drawing.Size(450, 50);
            fieldControlCode.TabIndex = 2;
            fieldControlCode.Value = null;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(BRIVEVELRowPanelMain);
            Name = "QUAVEVIA_RPTC_PIECERowControl";
            Size = new System.Drawing.Size(734, 320);
            Controls.SetChildIndex(BRIVEVELRowPanelMain, 0);
            BRIVEVELRowPanelMain.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
