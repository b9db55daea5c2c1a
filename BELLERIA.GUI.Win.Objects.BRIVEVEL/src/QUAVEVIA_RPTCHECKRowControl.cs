/*
 * Edits one QUAVEVIA_RPTCHECK row through eight field controls stacked in a scrolling panel, one
 * control per row field. The constructor builds the controls and localizes them. Init creates the
 * layout helper that the properties file names depend on, then hands over to the base class. The
 * ControlCollection overrides bind each control to its row field and register it in FieldControls,
 * push values, rebind to another row, validate, and finally unhook and dispose the controls.
 * GetFieldControl maps a row field name back to its control.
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
    /// Row of the check data of a report (QUAVEVIA_RPTCHECK): organisation, report, code, period
    /// and author, one field control each.
    /// </summary>
    public class QUAVEVIA_RPTCHECKRowControl : PieceRowControlBase
    {
        /// <summary>
        /// Fill-docked, auto-scrolling panel holding every field control; PanelMain returns it, and
        /// the controls are removed from it on clear.
        /// </summary>
        private Panel BRIVEVELRowPanelMain;
        public FieldControlDocument fieldControlDRAROLIORef;
        public FieldControlDocument fieldControlReportRef;
        public FieldControlString fieldControlCode;
        public FieldControlInt fieldControlYear;
        public FieldControlEnum fieldControlQuarter;
        public FieldControlEnum fieldControlMonth;
        public FieldControlEnum fieldControlIsSummary;
        public FieldControlRow fieldControlCreatedBy;
        /// <summary>
        /// Stays null here, and Dispose only disposes it when it has been set.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// The parameterless form passes a null manager, so the constructor below builds the
        /// controls but skips localization.
        /// </summary>
        public QUAVEVIA_RPTCHECKRowControl() : this(null)
        {
        }

        public QUAVEVIA_RPTCHECKRowControl(IGUIObjectManager manager) : base(manager)
        {
            // The struct name is set before the controls are built and before Localize runs.
            documentStructName_ = "QUAVEVIA_RPTCHECK";
            InitializeComponent();
            // Localization runs only outside the designer and only when a manager was given, using
            // the current culture.
            if (!DesignMode && manager != null)
                Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));
        }

        /// <summary>
        /// The layout helper is built before base.Init, because the properties file names read it;
        /// a new row takes language and layout path from the document of its collection.
        /// </summary>
        public override void Init(IGUIManager guiManager, IRow rowToEdit, IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
        {
            // A new row has no language of its own, so parentRowCollection and its document must
            // then be non-null, or this line throws NullReferenceException.
            if (rowToEdit == null)
                layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "QUAVEVIA_RPTCHECK", string.Empty, parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
            else
                layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "QUAVEVIA_RPTCHECK", string.Empty, rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);
            // base.Init comes last so that the helper just built is already in place for it.
            base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
        }

        protected override string propertiesFileName
        {
            // Both file name properties read layoutHelper_, which Init replaces on every call, so
            // they follow the row or collection last passed to Init.
            get { return layoutHelper_.GetSettingsFileName(); }
        }

        protected override string propertiesFullFileName
        {
            get { return layoutHelper_.FileName; }
        }

        protected override void ControlCollectionSetValues(IRow Row)
        {
            // The cast throws InvalidCastException for any row that is not a QUAVEVIA_RPTCHECK;
            // each control then gets its row field plus this control's document type mode and
            // struct name.
            BELLERIA.BLL.Objects.BRIVEVEL.QUAVEVIA_RPTCHECK row = (BELLERIA.BLL.Objects.BRIVEVEL.QUAVEVIA_RPTCHECK)Row;
            fieldControlDRAROLIORef.FieldValue = row.FIELD_DRAROLIORef;
            fieldControlDRAROLIORef.DocumentTypeMode = DocumentTypeMode;
            fieldControlDRAROLIORef.DocumentStructName = DocumentStructName;
            fieldControlReportRef.FieldValue = row.FIELD_ReportRef;
            fieldControlReportRef.DocumentTypeMode = DocumentTypeMode;
            fieldControlReportRef.DocumentStructName = DocumentStructName;
            fieldControlCode.FieldValue = row.FIELD_Code;
            fieldControlCode.DocumentTypeMode = DocumentTypeMode;
            fieldControlCode.DocumentStructName = DocumentStructName;
            fieldControlYear.FieldValue = row.FIELD_Year;
            fieldControlYear.DocumentTypeMode = DocumentTypeMode;
            fieldControlYear.DocumentStructName = DocumentStructName;
            fieldControlQuarter.FieldValue = row.FIELD_Quarter;
            fieldControlQuarter.DocumentTypeMode = DocumentTypeMode;
            fieldControlQuarter.DocumentStructName = DocumentStructName;
            fieldControlMonth.FieldValue = row.FIELD_Month;
            fieldControlMonth.DocumentTypeMode = DocumentTypeMode;
            fieldControlMonth.DocumentStructName = DocumentStructName;
            fieldControlIsSummary.FieldValue = row.FIELD_IsSummary;
            fieldControlIsSummary.DocumentTypeMode = DocumentTypeMode;
            fieldControlIsSummary.DocumentStructName = DocumentStructName;
            fieldControlCreatedBy.FieldValue = row.FIELD_CreatedBy;
            fieldControlCreatedBy.DocumentTypeMode = DocumentTypeMode;
            fieldControlCreatedBy.DocumentStructName = DocumentStructName;
            // The base runs only after all eight controls hold the row's fields.
            base.ControlCollectionSetValues(Row);
        }

        /// <summary>
        /// Field names are those of the row; an unknown name gives null.
        /// </summary>
        public override IFieldControl GetFieldControl(string fieldName)
        {
            // Matching is exact and case-sensitive: "Code" returns fieldControlCode, while "code"
            // or any other name falls through to null.
            switch (fieldName)
            {
                case "DRAROLIORef":
                    return fieldControlDRAROLIORef;
                case "ReportRef":
                    return fieldControlReportRef;
                case "Code":
                    return fieldControlCode;
                case "Year":
                    return fieldControlYear;
                case "Quarter":
                    return fieldControlQuarter;
                case "Month":
                    return fieldControlMonth;
                case "IsSummary":
                    return fieldControlIsSummary;
                case "CreatedBy":
                    return fieldControlCreatedBy;
            }
            return null;
        }

        protected override void ControlCollectionChangeValues(IRow Row)
        {
            BELLERIA.BLL.Objects.BRIVEVEL.QUAVEVIA_RPTCHECK row = (BELLERIA.BLL.Objects.BRIVEVEL.QUAVEVIA_RPTCHECK)Row;
            // Each control is rebound to the same-named field of the new row, and the row itself
            // is passed along; the cast above throws for another row type.
            fieldControlDRAROLIORef.ChangeField(row.FIELD_DRAROLIORef, Row);
            fieldControlReportRef.ChangeField(row.FIELD_ReportRef, Row);
            fieldControlCode.ChangeField(row.FIELD_Code, Row);
            fieldControlYear.ChangeField(row.FIELD_Year, Row);
            fieldControlQuarter.ChangeField(row.FIELD_Quarter, Row);
            fieldControlMonth.ChangeField(row.FIELD_Month, Row);
            fieldControlIsSummary.ChangeField(row.FIELD_IsSummary, Row);
            fieldControlCreatedBy.ChangeField(row.FIELD_CreatedBy, Row);
            base.ControlCollectionChangeValues(Row);
        }

        protected override void ControlCollectionInit()
        {
            // Tooltips come from this type's resources; ResourceManager.GetString returns null for
            // a missing key, so the control then gets a null tooltip.
            ComponentResourceManager resources = new ComponentResourceManager(typeof(QUAVEVIA_RPTCHECKRowControl));
            BELLERIA.BLL.Objects.BRIVEVEL.QUAVEVIA_RPTCHECK row = (BELLERIA.BLL.Objects.BRIVEVEL.QUAVEVIA_RPTCHECK)Row;
            initFieldControl(fieldControlDRAROLIORef, row.FIELD_DRAROLIORef, resources.GetString("fieldControlDRAROLIORef.FieldCaptionToolTip"), resources.GetString("fieldControlDRAROLIORef.FieldEditToolTip"));
            initFieldControl(fieldControlReportRef, row.FIELD_ReportRef, resources.GetString("fieldControlReportRef.FieldCaptionToolTip"), resources.GetString("fieldControlReportRef.FieldEditToolTip"));
            initFieldControl(fieldControlCode, row.FIELD_Code, resources.GetString("fieldControlCode.FieldCaptionToolTip"), resources.GetString("fieldControlCode.FieldEditToolTip"));
            initFieldControl(fieldControlYear, row.FIELD_Year, resources.GetString("fieldControlYear.FieldCaptionToolTip"), resources.GetString("fieldControlYear.FieldEditToolTip"));
            initFieldControl(fieldControlQuarter, row.FIELD_Quarter, resources.GetString("fieldControlQuarter.FieldCaptionToolTip"), resources.GetString("fieldControlQuarter.FieldEditToolTip"));
            initFieldControl(fieldControlMonth, row.FIELD_Month, resources.GetString("fieldControlMonth.FieldCaptionToolTip"), resources.GetString("fieldControlMonth.FieldEditToolTip"));
            initFieldControl(fieldControlIsSummary, row.FIELD_IsSummary, resources.GetString("fieldControlIsSummary.FieldCaptionToolTip"), resources.GetString("fieldControlIsSummary.FieldEditToolTip"));
            initFieldControl(fieldControlCreatedBy, row.FIELD_CreatedBy, resources.GetString("fieldControlCreatedBy.FieldCaptionToolTip"), resources.GetString("fieldControlCreatedBy.FieldEditToolTip"));
            // All eight controls are registered in FieldControls before the base runs.
            base.ControlCollectionInit();
        }

        /// <summary>
        /// Wires one field control to its row field: it resets the XML value, makes this row
        /// control the parent, and initializes the control with the row's read-only flag,
        /// nullability and caption. It then hooks the data change and error events, registers the
        /// control under the field's name, and subscribes it with the document control when there
        /// is one.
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
            // IDictionary.Add rejects a key that is already present, so initializing twice without
            // clearing in between throws ArgumentException here.
            FieldControls.Add(fieldBase.Name, control);
            if (documentControl_ != null)
                ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, control, field);
        }

        protected override bool doControlCollectionClear()
        {
            try
            {
                // Each registered control is unhooked from data changes, taken off the panel and
                // disposed.
                foreach (DictionaryEntry d in FieldControls)
                {
                    FieldControlBase control = (FieldControlBase)d.Value;
                    control.OnDataChanged -= ctl_OnDataChanged;
                    BRIVEVELRowPanelMain.Controls.Remove(control);
                    control.Dispose();
                }
                // If an exception occurs, the method returns false instead of throwing; this line
                // is then never reached, so FieldControls keeps its entries.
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
            // The && stops at the first failure: if Code fails, Year through CreatedBy are not
            // validated. AfterControlCollectionValidate runs whatever the result.
            result = result && fieldControlDRAROLIORef.ValidateFieldValue();
            result = result && fieldControlReportRef.ValidateFieldValue();
            result = result && fieldControlCode.ValidateFieldValue();
            result = result && fieldControlYear.ValidateFieldValue();
            result = result && fieldControlQuarter.ValidateFieldValue();
            result = result && fieldControlMonth.ValidateFieldValue();
            result = result && fieldControlIsSummary.ValidateFieldValue();
            result = result && fieldControlCreatedBy.ValidateFieldValue();
            AfterControlCollectionValidate();
            return result;
        }

        private void panelMain_Enter(object sender, EventArgs e)
        {
            if (DesignMode)
                return;
            // When focus enters the panel, this row control is reported as the selected item; the
            // designer skips this.
            Rise_OnItemSelect(new BELLERIA.GUI.GUIEvents.ActiveItemArgument(BELLERIA.GUI.GUIEvents.ActiveItemArgument.ActiveItemType.IRowControl, this));
        }

        protected override Panel PanelMain
        {
            get { return BRIVEVELRowPanelMain; }
        }

        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            // The base localizes first; then the row's summary template and each control take this
            // type's resources.
            base.doLocalize(localizeParameters);
            ComponentResourceManager resources = new ComponentResourceManager(typeof(QUAVEVIA_RPTCHECKRowControl));
            // Without a bound row, only the controls are localized.
            if (Row != null)
                Row.SummaryTemplate = resources.GetString("SummaryTemplate");
            // Each control is checked for null before it is used.
            if (fieldControlDRAROLIORef != null)
            {
                fieldControlDRAROLIORef.InterfaceResourceSet = resources;
                fieldControlDRAROLIORef.Localize(localizeParameters);
            }
            if (fieldControlReportRef != null)
            {
                fieldControlReportRef.InterfaceResourceSet = resources;
                fieldControlReportRef.Localize(localizeParameters);
            }
            if (fieldControlCode != null)
            {
                fieldControlCode.InterfaceResourceSet = resources;
                fieldControlCode.Localize(localizeParameters);
            }
            if (fieldControlYear != null)
            {
                fieldControlYear.InterfaceResourceSet = resources;
                fieldControlYear.Localize(localizeParameters);
            }
            if (fieldControlQuarter != null)
            {
                fieldControlQuarter.InterfaceResourceSet = resources;
                fieldControlQuarter.Localize(localizeParameters);
            }
            if (fieldControlMonth != null)
            {
                fieldControlMonth.InterfaceResourceSet = resources;
                fieldControlMonth.Localize(localizeParameters);
            }
            if (fieldControlIsSummary != null)
            {
                fieldControlIsSummary.InterfaceResourceSet = resources;
                fieldControlIsSummary.Localize(localizeParameters);
            }
            if (fieldControlCreatedBy != null)
            {
                fieldControlCreatedBy.InterfaceResourceSet = resources;
                fieldControlCreatedBy.Localize(localizeParameters);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components is disposed only on explicit disposal, while the base always runs.
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each control is 450×50 at x=20, starting at y=20 and moving down by 50 in tab order 1 to
        /// 8. IsSummary (y=320) and CreatedBy (y=370, ending at 420) therefore lie below the
        /// 320-pixel panel, which is why the panel auto-scrolls. SuspendLayout and
        /// ResumeLayout(false) batch the layout work, and SetChildIndex(…, 0) brings the panel to
        /// the front.
        /// </summary>
        private void InitializeComponent()
        {
            BRIVEVELRowPanelMain = new Panel();
            fieldControlDRAROLIORef = new FieldControlDocument(GUIObjectManager);
            fieldControlReportRef = new FieldControlDocument(GUIObjectManager);
            fieldControlCode = new FieldControlString(GUIObjectManager);
            fieldControlYear = new FieldControlInt(GUIObjectManager);
            fieldControlQuarter = new FieldControlEnum(GUIObjectManager);
            fieldControlMonth = new FieldControlEnum(GUIObjectManager);
            fieldControlIsSummary = new FieldControlEnum(GUIObjectManager);
            fieldControlCreatedBy = new FieldControlRow(GUIObjectManager);
            BRIVEVELRowPanelMain.SuspendLayout();
            SuspendLayout();
            BRIVEVELRowPanelMain.AutoScroll = true;
            BRIVEVELRowPanelMain.Controls.Add(fieldControlDRAROLIORef);
            BRIVEVELRowPanelMain.Controls.Add(fieldControlReportRef);
            BRIVEVELRowPanelMain.Controls.Add(fieldControlCode);
            BRIVEVELRowPanelMain.Controls.Add(fieldControlYear);
            BRIVEVELRowPanelMain.Controls.Add(fieldControlQuarter);
            BRIVEVELRowPanelMain.Controls.Add(fieldControlMonth);
            BRIVEVELRowPanelMain.Controls.Add(fieldControlIsSummary);
            BRIVEVELRowPanelMain.Controls.Add(fieldControlCreatedBy);
            BRIVEVELRowPanelMain.Dock = DockStyle.Fill;
            BRIVEVELRowPanelMain.Location = new System.Drawing.Point(0, 0);
            BRIVEVELRowPanelMain.Name = "BRIVEVELRowPanelMain";
            BRIVEVELRowPanelMain.Size = new System.Drawing.Size(734, 320);
            BRIVEVELRowPanelMain.TabIndex = 0;
            BRIVEVELRowPanelMain.Enter += new EventHandler(panelMain_Enter);
            fieldControlDRAROLIORef.AllowNull = true;
            fieldControlDRAROLIORef.IsFieldReadOnly = false;
            fieldControlDRAROLIORef.Location = new System.Drawing.Point(20, 20);
            fieldControlDRAROLIORef.Name = "fieldControlDRAROLIORef";
            fieldControlDRAROLIORef.Row = null;
            fieldControlDRAROLIORef.Size = new System.Drawing.Size(450, 50);
            fieldControlDRAROLIORef.TabIndex = 1;
            fieldControlDRAROLIORef.Value = null;
            fieldControlReportRef.AllowNull = true;
            fieldControlReportRef.IsFieldReadOnly = false;
            fieldControlReportRef.Location = new System.Drawing.Point(20, 70);
            fieldControlReportRef.Name = "fieldControlReportRef";
            fieldControlReportRef.Row = null;
            fieldControlReportRef.Size = new System.Drawing.Size(450, 50);
            fieldControlReportRef.TabIndex = 2;
            fieldControlReportRef.Value = null;
            fieldControlCode.AllowNull = true;
            fieldControlCode.IsFieldReadOnly = false;
            fieldControlCode.Location = new System.Drawing.Point(20, 120);
            fieldControlCode.Name = "fieldControlCode";
            fieldControlCode.Row = null;
            fieldControlCode.Size = new System.Drawing.Size(450, 50);
            fieldControlCode.TabIndex = 3;
            fieldControlCode.Value = null;
            fieldControlYear.AllowNull = true;
            fieldControlYear.IsFieldReadOnly = false;
            fieldControlYear.Location = new System.Drawing.Point(20, 170);
            fieldControlYear.Name = "fieldControlYear";
            fieldControlYear.Row = null;
            fieldControlYear.Size = new System.Drawing.Size(450, 50);
            fieldControlYear.TabIndex = 4;
            fieldControlYear.Value = null;
            fieldControlQuarter.AllowNull = true;
            fieldControlQuarter.IsFieldReadOnly = false;
            fieldControlQuarter.Location = new System.Drawing.Point(20, 220);
            fieldControlQuarter.Name = "fieldControlQuarter";
            fieldControlQuarter.Row = null;
            fieldControlQuarter.Size = new System.Drawing.Size(450, 50);
            fieldControlQuarter.TabIndex = 5;
            fieldControlQuarter.Value = null;
            fieldControlMonth.AllowNull = true;
            fieldControlMonth.IsFieldReadOnly = false;
            fieldControlMonth.Location = new System.Drawing.Point(20, 270);
            fieldControlMonth.Name = "fieldControlMonth";
            fieldControlMonth.Row = null;
            fieldControlMonth.Size = new System.Drawing.Size(450, 50);
            fieldControlMonth.TabIndex = 6;
            fieldControlMonth.Value = null;
            fieldControlIsSummary.AllowNull = true;
            fieldControlIsSummary.IsFieldReadOnly = false;
            fieldControlIsSummary.Location = new System.Drawing.Point(20, 320);
            fieldControlIsSummary.Name = "fieldControlIsSummary";
            fieldControlIsSummary.Row = null;
            fieldControlIsSummary.Size = new System.Drawing.Size(450, 50);
            fieldControlIsSummary.TabIndex = 7;
            fieldControlIsSummary.Value = null;
            fieldControlCreatedBy.AllowNull = true;
            fieldControlCreatedBy.IsFieldReadOnly = false;
            fieldControlCreatedBy.Location = new System.Drawing.Point(20, 370);
            fieldControlCreatedBy.Name = "fieldControlCreatedBy";
            fieldControlCreatedBy.Row = null;
            fieldControlCreatedBy.Size = new System.Drawing.Size(450, 50);
            fieldControlCreatedBy.TabIndex = 8;
            fieldControlCreatedBy.Value = null;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(BRIVEVELRowPanelMain);
            Name = "QUAVEVIA_RPTCHECKRowControl";
            Size = new System.Drawing.Size(734, 320);
            Controls.SetChildIndex(BRIVEVELRowPanelMain, 0);
            BRIVEVELRowPanelMain.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
